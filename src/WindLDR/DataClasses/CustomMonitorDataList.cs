using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// An ordered list of custom monitor sets, kept unique by name when added through
    /// AddCustomMonitorData.
    /// </summary>
    public class CustomMonitorDataList : ICustomMonitorDataList
    {
        public CustomMonitorDataList()
        {
            customMonitorList = new List<ICustomMonitorData>();
        }

        /// <summary>
        /// Gets Custom Monitor Data for List Index. If iListIndex>=Count, the last Custom Monitor Data Set would be returned.
        /// </summary>
        /// <param name="iListIndex">List Index</param>
        /// <returns>Custom Monitor</returns>
        public ICustomMonitorData this[int iListIndex]
        {
            set
            {
                if (iListIndex < customMonitorList.Count)
                {
                    customMonitorList[iListIndex] = value;
                }
            }
            get
            {
                // Indexes past the end return the last entry; on an empty list this indexes -1 and
                // throws.
                if (iListIndex >= customMonitorList.Count)
                    iListIndex = customMonitorList.Count - 1;
                return customMonitorList[iListIndex];
            }
        }

        /// <summary>
        /// Adds Custom Monitor in the List.
        /// </summary>
        /// <param name="customMonitorData">Custom Monitor</param>
        public void AddCustomMonitorData(ICustomMonitorData customMonitorData)
        {
            if (customMonitorList == null)
            {
                customMonitorList = new List<ICustomMonitorData>();
            }

            // Adding a set whose name already exists replaces that entry, keeping its position.
            if (GetCustomMonitorDataIndex(customMonitorData.CustomName) >= 0)
            {
                SetCustomMonitorData(customMonitorData);
            }
            else
                customMonitorList.Add(customMonitorData);

        }
        public int GetCustomMonitorDataIndex(string strName)
        {
            int iCount = customMonitorList.Count;
            for (int i = 0; i < iCount; i++)
            {
                ICustomMonitorData pMon = customMonitorList[i];
                if (pMon != null && pMon.CustomName == strName)
                    return i;
            }
            return (-1);
        }
        /// <summary>
        /// Replaces the Custom Monitor with the same name in the list.
        /// </summary>
        /// <param name="customMonitorData">Custom Monitor</param>
        /// <returns>true if Custom Monitor is replaced, otherwise false</returns>
        public bool SetCustomMonitorData(ICustomMonitorData customMonitorData)
        {
            int iCount = customMonitorList.Count;
            for (int i = 0; i < iCount; i++)
            {
                if (customMonitorList[i].CustomName == customMonitorData.CustomName)
                {
                    customMonitorList[i] = customMonitorData;
                    return (true);
                }
            }
            return (false);
        }

        public bool SetCustomMonitorData(int listIndex, ICustomMonitorData customMonitorData)
        {
            // The bounds checks here and in GetCustomMonitorData differ: this one lets index 64
            // through while that one rejects it.
            if (listIndex < 0 || listIndex >= customMonitorList.Count || listIndex > 64)      //KCMon.count=64
                return false;
            customMonitorList[listIndex] = customMonitorData;
            return true;
        }

        /// <summary>
        /// Gets Custom Monitor Data for List index. Returns null if the index is greater than Count.
        /// </summary>
        /// <param name="listIndex">List Index</param>
        /// <returns>Custom Monitor</returns>
        public ICustomMonitorData GetCustomMonitorData(int listIndex)
        {
            if (listIndex < 0 || listIndex >= customMonitorList.Count || listIndex >= 64)      //KCMon.count=64
                return null;
            return customMonitorList[listIndex];
        }

        /// <summary>
        /// Gets Custom Monitor given a Custom name.
        /// </summary>
        /// <param name="customName">Custom Monitor name</param>
        /// <returns>Custom Monitor</returns>
        public ICustomMonitorData GetCustomMonitorData(string customName)
        {
            int iCount = customMonitorList.Count;
            for (int i = 0; i < iCount; i++)
            {
                ICustomMonitorData custMon = customMonitorList[i];
                if (custMon != null && custMon.CustomName == customName)
                {
                    return custMon;
                }
            }
            return null;
        }

        /// <summary>
        /// Deletes Custom Monitor in the List.
        /// </summary>
        /// <param name="customFileName">Custom Monitor name</param>
        public void DeleteCustomMonitorData(string customFileName)
        {
            int iCount = customMonitorList.Count;
            for (int iCounter = 0; iCounter < iCount; iCounter++)
            {
                if (customMonitorList[iCounter].CustomName == customFileName)
                {
                    customMonitorList.RemoveAt(iCounter);
                    break;
                }
            }
        }

        /// <summary>
        /// Deletes all Custom Monitors.
        /// </summary>
        public void DeleteAllCustomMonitorData()
        {
            int iCount = customMonitorList.Count;
            for (int iCounter = 0; iCounter < iCount; iCounter++)
            {
                customMonitorList.RemoveAt(0);
            }
        }

        /// <summary>
        /// Returns the size of the Custom Monitor Download data
        /// </summary>
        /// <param name="pSymbolTable">Pointer to Symbol Table. Allocation No would be returned based on the Operand Symbol. If Custom Monitor is displaying the allocation number, the allocation number would remain unaffected.
        ///If Custom Monitor is displaying the symbol, the allocation number for the symbol would be returned.</param>
        /// <returns>Size of the data: 2 + the sizes of all Custom Monitors, or 0 if the list is empty</returns>
        public int GetSizeForCommentDownload(ISymbolTable pSymbolTable)
        {
            if (Count == 0) return 0;

            // The header is the mode keyword byte 3, which GetBinaryDataForCommentDownload writes,
            // followed by the count byte.
            int iCommSize = 2;//1 Custom Comment Mode Keyword + 1 Custom Monitor Count
            for (int i = 0; i < Count; ++i)
            {
                iCommSize += customMonitorList[i].GetSizeForCommentDownload(pSymbolTable);
            }

            return iCommSize;
        }
        /// <summary>
        /// Gets No. of Custom Monitors in the List.
        /// </summary>
        /// <returns>Count of Custom Monitors</returns>
        public int Count
        {
            get
            {
                return customMonitorList.Count;
            }
        }

        public void GetBinaryDataForCommentDownload(ArrayList binaryData, ISymbolTable symbolTable)
        {
            // With an empty list nothing is written, matching the size of 0 reported for an empty
            // list.
            if (0 == customMonitorList.Count) return;
            
            // The value 3 is added boxed as an int, not as a byte, unlike the count that follows.
            binaryData.Add(3);
            int iCount = customMonitorList.Count;
            // The set count is one byte, so more than 255 sets would wrap.
            binaryData.Add((byte)iCount);
            for (int i = 0; i < iCount; i++)
            {
                customMonitorList[i].GetBinaryDataForCommentDownload(binaryData, symbolTable);
            }
            return;
        }

        /// <summary>
        /// Reads back the layout written by GetBinaryDataForCommentDownload, starting after the
        /// mode byte and advancing index past every byte it consumes. Decoded sets are appended to
        /// the existing list, not merged by name.
        /// </summary>
        public void SetSymbolsOfDownloadedData(List<byte> binary_data, ref int index, ISymbolTable symbolTable)
        {
            int iCount = binary_data[index++];
            for (int i = 0; i < iCount; ++i)
            {
                ICustomMonitorData pMon = new CustomMonitorData();
                byte[] arMonName = null;
                byte iLen = binary_data[index++];
                arMonName = new byte[iLen];
                for (int j = 0; j < iLen; ++j)
                {
                    arMonName[j] = binary_data[index++];
                }
                // The name is decoded with the file encoding, while the writer encodes it as
                // UTF-8; they agree only when the file encoding is UTF-8.
                pMon.CustomName = WindLDR.Globals.Objects.GlobalObjects.FileEncoding.GetString(arMonName);
                byte iLimit = binary_data[index++];
                for (int j = 0; j < iLimit; ++j)
                {
                    byte iType = binary_data[index++];
                    byte bAddress = binary_data[index++];
                    string devTyp;
                    bool bBit = false;
                    // Only the low nibble selects the device type; the high nibble holds the bit
                    // number, used only for the bit variants 0x07 and 0x09.
                    switch (bAddress & 0x0F)
                    {
                        case 0x00://eInputRelay 
                        case 0x0A://eBcdRegister  
                        case 0x0B://eSpecial1
                        case 0x0C://eSpecial2
                        case 0x0D://eSpecial3
                            devTyp = "I";
                            break;
                        case 0x01://eOutputRelay
                            devTyp = "Q";
                            break;
                        case 0x02://eInternalRelay  
                            devTyp = "M";
                            break;
                        case 0x03://eSpecialInternalRelaySteadyTime  
                            devTyp = "R";
                            break;
                        case 0x04://eTimerCount  
                            devTyp = "T";
                            break;
                        case 0x05://eTimerValue  
                            devTyp = "C";
                            break;
                        case 0x06://eRegister  
                            devTyp = "D";
                            break;
                        case 0x07://eRegisterBit
                            bBit = true;
                            devTyp = "D";
                            break;
                        case 0x08://eRegisterLong  
                            devTyp = "L";
                            break;
                        case 0x09://eRegisterLongBit  
                            bBit = true;
                            devTyp = "L";
                            break;
                        case 0x0E:// SpecialInternalRelayInput
                            devTyp = "B";
                            break;
                        default://SpecialInternalRelayOutput
                            devTyp = "AI";
                            break;
                    } // switch (bAddress & 0x0F)
                    byte b0__NbAdd = binary_data[index++];
                    byte b1__NbAdd = binary_data[index++];
                    // Little-endian 16-bit device number, for example bytes 0x34 0x12 give 0x1234
                    // = 4660.
                    uint devnum = ((uint)b1__NbAdd << 8 & 0xFF00) | ((uint)b0__NbAdd & 0xFF);
                    string sDevice = devTyp + devnum.ToString();
                    sDevice = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(sDevice);
                    if (bBit)
                    {
                        sDevice += '.' + string.Format("{0}", ((bAddress >> 4) & 0x0F));
                    }
                    pMon.SetAllocationNo(j, sDevice);
                    // Only the low nibble of the stored monitor type is kept.
                    pMon.SetMonitorType(j, iType & 0x0F);
                }
                // Slots beyond the received record count are cleared so they never hold stale
                // data; 30 matches maximumNumberOfDataRecords.
                for (byte j = iLimit; j < 30; ++j)
                {
                    pMon.SetAllocationNo(j, string.Empty);
                    pMon.SetMonitorType(j, 0);
                }
                customMonitorList.Add(pMon);
            }
        }

        public bool CompareTo(ICustomMonitorDataList otherCustomMonitorDataList)
        {
            if (customMonitorList.Count != otherCustomMonitorDataList.Count) return false;
            for (int i = 0; i < customMonitorList.Count; ++i)
            {
                // Comparison is by position, so the same sets in a different order compare
                // unequal.
                if (!customMonitorList[i].CompareTo(otherCustomMonitorDataList[i])) return false;
            }
            return true;
        }

        private List<ICustomMonitorData> customMonitorList;
    };

}
