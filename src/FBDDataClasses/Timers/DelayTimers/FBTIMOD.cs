/*
 * Delay-timer block that stores one secondary operand as two bytes. When writing, a constant
 * operand's bytes come from the caller's resource dictionary and any other operand goes through
 * ProcessAllocationNumber. When reading from a code file, the operand is decoded first, and a
 * timer preset is replaced by the 16-bit number in the "TP" descriptor bytes at this block's
 * offset. Two bytes are then dropped from the buffer's front. The block also reserves two zero
 * bytes and reports its bit from the first current value.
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
    public class FBTIMOD : FBDelayTimers
    {
        public FBTIMOD(System.Drawing.Point startPos, FBCommonInterfaces.IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            BlockType = 14;
            // One secondary operand, so writing uses index 0 and the read loop runs once per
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
            // The resource dictionary is expected as the first parameter; without it resourceData
            // is null, so it must be supplied for constant operands.
            if (parameters.Count() > 0)
            {
                resourceData = parameters[0] as Dictionary<String, Dictionary<int, byte[]>>;
            }
            byteDataForAllocNumber = new byte[2];

            // A constant looks up key OperandStructure.AllocationNumber and then index 0 for its
            // two bytes; other operand types are encoded into the two-byte buffer by
            // ProcessAllocationNumber.
            if (GlobalFunctions.GetOperandType(this.GetOperandStruct(index).AllocationNumber) == EnumOperandTypes.Constant)
            {
                resourceData.TryGetValue(OperandStructure.AllocationNumber, out dictAddionalInfo);
                // A missing index leaves byteDataForAllocNumber null, so the lookup must succeed
                // before the two bytes are copied.
                dictAddionalInfo.TryGetValue(index, out byteDataForAllocNumber);
            }
            else
            {
                this.ProcessAllocationNumber(this.GetOperandStruct(index), 0, -1, ref byteDataForAllocNumber);
            }

            // Only bytes 0 and 1 are taken, so the output stays exactly two bytes, the same count
            // that the reader consumes.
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
                // The descriptor offset is twice the block number plus two per operand; for
                // example, block 5 and operand 0 give offset 10, which reads bytes 10 and 11.
                firmWareOffsetForSecondryOperand = (this.BlockNumber * 2) + (2 * index);

                //// Special case for the firmware labels in time diagnostics. 
                if (operandType == EnumOperandTypes.TimerPreset)
                {
                    emitted.TryGetValue("TP", out byteDataForDescriptor);
                    // emitted must contain "TP". BitConverter uses machine byte order, so on
                    // little-endian hardware the bytes 0x10 and 0x00 give 16, stored as the text
                    // "16".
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
                // Consumes the two bytes belonging to this block so that the following block reads
                // from the correct position.
                codeFileData.RemoveAt(0);
            }
        }

        public override byte[] GetReserveDataForFunctionBlock()
        {

            // The reserve area for this block is two zero bytes.
            return new byte[2];
        }

        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // With no current values the bit reads off; otherwise it is on only when the first
                // value equals 1.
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
