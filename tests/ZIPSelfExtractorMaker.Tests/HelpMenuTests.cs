using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Support;
using Xunit;
using ZIPSelfExtractorMaker.Properties;

namespace ZIPSelfExtractorMaker.Tests
{
    /// <summary>
    /// Tests change the shared user settings and the thread's UI culture. The fields capture them
    /// when each test's instance is built, and Dispose puts them back so no test inherits another's
    /// state.
    /// </summary>
    public class HelpMenuTests : IDisposable
    {
        private readonly string updateServerUrl = Settings.Default.UpdateServerUrl;
        private readonly DateTime lastVersionCheck = Settings.Default.LastVersionCheck;
        private readonly string language = Settings.Default.Language;
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
        private TcpListener server;

        public void Dispose()
        {
            // Stopping the listener makes a blocked AcceptTcpClient throw SocketException, which
            // ends the serving thread.
            if (server != null) server.Stop();
            Settings.Default.UpdateServerUrl = updateServerUrl;
            Settings.Default.LastVersionCheck = lastVersionCheck;
            Settings.Default.Language = language;
            Settings.Default.Maximized = false;
            // Stored window bounds are reset so the next test's main window does not start from
            // bounds a test left behind.
            Settings.Default.Width = Settings.Default.Height = Settings.Default.Left = Settings.Default.Top = -1;
            Settings.Default.Save();
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        /// <summary>
        /// Points Settings.UpdateServerUrl at a server on 127.0.0.1 (a free port) that answers
        /// each request with the given version; null leaves the port closed.
        /// </summary>
        private void Serve(string version)
        {
            // Port 0 lets the system pick a free port; LocalEndpoint then reports which one.
            server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            Settings.Default.UpdateServerUrl = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/version";
            // For null the port was bound and released again, so the URL names a port nobody
            // listens on and the connection is refused.
            if (version == null)
            {
                server.Stop();
                return;
            }
            // A local copy keeps the thread on its own listener after a later Serve replaces the
            // field.
            TcpListener listener = server;
            new Thread(delegate ()
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        using (StreamReader reader = new StreamReader(client.GetStream()))
                        using (StreamWriter writer = new StreamWriter(client.GetStream()))
                        {
                            // Reads the request line and headers up to the blank line that ends
                            // them, before answering.
                            while (reader.ReadLine() != "") { }
                            // Content-Length counts characters, which equals bytes only for ASCII
                            // text such as "99.0".
                            writer.Write("HTTP/1.0 200 OK\r\nContent-Length: " + version.Length + "\r\n\r\n" + version);
                        }
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        [Fact]
        public void CheckForUpdatesTellsOfANewerVersionNoNewerOneAndAnUnreachableServer()
        {
            // Serving the assembly's own version means nothing newer exists.
            string current = typeof(UpdateHelper).Assembly.GetName().Version.ToString();
            Serve("99.0");
            List<string> newer = Dialogs.Run(() => UpdateHelper.CheckVersion(false));
            // Stop before Serve, because Serve overwrites the field and the old listener could not
            // be reached afterwards.
            server.Stop();
            Serve(current);
            List<string> same = Dialogs.Run(() => UpdateHelper.CheckVersion(false));
            server.Stop();
            Serve(null);
            List<string> unreachable = Dialogs.Run(() => UpdateHelper.CheckVersion(false));

            Assert.Equal(new[] { ProductInfo.AppName + "|Version 99.0 is available. Open the download page?" }, newer);
            Assert.Equal(new[] { ProductInfo.AppName + "|You have the newest version." }, same);
            Assert.Equal(new[] { ProductInfo.AppName + "|The update server could not be reached. Please try again later." }, unreachable);
        }

        [Fact]
        public void WeeklyCheckAsksAtMostOnceInSevenDaysAndSpeaksOnlyOfANewerVersion()
        {
            Serve("99.0");
            // Six days ago is inside the seven-day window, so no check runs. Seven days ago is the
            // first day a check is due.
            Settings.Default.LastVersionCheck = DateTime.Now.AddDays(-6);
            Assert.Empty(Dialogs.Run(UpdateHelper.InitializeCheckVersionWeek));

            Settings.Default.LastVersionCheck = DateTime.Now.AddDays(-7);
            Assert.Single(Dialogs.Run(UpdateHelper.InitializeCheckVersionWeek));
            // A check that ran stores today as the last check.
            Assert.Equal(DateTime.Today, Settings.Default.LastVersionCheck.Date);

            server.Stop();
            // An unreachable server shows nothing in the weekly check, unlike the manual check
            // above.
            Serve(null);
            Settings.Default.LastVersionCheck = DateTime.Now.AddDays(-7);
            Assert.Empty(Dialogs.Run(UpdateHelper.InitializeCheckVersionWeek));
        }

        [Fact]
        public void ChosenLanguageIsSavedAndAppliedAtTheNextStart()
        {
            frmLanguage.SetLanguages();
            frmMain form = Dialogs.ShowMain();
            // The languages menu is found by position: the second top menu, then its first item.
            ToolStripMenuItem languages = (ToolStripMenuItem)((ToolStripMenuItem)form.MainMenuStrip.Items[1]).DropDownItems[0];
            // Language items follow the order of LangCodes.
            ToolStripMenuItem german = (ToolStripMenuItem)languages.DropDownItems[frmLanguage.LangCodes.IndexOf("de")];

            List<string> seen = Dialogs.Run(german.PerformClick);
            Application.DoEvents(); // takes the quit message of Application.Exit off the queue

            Assert.Equal(new[] { ProductInfo.AppName + "|Please Restart Application" }, seen);
            Assert.True(form.IsDisposed);
            // Reload reads the stored settings back, so this proves the choice was saved and not
            // only held in memory.
            Settings.Default.Reload();
            Assert.Equal("de", Settings.Default.Language);

            // Starting from the invariant culture shows that SetLanguage set "de" rather than the
            // culture being left over.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            frmLanguage.SetLanguage();
            Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.Name);
            form = Dialogs.ShowMain();
            languages = (ToolStripMenuItem)((ToolStripMenuItem)form.MainMenuStrip.Items[1]).DropDownItems[0];
            Assert.True(((ToolStripMenuItem)languages.DropDownItems[frmLanguage.LangCodes.IndexOf("de")]).Checked);
            form.Close();
        }

        [Fact]
        public void WindowSizeAndPlaceAreKeptWithA300PixelFloor()
        {
            frmMain form = Dialogs.ShowMain();
            form.SetBounds(40, 50, 820, 610);
            form.Close();
            form = Dialogs.ShowMain();
            Assert.Equal(new System.Drawing.Rectangle(40, 50, 820, 610), form.Bounds);
            AssertFollowsTheWindow(form);
            Assert.True(form.lstMain.Height > 420);
            form.Close();

            // 120 is below the floor, so the window opens at 300 by 300.
            Settings.Default.Width = Settings.Default.Height = 120;
            form = Dialogs.ShowMain();
            Assert.Equal(new System.Drawing.Size(300, 300), form.Size);
            AssertFollowsTheWindow(form);
            form.Close();
        }

        /// <summary>
        /// The page keeps its margins to the window's edges and the buttons their bottom corners.
        /// </summary>
        private static void AssertFollowsTheWindow(frmMain form)
        {
            System.Drawing.Size client = form.ClientSize;
            Control page = form.Controls["FMain"];
            // Page and buttons keep fixed distances from the client area's bottom-right and
            // bottom-left corners as the window resizes.
            Assert.Equal(new System.Drawing.Point(client.Width - 15, client.Height - 54), new System.Drawing.Point(page.Right, page.Bottom));
            Assert.Equal(new System.Drawing.Point(client.Width - 114, client.Height - 44), form.btnFinish.Location);
            Assert.Equal(new System.Drawing.Point(12, client.Height - 44), form.Controls["btnClose"].Location);
        }
    }
}
