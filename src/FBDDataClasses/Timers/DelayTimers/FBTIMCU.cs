using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindLDR.Globals;
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.Timers.DelayTimers
{
    ///<summary>
    ///This class is a representation of the TIMCU functional block.
    ///</summary>
    [Serializable]
    public class FBTIMCU : FBDelayTimers
    {
        public FBTIMCU(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            this.BlockType = 15;
            // Two secondary operands: the on-delay and off-delay presets.
            this.InitSecondryOperandList(2);
        }

        #region GetBinary Methods
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            byte[] data = new byte[2];
            int j = 0;
            byte[] dt = null;
            Dictionary<int, byte[]> reqOperandData = null;
            Dictionary<string, Dictionary<int, byte[]>> requiredOperandsData = null;
            // Without a first parameter the dictionary stays null, and any SETSTEPREALY operand
            // then throws on lookup.
            if (parameters.Count() > 0)
            {
                //Required incase the SRET data allocation needs to be processed.
                requiredOperandsData = parameters[0] as Dictionary<string, Dictionary<int, byte[]>>;
            }
            // Four bytes, two per secondary operand, for example [on low, on high, off low, off
            // high]; more than two operands would overflow this array.
            data = new byte[4];
            int k = 0;
            for (j = 0; j < this.ListOfSecondryOperands.Count; j++)
            {
                dt = new byte[2];
                //Check if any of the array(X,Y...) is used.If used, add the address of the array element only, Else Add the Device number
                if (GlobalFunctions.GetOperandType(this.GetOperandStruct(j).AllocationNumber) == EnumOperandTypes.SETSTEPREALY)
                {
                    requiredOperandsData.TryGetValue(this.OperandStructure.AllocationNumber, out reqOperandData);
                    // If either lookup misses, dt becomes null and the copy below throws.
                    reqOperandData.TryGetValue(j, out dt);
                }
                else
                {
                    ProcessAllocationNumber(this.GetOperandStruct(j), 0, -1, ref dt);
                }
                #region Fill data based on allocation numbers primary and secondary
                data[k] = dt[0];
                k++;
                data[k] = dt[1];
                k++;
                #endregion Fill data based on allocation numbers primary and secondary
            }

            return data;
        }

        #endregion GetBinaryMethods

        #region FBs Public Methods & Properties

        public override void ReadBinaryDataForFunctionBlockSpecificDataFromCodFile(DataBuffer codeFileData, params object[] addtionalByteArray)
        {
            Byte[] byteArray = new Byte[codeFileData.Size];
            Array.Copy(codeFileData.GetDataBuffer(), byteArray, byteArray.Length);
            List<byte> conditionData = null;
            Dictionary<string, List<byte>> requiredData = null;
            if (addtionalByteArray.Count() > 0)
            {
                requiredData = addtionalByteArray[0] as Dictionary<string, List<byte>>;
            }
            for (int i = 0; i < this.ListOfSecondryOperands.Count; i++)
            {
                // The offset is reset each pass because the two bytes of the previous operand are
                // removed from the front of the buffer at the end of the loop.
                int workingBytePosition = 0;
                string operand = this.GetOperandFromBinaryData(byteArray, ref workingBytePosition);
                EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromPrefix(operand.ToString());
                int alloctionNumber = GlobalFunctions.GetAllocationNumberValue(operand.ToString());
                int workingPos = 0;
                // TP values are indexed by block number then operand, two bytes each, for example
                // block 3 and operand 1 read at offset 8.
                workingPos = (BlockNumber * 2) + (2 * i);
                // A missing "TP" entry or a null dictionary throws here, since the lookup result
                // is used without checking it.
                if (operandType == EnumOperandTypes.TP)
                {
                    //This has to be populated from TP datafile only for operand 1
                    requiredData.TryGetValue("TP", out conditionData);
                    //Only 2 byte data will be there case of this operand type so dont worry about swapping the bytes.
                    UInt16 index = BitConverter.ToUInt16((new byte[] { conditionData[workingPos], conditionData[workingPos + 1] }), 0);
                    SetOperandStructValue(i, index.ToString());
                    workingPos += 2;
                }
                else
                {
                    // Here is to update the secondary operand list.
                    SetOperandStructValue(i, operand);
                }

                // The same two bytes are dropped from both codeFileData and the local copy so that
                // they stay in step for the next operand.
                List<byte> tempByteArray = byteArray.ToList();
                //Delete the 2 processed bytes from the list to check if any condition remaing for other secondary operands.
                for (int j = 0; j < 2; j++)
                {
                    //Get the data in sync with other ByteArray
                    codeFileData.RemoveAt(0);
                    tempByteArray.RemoveAt(0);
                }
                byteArray = tempByteArray.ToArray();
            }
        }

        #region IFunctional Block Implementation

        /// <summary>
        /// Gets a value indicating whether the block is on or off.
        /// </summary>
        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // The bit is on only when the first current value is exactly 1; an empty list
                // reads as off.
                if (this.CurrentValue.Count == 0 || this.CurrentValue[0] != 1)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets the Parameter Display String
        /// </summary>
        /// <param name="index">Parameters index</param>
        /// <returns>Parameters Display string</returns>        
        public override string GetParameterDisplayString(int index)
        {
            switch (index)
            {
                case 0:
                    return XMLResourceManager.Default.GetMLString("ON_DELAY_SETTING");
                case 1:
                    return XMLResourceManager.Default.GetMLString("OFF_DELAY_SETTING");
                default:
                    return string.Empty;
            }
        }
        #endregion

        #endregion FBs Public Methods & Properties
    }
}
