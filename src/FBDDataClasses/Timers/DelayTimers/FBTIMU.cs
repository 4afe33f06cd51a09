/*
 * Delay-timer block whose one secondary operand is written as two bytes and recovered from them.
 * Writing uses the caller's resource dictionary for a constant operand and ProcessAllocationNumber
 * for any other operand. Reading decodes the operand from a copy of the buffer, and for a timer
 * preset stores instead the 16-bit number from the "TP" descriptor at this block's offset. It then
 * removes two bytes from the buffer's front. The bit is on only when the first current value is 1.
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
    public class FBTIMU : FBDelayTimers
    {
        public FBTIMU(System.Drawing.Point startPos, FBCommonInterfaces.IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            BlockType = 28;
            // Creates one secondary operand, so writing uses index 0 and reading loops once per
            // entry.
            this.InitSecondryOperandList(1);
        }

        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            byte[] firmWareByteData = new byte[2];

            int index = 0;
           
            byte[] byteDataForAllocNumber = null;
            Dictionary<int, byte[]> dictAddionalInfo = null;
            Dictionary<string, Dictionary<int, byte[]>> resourceData = null;
            // The resource dictionary must be the first parameter whenever the operand is a
            // constant, because otherwise resourceData stays null.
            if (parameters.Count() > 0)
            {
                resourceData = parameters[0] as Dictionary<String, Dictionary<int, byte[]>>;
            }
            byteDataForAllocNumber = new byte[2];
            // For a constant, the two bytes come from key OperandStructure.AllocationNumber at
            // index 0; for other operands, ProcessAllocationNumber fills the two-byte buffer.
            if (GlobalFunctions.GetOperandType(this.GetOperandStruct(index).AllocationNumber) == EnumOperandTypes.Constant)
            {
                resourceData.TryGetValue(OperandStructure.AllocationNumber, out dictAddionalInfo);
                // A failed lookup sets byteDataForAllocNumber to null, so index 0 must be present
                // before the copy.
                dictAddionalInfo.TryGetValue(index, out byteDataForAllocNumber);
            }
            else
            {
                this.ProcessAllocationNumber(this.GetOperandStruct(index), 0, -1, ref byteDataForAllocNumber);
            }

            // Exactly two bytes are emitted, matching the two that the reader later removes.
            firmWareByteData[0] = byteDataForAllocNumber[0]; //// TP label
            firmWareByteData[1] = byteDataForAllocNumber[1]; //// TP label

            return firmWareByteData;
        }

        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // Reports off when there is no current value; otherwise on only for a first value
                // equal to 1.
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

        public override void ReadBinaryDataForFunctionBlockSpecificDataFromCodFile(DataBuffer codeFileData,
            params object[] addtionalByteArray)
        {
            // Decodes from a copied array and trims the buffer itself only after the loop.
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
                // Each block owns two descriptor bytes per operand; for example, block 4 and
                // operand 0 read bytes 8 and 9.
                firmWareOffsetForSecondryOperand = (this.BlockNumber * 2) + (2 * index);

                //// Special case for the firmware labels in time diagnostics. 
                if (operandType == EnumOperandTypes.TimerPreset)
                {
                    emitted.TryGetValue("TP", out byteDataForDescriptor);
                    // Needs a "TP" list in emitted. The bytes combine in machine byte order, so on
                    // little-endian hardware 0x2C followed by 0x01 gives 300, stored as the text
                    // "300".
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
                // Removes this block's two bytes from the front of the buffer so the next block
                // reads after them.
                codeFileData.RemoveAt(0);
            }
        }
    }
}
