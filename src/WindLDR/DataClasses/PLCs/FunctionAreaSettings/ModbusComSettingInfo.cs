/*
 * Turns the flat word list that stores a Modbus master or Modbus TCP client configuration into two
 * parallel string lists, item labels and values, with one group of rows per request. The list
 * starts with header words for the request execution operand and the error status data register.
 * Fixed-size request blocks follow; their size depends on serial versus TCP and on whether the PLC
 * type is FC6A book standard, and the constructors fix it once. GetCommandRequestData and
 * ListCommandRequestData each start two fresh lists and append rows through ProcessValues. They
 * format operands with FormatOperand and CanonicalForm and hand the lists out through out
 * parameters.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WindLDR.DataClasses.Online;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class ModbusComSettingInfo
    {
        #region Private Member Variables
        /// <summary>
        /// Used only by ListCommandRequestData, to read the online status address from the editor's
        /// remote host list.
        /// </summary>
        private global::CommonInterfaces.IProgramEditor currentProgram;
        /// <summary>
        /// Rows of the call in progress. Each listing call replaces both lists, so lists returned
        /// by an earlier call are not changed by a later one. ProcessValues keeps the two the same
        /// length.
        /// </summary>
        private List<string> listRequestItems;
        private List<string> listRequestValues;

        private byte retryCycle;
        private byte receiveTimeOut;
        private int format;
        private IFunctionAreaSettings functionAreaSettings;

        /// <summary>
        /// Raw configuration words. The constructors and the setter store the caller's list itself,
        /// not a copy.
        /// </summary>
        private List<ushort> modbusInfo = new List<ushort>();

        /// <summary>
        /// Field selectors for CanonicalForm. MasterAllocNumber also serves as the index of header
        /// word 0 in GetCommandRequestData.
        /// </summary>
        private const int MasterAllocNumber = 0;
        private const int Address = 1;

        /// <summary>
        /// Stored operation codes 0 to 8. Codes 7 and 8 stand for the Modbus functions 15 and 16,
        /// and the listing methods convert them by adding 15 - 7, so 8 becomes 16.
        /// </summary>
        private const int NoOperation = 0;
        private const int ReadCoilStatus = 1;
        private const int ReadInputStatus = 2;
        private const int ReadHoldingRegisters = 3;
        private const int ReadInputRegisters = 4;
        private const int ForceSingleCoil = 5;
        private const int PresetSingleRegister = 6;
        private const int ForceMultipleCoils = 7;
        private const int PresetMultipleRegisters = 8;
        private const int ForceMultipleCoilsFunctionCode = 15;
        private const int PresetMultipleRegistersFunctionCode = 16;
        /// <summary>
        /// This value contains Modbus Request Size for Format and Components view on MGR readout.
        /// Modbus Request Size is the number of words in 1 Modbus request.
        /// </summary>
        private int modbusRequestSize;
        /// <summary>
        /// Request block length in 16-bit words: 4 for serial and 5 for TCP, and 6 for both on FC6A
        /// book standard, where allocation numbers take two words.
        /// </summary>
        private const int ModbusRequestSizeInWord = 4;
        private const int ModbusRequestSizeInWordForFC6ABook = 6;
        private const int ModbusTcpRequestSizeInWord = 5;
        private const int ModbusTcpRequestSizeInWordForFC6ABook = 6;

        /// <summary>
        /// Set only by the constructor taking isModbusTcp. It selects the header layout in
        /// ListCommandRequestData, the remote host row, and whether the online status row appears
        /// on non-FC6A PLCs.
        /// </summary>
        bool isModbusTcpSetting = false;
        #endregion

        private TagValidator tagValidator = TagValidator.Instance;

        #region Properties
        public byte RetryCycle
        {
            get { return retryCycle; }
            set { retryCycle = value; }
        }

        public byte ReceiveTimeOut
        {
            get { return receiveTimeOut; }
            set { receiveTimeOut = value; }
        }

        public int Format
        {
            get { return format; }
            set { format = value; }
        }

        public IFunctionAreaSettings FunctionAreaSettings
        {
            get { return functionAreaSettings; }
            set { functionAreaSettings = value; }
        }

        /// <summary>
        /// Replacing the list does not recompute modbusRequestSize. The new list must follow the
        /// layout chosen at construction.
        /// </summary>
        public List<ushort> ModbusInfo
        {
            get { return modbusInfo; }
            set { modbusInfo = value; }
        }
        #endregion

        /// <summary>
        /// The request size computed here assumes serial. The constructor taking isModbusTcp
        /// recomputes it after this body has run.
        /// </summary>
        public ModbusComSettingInfo(
            byte retryCycle,
            byte recieveTimeOut,
            int format,
            IFunctionAreaSettings functionAreaSettings,
            List<ushort> modbusInfo,
            global::CommonInterfaces.IProgramEditor programEditor)
        {
            this.retryCycle = retryCycle;
            this.receiveTimeOut = recieveTimeOut;
            this.format = format;
            this.functionAreaSettings = functionAreaSettings;
            this.modbusInfo = modbusInfo;
            modbusRequestSize = GetModbusRequestSize(false);
            this.currentProgram = programEditor;
        }

        /// <summary>
        /// The chained constructor runs first with a serial request size. This body then sets TCP
        /// mode and replaces the size with the TCP one when isModbusTcp is true.
        /// </summary>
        public ModbusComSettingInfo(
            byte retryCycle,
            byte recieveTimeOut,
            int format,
            IFunctionAreaSettings functionAreaSettings,
            List<ushort> modbusInfo,
            bool isModbusTcp,
            global::CommonInterfaces.IProgramEditor programEditor) : this(retryCycle, recieveTimeOut, format, functionAreaSettings, modbusInfo, programEditor)
        {
            isModbusTcpSetting = isModbusTcp;
            modbusRequestSize = GetModbusRequestSize(isModbusTcp);
        }

        /// <summary>
        /// Settings for the Modbus master/client settings dialog: the serial values, the request
        /// words and, for a Modbus TCP client, the remote host list and the connection it edits
        /// (both null for a serial port).
        /// </summary>
        public ModbusComSettingInfo(
            byte retryCycle,
            byte recieveTimeOut,
            int format,
            IFunctionAreaSettings functionAreaSettings,
            List<ushort> modbusInfo,
            IRemoteHostList remoteHostList,
            ConnectionSettings connectionSettings) : this(retryCycle, recieveTimeOut, format, functionAreaSettings, modbusInfo, connectionSettings != null, null)
        {
            // TCP mode is derived from whether a connection was given. The program editor passed
            // on is null, so currentProgram stays null for instances built this way.
            RemoteHostList = remoteHostList;
            ConnectionSettings = connectionSettings;
        }

        /// <summary>Remote hosts a Modbus TCP client's requests go to.</summary>
        public IRemoteHostList RemoteHostList { get; set; }

        /// <summary>Connection the Modbus TCP client settings belong to.</summary>
        public ConnectionSettings ConnectionSettings { get; set; }

        /// <summary>
        /// Static, so callers can size request blocks without an instance. The result depends on
        /// GlobalFunctions.PLCType at call time, so a later change of PLC type does not update a
        /// stored modbusRequestSize.
        /// </summary>
        public static int GetModbusRequestSize(bool isModbusTCP)
        {
            int value;
            if (isModbusTCP)
            {
                // Example: a non-book-standard PLC gives 5 words for TCP and 4 for serial; book
                // standard gives 6 either way.
                if(GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                    value = ModbusTcpRequestSizeInWordForFC6ABook;
                else
                    value = ModbusTcpRequestSizeInWord;
            }
            else
            {
                if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                    value = ModbusRequestSizeInWordForFC6ABook;
                else
                    value = ModbusRequestSizeInWord;
            }
            return value;
        }

        /// <summary>
        /// Reads one fixed layout regardless of PLC type or TCP mode. Word 0 is the execution
        /// operand (0xFFFF none, 0xFFFE a data register numbered by word 2, otherwise an M number),
        /// word 1 the error status register (0xFFFF none), and 4-word request blocks start at word
        /// 3. modbusInfo needs at least two words, and three when word 0 is 0xFFFE.
        /// </summary>
        public void GetCommandRequestData(out List<string> listItems, out List<string> listValues)
        {
            listRequestItems = new List<string>();
            listRequestValues = new List<string>();

            XMLResourceManager myResourceManager = XMLResourceManager.Default;

            int modbusInfoCount = modbusInfo.Count;

            try
            {
                int requestedReportingOperand = modbusInfo[MasterAllocNumber];
                IMonitorOperand requestedReportingOperandObj = null;
                if (requestedReportingOperand != 0xFFFF)
                {
                    //search for address bank: DR or M
                    if (requestedReportingOperand == 0xFFFE)
                        requestedReportingOperandObj = new MonitorOperand(("D" + modbusInfo[2]));
                    else
                        requestedReportingOperandObj = new MonitorOperand(("M" + requestedReportingOperand));
                    // FormatOperand pads the number to four digits, so M5 is shown as M0005.
                    requestedReportingOperandObj = FormatOperand(requestedReportingOperandObj);
                }
                int errorStatus = modbusInfo[1];
                IMonitorOperand errorStatusOperand = null;
                if (errorStatus != 0xFFFF)
                {
                    errorStatusOperand = new MonitorOperand(("D" + errorStatus));
                    // The string is rebuilt so the number shows four digits: D12 becomes D0012.
                    errorStatusOperand.OperandString = ("D" + errorStatusOperand.AllocationNumber.ToString("0000"));
                }

                // Only whole blocks count: 14 words give (14 - 3) / 4 = 2 requests, and the three
                // leftover words are ignored.
                int lastCommand = (modbusInfoCount - 3) / 4;
                int requestNo = 1;

                //Populate RDG values
                for (int nCommand = 0; nCommand < lastCommand; nCommand++)
                {
                    // Block word 0 packs the request: its low four bits are the stored code, bit
                    // 0x80 selects D rather than M for the allocation number, and the high byte is
                    // the slave number.
                    int functionCode = (modbusInfo[3 + 4 * nCommand]) & 0xF;
                    if (functionCode == ForceMultipleCoils || functionCode == PresetMultipleRegisters)
                    {
                        functionCode = functionCode + ForceMultipleCoilsFunctionCode - ForceMultipleCoils;
                    }
                    if (functionCode >= 0)
                    {
                        string strItem;
                        string strValue;

                        // Request numbers start at 1 and rise with each listed request.
                        strItem = myResourceManager.GetMLString("IDS_REQ_NO") + requestNo;
                        strValue = string.Empty;
                        ProcessValues(strItem, strValue);

                        requestNo++;

                        strItem = myResourceManager.GetMLString("IDS_FUNCTION_CODE");
                        strValue = functionCode.ToString();
                        ProcessValues(strItem, strValue);

                        // Block word 2 holds the allocation number, and word 0's bank bit chooses
                        // the D or M prefix before CanonicalForm formats it.
                        int allocationNoBank = (modbusInfo[3 + 4 * nCommand]) & 0x80;
                        string allocationNo = string.Empty;
                        if (allocationNoBank != 0)
                        {
                            allocationNo = "D" + modbusInfo[3 + 4 * nCommand + 2];
                        }
                        else
                        {
                            allocationNo = "M" + modbusInfo[3 + 4 * nCommand + 2];
                        }
                        allocationNo = CanonicalForm(0, functionCode, allocationNo);
                        strItem = myResourceManager.GetMLString("IDS_MASTER_ALLOCATION_NUMBER");
                        strValue = allocationNo;
                        ProcessValues(strItem, strValue);

                        string dataSize = string.Empty;
                        dataSize = modbusInfo[3 + 4 * nCommand + 1].ToString();
                        // Codes 5 and 6 write a single coil or register, so the size shows 1
                        // whatever word 1 holds. Code 0 shows an empty size.
                        if ((functionCode == 5) || (functionCode == 6))
                        {
                            dataSize = "1";
                        }
                        else if (functionCode <= 0)
                        {
                            dataSize = string.Empty;
                        }
                        strItem = myResourceManager.GetMLString("IDS_DATA_SIZE");
                        strValue = dataSize;
                        ProcessValues(strItem, strValue);

                        int slaveNoHigh = ((modbusInfo[3 + 4 * nCommand]) & 0xFF00) >> 8;
                        strItem = myResourceManager.GetMLString("IDS_SLAVE_NO");
                        strValue = slaveNoHigh.ToString();
                        ProcessValues(strItem, strValue);

                        // Block word 3 stores the slave address minus one. After adding one,
                        // CanonicalForm adds the bank prefix: a stored 99 with code 3 gives 100,
                        // then 400100.
                        slaveNoHigh = modbusInfo[3 + 4 * nCommand + 3] + 1;
                        string slaveAddress = slaveNoHigh.ToString();
                        strItem = myResourceManager.GetMLString("IDS_SLAVE_ADDRESS");
                        strValue = CanonicalForm(Address, functionCode, slaveAddress);
                        ProcessValues(strItem, strValue);

                        //Request execution flag
                        if (requestedReportingOperandObj != null)
                        {
                            strItem = myResourceManager.GetMLString("REQUEST_EXECUTION_OPERAND_0");
                            strValue = requestedReportingOperandObj.OperandString;
                            // Advanced by one after each request's row, so consecutive requests
                            // show consecutive operands starting at the header value.
                            requestedReportingOperandObj.IncrementOperand(1);
                            ProcessValues(strItem, strValue);
                        }

                        // The error status row is added only when word 1 names a register. It also
                        // advances once per request, so each request gets its own register.
                        if (errorStatusOperand != null)
                        {
                            strItem = myResourceManager.GetMLString("IDS_ERROR_STATUS");
                            strValue = errorStatusOperand.OperandString;
                            errorStatusOperand.IncrementOperand(1);
                            ProcessValues(strItem, strValue);
                        }
                    }
                }
                return;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // Assigned in finally, which runs after the return inside try, so both out
                // parameters receive the lists built so far.
                listItems = listRequestItems;
                listValues = listRequestValues;
            }
        }

        /// <summary>
        /// Unlike GetCommandRequestData, header positions and the first block shift with FC6A TCP
        /// mode and with book standard, and blocks use modbusRequestSize. Every block is listed,
        /// including code 0. Execution operand and error status rows are always added, with the
        /// unused text when absent. When isSingleStatusDR is true, every request shows the same
        /// error status register.
        /// </summary>
        public void ListCommandRequestData(out List<string> listItems, out List<string> listValues, bool isSingleStatusDR)
        {
            listRequestItems = new List<string>();
            listRequestValues = new List<string>();

            XMLResourceManager myResourceManager = XMLResourceManager.Default;

            try
            {
                string strItem;
                string strValue;
                UInt32 requestedReportingOperandInfo = 0;
                // The execution operand is header word 1 for FC6A TCP, otherwise word 0. On book
                // standard it is combined with the following word through MakeLong into a 32-bit
                // value.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && isModbusTcpSetting)
                {
                    if(GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                        requestedReportingOperandInfo = GlobalFunctions.MakeLong(modbusInfo[1], modbusInfo[2]);
                    else
                        requestedReportingOperandInfo = modbusInfo[1];
                }
                else
                {
                    if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                        requestedReportingOperandInfo = GlobalFunctions.MakeLong(modbusInfo[0], modbusInfo[1]);
                    else
                        requestedReportingOperandInfo = modbusInfo[0];
                }

                //requestReportingOperand display
                uint useDataRegisterValue = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? 0xFFFFFFFE : 0xFFFE;
                // The sentinels match the value width: 0xFFFF and 0xFFFE for one word,
                // uint.MaxValue and 0xFFFFFFFE for the two-word book-standard form. unusedValue
                // also marks an absent error status.
                uint unusedValue = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? uint.MaxValue : 0xFFFF;

                IMonitorOperand requestedReportingOperand = null;

                if (requestedReportingOperandInfo != unusedValue)
                {
                    // The data register number then follows the error status in the header. For
                    // FC6A TCP it is words 5 and 6, or word 3; otherwise words 4 and 5, or word 2.
                    if (requestedReportingOperandInfo == useDataRegisterValue)
                    {
                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && isModbusTcpSetting)
                        {
                            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                            {
                                uint dr = GlobalFunctions.MakeLong(modbusInfo[5], modbusInfo[6]);
                                requestedReportingOperand = new MonitorOperand(("D" + dr.ToString()));
                            }
                            else
                                requestedReportingOperand = new MonitorOperand(("D" + modbusInfo[3]));
                        }
                        else
                        {
                            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                            {
                                uint dr = GlobalFunctions.MakeLong(modbusInfo[4], modbusInfo[5]);
                                requestedReportingOperand = new MonitorOperand(("D" + dr.ToString()));
                            }
                            else
                                requestedReportingOperand = new MonitorOperand(("D" + modbusInfo[2]));
                        }
                    }
                    else
                        requestedReportingOperand = new MonitorOperand(("M" + requestedReportingOperandInfo));

                    // The result of FormatOperand is kept because a D operand comes back as a new
                    // object.
                    requestedReportingOperand = FormatOperand(requestedReportingOperand);
                }

                // The error status sits right after the execution operand. For FC6A TCP it is
                // words 3 and 4, or word 2; otherwise words 2 and 3, or word 1.
                UInt32 errorStatusInfo = 0;
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && isModbusTcpSetting)
                {
                    if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                        errorStatusInfo = GlobalFunctions.MakeLong(modbusInfo[3], modbusInfo[4]);
                    else
                        errorStatusInfo = modbusInfo[2];
                }
                else
                {
                    if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                        errorStatusInfo = GlobalFunctions.MakeLong(modbusInfo[2], modbusInfo[3]);
                    else
                        errorStatusInfo = modbusInfo[1];
                }

                //errorStatus display
                IMonitorOperand errorStatus = null;
                if (errorStatusInfo != unusedValue)
                {
                    errorStatus = new MonitorOperand(("D" + errorStatusInfo.ToString()));
                    errorStatus.OperandString = "D" + errorStatus.AllocationNumber.ToString("0000");
                }

                // Uses the constructor's modbusRequestSize, where GetCommandRequestData uses a
                // fixed stride of 4.
                int lastCommand = GetNumberofCommands();

                int requestNo = 1;

                //Quick access to resource strings.
                string unusedString = myResourceManager.GetMLString("IDS_UNUSED_1", "Unused");
                // Localized labels are looked up once here, not once per request.
                string requestNoString = myResourceManager.GetMLString("IDS_REQ_NO");
                string functionCodeString = myResourceManager.GetMLString("IDS_FUNCTION_CODE");
                string masterAllocNumberString = myResourceManager.GetMLString("IDS_MASTER_ALLOCATION_NUMBER");
                string dataSizeString = myResourceManager.GetMLString("IDS_DATA_SIZE");
                string remoteHostNoString = myResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1", "Remote Host No.");
                string slaveNoString = myResourceManager.GetMLString("IDS_SLAVE_NO");
                string slaveAddressString = myResourceManager.GetMLString("IDS_SLAVE_ADDRESS");
                string requestExecutionOperandString = myResourceManager.GetMLString("REQUEST_EXECUTION_OPERAND_0");
                string onlineStatusString = myResourceManager.GetMLString("ONLINE_STATUS_0");
                string errorStatusString = myResourceManager.GetMLString("IDS_ERROR_STATUS");
                string m_string = myResourceManager.GetMLString("M_0");
                string d_string = myResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D");

                //Populate RDG values
                int commandAllocationNoPos = 0;
                // Index of the first request block, one past the header: 4 or 8 for FC6A TCP, 3 or
                // 7 otherwise, with the larger value on book standard.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && isModbusTcpSetting)
                    commandAllocationNoPos = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? 8 : 4;
                else
                    commandAllocationNoPos = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? 7 : 3;
                for (int nCommand = 0; nCommand < lastCommand; nCommand++)
                {
                    // Block n starts at commandAllocationNoPos + n * modbusRequestSize, so serial
                    // non-book-standard blocks begin at words 3, 7 and 11.
                    int functionCode = (modbusInfo[commandAllocationNoPos + nCommand * modbusRequestSize]) & 0xF;
                    if (functionCode == ForceMultipleCoils || functionCode == PresetMultipleRegisters)
                    {
                        functionCode = functionCode + ForceMultipleCoilsFunctionCode - ForceMultipleCoils;
                    }
                    // Positive codes get full rows. Code 0 gets rows holding the unused text but
                    // still takes a request number.
                    if (functionCode > 0)
                    {
                        strItem = requestNoString + requestNo;
                        strValue = string.Empty;
                        ProcessValues(strItem, strValue);

                        requestNo++;
                        strItem = functionCodeString;
                        strValue = functionCode.ToString();
                        ProcessValues(strItem, strValue);

                        // Bit 0x80 of block word 0 selects the D prefix; otherwise the allocation
                        // number uses the M prefix.
                        int dataRegBankNo = (modbusInfo[commandAllocationNoPos + nCommand * modbusRequestSize]) & 0x80;
                        string dataRegNo = string.Empty;
                        if (dataRegBankNo != 0)
                        {
                            // On book standard the allocation number spans block words 2 and 3,
                            // combined by MakeLong; otherwise it is word 2 alone.
                            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                            {
                                uint dr = GlobalFunctions.MakeLong(modbusInfo[commandAllocationNoPos + nCommand * modbusRequestSize + 2], modbusInfo[commandAllocationNoPos + nCommand * modbusRequestSize + 2 + 1]);
                                dataRegNo = d_string + dr.ToString();
                            }
                            else
                                dataRegNo = d_string + modbusInfo[commandAllocationNoPos + nCommand * modbusRequestSize + 2];
                        }
                        else
                        {
                            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                            {
                                uint m = GlobalFunctions.MakeLong(modbusInfo[commandAllocationNoPos + nCommand * modbusRequestSize + 2], modbusInfo[commandAllocationNoPos + nCommand * modbusRequestSize + 2 + 1]);
                                dataRegNo = m_string + m.ToString();
                            }
                            else
                                dataRegNo = m_string + modbusInfo[commandAllocationNoPos + nCommand * modbusRequestSize + 2];
                        }

                        dataRegNo = CanonicalForm(0, functionCode, dataRegNo);
                        strItem = masterAllocNumberString;
                        strValue = dataRegNo;
                        ProcessValues(strItem, strValue);

                        dataRegNo = modbusInfo[commandAllocationNoPos + nCommand * modbusRequestSize + 1].ToString();
                        // Single-write codes always show a size of 1. Code 0 never reaches here,
                        // because it takes the unused branch.
                        if ((functionCode == ForceSingleCoil) || (functionCode == PresetSingleRegister))
                        {
                            dataRegNo = "1";
                        }

                        strItem = dataSizeString;
                        strValue = dataRegNo;
                        ProcessValues(strItem, strValue);

                        //remote host info
                        if (isModbusTcpSetting)
                        {
                            // The remote host number is the low byte of block word 4, or word 5 on
                            // book standard, the word after the slave address.
                            int remoteHostLocation = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? 5 : 4;
                            string remoteHostNumber = (modbusInfo[commandAllocationNoPos + nCommand * modbusRequestSize + remoteHostLocation] & 0xFF).ToString();
                            strItem = remoteHostNoString;
                            strValue = remoteHostNumber;
                            ProcessValues(strItem, strValue);
                        }

                        // The slave number is the high byte of block word 0, the same packing as
                        // in GetCommandRequestData.
                        int slaveNo = ((modbusInfo[commandAllocationNoPos + nCommand * modbusRequestSize]) & 0xFF00) >> 8;
                        strItem = slaveNoString;
                        strValue = slaveNo.ToString();
                        ProcessValues(strItem, strValue);

                        // The slave address is block word 3, or 4 on book standard, where the
                        // allocation number takes two words; it is stored minus one. A code 2
                        // request storing 9 gives 10, then CanonicalForm gives 100010.
                        int slaveNoHigh = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? 4 : 3;
                        slaveNo = modbusInfo[commandAllocationNoPos + nCommand * modbusRequestSize + slaveNoHigh] + 1;

                        string slaveAddress = slaveNo.ToString();
                        strItem = slaveAddressString; strValue = CanonicalForm(Address, functionCode, slaveAddress);
                        ProcessValues(strItem, strValue);
                    }
                    else if (functionCode == 0)
                    {
                        // Unused blocks keep the same rows as used ones, so every request group
                        // has the same shape.
                        strItem = requestNoString + requestNo;
                        strValue = string.Empty;
                        ProcessValues(strItem, strValue);

                        requestNo++;
                        strItem = functionCodeString;
                        strValue = functionCode.ToString();
                        ProcessValues(strItem, strValue);
                        strItem = masterAllocNumberString;
                        strValue = unusedString;
                        ProcessValues(strItem, strValue);
                        strItem = dataSizeString;
                        strValue = unusedString;
                        ProcessValues(strItem, strValue);
                        //remote host info
                        if (isModbusTcpSetting)
                        {
                            strItem = remoteHostNoString;
                            strValue = unusedString;
                            ProcessValues(strItem, strValue);
                        }

                        strItem = slaveNoString;
                        strValue = unusedString;
                        ProcessValues(strItem, strValue);
                        strItem = slaveAddressString;
                        strValue = unusedString;
                        ProcessValues(strItem, strValue);
                    }

                    //Request execution flag
                    strItem = requestExecutionOperandString;
                    // These rows follow each block whatever its code, so the operand advances once
                    // per block, used or not.
                    if (requestedReportingOperand != null)
                    {
                        strValue = requestedReportingOperand.OperandString;
                        requestedReportingOperand.IncrementOperand(1);
                    }
                    else
                    {
                        strValue = unusedString;
                    }
                    ProcessValues(strItem, strValue);

                    //Online status - not supported by target
                    if ((!isModbusTcpSetting) || (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)))
                    {
                        // The value is the auto-ping online device address from the program
                        // editor's remote host list. It is the same for every request.
                        strItem = onlineStatusString;
                        strValue = currentProgram.RemoteHostList.AutoPingSettings.OnlineDeviceAddress;
                        ProcessValues(strItem, strValue);
                    }

                    strItem = errorStatusString;
                    if (errorStatus != null)
                    {
                        strValue = errorStatus.OperandString;
                        // With a single status register, every request shares it; otherwise each
                        // request gets the next register.
                        if (!isSingleStatusDR)
                            errorStatus.IncrementOperand(1);
                    }
                    else
                    {
                        strValue = unusedString;
                    }
                    ProcessValues(strItem, strValue);
                }
                return;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                listItems = listRequestItems;
                listValues = listRequestValues;
            }
        }

        /// <summary>
        /// The header is 3 words, or 7 on book standard, and the rest divided by the request size
        /// gives whole blocks only. Book standard with 19 words gives (19 - 7) / 6 = 2.
        /// </summary>
        public int GetNumberofCommands()
        {
            int numberOfComments = 3;
            if(GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                numberOfComments = 7;

            return (modbusInfo.Count - numberOfComments) / modbusRequestSize;
        }

        #region Private Methods
        /// <summary>
        /// Only M and D operands are reformatted; other types come back unchanged. M12 becomes
        /// M0012. A D operand is parsed again with a ".0" suffix: if that gives a Modbus register
        /// type the string becomes D0012.00, otherwise D0012. Callers must use the return value,
        /// since the D case returns a new MonitorOperand.
        /// </summary>
        private IMonitorOperand FormatOperand(IMonitorOperand operand)
        {
            switch (operand.OperandType)
            {
                case EnumOperandTypes.InternalRelay:
                    {
                        operand.OperandString = ("M" + operand.AllocationNumber.ToString("0000"));
                        break;
                    }
                case EnumOperandTypes.DataRegister:
                    {
                        operand = new MonitorOperand((operand.OperandString + ".0"));
                        if (operand.OperandType == EnumOperandTypes.ModbusRegister)
                        {
                            operand.OperandString = string.Format("D{0:d4}.00", operand.AllocationNumber);
                        }
                        else
                        {
                            operand.OperandString = string.Format("D{0:d4}", operand.AllocationNumber);
                        }
                        break;
                    }
            }
            return operand;
        }

        /// <summary>
        /// First maps the function code to a bank selector: 0 to 6 stay unchanged, 15 becomes 7, 16
        /// becomes 8, and others become 0. For MasterAllocNumber, the operand string goes through
        /// ConvertStringIntoAllocationNumberFormat, falling back to the upper-cased operand when
        /// that returns "0". For Address, a numeric value with a non-zero selector gets a bank
        /// prefix; non-numeric values and code 0 pass through.
        /// </summary>
        private string CanonicalForm(int fieldType, int functionCode, string strCellValue)
        {
            string cellValue = strCellValue;
            int addressBank = 0;
            switch (functionCode)
            {
                case NoOperation:
                    addressBank = 0;
                    break;
                case ReadCoilStatus:
                    addressBank = 1;
                    break;
                case ReadInputStatus:
                    addressBank = 2;
                    break;
                case ReadHoldingRegisters:
                    addressBank = 3;
                    break;
                case ReadInputRegisters:
                    addressBank = 4;
                    break;
                case ForceSingleCoil:
                    addressBank = 5;
                    break;
                case PresetSingleRegister:
                    addressBank = 6;
                    break;
                case ForceMultipleCoilsFunctionCode:
                    addressBank = 7;
                    break;
                case PresetMultipleRegistersFunctionCode:
                    addressBank = 8;
                    break;
            }

            switch (fieldType)
            {
                case MasterAllocNumber:
                    IMonitorOperand op = new MonitorOperand(cellValue);
                    cellValue = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(op.OperandString);
                    if (cellValue.Equals("0"))
                    {
                        cellValue = op.OperandString.ToUpperInvariant();
                    }
                    break;
                case Address:
                    {
                        int temp;
                        // Bank 0 (coils) is shown as six digits, so 10 becomes 000010. Other banks
                        // put the bank digit in the hundred-thousands place unless it is already
                        // there: 100 with bank 4 becomes 400100, while 400100 is kept.
                        if (!cellValue.Equals(string.Empty) && addressBank > 0 && int.TryParse(cellValue, out temp))
                        {
                            temp = Convert.ToInt32(cellValue);
                            int bank = GetModbusAddressBank(addressBank);
                            if (bank == 0)
                            {
                                cellValue = string.Format("{0:d6}", (temp % 100000));
                            }
                            else
                            {
                                if (temp / 100000 != bank)
                                {
                                    cellValue = string.Format("{0}", bank * 100000 + (temp % 100000));
                                }
                            }
                        }
                    }
                    break;
            }
            return cellValue;
        }

        /// <summary>
        /// Receives the selector from CanonicalForm, not the raw code, so 7 (multiple coils) falls
        /// to the default bank 0 and 8 (multiple registers) maps to 4. Input status gives 1, input
        /// registers 3, and holding and single registers 4.
        /// </summary>
        private int GetModbusAddressBank(int funcCode)
        {
            switch (funcCode)
            {
                case ReadInputStatus:
                    return 1;
                case ReadInputRegisters:
                    return 3;
                case ReadHoldingRegisters:
                case PresetSingleRegister:
                case PresetMultipleRegisters:
                    return 4;
                case ReadCoilStatus:
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The only writer of the row lists. Adding to both together keeps item i paired with value
        /// i.
        /// </summary>
        private void ProcessValues(string strItem, string strValue)
        {
            listRequestItems.Add(strItem);
            listRequestValues.Add(strValue);
        }
        #endregion


        /// <summary>
        /// Takes the stored codes 7 and 8, not 15 and 16; any unlisted code gives NoDataType.
        /// </summary>
        public static EnumDataTypes GetDataType(Byte functionCode)
        {
            // Callable without an instance. Bit codes are 1, 2, 5 and 7, and register codes 3, 4,
            // 6 and 8.
            EnumDataTypes dataType = EnumDataTypes.NoDataType;

            switch (functionCode)
            {
                case ReadCoilStatus:
                case ReadInputStatus:
                case ForceSingleCoil:
                case ForceMultipleCoils:
                    dataType = EnumDataTypes.Bit;
                    break;
                case ReadHoldingRegisters:
                case ReadInputRegisters:
                case PresetSingleRegister:
                case PresetMultipleRegisters:
                    dataType = EnumDataTypes.Register;
                    break;
            }
            return dataType;
        }
    }
}
