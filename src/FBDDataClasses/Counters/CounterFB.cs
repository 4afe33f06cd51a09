/*
 * Shared base for the counter blocks that turns a block into controller binary code and reads it
 * back. On writing, GetBinaryDataForTypeOptionAndBlockNumber packs the block ID, an option byte
 * and the allocation number, and GetFunctionBlockSpecificBinaryData packs up to two bytes per
 * secondary operand. On reading, ReadBinaryDataForOptionAndBlockNumberFromCodFile has to run
 * first, because it sets DataType and BlockNumber, which the specific-data reader then uses to
 * choose value sizes and offsets in the CP section. DataType (Integer or Long) also sets how many
 * consecutive device addresses and timers the block counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FBDValidation;
using System.Drawing;
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.PLCs;
using WindLDR.CommonInterfaces.TagManager;
using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.Counters
{
    /// <summary>
    /// Base class for up/down counter and Adding counter function blocks.
    /// </summary>
    [Serializable]
    public class CounterFB : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CounterFB"/> class.
        /// </summary>
        /// <param name="startPos">The start position.</param>
        /// <param name="fbInfo">The function block information.</param>
        public CounterFB(Point startPos,  IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // Counters start with Integer data, and every input connector may be inverted.
            dataType = EnumDataTypes.Integer;
            foreach (var inputConnector in this.InputConnectors)
            {
                inputConnector.IsInversionPossible = true;
            }
        }
        #endregion

        #region Public Methods


        /// <summary>
        /// Gets the binary data for the counter block type, data type and allocation number.
        /// </summary>
        /// <returns></returns>
        public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            // The layout is [block ID, option byte, allocation number low, allocation number
            // high]. For example, an inverted Long counter whose allocation number value is 5
            // gives [ID, 0x81, 0x05, 0x00] on a little-endian host, since BitConverter follows the
            // machine byte order.
            byte[] mCode = new byte[4] { this.FunctionBlockID, 0x00, 0x00, 0x00 };            
            bool isInverted = this.OutputConnectors[0].IsInverted ? true : false;
            //IsInverted 7th Bit for power flow output.
            byte firstByte = 0x00;
            if (isInverted == true)
                firstByte |= 0x80;

            // 0th Bit is for data type 
            if (this.DataType == EnumDataTypes.Integer)
            {
                // Integer leaves bit 0 clear, so this OR changes nothing and only marks the case.
                firstByte |= 0x00;
            }
            else if (this.DataType == EnumDataTypes.Long)
            {
                firstByte |= 0x01;
            }

            
            mCode[1] = firstByte;
            
            // The cast to UInt16 keeps only the low 16 bits in the default unchecked context, so
            // values above 65535 lose their upper bits.
            byte[] operandValues = BitConverter.GetBytes((UInt16)GlobalFunctions.GetAllocationNumberValue(this.OperandStructure.AllocationNumber));
            mCode[2] = operandValues[0];
            mCode[3] = operandValues[1];
            return mCode;
        }

        /// <summary>
        /// Process the allocation number for subsiquent binary data.
        /// </summary>
        /// <param name="operandStruct">The operand struct.</param>
        /// <param name="timcnt_type">Type of the timcnt_type.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="mCode">The m code.</param>
        public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
        {
            // Works out the operand type from the allocation number string, then has the helper
            // write that operand's machine code into mCode. timcnt_type and dataType are passed
            // through unchanged.
            BinaryCodeGeneratorHelper binaryCodeGenerator = new BinaryCodeGeneratorHelper();

            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operandStruct.AllocationNumber);

            binaryCodeGenerator.GetOperandMacCode(ref mCode, (EnumDataTypes)dataType, timcnt_type, operandType, operandStruct.AllocationNumber);

        }

        /// <summary>
        /// Gets the binary code for the secondary operands of the counter block.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            // A CNT block takes 2 bytes and a CUD block 6 (three operands of two bytes each); any
            // other block type keeps this initial 6-byte buffer.
            byte[] mCode = new byte[6]; //Because, count of absolute device address is variable not constant.
            Dictionary<int, byte[]> indexOperands = null;
            Dictionary<string, Dictionary<int, byte[]>> listOfSecondaryOperands = null;//dictionary which will hold instructionOpStr and indexOfinstruction
            byte[] twoBytes = null;
            EnumOperandTypes operandstruct = EnumOperandTypes.None;
            string allocationNumber = string.Empty;
            // parameters[0] is expected to map a block's allocation number to its per-operand
            // constant bytes. Any other type makes the as-cast leave listOfSecondaryOperands null.
            if (parameters.Count() > 0)
                listOfSecondaryOperands = parameters[0] as Dictionary<string, Dictionary<int, byte[]>>;
            if (FunctionBlockType == FBType.CNT)
                mCode = new byte[2];
            else if (FunctionBlockType == FBType.CUD)
                mCode = new byte[6];
            int k = 0;//Counter for byte[] to add all the bytes.

            allocationNumber = this.OperandStructure.AllocationNumber;

            // Each encoded operand adds two bytes at position k. Data register operands are
            // encoded on the spot, and constants take bytes already prepared under this block's
            // allocation number and the operand's index. Any other operand type writes nothing and
            // does not advance k. For example, a CUD block with three data register operands
            // writes at k = 0, 2 and 4 and fills all six bytes.
            for (int i = 0; i < this.ListOfSecondryOperands.Count; i++)
            {
                // Finding the operand type from the operand
                operandstruct = GlobalFunctions.GetOperandType(this.GetOperandStruct(i).AllocationNumber);

                twoBytes = new byte[2];

                //Assigning Numbers values for each Secondry Operand 
                if (operandstruct == EnumOperandTypes.DataRegister)
                {
                    // Every data register operand is encoded with timcnt_type 0 and the block's
                    // DataType.
                    ProcessAllocationNumber(this.GetOperandStruct(i), 0, (int)this.DataType, ref twoBytes);
                    mCode[k] = twoBytes[0];
                    k++;
                    mCode[k] = twoBytes[1];
                    k++;

                }
                else if (operandstruct == EnumOperandTypes.Constant)
                {
                    // This branch needs the map to hold an entry for both keys; when a key is
                    // missing, TryGetValue leaves indexOperands or twoBytes null.
                    listOfSecondaryOperands.TryGetValue(allocationNumber, out indexOperands);
                    indexOperands.TryGetValue(i, out twoBytes);
                    mCode[k] = twoBytes[0];
                    k++;
                    mCode[k] = twoBytes[1];
                    k++;
                }


            }

            return mCode;
        }
        
        // This Function calculate the numbers of Timers consumed by function blocks
        private int GetNumberOfConsecutiveTimers()
        {
            // Counts the consecutive timers each block type uses. CUD uses 3 for Integer and 6
            // otherwise, CYC_CNT always uses 3, CNT uses 1 for Integer and 2 otherwise, and any
            // other type gives 0.
            int consecutiveTimers = 0;
            switch (this.FunctionBlockType)
            {
                case FBType.CUD:
                    consecutiveTimers = (this.DataType == EnumDataTypes.Integer) ? 3 : 6;
                    break;
                case FBType.CYC_CNT:
                    consecutiveTimers = 3;
                    break;
                case FBType.CNT:
                    consecutiveTimers = (this.DataType == EnumDataTypes.Integer) ? 1 : 2;
                    break;

            }
            return consecutiveTimers;
        }

        /// <summary>
        /// This function return the data type of operands{Third or Fourth operand}
        /// </summary>
        /// <param name="operandIndex"> The function block selected perticular index of operand</param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Every operand shares the block's data type, whatever the index.
            return this.DataType;
        }

        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }

        /// <summary>
        /// Read the bytes for function block and take out the option field for the counter block. And also populates the Object and datatype from this.
        /// </summary>
        /// <param name="codeFileData">The code file data.</param>
        public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            // codeFileData begins with the option byte, followed by the block number. For example,
            // [0x81, 0x04] sets the output inverted, turns byte 0 into 0x01, reads bit 0 as 1 so
            // DataType becomes Long, and sets BlockNumber to 4.
            byte firstByte = codeFileData[0];

            if ((firstByte & 0x80) > 0)
            {
                this.OutputConnectors[0].IsInverted = true;
                // Clearing bit 7 changes the caller's array in place.
                codeFileData[0] = (byte)(firstByte ^ 0x80);
            }

            if ((byte)(codeFileData[0] & 0x01) == 0x00)
            {
                this.DataType = EnumDataTypes.Integer;                
            }
            else
            {
                this.DataType = EnumDataTypes.Long;               
            }
            // Only one byte is read, so BlockNumber ranges from 0 to 255; it later sets the
            // starting offset in the CP section.
            this.BlockNumber = codeFileData[1];
        }


        public override void ReadBinaryDataForFunctionBlockSpecificDataFromCodFile(DataBuffer codeFileData, params object[] addtionalByteArray)
        {
            // Works on a copy, so each operand can be decoded from offset 0 while both the copy
            // and the original buffer are trimmed together.
            byte[] byteArray = new byte[codeFileData.Size];
            Array.Copy(codeFileData.GetDataBuffer(), byteArray, byteArray.Length);
            List<byte> listByte = null;
            Dictionary<string, List<byte>> dictionaryOfSectionBytes = null;

            // addtionalByteArray[0] is expected to hold section byte lists keyed by section name,
            // and the list under CP supplies the preset values.
            if (addtionalByteArray.Count() > 0)
                dictionaryOfSectionBytes = addtionalByteArray[0] as Dictionary<string, List<byte>>;


            // Both read positions in the CP list start at BlockNumber * 2; block 3, for example,
            // starts at byte 6. After that, Integer presets advance timIndex by 2, Long presets
            // advance cntIndex by 4, and non-preset operands advance both.
            int cntIndex = 0;
            int timIndex = 0;
            //For Finding timer base index.
            cntIndex = timIndex = this.BlockNumber * 2;

            for (int i = 0; i < ListOfSecondryOperands.Count; i++)
            {
                int addSize = 0;
                // Decodes the operand mnemonic at the front of the remaining bytes.
                string operand = this.GetOperandFromBinaryData(byteArray, ref addSize);

                EnumOperandTypes operandStruct = GlobalFunctions.GetOperandTypeFromPrefix(operand.ToString());
                UInt32 operandvalue = (UInt32)GlobalFunctions.GetAllocationNumberValue(operand.ToString());

                dictionaryOfSectionBytes.TryGetValue("CP", out listByte);

                // For a counter preset operand the real value is read from the CP section and
                // stored in place of the operand. Any other operand is stored as decoded.
                if (operandStruct == EnumOperandTypes.CounterPreset)
                {
                    if (this.DataType == EnumDataTypes.Integer)
                    {
                        // For Integer data, the two bytes at timIndex are read by BitConverter;
                        // for example, bytes 0x10, 0x00 give 16 on a little-endian host.
                        UInt32 setvalue = BitConverter.ToUInt16(new byte[2] { listByte[timIndex], listByte[timIndex + 1] }, 0);

                        this.SetOperandStructValue(i, setvalue.ToString());

                        timIndex = timIndex + 2;
                    }
                    else
                    {
                        byte[] doubleWordArray = new byte[4];
                        doubleWordArray[0] = listByte[cntIndex];
                        doubleWordArray[1] = listByte[cntIndex + 1];
                        doubleWordArray[2] = listByte[cntIndex + 2];
                        doubleWordArray[3] = listByte[cntIndex + 3];
                        double doubleWord = 0;

                        // For Long data, the four bytes at cntIndex are combined by
                        // MakeDoubleWord. When IsEndianUpperWord is set, the bytes are passed in
                        // the order 1, 0, 3, 2; otherwise in the order 3, 2, 1, 0.
                        if (GlobalFunctions.IsEndianUpperWord)
                        {
                            doubleWord = GlobalFunctions.MakeDoubleWord(doubleWordArray[1], doubleWordArray[0], doubleWordArray[3], doubleWordArray[2]);
                        }
                        else
                        {
                            doubleWord = GlobalFunctions.MakeDoubleWord(doubleWordArray[3], doubleWordArray[2], doubleWordArray[1], doubleWordArray[0]);
                        }
                        this.SetOperandStructValue(i, doubleWord.ToString());

                        cntIndex = cntIndex + 4;
                    }

                }
                else
                {

                    SetOperandStructValue(i, operand);
                    cntIndex = cntIndex + 4;
                    timIndex = timIndex + 2;
                }

                #region Remove bytes from binary data
                // Two bytes per operand are dropped from the shared DataBuffer as well as from the
                // local copy. As a result the caller's buffer ends up past this block's operands.
                List<byte> byteList = byteArray.ToList<byte>();
                //Remove bytes from binary data because next time it will compare from beginning.
                for (int j = 0; j < 2; j++)
                {
                    codeFileData.RemoveAt(0);
                    byteList.RemoveAt(0);
                }
                #endregion
                byteArray = byteList.ToArray();
            }

        }
        #endregion

        /// <summary>
        /// Get Operand from Binary Data
        /// </summary>
        /// <param name="bytArray"></param>
        /// <param name="addSize"></param>
        /// <returns></returns>
        protected override string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
        {
            // Builds a fresh generator around the FT1A code generator on every call, decodes the
            // operand at offset 0 and reports its size through addSize.
            FT1ABinaryCodeGenerator fTABinaryCodeGenerator = new FT1ABinaryCodeGenerator();
            BinaryCodeGenerator binaryCodeGenerator = new BinaryCodeGenerator(fTABinaryCodeGenerator);

            return binaryCodeGenerator.GetMnemonicOperand(bytArray, 0, ref addSize, 0);
        }

        public override int GetConsecutiveDeviceAddressCount()
        {
            // Device addresses used by the block: CNT uses 1 for Integer or 2 for Long, and CUD
            // uses 3 or 6. Any other block type or data type gives 0.
            int operandCount = 0;

            if (FunctionBlockType == FBType.CNT)
            {
                if (this.DataType == EnumDataTypes.Integer)
                {
                    operandCount = 1;
                }
                else if (this.DataType == EnumDataTypes.Long)
                {
                    operandCount = 2;
                }
            }
            else if (FunctionBlockType == FBType.CUD)
            {
                if (this.DataType == EnumDataTypes.Integer)
                {
                    operandCount = 3;
                }
                else if (this.DataType == EnumDataTypes.Long)
                {
                    operandCount = 6;
                }
            }

            return operandCount;
        }

        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {

            // Labels are localized, with English defaults passed in. A CUD block registers three
            // parameters from operands 0 to 2 (initial value, ON threshold and OFF threshold), a
            // CNT block registers one preset from operand 0, and other types register none. The
            // base check then validates the accumulated parameterInfoList.
            bool validate = true;
            string INITIAL = XMLResourceManager.Default.GetMLString("INITIAL_VALUE_0", "Initial Value");
            string ON_THRESHOLD = XMLResourceManager.Default.GetMLString("ON_THRESHOLD_0", "ON Threshold");
            string OFF_THRESHOLD = XMLResourceManager.Default.GetMLString("OFF_THRESHOLD_0", "OFF Threshold");
            string PRESET = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");
            // Saves errorCount from before validation so that simulation mode can put it back.
            int tempErrorCount = errorCount;

            switch (this.FunctionBlockType)
            {

                case FBType.CUD:
                    parameterInfoList.Add(CreateParameterInfo((int)EnumPropertyType.PresetValue, INITIAL, base.GetOperand(0)));
                    parameterInfoList.Add(CreateParameterInfo((int)EnumPropertyType.OnThreshold, ON_THRESHOLD, base.GetOperand(1)));
                    parameterInfoList.Add(CreateParameterInfo((int)EnumPropertyType.OffThreshold, OFF_THRESHOLD, base.GetOperand(2)));
                    break;
                case FBType.CNT:
                    parameterInfoList.Add(CreateParameterInfo((int)EnumPropertyType.PresetValue, PRESET, base.GetOperand(0)));
                    break;

            }

            validate = base.IsFBParameterDataValid();

            // Any counted error makes the result false, even if the base check passed.
            if (this.errorCount > 0)
            {
                validate = false;
                // In case of simulation the error count should not be incremented to next value
                if (this.errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.Simulation)
                { this.errorCount = tempErrorCount; }
            }

            // The result is also kept in IsValidParameterInSimulation.
            this.IsValidParameterInSimulation = validate;
            return validate;
        }
    }
}
