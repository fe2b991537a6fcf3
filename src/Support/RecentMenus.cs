/*
 * Keeps three most-recent lists (files, folders and import lists) in application settings as
 * strings with each entry followed by "|", and mirrors each list in a drop-down on
 * frmMain.Instance.ucFilesFolders. The Load methods fill a drop-down from its setting. Each Add
 * method moves or inserts an entry at the front, rebuilds that drop-down, and writes back at most
 * 13 entries. ToStringList turns the split array into a list that the Add methods can edit.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Support
{
    internal class RecentMenus
    {
        /// <summary>
        /// Appends to whatever items the drop-down already holds, in stored order with the most
        /// recent entry first. An empty setting adds nothing.
        /// </summary>
        public static void LoadAddFilesMenu()
        {
            string st = ZIPSelfExtractorMaker.Properties.Settings.Default.AddFilesRecent;
            // Each stored entry ends with "|", so RemoveEmptyEntries drops the empty tail piece:
            // "a|b|" gives a and b.
            string[] fnames = st.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            //  Populate the recently used files in the list.
            for (int i = 0; i < fnames.Length; i++)
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.tsdbAddFile.DropDownItems.Add(fnames[i]);
            }
        }


        public static void LoadAddFolderMenu()
        {
            string st = ZIPSelfExtractorMaker.Properties.Settings.Default.AddFolderRecent;
            string[] fnames = st.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            //  Populate the recently used folders in the list.
            for (int i = 0; i < fnames.Length; i++)
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.tsdbAddFolder.DropDownItems.Add(fnames[i]);
            }
        }



        public static void LoadImportListMenu()
        {
            string st = ZIPSelfExtractorMaker.Properties.Settings.Default.ImportListRecent;
            string[] fnames = st.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            //  Populate the recently used import lists in the list.
            for (int i = 0; i < fnames.Length; i++)
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.tsdbImportList.DropDownItems.Add(fnames[i]);
            }
        }


        /// <summary>
        /// Move-to-front: with the list b, a, c, adding a gives a, b, c. IndexOf compares
        /// case-sensitively, so paths that differ only in case are kept as separate entries.
        /// </summary>
        public static void AddFileToRecent(string sFname)
        {
            string[] fnames = ZIPSelfExtractorMaker.Properties.Settings.Default.AddFilesRecent.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            List<string> recent = RecentMenus.ToStringList(fnames);

            if (recent.IndexOf(sFname) >= 0)
            {
                //  Remove item from list if it exists. Add at start of list.
                recent.RemoveAt(recent.IndexOf(sFname));
            }

            recent.Insert(0, sFname);

            //  Populate the recently used files in the list.
            ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.tsdbAddFile.DropDownItems.Clear();
            // The rebuilt string ends with "|", matching the format the Load methods split.
            string strfiles = "";

            int i = 0;
            // i <= 12 allows indices 0 to 12, so 13 entries are kept; with 15 entries the two
            // oldest are dropped from both the menu and the setting.
            while ((i < recent.Count) && (i <= 12))
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.tsdbAddFile.DropDownItems.Add(recent[i]);
                strfiles += recent[i] + "|";
                i++;
            }

            //  Store in settings
            ZIPSelfExtractorMaker.Properties.Settings.Default.AddFilesRecent = strfiles;
        }

        /// <summary>
        /// Same move-to-front and 13-entry cap as AddFileToRecent, applied to tsdbImportList and
        /// ImportListRecent.
        /// </summary>
        public static void AddImportListToRecent(string sFname)
        {
            string[] fnames = ZIPSelfExtractorMaker.Properties.Settings.Default.ImportListRecent.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            List<string> recent = RecentMenus.ToStringList(fnames);

            if (recent.IndexOf(sFname) >= 0)
            {
                //  Remove item from list if it exists. Add at start of list.
                recent.RemoveAt(recent.IndexOf(sFname));
            }

            recent.Insert(0, sFname);

            //  Populate the recently used import lists in the list.
            ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.tsdbImportList.DropDownItems.Clear();
            string strfiles = "";

            int i = 0;
            while ((i < recent.Count) && (i <= 12))
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.tsdbImportList.DropDownItems.Add(recent[i]);
                strfiles += recent[i] + "|";
                i++;
            }

            //  Store in settings
            ZIPSelfExtractorMaker.Properties.Settings.Default.ImportListRecent = strfiles;
        }

        /// <summary>
        /// Same move-to-front and 13-entry cap, applied to tsdbAddFolder and AddFolderRecent.
        /// </summary>
        public static void AddFolderToRecent(string sFname)
        {
            string[] fnames = ZIPSelfExtractorMaker.Properties.Settings.Default.AddFolderRecent.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            List<string> recent = RecentMenus.ToStringList(fnames);

            if (recent.IndexOf(sFname) >= 0)
            {
                //  Remove item from list if it exists. Add at start of list.
                recent.RemoveAt(recent.IndexOf(sFname));
            }

            recent.Insert(0, sFname);

            //  Populate the recently used Folder in the list.
            ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.tsdbAddFolder.DropDownItems.Clear();
            string strfiles = "";

            int i = 0;
            while ((i < recent.Count) && (i <= 12))
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.tsdbAddFolder.DropDownItems.Add(recent[i]);
                strfiles += recent[i] + "|";
                i++;
            }

            //  Store in settings
            ZIPSelfExtractorMaker.Properties.Settings.Default.AddFolderRecent = strfiles;
        }


        /// <summary>
        /// Copies the array into a new List so entries can be removed and inserted; an empty array
        /// gives an empty list, and a null array throws.
        /// </summary>
        public static List<string> ToStringList(string[] items)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < items.Length; i++)
            {
                list.Add(items[i]);
            }
            return list;
        }
    }
}
