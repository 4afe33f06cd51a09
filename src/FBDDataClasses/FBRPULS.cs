/*
 * Models a pulse-generating function block with an enable input, one output, three secondary
 * operands (on-time maximum, on-time minimum and cycle, by their display names), a time unit and a
 * one-pulse or continuous operation mode. GetBinaryDataForTypeOptionAndBlockNumber and
 * GetFunctionBlockSpecificBinaryData encode the block into a 4-byte header and 6 bytes of operand
 * data. The two ReadBinaryData methods decode the same layout back into the fields and operands.
 * The header reader should run before the operand reader, because the operand reader depends on
 * BlockNumber and operationMode. Validation, simulator state and compare-view text use the same
 * timeUnit, operationMode and operand list.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using WindLDR.Globals;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Exceptions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBD.CommonEnumerations;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.DataClasses.PLCs;
using System.Drawing;


#endregion

namespace FBDDataClasses
{
    /// <summary>
    /// Serializable, so the fields below travel with the block when it is serialized; the three
    /// object-typed limit fields are only reached through their properties in this class.
    /// </summary>
    [Serializable]
    public class FBRPULS : FunctionBlock
    {
        /// <summary>
        /// Time unit code; GetTimeUnitForDisplay reads 0 as 1 s, 1 as 100 ms, 2 as 10 ms and 3 as 1
        /// ms. The binary reader can store any value from 0 to 7.
        /// </summary>
        private int timeUnit;
        /// <summary>
        /// Operation mode; the binary reader stores 1 when the continuous bit is set and 0
        /// otherwise, and unknown values are handled as one-pulse in the writer and the compare
        /// view.
        /// </summary>
        private int operationMode;
        private object onTimeUpperLimit;
        private object onTimeLowerLimit;
        private object interval;
        
        public FBRPULS(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            operationMode = 0;
            timeUnit = 0;
            // Creates the three secondary operand slots, indices 0 to 2, that the binary,
            // validation and display methods iterate over.
            InitSecondryOperandList(3);
            InputConnectors[0].IsInversionPossible = true;
        }
  
        /// <summary>
        /// Returns null for any time unit code outside 0 to 3, so callers must handle a missing
        /// label.
        /// </summary>
        public string GetTimeUnitForDisplay()
        {
            switch (timeUnit)
            {
                case 0:
                    return "1sec";
                case 1:
                    return "100ms";
                case 2:
                    return "10ms";
                case 3:
                    return "1ms";
                default:
                    return null;
            }

        }

        /// <summary>
        /// Header layout: byte 0 is the block ID, byte 1 the option byte, and bytes 2 and 3 the
        /// allocation number as a UInt16, with the mode flag merged into byte 3.
        /// </summary>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            byte[] mCode = new byte[4];
            mCode[0] = this.FunctionBlockID;

            // Bit 7 of the option byte records output inversion; the low two bits carry the time
            // unit code chosen by the switch below.
            bool isOuConnectorInverted = this.OutputConnectors[0].IsInverted ? true : false;
            byte option = 0;
            if (isOuConnectorInverted == true)
            {
                option = 0x80;
            }
            option = (byte)(option | 0x00);
            TimeUnitEnum tu = (TimeUnitEnum) this.timeUnit;
            // A time unit that matches no case adds no bits, so it is written with the same code
            // as 1 sec.
            switch (tu)
            {
                case TimeUnitEnum._1sec:
                    option = (byte)(option | 0x00);
                    break;
                case TimeUnitEnum._100ms:
                    option = (byte)(option | 0x01);
                    break;
                case TimeUnitEnum._10ms:
                    option = (byte)(option | 0x02);
                    break;
                case TimeUnitEnum._1ms:
                    option = (byte)(option | 0x03);
                    break;
            }
           
            mCode[1] = option;

            byte modeOption = 0;           
            OperationModeEnumForRPULS om = (OperationModeEnumForRPULS)this.operationMode;
           
            switch (om)
            {
                case OperationModeEnumForRPULS._OnePulse:
                    modeOption = (byte)(modeOption | 0x00);
                    break;
                case OperationModeEnumForRPULS._Continuous:
                    modeOption = (byte)(modeOption | 0x80);
                    break;
                default:
                    modeOption = (byte)(modeOption | 0x00);
                    break;
            }

            // BitConverter uses machine byte order, so on little-endian hosts byte 2 is the low
            // byte. For example, allocation value 0x0012 in continuous mode gives bytes 2 and 3 of
            // 0x12 and 0x80.
            byte[] allocNumBytes = BitConverter.GetBytes((UInt16)GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));
            mCode[2] = allocNumBytes[0];
            mCode[3] = allocNumBytes[1];
            
            // The mode flag shares bit 7 of the allocation number's high byte, so it is ORed in
            // after that byte has been written.
            mCode[3] |= modeOption;          
            
            return mCode;
        }

        /// <summary>
        /// Produces two bytes per secondary operand in operand order: operand 0 fills bytes 0 and
        /// 1, operand 1 fills 2 and 3, and operand 2 fills 4 and 5. The buffer holds exactly the
        /// three operands created in the constructor.
        /// </summary>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            byte[] mCode = new byte[2];
            int count = 0;
            byte[] argMCode = null;
            Dictionary<int, byte[]> byteArrayForTypeTP = new Dictionary<int, byte[]>();
            Dictionary<string, Dictionary<int, byte[]>> argumentVarByteArray = null;

            if (parameters.Count() > 0)
            {
                // Optional lookup of pre-encoded bytes, keyed first by a block's allocation number
                // and then by operand index.
                argumentVarByteArray = parameters[0] as Dictionary<string, Dictionary<int, byte[]>>;
            }
            
            mCode = new byte[6];
            
            int mCodeIndex = 0;
            for (count = 0; count < ListOfSecondryOperands.Count; count++)
            {
                argMCode = new byte[2];
                // Timer/counter preset operands are not encoded here; their two bytes come from
                // the lookup entry for this block's allocation number at the same operand index.
                // All other operands are encoded by ProcessAllocationNumber with timer/counter
                // type 0 and data type -1.
                if (GlobalFunctions.GetOperandType(GetOperandStruct(count).AllocationNumber) == EnumOperandTypes.TimerCounterPreset)
                {
                    argumentVarByteArray.TryGetValue(OperandStructure.AllocationNumber, out byteArrayForTypeTP);
                    byteArrayForTypeTP.TryGetValue(count, out argMCode);
                }
                else
                {
                    ProcessAllocationNumber(GetOperandStruct(count), 0, -1, ref argMCode);
                }
                
                mCode[mCodeIndex] = argMCode[0];
                mCodeIndex++;
                mCode[mCodeIndex] = argMCode[1];
                mCodeIndex++;
            }

            return mCode;
        }

        /// <summary>
        /// Reads option, block number and mode flag at indices 0, 1 and 2. If the buffer begins at
        /// the writer's option byte, these line up with the writer's bytes 1 to 3, so BlockNumber
        /// comes from the low allocation-number byte.
        /// </summary>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            byte option = codeFileData[0];
            if ((option & 0x80) > 0)
            {
                OutputConnectors[0].IsInverted = true;
                // Clears the inversion bit in the caller's array as well, so later reads of that
                // byte see only the time unit bits.
                codeFileData[0] = (byte)(option ^ 0x80);
            }
            // Keeps three bits, so values 4 to 7 pass through as timeUnit even though the writer
            // only emits 0 to 3.
            option = (byte)(option & 0x07);
            timeUnit = option;
            byte secOption = codeFileData[2];
            // Continuous mode is chosen when bit 7 of this byte is set, matching the writer, which
            // ORs 0x80 into the high byte of the allocation number. Other bits are ignored here.
            if ((secOption & 0x80) != 0)
            {
                operationMode = 1;
            }
            else
            {
                operationMode = 0;
            }

            BlockNumber = codeFileData[1];
        }

        /// <summary>
        /// Doing the main binary parsing in this function.
        /// </summary>
        public override void ReadBinaryDataForFunctionBlockSpecificDataFromCodFile(DataBuffer codeFileData, params object[] addtionalByteArray)
        {
            // Each secondary operand consumes exactly two bytes from the front of codeFileData;
            // the size reported by the operand decoder does not change that step.
            EnumOperandTypes opType = EnumOperandTypes.None;
            byte[] codeFileDataArray = new byte[codeFileData.Size];
            Array.Copy(codeFileData.GetDataBuffer(), codeFileDataArray, codeFileDataArray.Length);
            List<byte> newByteList = null;
            Dictionary<string, List<byte>> argumentVarByteArray = null;
            if (addtionalByteArray.Count() > 0)
            {
                // Expected to map "TP" to a flat byte list holding two bytes per operand slot,
                // indexed from BlockNumber.
                argumentVarByteArray = addtionalByteArray[0] as Dictionary<string, List<byte>>;
            }

            int offSetForPreExistingArgumentsByteArray = 0;
            for (int counter = 0; counter < ListOfSecondryOperands.Count; counter++)
            {
                // Index into the "TP" list for this operand. For example, BlockNumber 5 and
                // counter 1 give 5*2 + 1*2 = 12, so bytes 12 and 13 are read.
                offSetForPreExistingArgumentsByteArray = (BlockNumber * 2) + (counter * 2);
                int addSize = 0;
                string dProperty = GetOperandFromBinaryData(codeFileDataArray, ref addSize);
                opType = GlobalFunctions.GetOperandTypeFromPrefix(dProperty.ToString());
                // In one-pulse mode, only current timer/counter and constant operands are kept;
                // any other decoded operand is blanked. opType is computed before the blanking, so
                // a blanked operand takes the else branch and is stored as an empty string.
                if (operationMode == (int)OperationModeEnumForRPULS._OnePulse &&
                    !opType.Equals(EnumOperandTypes.CurrentTimerCounter) &&
                    !opType.Equals(EnumOperandTypes.ConstantData))
                {
                    dProperty = String.Empty;
                }
                GlobalFunctions.GetAllocationNumberValue(dProperty.ToString());

                if (opType == EnumOperandTypes.CurrentTimerCounter)
                {
                    argumentVarByteArray.TryGetValue("TP", out newByteList);

                    // Rebuilds the value from the two "TP" bytes and stores it as a decimal string
                    // rather than as the decoded mnemonic.
                    UInt16 operandStructValue = BitConverter.ToUInt16(new byte[] {
                        newByteList[offSetForPreExistingArgumentsByteArray],
                        newByteList[offSetForPreExistingArgumentsByteArray + 1]}, 0);
                    SetOperandStructValue(counter, operandStructValue.ToString());
                    offSetForPreExistingArgumentsByteArray += 2;
                }
                else
                {
                    SetOperandStructValue(counter, dProperty);
                }

                // Drops the two bytes just consumed from both the shared DataBuffer and the local
                // copy, so the next iteration decodes from index 0 again.
                List<byte> argumentsList = codeFileDataArray.ToList<byte>();
                for (int index = 0; index < 2; index++)
                {
                    codeFileData.RemoveAt(0);
                    argumentsList.RemoveAt(0);
                }

                codeFileDataArray = argumentsList.ToArray();
            }            
        }

        /// <summary>
        /// Decodes an operand mnemonic starting at index 0 of the array, using a new FT1A code
        /// generator for each call; addSize reports how many bytes the decoder used.
        /// </summary>
        protected override string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
        {
            IBinaryCodeGenerator binGen = new FT1ABinaryCodeGenerator();
            BinaryCodeGenerator mbinGen = new BinaryCodeGenerator(binGen);

            return mbinGen.GetMnemonicOperand(bytArray, 0, ref addSize, 0);
        }

        public override string GetParameterNameForInputConnector(int index)
        {
            string term = string.Empty;

            // Only connector index 1 has a parameter name; every other index yields an empty
            // string.
            if (index == 1)
            {
                term = "EN";
            }
            return term;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// Encodes one operand into mCode through the helper, with the operand type derived from
        /// the allocation number; mCode is passed by ref so the helper can fill or replace it.
        /// </summary>
        public void ProcessAllocationNumber(OperandStruct operandStruct, 
          
         
            int timcnt_type,
            int dataType,
            ref byte[] mCode)
        {
            BinaryCodeGeneratorHelper binGen = new BinaryCodeGeneratorHelper();
           
            binGen.GetOperandMacCode(ref mCode, (EnumDataTypes)dataType, timcnt_type,GlobalFunctions.GetOperandType(operandStruct.AllocationNumber), operandStruct.AllocationNumber);
        }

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

        public object OnTimeUpperLimit
        {
            get
            {
                return onTimeUpperLimit;
            }
            set
            {
                onTimeUpperLimit = value;
            }
        }

        public object OnTimeLowerLimit
        {
            get
            {
                return onTimeLowerLimit;
            }
            set
            {
                onTimeLowerLimit = value;
            }
        }

        public object Interval
        {
            get
            {
                return interval;
            }
            set
            {
                interval = value;
            }
        }

        /// <summary>
        /// Fixed count of consecutive device addresses reported for this block type.
        /// </summary>
        public override int GetConsecutiveDeviceAddressCount()
        {
            return 3;
        }

        #region  IFBDataInterface Members


        public override bool IsInputTerminalConnected(FBCommonInterfaces.IFunctionBlock block) 
        {
            bool retVal = true;
            // Registers the EN input, connector 1, before the shared check, which clears retVal if
            // a required input is unconnected.
            inputInfoList.Add(CreateInputInfoList("EN", 1, false));
            ValidateInputConnectorsUnconnectedState(block, ref retVal, inputInfoList);
            return retVal;
        }


        /// <summary>
        /// Builds parameter entries for the three operands at parameter indices 2, 3 and 4, using
        /// localized names with English fallbacks, and then validates them.
        /// </summary>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool retVal = true;
            int tmpErrCount = errorCount;

            string maxLimit = XMLResourceManager.Default.GetMLString("RPULS_MAXIMUM_TIME_LIMIT", "ON Time Maximum");
            string minLimit = XMLResourceManager.Default.GetMLString("RPULS_MINIMUM_TIME_LIMIT", "ON Time Minimum");
            string cycle = XMLResourceManager.Default.GetMLString("RPULS_CYCLE", "Cycle");

            parameterInfoList.Add(CreateParameterInfo(2, maxLimit, GetOperand(0)));
            parameterInfoList.Add(CreateParameterInfo(3, minLimit, GetOperand(1)));
            parameterInfoList.Add(CreateParameterInfo(4, cycle, GetOperand(2)));

            retVal = IsFBParameterDataValidForRPULS();

            if (errorCount > 0)
            {
                retVal = false;
                // In import mode the error count is restored to its value before this call, so
                // errors from this block do not add to the running total, while the result still
                // reports failure.
                if (errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.Import)
                { errorCount = tmpErrCount; }
            }
            
            // The validation result is also cached for the simulator.
            IsValidParameterInSimulation = retVal;
            return retVal;
        }

        /// <summary>
        /// errorCount is a field that is not reset here, so errors counted before this call also
        /// make the result false.
        /// </summary>
        protected bool IsFBParameterDataValidForRPULS()
        {
            int paramCount = 2;
            bool retVal = true;
            foreach (ParameterInfo parameterInfo in parameterInfoList)
            {
                paramCount = parameterInfo.OpenrandIndex;
                propertyName = parameterInfo.ParameterDisplayName;

                // In one-pulse mode the cycle parameter is skipped, matched by the prefix of its
                // localized display name, so it may be left unconfigured.
                if (OperationMode.Equals((int) OperationModeEnumForRPULS._OnePulse))
                {
                    if (propertyName.StartsWith(XMLResourceManager.Default.GetMLString("RPULS_CYCLE", "Cycle")))
                    {
                        continue;
                    }
                }

                // An empty allocation number is reported as not configured and skips operand
                // validation for that entry.
                if (string.IsNullOrEmpty(parameterInfo.Operand.AllocationNumber))
                {
                    errorMessage = string.Format((xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0")), propertyName);
                    AddErrorToErrorMessageHandler(errorMessagetype, errorMessage, string.Empty);
                    errorCount++;
                    continue;
                }
                ValidateOperand(dataType, FBtypeID, ref errorCount, paramCount, repeatCount, ref result, ref errorMessagetype, ref errorMessage, propertyName, parameterInfo.Operand.AllocationNumber);
            }

            if (errorCount > 0)
            {
                retVal = false;
            }
            return retVal;
        }
        
        #endregion

        #region Simulator Code
       
        /// <summary>
        /// Calls GetBlockMonitorType for the block's allocation number, discards its result, and
        /// always returns the fixed monitor type 23.
        /// </summary>
        public override int GetActualMonitorTypeForFB()
        {
            string allocNumber = OperandStructure.AllocationNumber;
            GetBlockMonitorType(0, allocNumber);
            return 23;
        }

        public override bool IsFunctionBlockBitOn
        {
            get
            {
                bool retVal = false;
              // In import mode an empty CurrentValue counts as off. In simulation mode the first
              // element is read without that check. In any other editor mode the bit is off.
              if (GlobalFunctions.EditorMode == EnumEditorMode.Import)
                {
                    if (CurrentValue.Count == 0)
                    {
                        retVal = false;
                    }
                    else if (CurrentValue[0] == 1)
                    {
                        retVal = true;
                    }
                    else
                    {
                        retVal = false;
                    }
                }
                else if (GlobalFunctions.EditorMode == EnumEditorMode.Simulation)
                {
                    if (CurrentValue[0] == 1)
                    {
                        retVal = true;
                    }
                    else
                    {
                        retVal = false;
                    }
                }
                return retVal;
            }
        }

        #endregion

        /// <summary>
        /// Labels for the three secondary operands; any other index yields "-".
        /// </summary>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 0:
                    return "TP1";
                case 1:
                    return "TP2";
                case 2:
                    return "TP3";
                default:
                    return "-";
            }
        }

        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }

        /// <summary>
        /// Only connector 0 has a localized label, the execution input; all other connectors yield
        /// an empty string.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            if (connectorNumber == 0)
            {
                return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
            }

            return "";
        }

        /// <summary>
        /// Replaces both ref lists with new lists holding two columns: time unit and operation
        /// mode. The block must be an FBRPULS, or the cast throws. Unknown time units fall back to
        /// the 1-second label, and unknown modes fall back to the pulse label.
        /// </summary>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
          string timeUnit = string.Empty;
            compareColumnsNames = new List<string>();
            compareData = new List<string>();
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIME_UNIT"));
            FBRPULS selectedFurbnction = (FBRPULS)functionBlock;
            switch ((TimeUnitEnum)selectedFurbnction.TimeUnit)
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
                default:
                    timeUnit = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                    break;
            }
            compareData.Add(timeUnit);

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("PULSST_OPEMODE"));
            // The local timeUnit variable is reused here to hold the operation mode label.
            switch ((OperationModeEnumForRPULS)selectedFurbnction.operationMode)
            {
                case OperationModeEnumForRPULS._OnePulse:
                    timeUnit = XMLResourceManager.Default.GetMLString("RPULS_PULSE");
                    break;
                case OperationModeEnumForRPULS._Continuous:
                    timeUnit = XMLResourceManager.Default.GetMLString("RPULS_CONTINUOUS");
                    break;
                default:
                    timeUnit = XMLResourceManager.Default.GetMLString("RPULS_PULSE");
                    break;
            }
            compareData.Add(timeUnit);
         

        }

        /// <summary>
        /// Display names for operands 0 to 2 in the same order as the validation entries; other
        /// indices yield an empty string.
        /// </summary>
        public override string GetParameterDisplayString(int index)
        {
            switch (index)
            {
                case 0:
                    return XMLResourceManager.Default.GetMLString("RPULS_MAXIMUM_TIME_LIMIT");
                case 1:
                    return XMLResourceManager.Default.GetMLString("RPULS_MINIMUM_TIME_LIMIT");
                case 2:
                    return XMLResourceManager.Default.GetMLString("RPULS_CYCLE");
              }
              
            return "";
        }

    }
}
