using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// PLC Selection between the families, and the FC6A book model's machine code.
    /// </summary>
    public class SettingsR5Tests
    {
        /// <summary>
        /// Configuration > PLC Selection from the first type to each following one; before each change, set
        /// changes the project's settings. Gives the project's settings at the end and the texts of the
        /// windows other than the change warnings.
        /// </summary>
        private static FAS ChooseInTurn(List<string> boxes, Action<FAS> set, params string[] types)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            FAS fas = null;
            string choice = null;
            PlcselTests.Run(() =>
            {
                using (MainForm form = new MainForm())
                {
                    foreach (string type in types)
                    {
                        choice = type;
                        form.ExecuteCommand(MenuButtonOptions.ConfigurePLCSelection);
                        set((FAS)CommandsTests.Field<Ladder>(form, "ladder").GetPlc().GetFunctionAreaSettings());
                    }
                    fas = (FAS)CommandsTests.Field<Ladder>(form, "ladder").GetPlc().GetFunctionAreaSettings();
                }
            }, open =>
            {
                ListBox list = open.Controls.Find("plcList", true).OfType<ListBox>().FirstOrDefault();
                if (list != null)
                {
                    list.SelectedItem = choice;
                    open.DialogResult = DialogResult.OK;
                    return;
                }
                // The change warning asks Yes/No; an error box has only OK.
                string buttons = string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text));
                if (buttons != "Yes No")
                {
                    boxes.Add(open.Text + ": " + buttons);
                }
                open.DialogResult = DialogResult.Yes;
            });
            return fas;
        }

        /// <summary>
        /// FC4A-C16R2X to FC5A-D16RX1, and FC5A-C24R2X to FC6A-D16XXCEE, show no error box.
        /// </summary>
        [Fact]
        public void PLCSelectionFromFC4AToFC5ABookAndFromFC5ABrickToFC6ABookShowsNoErrorBox()
        {
            List<string> boxes = new List<string>();
            Assert.IsType<FAS_FC5A_Book>(ChooseInTurn(boxes, f => { }, "FC4A-C16R2X", "FC5A-D16RX1"));
            Assert.IsType<FAS_FC6A_Book>(ChooseInTurn(boxes, f => { }, "FC5A-C24R2X", "FC6A-D16XXCEE"));
            Assert.Empty(boxes);
        }

        /// <summary>
        /// FC6A-D16XXCEE to FC6A-C24XXXE shows no error box and keeps the book's AI1 filter 40.
        /// </summary>
        [Fact]
        public void PLCSelectionFromTheFC6ABookToTheBrickKeepsItsAnalogInputFilter()
        {
            List<string> boxes = new List<string>();
            FAS_FC6A fas = (FAS_FC6A)ChooseInTurn(boxes, f => ((FAS_FC6A)f).FilterForAI1 = 40, "FC6A-D16XXCEE", "FC6A-C24XXXE");
            Assert.Empty(boxes);
            Assert.IsNotType<FAS_FC6A_Book>(fas);
            Assert.Equal(40, fas.FilterForAI1);
        }
    }
}
