/*
 * Delay-timer block with one secondary operand, written as two bytes and read back from the same
 * two bytes. GetFunctionBlockSpecificBinaryData takes those bytes from a resource dictionary
 * supplied by the caller when the operand is a constant, and from ProcessAllocationNumber
 * otherwise. ReadBinaryDataForFunctionBlockSpecificDataFromCodFile restores the operand and
 * replaces a timer preset with a number taken from the "TP" descriptor bytes. It then consumes two
 * bytes from the shared buffer. IsFunctionBlockBitOn reads the first current value.
 */
using System; // For Serializable
using System.Collections.Generic; // For List
using System.Drawing;
using System.Linq; // For Linq syntax

using FBCommonInterfaces;

using FBD.CommonEnumerations;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace FBDDataClasses.Timers.DelayTimers
{
    [Serializable]
    public class FBTIMD : FBDelayTimers
    {
        public FBTIMD(System.Drawing.Point startPos, FBCommonInterfaces.IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            BlockType = 13;
            // Creates one secondary operand, so the writer below handles index 0 and the reader's
            // loop runs once per list entry.
            this.InitSecondryOperandList(1);
        }

        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            byte[] firmWareByteData = new byte[2];

            int index=0;
            byte[] byteDataForAllocNumber = null;
            Dictionary<int, byte[]> dictAddionalInfo = null;
            Dictionary<string, Dictionary<int, byte[]>> resourceData = null;
            // Only the first parameter is used; if it is missing or of another type, resourceData
            // stays null, so callers must pass it whenever the operand is a constant.
            if (parameters.Count() > 0)
            {
                resourceData = parameters[0] as Dictionary<String, Dictionary<int, byte[]>>;
            }
            byteDataForAllocNumber = new byte[2];

            // Constant operands use the bytes stored under the OperandStructure.AllocationNumber
            // key and operand index 0; any other operand is encoded by ProcessAllocationNumber
            // into the two-byte buffer.
            if (GlobalFunctions.GetOperandType(this.GetOperandStruct(index).AllocationNumber) == EnumOperandTypes.Constant)
            {
                resourceData.TryGetValue(OperandStructure.AllocationNumber, out dictAddionalInfo);
                // On a miss, TryGetValue sets byteDataForAllocNumber to null, so an entry for
                // index 0 must exist before the copy below.
                dictAddionalInfo.TryGetValue(index, out byteDataForAllocNumber);
            }
            else
            {
                this.ProcessAllocationNumber(this.GetOperandStruct(index), 0, -1, ref byteDataForAllocNumber);
            }

            // Only the first two bytes are copied, so the result is always two bytes long,
            // matching the two bytes that the reader removes.
            firmWareByteData[0] = byteDataForAllocNumber[0]; 
            firmWareByteData[1] = byteDataForAllocNumber[1]; 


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
                // Each block owns two descriptor bytes per operand, starting at twice its block
                // number; for example, block 3 and operand 0 read bytes 6 and 7.
                firmWareOffsetForSecondryOperand = (this.BlockNumber * 2) + (2 * index);
                //// Special case for the firmware labels in time diagnostics. 
                if (operandType == EnumOperandTypes.TimerPreset)
                {
                    emitted.TryGetValue("TP", out byteDataForDescriptor);
                    // Requires emitted to hold a "TP" list. The two bytes combine in machine byte
                    // order, so on a little-endian machine 0x34 followed by 0x12 gives 4660, which
                    // is stored as the text "4660".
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
                // Removes the two bytes that this block wrote, so the next block's reader starts
                // right after them.
                codeFileData.RemoveAt(0);
            }
        }


        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // An empty current-value list counts as off; otherwise only a first value of
                // exactly 1 counts as on.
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
