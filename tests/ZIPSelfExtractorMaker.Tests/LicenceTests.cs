using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Support;
using Xunit;

namespace ZIPSelfExtractorMaker.Tests
{
    public class LicenceTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so the constructor removes this key tree from HKCU
        /// before every test. The false argument makes a missing key no error.
        /// </summary>
        private static readonly string BaseKey = new ControlState().KeyPath;

        public LicenceTests()
        {
            Registry.CurrentUser.DeleteSubKeyTree(BaseKey, false);
        }

        [Fact]
        public void EmptyRegistryEndsUnregisteredWithNoDaysAndStoresTheEvaluationCode()
        {
            LicenseValidationDetails details = LicenseManager.GetLicenseDetails();
            Assert.False(details.Registered);
            // RemainingDays stays -1 when no valid licence is stored.
            Assert.Equal(-1, details.RemainingDays);
            Assert.Equal(StringResources.GetString(10580),
                Registry.GetValue("HKEY_CURRENT_USER\\" + BaseKey + StringResources.GetString(10569), "LicenseKey", null));
        }

        [Fact]
        public void StoredCodeWithForgedSignatureIsRefused()
        {
            string content = Convert.ToBase64String(Encoding.UTF8.GetBytes("Standard;True;30"));
            // Content and signature are joined by a dot. The signature part is made-up bytes, so
            // it cannot verify against the content.
            string forged = content + "." + Convert.ToBase64String(new byte[256]);
            new ControlState { KeyPath = BaseKey + StringResources.GetString(10540), LicenseKey = forged }.Save();
            Assert.Equal(-1, LicenseManager.GetLicenseDetails().RemainingDays);
        }

        [Fact]
        public void ActivationIsRefusedByTheServerAndShowsA100WithoutOne()
        {
            // Binding port 0 and stopping again finds a free port for the HttpListener below.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string url = "http://127.0.0.1:" + port + "/";
            string before = Properties.Settings.Default.LicenseServerUrl;
            Properties.Settings.Default.LicenseServerUrl = url;
            frmWellaro form = new frmWellaro();
            form.Show();
            Button send = (Button)form.Controls["cmdCancel"];
            try
            {
                string query = null;
                HttpListener listener = new HttpListener();
                listener.Prefixes.Add(url);
                listener.Start();
                // The listener answers exactly one request with "INVALID" and records its query
                // string.
                listener.BeginGetContext(delegate (IAsyncResult ar)
                {
                    HttpListenerContext context = listener.EndGetContext(ar);
                    query = context.Request.Url.Query;
                    byte[] refusal = Encoding.ASCII.GetBytes("INVALID");
                    context.Response.OutputStream.Write(refusal, 0, refusal.Length);
                    context.Response.Close();
                }, null);
                // A refusal from the server shows no message and leaves the form open without a
                // result.
                Assert.Empty(Dialogs.Run(() => send.PerformClick()));
                // With the listener closed nothing answers on the URL, so the second click cannot
                // connect.
                listener.Close();
                Assert.Contains("&m=bbb", query);
                Assert.True(form.Visible);
                Assert.Equal(DialogResult.None, form.DialogResult);

                Assert.StartsWith(ProductInfo.AppName + "|Error A100", Assert.Single(Dialogs.Run(() => send.PerformClick())));
                Assert.True(form.Visible && form.Enabled);
            }
            finally
            {
                Properties.Settings.Default.LicenseServerUrl = before;
                form.Close();
            }
        }

        [Fact]
        public void TrialPurchaseDialogShowsTheDaysAndItsCountdownClosesItWithOk()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                LicenseValidationDetails details = new LicenseValidationDetails { CurrentDays = 3, RemainingDays = 27, MaxDays = 30 };
                frmPurchase form = new frmPurchase(details);
                Assert.Equal("Die Testversion dauert noch 3" + StringResources.GetString(7170) + "27" + StringResources.GetString(7283),
                    form.Controls[StringResources.GetString(6096)].Text);
                // A TimerCount of 2 keeps the countdown short, so ShowDialog returns on its own
                // with OK.
                form.TimerCount = 2;
                DialogResult result = DialogResult.None;
                Dialogs.Run(() => result = form.ShowDialog(), f => f == form);
                Assert.Equal(DialogResult.OK, result);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void AboutShowsTheUnlicensedTextAndRegisterOpensTheRegistrationDialog()
        {
            // The registry is empty at this point, so the About box sees the unlicensed state.
            LicenseManager.GetLicenseDetails();
            frmAbout about = new frmAbout();
            about.Show();
            Assert.Equal(Localizer.GetLocalizedString(StringResources.GetString(464)), about.Controls["lblTimeLeft"].Text);
            // Clearing Instance first lets the NotNull assertion prove the Register click created
            // the dialog.
            frmWellaro.Instance = null;
            Dialogs.Run(() => ((Button)about.Controls["cmdRegister"]).PerformClick());
            Assert.NotNull(frmWellaro.Instance);
            about.Close();
        }
    }
}
