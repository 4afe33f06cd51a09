/*
 * Opens FC6ADialog on its default tab for a new FC6A ladder and checks that the OK, Cancel and
 * Default buttons sit inside the dialog's client rectangle. The static program type and PLC type
 * are set first, and the symbol table and remote host list are created only because the
 * constructor needs them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The FC6A function area settings host keeps the buttons of its base dialog inside its window.
    /// </summary>
    public class FasbtnTests
    {
        [Fact]
        public void TheOKCancelAndDefaultButtonsOfTheFC6AHostLieInsideItsWindow()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            IRemoteHostList remoteHosts = new RemoteHostList();
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            using (FC6ADialog dialog = new FC6ADialog(ladder.GetPlc().GetFunctionAreaSettings(), FASTab.Default, new Hashtable(), ref remoteHosts, tagProvider, ladder, false))
            {
                dialog.Show();
                foreach (string name in new[] { "btnDialogOK", "btnDialogCancel", "btnDefault" })
                {
                    // Controls.Find searches nested containers; the name is passed as the
                    // assertion message, so a failure names the button.
                    Assert.True(dialog.ClientRectangle.Contains(dialog.Controls.Find(name, true)[0].Bounds), name);
                }
            }
        }
    }
}
