/*
 * Edits the request table of a Modbus master serial port or a Modbus TCP client. A caller sets the
 * kind with SetDialogType, then LoadSettings decodes the settings' word list into the operand
 * boxes and a 255-row grid, shows the form modally and, on OK, encodes the grid back into the same
 * list. GetModbusComSettingInfo then returns those settings, or null after a cancel.
 * ReadRequestWords and WriteRequestWords share one word layout: an optional leading word, the
 * execution operand, the error status, the execution D register, then fixed-size request groups.
 * Each value in it takes one word, or two on FC6A Book standard PLCs. The grid helpers keep cells
 * in stored form and lock the cells a row's function code does not use, and the Check methods
 * validate cells and build error texts whose cells ErrorItem codes locate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Modbus master (serial port) and Modbus TCP client (connection) request table: the form's
    /// controls, its load and store of the request words and the row checks.
    /// </summary>
    public partial class FC5AModbusMasterSettingsDialog : Form
    {
        #region Nested types
        /// <summary>
        /// Which requests the dialog edits: a serial port's master requests or a connection's
        /// Modbus TCP client requests.
        /// </summary>
        public enum DialogType
        {
            ModbusMasterPort2,
            ModbusMasterPort3,
            /// <summary>
            /// SetDialogType maps port 3 to currentPortNo 3 and both other kinds to 2; only this
            /// kind shows the remote host column.
            /// </summary>
            ModbusTcpClient
        }

        /// <summary>
        /// One line of the error list. The code is the column times 4096 plus the one-based row,
        /// so a code with row bits set points at a cell of the table.
        /// </summary>
        private class ErrorItem
        {
            /// <summary>
            /// The low 12 bits carry the row; ERR_INVALID_OPERAND_RE decodes as column 1 with row
            /// 0, so it names no table cell.
            /// </summary>
            public enum ErrorCodes
            {
                ERR_INFORMATION_MASK = 0x0FFF,
                ERR_INVALID_OPERAND_RE = 4096
            }

            /// <summary>
            /// E.g. new ErrorItem(OffsetSlaveNumber + 4) gives Col 6 and Row 4, the slave number
            /// cell of the fourth request (grid row index 3).
            /// </summary>
            public ErrorItem(int code)
            {
                Code = code;
            }

            public int Code { get; private set; }
            /// <summary>Table column of the error.</summary>
            public int Col { get { return Code >> 12; } }
            /// <summary>One-based table row of the error.</summary>
            public int Row { get { return Code & (int)ErrorCodes.ERR_INFORMATION_MASK; } }
        }

        /// <summary>The Modbus address range of one address bank.</summary>
        private static class Constants
        {
            public const int RANGE_100000 = 100000;
        }
        #endregion

        #region Members
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Grid column indexes: 0 request number, 1 function code, 2 master address, 3 data size, 4
        /// a hidden blank column, 5 remote host, 6 slave number, 7 slave address, 8 execution, 9
        /// online status, 10 error status, then a last button column. The bare literals 3 and 6
        /// used below mean data size and slave number.
        /// </summary>
        private const int FunctionCode = 1;
        private const int AllocationNumberReadWrite = 2;
        private const int RemoteHost = 5;
        private const int SlaveAddress = 7;
        private const int ErrorStatus = 10;
        /// <summary>
        /// Error codes that locate a cell: the column times 4096, to which the one-based row is
        /// added, as ErrorItem decodes them.
        /// </summary>
        private const int OffsetDataSize = 3 * 4096;
        private const int OffsetRemoteHostId = 5 * 4096;
        private const int OffsetSlaveNumber = 6 * 4096;
        private const int OffsetAddress = 7 * 4096;
        private const int IDH_MODBUS_MASTER_DLG = 880;
        /// <summary>
        /// The grid always holds this many rows, and ReadRequestWords reads at most this many
        /// requests.
        /// </summary>
        private const int maxRows = 255;

        private readonly ILadder ladder;
        private readonly ITagProvider tagManager;
        private readonly int symbolTableID = -1;
        private readonly XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Port 2 is the default until SetDialogType runs. IsTcp, HeaderStart and the request size
        /// all read this field, so SetDialogType must be called before LoadSettings.
        /// </summary>
        private DialogType dialogType = DialogType.ModbusMasterPort2;
        private ModbusComSettingInfo settingInfo;
        private ConnectionSettings connectionSettings;
        private IRemoteHostList remoteHostListLocal;
        private int connectionPortNo;
        private int currentPortNo;
        private int portNumberForModbusTCPClient = 502;
        /// <summary>
        /// SetDialogType replaces both _addr values on FC6A Book PLCs; on other PLCs these initial
        /// values stay.
        /// </summary>
        private int _addrAutoPingSetting = 0x2c4;
        private int _addrAutoOnlineDeviceAddr = 0x2ca;
        /// <summary>
        /// Keeps the leading word of the FC6A client layout so that WriteRequestWords can put it
        /// back unchanged.
        /// </summary>
        private ushort firstHeaderWord;

        /// <summary>
        /// The serial values are copied from the settings in LoadSettings and copied back only when
        /// the dialog closes with OK.
        /// </summary>
        private byte format;
        private byte retryCycle;
        private byte receiveTimeout;
        private ushort commOptions;
        private bool commStatusErrorOptions;
        private bool isBaudRate115200Visible;
        /// <summary>Whether a data register enables the port's settings, and its address.</summary>
        public bool bEnableSettingDataRegister;
        public string strEnableSettingRegisterAddress = string.Empty;

        private bool canClose;
        /// <summary>
        /// Holds ErrorItem entries at the same indexes as the lines of lstErrors; AddErrorToList
        /// and ClearErrorList keep the two in step.
        /// </summary>
        private readonly ArrayList errorItems = new ArrayList();
        private readonly List<string> slaveNumberList = new List<string>();
        private string buttonName = string.Empty;
        private int currentGridRow;
        private string textBoxValue = string.Empty;
        private TextBox txtCell;
        private TextBox txtCellForAutoComplete;

        /// <summary>
        /// These localized texts are looked up in the constructor before InitializeComponent, which
        /// uses several of them as grid column headers.
        /// </summary>
        private readonly string resReqNum;
        private readonly string resFunctionCode;
        private readonly string resMasterAllocNum;
        private readonly string resDataSize;
        private readonly string resRemoteHostNo;
        private readonly string resSlaveNo;
        private readonly string resSlaveAddress;
        private readonly string resMess03;
        private readonly string resMess05;
        private readonly string resMess06;

        private DataGridViewX dgMasterRequestTable;
        private DataGridViewTextBoxColumn ColOnlineStatus;
        private ComboBox cmbFunctionCode;
        private ComboBox cmbRemoteHost;
        private RadioButton rdbREOperandUse;
        private RadioButton rdbREOperandUnuse;
        private RadioButton rdbESOperandUse;
        private RadioButton rdbESOperandUnuse;
        private TextBoxX txtREOperand;
        private TextBoxX txtESOperand;
        private ButtonX btnREOperand;
        private ButtonX btnESOperand;
        private CheckBox chkRequestExecutionDevice;
        public CheckBox chkSingleStatusDR;
        public CheckBox chkStatusCommuncation;
        private CheckBox chkUseHexValueForSlave;
        private CheckBox chkKeepEstablishedConnections;
        private CheckBox chkSynchronizeWithAutoPing;
        private ListBox lstErrors;
        private ButtonX btnImport;
        private ButtonX btnExport;
        private ButtonX btnCommunicationSettings;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        private ContextMenuStrip cmnuMRT;
        #endregion

        /// <summary>
        /// Creates the dialog for the program's ladder (its remote host list and function area
        /// settings) and its tags.
        /// </summary>
        public FC5AModbusMasterSettingsDialog(ILadder ladder, ITagProvider tagManager)
        {
            this.ladder = ladder;
            this.tagManager = tagManager;
            resReqNum = xmlResourceManager.GetMLString("IDS_REQ_NO", "Request No.");
            resFunctionCode = xmlResourceManager.GetMLString("IDS_FUNCTION_CODE", "Function Code");
            resMasterAllocNum = xmlResourceManager.GetMLString("IDS_MASTER_ALLOCATION_NUMBER", "Master Device Address");
            resDataSize = xmlResourceManager.GetMLString("IDS_DATA_SIZE", "Data Size");
            resRemoteHostNo = xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1", "Remote Host No.");
            resSlaveNo = xmlResourceManager.GetMLString("IDS_SLAVE_NO", "Slave No.");
            resSlaveAddress = xmlResourceManager.GetMLString("IDS_SLAVE_ADDRESS", "Slave Address");
            resMess03 = xmlResourceManager.GetMLString("IDS_MODBUS_MASTER_MESS03", "Invalid function code.");
            resMess05 = xmlResourceManager.GetMLString("IDS_MODBUS_MASTER_MESS05", "No request is configured.");
            resMess06 = xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0034", "Remote host no. is out of range.");
            // This must run after the resource strings are set, because the column headers are
            // built from them.
            InitializeComponent();
        }

        #region Public methods
        /// <summary>
        /// Sets whether the dialog edits a serial port's master requests or a Modbus TCP client's
        /// requests, and shows the controls of that kind.
        /// </summary>
        public void SetDialogType(DialogType type)
        {
            dialogType = type;
            currentPortNo = type == DialogType.ModbusMasterPort3 ? 3 : 2;
            bool tcp = type == DialogType.ModbusTcpClient;
            // Only the client shows the remote host column; the client's extra options also need
            // an FC6A or FC6A Book PLC.
            dgMasterRequestTable.Columns[RemoteHost].Visible = tcp;
            chkKeepEstablishedConnections.Visible = tcp && GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType);
            chkSynchronizeWithAutoPing.Visible = tcp && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType);
            chkRequestExecutionDevice.Visible = tcp && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType);
            ColOnlineStatus.Visible = tcp && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType);
            // Only on a Book PLC do the two _addr fields get other numbers.
            if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
            {
                _addrAutoPingSetting = 1500;
                _addrAutoOnlineDeviceAddr = 1508;
            }
        }

        /// <summary>
        /// Shows the requests of the settings under the title and lets the user edit them; on OK
        /// the settings take the edited requests (its word list is changed in place), the serial
        /// values and, for a client, the remote hosts and the connection.
        /// </summary>
        public void LoadSettings(string title, ModbusComSettingInfo settings, int connectionNo)
        {
            settingInfo = settings;
            connectionPortNo = connectionNo;
            Text = title;
            format = (byte)settings.Format;
            retryCycle = settings.RetryCycle;
            receiveTimeout = settings.ReceiveTimeOut;
            connectionSettings = settings.ConnectionSettings;
            // The settings' own remote host list is used first, then the ladder's, otherwise none.
            // FillRemoteHostList must run before ReadRequestWords, which maps stored host numbers
            // to these combo entries.
            remoteHostListLocal = settings.RemoteHostList ?? (ladder != null ? ladder.RemoteHostList : null);
            FillRemoteHostList();
            // A client takes its status options from its connection settings. A serial port, or a
            // client without connection settings, takes them from bit 15 of CommOptions and the
            // stored error option.
            if (dialogType == DialogType.ModbusTcpClient && connectionSettings != null)
            {
                chkSingleStatusDR.Checked = connectionSettings.CommonDrEnabled;
                chkStatusCommuncation.Checked = connectionSettings.CommonFailEnabled;
            }
            else
            {
                chkSingleStatusDR.Checked = (CommOptions & 0x8000) != 0;
                chkStatusCommuncation.Checked = commStatusErrorOptions;
            }
            // Hex display is switched off before reading, so slave addresses are first shown in
            // decimal with their bank digit.
            chkUseHexValueForSlave.Checked = false;
            ReadRequestWords(settings.ModbusInfo);
            // ShowDialog is modal, and the word list is rewritten only on OK. A cancel leaves
            // settings.ModbusInfo as it was and sets settingInfo to null.
            if (ShowDialog() == DialogResult.OK)
            {
                WriteRequestWords(settings.ModbusInfo);
                settings.Format = format;
                settings.RetryCycle = retryCycle;
                settings.ReceiveTimeOut = receiveTimeout;
                settings.RemoteHostList = remoteHostListLocal;
                settings.ConnectionSettings = connectionSettings;
            }
            else
            {
                settingInfo = null;
            }
        }

        /// <summary>
        /// The settings given to LoadSettings with the edited requests, or null when the dialog
        /// was cancelled.
        /// </summary>
        public ModbusComSettingInfo GetModbusComSettingInfo()
        {
            return settingInfo;
        }
        #endregion

        #region Request words
        /// <summary>
        /// IsBook sets the value width that ValueWords follows: two words per value on FC6A Book
        /// standard PLCs, one otherwise.
        /// </summary>
        private bool IsBook { get { return GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType); } }
        private bool IsTcp { get { return dialogType == DialogType.ModbusTcpClient; } }
        /// <summary>Words before the first header value: the FC6A client layout has one more.</summary>
        private int HeaderStart { get { return IsTcp && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) ? 1 : 0; } }
        private int ValueWords { get { return IsBook ? 2 : 1; } }

        /// <summary>
        /// Reads one value at pos. On Book PLCs it joins the two words in the order WriteValue
        /// writes them, low word first. A value past the end of the list reads as the all-ones
        /// unused value, so a short or empty list loads with both operands unused.
        /// </summary>
        private uint ReadValue(List<ushort> words, int pos)
        {
            if (pos + ValueWords > words.Count)
                return IsBook ? uint.MaxValue : 0xFFFF;
            return IsBook ? GlobalFunctions.MakeLong(words[pos], words[pos + 1]) : words[pos];
        }

        /// <summary>
        /// Appends the low word and, on Book PLCs, the high word after it, so each value takes one
        /// or two words.
        /// </summary>
        private void WriteValue(List<ushort> words, uint value)
        {
            words.Add((ushort)(value & 0xFFFF));
            if (IsBook)
                words.Add(GlobalFunctions.HIWORD(value));
        }

        /// <summary>
        /// Fills the operands and the table from the request words: the execution operand (unused,
        /// M number or D register), the error status register, then one group per request
        /// (function code with the D flag 0x80 and the slave number in the high byte, data size,
        /// master address, zero-based slave address, and for a client the remote host number).
        /// </summary>
        private void ReadRequestWords(List<ushort> words)
        {
            // All ones marks an unused operand. All ones minus one marks an execution operand held
            // in a D register, whose number then sits in the third header value.
            uint unused = IsBook ? uint.MaxValue : 0xFFFF;
            uint useDataRegister = IsBook ? 0xFFFFFFFE : 0xFFFE;
            int start = HeaderStart;
            // The leading word is saved only when the layout has one.
            firstHeaderWord = (start > 0 && words.Count > 0) ? words[0] : (ushort)0;
            uint re = ReadValue(words, start);
            uint es = ReadValue(words, start + ValueWords);
            rdbREOperandUse.Checked = re != unused;
            rdbREOperandUnuse.Checked = re == unused;
            chkRequestExecutionDevice.Checked = re != unused;
            // E.g. the one-word values 0xFFFE, 0xFFFF and 100 load as execution operand D0100 with
            // error status unused. A first value of 20 loads as M0020.
            txtREOperand.Text = re == unused ? string.Empty :
                re == useDataRegister ? "D" + ReadValue(words, start + 2 * ValueWords).ToString("0000") : "M" + re.ToString("0000");
            rdbESOperandUse.Checked = es != unused;
            rdbESOperandUnuse.Checked = es == unused;
            txtESOperand.Text = es == unused ? string.Empty : "D" + es.ToString("0000");
            // The radio handlers are run directly so the rest of the form follows the loaded radio
            // state; CheckedChanged does not fire when a value is set to what it already was.
            rdbREOperand_CheckedChanged(this, EventArgs.Empty);
            rdbESOperand_CheckedChanged(this, EventArgs.Empty);

            // Requests start after the three header values: e.g. at word 3 with one-word values
            // and no leading word, or at word 7 with two-word values and a leading word.
            int first = start + 3 * ValueWords;
            int size = ModbusComSettingInfo.GetModbusRequestSize(IsTcp);
            // The grid is emptied and refilled with 255 blank rows, so rows past the stored
            // requests stay without a function code.
            dgMasterRequestTable.Rows.Clear();
            dgMasterRequestTable.Rows.Add(maxRows);
            // Reading stops at 255 rows or at the first request group that would not fit wholly in
            // the list.
            for (int row = 0; row < maxRows && first + (row + 1) * size <= words.Count; row++)
            {
                int pos = first + row * size;
                // The low four bits give the function code, bit 7 marks a D-register master
                // address and the high byte is the slave number: 0x0183 reads as code 3, D master,
                // slave 1.
                int code = words[pos] & 0x0F;
                dgMasterRequestTable[FunctionCode, row].Value = GetFunctionCodeStr(code);
                if (code > 0)
                {
                    dgMasterRequestTable[AllocationNumberReadWrite, row].Value =
                        ((words[pos] & 0x80) != 0 ? "D" : "M") + ReadValue(words, pos + 2).ToString("0000");
                    dgMasterRequestTable[3, row].Value = words[pos + 1].ToString();
                    dgMasterRequestTable[6, row].Value = (words[pos] >> 8).ToString();
                    // The slave address is stored zero-based; adding 1 gives the shown address, so
                    // stored 0 with code 3 shows as 400001.
                    dgMasterRequestTable[SlaveAddress, row].Value = FormatSlaveAddressFor(code, words[pos + 2 + ValueWords] + 1);
                    if (IsTcp)
                    {
                        // Only the low byte is the host number. Host n is shown by combo entry
                        // n+1, because entries 0 and 1 are the select and new entries; host 0, or
                        // a number with no entry, shows empty.
                        int host = words[pos + 3 + ValueWords] & 0xFF;
                        dgMasterRequestTable[RemoteHost, row].Value = host > 0 && host + 1 < cmbRemoteHost.Items.Count ?
                            cmbRemoteHost.Items[host + 1].ToString() : string.Empty;
                    }
                }
                // Clears the unused cells of a code-0 row and puts data size 1 on single writes.
                UpdateFunctionCode(row);
            }
            UpdateRequestNumberColumn();
            for (int row = 0; row < maxRows; row++)
                UpdateGridRowStyle(row);
            UpdateRequestExecutionOperandColumn();
            UpdateErrorStatusColumn();
        }

        /// <summary>
        /// Writes the operands and the requests of the table back into the word list, in the
        /// layout ReadRequestWords reads. Rows up to the last row with a function code are
        /// written; an empty row before it becomes a request with function code 0.
        /// </summary>
        private void WriteRequestWords(List<ushort> words)
        {
            uint unused = IsBook ? uint.MaxValue : 0xFFFF;
            uint useDataRegister = IsBook ? 0xFFFFFFFE : 0xFFFE;
            List<ushort> result = new List<ushort>();
            // The leading word is restored first so the layout matches what ReadRequestWords
            // reads.
            if (HeaderStart > 0)
                result.Add(firstHeaderWord);
            // An FC6A client takes "use" from the check box; every other case takes it from the
            // radio button.
            bool useRE = IsTcp && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) ? chkRequestExecutionDevice.Checked : rdbREOperandUse.Checked;
            IMonitorOperand re = new MonitorOperand(txtREOperand.Text);
            // Empty text counts as unused even when "use" is chosen.
            if (!useRE || string.IsNullOrEmpty(txtREOperand.Text))
            {
                WriteValue(result, unused);
            }
            else if (re.OperandType == EnumOperandTypes.DataRegister)
            {
                WriteValue(result, useDataRegister);
            }
            else
            {
                WriteValue(result, (uint)re.AllocationNumber);
            }
            IMonitorOperand es = new MonitorOperand(txtESOperand.Text);
            WriteValue(result, rdbESOperandUse.Checked && !string.IsNullOrEmpty(txtESOperand.Text) ? (uint)es.AllocationNumber : unused);
            // The third header value is the D register number of the execution operand, or 0
            // otherwise.
            WriteValue(result, useRE && re.OperandType == EnumOperandTypes.DataRegister ? (uint)re.AllocationNumber : 0);

            // Finds the last row whose function code cell holds any listed text, "00 No Operation"
            // included. Empty cells give -1 and are not counted, so trailing empty rows are
            // dropped.
            int last = -1;
            for (int row = 0; row < dgMasterRequestTable.RowCount; row++)
            {
                object value = dgMasterRequestTable[FunctionCode, row].Value;
                if (value != null && GetFunctionCode(value.ToString()) >= 0)
                    last = row;
            }
            int size = ModbusComSettingInfo.GetModbusRequestSize(IsTcp);
            for (int row = 0; row <= last; row++)
            {
                int start = result.Count;
                object value = dgMasterRequestTable[FunctionCode, row].Value;
                // An empty cell before the last row counts as code 0 and is written as a group of
                // zeros, which keeps later requests at their row positions.
                int code = value == null ? 0 : Math.Max(0, GetFunctionCode(value.ToString()));
                if (code == 0)
                {
                    for (int i = 0; i < size; i++)
                        result.Add(0);
                    continue;
                }
                IMonitorOperand master = new MonitorOperand(CellText(AllocationNumberReadWrite, row));
                int slaveNo, dataSize, address;
                // Text that fails to parse leaves 0.
                int.TryParse(CellText(6, row), out slaveNo);
                int.TryParse(CellText(3, row), out dataSize);
                string addressText = CellText(SlaveAddress, row);
                // Hex text is stored as typed. Decimal text loses its bank digit and becomes
                // zero-based: 400001 gives 0 and 000010 gives 9. A failed parse stores 0, and a
                // negative result is raised to 0 below.
                address = chkUseHexValueForSlave.Checked ? GlobalFunctions.HexToInt(addressText) :
                    (int.TryParse(addressText, out address) ? address % Constants.RANGE_100000 - 1 : 0);
                // Packs the word that ReadRequestWords unpacks: code 3, a D master and slave 1
                // give 0x0183. Only the low byte of the slave number is kept.
                result.Add((ushort)(code | (master.OperandType == EnumOperandTypes.DataRegister ? 0x80 : 0) | ((slaveNo & 0xFF) << 8)));
                result.Add((ushort)dataSize);
                WriteValue(result, (uint)master.AllocationNumber);
                result.Add((ushort)Math.Max(0, address));
                if (IsTcp)
                    result.Add((ushort)Math.Max(0, cmbRemoteHost.Items.IndexOf(CellText(RemoteHost, row)) - 1));
                // Pads each group with zeros up to the fixed request size.
                while (result.Count < start + size)
                    result.Add(0);
            }
            // The result is built separately and copied in at the end, so the caller's list object
            // is updated in place.
            words.Clear();
            words.AddRange(result);
        }

        /// <summary>
        /// Returns empty text for a null cell value.
        /// </summary>
        private string CellText(int column, int row)
        {
            object value = dgMasterRequestTable[column, row].Value;
            return value == null ? string.Empty : value.ToString();
        }
        #endregion

        #region Table helpers
        /// <summary>Shown text of a function code (0 to 8, 7 and 8 being Modbus codes 15 and 16).</summary>
        private static string GetFunctionCodeStr(int functionCode)
        {
            // Codes 7 and 8 show as Modbus 15 and 16. InitializeComponent fills the function code
            // combo box in code order, so its index equals the code.
            switch (functionCode)
            {
                case 0: return "00 No Operation";
                case 1: return "01 Read Coil Status";
                case 2: return "02 Read Input Status";
                case 3: return "03 Read Holding Registers";
                case 4: return "04 Read Input Registers";
                case 5: return "05 Force Single Coil";
                case 6: return "06 Preset Single Register";
                case 7: return "15 Force Multiple Coils";
                case 8: return "16 Preset Multiple Registers";
                default: return string.Empty;
            }
        }

        /// <summary>Function code (0 to 8) of a shown text, -1 for an empty or unknown text.</summary>
        private static int GetFunctionCode(string text)
        {
            // Reverse lookup by exact text; empty text matches nothing because the loop only tries
            // codes 0 to 8.
            for (int code = 0; code <= 8; code++)
            {
                if (GetFunctionCodeStr(code) == text)
                    return code;
            }
            return -1;
        }

        /// <summary>
        /// Leading digit of the slave address for a function code (1 to 8): 1 for input status,
        /// 3 for input registers, 4 for holding registers, 0 for coils.
        /// </summary>
        private static int GetModbusAddressBank(int funcCode)
        {
            // Code 2 gives 1, code 4 gives 3, codes 3, 6 and 8 give 4, and codes 1, 5 and 7 (and
            // 0) give 0.
            switch (funcCode)
            {
                case 2:
                    return 1;
                case 4:
                    return 3;
                case 3:
                case 6:
                case 8:
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Builds the shown text from a one-based address. Hex mode shows the zero-based number
        /// with at least four upper-case digits: 31 gives 001E. Decimal mode prefixes the bank
        /// digit, so code 4 with 1 gives 300001, and bank 0 pads to six digits, giving 000001.
        /// </summary>
        private string FormatSlaveAddressFor(int functionCode, int slaveAddress)
        {
            if (chkUseHexValueForSlave.Checked)
                return GlobalFunctions.IntToHex(slaveAddress - 1).PadLeft(4, '0').ToUpperInvariant();
            int bank = GetModbusAddressBank(functionCode);
            return bank == 0 ? string.Format("{0:d6}", slaveAddress % Constants.RANGE_100000) :
                (bank * Constants.RANGE_100000 + slaveAddress % Constants.RANGE_100000).ToString();
        }

        /// <summary>
        /// The cell's text in its stored form: a master address as an allocation number, a
        /// decimal slave address with the bank digit of the row's function code.
        /// </summary>
        private string CanonicalForm(int column, int row)
        {
            string text = CellText(column, row);
            // A master address goes through the allocation-number conversion. When that returns
            // "0", the operand's own text, upper-cased, is used instead.
            if (column == AllocationNumberReadWrite && text != string.Empty)
            {
                IMonitorOperand operand = new MonitorOperand(text);
                string formatted = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand.OperandString);
                return formatted.Equals("0") ? operand.OperandString.ToUpperInvariant() : formatted;
            }
            int address;
            // Only decimal slave addresses in rows with a function code above 0 are reformatted;
            // hex text and other columns come back unchanged.
            if (column == SlaveAddress && !chkUseHexValueForSlave.Checked && int.TryParse(text, out address))
            {
                int code = GetFunctionCode(CellText(FunctionCode, row));
                if (code > 0)
                    return FormatSlaveAddress(row, address);
            }
            return text;
        }

        /// <summary>
        /// Nonzero when the cell of the row can be edited: the row needs a function code above 0,
        /// the data size of single writes is fixed, the remote host is for a client only, and on
        /// FT1A a client's rows after the first follow the first row's host and slave number.
        /// </summary>
        private int CanEdit(int row, int column)
        {
            // Column 0, hidden column 4 and every column from 8 on are never edited. The function
            // code is always editable, so any row can start a request.
            if (column == 0 || column == 4 || column >= 8)
                return 0;
            if (column == FunctionCode)
                return 1;
            int code = GetFunctionCode(CellText(FunctionCode, row));
            if (code <= 0)
                return 0;
            // Single writes (codes 5 and 6) fix the data size at 1.
            if (column == 3 && (code == 5 || code == 6))
                return 0;
            if (column == RemoteHost && !IsTcp)
                return 0;
            // This leaves only row 0 of an FT1A client open for a remote host or slave number.
            if (IsTcp && GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) && row > 0 && (column == RemoteHost || column == 6))
                return 0;
            return 1;
        }

        /// <summary>Clears a row without a request and fixes the data size of single writes to 1.</summary>
        private void UpdateFunctionCode(int row)
        {
            int code = GetFunctionCode(CellText(FunctionCode, row));
            if (code <= 0)
            {
                // Clears columns 2 to 7, the hidden one included.
                for (int column = AllocationNumberReadWrite; column <= SlaveAddress; column++)
                    dgMasterRequestTable[column, row].Value = string.Empty;
            }
            else
            {
                if (code == 5 || code == 6)
                    dgMasterRequestTable[3, row].Value = "1";
                // A filled slave address is put back in stored form for the row's new function
                // code.
                if (CellText(SlaveAddress, row) != string.Empty)
                    dgMasterRequestTable[SlaveAddress, row].Value = CanonicalForm(SlaveAddress, row);
            }
        }

        /// <summary>Greys and locks the cells of the row that cannot be edited.</summary>
        private void UpdateGridRowStyle(int row)
        {
            // The loop covers every column except the last (button) one.
            for (int column = 0; column < dgMasterRequestTable.ColumnCount - 1; column++)
            {
                bool editable = CanEdit(row, column) != 0;
                DataGridViewCell cell = dgMasterRequestTable[column, row];
                // Function code and remote host cells stay read-only even when editable, because
                // their values are chosen through the combo boxes laid over them; the back colour
                // still marks them as editable.
                cell.ReadOnly = !editable || column == FunctionCode || column == RemoteHost;
                cell.Style.BackColor = editable ? SystemColors.Window : SystemColors.Control;
            }
            // The tag picker of the master address is offered on rows with a request.
            dgMasterRequestTable[dgMasterRequestTable.ColumnCount - 1, row].Value = CanEdit(row, AllocationNumberReadWrite) != 0 ? "..." : string.Empty;
        }

        /// <summary>
        /// Numbers the first column from 1 for every grid row.
        /// </summary>
        private void UpdateRequestNumberColumn()
        {
            for (int row = 0; row < dgMasterRequestTable.RowCount; row++)
                dgMasterRequestTable[0, row].Value = (row + 1).ToString();
        }

        /// <summary>
        /// The combo boxes are children of the form, not of the grid, so the cell rectangle is
        /// shifted by the grid's position. Text not in the list gives index -1 and no selection,
        /// and BringToFront keeps the box above the fill-docked grid.
        /// </summary>
        private void ShowComboBoxOverCell(ComboBox comboBox, int column, int row)
        {
            Rectangle rect = dgMasterRequestTable.GetCellDisplayRectangle(column, row, false);
            comboBox.Bounds = new Rectangle(dgMasterRequestTable.Left + rect.Left, dgMasterRequestTable.Top + rect.Top, rect.Width, rect.Height);
            string text = CellText(column, row);
            comboBox.SelectedIndex = comboBox.Items.IndexOf(text);
            comboBox.Visible = true;
            comboBox.BringToFront();
        }

        private void ShowFunctionCodeComboBox(int row)
        {
            ShowComboBoxOverCell(cmbFunctionCode, FunctionCode, row);
        }

        private void ShowRemoteHostComboBox(int row)
        {
            ShowComboBoxOverCell(cmbRemoteHost, RemoteHost, row);
        }

        /// <summary>Lists the remote hosts as "n: host (port)" after the select and new entries.</summary>
        private void FillRemoteHostList()
        {
            // Entries 0 and 1 are fixed; host i follows at index i+2, labelled i+1. The first host
            // thus reads "1: host (port)" at index 2, which the read and write of host numbers
            // rely on.
            cmbRemoteHost.Items.Clear();
            cmbRemoteHost.Items.Add(xmlResourceManager.GetMLString("SELECT_REMOTE_HOST_0"));
            cmbRemoteHost.Items.Add(xmlResourceManager.GetMLString("NEW_REMOTE_HOST_0", "New..."));
            if (remoteHostListLocal == null)
                return;
            for (int i = 0; i < remoteHostListLocal.GetNumberOfRemoteHosts(); i++)
            {
                IRemoteHost host = remoteHostListLocal.GetRemoteHost(i);
                cmbRemoteHost.Items.Add((i + 1) + ": " + host.Host + " (" + host.Port + ")");
            }
        }

        /// <summary>
        /// Draws a focus rectangle one pixel inside the current cell, and only while the grid has
        /// focus; the using block disposes the graphics object.
        /// </summary>
        private void DrawFocusRectangle()
        {
            DataGridViewCell cell = dgMasterRequestTable.CurrentCell;
            if (cell == null || !dgMasterRequestTable.Focused)
                return;
            using (Graphics graphics = dgMasterRequestTable.CreateGraphics())
            {
                Rectangle rect = dgMasterRequestTable.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
                rect.Inflate(-1, -1);
                ControlPaint.DrawFocusRectangle(graphics, rect);
            }
        }

        private void CopyCurrentCellDataToClipBoard()
        {
            DataGridViewCell cell = dgMasterRequestTable.CurrentCell;
            // An empty or null cell leaves the clipboard unchanged.
            if (cell != null && cell.Value != null && cell.Value.ToString() != string.Empty)
                Clipboard.SetText(cell.Value.ToString());
        }

        private void CopyClipBoardDataToCurrentCell()
        {
            DataGridViewCell cell = dgMasterRequestTable.CurrentCell;
            // Pastes only into editable text cells; the combo-driven function code and remote host
            // columns are skipped.
            if (cell == null || !Clipboard.ContainsText() || CanEdit(cell.RowIndex, cell.ColumnIndex) == 0 ||
                cell.ColumnIndex == FunctionCode || cell.ColumnIndex == RemoteHost)
                return;
            // The value is set twice because CanonicalForm reads the cell, so the trimmed text
            // must be in it first.
            cell.Value = Clipboard.GetText().Trim();
            cell.Value = CanonicalForm(cell.ColumnIndex, cell.RowIndex);
        }

        /// <summary>ANSI code page of the system, the encoding of CSV files.</summary>
        private static int GetACP()
        {
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
        }
        #endregion

        #region Checks and error list
        private void ClearErrorList()
        {
            lstErrors.Items.Clear();
            errorItems.Clear();
        }

        /// <summary>
        /// Stores the error code at the same index as the shown line.
        /// </summary>
        private void AddErrorToList(string text, int code)
        {
            errorItems.Add(new ErrorItem(code));
            lstErrors.Items.Add(text);
        }

        private string InvalidOperand(string operand)
        {
            // Puts the operand text in place of %s.
            return xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.").Replace("%s", operand);
        }

        /// <summary>
        /// Null when the operand and the count operands after it are valid for the PLC and of one
        /// of the given types, otherwise the error text.
        /// </summary>
        private string CheckOperandRange(string operand, int count, params EnumOperandTypes[] types)
        {
            // Tag names are first turned into allocation numbers; a null operand becomes empty
            // text, which fails the check.
            string text = HelperFunctions.ConvertAllocationNumber(tagManager, operand ?? string.Empty).ToUpperInvariant();
            if (text == string.Empty || !GlobalFunctions.IsValidAllocationNumber(text) ||
                Array.IndexOf(types, GlobalFunctions.GetOperandType(text)) < 0)
                return InvalidOperand(operand);
            // The operand is stepped count-1 places forward, so a range whose end runs past the
            // valid area fails on its last operand.
            IMonitorOperand last = new MonitorOperand(text);
            if (count > 1)
                last.IncrementOperand((uint)(count - 1));
            if (!GlobalFunctions.IsValidAllocationNumber(last.OperandString))
                return InvalidOperand(last.OperandString);
            return null;
        }

        /// <summary>The execution operand: an M bit or a D register bit for each request.</summary>
        private string CheckRequestExecutionOperand(string operand, int count)
        {
            return CheckOperandRange(operand, count, EnumOperandTypes.InternalRelay, EnumOperandTypes.DataRegister);
        }

        /// <summary>The error status: one D register for each request.</summary>
        private string CheckErrorStatus(string operand, int count)
        {
            return CheckOperandRange(operand, count, EnumOperandTypes.DataRegister);
        }

        /// <summary>
        /// With the default texts, row 2 and the data size column give "Request No.3: Data Size".
        /// </summary>
        private string RowError(int row, string column)
        {
            return string.Format("{0}{1}: {2}", resReqNum, row + 1, column);
        }

        /// <summary>
        /// The data size: 1 for single writes, otherwise 1 up to the Modbus limit of the
        /// function (2000 bits read, 125 registers read, 1968 bits written, 123 registers written).
        /// </summary>
        private string CheckInstDataSize(ref string dataSize, int row, int funcCode)
        {
            // Codes 5 and 6 have the size forced to 1 through ref, with no error.
            if (funcCode == 5 || funcCode == 6)
            {
                dataSize = "1";
                return null;
            }
            // 125 is the limit for codes 3 and 4 and for any other code.
            int max = funcCode == 1 || funcCode == 2 ? 2000 : funcCode == 7 ? 1968 : funcCode == 8 ? 123 : 125;
            int size;
            if (!int.TryParse(dataSize, out size) || size < 1 || size > max)
                return RowError(row, resDataSize);
            // Writes the normalised text back through ref, so "010" becomes "10".
            dataSize = size.ToString();
            return null;
        }

        /// <summary>The master address: an M or D operand with room for the data size.</summary>
        private string CheckInstPlcOperand(string operand, int row, int dataSize)
        {
            // At least one operand is checked, even for a size of 0.
            string error = CheckOperandRange(operand, Math.Max(1, dataSize), EnumOperandTypes.InternalRelay, EnumOperandTypes.DataRegister);
            return error == null ? null : RowError(row, resMasterAllocNum) + " " + error;
        }

        /// <summary>The slave number: 0 to 247 for a serial master, 0 to 255 for a client's unit.</summary>
        private string CheckInstSlaveNo(ref string slaveNo, int row)
        {
            int number;
            // Also normalises the text, so "07" becomes "7".
            if (!int.TryParse(slaveNo, out number) || number < 0 || number > (IsTcp ? 255 : 247))
                return RowError(row, resSlaveNo);
            slaveNo = number.ToString();
            return null;
        }

        /// <summary>
        /// The slave address: the bank digit of the function code followed by 1 to 65536.
        /// </summary>
        private string CheckInstSlaveAddress(ref string slaveAddress, int row, int funcCode)
        {
            int address;
            // The leading digit must equal the code's bank and the rest must lie in 1 to 65536.
            // Code 3 accepts 400001 to 465536 but rejects 400000 or 300001, and coils accept 1 to
            // 65536. The text is not rewritten.
            if (!int.TryParse(slaveAddress, out address) || address / Constants.RANGE_100000 != GetModbusAddressBank(funcCode) ||
                address % Constants.RANGE_100000 < 1 || address % Constants.RANGE_100000 > 65536)
                return RowError(row, resSlaveAddress);
            return null;
        }
        #endregion

        /// <summary>
        /// Builds the form in code: the grid with its columns in index order, hidden combo boxes
        /// for cell editing, operand and option rows above, the error list and buttons below, and
        /// all event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgMasterRequestTable = new DataGridViewX();
            this.cmbFunctionCode = new ComboBox { Name = "cmbFunctionCode", DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            this.cmbRemoteHost = new ComboBox { Name = "cmbRemoteHost", DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            this.rdbREOperandUse = new RadioButton { Name = "rdbREOperandUse", Text = xmlResourceManager.GetMLString("IDS_USE", "Use"), AutoSize = true };
            this.rdbREOperandUnuse = new RadioButton { Name = "rdbREOperandUnuse", Text = xmlResourceManager.GetMLString("IDS_UNUSED_1", "Unused"), AutoSize = true, Checked = true };
            this.rdbESOperandUse = new RadioButton { Name = "rdbESOperandUse", Text = xmlResourceManager.GetMLString("IDS_USE", "Use"), AutoSize = true };
            this.rdbESOperandUnuse = new RadioButton { Name = "rdbESOperandUnuse", Text = xmlResourceManager.GetMLString("IDS_UNUSED_1", "Unused"), AutoSize = true, Checked = true };
            this.txtREOperand = new TextBoxX { Name = "txtREOperand", Width = 110, Enabled = false };
            this.txtESOperand = new TextBoxX { Name = "txtESOperand", Width = 110, Enabled = false };
            this.btnREOperand = new ButtonX { Name = "btnREOperand", Text = "...", Width = 26, Enabled = false };
            this.btnESOperand = new ButtonX { Name = "btnESOperand", Text = "...", Width = 26, Enabled = false };
            this.chkRequestExecutionDevice = new CheckBox { Name = "chkRequestExecutionDevice", Text = xmlResourceManager.GetMLString("REQUEST_EXECUTION_OPERAND_0", "Request Execution Device"), AutoSize = true, Visible = false };
            this.chkSingleStatusDR = new CheckBox { Name = "chkSingleStatusDR", Text = xmlResourceManager.GetMLString("MODBUS_SINGLE_STATUS_DR_0", "Use a single error status register"), AutoSize = true, Enabled = false };
            this.chkStatusCommuncation = new CheckBox { Name = "chkStatusCommuncation", Text = xmlResourceManager.GetMLString("MODBUS_STATUS_COMMUNICATION_0", "Keep communicating after an error"), AutoSize = true, Enabled = false };
            this.chkUseHexValueForSlave = new CheckBox { Name = "chkUseHexValueForSlave", Text = xmlResourceManager.GetMLString("MODBUS_HEX_SLAVE_ADDRESS_0", "Slave address in hexadecimal"), AutoSize = true };
            this.chkKeepEstablishedConnections = new CheckBox { Name = "chkKeepEstablishedConnections", Text = xmlResourceManager.GetMLString("MODBUS_KEEP_CONNECTIONS_0", "Keep established connections"), AutoSize = true, Visible = false };
            this.chkSynchronizeWithAutoPing = new CheckBox { Name = "chkSynchronizeWithAutoPing", Text = xmlResourceManager.GetMLString("MODBUS_SYNC_AUTO_PING_0", "Synchronize with auto ping"), AutoSize = true, Visible = false };
            this.lstErrors = new ListBox { Name = "lstErrors", Height = 70, Dock = DockStyle.Bottom };
            this.btnImport = new ButtonX { Name = "btnImport", Text = xmlResourceManager.GetMLString("IDS_IMPORT", "Import"), Width = 90 };
            this.btnExport = new ButtonX { Name = "btnExport", Text = xmlResourceManager.GetMLString("IDS_EXPORT", "Export"), Width = 90 };
            this.btnCommunicationSettings = new ButtonX { Name = "btnCommunicationSettings", Text = xmlResourceManager.GetMLString("IDS_COMMUNICATION_SETTINGS", "Communication Settings..."), Width = 170 };
            this.btnOK = new ButtonX { Name = "btnOK", Text = xmlResourceManager.GetMLString("IDS_OK", "OK"), Width = 80, DialogResult = DialogResult.OK };
            this.btnCancel = new ButtonX { Name = "btnCancel", Text = xmlResourceManager.GetMLString("IDS_CANCEL", "Cancel"), Width = 80, DialogResult = DialogResult.Cancel };
            this.cmnuMRT = new ContextMenuStrip(this.components);

            for (int code = 0; code <= 8; code++)
                this.cmbFunctionCode.Items.Add(GetFunctionCodeStr(code));
            this.cmnuMRT.Items.Add(xmlResourceManager.GetMLString("IDS_COPY", "Copy"), null, this.cmnuMRTCopy_Click);
            this.cmnuMRT.Items.Add(xmlResourceManager.GetMLString("IDS_PASTE", "Paste"), null, this.cmnuMRTPaste_Click);
            this.cmnuMRT.Items.Add(xmlResourceManager.GetMLString("IDS_INSERT_ROW", "Insert Row"), null, this.cmnuMRTInsertRow_Click);
            this.cmnuMRT.Items.Add(xmlResourceManager.GetMLString("IDS_DELETE_ROW", "Delete Row"), null, this.cmnuMRTDeleteRow_Click);

            // Table columns, in the order the code indexes them.
            string[] headers = { resReqNum, resFunctionCode, resMasterAllocNum, resDataSize, string.Empty, resRemoteHostNo, resSlaveNo, resSlaveAddress,
                xmlResourceManager.GetMLString("REQUEST_EXECUTION_OPERAND_0", "Request Execution"), xmlResourceManager.GetMLString("ONLINE_STATUS_0", "Online Status"),
                xmlResourceManager.GetMLString("IDS_ERROR_STATUS", "Error Status") };
            for (int i = 0; i < headers.Length; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn { HeaderText = headers[i], SortMode = DataGridViewColumnSortMode.NotSortable, Width = i == FunctionCode ? 190 : 90 };
                if (i == 9)
                    this.ColOnlineStatus = column;
                this.dgMasterRequestTable.Columns.Add(column);
            }
            this.dgMasterRequestTable.Columns[4].Visible = false;
            this.ColOnlineStatus.Visible = false;
            this.dgMasterRequestTable.Columns.Add(new DataGridViewButtonColumn { HeaderText = string.Empty, Width = 28, SortMode = DataGridViewColumnSortMode.NotSortable });
            this.dgMasterRequestTable.Name = "dgMasterRequestTable";
            this.dgMasterRequestTable.Dock = DockStyle.Fill;
            this.dgMasterRequestTable.AllowUserToAddRows = false;
            this.dgMasterRequestTable.AllowUserToDeleteRows = false;
            this.dgMasterRequestTable.AllowUserToResizeRows = false;
            this.dgMasterRequestTable.RowHeadersVisible = false;
            this.dgMasterRequestTable.MultiSelect = false;
            this.dgMasterRequestTable.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgMasterRequestTable.ContextMenuStrip = this.cmnuMRT;
            this.dgMasterRequestTable.Rows.Add(maxRows);

            // Operand and option rows above the table, buttons below it.
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, FlowDirection = FlowDirection.LeftToRight, WrapContents = true };
            Panel rePanel = new FlowLayoutPanel { AutoSize = true };
            rePanel.Controls.AddRange(new Control[] { new Label { Text = xmlResourceManager.GetMLString("REQUEST_EXECUTION_OPERAND_0", "Request Execution Device"), AutoSize = true },
                this.chkRequestExecutionDevice, this.rdbREOperandUnuse, this.rdbREOperandUse, this.txtREOperand, this.btnREOperand });
            Panel esPanel = new FlowLayoutPanel { AutoSize = true };
            esPanel.Controls.AddRange(new Control[] { new Label { Text = xmlResourceManager.GetMLString("IDS_ERROR_STATUS", "Error Status"), AutoSize = true },
                this.rdbESOperandUnuse, this.rdbESOperandUse, this.txtESOperand, this.btnESOperand });
            top.Controls.AddRange(new Control[] { rePanel, esPanel, this.chkSingleStatusDR, this.chkStatusCommuncation, this.chkUseHexValueForSlave,
                this.chkKeepEstablishedConnections, this.chkSynchronizeWithAutoPing });
            top.SetFlowBreak(esPanel, true);
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            bottom.Controls.AddRange(new Control[] { this.btnCancel, this.btnOK, this.btnCommunicationSettings, this.btnExport, this.btnImport });

            this.txtREOperand.TextChanged += this.txtREOperand_TextChanged;
            this.txtREOperand.KeyDown += this.txtREOperand_KeyDown;
            this.txtREOperand.Leave += this.txtREOperand_Leave;
            this.txtREOperand.EnabledChanged += this.txtREOperand_EnabledChanged;
            this.txtESOperand.TextChanged += this.txtESOperand_TextChanged;
            this.txtESOperand.KeyDown += this.txtESOperand_KeyDown;
            this.txtESOperand.Leave += this.txtESOperand_Leave;
            this.txtESOperand.EnabledChanged += this.txtESOperand_EnabledChanged;
            this.btnREOperand.Click += this.btnTagNameEditor_Click;
            this.btnESOperand.Click += this.btnTagNameEditor_Click;
            this.rdbREOperandUse.CheckedChanged += this.rdbREOperand_CheckedChanged;
            this.rdbESOperandUse.CheckedChanged += this.rdbESOperand_CheckedChanged;
            this.chkSingleStatusDR.CheckedChanged += this.chkSingleStatusDR_CheckedChanged;
            this.chkUseHexValueForSlave.CheckedChanged += this.chkUseHexValueForSlave_CheckedChanged;
            this.cmbFunctionCode.SelectedIndexChanged += this.cmbFunctionCode_SelectedIndexChanged;
            this.cmbFunctionCode.KeyDown += this.cmbFunctionCode_KeyDown;
            this.cmbRemoteHost.SelectedIndexChanged += this.cmbRemoteHost_SelectedIndexChanged;
            this.cmbRemoteHost.KeyDown += this.cmbRemoteHost_KeyDown;
            this.lstErrors.DoubleClick += this.lstErrors_DoubleClick;
            this.btnImport.Click += this.btnImport_Click;
            this.btnExport.Click += this.btnExport_Click;
            this.btnCommunicationSettings.Click += this.btnCommunicationSettings_Click;
            this.btnOK.Click += this.btnOK_Click;
            this.dgMasterRequestTable.CellLeave += this.dgMasterRequestTable_CellLeave;
            this.dgMasterRequestTable.CellEnter += this.dgMasterRequestTable_CellEnter;
            this.dgMasterRequestTable.CellClick += this.dgMasterRequestTable_CellClick;
            this.dgMasterRequestTable.CellValueChanged += this.dgMasterRequestTable_CellValueChanged;
            this.dgMasterRequestTable.CellMouseDown += this.dgMasterRequestTable_CellMouseDown;
            this.dgMasterRequestTable.EditingControlShowing += this.dgMasterRequestTable_EditingControlShowing;
            this.dgMasterRequestTable.KeyDown += this.dgMasterRequestTable_KeyDown;
            this.dgMasterRequestTable.PreviewKeyDown += this.dgMasterRequestTable_PreviewKeyDown;
            this.dgMasterRequestTable.Paint += this.dgMasterRequestTable_Paint;
            this.HelpButtonClicked += this.FC5AModbusMasterSettingsDialog_HelpButtonClicked;
            this.Load += this.FC5AModbusMasterSettingsDialog_Load;

            this.Name = "FC5AModbusMasterSettingsDialog";
            this.ClientSize = new Size(1000, 560);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.HelpButton = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.cmbFunctionCode);
            this.Controls.Add(this.cmbRemoteHost);
            this.Controls.Add(this.dgMasterRequestTable);
            this.Controls.Add(this.lstErrors);
            this.Controls.Add(top);
            this.Controls.Add(bottom);
        }
    }
}
