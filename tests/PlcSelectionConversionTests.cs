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
    public class PlcSelectionConversionTests
    {
        /// <summary>
        /// Configuration > PLC Selection of each type in turn; after the i-th, then(form, i). Gives the project's
        /// settings at the end, and in boxes the windows other than the PLC list and the change warnings.
        /// </summary>
        private static FAS ChooseInTurn(List<string> boxes, Action<MainForm, int> then, params string[] types)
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
                    for (int i = 0; i < types.Length; i++)
                    {
                        choice = types[i];
                        form.ExecuteCommand(MenuButtonOptions.ConfigurePLCSelection);
                        then(form, i);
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
        /// A new FC6A-D16XXCEE project's LOD I0 / OUT Q0 are converted with the brick's 4-byte machine codes.
        /// </summary>
        [Fact]
        public void TheFC6ABookConvertsLODAndOUTToMachineCode()
        {
            List<string> boxes = new List<string>();
            string codes = null;
            ChooseInTurn(boxes, (form, i) =>
            {
                LdrsheetsTests.Place(form, "LOD", "I0", 0);
                LdrsheetsTests.Place(form, "OUT", "Q0", 1);
                form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList list = CommandsTests.Field<Ladder>(form, "ladder").GetRung(0).GetMnemonicList();
                codes = string.Join(" ", Enumerable.Range(0, 2).Select(k => list.GetMnemonic(k))
                    .Select(m => m.MnemonicCommand + ":" + m.MachineCodeBytes + ":" + m.GetMachineCode(0)));
            }, "FC6A-D16XXCEE");
            Assert.Equal("LOD:4:1 OUT:4:12", codes);
        }

        /// <summary>
        /// FC4A-C16R2X to FC5A-D16RX1, and FC5A-C24R2X to FC6A-D16XXCEE, show no error box.
        /// </summary>
        [Fact]
        public void PLCSelectionFromFC4AToFC5ABookAndFromFC5ABrickToFC6ABookShowsNoErrorBox()
        {
            List<string> boxes = new List<string>();
            Assert.IsType<FAS_FC5A_Book>(ChooseInTurn(boxes, (form, i) => { }, "FC4A-C16R2X", "FC5A-D16RX1"));
            Assert.IsType<FAS_FC6A_Book>(ChooseInTurn(boxes, (form, i) => { }, "FC5A-C24R2X", "FC6A-D16XXCEE"));
            Assert.Empty(boxes);
        }

        /// <summary>
        /// FC6A-D16XXCEE to FC6A-C24XXXE shows no error box and keeps the book's AI1 filter 40.
        /// </summary>
        [Fact]
        public void PLCSelectionFromTheFC6ABookToTheBrickKeepsItsAnalogInputFilter()
        {
            List<string> boxes = new List<string>();
            FAS_FC6A fas = (FAS_FC6A)ChooseInTurn(boxes, (form, i) =>
            {
                if (i == 0) ((FAS_FC6A)CommandsTests.Field<Ladder>(form, "ladder").GetPlc().GetFunctionAreaSettings()).FilterForAI1 = 40;
            }, "FC6A-D16XXCEE", "FC6A-C24XXXE");
            Assert.Empty(boxes);
            Assert.IsNotType<FAS_FC6A_Book>(fas);
            Assert.Equal(40, fas.FilterForAI1);
        }

        /// <summary>
        /// FC5A-D16RX1 to FC6A-C24XXXE keeps a user client's 500 ms receive timeout (50 in 10 ms units) as 5 in
        /// the FC6A's 100 ms units.
        /// </summary>
        [Fact]
        public void PLCSelectionFromTheFC5ABookToTheFC6AKeepsAUserClientsReceiveTimeout()
        {
            FAS_FC6A fas = FromFC5ABook(book =>
            {
                book.ClientConnections[0].CommunicationModePLC = ConnectionSettings.CommunicationMode.User;
                book.ClientConnections[0].Timeout = 50;
            });
            Assert.Equal(ConnectionSettings.CommunicationMode.UserClient, fas.ConnectionSetting[5].GetCommunicationMode());
            Assert.Equal(5, fas.ConnectionSetting[5].Timeout);
        }

        /// <summary>
        /// FC5A-D16RX1 to FC6A-C24XXXE with the SMTP server given as an IP address keeps the sender's e-mail address
        /// in its place in the FC6A's settings, after the SMTP block's 4 first bytes and the 40-byte server field with
        /// its terminator (0xBC4 + 4 + 41).
        /// </summary>
        [Fact]
        public void PLCSelectionFromTheFC5ABookToTheFC6AKeepsTheSenderAfterAnSMTPServerIPAddress()
        {
            FAS_FC6A fas = FromFC5ABook(book =>
            {
                book.SmtpServerAddress = GlobalFunctions.GetByteArrayFromString("192.168.0.10", 40);
                book.SenderEmailAddress = GlobalFunctions.GetByteArrayFromString("plc@example.com", 40);
            });
            Assert.Equal("plc@example.com", System.Text.Encoding.ASCII.GetString(fas.FunctionAreaSettings, 0xBF1, 15));
        }

        /// <summary>
        /// PLC Selection of FC5A-D16RX1, whose settings set then changes, and then of FC6A-C24XXXE; gives the FC6A's
        /// settings.
        /// </summary>
        private static FAS_FC6A FromFC5ABook(Action<FAS_FC5A_Book> set)
        {
            return (FAS_FC6A)ChooseInTurn(new List<string>(), (form, i) =>
            {
                if (i == 0) set((FAS_FC5A_Book)CommandsTests.Field<Ladder>(form, "ladder").GetPlc().GetFunctionAreaSettings());
            }, "FC5A-D16RX1", "FC6A-C24XXXE");
        }
    }
}
