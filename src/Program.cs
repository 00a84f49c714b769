using System;
using System.IO;
using System.Windows.Forms;

namespace WebLinkCSI
{
    /// <summary>
    /// Starts the application: the Terms of Use licence gate first, then the About window.
    /// </summary>
    static class Program
    {
        #region "Application start"
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //End without a licence for this computer
            if (!blToULicGate()) return;
            Application.Run(new FrmAbout());
        }

        /// <summary>
        /// The licence file WebLinkCSI.ini in the working directory holds this computer's product
        /// key. Without it the agreement is shown, and accepting it writes the file. An empty key
        /// is "not generated": it never counts as a licence and is never written.
        /// </summary>
        internal static bool blToULicGate()
        {
            string strLicFilename = "WebLinkCSI.ini";
            string strProdID = new ClsGenProdID(ClsWebLinkCSIMain.strCompName + ClsWebLinkCSIMain.strProcRev).strThisCompUniqueProdID;
            if (strProdID.Length == 0) return false;
            if (File.Exists(strLicFilename) && File.ReadAllText(strLicFilename).Trim() == strProdID) return true;
            Application.Run(new FrmToULic());
            if (!ClsWebLinkCSIMain.blToUAccepted) return false;
            File.WriteAllText(strLicFilename, strProdID);
            return true;
        }
        #endregion
    }
}
