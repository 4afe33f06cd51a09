/*
 * Models an hour-meter counter block whose preset comes either from three operands for hour,
 * minute and second or from a first data register, and DataRegisterSetting selects between them.
 * Encoding builds a 4-byte header of block ID, option flags and allocation number, then 2 bytes of
 * preset data that either encode operand 0 or come from a prebuilt buffer keyed by the allocation
 * number. Decoding reverses this and must run in order: the option and block number are read
 * first, because the preset reader uses BlockNumber to index the CP buffer. Validation registers
 * the operands of the active mode only and then defers to the base check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FBDConfigurationManagement;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters
{
    [Serializable]
    public class HourMeterCounter : FunctionBlock
    {
        /// <summary>
        /// When true, the preset is a first data register in operand 0. When false, it is hour,
        /// minute and second in operands 1 to 3. Decoding sets it to true when the preset operand
        /// is a DT register.
        /// </summary>
        private bool dataRegisterSetting = false;
        private string presetValue = string.Empty;
        private string firstDataRegister = string.Empty;
        /// <summary>
        /// A false value is encoded as option bit 0x01 and restored from that bit.
        /// </summary>
        private bool keepSettings = true;
        private string hour = string.Empty;
        private string second = string.Empty;
        private string minute = string.Empty;


        public HourMeterCounter(Point startPos, FBCommonInterfaces.IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // Creates four secondary operands: index 0 for the first data register, and 1 to 3 for
            // hour, minute and second.
            this.InitSecondryOperandList(4);
            foreach (FBCommonInterfaces.IFBConnector inputConnector in this.InputConnectors)
            {
                inputConnector.IsInversionPossible = true;
            }

        }

        /// <summary>
        /// In data-register mode, returns 2 bytes encoded from operand 0. Otherwise, returns the
        /// entry at key 0 of the inner dictionary stored under this block's allocation number in
        /// parameters[0]. The result is null when the allocation number has no entry, and also when
        /// key 0 is missing, because TryGetValue then sets code to null.
        /// </summary>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            byte[] code = new byte[2];
            Dictionary<int, byte[]> dataBuffer = null;
   
             Dictionary<string, Dictionary<int, byte[]>> allocNumberBufferList = null;
            if (parameters.Count() > 0)
            {
                allocNumberBufferList = parameters[0] as Dictionary<string, Dictionary<int, byte[]>>;
            }

            OperandStruct pOperandStruc;


            #region TIM_CNT 1. AN SET

            if (DataRegisterSetting)
            {
                pOperandStruc = GetOperandStruct(0);
                // Passes 4 as timcnt_type and 0 as the data type.
                ProcessAllocationNumber(pOperandStruc, 4, 0, ref code);
            }

            #endregion

            #region TIM_CNT 1. AN Process (Data = 4 bytes)

            else
            {
                if (allocNumberBufferList.TryGetValue(OperandStructure.AllocationNumber, out dataBuffer))
                    dataBuffer.TryGetValue(0, out code);
                else
                    code = null;
            }
            #endregion

            return code;
        }

        /// <summary>
        /// Fills mCode in place with the machine code that BinaryCodeGeneratorHelper produces for
        /// the operand's allocation number. The operand type passed in comes from
        /// GlobalFunctions.GetOperandType.
        /// </summary>
        public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
        {
            WindLDR.DataClasses.PLCs.BinaryCodeGeneratorHelper operandBinaryconverter =
                new WindLDR.DataClasses.PLCs.BinaryCodeGeneratorHelper();
            operandBinaryconverter.GetOperandMacCode(ref mCode,
                (EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(operandStruct.AllocationNumber),
                operandStruct.AllocationNumber);
        }

        /// <summary>
        /// Get reserve data for the function block
        /// </summary>
        public override byte[] GetReserveDataForFunctionBlock()
        {
            byte[] reserveCode = new byte[] { 0x00, 0x00 };

            return reserveCode;
        }

        /// <summary>
        /// generate function block specific mnemocode 
        /// </summary>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            // The layout is block ID, option byte, allocation number value, and a zero byte.
            // Example: an inverted output with KeepSettings false gives option 0x80 | 0x01 = 0x81.
            byte[] intDataBuffer = new byte[] { this.FunctionBlockID, 0x00, 0x00, 0x00 };
            bool _outputConnectorInversion = OutputConnectors[0].IsInverted ? true : false;
            byte optionByte = 0x00;
            if (_outputConnectorInversion == true)
            {
                optionByte |= 0x80;
            }
            if (!KeepSettings)
            {
                optionByte |= 0x01;
            }
            intDataBuffer[1] = optionByte;
            // Convert.ToByte throws OverflowException when the allocation number value is negative
            // or above 255.
            byte allocNum = Convert.ToByte(GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));
            intDataBuffer[2] = allocNum;
            intDataBuffer[3] = 0x00;
            return intDataBuffer;
        }

        /// <summary>
        /// checks if the input terminal is connected
        /// </summary>
        /// <returns></returns>
        public override bool IsInputTerminalConnected(FBCommonInterfaces.IFunctionBlock block)
        {
            // Registers EN on connector 1 with flag false and RST on connector 2 with flag true in
            // the member inputInfoList, then lets the base check clear isProceed.
            bool isProceed = true;
            this.inputInfoList.Add(this.CreateInputInfoList("EN", 1, false));
            this.inputInfoList.Add(this.CreateInputInfoList("RST", 2, true));
            this.ValidateInputConnectorsUnconnectedState(block, ref isProceed, this.inputInfoList);
            return isProceed;
        }

        /// <summary>
        /// Gives the same count of 3 that GetNumberOfOcupiedOperands returns for operand 0.
        /// </summary>
        public override int GetConsecutiveDeviceAddressCount()
        {
            return 3;
        }

        /// <summary>
        /// to get the parameter name for input terminal
        /// </summary>
        /// <returns></returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            // Every index other than 1, including 0, maps to RST.
            string parameterName = string.Empty;

            if (index == 1)
            {
                parameterName = "EN";
            }
            else
            {
                //No need to resource Manager
                parameterName = "RST";
            }

            return parameterName;
        }

        /// <summary>
        /// Returns name of the parameter for OUT terminal
        /// </summary>
        /// <returns></returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// Operand 0 spans three devices and every other operand spans one.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0: return 3;
            }
            return 1;
        }

        /// <summary>
        /// Only operand 0 has a name; hour, minute and second all show "-".
        /// </summary>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 0:
                    return "CP";
                default:
                    return "-";
            }
        }

        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }

        /// <summary>
        /// Read function block specific data Option and BlockNumber from PMX
        /// </summary>
        /// <param name="codeFileData"></param>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            // Byte 0 is the option byte and byte 1 the block number.
            byte optionByte = codeFileData[0x00];

            // After the inversion is applied, bit 0x80 is cleared in the caller's array, so later
            // reads of byte 0 see the option without it.
            if ((optionByte & 0x80) > 0)
            {
                OutputConnectors[0].IsInverted = true;
                codeFileData[0x00] = (byte)(optionByte ^ 0x80);
            }

            // This bit can only set KeepSettings to false. When the bit is clear, the current
            // value is left as it is.
            if ((optionByte & 0x01) > 0)
            {
                KeepSettings = false;
            }


            // Must be read before ReadBinaryDataForFunctionBlockSpecificDataFromCodFile, which
            // computes its CP buffer offset from BlockNumber.
            BlockNumber = codeFileData[0x01];
        }


        /// <summary>
        /// Read function block specific data
        /// </summary>
        /// <param name="codeFileData"></param>
        public override void ReadBinaryDataForFunctionBlockSpecificDataFromCodFile(DataBuffer codeFileData, params object[] addtionalByteArray)
        {
            // Works on a copy of the buffer. In both modes the two preset bytes are removed from
            // codeFileData at the end.
            byte[] code = new byte[codeFileData.Size];
            Array.Copy(codeFileData.GetDataBuffer(), code, code.Length);

            List<byte> nDat = null;
            Dictionary<string, List<byte>> allocNumberBufferList = null;
            if (addtionalByteArray.Count() > 0)
            {
                allocNumberBufferList = addtionalByteArray[0] as Dictionary<string, List<byte>>;
            }

            int bitnum;
            // Each counter number owns two bytes in the CP buffer, and hour, minute and second
            // fill the three slots from the block number on, as the writer stores them; block 3
            // starts at 6.
            bitnum = BlockNumber * 2;
            int codeFileIndex = 0;
            // The operand decoded from the preset bytes decides the mode. A DT operand means
            // data-register mode; anything else means the values are read from the "CP" list in
            // addtionalByteArray[0].
            if (GlobalFunctions.GetOperandType(GetOperandFromBinaryData(code, ref codeFileIndex)) !=
                EnumOperandTypes.DT)
            { 
                allocNumberBufferList.TryGetValue("CP", out nDat);
                byte[] buffer = new byte[2];
                byte[] sub07_byt04 = new byte[2];
                byte[] sub07_byt06 = new byte[2];
                sub07_byt04[0] = nDat[bitnum];
                sub07_byt04[1] = nDat[bitnum + 1];
                buffer[0] = nDat[(bitnum + 2)];
                buffer[1] = nDat[(bitnum + 3)];
                sub07_byt06[0] = nDat[(bitnum + 4)];
                sub07_byt06[1] = nDat[(bitnum + 5)];

                // Each value is two bytes in BitConverter's platform byte order, which is little
                // endian on common hardware. For example, bytes 0x10, 0x00 give 16.
                ushort pHour = BitConverter.ToUInt16(sub07_byt04, 0);
                ushort pMinute = BitConverter.ToUInt16(buffer, 0);
                ushort pSecond = BitConverter.ToUInt16(sub07_byt06, 0);

                // The values are stored as decimal text in operands 1 to 3; the Hour, Minute and
                // Second properties are left unchanged.
                SetOperandStructValue(1, pHour.ToString());
                SetOperandStructValue(2, pMinute.ToString());
                SetOperandStructValue(3, pSecond.ToString());
            }
            else
            {

                // Only the first two preset bytes are decoded again, and the result goes to both
                // operand 0 and FirstDataRegister.
                DataRegisterSetting = true;
                byte[] firstDataBuffer = new byte[2];
                firstDataBuffer[0] = code[0x00];
                firstDataBuffer[1] = code[0x01];
                codeFileIndex = 0x00;
                string str07DataRegister = GetOperandFromBinaryData(firstDataBuffer, ref codeFileIndex);
                SetOperandStructValue(0, str07DataRegister);
                FirstDataRegister = str07DataRegister;
            }

            List<byte> arrList = code.ToList();

            //remove the current number of  bytes processed
            for (int i = 0; i < 2; i++)
            {
                // Removing two bytes from the shared buffer lets the next reader start after this
                // block's preset. arrList is trimmed in the same way.
                codeFileData.RemoveAt(0x00);
                arrList.RemoveAt(0x00);
            }

            code = arrList.ToArray();
        }

        /// <summary>
        /// Decodes through a BinaryCodeGenerator built on FT1ABinaryCodeGenerator, whatever the
        /// current PLC type is.
        /// </summary>
        protected override string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
        {
            WindLDR.DataClasses.PLCs.FT1ABinaryCodeGenerator ft1aCode = new WindLDR.DataClasses.PLCs.FT1ABinaryCodeGenerator();
            WindLDR.DataClasses.PLCs.BinaryCodeGenerator binCode = new WindLDR.DataClasses.PLCs.BinaryCodeGenerator(ft1aCode);
            return binCode.GetMnemonicOperand(bytArray, 0, ref addSize, 0);
        }


        /// <summary>
        /// Connector 0 is the execution input and 1 the reset input; any other number gives an
        /// empty string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            string connectorDisplayString = string.Empty;

            if (connectorNumber == 0)
                connectorDisplayString = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
            else if (connectorNumber == 1)
                connectorDisplayString = XMLResourceManager.Default.GetMLString("RESET_INPUT_1");

            return connectorDisplayString;
        }


        /// <summary>
        /// Queues parameter info for the operands of the active mode only: display position 2 for
        /// the register, or 3 to 5 for hour, minute and second. IsFBParameterDataValid then checks
        /// them.
        /// </summary>
        public override bool ValidateFBParameters(FBCommonInterfaces.ICircuitDiagram circuitDiagram)
        {
            bool isValid = true;

            string firstDataRegister = xmlResourceManager.GetMLString("FIRST_DATA_REGISTER_0", "First Data Register");
            string hour = xmlResourceManager.GetMLString("HOUR_0", "Hour");
            string minute = xmlResourceManager.GetMLString("MINUTE_0", "Minute");
            string seconds = xmlResourceManager.GetMLString("SECOND_0", "Second");

            int existingErrorCount = errorCount;
            if (DataRegisterSetting)
            {
                parameterInfoList.Add(CreateParameterInfo(2, firstDataRegister, GetOperand(0)));
            }
            else
            {
                //Add Parameter Info for Error Handler               
                parameterInfoList.Add(CreateParameterInfo(3, hour, GetOperand(1)));
                parameterInfoList.Add(CreateParameterInfo(4, minute, GetOperand(2)));
                parameterInfoList.Add(CreateParameterInfo(5, seconds, GetOperand(3)));
            }
            isValid = IsFBParameterDataValid();

            // In online mode, errorCount is rolled back to its value on entry. Errors still make
            // the method return false, but they are not kept in the count.
            if (errorCount > 0)
            {
                isValid = false;
                if (errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.Online_Mode)
                {
                    errorCount = existingErrorCount;
                }
            }


            this.IsValidParameterInSimulation = isValid;
            return isValid;
        }


        public string PresetValue
        {
            get { return this.presetValue; }
            set { this.presetValue = value; }
        }

        public string FirstDataRegister
        {
            get { return this.firstDataRegister; }
            set { this.firstDataRegister = value; }
        }

        public bool KeepSettings
        {
            get { return this.keepSettings; }
            set { this.keepSettings = value; }
        }

        public bool DataRegisterSetting
        {
            get { return this.dataRegisterSetting; }
            set { this.dataRegisterSetting = value; }
        }

        public string Hour
        {
            get { return this.hour; }
            set { this.hour = value; }
        }

        public string Minute
        {
            get { return this.minute; }
            set { this.minute = value; }
        }

        public string Second
        {
            get { return this.second; }
            set { this.second = value; }
        }

        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // The block is on only when the first current value equals 1; an empty list counts
                // as off.
                return (CurrentValue.Count > 0 && CurrentValue[0] == 1);
            }
        }

        /// <summary>
        /// Uses the base monitor type for operand 0's allocation number, but forces 27 when the
        /// block type is PLSO_FBD.
        /// </summary>
        public override int GetActualMonitorTypeForFB()
        {
            string allocationNumber = OperandStructure.AllocationNumber;
            int blockMonitorType = GetBlockMonitorType(0, allocationNumber);

            if (this.FunctionBlockType == FBD.CommonEnumerations.FBType.PLSO_FBD)
            {
                blockMonitorType = 27;
            }
            return blockMonitorType;
        }
    }
}
