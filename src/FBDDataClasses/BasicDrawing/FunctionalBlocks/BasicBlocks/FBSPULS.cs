/*
 * Implements a single-pulse function block with a time unit, an operation mode and one secondary
 * operand, the preset "TP", plus trigger (TRG) and reset (RST) inputs.
 * GetBinaryDataForTypeOptionAndBlockNumber packs the block ID, an option byte and the block number
 * into four bytes. GetFunctionBlockSpecificBinaryData emits two bytes of machine code for the
 * preset operand. The two ReadBinaryData methods reverse this when a code file is loaded. The
 * option reader must run first, because it sets BlockNumber, and that value fixes where the preset
 * is found in the "TP" byte list. The remaining members supply display names, compare text,
 * validation and monitor state.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDConfigurationManagement;
using FBDDataClasses.BasicDrawing;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
#endregion

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    [Serializable]
    public class FBSPULS : FunctionBlock
    {
        #region Fields
        /// <summary>
        /// Holds a TimeUnitEnum value as an int and is packed into the low bits of the option byte.
        /// </summary>
        int timeUnit;
        /// <summary>
        /// Holds an OperationModeEnum value as an int and is packed as bit 0x08 of the option byte.
        /// </summary>
        int operationMode;
        object onTime;

        #endregion

        #region Properties

        public int TimeUnit
        {
            get { return timeUnit; }
            set { timeUnit = value; }
        }
        public int OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }

        public object OnTime
        {
            get { return onTime; }
            set { onTime = value; }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startPos"></param>
        /// <param name="fbInfo"></param>
        public FBSPULS(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // The defaults are the first mode and unit values and an on-time of boxed 0.
            this.operationMode = 0;
            this.timeUnit = 0;
            this.onTime = 0;
            // Creates one secondary operand slot, which GetParameterNameForSecondaryOperands names
            // "TP".
            this.InitSecondryOperandList(1);
            // Lets every input connector, trigger and reset alike, be inverted by the user.
            foreach(IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
        }

        #region Functions

        /// <summary>
        /// Returns a short unit label, or null when timeUnit matches no TimeUnitEnum case.
        /// </summary>
        public string GetTimeUnitForDisplay()
        {
            switch (timeUnit)
            {
                case (int)TimeUnitEnum._1sec:
                    return "1sec";
                case (int)TimeUnitEnum._100ms:
                    return "100ms";
                case (int)TimeUnitEnum._10ms:
                    return "10ms";
                case (int)TimeUnitEnum._1ms:
                    return "1ms";
            }

            return null;
        }

        /// <summary>
        /// binary code for functionblock 
        /// </summary>
        /// <returns></returns>
        public override Byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            // Layout: byte 0 is the block ID, byte 1 the option flags, and bytes 2 and 3 the block
            // number.
            Byte[] tempCode = new byte[4];
            tempCode[0] = this.FunctionBlockID;

            byte option = 0;

            bool InvertedOutputConnectorNumber = false;
            if (this.OutputConnectors[0].IsInverted)
            {
                InvertedOutputConnectorNumber = true;
            }
            else
            {
                InvertedOutputConnectorNumber = false;
            }

            // Bit 0x80 flags an inverted output.
            if (InvertedOutputConnectorNumber)
            {
                option |= 0x80;
            }

            option |= 0x00;

            // Bit 0x08 selects time mode. Input mode and unknown modes both leave it clear.
            switch ((OperationModeEnum)this.operationMode)
            {
                case OperationModeEnum._Input:
                    option |= 0x00;
                    break;
                case OperationModeEnum._Time:
                    option |= 0x08;
                    break;
                default:
                    option |= 0x00;
                    break;
            }

            // The low two bits carry the time unit: 0 for 1 sec, 1 for 100 ms, 2 for 10 ms and 3
            // for 1 ms. An unmatched value leaves them 0, the same as 1 sec.
            switch ((TimeUnitEnum)this.timeUnit)
            {
                case TimeUnitEnum._1sec:
                    option |= 0x00;
                    break;
                case TimeUnitEnum._100ms:
                    option |= 0x01;
                    break;
                case TimeUnitEnum._10ms:
                    option |= 0x02;
                    break;
                case TimeUnitEnum._1ms:
                    option |= 0x03;
                    break;
            }

            // Example: an inverted output in time mode with a 10 ms unit gives 0x80 | 0x08 | 0x02
            // = 0x8A.
            tempCode[1] = option;

            // The allocation number's value is cast to ushort and split by BitConverter in the
            // host's byte order, which is low byte first on little-endian machines.
            byte[] blkNoArray = BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(this.OperandStructure.AllocationNumber));
            tempCode[2] = blkNoArray[0];
            tempCode[3] = blkNoArray[1];

            return tempCode;

        }


        /// <summary>
        /// binary code for reserve space
        /// </summary>
        ///  <param name="parameters"></param>
        /// <returns></returns>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            // Builds the preset operand's two-byte machine code. bytArr holds two bytes, the size
            // of one operand's code.
            byte[] bytArr = new byte[2];
            int nCounter = 0;
            byte[] macCodeBytes = null;
            Dictionary<int, byte[]> ubArray = new Dictionary<int, byte[]>();
            Dictionary<string, Dictionary<int, byte[]>> fb_macCodeBytes = null;

            // The optional first parameter maps an allocation number to per-operand-index byte
            // arrays of precomputed constant code.
            if (parameters.Count() > 0)
            {
                fb_macCodeBytes = parameters[0] as Dictionary<string, Dictionary<int, byte[]>>;
            }


            bytArr = new byte[2];
            int bytArrindex = 0;

            for (nCounter = 0; nCounter < this.ListOfSecondryOperands.Count; nCounter++)
            {
                macCodeBytes = new byte[2];


                // A device constant takes its bytes from that map, keyed by this block's
                // allocation number and the operand index. Any other operand is encoded through
                // ProcessAllocationNumber.
                if (GlobalFunctions.GetOperandType(GetOperandStruct(nCounter).AllocationNumber) == EnumOperandTypes.DEVICE_CONSTANT)
                {
                    fb_macCodeBytes.TryGetValue(this.OperandStructure.AllocationNumber, out ubArray);
                    ubArray.TryGetValue(nCounter, out macCodeBytes);
                }
                else
                {
                    ProcessAllocationNumber(GetOperandStruct(nCounter), 0, -1, ref macCodeBytes);
                }

                // Each operand contributes exactly two bytes, copied in order into the output.
                bytArr[bytArrindex] = macCodeBytes[0];
                bytArrindex++;
                bytArr[bytArrindex] = macCodeBytes[1];
                bytArrindex++;


            }
            return bytArr;
        }


        public override Byte[] GetReserveDataForFunctionBlock()
        {
            return new Byte[2];
        }




        /// <summary>
        /// Registers the TRG and RST connectors with different flags, then lets the base validation
        /// decide whether the inputs are connected.
        /// </summary>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool isInputConnected = true;
            inputInfoList.Add(CreateInputInfoList("TRG", (int)FBD.CommonEnumerations.FBInputConnectors.TriggerPulse, false));
            inputInfoList.Add(CreateInputInfoList("RST", (int)FBD.CommonEnumerations.FBInputConnectors.ResetPulse, true));

            this.ValidateInputConnectorsUnconnectedState(block, ref isInputConnected, inputInfoList);

            return isInputConnected;
        }

        /// <summary>
        /// Wraps BinaryCodeGeneratorHelper.GetOperandMacCode, casting dataType to EnumDataTypes and
        /// deriving the operand type from the allocation number. This block calls it with
        /// timcnt_type 0 and dataType -1.
        /// </summary>
        public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
        {
            BinaryCodeGeneratorHelper binCodeHelper = new BinaryCodeGeneratorHelper();

            binCodeHelper.GetOperandMacCode(ref mCode, (EnumDataTypes)dataType,
                                               timcnt_type, GlobalFunctions.GetOperandType(operandStruct.AllocationNumber), operandStruct.AllocationNumber);
        }


        /// <summary>
        /// Reads a slice where index 0 is the option byte and indexes 1 and 2 are the block number.
        /// The block ID is not part of it.
        /// </summary>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(Byte[] codeFileData)
        {
            byte option = codeFileData[0];
            // When the inversion bit is set, the output is marked inverted. XOR-ing with 0x80 also
            // clears that bit in the caller's array.
            if ((option & 0x80) > 0)
            {
                this.OutputConnectors[0].IsInverted = true;
                codeFileData[0] = (byte)(option ^ 0x80);
            }
            // The local copy of option still holds bit 0x80 here, but the mode test looks only at
            // 0x08.
            if ((option & 0x08).Equals(0x08))
            {
                operationMode = (int)FBD.CommonEnumerations.OperationModeEnum._Time;
            }
            else
            {
                operationMode = (int)FBD.CommonEnumerations.OperationModeEnum._Input;
            }

            // The low three bits are stored raw as timeUnit. For example, 0x8A decodes to
            // inverted, time mode and timeUnit 2.
            option &= 0x07;
            this.timeUnit = option;
            byte[] codeArray = new byte[2];
            codeArray[0] = codeFileData[1];
            codeArray[1] = codeFileData[2];
            // The block number is read as a signed 16-bit value in host byte order. It later sets
            // the preset offset in the specific-data reader.
            this.BlockNumber = BitConverter.ToInt16(codeArray, 0);
        }

        /// <summary>
        /// Decodes each secondary operand from the front of the buffer. Each one consumes two
        /// bytes, so the next operand always starts at offset 0.
        /// </summary>
        public override void ReadBinaryDataForFunctionBlockSpecificDataFromCodFile(DataBuffer codeFileData, params object[] addtionalByteArray)
        {
            byte[] macData = new byte[codeFileData.Size];
            Array.Copy(codeFileData.GetDataBuffer(), macData, macData.Length);
            List<byte> byteArray = null;
            Dictionary<string, List<byte>> fb_bytArray = null;


            if (addtionalByteArray.Count() > 0)
            {
                fb_bytArray = addtionalByteArray[0] as Dictionary<string, List<byte>>;
            }


            for (int index = 0; index < this.ListOfSecondryOperands.Count; index++)
            {
                // digiIndex is reset for every operand because consumed bytes are removed from
                // macData, not skipped.
                int digiIndex = 0;

                string strOperand = GetOperandFromBinaryData(macData, ref digiIndex);

                EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromPrefix(strOperand.ToString());
                int operandAdd = GlobalFunctions.GetAllocationNumberValue(strOperand.ToString());
                int macCodeCount = 0;

                // The offset into the "TP" list is BlockNumber*2 + 2*index. For example, block 3
                // with index 0 reads bytes 6 and 7.
                macCodeCount = this.BlockNumber * 2 + 2 * index;
                if (operandType == EnumOperandTypes.DEVICE_CONSTANT)
                {
                    fb_bytArray.TryGetValue("TP", out byteArray);
                    // The two bytes become the preset value in host byte order, and the decimal
                    // text is stored as the operand.
                    uint preset = (BitConverter.ToUInt16(new Byte[2] { byteArray[macCodeCount], byteArray[macCodeCount + 1] }, 0));
                    SetOperandStructValue(index, preset.ToString());
                    macCodeCount = macCodeCount + 2;
                }
                else
                {
                    SetOperandStructValue(index, strOperand);
                }
                //removing the data from the list  which are used previously
                List<byte> lstCodeFileDataArray = macData.ToList<byte>();

                // Two bytes are removed from both the shared DataBuffer and the local copy,
                // keeping the two in step for the caller and the next iteration.
                for (int i = 0; i < 2; i++)
                {
                    codeFileData.RemoveAt(0);
                    lstCodeFileDataArray.RemoveAt(0);
                }
                macData = lstCodeFileDataArray.ToArray();

            }
        }

        /// <summary>
        /// For reading the screen from the Hex file
        /// to put the operand
        /// </summary>
        /// <param name="bytArray"></param>
        /// <returns></returns>
        protected override string GetOperandFromBinaryData(Byte[] bytArray, ref int addSize)
        {
            string strOperand;

            // Decodes the operand mnemonic from offset 0 using the FT1A binary code generator.
            // addSize is passed through by reference.
            strOperand = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator()).GetMnemonicOperand(bytArray, 0, ref addSize, 0);

            return strOperand;
        }

        /// <summary>
        /// gives the integer position  to show the corresponding parameter
        /// </summary>
        /// <returns></returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            // Any index other than trigger or reset yields an empty string.
            string strIndex = string.Empty;
            if (index == (int)FBD.CommonEnumerations.FBInputConnectors.TriggerPulse)
            {
                strIndex = "TRG";
            }
            else if (index == (int)FBD.CommonEnumerations.FBInputConnectors.ResetPulse)
            {
                strIndex = "RST";
            }
            return strIndex;

        }
        /// <summary>
        /// parameter at output connector
        /// </summary>
        /// <returns></returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// consecutive device addrss count;
        /// </summary>
        /// <returns></returns>
        public override int GetConsecutiveDeviceAddressCount()
        {
            // The block uses a single device address.
            return 1;
        }

        /// <summary>
        /// Adds the preset as a secondary-operand parameter for the shared validation, then records
        /// the result for simulation.
        /// </summary>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool retVal = true;
            int nInitValue = errorCount;
            string strPresetName = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");
            parameterInfoList.Add(CreateParameterInfo((int)FB_OperandType.SecondryOperandType, strPresetName, GetOperand(0)));

            retVal = IsFBParameterDataValid();

            if (errorCount > 0)
            {
                retVal = false;
                // In simulation mode the error counter is restored to its starting value, so
                // errors found during simulation checks do not build up. The method still returns
                // false for them.
                if ((errorCount > 0) && (GlobalFunctions.EditorMode == EnumEditorMode.Simulation))
                {
                    errorCount = nInitValue;
                }
            }
            this.IsValidParameterInSimulation = retVal;
            return retVal;
        }


        /// <summary>
        /// GetBlockMonitorType is called with the block's allocation number. The type returned is
        /// always the two-byte unsigned decimal timer/counter current-value type.
        /// </summary>
        public override int GetActualMonitorTypeForFB()
        {
            string operand = this.OperandStructure.AllocationNumber;
            this.GetBlockMonitorType(0, operand);
            return WindLDR.Globals.Constants.MonitorTypes.TimCntCurrentUSDEC2Byte;
        }
        public override bool IsFunctionBlockBitOn
        {
            get
            {
                bool isFunctionBlockTurnOn = false;

                // In simulation the bit is on only when CurrentValue is non-empty and its first
                // byte is 0x01.
                if (GlobalFunctions.EditorMode == EnumEditorMode.Simulation)
                {
                    isFunctionBlockTurnOn = (this.CurrentValue.Count != 0) && CurrentValue[0] == 0x01;

                }
                else if (GlobalFunctions.EditorMode == EnumEditorMode.Monitor)
                {
                    // In monitor mode the first byte is read without checking for an empty list.
                    // In any other editor mode the bit is reported off.
                    if (this.CurrentValue[0] == 0x01)
                    {
                        isFunctionBlockTurnOn = true;
                    }
                    else
                    {

                        isFunctionBlockTurnOn = false;
                    }
                }
                return isFunctionBlockTurnOn;
            }
        }
        /// <summary>
        /// Only index 0 has a name. Every other index shows "-".
        /// </summary>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            if (index == 0)
            {
                return "TP";
            }
            return "-";
        }
        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }


        /// <summary>
        /// Describes the block passed in, not this one: one localized column for the time unit and
        /// one for the operation mode. The cast throws for any block that is not an FBSPULS.
        /// </summary>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            string timeUnit = string.Empty;
            compareColumnsNames = new List<string>();
            compareData = new List<string>();
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIME_UNIT"));
            FBSPULS compareBlock = (FBSPULS)functionBlock;
            switch ((TimeUnitEnum)compareBlock.TimeUnit)
            {
                case TimeUnitEnum._1sec:
                    timeUnit = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                    break;
                case TimeUnitEnum._100ms:
                    timeUnit = "100 " + XMLResourceManager.Default.GetMLString("MS_0");
                    break;
                case TimeUnitEnum._10ms:
                    timeUnit = "10 " + XMLResourceManager.Default.GetMLString("MS_0");
                    break;
                case TimeUnitEnum._1ms:
                    timeUnit = "1 " + XMLResourceManager.Default.GetMLString("MS_0");
                    break;
                // Unknown time units display as 1 sec, and unknown modes display as input
                // precedence. This matches how the encoder treats them.
                default:
                    timeUnit = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                    break;
            }
            compareData.Add(timeUnit);

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("PULSST_OPEMODE"));
            // The local timeUnit string is reused here to hold the mode text.
            switch ((OperationModeEnum)compareBlock.operationMode)
            {
                case OperationModeEnum._Input:
                    timeUnit = XMLResourceManager.Default.GetMLString("RPULS_INPUT_PRECEDENCE");
                    break;
                case OperationModeEnum._Time:
                    timeUnit = XMLResourceManager.Default.GetMLString("RPULS_TIME_PRECEDENCE");
                    break;
                default:
                    timeUnit = XMLResourceManager.Default.GetMLString("RPULS_INPUT_PRECEDENCE");
                    break;
            }
            compareData.Add(timeUnit);
        }

        /// <summary>
        /// Connector 0 is the execution input and connector 1 the reset input. Other numbers give
        /// an empty string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            switch (connectorNumber)
            {
                case 0:
                    return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
                case 1:
                    return XMLResourceManager.Default.GetMLString("RESET_INPUT_1");
                default:
                    return "";
            }
        }
        /// <summary>
        /// Only index 0, the preset, has a display string.
        /// </summary>
        public override string GetParameterDisplayString(int index)
        {
            switch (index)
            {
                case 0:
                    return XMLResourceManager.Default.GetMLString("PRESET_VALUE_0");
                default:
                    return "";
            }
        }

        #endregion
    }
}
