using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// Holds one named custom monitor set of 30 records, each an allocation number, a monitor type
    /// and a device range, all kept in parallel arrays indexed by record slot.
    /// </summary>
    public class CustomMonitorData : ICustomMonitorData
    {
        public CustomMonitorData()
        {
            // All three arrays are sized once here to maximumNumberOfDataRecords, and every
            // accessor below rejects indexes outside 0..29 instead of throwing.
            allocationNumber = new string[maximumNumberOfDataRecords];
            // A record not yet given a device holds an empty allocation number, as one read back does.
            for (int i = 0; i < maximumNumberOfDataRecords; i++)
            {
                allocationNumber[i] = string.Empty;
            }
            monitorTypes = new int[maximumNumberOfDataRecords];
            deviceRange = new uint[maximumNumberOfDataRecords];
        }

        /// <summary>
        /// Gets/Sets the Custom name.
        /// </summary>
        public string CustomName
        {
            get
            {
                return customName;
            }
            set
            {
                customName = value;
            }
        }

        /// <summary>
        /// Gets the Device Allocation Number
        /// </summary>
        /// <param name="index">Index of the Allocation in an Array</param>
        /// <returns>Allocation No.</returns>
        public string GetAllocationNo(int index)
        {
            if ((index < 0) || (index >= maximumNumberOfDataRecords))
                return string.Empty;
            // Stored values are converted for display on the way out, so a getter result may
            // differ in form from what the matching setter was given.
            return(GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNumber[index]));
        }

        /// <summary>
        /// Sets an allocation Number.
        /// </summary>
        /// <param name="index">Index for the Allocation Number</param>
        /// <param name="strAllocation">Allocation Number</param>
        public void SetAllocationNo(int index, string strAllocation)
        {
            if ((index < 0) || (index >= maximumNumberOfDataRecords))
                return;
            allocationNumber[index] = strAllocation;
        }

        /// <summary>
        ///Returns Monitor Type.
        /// </summary>
        /// <param name="index">index in Array of Types</param>
        /// <returns>Type of monitor - WORD, BIT, DWORD</returns>
        public int GetMonitorType(int index)
        {
            if ((index < 0) || (index >= maximumNumberOfDataRecords))
                return 0;
            return monitorTypes[index];
        }

        /// <summary>
        /// Sets Monitor Type.
        /// </summary>
        /// <param name="index">index in Array of Types</param>
        /// <param name="monType">Type of monitor - WORD, BIT, DWORD</param>
        public void SetMonitorType(int index, int monType)
        {
            if ((index < 0) || (index >= maximumNumberOfDataRecords))
                return;
            monitorTypes[index] = monType;
        }

        /// <summary>
        /// Returns the size of the Custom Monitor Download data
        /// </summary>
        /// <param name="symbolTable">Pointer to Symbol Table. Allocation No would be returned based on the Operand Symbol. If Custom Monitor is displaying the allocation number, the allocation number would remain unaffected.
        ///If Custom Monitor is displaying the symbol, the allocation number for the symbol would be returned.</param>
        /// <returns>Size of the data: name length + 1, plus 1 + 4 bytes for each valid record</returns>
        public int GetSizeForCommentDownload(ISymbolTable symbolTable)
        {
            int iCommentOperandSize = 0;

            // The name is counted in UTF-8 bytes, not characters, because the byte count is what
            // goes into the one-byte length prefix.
            int nLength = Encoding.UTF8.GetByteCount(customName);
            // Custom Monitor Name Length cann't be longer than 255 bytes.
            if (nLength > MAX_SIZE_CUSTOM_MON_NAME) {
                nLength = MAX_SIZE_CUSTOM_MON_NAME;
            }

            // One byte for the length prefix plus the name bytes, capped at 255.
            iCommentOperandSize = nLength + 1;

            int iNumRecords = 0;
            for (int i = 0; i < maximumNumberOfDataRecords; ++i)
            {
                string sDevice = allocationNumber[i];

                // A record that is not already an allocation number is treated as a symbol and
                // resolved through the symbol table; records that still fail to resolve are not
                // counted.
                if (!GlobalFunctions.IsValidAllocationNumber(sDevice))
                {
                    sDevice = symbolTable.GetAllocationNumber(sDevice);
                }
                if (sDevice != string.Empty)
                {
                    if (GlobalFunctions.IsValidAllocationNumber(sDevice))
                    {
                        ++iNumRecords;
                    }
                }
            }
            // One byte for the record count plus 4 bytes per record: monitor type, operand type
            // byte, and a 16-bit device number. For example, a 6-byte name with 3 valid records
            // gives 7 + 1 + 12 = 20.
            iCommentOperandSize += 1 + (iNumRecords * 4);
            return iCommentOperandSize;
        }

        /// <summary>
        /// Gets Device Range.
        /// </summary>
        /// <param name="index">index of device range in array of uints</param>
        /// <returns>device range</returns>
        public uint GetDeviceRange(int index)
        {
            if ((index < 0) || (index >= maximumNumberOfDataRecords))
                return 0;

            return deviceRange[index];

        }

        /// <summary>
        /// Sets Device Range.
        /// </summary>
        /// <param name="index">index in array</param>
        /// <param name="value">Value</param>
        public void SetDeviceRange(int index, uint value)
        {
            if ((index < 0) || (index >= maximumNumberOfDataRecords))
                return;
            deviceRange[index] = value;
        }

        /// <summary>
        /// Returns Binary Data for Custom Monitor Download
        /// </summary>
        /// <param name="binaryData">Binary Data in Array. The data is appended to this array</param>
        /// <param name="symbolTable">Pointer to Symbol Table. Allocation No would be returned based on the Operand Symbol. If Custom Monitor is displaying the allocation number, the allocation number would remain unaffected.
        ///If Custom Monitor is displaying the symbol, the allocation number for the symbol would be returned. If symbol is not defined, the record is skipped.</param>
        public void GetBinaryDataForCommentDownload(ArrayList binaryData, ISymbolTable symbolTable)
        {
            int nLength = Encoding.UTF8.GetByteCount(customName);
            // Custom Monitor Name Length cann't be longer than 255 bytes.
            if (nLength > MAX_SIZE_CUSTOM_MON_NAME) {
                nLength = MAX_SIZE_CUSTOM_MON_NAME;
            }
            // The prefix is capped at 255, and only as many name bytes as the prefix states are
            // written.
            binaryData.Add((byte)nLength);
            byte[] arName = Encoding.UTF8.GetBytes(customName);
            for (int n = 0; n < nLength; ++n) binaryData.Add(arName[n]);

            // The record count is a single byte; 30 records at most keeps it in range.
            byte iNumRecords = 0;//New Custom Mon Format

            // Records are buffered first because their count byte must precede them and is only
            // known once the loop ends.
            List<byte> daList = new List<byte>();
            for (int i = 0; i < maximumNumberOfDataRecords; ++i)
            {
                string sDevice = GetAllocationNo(i);
                string sTag = symbolTable.GetTagName(sDevice);
                if (sTag == string.Empty)
                    sTag = sDevice;
                if (sDevice == string.Empty)
                    continue;

                byte iMonType = (byte)GetMonitorType(i);
                if (!GlobalFunctions.IsValidAllocationNumber(sDevice))
                {
                    //the allocation Number is not in correct format. i.e. may be a Symbol or Comment
                    if (symbolTable.GetSymbol(sTag) == null)
                        continue;
                    else
                    {
                        sDevice = symbolTable.GetAllocationNumber(sTag);
                        if (!GlobalFunctions.IsValidAllocationNumber(sDevice))
                            continue;
                    }
                }
                MonitorOperand monitorOperand = new MonitorOperand(sDevice);
                int iBitAddressOfWord = monitorOperand.GetBitAddressOfWordOperand();
                byte iByteOfMonitorType;
                // The low nibble holds an operand type code; the read-back in
                // CustomMonitorDataList decodes these same codes, so both tables must change
                // together.
                switch (monitorOperand.OperandType)
                {
                    case EnumOperandTypes.InputRelay:
                        iByteOfMonitorType = 0x00;
                        break;
                    case EnumOperandTypes.OutputRelay:
                        iByteOfMonitorType = 0x01;
                        break;
                    case EnumOperandTypes.InternalRelay:
                    case EnumOperandTypes.eInternalRelayAuto:
                    case EnumOperandTypes.SpecialInternalRelay:
                        iByteOfMonitorType = 0x02;
                        break;
                    case EnumOperandTypes.eSpecialInternalRelaySteadyTime:
                        iByteOfMonitorType = 0x03;
                        break;
                    case EnumOperandTypes.eTimerCount:
                        iByteOfMonitorType = 0x04;
                        break;
                    case EnumOperandTypes.eTimerValue:
                        iByteOfMonitorType = 0x05;
                        break;
                    case EnumOperandTypes.eRegister:
                    // Any operand type not listed falls through to the register code 0x06.
                    default:
                        iByteOfMonitorType = 0x06;
                        break;
                    case EnumOperandTypes.eBCDRegister:
                        iByteOfMonitorType = 0x07;
                        break;
                    case EnumOperandTypes.ePointerShortRegister:
                        iByteOfMonitorType = 0x08;
                        break;
                    case EnumOperandTypes.ePointerLongRegister:
                        iByteOfMonitorType = 0x09;
                        break;
                    case EnumOperandTypes.eSystemInputRelays:
                        iByteOfMonitorType = 0x0E;
                        break;
                    case EnumOperandTypes.eSystemOutputRelays:
                        iByteOfMonitorType = 0x0F;
                        break;
                }//monitorOperandType
                // For a bit of a word operand, the bit number goes in the high nibble. For
                // example, bit 5 of a register gives 0x06 | 0x50 = 0x56.
                if (iBitAddressOfWord >= 0)
                    iByteOfMonitorType |= (byte)((iBitAddressOfWord << 4) & (byte)0xFF);

                int iDevice = monitorOperand.AllocationNumber;

                daList.Add(iMonType);
                daList.Add(iByteOfMonitorType);
                // The device number is written little-endian in two bytes, so only its low 16 bits
                // survive.
                daList.Add((byte)(iDevice & 0xFF));
                daList.Add((byte)((iDevice >> 0x08) & 0xFF));

                ++iNumRecords;
            }
            binaryData.Add(iNumRecords);
            binaryData.AddRange(daList.ToArray());
        }

        /// <summary>
        /// Allocation numbers are compared in language-invariant form so the same device written in
        /// different display forms still counts as equal; device ranges are not compared.
        /// </summary>
        public bool CompareTo(ICustomMonitorData otherCustomMonitorData)
        {
            if (customName != otherCustomMonitorData.CustomName) return false;
            for (int i = 0; i < DataClasses.CustomMonitorData.maximumNumberOfDataRecords; ++i)
            {
                if (GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(allocationNumber[i]) != GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(otherCustomMonitorData.GetAllocationNo(i))) return false;
                if (monitorTypes[i] != otherCustomMonitorData.GetMonitorType(i)) return false;
            }
            return true;
        }

        private string[] allocationNumber;
        private int[] monitorTypes;
        private uint[] deviceRange;
        private string customName = string.Empty;
        public const int maximumNumberOfDataRecords = 30;
        private const int MAX_SIZE_CUSTOM_MON_NAME  = 255;
    };
}
