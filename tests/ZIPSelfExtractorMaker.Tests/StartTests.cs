using System.Windows.Forms;
using Support;
using Xunit;

namespace ZIPSelfExtractorMaker.Tests
{
    public class StartTests
    {
        [Fact]
        public void ExpiredPurchaseDialogLoadsItsTextsFromTheStringBlockLocalizerAndProductInfo()
        {
            // RemainingDays of -1 shows the expired form of the dialog.
            frmPurchase form = new frmPurchase(new LicenseValidationDetails { RemainingDays = -1 });
            form.Show();
            // Lets the shown form's queued messages run before its controls are read.
            Application.DoEvents();
            Assert.Equal(StringResources.GetString(6486), form.Name);
            Control buy = form.Controls[StringResources.GetString(868)];
            Assert.False(string.IsNullOrEmpty(buy.Text));
            Assert.True(buy.Width > 100);
            // The text is not the raw key, so the localized lookup found an entry.
            Assert.NotEqual("TrialPeriodExpired", form.Controls[StringResources.GetString(6096)].Text);
            Assert.Equal(Localizer.GetLocalizedString("TrialPeriodExpired"), form.Controls[StringResources.GetString(6096)].Text);
            Assert.Equal(ProductInfo.TrialNotice, form.Controls[StringResources.GetString(1081)].Text);
            Assert.True(form.Controls[StringResources.GetString(1066)].Visible);
            Assert.False(form.Controls[StringResources.GetString(786)].Visible);
            form.Close();
        }
    }
}
