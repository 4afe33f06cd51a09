/*
 * Keeps the cross-reference rows for one chosen device in two DataTables: a ladder table for
 * references of program type 2 and a screen table for all other types. Initialize registers both
 * tables and builds their columns, and the row writers fill those columns by position.
 * SetActiveDevice parses an allocation string into a device property, a word counter, a bit
 * counter and an optional index-register number, all held in private fields. AdjustOperand steps
 * those counters up or down, rebuilds the address text and looks it up in Devices.
 * DisplayCRWInformation clears both tables, gathers, sorts and writes the references of one
 * device.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml;

using Data.Gradual;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;

using Multilang = Common.Multilang;

namespace Data.Core
{
    /// <summary>
    /// The overrides of the base Document that only call base are kept as-is; the state this class
    /// adds is the active device position (property, word, bit and index register) plus the two
    /// tables.
    /// </summary>
    public class CRefDocument : Document
    {

        /// <summary>
        /// Stays null until a device type is found; while it is null, AdjustOperand and
        /// AdjustDeviceCounter return without doing anything.
        /// </summary>
        private IDeviceProperty devProp = null;
        /// <summary>
        /// Word number of the active device. Grad.Inc and Grad.Dec take it by ref, so
        /// AdjustDeviceCounter uses the field rather than the property.
        /// </summary>
        private uint devCounter = 0;
        /// <summary>
        /// -1 means a bit device shown without a bit suffix, -2 means a word device, and 0 to 15 is
        /// the bit number written after the dot.
        /// </summary>
        private int devBitCounter = -1;
        /// <summary>
        /// -1 means no index register; otherwise it holds the P number, from 0 to 15, that is
        /// appended as ":Pnn".
        /// </summary>
        private int devIndirectionCounter = ACTIVE_DEVICE_INDIRECTION_NOUSE;
        private static readonly int ACTIVE_DEVICE_INDIRECTION_NOUSE = -1;    // 未使用
        private static readonly int ACTIVE_DEVICE_INDIRECTION_MINNO = 0;     // インデックスレジスタ番号（最小値)
        /// <summary>
        /// Together with MINNO this bounds the P number. Stepping past either end wraps to the
        /// other end and moves the word counter.
        /// </summary>
        private static readonly int ACTIVE_DEVICE_INDIRECTION_MAXNO = 15;    // インデックスレジスタ番号（最大値)

        /// <summary>
        /// ラダープログラムの種別
        /// </summary>
        private const uint PROGRAM_TYPE_LADDER = 2u;

        /// <summary>
        /// クロスリファレンスWNVの情報を格納したテーブル
        /// </summary>
        private DataTable wnvcrefTable = new System.Data.DataTable("WNV_CROSSREFERENCE");

        /// <summary>
        /// クロスリファレンスLDRの情報を格納したテーブル
        /// </summary>
        private DataTable ldrcrefTable = new System.Data.DataTable("LDR_CROSSREFERENCE");
        
        #region Properties
        /// <summary>
        /// Also set from outside. AdjustOperand builds addresses from whatever property is held
        /// here.
        /// </summary>
        public IDeviceProperty ActiveDevProp
        {
            get { return devProp; }
            set { devProp = value; }
        }

        private uint ActiveDeviceCounter
        {
            get { return devCounter; }
            set { devCounter = value; }
        }

        private int ActiveDeviceBitCounter
        {
            get { return devBitCounter; }
            set { devBitCounter = value; }
        }

        private int ActiveDeviceIndirectionCounter
        {
            get { return devIndirectionCounter; }
            set { devIndirectionCounter = value; }
        }

        /// <summary>
        /// Columns come from CreateCRefTableSchema, and rows come from the AddCrossReference
        /// writers and SetActiveABDevice.
        /// </summary>
        public DataTable WNVCRefTable
        {
            get { return wnvcrefTable; }
        }

        public DataTable LDRCRefTable
        {
            get { return ldrcrefTable; }
        }

        #endregion Properties       
        #region Constructors
        public CRefDocument(ProgramFile prgFile, DocumentManager docMgr) : base(prgFile, docMgr)
        {
        }
        #endregion
        #region Methods

        /// <summary>
        /// Both tables must be registered and given their columns before any row is written,
        /// because the writers address columns by index. Writing past the column count throws.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            
            dataTables.Add(WNVCRefTable.TableName, WNVCRefTable);
            dataTables.Add(LDRCRefTable.TableName, LDRCRefTable);
            // Builds five screen columns and fifteen ladder columns.
            CreateCRefTableSchema();

        }

        public override void Activate()
        {
            base.Activate();
        }

        /// <summary>
        /// Only rows are removed. The columns stay, so the tables can be refilled without building
        /// the schema again.
        /// </summary>
        public override void ClearDataTables()
        {
            WNVCRefTable.Clear();
            LDRCRefTable.Clear();
        }

        /// <summary>
        /// Writes nothing and always reports success.
        /// </summary>
        public override bool Save(string path)
        {
            // For cross reference generation no such saving required
            return true;
        }

        public override IDevice_CrossREF UpdateDevice(IDevice_CrossREF ChangedDevice)
        {
            return base.UpdateDevice(ChangedDevice);
        }

        public override void UpdateTag(IDevice_CrossREF device)
        {
            base.UpdateTag(device);
        }      
        
        /// <summary>
        /// データテーブルにクロスリファレンスを追加する
        /// </summary>
        /// <param name="activeDevice"></param>
        private void AddCrossReference(IDevice_CrossREF activeDevice)
        {
            // Any exception while writing rows is discarded. Rows added before the failure stay in
            // the tables.
            try
            {
                // A null device, for example from a failed AdjustOperand or a failed cast, adds
                // nothing.
                if (activeDevice == null)
                    return;

                // データテーブルにクロスリファレンスを追加する。
                AddCrossReferenceToDataTable(activeDevice);

            }
            catch 
            {
            }

        }

        /// <summary>
        /// データテーブルにクロスリファレンスを追加する。
        /// </summary>
        /// <param name="activeDevice"></param>
        private void AddCrossReferenceToDataTable(IDevice_CrossREF activeDevice)
        {
            // Every item in the device's CrossRefList becomes exactly one row, in list order, in
            // one of the two tables.
            DataRow row = null;
            int columnIndex = 0;
            // Type 2 rows go to the ladder table and every other type goes to the screen table.
            // Values are written by position, so the order here must match the column order in
            // CreateCRefTableSchema; the screen table takes the first five of them.
            foreach (CrossReference_CrossREF item in activeDevice.CrossRefList)
            {
                // Reset for each item, so every row is filled from column 0 upward.
                columnIndex = 0;
                if (item.Type == PROGRAM_TYPE_LADDER)
                {
                    row = ldrcrefTable.NewRow();
                    row[0] = (activeDevice.DevProp != null) ? activeDevice.DevProp.Symbol : string.Empty;
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.ProgramID);
                    row[columnIndex++] = item.ProgramName;
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.Rung);
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.Line);
                    row[columnIndex++] = item.Symbol;
                    row[columnIndex++] = item.Operand;
                    row[columnIndex++] = item.DataType;
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.Rep);
                    row[columnIndex++] = item.Commented;
                    // X and Y are joined into the single POINT column.
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToStringFromPoint(item.PointX, item.PointY);
                    row[columnIndex++] = item.fbdPrgramName;
                    row[columnIndex++] = item.blockType;
                    row[columnIndex++] = item.fbdDeviceAddress;
                    row[columnIndex++] = item.parameterName;
                    row[columnIndex++] = item.fbdDataType;
                    ldrcrefTable.Rows.Add(row);
                }
                else
                {
                    // The five values land in the screen columns in schema order. ProgramID goes
                    // to the first column, ProgramName to the second, Rung to the third, Line to
                    // the fourth and Symbol to the fifth.
                    row = wnvcrefTable.NewRow();
                    row[0] = (activeDevice.DevProp != null) ? activeDevice.DevProp.Symbol : string.Empty;
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.ProgramID);
                    row[columnIndex++] = item.ProgramName;
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.Rung);
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.Line);
                    row[columnIndex++] = item.Symbol;
                    wnvcrefTable.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// データテーブルにクロスリファレンスを追加する。
        /// </summary>
        /// <param name="activeDevice"></param>
        /// <param name="listCrossRef">ソートされたクロスリファレンスリスト</param>
        private void AddCrossReference(IDevice_CrossREF activeDevice, List<CrossReference_CrossREF> listCrossRef)
        {
            // Same row layout as AddCrossReferenceToDataTable, but it walks the list given by the
            // caller, which DisplayCRWInformation has sorted, instead of the device's own list.
            // There is no null check or try here, so a null activeDevice throws to the caller.
            DataRow row = null;
            int columnIndex = 0;
            foreach (CrossReference_CrossREF item in listCrossRef)
            {
                columnIndex = 0;
                if (item.Type == PROGRAM_TYPE_LADDER)
                {
                    row = ldrcrefTable.NewRow();
                    row[0] = (activeDevice.DevProp != null) ? activeDevice.DevProp.Symbol : string.Empty;
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.ProgramID);
                    row[columnIndex++] = item.ProgramName;
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.Rung);
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.Line);
                    row[columnIndex++] = item.Symbol;
                    row[columnIndex++] = item.Operand;
                    row[columnIndex++] = item.DataType;
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.Rep);
                    row[columnIndex++] = item.Commented;
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToStringFromPoint(item.PointX, item.PointY);
                    row[columnIndex++] = item.fbdPrgramName;
                    row[columnIndex++] = item.blockType;
                    row[columnIndex++] = item.fbdDeviceAddress;
                    row[columnIndex++] = item.parameterName;
                    row[columnIndex++] = item.fbdDataType;
                    ldrcrefTable.Rows.Add(row);
                }
                else
                {
                    row = wnvcrefTable.NewRow();
                    row[0] = (activeDevice.DevProp != null) ? activeDevice.DevProp.Symbol : string.Empty;
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.ProgramID);
                    row[columnIndex++] = item.ProgramName;
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.Rung);
                    row[columnIndex++] = CrossReferenceGlobalFunctions.ConvertToString(item.Line);
                    row[columnIndex++] = item.Symbol;
                    wnvcrefTable.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Each CrossReference child element becomes one screen row. Its ScreenType, ScreenNo,
        /// PartName and ObjectNo children fill the columns in the order they appear in the XML, not
        /// by their names. Any other child elements are skipped, and the fifth column is left
        /// empty.
        /// </summary>
        public override void SetActiveABDevice(XmlNode node)
        {
            try
            {
                DataRow row = null;
                foreach (XmlNode item in node.ChildNodes)
                {
                    int columnIndex = 0;
                    if (item.Name == "CrossReference")
                    {
                        row = wnvcrefTable.NewRow();
                        foreach (XmlNode temp in item.ChildNodes)
                        {
                            if (temp.Name == "ScreenType" ||
                                temp.Name == "ScreenNo" ||
                                temp.Name == "PartName" ||
                                temp.Name == "ObjectNo")
                            {
                                row[columnIndex++] = temp.InnerText;
                            }
                        }
                        wnvcrefTable.Rows.Add(row);
                    }
                    if (item.Name == "Device")
                    {
                        // Elements after the first Device element are not read. Any exception,
                        // such as more matching children than columns, ends the scan silently, and
                        // rows already added stay.
                        break;
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Wraps the given tag file in a new TagFile built from it, lets the base read it, and then
        /// has a TagReader fill Devices using this document and its manager.
        /// </summary>
        public override void ReadAssociatedTagFile(TagFile tagFile)
        {
            TagFile prgFile = new TagFile(tagFile);
            base.ReadAssociatedTagFile(prgFile);
            TagReader reader = new TagReader(prgFile);
            reader.ReadAssociatedTagData(Devices, true, DocMgr, this);
        }

        public override void AssociateTagFile(TagFile tagFile)
        {
            base.AssociateTagFile(tagFile);
        }

        /// <summary>
        /// AllocationNoから、ActiveDeviceを取得する。
        /// </summary>
        /// <param name="AllocationNo"></param>
        public override void SetActiveDevice(string AllocationNo)
        {
            // Example: with symbol "D", "D100" gives the counter text "100" and a bit counter of
            // -2 for a word device. "M10.05" with symbol "M" gives "10" and bit 5. If no property
            // is found, nothing changes.
            string device = string.Empty;

            IDeviceProperty DevProperty = DocMgr.GetDeviceProperty(DocMgr.ActiveDocument, AllocationNo, false);
            if (DevProperty != null)
            {
                ActiveDevProp = DevProperty;
                string strBitCounter = string.Empty;

                if (!AllocationNo.Contains("."))
                {

                    // Everything after the first occurrence of the symbol is the number, so a
                    // prefix before the symbol is dropped too.
                    device = AllocationNo.Substring(AllocationNo.IndexOf(devProp.Symbol) + devProp.Symbol.Length);

                    if (ActiveDevProp.IsBit)
                        ActiveDeviceBitCounter = -1;
                    else
                        ActiveDeviceBitCounter = -2;
                }
                else
                {
                    // The offset is measured on the whole string but applied to the part before
                    // the dot. This gives the same cut, because the symbol comes before the dot.
                    device = AllocationNo.Split('.').GetValue(0).ToString().Substring(AllocationNo.IndexOf(devProp.Symbol) + devProp.Symbol.Length);
                    strBitCounter = AllocationNo.Split('.').GetValue(1).ToString();
                    // Text after the dot that is not numeric throws FormatException. Nothing
                    // catches it here.
                    ActiveDeviceBitCounter = int.Parse(strBitCounter);
                }

                // GetDeviceCounter already stores the counter and sets the index-register counter;
                // this line assigns the same value again.
                ActiveDeviceCounter = GetDeviceCounter(device);
            }
        }

        /// <summary>
        /// 指定したデバイスを有効デバイスにします
        /// </summary>
        /// <param name="dev"></param>
        public override void SetActiveDevice(Device_CrossREF dev)
        {
            // The property is cleared first, so any early return leaves no active property, and
            // AdjustOperand then returns null.
            IDeviceProperty property = null;
            ActiveDevProp = property;
            string device = string.Empty;
            string strBitCounter = string.Empty;

            // Unallocated or out-of-range devices have no address to parse. They become active as
            // they are, and their references are written straight away.
            if (dev.DeviceType == Multilang.ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME") ||
                dev.DeviceType == Multilang.ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE"))
            {
                ActiveDevice = dev;
                AddCrossReference(dev as IDevice_CrossREF);
                return;
            }

            // An unknown device type leaves ActiveDevice unchanged and writes no rows.
            if (!DeviceProperties.TryGetValue(dev.DeviceType, out property))
                return;

            ActiveDevProp = property;

            // With an empty AllocationNo, only the property is set. The counters, ActiveDevice and
            // the tables stay as they were.
            if (!String.IsNullOrEmpty(dev.AllocationNo))
            {
                if (!dev.AllocationNo.Contains("."))
                {
                    // Same cut as in the string overload, for example "X1F" with symbol "X" gives
                    // "1F".
                    device = dev.AllocationNo.Substring(dev.AllocationNo.IndexOf(property.Symbol) + property.Symbol.Length);
                    if (ActiveDevProp.IsBit)
                        ActiveDeviceBitCounter = -1;
                    else
                        ActiveDeviceBitCounter = -2;
                }
                else
                {
                    device = dev.AllocationNo.Split('.').GetValue(0).ToString().Substring(dev.AllocationNo.IndexOf(property.Symbol) + property.Symbol.Length);
                    // Substring(0) keeps the whole text after the dot, so "10.05" gives "05",
                    // which parses to 5.
                    strBitCounter = dev.AllocationNo.Split('.').GetValue(1).ToString().Substring(0);

                    ActiveDeviceBitCounter = int.Parse(strBitCounter);
                }

                // The counter text is trimmed before GetDeviceCounter parses it.
                ActiveDeviceCounter = GetDeviceCounter(device.Trim());
                ActiveDevice = dev;
                // Rebuilds the address from the parsed counters and swaps in the Devices entry
                // with that key, or a new device if there is none. If AdjustOperand fails it
                // returns null, and AddCrossReference then adds nothing.
                ActiveDevice = AdjustOperand(StepOperand.Current);
                AddCrossReference(ActiveDevice as IDevice_CrossREF);
            }
        }

        /// <summary>
        /// 指定されたデバイスからカウンターを取得する
        /// デバイスが16進の場合は、カウンターを変換した値の取得
        /// </summary>
        /// <param name="device"></param>
        private uint GetDeviceCounter(string device)
        {
            // A gradual of "16" means the number is hexadecimal and cannot carry an index
            // register. Otherwise ":" marks an index register, and plain text is read as decimal.
            // Unparseable or negative text throws to the caller.
            if (ActiveDevProp.GetGradual().ToString() == "16")
            {
                // Example: "00A" becomes "A", which is 10. "000" becomes empty and is reset to "0"
                // below, so UInt32.Parse still gets a digit.
                device = device.TrimStart('0');
                if (device == "")
                {
                    device = "0";   // 最後の桁が0のデバイスが登録された場合
                }
                ActiveDeviceCounter = UInt32.Parse(device, NumberStyles.AllowHexSpecifier);
                ActiveDeviceIndirectionCounter = ACTIVE_DEVICE_INDIRECTION_NOUSE;               //デバイスがHexの場合にはインデックスレジスタをサポートしない
            }
            else if (device.Contains(":"))
            {
                // インデックスレジスタ番号付きのデバイスの場合
                ActiveDeviceCounter = UInt32.Parse(device.Split(':').GetValue(0).ToString());
                // Example: "10:P03" gives counter 10, and "P03" without its leading letter gives
                // index register 3.
                ActiveDeviceIndirectionCounter = int.Parse(device.Split(':').GetValue(1).ToString().Substring(1));
            }
            else
            {
                // Leading zeros are accepted, so "0100" gives 100.
                ActiveDeviceCounter = UInt32.Parse(device);
                ActiveDeviceIndirectionCounter = ACTIVE_DEVICE_INDIRECTION_NOUSE;
            }

            return ActiveDeviceCounter;
        }

        public UInt32 ConvertHexCounter(UInt32 b_Data)
        {
            // Reads the hexadecimal digits of the value as decimal, for example 16 gives "10",
            // which is 10.
            UInt32 result = UInt32.Parse(string.Format("{0:X}", int.Parse(b_Data.ToString())));
            return result;
        }

        /// <summary>
        /// The base records the new device first. Then rows are appended for every reference in its
        /// list, not only the new one.
        /// </summary>
        public override void AddCrossRef(Device_CrossREF Addeddevice)
        {
            base.AddCrossRef(Addeddevice);
            AddCrossReference(Addeddevice as IDevice_CrossREF);
        }

        /// <summary>
        /// Only the base update and UpdateDevice run here; the tables are not rebuilt.
        /// </summary>
        public override void UpdateCrossRef(Device_CrossREF Addeddevice, CrossReference_CrossREF oldCrossRef)
        {
            base.UpdateCrossRef(Addeddevice, oldCrossRef);
            UpdateDevice(Addeddevice);
        }

        /// <summary>
        /// As with an update, the rows already in the tables are left as they are.
        /// </summary>
        public override void RemoveCrossRef(Device_CrossREF Addeddevice, CrossReference_CrossREF oldCrossRef)
        {
            base.RemoveCrossRef(Addeddevice, oldCrossRef);
            UpdateDevice(Addeddevice);
        }
        #region Put this function in childclass. For CRef Document
        /// <summary>
        /// クロスリファレンスデータテーブルのスキーマを作成する。
        /// </summary>
        private void CreateCRefTableSchema()
        {
            //Columns( SCREEN_TYPE, SCREEN_NO, OBJECT_NO, PART_NAME, SETTING_NAME ) for WNV
            WNVCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("SCREEN_TYPE_0"), typeof(String));
            // Screen columns follow the order in the comment above, which is the order the row
            // writers fill them.
            WNVCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("SCREEN_NO_0"), typeof(String));
            WNVCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("OBJECT_NO_0"), typeof(String));
            WNVCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("PART_NAME_0"), typeof(String));
            WNVCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("SETTING_NAME_0"), typeof(String));
            
            //Columns( PGM_ID, PGM_NAME, RUNG, LINE, SYMBOL, OPERAND, DATA_TYPE, REPETITION_ADDRESS, COMMENTED, POINT, FBD... ) for LDR
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("PROGRAM_ID"), typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("PROGRAM_NAME"), typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("RUNG_0"), typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("LINE_0"), typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("SYMBOL_0"), typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("OPERAND_0"), typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("DATA_TYPE_0"), typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("REPEAT_0"), typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("COMMENTED_0"), typeof(String));
            // This column name comes from a shared constant rather than the resource strings.
            LDRCRefTable.Columns.Add(Common.Defines.LDRCROSSSECTION.POINT, typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("FBD_PROGRAM_NAME"), typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("BLOCKTYPE_0"), typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("FBD_DEVICE_ADDRESS_0"), typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("PARAMETER_0"), typeof(String));
            LDRCRefTable.Columns.Add(Multilang.ResourceManager.Instance.GetString("FBD_DATA_TYPE_0"), typeof(String));

        }

        /// <summary>
        /// Moves the active address one step. Example for a bit device going up: M10 (bit -1)
        /// becomes M10.00, then M10.01 and so on to M10.15, then M11 with bit -1. Going down
        /// reverses this: M11 becomes M10.15, which counts down to M10.00 and then M10.
        /// </summary>
        private void AdjustDeviceCounter(bool bIncrement)
        {
            if (ActiveDevProp == null) 
                return;

            // A new stepping object is created for each call, chosen from the active property.
            Grad gradual = GradualFactory.GetGradual(ActiveDevProp);

            if (bIncrement)
            {
                // With an index register, P0 to P14 only advance the P number. At P15, or any
                // value out of range, it wraps to P0 and the word moves, for example D10:P15
                // becomes D11:P00.
                if (ActiveDeviceIndirectionCounter != ACTIVE_DEVICE_INDIRECTION_NOUSE)
                {
                    // インデックスレジスタ対応デバイスの場合
                    if (ActiveDeviceIndirectionCounter < ACTIVE_DEVICE_INDIRECTION_MAXNO &&
                        ActiveDeviceIndirectionCounter >= ACTIVE_DEVICE_INDIRECTION_MINNO)
                    {
                        ActiveDeviceIndirectionCounter++;
                    }
                    else
                    {
                        ActiveDeviceIndirectionCounter = ACTIVE_DEVICE_INDIRECTION_MINNO;
                        gradual.Inc(ref devCounter, ActiveDevProp);
                    }
                }
                else
                {
                    // Word devices only move the word; their bit counter stays at -2.
                    if (!ActiveDevProp.IsBit)
                    {
                        gradual.Inc(ref devCounter, ActiveDevProp);
                    }
                    else
                    {
                        // A bare bit address first gains bit 0, so the word itself is followed by
                        // its bit 00.
                        if (devBitCounter == -1)
                        {
                            devBitCounter = 0;
                        }
                        else
                        {
                            // The else branch is taken at bit 15.
                            if (devBitCounter < 15 & devBitCounter >= 0)
                            {
                                devBitCounter++;
                            }
                            else
                            {
                                // The bit is reset to -1 only if the word actually moved. If Inc
                                // leaves the counter unchanged, it stays at bit 15.
                                uint DevCounterbeform = devCounter;
                                gradual.Inc(ref devCounter, ActiveDevProp);
                                if (DevCounterbeform != devCounter)
                                    devBitCounter = -1;
                            }
                        }
                    }
                }
            }
            else
            {
                // Going down, P1 to P15 only decrease the P number. P0 wraps to P15 and moves the
                // word down.
                if (ActiveDeviceIndirectionCounter != ACTIVE_DEVICE_INDIRECTION_NOUSE)
                {
                    // インデックスレジスタ対応デバイスの場合
                    if (ActiveDeviceIndirectionCounter > ACTIVE_DEVICE_INDIRECTION_MINNO &&
                        ActiveDeviceIndirectionCounter <= ACTIVE_DEVICE_INDIRECTION_MAXNO)
                    {
                        ActiveDeviceIndirectionCounter--;
                    }
                    else
                    {
                        ActiveDeviceIndirectionCounter = ACTIVE_DEVICE_INDIRECTION_MAXNO;
                        gradual.Dec(ref devCounter, ActiveDevProp);
                    }
                }
                else
                {
                    if (!ActiveDevProp.IsBit)
                    {
                        gradual.Dec(ref devCounter, ActiveDevProp);
                    }
                    else
                    {
                        // From a bare address the word moves down first and, if it changed, the
                        // bit goes to 15. So M11 becomes M10.15.
                        if (devBitCounter == -1)
                        {
                            uint DevCounterbeform = devCounter;
                            gradual.Dec(ref devCounter, ActiveDevProp);
                            if (DevCounterbeform != devCounter)
                                devBitCounter = 15;
                        }
                        else if (devBitCounter > 0 && devBitCounter <= 15)
                        {
                            // Bits 1 to 15 count down. Bit 0, handled next, turns back into the
                            // bare word address.
                            devBitCounter--;
                        }
                        else
                        {
                            // Example: M10.00 becomes M10 with bit -1.
                            devBitCounter = -1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 各アドレスを構築
        /// </summary>
        /// <param name="Adjust"></param>
        /// <returns></returns>
        public override Device_CrossREF AdjustOperand(StepOperand Adjust)
        {
            // Without an active property, no address can be built.
            if (ActiveDevProp == null) 
                return null;

            string device = string.Empty;

            try
            {
                // Current rebuilds the address without moving any counter.
                if (Adjust != StepOperand.Current)
                {
                    AdjustDeviceCounter(Adjust == StepOperand.Increment);
                }

                // The suffix test in each case groups as (word and -2) or (bit and -1) or index
                // register in use. So an index register always drops the ".nn" bit suffix.
                switch (ActiveDevProp.Gradual)
                {
                    // These two gradual names pad the number as decimal with no separator.
                    // Example: symbol "D", Digit 4, counter 12 gives "D0012", and with bit 3 gives
                    // "D0012.03".
                    case "TalviNiaDecimal":
                    case "TalviNiaOctet":
                        {
                            if (!ActiveDevProp.IsBit && ActiveDeviceBitCounter == -2 ||
                                (ActiveDevProp.IsBit && ActiveDeviceBitCounter == -1 || ActiveDeviceIndirectionCounter != ACTIVE_DEVICE_INDIRECTION_NOUSE))
                            {
                                device = string.Format("{0}{1:D" + ActiveDevProp.Digit + "}", ActiveDevProp.Symbol, ActiveDeviceCounter);
                            }
                            else
                            {
                                device = string.Format("{0}{1:D" + ActiveDevProp.Digit + "}", ActiveDevProp.Symbol, ActiveDeviceCounter) +
                                            string.Format(".{0:D2}", ActiveDeviceBitCounter);
                            }
                            break;
                        }
                    case "i8":
                        {
                            if (!ActiveDevProp.IsBit && ActiveDeviceBitCounter == -2 ||
                                (ActiveDevProp.IsBit && ActiveDeviceBitCounter == -1 || ActiveDeviceIndirectionCounter != ACTIVE_DEVICE_INDIRECTION_NOUSE))
                            {
                                device = FormatDeviceAddress(ActiveDevProp, ActiveDeviceCounter, (int)ActiveDevProp.Digit);
                            }
                            else
                            {
                                device = FormatDeviceAddress(ActiveDevProp, ActiveDeviceCounter, (int)ActiveDevProp.Digit) +
                                            string.Format(".{0:D2}", ActiveDeviceBitCounter);
                            }
                            break;
                        }
                    // FormatDeviceAddress adds the property's separator and uses hexadecimal when
                    // the gradual is "16".
                    default:
                        {
                            if (!ActiveDevProp.IsBit && ActiveDeviceBitCounter == -2 ||
                                (ActiveDevProp.IsBit && ActiveDeviceBitCounter == -1 || ActiveDeviceIndirectionCounter != ACTIVE_DEVICE_INDIRECTION_NOUSE))
                            {
                                device = FormatDeviceAddress(ActiveDevProp, ActiveDeviceCounter, (int)ActiveDevProp.Digit);
                            }
                            else
                            {
                                device = FormatDeviceAddress(ActiveDevProp, ActiveDeviceCounter, (int)ActiveDevProp.Digit) +
                                            string.Format(".{0:D2}", ActiveDeviceBitCounter);
                            }
                            break;
                        }
                }

                //インデックスレジスタ対応デバイスの場合
                if (ActiveDeviceIndirectionCounter != ACTIVE_DEVICE_INDIRECTION_NOUSE)
                {
                    // Example: "D0010" with register 3 gives "D0010:P03".
                    device = string.Format("{0}:P{1:00}", device, ActiveDeviceIndirectionCounter);
                }
                IDevice_CrossREF temp = null;

                // The lookup ignores spaces. On a miss, a new device keyed by the formatted text,
                // with spaces kept, is built, and it takes its file names from the active
                // document's program file.
                if (!Devices.TryGetValue(device.Replace(" ", ""), out temp))
                {
                    temp = new Device_CrossREF(device);

                    temp.Key = device;
                    temp.ProgramFileName = DocMgr.ActiveDocument.PrgFile.Name;
                    temp.TagFileName = DocMgr.ActiveDocument.PrgFile.TagFileName;
                    temp.DevProp = temp.DevProp;

                }

                // If the stored entry is some other IDevice_CrossREF type, the cast gives null.
                return temp as Device_CrossREF;
            }
            catch (Exception)
            {
            }
            // Reached only when stepping, formatting or lookup threw; callers get null.
            return null;
        }

        /// <summary>
        /// 指定されたデバイスプロパティに従ってデバイス名をフォーマットする
        /// </summary>
        /// <param name="DevProp">デバイスプロパティ</param>
        /// <param name="index">アドレス</param>
        /// <param name="digit">デバイス桁数(size)</param>
        /// <returns>フォーマット後の名称</returns>
        private string FormatDeviceAddress(IDeviceProperty DevProp, uint index, int digit)
        {
            // Example: gradual "16", index 26 and digit 4 give "1A" with two zeros of padding, so
            // symbol + separator + "001A". A number longer than digit is kept whole, not cut. The
            // radix comes from ActiveDevProp, while the symbol and separator come from DevProp.
            string strNums = string.Empty;

            if (ActiveDevProp.GetGradual().ToString() == "16")
                strNums = string.Format("{0:X}", index);
            else
                strNums = index.ToString();

            digit -= strNums.Length;
            if (digit < 0)
                digit = 0;

            // Formatting "" with width n gives n spaces, which become n zeros. A width of 0 gives
            // no padding.
            return DevProp.Symbol + DevProp.Seprator + string.Format("{0," + digit + "}", "").Replace(" ", "0") + strNums;
        }

        /// <summary>
        /// クロスリファレンスウインドウに使用するデータテーブルを更新する。
        /// </summary>
        public override void UpdateTable(IDevice_CrossREF device)
        {
            
        }
        
        /// <summary>
        /// クロスリファレンスを表示する。
        /// </summary>        
        public override void DisplayCRWInformation(IDevice_CrossREF device)
        {            
            // device and its Key must not be null; the lookup runs outside the try below.
            IDevice_CrossREF d = null;
            // Both tables are emptied first. If the key is not found, they stay empty.
            LDRCRefTable.Clear();
            WNVCRefTable.Clear();

            // 指定されたデバイスと同じアドレスを持つデバイスの情報を取得する
            if (Devices.TryGetValue(device.Key.Replace(" ", ""), out d))
            {
                // Any failure while gathering or sorting is discarded. Rows written before it
                // stay.
                try
                {
                    // A copy, so the sort below does not reorder the device's own CrossRefList.
                    List<CrossReference_CrossREF> result = new List<CrossReference_CrossREF>();
                    foreach (CrossReference_CrossREF itemcr in d.CrossRefList)
                    {
                        result.Add(itemcr);
                    }

                    string s = d.AllocationNo;
                    // Matches a listed symbol, digits, a colon and P0 to P15, for example
                    // "D100:P15" with DeviceData "D100" and IndexRegister "P15". "D100" has no
                    // register and does not match.
                    const string pattern = @"\A(?<DeviceData>(?:I|Q|M|R|T|TC|TP|C|CC|CP|D)[0-9]{1,}):(?<IndexRegister>P(?:[0-9]|1[0-5]|0[0-9]))$"
                                           ; //インデックスレジスタ対応デバイス
                    var rx
                        = new Regex(pattern,
                            RegexOptions.IgnoreCase
                            | RegexOptions.Compiled
                            | RegexOptions.CultureInvariant
                            );
                    // インデックスレジスタ無しのデバイスの場合は、同じデバイスのインデックスレジスタ付きデバイスを全て取得
                    if (!rx.IsMatch(s))
                    {
                        foreach (KeyValuePair<string, IDevice_CrossREF> pair in Devices)
                        {
                            // Keys are matched case-insensitively, but the group text is then
                            // compared exactly. So "d100:p3" is not gathered for "D100".
                            Match m = rx.Match(pair.Key);
                            if (m.Success)
                            {
                                // Example: for "D100", the references of every key from "D100:P0"
                                // to "D100:P15" present in Devices are added to those of D100.
                                if (m.Groups["DeviceData"].Value == s
                                    || m.Groups["IndexRegister"].Value == s)
                                {
                                    foreach (CrossReference_CrossREF itemcr in pair.Value.CrossRefList)
                                    {
                                        result.Add(itemcr);
                                    }
                                }

                            }
                        }
                    }
                    
                    // ソート
                    Func<string, int> ConvertStrToInt = (str) =>
                    {
                        int n;
                        if (!int.TryParse(str, out n))
                            n = int.MaxValue;
                        return n;
                    };
                    Func<string, Point> ConvertStrToPoint = (str) =>
                    {
                        int n1 = int.MaxValue;
                        int n2 = int.MaxValue;

                        string[] arrStr = str.Split(',');
                        if (arrStr.Length == 2)
                        {
                            n1 = ConvertStrToInt(arrStr[0]);
                            n2 = ConvertStrToInt(arrStr[1]);
                        }
                        return new Point(n1, n2);
                    };
                    // Orders by ProgramID, then Rung, then Line, then PointX, all ascending.
                    // Example: (1,5,2,x3) comes before (1,5,2,x7), which comes before (2,0,0). Y
                    // is not compared, so items equal on all four compare equal, and List.Sort may
                    // leave them in any order.
                    result.Sort((itemA,itemB) =>
                        {
                            int l1 = itemA.ProgramID;
                            int l2 = itemA.Rung;
                            int l3 = itemA.Line;
                            Point l4 = new Point(itemA.PointX, itemA.PointY);
                            int r1 = itemB.ProgramID;
                            int r2 = itemB.Rung;
                            int r3 = itemB.Line;
                            Point r4 = new Point(itemB.PointX, itemB.PointY);

                            if (l1 < r1)
                                return -1;
                            if (l1 > r1)
                                return 1;

                            if (l2 < r2)
                                return -1;
                            if (l2 > r2)
                                return 1;

                            if (l3 < r3)
                                return -1;
                            if (l3 > r3)
                                return 1;

                            if (l4.X < r4.X)
                                return -1;
                            if (l4.X > r4.X)
                                return 1;

                            return 0;
                        });
                    
                    // Each item goes to the ladder or the screen table by its type, keeping the
                    // sorted order within each table.
                    AddCrossReference(d, result);
                }
                catch
                {

                }
            }			
        }

        #endregion

        #endregion
    }

}
