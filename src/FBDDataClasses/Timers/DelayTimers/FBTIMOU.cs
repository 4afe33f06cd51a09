/*
 * Delay-timer block with a single secondary operand that round-trips through two bytes. The writer
 * takes a constant operand's bytes from a nested resource dictionary passed as the first parameter
 * and encodes other operands with ProcessAllocationNumber. The reader decodes the operand and
 * swaps a timer preset for the number stored in the "TP" descriptor list. It then removes this
 * block's two bytes from the shared buffer so the next block reads after them. A two-byte zero
 * reserve and an on/off test of the first current value complete the block.
 */
using System; // For Serializable
using System.Collections.Generic; // For List
using System.Drawing;
using System.Linq; // For Linq syntax

using FBCommonInterfaces;

using FBD.CommonEnumerations;

using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace FBDDataClasses.Timers.DelayTimers
{
    [Serializable]
    public class FBTIMOU : FBDelayTimers
    {
        public FBTIMOU(System.Drawing.Point startPos, FBCommonInterfaces.IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            BlockType = 29;
            // Sets up one secondary operand, so the writer handles index 0 and the read loop runs
            // once per entry.
            this.InitSecondryOperandList(1);
        }

        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            byte[] firmWareByteData = new byte[2];
            
               int index=0;
           
            
            byte[] byteDataForAllocNumber = null;
            Dictionary<int, byte[]> dictAddionalInfo = null;
            Dictionary<string, Dictionary<int, byte[]>> resourceData = null;
            // resourceData remains null unless the first parameter is this dictionary type, and
            // the constant branch below needs it.
            if (parameters.Count() > 0)
            {
                resourceData = parameters[0] as Dictionary<String, Dictionary<int, byte[]>>;
            }
            byteDataForAllocNumber = new byte[2];
            // Constants read their bytes from the OperandStructure.AllocationNumber entry at index
            // 0; everything else is written into the fresh two-byte buffer by
            // ProcessAllocationNumber.
            if (GlobalFunctions.GetOperandType(this.GetOperandStruct(index).AllocationNumber) == EnumOperandTypes.Constant)
            {
                resourceData.TryGetValue(OperandStructure.AllocationNumber, out dictAddionalInfo);
                // If index 0 is missing, the out value becomes null, so the entry must be present
                // for the copy below.
                dictAddionalInfo.TryGetValue(index, out byteDataForAllocNumber);
            }
            else
            {
                this.ProcessAllocationNumber(this.GetOperandStruct(index), 0, -1, ref byteDataForAllocNumber);
            }

            // Copies two bytes, so the block's specific data is always two bytes, the amount the
            // reader removes.
            firmWareByteData[0] = byteDataForAllocNumber[0]; //// TP label
            firmWareByteData[1] = byteDataForAllocNumber[1]; //// TP label

            return firmWareByteData;
        }


        public override void ReadBinaryDataForFunctionBlockSpecificDataFromCodFile(DataBuffer codeFileData,
            params object[] addtionalByteArray)
        {
            byte[] codeFileByteData = new byte[codeFileData.Size];
            Array.Copy(codeFileData.GetDataBuffer(), codeFileByteData, codeFileByteData.Length);
            List<byte> byteDataForDescriptor = null;
            Dictionary<string, List<byte>> emitted = null;
            if (addtionalByteArray.Count() > 0)
            {
                emitted = addtionalByteArray[0] as Dictionary<string, List<byte>>;
            }
            for (int index = 0; index < this.ListOfSecondryOperands.Count; index++)
            {
                int resourceNumber = 0;
                string operand = GetOperandFromBinaryData(codeFileByteData, ref resourceNumber);
                EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromPrefix(operand.ToString());
                int allocNumber = GlobalFunctions.GetAllocationNumberValue(operand.ToString());

                int firmWareOffsetForSecondryOperand = 0;
                // The offset is BlockNumber × 2 + index × 2; for example, block 2 and operand 0
                // read descriptor bytes 4 and 5.
                firmWareOffsetForSecondryOperand = (this.BlockNumber * 2) + (2 * index);

                //// Special case for the firmware labels in time diagnostics. 
                if (operandType == EnumOperandTypes.TimerPreset)
                {
                    // A "TP" entry must be present. The two bytes combine in machine byte order,
                    // so on little-endian hardware 0xE8 followed by 0x03 gives 1000, which is
                    // stored as the text "1000".
                    emitted.TryGetValue("TP", out byteDataForDescriptor);
                    uint labelOffset = BitConverter.ToUInt16(new byte[] {
                        byteDataForDescriptor[firmWareOffsetForSecondryOperand],
                        byteDataForDescriptor[firmWareOffsetForSecondryOperand + 1] }, 0);

                    this.SetOperandStructValue(index, labelOffset.ToString());

                    firmWareOffsetForSecondryOperand = firmWareOffsetForSecondryOperand + 2;


                }
                else
                {
                    this.SetOperandStructValue(index, operand);
                }
            }



            //// Reduce the transformed bytes from the start of the array.
            for (int i = 0; i < 2; i++)
            {
                // Trims this block's two bytes from the front of the buffer, keeping the next
                // block's read aligned.
                codeFileData.RemoveAt(0);
            }
        }

        public override byte[] GetReserveDataForFunctionBlock()
        {
            // Reserves two zero bytes for this block.
            return new byte[2];
        }

        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // An empty list of current values means off; otherwise only a first value of 1
                // means on.
                if (this.CurrentValue.Count == 0)
                {
                    return false;
                }

                if (this.CurrentValue[0] == 1)
                {
                    return true;
                }

                return false;
            }
        }
    }
}
