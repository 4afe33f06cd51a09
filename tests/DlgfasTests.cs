/*
 * Checks that the FC6A book settings pages and the user account dialog carry settings through
 * unchanged. Each page test fills one settings object, loads it into the page with SetData, then
 * reads the page into a second, fresh object with GetData, so every asserted value has passed
 * through the page's controls. The user account tests open the dialog on a table and compare its
 * access flags afterwards. Every test first calls NewProjectSettings, which also sets the
 * process-wide statics.
 */
using System;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.DialogManager.FC6ABook;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Function area settings pages of the FC6A book controllers: what a page shows of the
    /// project's settings is what it writes back.
    /// </summary>
    public class DlgfasTests
    {
        private static FAS_FC6A_Book NewProjectSettings()
        {
            // The project is discarded; only the settings object is wanted.
            return NewProjectSettings(out _);
        }

        private static FAS_FC6A_Book NewProjectSettings(out Ladder ladder)
        {
            // These statics are process-wide, so they are set on every call and each test starts
            // from the same PLC type whatever ran before it.
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_D16XXCEE;
            ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_D16XXCEE);
            // The cast holds only while this PLC type yields book settings; any other type makes
            // the test fail here with an InvalidCastException.
            return (FAS_FC6A_Book)ladder.GetPlc().GetFunctionAreaSettings();
        }

        [Fact]
        public void TheEmailPageWritesBackTheSmtpServerAndTheAuthenticationMethodItShows()
        {
            FAS_FC6A_Book shown = NewProjectSettings();
            shown.SmtpServerSettingCPU = 0x01;
            // The byte buffer is sized to the field's current length, so the address is stored in
            // an array as long as the one the settings already hold.
            shown.SmtpServerAddressCPU = GlobalFunctions.GetByteArrayFromString("smtp.example.net", shown.SmtpServerAddressCPU.Length);
            // Authentication on (bit 0) with the LOGIN method (0x06).
            shown.SmtpAuthSettingCPU = 0x07;
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));

            // A second, fresh object, so the values asserted below can only have come from the
            // page's GetData and not from the object shown.
            FAS_FC6A_Book written = NewProjectSettings();
            using (EmailSettingsTab page = new EmailSettingsTab())
            {
                // Initialize, SetData, GetData: the page is used in that order.
                page.Initialize(tagProvider);
                Assert.True(page.SetData(shown, tagProvider));
                Assert.True(page.GetData(written));
            }

            Assert.Equal(0x07, written.SmtpAuthSettingCPU);
            // Only bit 0 was set on the shown side, so only bit 0 is compared; other bits GetData
            // may write into the byte don't affect the check.
            Assert.Equal(0x01, written.SmtpServerSettingCPU & 0x01);
            Assert.Equal("smtp.example.net", written.GetStringFromByteArray(written.SmtpServerAddressCPU));
        }

        [Fact]
        public void TheWebServerPageWritesBackItsSslTlsChoices()
        {
            FAS_FC6A_Book shown = NewProjectSettings(out Ladder ladder);
            // Zeroed first so that the byte holds only the three bits the flag properties below
            // set.
            shown.WebServerSettingsSSLTLSForCPU = 0;
            shown.WSSSSLTLS_EnableSSLTLS = true;
            shown.WSSSSLTLS_SaveLocation = true;
            shown.WSSSSLTLS_UseEmbeddedSelfSignedCertPrivateKey = true;
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));

            FAS_FC6A_Book written = NewProjectSettings();
            // Cleared here too, so the 0x07 checked later can only have been written by GetData.
            written.WebServerSettingsSSLTLSForCPU = 0;
            using (WebServerTab page = new WebServerTab())
            {
                // The CPU module type matches the ForCPU fields that the test sets and reads.
                page.Initialize(tagProvider, ladder, UctrlWebServer.ModuleTypeUsed.CPU);
                Assert.True(page.SetData(shown, ladder, ladder.HttpsTableData));
                Assert.True(page.GetData(written, ladder));
            }

            // Bit 0 SSL/TLS allowed, bit 1 kept on the SD memory card, bit 2 embedded certificate.
            Assert.Equal(0x07, written.WebServerSettingsSSLTLSForCPU & 0x07);
        }

        /// <summary>
        /// New User in the user account settings leaves the FTP permission of the user selected
        /// before it as it was.
        /// </summary>
        [Fact]
        public void ANewUserLeavesTheFtpPermissionOfTheUserSelectedBefore()
        {
            // Called only for the statics it sets; the settings it returns are not used.
            NewProjectSettings();
            UserAccountSettingTable users = new UserAccountSettingTable();
            users.AddUserAccountInfo("user1", "abc123", UserAccountSettingAccessManagement.ALLOW_ACCESS_FTP_READ_ONLY);
            using (UserAccountSettingsDialog dialog = new UserAccountSettingsDialog(users, new WebAccessSettingTable(), false, false))
            {
                dialog.Show();
                // The first user's flags are captured before New User, for comparison once the
                // dialog has been accepted.
                UserAccountSettingAccessManagement shown = users.GetUserAccountList()[0].AccessManagement;
                // The private click handler is reached by reflection, so renaming it breaks this
                // test; a null sender is passed.
                dialog.GetType().GetMethod("btnNewUser_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(dialog, new object[] { null, EventArgs.Empty });
                dialog.DialogResult = System.Windows.Forms.DialogResult.OK;

                Assert.Equal(shown, users.GetUserAccountList()[0].AccessManagement);
            }
        }

        [Fact]
        public void AUserWithReadWriteAccessIsShownAndKeptAsReadWrite()
        {
            NewProjectSettings();
            UserAccountSettingTable users = new UserAccountSettingTable();
            // Both read/write flags are combined, so the check covers more than one bit surviving
            // the dialog.
            UserAccountSettingAccessManagement access = UserAccountSettingAccessManagement.ALLOW_ACCESS_FTP_READ_WRITE | UserAccountSettingAccessManagement.ALLOW_ACCESS_PLCAPP_READ_WRITE;
            users.AddUserAccountInfo("user1", "abc123", access);
            using (UserAccountSettingsDialog dialog = new UserAccountSettingsDialog(users, new WebAccessSettingTable(), false, false))
            {
                dialog.Show();
                dialog.DialogResult = System.Windows.Forms.DialogResult.OK;

                Assert.Equal(access, users.GetUserAccountList()[0].AccessManagement);
            }
        }
    }
}
