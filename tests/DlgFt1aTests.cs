using System;
using System.Collections;
using System.Windows.Forms;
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
    /// The FT1A configuration (function area settings) dialog, opened on the settings of a new FT1A
    /// function block diagram project; its special input page is driven by FASBaseTabsCodeForFT1A.
    /// </summary>
    public class DlgFt1aTests
    {
        [Fact]
        public void AnInputFilterChangedInTheDialogIsInTheProjectsSettingsAfterOKAndShownWhenTheProjectIsOpenedAgain()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.FunctionBlockDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X24;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FT1A_X24);
            FAS_FT1A fas = (FAS_FT1A)ladder.GetPlc().GetFunctionAreaSettings();
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));

            using (FT1ADialog dialog = new FT1ADialog(fas, FASTab.SpecialInputConfiguration, new Hashtable(), tagProvider, ladder))
            {
                dialog.Show();
                IFASBaseTabsForFT1A view = dialog;
                // Input I0002's filter (row I0000, column 2).
                view.InputFilters.Rows[0].Cells[3].Value = "7 ms";
                ((Button)dialog.Controls.Find("btnDialogOK", true)[0]).PerformClick();
            }
            Assert.Equal(7, fas.InputFilters[2]);
            Assert.True(fas.IsModified);

            // A project opened again takes its settings from the image the project file keeps.
            Ladder reopened = new Ladder();
            reopened.SetPlc(EnumPLCTypes.FT1A_X24);
            reopened.GetPlc().SetFunctionAreaSettings((byte[])fas.GetFunctionAreaByteArray().Clone());
            using (FT1ADialog dialog = new FT1ADialog(reopened.GetPlc().GetFunctionAreaSettings(), FASTab.Default, new Hashtable(), tagProvider, reopened))
            {
                dialog.Show();
                Assert.Equal("7 ms", ((IFASBaseTabsForFT1A)dialog).InputFilters.Rows[0].Cells[3].Value);
                ((Button)dialog.Controls.Find("btnDialogCancel", true)[0]).PerformClick();
            }
        }
    }
}
