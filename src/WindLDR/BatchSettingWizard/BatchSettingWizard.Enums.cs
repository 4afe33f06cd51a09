/*
 * Nested enumerations of the partial BatchSettingWizard form name its pages, the two ends of a
 * date range, and the outcomes of a root-certificate import.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Security.Cryptography.X509Certificates;

using WindLDR.WCFForBatchSettingWizard;

using WindLDR.Globals.WindLDROptions;


using System.ServiceModel;


using System.Resources;


using WindLDR.Globals;


using WLRNV4CommonDialog;



namespace WindLDR.BatchSettingWizard
{
    public partial class BatchSettingWizard : Form
    {        
        /// <summary>
        /// Values run 0 to 6 in declaration order, so inserting or reordering members renumbers
        /// every later page.
        /// </summary>
        public enum EnumWPIndex
        {
            wp1WelcomToBatchSettingsWizard,
            wp2Notes,
            wp3CertificationAuthoritysRootCertificate,
            wp4PLCsPrivateKey,
            wp5PLCsCertificate,
            wp6ConfirmSettingItems,
            wp7Finished
        }

        private enum EnumDateType { From, To };

        private enum EnumImportStateOfRootCert
        {
            importOK, 
            alreadyImport, 
            canceledbyUser
        }
    }
}
