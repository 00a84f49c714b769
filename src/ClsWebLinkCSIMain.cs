/*
 * Holds process-wide static state shared between the forms: flags for terms acceptance, UI
 * readiness, name lookup and certificate results, plus the supplied link, a certificate error
 * detail and a save filename.
 */
namespace WebLinkCSI
{
    #region "Data storage for main form"

    class ClsWebLinkCSIMain
    {
        public ClsWebLinkCSIMain() { }

        #region "Data storage for division of work between forms"
        /// <summary>
        /// Both environment values are read and trimmed once, when the class's static fields are
        /// first initialized, not on each access.
        /// </summary>
        public static string strCompName = System.Environment.GetEnvironmentVariable("COMPUTERNAME").Trim();
        public static string strProcRev = System.Environment.GetEnvironmentVariable("PROCESSOR_REVISION").Trim();
        public static bool blToUAccepted = false;
        public static bool blUIIsReady = false;
        public static string? strWebLinkSupplied = null;
        public static bool blDNSNameToIPSuccess = false;
        public static bool blCertVUDLapsed = false;
        public static bool blRemTgtPubCertExists = false;
        public static string strRemoteCertTLSPolicyErrorDetail = string.Empty;
        public static string strInspSavFilename = string.Empty;
        #endregion
    }

    #endregion
}
