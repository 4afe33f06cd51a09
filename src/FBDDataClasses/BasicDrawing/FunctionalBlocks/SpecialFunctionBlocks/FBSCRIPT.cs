/*
 * Models a script block with one EN input and two secondary operands: S1, the script ID, and D1,
 * the execution result. Encoding writes a 4-byte header whose option byte gets 0x20 when the
 * script ID is not a constant. It then writes 4 data bytes: the script ID as a raw 16-bit value or
 * an operand code, followed by the result operand's code. Decoding reads the same 4 bytes back and
 * removes them from the buffer. Validation checks a constant script ID against the circuit
 * diagram's script table before running the common parameter check.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using System.Drawing.Drawing2D;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Structures;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks 
{
    [Serializable]
    public class FBSCRIPT : FunctionBlock 
    {
        public FBSCRIPT(System.Drawing.Point startPos, FBCommonInterfaces.IFunctionBlockInfo fbInfo) : 
        base(startPos, fbInfo)
        {
            // Index 0 is the script ID and index 1 the execution result; only the EN input can be
            // inverted.
            this.InitSecondryOperandList(2);
            this.InputConnectors[0x00].IsInversionPossible = true;           
        }
        /// <summary>
        /// The result operand spans two devices; the script ID and any other index span one.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return 1;
                case 1:
                    return 2;
            }
            return 1;
        }
        /// <summary>
        /// Indices 0 and 1 get the enum's zero value; any index out of that range gets NoDataType.
        /// </summary>
        public override WindLDR.Globals.Enums.EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            if (operandIndex < 0 || operandIndex > 0x01)
                return WindLDR.Globals.Enums.EnumDataTypes.NoDataType;

            return default(EnumDataTypes);
        }
        /// <summary>
        /// Returns parameter name for the specified secondary operand
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 0:
                    return "S1";
                case 1:
                    return "D1";
            }
            return "-";
        }
        /// <summary>
        /// Process the operands info to be startDisplayed as secondry operands
        /// </summary>
        /// <param name="symbolTable"></param>
        public override void ProcessSecondaryOperandList(WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }
        /// <summary>
        /// Get option byte
        /// </summary>
        /// <returns></returns>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            byte[] selectedCode = new byte[4] { FunctionBlockID, 0x00, 0x00, 0x00 };

            byte option = 0x00;
            int scriptGroupIndex = 0x00;
            // A constant script ID leaves the option at 0x00, while a register ID sets bit 0x20.
            if (GlobalFunctions.GetOperandType(GetOperandStruct(scriptGroupIndex).AllocationNumber) == EnumOperandTypes.CNST)
                option |= 0x00;
            else
                option |= 0x20;
            selectedCode[0x01] = option;

            // The allocation number value is cut to 16 bits and split in BitConverter's order. For
            // example, 300 gives 0x2C, 0x01 on little-endian hardware.
            byte[] operVal = BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));
            selectedCode[0x02] = operVal[0x00];
            selectedCode[0x03] = operVal[0x01];
            return selectedCode;
        }

        /// <summary>
        /// Get specific mnemocode from FB
        /// </summary>
        /// <returns></returns>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            // Bytes 0 and 1 hold the script ID: a constant is written as its raw 16-bit value, and
            // a register is converted by ProcessAllocationNumber. Bytes 2 and 3 hold the result
            // operand. Both conversions pass -1 as the data type.
            byte[] result = new byte[4];

            int index = 0x00;
            int operVal = GlobalFunctions.GetAllocationNumberValue(GetOperandStruct(index).AllocationNumber.ToString());
            EnumOperandTypes operType = GlobalFunctions.GetOperandType(GetOperandStruct(index).AllocationNumber);
            byte[] tmp = BitConverter.GetBytes((ushort)operVal);
            if (operType != EnumOperandTypes.CNST)
                ProcessAllocationNumber(GetOperandStruct(index), 0x00, -1, ref tmp);
            result[0x00] = tmp[0x00];
            result[0x01] = tmp[0x01];

            index = 0x01;
            operVal = GlobalFunctions.GetAllocationNumberValue(GetOperandStruct(index).AllocationNumber.ToString());
            // tmp is seeded with the raw value and then passed by reference for
            // ProcessAllocationNumber to fill.
            tmp = BitConverter.GetBytes((ushort)operVal);
            ProcessAllocationNumber(GetOperandStruct(index), 0x00, -1, ref tmp);
            result[0x02] = tmp[0x00];
            result[0x03] = tmp[0x01];
            return result;
        }

        /// <summary>
        /// Get input terminal parameter
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            // Only index 1 is named EN; any other index yields an empty string.
            string parameterName = string.Empty;
            if (index == 1)
            {
                parameterName = "EN";
            }
            return parameterName;
        }
        public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
        {
            BinaryCodeGeneratorHelper operandBinaryconverter = new BinaryCodeGeneratorHelper();
            operandBinaryconverter.GetOperandMacCode(ref mCode, (EnumDataTypes)dataType, timcnt_type, 
                                            GlobalFunctions.GetOperandType(operandStruct.AllocationNumber),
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
        /// Reads binary data
        /// </summary>
        /// <param name="codeFileData"></param>
        /// <param name="block"></param>
        /// <param name="symboltable"></param>
        public override void ReadFunctionBlockSpecificBinaryData(WindLDR.Globals.DataBuffer codeFileData,
                    ref IFunctionBlock block, WindLDR.CommonInterfaces.TagManager.ISymbolTable symboltable)
        {
            // A non-zero second byte marks an operand code to decode. A zero second byte means a
            // constant script ID held in the first byte, so bytes 0x05, 0x00 read back as "5".
            int tempIdx = 0x00;
            byte[] dataBuffer = new byte[2];
            string operand = "";
            //Source Operand
            string pOperandVal;
            if (codeFileData[0x01] != 0x00)
            {
                dataBuffer[0x00] = codeFileData[0];
                dataBuffer[0x01] = codeFileData[1];
                operand = GetOperandFromBinaryData(dataBuffer, ref tempIdx);
                pOperandVal = operand.ToString();
            }
               
            else
                pOperandVal = codeFileData[0x00].ToString();
            SetOperandStructValue(0, pOperandVal);

            //Destination Operand
            tempIdx = 0x00;
            // The destination is always decoded as an operand code from bytes 2 and 3.
            dataBuffer = new byte[2];
            dataBuffer[0x00] = codeFileData[2];
            dataBuffer[0x01] = codeFileData[3];
            operand = GetOperandFromBinaryData(dataBuffer, ref tempIdx);
            SetOperandStructValue(1, operand.ToString());
            // Removes the four bytes just read so that the next block starts after this one.
            for (int i = 0; i < 4; i++)
            {   // remove the current number of  bytes processed
                codeFileData.RemoveAt(0x00);
            }
        }
        public override bool IsInputTerminalConnected(FBCommonInterfaces.IFunctionBlock block)
        {
            bool isProceed = true;
            this.inputInfoList.Add(this.CreateInputInfoList("EN", 1, false));           

            this.ValidateInputConnectorsUnconnectedState(block, ref isProceed, this.inputInfoList);
            return isProceed;
        }
        /// <summary>
        /// The script table is checked only for constant IDs. AllocationNumber is parsed with
        /// Convert.ToInt32, so non-numeric text throws FormatException. The ID is found with
        /// ContainsKey, and its position from IndexOfKey is then used to read the script's Error
        /// status.
        /// </summary>
        public override bool ValidateFBParameters(FBCommonInterfaces.ICircuitDiagram circuitDiagram)
        {
            OperandStruct opr = this.GetOperand(0);
            bool isValid = true;
            int existingErrorCount = errorCount;
            if (opr.EnumOperandFieldType.Equals(EnumOperandFieldType.ConstantType))
            {
                if (!circuitDiagram.ScriptTable.GetScriptList.ContainsKey(Convert.ToInt32(opr.AllocationNumber)))
                {
                    string paramErrorString = xmlResourceManager.GetMLString("SCRIPT_NOT_CONFIGURED_IN_SCRIPT_EDITOR_DIALOG");
                    paramErrorString = string.Format(paramErrorString, opr.AllocationNumber);
                    this.AddErrorToErrorMessageHandler(this.errorMessagetype, "", paramErrorString);
                    this.errorCount += 1;
                }
                else
                {
                    //Last Compiled Status information
                    int scriptIndex = circuitDiagram.ScriptTable.GetScriptList.IndexOfKey(Convert.ToInt32(opr.AllocationNumber));
                    // A last compile status of "NG" counts as an error even though the script
                    // exists.
                    if (circuitDiagram.ScriptTable.GetScriptList.Values[scriptIndex].Error.Equals("NG"))
                    {
                        string paramErrorString = xmlResourceManager.GetMLString("SCRIPT_COMPILATION_ERROR");
                        paramErrorString = string.Format(paramErrorString, opr.AllocationNumber);
                        this.AddErrorToErrorMessageHandler(this.errorMessagetype, "", paramErrorString);
                        this.errorCount += 1;
                    }
                }
            }
            //Add Parameter Info for Error Handler
            string scriptIDString = xmlResourceManager.GetMLString("IDS_SCRIPTID0", "Script ID");
            string exeResult = xmlResourceManager.GetMLString("EXECUTION_RESULT", "Execution Result");
            // Display positions 2 and 3 label the two operands for the shared error handler.
            parameterInfoList.Add(CreateParameterInfo(2, scriptIDString, this.GetOperand(0x00)));
            parameterInfoList.Add(CreateParameterInfo(3, exeResult, this.GetOperand(0x01)));
            // The return value is not used; validity is judged from errorCount afterwards.
            this.IsFBParameterDataValid();

            if (errorCount > 0)
            {
                isValid = false;
                // In online mode the count is restored to its value on entry, so the block still
                // reports invalid but adds nothing to the running total.
                if (errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.Online_Mode)
                {
                    errorCount = existingErrorCount;
                }
            }
            this.IsValidParameterInSimulation = isValid;
            return isValid;
        }
        /// <summary>
        /// Decodes through a BinaryCodeGenerator built on FT1ABinaryCodeGenerator, whatever the
        /// current PLC type is.
        /// </summary>
        protected override string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
        {
            WindLDR.DataClasses.PLCs.FT1ABinaryCodeGenerator ft1aCode = new WindLDR.DataClasses.PLCs.FT1ABinaryCodeGenerator();
            WindLDR.DataClasses.PLCs.BinaryCodeGenerator binCode = new WindLDR.DataClasses.PLCs.BinaryCodeGenerator(ft1aCode);
            return binCode.GetMnemonicOperand(bytArray, 0x00, ref addSize, 0);
        }
        /// <summary>
        /// Get OUT terminal parameter
        /// </summary>
        /// <returns></returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
        /// <summary>
        /// Every connector number gives the execution-input label.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {            
            return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
        }

        /// <summary>
        /// Index 0 gives the script ID label and 1 the execution result label; other indices give
        /// an empty string.
        /// </summary>
        public override string GetParameterDisplayString(int index)
        {
            switch(index)
            {
                case 0x00:
                    return XMLResourceManager.Default.GetMLString("IDS_SCRIPTID0");
                case 0x01:
                    return XMLResourceManager.Default.GetMLString("EXECUTION_RESULT");
                default:
                    return "";
            }
        }

        #region Attributes

        /// <summary>
        /// Neither ScriptId nor Status is read or written in this class; the script ID and the
        /// result are held in operands 0 and 1.
        /// </summary>
        public object ScriptId { get; set; }

        public object Status { get; set; }
        
        #endregion
    }
}
