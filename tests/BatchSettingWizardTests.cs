using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The web server's certificate page: the drop-down of "Open batch setting wizard" whose items
    /// export the Certification Authority's root certificate and private key.
    /// </summary>
    public class BatchSettingWizardTests
    {
        /// <summary>
        /// The click that starts the wizard also opens the drop-down; the root the wizard hands back while it is
        /// open enables its export items in that open menu.
        /// </summary>
        [Fact]
        public void TheExportItemsOfTheOpenMenuAreEnabledWhenTheRootArrives()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            using (Form form = new Form())
            {
                UctrlWebServerSSLCertificate page = new UctrlWebServerSSLCertificate();
                form.Controls.Add(page);
                CertificateInfo info = new CertificateInfo();
                page.SetData(info);
                form.Show();

                page.btnOpenBatchSettingWizard.PerformClick();
                Application.DoEvents();
                ContextMenuStrip menu = OpenMenus().Single(m => m.Items.Count > 0 && m.Items[0].Text == "Export Certification Authority's root certificate");
                Assert.All(menu.Items.Cast<ToolStripItem>(), item => Assert.False(item.Enabled));

                // The page has a root now and enables the items, as when the wizard hands one back (the wizard
                // itself is not found beside the test host, so its start is only logged).
                info.SetArray(CertificateInfo.EnumCertificateType.RootCertificate, new byte[] { 1 });
                info.SetArray(CertificateInfo.EnumCertificateType.RootPrivateKey, new byte[] { 2 });
                page.SetData(info);

                Assert.Equal(2, menu.Items.Count);
                Assert.All(menu.Items.Cast<ToolStripItem>(), item => Assert.True(item.Enabled));
                menu.Close();
            }
        }

        /// <summary>The drop-down menus open on screen (the toolkit's list of tool strips).</summary>
        private static IEnumerable<ContextMenuStrip> OpenMenus()
        {
            var strips = (List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return strips.Select(s => s.Target).OfType<ContextMenuStrip>().Where(m => m.Visible).ToList();
        }
    }
}
