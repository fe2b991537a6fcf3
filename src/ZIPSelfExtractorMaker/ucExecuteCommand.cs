/*
 * Manages a panel with two editable lists of ucCommand rows and a drop-down of OS entries. The two
 * FlowLayoutPanel lists are public so other code can read the rows. The constructor seeds each
 * list with one row, fills the drop-down with seventeen entries and selects the first. The add
 * buttons append a row on its own line. The delete buttons remove a LightYellow row, or else the
 * last row, and never shrink a list below one. The copy button puts the leading part of the
 * selected entry on the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Support;

namespace ZIPSelfExtractorMaker
{
    public partial class ucExecuteCommand : UserControl
    {
        public ucExecuteCommand()
        {
            InitializeComponent();
            // Gives each list one starting row, which the delete handlers then never remove. The
            // click handlers are called directly here, so their sender and event args are null.
            if (fplCommandsBefore.Controls.Count == 0) btnAddBefore_Click(null, null);
            if (fplCommandsAfter.Controls.Count == 0) btnAddAfter_Click(null, null);


            // Each entry joins a resource string with a localized string. The copy handler later
            // cuts the entry at its first two-spaces-and-# marker.
            cbOS.Items.Add(StringResources.GetString(20909) + Localizer.GetLocalizedString(StringResources.GetString(19514)));
            
            cbOS.Items.Add(StringResources.GetString(20930) + Localizer.GetLocalizedString(StringResources.GetString(3485)));

            cbOS.Items.Add(StringResources.GetString(20955) + Localizer.GetLocalizedString(StringResources.GetString(18968)));

            cbOS.Items.Add(StringResources.GetString(20972) + Localizer.GetLocalizedString(StringResources.GetString(17217)));

            cbOS.Items.Add(StringResources.GetString(20995) + Localizer.GetLocalizedString(StringResources.GetString(17530)));
            cbOS.Items.Add(StringResources.GetString(21030) + Localizer.GetLocalizedString(StringResources.GetString(17577)));
            cbOS.Items.Add(StringResources.GetString(21075) + Localizer.GetLocalizedString(StringResources.GetString(17618)));
            cbOS.Items.Add(StringResources.GetString(21116) + Localizer.GetLocalizedString(StringResources.GetString(18573)));
            cbOS.Items.Add(StringResources.GetString(21149) + Localizer.GetLocalizedString(StringResources.GetString(18618)));
            cbOS.Items.Add(StringResources.GetString(21178) + Localizer.GetLocalizedString(StringResources.GetString(18641)));
            cbOS.Items.Add(StringResources.GetString(21209) + Localizer.GetLocalizedString(StringResources.GetString(18666)));
            cbOS.Items.Add(StringResources.GetString(21232) + Localizer.GetLocalizedString(StringResources.GetString(18683)));
            cbOS.Items.Add(StringResources.GetString(21261) + Localizer.GetLocalizedString(StringResources.GetString(18875)));
            cbOS.Items.Add(StringResources.GetString(21294) + Localizer.GetLocalizedString(StringResources.GetString(18902)));
            cbOS.Items.Add(StringResources.GetString(21319) + Localizer.GetLocalizedString(StringResources.GetString(18919)));
            cbOS.Items.Add(StringResources.GetString(21346) + Localizer.GetLocalizedString(StringResources.GetString(18940)));
            cbOS.Items.Add(StringResources.GetString(21369) + Localizer.GetLocalizedString(StringResources.GetString(18955)));

            // Selecting index 0 makes SelectedItem non-null before the copy button can be pressed.
            cbOS.SelectedIndex = 0;


        }

        public void btnAddBefore_Click(object sender, EventArgs e)
        {
            ucCommand cmd = new ucCommand();
            fplCommandsBefore.Controls.Add(cmd);
            // The row just added is the last control, and the flow break puts each row on its own
            // line.
            fplCommandsBefore.SetFlowBreak(fplCommandsBefore.Controls[fplCommandsBefore.Controls.Count - 1], true);


        }

        private void btnDelBefore_Click(object sender, EventArgs e)
        {
            // A list with one row or none is left as it is, so each list keeps at least one row.
            if (fplCommandsBefore.Controls.Count <= 1) return;

            // Only the first LightYellow row is removed, and the loop stops there, so one click
            // deletes at most one row. If no row has that colour, the last row is removed instead.
            foreach (Control ctl in fplCommandsBefore.Controls)
            {
                if (ctl.BackColor.Equals(System.Drawing.Color.LightYellow))
                {
                    fplCommandsBefore.Controls.Remove(ctl);
                    return;
                }
            }

            fplCommandsBefore.Controls.RemoveAt(fplCommandsBefore.Controls.Count - 1);

        }

        public void btnAddAfter_Click(object sender, EventArgs e)
        {
            ucCommand cmd = new ucCommand();
            fplCommandsAfter.Controls.Add(cmd);
            fplCommandsAfter.SetFlowBreak(fplCommandsAfter.Controls[fplCommandsAfter.Controls.Count - 1], true);

        }

        private void btnDelAfter_Click(object sender, EventArgs e)
        {
            // Same rules as the other list: keep at least one row, and prefer the first
            // LightYellow row over the last one.
            if (fplCommandsAfter.Controls.Count <= 1) return;
            foreach (Control ctl in fplCommandsAfter.Controls)
            {
                if (ctl.BackColor.Equals(System.Drawing.Color.LightYellow))
                {
                    fplCommandsAfter.Controls.Remove(ctl);
                    return;
                }
            }

            fplCommandsAfter.Controls.RemoveAt(fplCommandsAfter.Controls.Count - 1);

        }

        private void ucExecuteCommand_Load(object sender, EventArgs e)
        {

        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Needs Parent to be set when the control is created. For example, a parent 500 wide
            // makes this control 485 wide.
            this.Width = this.Parent.Width - 15;
        }

        private void btnCopyCommand_Click(object sender, EventArgs e)
        {
            string sExp = this.cbOS.SelectedItem.ToString() ;
            // Only the text before the marker is copied: an entry "abc  # note" gives inx 3 and
            // puts "abc" on the clipboard.
            int inx = sExp.IndexOf("  #");
            Clipboard.Clear();
            Clipboard.SetText(sExp.Substring(0,inx));
        }
    }
}
