/*
 * Starts the application by setting up visual styles and the interface language, then decides what
 * to show. A matching first argument opens a purchase link and exits. Otherwise the license state
 * decides: registered users get the main form, trial users see the purchase dialog first, and
 * expired users see only that dialog.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Web;
using ZIPSelfExtractorMaker;

namespace Support
{
    static class AppStartup
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main( string[] args )
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );
            frmLanguage.SetLanguages();
            frmLanguage.SetLanguage();

            if ( args.Length != 0 )
            {
                if ( args[0].StartsWith( StringResources.GetString( 12366 ) ) )
                {
                    ProductInfo.Initialize();
                    // URL-encoding keeps the purchase reference intact when it is appended after
                    // the resource string.
                    Process.Start( StringResources.GetString( 12387 ) + HttpUtility.UrlEncode( ProductInfo.PurchaseReference ) );
                    Environment.Exit( 0 );
                    return;
                }
            }

            ProductInfo.Arguments = args;

            LicenseValidationDetails details = LicenseManager.GetLicenseDetails();
            if ( details.Registered )
            {
                Application.Run( new frmMain() );
                return;
            }

            // Zero still counts as trial: 0 shows the dialog and then the main form, while -1
            // falls through.
            if ( details.RemainingDays >= 0 )
            {
                frmPurchase trialPurchase = new frmPurchase( details );
                trialPurchase.ShowDialog();
                Application.Run( new frmMain() );
                return;
            }

            // After this modal dialog closes, Main returns without running the main form.
            frmPurchase expiredPurchase = new frmPurchase( details );
            expiredPurchase.ShowDialog();
        }
    }
}
