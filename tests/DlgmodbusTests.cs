using System;
using System.Collections.Generic;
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
    /// The Modbus master settings dialog of a serial port, opened as the communication ports page
    /// opens it, on the request words of a new FC6A project's port.
    /// </summary>
    public class DlgmodbusTests
    {
        private static ModbusComSettingInfo RunDialog(List<ushort> words, Action<FC5AModbusMasterSettingsDialog, DataGridView> whenShown, ushort commOptions = 0)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(new SymbolTable(-1));
            FC5AModbusMasterSettingsDialog dialog = new FC5AModbusMasterSettingsDialog(ladder, tagProvider);
            dialog.SetDialogType(FC5AModbusMasterSettingsDialog.DialogType.ModbusMasterPort3);
            // The port's options as the communication ports page hands them over.
            dialog.CommOptions = commOptions;
            ModbusComSettingInfo settings = new ModbusComSettingInfo(3, 50, 0x37, ladder.GetPlc().GetFunctionAreaSettings(), words, null, null);
            dialog.Shown += (s, e) => whenShown(dialog, (DataGridView)dialog.Controls.Find("dgMasterRequestTable", true)[0]);
            dialog.LoadSettings("Modbus RTU Master (Port 1)", settings, -1);
            return dialog.GetModbusComSettingInfo();
        }

        private static void Click(Form dialog, string buttonName)
        {
            ((Button)dialog.Controls.Find(buttonName, true)[0]).PerformClick();
        }

        private static void EnterRequest(DataGridView table, string slaveAddress)
        {
            table[1, 0].Value = "03 Read Holding Registers";
            table[2, 0].Value = "D0100";
            table[3, 0].Value = "10";
            table[6, 0].Value = "1";
            table[7, 0].Value = slaveAddress;
        }

        [Fact]
        public void RequestEnteredInTheTableIsWrittenToThePortsRequestWordsOnOK()
        {
            List<ushort> words = new List<ushort> { 0xFFFF, 0xFFFF, 0 };
            ModbusComSettingInfo result = RunDialog(words, (dialog, table) =>
            {
                EnterRequest(table, "400001");
                Click(dialog, "btnOK");
            });

            Assert.NotNull(result);
            // Header (no execution operand, no status register), then function code 3 with the D
            // flag and slave 1 in the high byte, data size, master address D0100, slave address 0.
            Assert.Equal(new ushort[] { 0xFFFF, 0xFFFF, 0, 0x0183, 10, 100, 0 }, words.ToArray());
            result.GetCommandRequestData(out List<string> items, out List<string> values);
            Assert.Contains("D0100", values);
        }

        [Fact]
        public void SlaveAddressOutsideTheFunctionsBankKeepsTheDialogOpenAndCancelLeavesTheWords()
        {
            List<ushort> words = new List<ushort> { 0xFFFF, 0xFFFF, 0 };
            int errors = -1;
            bool stayedOpen = false;
            ModbusComSettingInfo result = RunDialog(words, (dialog, table) =>
            {
                // Holding registers are in the 4xxxxx bank; 100001 is an input status address.
                EnterRequest(table, "100001");
                Click(dialog, "btnOK");
                stayedOpen = dialog.Visible && dialog.DialogResult == DialogResult.None;
                errors = ((ListBox)dialog.Controls.Find("lstErrors", true)[0]).Items.Count;
                Click(dialog, "btnCancel");
            });

            Assert.True(stayedOpen);
            Assert.Equal(1, errors);
            Assert.Null(result);
            Assert.Equal(new ushort[] { 0xFFFF, 0xFFFF, 0 }, words.ToArray());
        }

        [Fact]
        public void SingleStatusRegisterUncheckedOnAPortThatHadItIsClearedFromItsOptionsOnOK()
        {
            // No execution operand, the error status in D0200.
            List<ushort> words = new List<ushort> { 0xFFFF, 200, 0 };
            FC5AModbusMasterSettingsDialog shown = null;
            bool checkedAtStart = false;
            ModbusComSettingInfo result = RunDialog(words, (dialog, table) =>
            {
                shown = dialog;
                checkedAtStart = dialog.chkSingleStatusDR.Checked;
                EnterRequest(table, "400001");
                dialog.chkSingleStatusDR.Checked = false;
                Click(dialog, "btnOK");
            }, 0x8000);

            Assert.True(checkedAtStart);
            Assert.NotNull(result);
            // Bit 15 of the options is the single status register; the others stay as they were.
            Assert.Equal(0, shown.CommOptions);
        }
    }
}
