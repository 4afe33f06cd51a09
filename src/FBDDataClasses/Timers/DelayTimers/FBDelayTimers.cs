using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses;
using WindLDR.Globals.Functions;
using FBDDataClasses.BasicDrawing;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.PLCs;
using System.Windows.Forms;
using WindLDR.Globals.Structures;

namespace FBDDataClasses.Timers.DelayTimers
{
    /// <summary>
    /// Class to represent Delay Timer FB. 
    /// </summary>
    [Serializable]
    public class FBDelayTimers : FunctionBlock
    {
        /// <summary>
        /// Block type.
        /// </summary>
        private int blocktype;

        /// <summary>
        /// Invert.
        /// </summary>
        private int invert;

        /// <summary>
        /// Protection.
        /// </summary>
        private int protection;

        /// <summary>
        /// Time unit.
        /// </summary>
        private int timeunit;

        /// <summary>
        /// Timer number.
        /// </summary>
        private int timernumber;

        /// <summary>
        /// Reset.
        /// </summary>
        private int reset;

        /// <summary>
        /// Off Delay Setting.
        /// </summary>
        private object offdelaysetting = 0;

        /// <summary>
        /// On Delay Setting.
        /// </summary>
        private object ondelaysetting = 0;

        /// <summary>
        /// Initializes a new instance of the FBDelayTimers class.
        /// </summary>
        /// <param name="startPos">Start position.</param>
        /// <param name="fbInfo">FBInfo</param>
        public FBDelayTimers(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // Both delay settings start as empty strings here, overriding the boxed 0 given in
            // their field initialisers.
            this.invert = 0;
            this.protection = 0;
            this.timeunit = 0;
            this.timernumber = 0;
            this.reset = 0;
            this.offdelaysetting = string.Empty;
            this.ondelaysetting = string.Empty;

            // Every input connector of a delay timer may be inverted.
            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
        }

        #region Method

        /// <summary>
        /// Gets the binary data representation of the FB.
        /// </summary>
        /// <returns>Byte array</returns>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            // Layout: byte 0 is the block ID, byte 1 the option byte, and bytes 2 and 3 the
            // operand allocation number in the byte order BitConverter produces on this platform,
            // low byte first on x86.
            byte[] b = new byte[4];
            b[0] = FunctionBlockID;
            bool isOutputInverted = OutputConnectors[0].IsInverted ? true : false;
            byte blockOption = 0;

            if (isOutputInverted == true)
            {
                // Bit 7 of the option byte holds output inversion; the low bits hold the time unit
                // code, for example inverted with a 10 ms unit gives 0x82.
                blockOption |= 1 << 7;
            }

            // A time unit with no case here adds no bits and encodes the same as seconds (0).
            switch ((TimeUnitEnum)this.timeunit)
            {
                case TimeUnitEnum._1sec:
                    blockOption |= 0x00;
                    break;

                case TimeUnitEnum._100ms:
                    blockOption |= 0x01;
                    break;

                case TimeUnitEnum._10ms:
                    blockOption |= 0x02;
                    break;

                case TimeUnitEnum._1ms:
                    blockOption |= 0x03;
                    break;

                case TimeUnitEnum.Micro:
                    blockOption |= 0x04;
                    break;
            }

            b[1] = blockOption;

            #region Extract and add the block numbers for primary operand to the array as E high , E low
            // The allocation number is cast to ushort, so values above 65535 are truncated to
            // their low 16 bits.
            byte[] bytArr = BitConverter.GetBytes((ushort)WindLDR.Globals.Functions.GlobalFunctions.GetAllocationNumberValue(this.OperandStructure.AllocationNumber));
            b[2] = bytArr[0];
            b[3] = bytArr[1];
            #endregion

            return b;
        }

        ///<summary>
        /// Checks whether all the input connectors are connected or not as-well as checks the validity of the input connectors
        ///</summary>
        ///<returns>True if properly connected else false</returns>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool canConnect = true;
            // These entries are appended on every call and the list is never cleared here, so
            // repeated calls grow inputInfoList.
            inputInfoList.Add(CreateInputInfoList("TRG", 1, false));
            // TIMD and TIMU have no reset input; every other delay timer also checks RST on
            // connector 2.
            if (!FBType.TIMD.Equals(FunctionBlockType) && !FBType.TIMU.Equals(FunctionBlockType))
            {
                inputInfoList.Add(CreateInputInfoList("RST", 2, true));
            }
            
            this.ValidateInputConnectorsUnconnectedState(block, ref canConnect, this.inputInfoList);
            return canConnect;
        }

        ///<summary>
        /// This method validates the validity of the Functional Block Parameters.
        ///</summary>
        /// <returns>True/false</returns>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            bool isParameterValid = true;
            // The error count is saved first so that, in project mode, errors added by this
            // validation can be rolled back while the method still reports failure.
            int errorCount = base.errorCount;
            string onDelayTitle = this.xmlResourceManager.GetMLString("ON_DELAY_SETTING", "On-Delay Setting");
            string offDelayTitle = this.xmlResourceManager.GetMLString("OFF_DELAY_SETTING", "Off-Delay Setting");
            string presetValueTitle = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");
            switch (this.FunctionBlockType)
            {
                case FBType.TIMU:
                case FBType.TIMD:
                    // As with the input list, parameter entries are appended on each call and
                    // never cleared here.
                    parameterInfoList.Add(CreateParameterInfo(0x02, presetValueTitle, GetOperand(0x00)));
                    break;

                case FBType.TIMOU:
                case FBType.TIMOD:
                    parameterInfoList.Add(CreateParameterInfo(0x02, presetValueTitle, GetOperand(0x00)));
                    break;

                case FBType.TIMCU:
                    // TIMCU has two settings: operand 0 is the on-delay and operand 1 the
                    // off-delay.
                    parameterInfoList.Add(CreateParameterInfo(0x02, onDelayTitle, GetOperand(0x00)));
                    parameterInfoList.Add(CreateParameterInfo(0x03, offDelayTitle, GetOperand(0x01)));
                    break;
            }

            // The result of IsFBParameterDataValid is overridden to false whenever the error count
            // is positive.
            isParameterValid = IsFBParameterDataValid();

            if (base.errorCount > 0)
            {
                isParameterValid = false;

                if ((base.errorCount > 0) && GlobalFunctions.EditorMode == EnumEditorMode.Project)
                {
                    base.errorCount = errorCount;
                }
            }

            this.IsValidParameterInSimulation = isParameterValid;
            return isParameterValid;
        }

        public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
        {
            BinaryCodeGeneratorHelper helper = new BinaryCodeGeneratorHelper();

            helper.GetOperandMacCode(ref mCode, (EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(operandStruct.AllocationNumber), operandStruct.AllocationNumber);
        }

        /// <summary>
        /// Returns the selected time unit string for SIMULINK COD file.
        /// </summary>
        /// <returns>Time unit string</returns>
        public string GetTimeUnitInfo()
        {
            string timeUnit = string.Empty;

            // The enum name has underscores trimmed from its ends only, so Ms_100 stays "Ms_100"
            // and an undefined value makes GetName return null and throws.
            timeUnit = Enum.GetName(typeof(TimeUnitEnum), this.timeunit).ToString().Trim('_');
            return timeUnit;
        }

        /// <summary>
        ///  Returns  the  number  of  actual addresses used  by  the
        /// functional block. 
        /// </summary>
        /// <returns>The number of actual addresses used by the FB.</returns>
        public override int GetConsecutiveDeviceAddressCount()
        {
            // TIMCU takes two consecutive device addresses, one per setting; every other delay
            // timer takes one.
            if (!FunctionBlockType.Equals(FBType.TIMCU))
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }

        /// <summary>
        /// Returns the string containing the name of the parameter for the corresponding index value
        /// </summary>
        /// <param name="index">Index number.</param>
        /// <returns>String value</returns>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 0:
                    // TIMCU names its two presets TP1 and TP2; the other timers have a single TP.
                    if (this.fbType == FBType.TIMCU)
                    {
                        return "TP1";
                    }
                    else
                    {
                        return "TP";
                    }

                case 1:
                    return "TP2";
            }

            return "-";
        }

        /// <summary>
        /// Process the secondary operand list
        /// </summary>
        /// <param name="symbolTable">Symbol table.</param>
        public override void ProcessSecondaryOperandList(WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }

        /// <summary>
        /// Sets the Delay timer data from the specified byte read in from the .COD file.
        /// </summary>
        /// <param name="codeFileData"></param>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            // Byte 0 is the option byte; bit 7 marks an inverted output and is cleared in the
            // caller's array as well, so the buffer is modified.
            byte blockOption = codeFileData[0];

            if ((blockOption & 0x80) > 0)
            {
                this.OutputConnectors[0].IsInverted = true;
                //Reset the MSB bit to 0 to get the number
                codeFileData[0] = (byte)(blockOption ^ 0x80);
                blockOption = codeFileData[0];
            }

            // Codes other than 0 to 3 leave the time unit unchanged, so code 0x04 is written on
            // save but not read back here.
            if (blockOption.Equals(0x00))
            {
                this.timeunit = (int)TimeUnitEnum._1sec;
            }
            else if (blockOption.Equals(0x01))
            {
                this.timeunit = (int)TimeUnitEnum._100ms;
            }
            else if (blockOption.Equals(0x02))
            {
                this.timeunit = (int)TimeUnitEnum._10ms;
            }
            else if (blockOption.Equals(0x03))
            {
                this.timeunit = (int)TimeUnitEnum._1ms;
            }

            // Bytes 1 and 2 give the block number, low byte first, read as a signed 16-bit value,
            // so values above 32767 become negative.
            byte[] id = new byte[2];
            id[0] = codeFileData[1];
            id[1] = codeFileData[2];
            this.BlockNumber = BitConverter.ToInt16(id, 0);
        }

        /// <summary>
        /// Returns the parameter name for connector at a given index
        /// </summary>
        /// <param name="index">Index value.</param>
        /// <returns>String value</returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            string strName = string.Empty;

            // Index 1 is TRG and any other index, including 0, gives RST.
            if (index == 1)
            {
                strName = "TRG";
            }
            else
            {
                strName = "RST";
            }

            return strName;
        }

        /// <summary>
        /// Returns the parameter name for output connector.
        /// </summary>
        /// <returns>String value</returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
        /// <summary>
        /// Retrieves the Monitor type required for a FB considering additional information like adress if required.
        /// For some FB's, the Monitor requirement is dependent on additional information.
        /// </summary>
        /// <returns>One of the Monitor type values as indicated in any one of the Enumerations.cs files under</returns>
        public override int GetActualMonitorTypeForFB()
        {
            string allocationNumber = OperandStructure.AllocationNumber;
            int monitorType = GetBlockMonitorType(0, allocationNumber); //Based on operand type

            switch (FunctionBlockType)
            {
                case FBType.TIMCU:
                case FBType.TIMOU:
                case FBType.TIMD:
                case FBType.TIMU:
                case FBType.TIMOD:
                    // Every delay timer type overrides the operand-based monitor type with 23.
                    monitorType = 23;
                    break;
            }

            return monitorType;
        }

        /// <summary>
        /// Clones the specified function block instance and returns the deep cloned object.
        /// </summary>
        /// <param name="newFunctionBlock">New block ref</param>
        /// <returns>Function block instance</returns>
        public override IFunctionBlock DeepCloneParameterAndAddtionalProperties(IFunctionBlock newFunctionBlock)
        {
            int index = 0;

            // Clearing targets only the clone: an operand 0 of any of the listed types, or an
            // operand 1 of type TD, is blanked so that the copy does not share those addresses.
            foreach (OperandStruct operand in secondryOperandList)
            {
                if (index == 0)
                {
                    if (!string.IsNullOrEmpty(operand.AllocationNumber))
                    {
                        EnumOperandTypes operandType = WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(operand.AllocationNumber);

                        switch (operandType)
                        {
                            case EnumOperandTypes.XS:
                            case EnumOperandTypes.YS:
                            case EnumOperandTypes.RS:
                            case EnumOperandTypes.DS:
                            case EnumOperandTypes.MS:
                            case EnumOperandTypes.TS:
                            case EnumOperandTypes.CS:
                            case EnumOperandTypes.LS:
                                {
                                    newFunctionBlock.GetOperandStruct(index).AllocationNumber = string.Empty;
                                }
                                break;

                            default:
                                break;
                        }
                    }
                }
                else// for index = 1;
                {
                    if (!string.IsNullOrEmpty(operand.AllocationNumber))
                    {
                        if (WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(operand.AllocationNumber) == EnumOperandTypes.TD)
                        {
                            newFunctionBlock.GetOperandStruct(index).AllocationNumber = string.Empty;
                        }
                    }
                }

                index++;
            }

            return base.DeepCloneParameterAndAddtionalProperties(newFunctionBlock);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the block type.
        /// </summary>
        public int BlockType
        {
            get
            {
                return this.blocktype;
            }
            set
            {
                this.blocktype = value;
            }
        }

        /// <summary>
        /// Gets or sets invert.
        /// </summary>
        public int Invert
        {
            get
            {
                return this.invert;
            }
            set
            {
                this.invert = value;
            }
        }

        /// <summary>
        /// Gets or sets the protection.
        /// </summary>
        public int Protection
        {
            get
            {
                return this.protection;
            }
            set
            {
                this.protection = value;
            }
        }

        /// <summary>
        /// Gets or sets the time unit.
        /// </summary>
        public int TimeUnit
        {
            get
            {
                return this.timeunit;
            }
            set
            {
                this.timeunit = value;
            }
        }

        /// <summary>
        /// Gets or sets the timer number.
        /// </summary>
        public int TimerNumber
        {
            get
            {
                return this.timernumber;
            }
            set
            {
                this.timernumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the reset.
        /// </summary>
        public int Reset
        {
            get
            {
                return this.reset;
            }
            set
            {
                this.reset = value;
            }
        }

        /// <summary>
        /// Gets or sets the off delay setting.
        /// </summary>
        public object OffDelaySetting
        {
            get
            {
                return this.offdelaysetting;
            }
            set
            {
                this.offdelaysetting = value;
            }
        }

        /// <summary>
        /// Gets or sets the on delay setting.
        /// </summary>
        public object OnDelaySetting
        {
            get
            {
                return this.ondelaysetting;
            }
            set
            {
                this.ondelaysetting = value;
            }
        }
        #endregion

        #region Implements FBCommonInterfaces.IFBEntity
        /// <summary>
        /// Gets the parameter data using the reflection specific to the FB which is being used.  
        /// Implementation varies for different FB's.
        /// </summary>
        /// <param name="functionBlock">The block for which the parameters are read</param>
        /// <param name="compareColumnsNames">A storage object for the names of the parameters whose data is read</param>
        /// <param name="compareData">A storage object for the names of the parameter data that is read</param>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            string tempData = string.Empty;
            int timeUnit = 0;
            compareColumnsNames = new List<string>();
            compareData = new List<string>();
            // The lists passed in are replaced, not appended to, so callers always get a single
            // column and a single value.
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIME_UNIT"));

            if (functionBlock.FunctionBlockType == FBType.TIMU)
            {
                timeUnit = (functionBlock as FBTIMU).TimeUnit;
            }
            else if (functionBlock.FunctionBlockType == FBType.TIMD)
            {
                timeUnit = (functionBlock as FBTIMD).TimeUnit;
            }
            else if (functionBlock.FunctionBlockType == FBType.TIMOD)
            {
                timeUnit = (functionBlock as FBTIMOD).TimeUnit;
            }
            else if (functionBlock.FunctionBlockType == FBType.TIMOU)
            {
                timeUnit = (functionBlock as FBTIMOU).TimeUnit;
            }
            else if (functionBlock.FunctionBlockType == FBType.TIMCU)
            {
                timeUnit = (functionBlock as FBTIMCU).TimeUnit;
            }

            // The codes follow the same order as the encoding: 0 = 1 s, 1 = 100 ms, 2 = 10 ms, 3 =
            // 1 ms; other codes, including 4, are shown as 1 s.
            switch (timeUnit)
            {
                case 0:
                    tempData = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                    break;

                case 1:
                    tempData = "100 " + XMLResourceManager.Default.GetMLString("MS_0"); ;
                    break;

                case 2:
                    tempData = "10 " + XMLResourceManager.Default.GetMLString("MS_0"); ;
                    break;

                case 3:
                    tempData = "1 " + XMLResourceManager.Default.GetMLString("MS_0"); ;
                    break;

                default:
                    tempData = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                    break;
            }
            compareData.Add(tempData);
        }
        #endregion Implements FBCommonInterfaces.IFBEntity

        /// <summary>
        /// Gets the connector display string
        /// </summary>
        /// <param name="connectorNumber">Connector number</param>
        /// <returns>Return string</returns>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            // Connector 0 is the execution input and 1 the reset input; this numbering differs
            // from GetParameterNameForInputConnector, which uses 1 for TRG.
            if (connectorNumber == 0)
            {
                return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
            }
            if (connectorNumber == 1)
            {
                return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("RESET_INPUT_1");
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the Parameter Display String
        /// </summary>
        /// <param name="index">Parameters index</param>
        /// <returns>Parameters Display string</returns>
        public override string GetParameterDisplayString(int index)
        {
            if (index == 0)
            {
                return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PRESET_VALUE_0");
            }

            return string.Empty;
        }
    }
}
