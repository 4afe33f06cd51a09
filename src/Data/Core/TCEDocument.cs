/*
 * Keeps a per-document device table, a DataTable registered in dataTables under "DeviceTable",
 * which is filled on request with the devices of one operand type and kept in step with tag and
 * comment edits. GenerateDevice picks the source: a DummyGradual for unallocated tag names, rows
 * saved in DsDevices for out-of-range entries, or a cached Grad matched by its DeviceProperties
 * display text, which PopulateDevice fills and records as CurrentGrad. UpdateTable(device) then
 * writes a device's tag and comment into its row, but only when CurrentGrad or LastGeneratedDevice
 * shows that the device's type is the one on display. Every refill first swaps the table for an
 * empty clone, so each path stores the new object in dataTables again. The cross-reference methods
 * edit the CrossRefList and Used count of devices held in Devices.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using Data.Gradual;
using Common;
using Common.Multilang; 
using TCE.ICore;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;

namespace Data.Core
{
    public class TCEDocument : Document
    {
        /// <summary>
        /// Grad that last filled DeviceTable through PopulateDevice. UpdateTable compares its
        /// DevProp.Symbol with a device's operand prefix to tell whether that device's row is on
        /// display; it is null until the first PopulateDevice call.
        /// </summary>
        Gradual.Grad currentGrad;

        /// <summary>
        /// Backing table behind DeviceTable. ClearDeviceTable swaps it for an empty clone, so
        /// anything still holding the old reference keeps the old rows; this class stores the new
        /// object in dataTables after each swap.
        /// </summary>
        private DataTable dtGeneric = new DataTable("DeviceTable");

        #region Constructor
        public TCEDocument(ProgramFile programFile, DocumentManager docMgr)
            : base(programFile, docMgr)
        {
        }
        #endregion

        #region Properties

        private DataTable DeviceTable
        {
            get { return dtGeneric; }
            set { dtGeneric = value; }
        }

        /// <summary>
        /// Represent the current position of the Positionable Item
        /// i.e. PositionId is set to SectionId for Ladder, Element Index for CF and Step No. for SFC
        /// </summary>
        public override int PositionID 
        { 
            get 
            { 
                return this.positionID; 
            }
            set 
            { 
                // Setting the position also sets currentSection, which keeps the two equal.
                // PopulateDevice passes PositionID on to each Grad as its CurrentSection.
                this.positionID = value;
                this.currentSection = value;
            }
        }
       
        public Grad CurrentGrad 
        { 
            get
            {
                return this.currentGrad;
            }
            set
            {
                this.currentGrad = value;
            }
        }
        #endregion

        #region Events
        #endregion

        #region Overriden Methods

        public override void Initialize()
        {
            base.Initialize();
            // The table is registered before it has columns. CreateDeviceTableSchema adds them to
            // the same object, so the registered entry sees the schema.
            dataTables.Add("DeviceTable", this.DeviceTable);
            CreateDeviceTableSchema();
        }

        public override void Activate()
        {
            base.Activate();
            // Once the base activation is done, fills DeviceTable with the unallocated-tag rows
            // and validates them.
            CreateDevices();
        }

        public override void ClearDataTables()
        {
            LastGeneratedSectionsID = -1;
            LastGeneratedDevice = string.Empty;
            LastSelectedPrgFileName = string.Empty;
            ClearDeviceTable();
            // ClearDeviceTable made a new table object, so the dictionary entry is pointed at it
            // here; without this step dataTables would keep serving the old rows.
            dataTables["DeviceTable"] = DeviceTable;
            // Emptying the Grad cache makes the next PopulateDevice build each Grad again through
            // GradualFactory.
            this.grd.Clear();
            this.blockEvents = false;
        }
        // Clears DeviceTable
        private void ClearDeviceTable()
        {

            // Clone copies the columns and constraints but no rows, giving an empty table with the
            // same schema. The setter stores the clone in dtGeneric, so DeviceTable and dtGeneric
            // stay the same object.
            DeviceTable = DeviceTable.Clone();
        }

        public override void UpdateTag(IDevice_CrossREF device)
        {
              base.UpdateTag(device); 
        }
        #endregion

        #region Private methods
        
        /// <summary>
        /// Cache of Grad objects keyed by IDeviceProperty.DisplayText. PopulateDevice fills it
        /// lazily and ClearDataTables empties it.
        /// </summary>
        Dictionary<string, Grad> grd = new Dictionary<string, Grad>();

        #region Private: Helper Functions

        // Creates Device Table Schema
        private void CreateDeviceTableSchema()
        {

            // Column names come from ResourceManager. UpdateTable reads and writes several columns
            // by position through enumDeviceTableColumn, so the order of these Add calls fixes
            // those positions. BIT and USED_COLOR default to 0 for rows added without them.
            DataColumn dc = new DataColumn(ResourceManager.Instance.GetString("BIT_COL"), typeof(int));
            dc.DefaultValue = 0;
            DeviceTable.Columns.Add(dc);
            DeviceTable.Columns.Add(ResourceManager.Instance.GetString("OPERAND_TYPE_0"), typeof(string));
            DeviceTable.Columns.Add(ResourceManager.Instance.GetString("ALLOCATION_NO_0"), typeof(string));
            DeviceTable.Columns.Add(ResourceManager.Instance.GetString("TAG_NAME_0"), typeof(string));
            DeviceTable.Columns.Add(ResourceManager.Instance.GetString("COMMENT_0"), typeof(string));
            DeviceTable.Columns.Add(ResourceManager.Instance.GetString("USED_0"), typeof(int));
            DeviceTable.Columns.Add(ResourceManager.Instance.GetString("ALLOCATION_NO_FOR_SORT"), typeof(ulong));
            DeviceTable.Columns.Add(ResourceManager.Instance.GetString("ALLOCATION_NO_FOR_REPLACE"), typeof(string));
            dc = new DataColumn(ResourceManager.Instance.GetString("USED_COLOR"), typeof(int));
            dc.DefaultValue = 0;
            DeviceTable.Columns.Add(dc);
            DeviceTable.Columns.Add(ResourceManager.Instance.GetString("DUPLICATE_ALLOCATION_NO_0"), typeof(string));


        }

        // Updates the Device Table
        public override void UpdateTable(IDevice_CrossREF device)
        {
            bool memDataChanged = false;

            try
            {

                if (device == null)
                    return;

                DataRow[] dtr = null;
                // Prefix of the device's operand type. For constant string or text operands, the
                // code below may replace it with a printf or scanf prefix.
                string prefix = GlobalFunctions.GetOperandTypePrefix(GlobalFunctions.GetOperandType(device.Key));

                if (GlobalFunctions.GetOperandType(device.Key) == EnumOperandTypes.CONST_STRING_OPERAND_TYPE || GlobalFunctions.GetOperandType(device.Key) == EnumOperandTypes.CONST_TEXT_OPERAND_TYPE)
                {
                    // The second character of the key picks the variant: 'P' maps to the printf
                    // prefix and 'C' to the scanf prefix, for both string and text constants. A
                    // key shorter than two characters throws here and ends in the catch below.
                    if (device.Key.Substring(1, 1) == "P" || device.Key.Substring(1, 1) == "C")
                    {
                        if (GlobalFunctions.GetOperandType(device.Key) == EnumOperandTypes.CONST_STRING_OPERAND_TYPE && device.Key.Substring(1, 1) == "P")
                        {
                            prefix = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CONST_STRING_PRINTF_OPERAND_TYPE);
                        }
                        else if (GlobalFunctions.GetOperandType(device.Key) == EnumOperandTypes.CONST_STRING_OPERAND_TYPE && device.Key.Substring(1, 1) == "C")
                        {
                            prefix = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CONST_STRING_SCANF_OPERAND_TYPE);
                        }
                        else if (GlobalFunctions.GetOperandType(device.Key) == EnumOperandTypes.CONST_TEXT_OPERAND_TYPE && device.Key.Substring(1, 1) == "P")
                        {
                            prefix = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CONST_TEXT_PRINTF_OPERAND_TYPE);
                        }
                        else if (GlobalFunctions.GetOperandType(device.Key) == EnumOperandTypes.CONST_TEXT_OPERAND_TYPE && device.Key.Substring(1, 1) == "C")
                        {
                            prefix = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CONST_TEXT_SCANF_OPERAND_TYPE);
                        }

                        // A row is looked up only when out-of-range entries were last generated or
                        // the current Grad shows this prefix. Otherwise the device's row is not on
                        // display and nothing is changed.
                        if (this.LastGeneratedDevice == ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE")
                            || (CurrentGrad != null && CurrentGrad.DevProp.Symbol == prefix))
                        {
                            // Looks up rows whose ALLOCATION_NO_FOR_REPLACE matches the key with
                            // its spaces removed.
                            dtr = DeviceTable.Select(string.Format("[{0}] LIKE '{1}' ", ResourceManager.Instance.GetString("ALLOCATION_NO_FOR_REPLACE"), device.Key.Replace(" ", "")));
                        }
                        else
                        {
                            dtr = new DataRow[0];
                        }
                    }
                    else
                    {
                        // Other constant operands keep the plain operand-type prefix in this
                        // check.
                        if (this.LastGeneratedDevice == ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE")
                            || (CurrentGrad != null && CurrentGrad.DevProp.Symbol == GlobalFunctions.GetOperandTypePrefix(GlobalFunctions.GetOperandType(device.Key))))
                        {
                            dtr = DeviceTable.Select(string.Format("[{0}] LIKE '{1}' ", ResourceManager.Instance.GetString("ALLOCATION_NO_FOR_REPLACE"), device.Key.Replace(" ", "")));
                        }
                        else
                        {
                            dtr = new DataRow[0];
                        }
                    }

                }
                else
                {

                    if (this.LastGeneratedDevice == ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE")
                         || (CurrentGrad != null && CurrentGrad.DevProp.Symbol == GlobalFunctions.GetOperandTypePrefix(GlobalFunctions.GetOperandType(device.Key))))
                    {
                        dtr = DeviceTable.Select(string.Format("[{0}] LIKE '{1}' ", ResourceManager.Instance.GetString("ALLOCATION_NO_FOR_REPLACE"), device.Key.Replace(" ", "")));
                
                    }
                    else
                    {
                        dtr = new DataRow[0];

                    }
                }
                
                // Only the first matching row takes the new tag and comment.
                if (dtr.Length > 0)
                {
                    dtr[0][(int)enumDeviceTableColumn.TAG_NAME] = device.Tag;
                    dtr[0][(int)enumDeviceTableColumn.COMMENT] = device.Comment;
                    memDataChanged = true;
                }

                // While unallocated tag names are on display, the table keeps a blank row at its
                // end for entering the next name.
                if (LastGeneratedDevice == ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME"))
                {
                    memDataChanged = true;
                    DataRow[] blankRows = DeviceTable.Select(string.Format("[{0}] LIKE '{1}' ", ResourceManager.Instance.GetString("OPERAND_TYPE_0"), ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME")));
                    bool allRowsTagged = true;
                    int largestUnallocatedTagNameAllocationNoSeq = 1;

                    for (int i = 0; i < blankRows.Length; i++)
                    {
                        // After the loop this holds the sort number of the last row that Select
                        // returned, not a computed maximum.
                        largestUnallocatedTagNameAllocationNoSeq = int.Parse(blankRows[i][(int)enumDeviceTableColumn.ALLOCATION_NO_FOR_SORT].ToString());
                        if (string.IsNullOrEmpty(blankRows[i][ResourceManager.Instance.GetString("TAG_NAME_0")].ToString()))
                        {
                            allRowsTagged = false;
                        }
                    }
                    // A new blank row is added only when no unallocated row is left without a tag
                    // name. For example, rows with sort numbers 1, 2 and 3, all tagged, give a new
                    // row numbered 4; with no such rows, the new row gets 2.
                    if (allRowsTagged)
                    {
                        DataRow drow = DeviceTable.NewRow();
                        drow[(int)enumDeviceTableColumn.OPERAND_TYPE] = ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME");
                        drow[(int)enumDeviceTableColumn.ALLOCATION_NO] = string.Empty;
                        drow[(int)enumDeviceTableColumn.USED] = 0;
                        drow[(int)enumDeviceTableColumn.USED_COLOR] = 0;
                        drow[(int)enumDeviceTableColumn.BIT] = 0;
                        drow[(int)enumDeviceTableColumn.ALLOCATION_NO_FOR_SORT] = largestUnallocatedTagNameAllocationNoSeq + 1;
                        DeviceTable.Rows.Add(drow);
                    }

                    // A device with no allocation number is dropped from the table through its row
                    // with an empty tag name. If no row matches, dtr[0] throws and the catch logs
                    // it.
                    if (string.IsNullOrEmpty(device.AllocationNo))
                    {
                        dtr = DeviceTable.Select(string.Format("[{0}] LIKE '{1}' and [{2}] LIKE '{3}'  ",
                                                            ResourceManager.Instance.GetString("ALLOCATION_NO_FOR_REPLACE"),
                                                            device.Key.Replace(" ", ""),
                                                            ResourceManager.Instance.GetString("TAG_NAME_0"),
                                                            string.Empty));
                        dtr[0].Delete();
                    }

                }

                if (memDataChanged)
                {
                    // Commits the tag edits, the added row and the deletion together; rows marked
                    // deleted leave the table at this point.
                    DeviceTable.AcceptChanges();
                }
            } // end try
            catch (Exception ex)
            {
                    // Failures are logged and not rethrown to the caller.
                    Common.Logger.Default.Log(ex);
            }
        }

        // Updates DeviceTable for valid devices.
        public override void UpdateTable()
        {
            try
            {
                lock (DeviceTable)
                {
                    ValidateDevice();
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Default.Log(ex);
            }
        }


        
        // Don't do anything - not required - taken care in clear datatable
        private void Clear()
        {
           
        }

        // handle from the populate data inside each operand
        private bool PopulateDevice(object obj)
        {
            bool populated = false;
            IDeviceProperty deviceProperty = (IDeviceProperty)obj;
            // Locks the document so the cache lookup, the table swap and the CurrentGrad update
            // happen as one step with respect to other code locking the document, such as
            // CreateDevices.
            lock (this)
            {
                Grad grd1 = null;

                
                if (!this.grd.TryGetValue(deviceProperty.DisplayText, out grd1))
                {
                    grd1 = GradualFactory.GetGradual(deviceProperty);
                    this.grd.Add(deviceProperty.DisplayText, grd1);
                }
                // A cached Grad may come from an earlier call, so its section and device property
                // are set anew each time.
                grd1.CurrentSection = this.PositionID;
                grd1.DevProp = deviceProperty;
                // The table is emptied before filling, so it holds only this Grad's rows.
                ClearDeviceTable();
                // The value PopulateData returns becomes GenerateDevice's result.
                populated = grd1.PopulateData(this.DsDevices, DeviceTable, Devices);
                // Re-registers the new table object created by ClearDeviceTable.
                dataTables["DeviceTable"] = DeviceTable;
                CurrentGrad = grd1;
            }

            return populated;
        }        
                       
        // Creates Devices
        private void CreateDevices()
        {
            lock (this)
            {
                // Asks GradualFactory for a Grad for a fresh property whose Gradual is
                // "UnAllocatedTag". Unlike PopulateDevice, this path does not cache the result in
                // grd, does not set CurrentGrad and does not clear the table first.
                DeviceProperty deviceProperty = new DeviceProperty();
                ((IDeviceProperty)deviceProperty).Gradual = "UnAllocatedTag";
                Gradual.GradualFactory.GetGradual(deviceProperty).PopulateData(this.DsDevices, DeviceTable, Devices);
                ValidateDevice();
            }
        }

        #region Device Generation For Advanced Functions

        /// <summary>
        /// Generates the Device
        /// </summary>
        /// <param name="DeviceType">String Type of Device to be generated</param>
        /// <returns>(Bool)Indicates Validity</returns>
        public override bool GenerateDevice(string DeviceType)
        {
            string RangeEvent = ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE"); ;
            bool isValid = false;

            if (DeviceType == ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME"))
            {
                // Unallocated tag names are filled by a DummyGradual built with null, and the
                // result of its PopulateData is returned.
                DummyGradual gdummy = new DummyGradual(null);
                ClearDeviceTable();
                isValid = gdummy.PopulateData(DsDevices, dtGeneric, Devices);
                dataTables["DeviceTable"] = DeviceTable;
                return isValid;
            }

            else if (DeviceType == RangeEvent)
            {                
                // Out-of-range entries are copied from the DsDevices table named after the event
                // string. When that table is missing, the device table stays empty. This path
                // always returns false and sets no CurrentGrad.
                ClearDeviceTable();

                //conditional generation from the existing list of neglected strings.
                if (this.DsDevices.Tables.Contains(RangeEvent))
                {
                    this.dtGeneric.Merge(this.DsDevices.Tables[RangeEvent]);
                }
                dataTables["DeviceTable"] = dtGeneric;
                // There is no need to add to list of derived grads. 
                return isValid;
            }
                        
            //set the DevProp inside the populate as based on the clicked device type the device might be generated inside for FFs
            foreach (KeyValuePair<string,IDeviceProperty> deviceProperty in this.DeviceProperties)
            {
                if (deviceProperty.Value != null)
                {
                    if (deviceProperty.Value.DisplayText == DeviceType)
                    {
                        isValid = PopulateDevice(deviceProperty.Value);
                    }
                } 
            }
            return isValid;
        }
        #endregion Device Generation For Advanced Functions


        #region AssociateTagFile 

        public override void ReadAssociatedTagFile(TagFile tagFile)
        {
            // A copy of tagFile goes to the base class and to TagReader, which reads the
            // associated tag data into Devices for this document.
            TagFile tagfile_1 = new TagFile(tagFile);
            base.ReadAssociatedTagFile(tagfile_1);
            TagReader tr = new TagReader(tagfile_1);
            tr.ReadAssociatedTagData(Devices, false, this.DocMgr, this);
        }

        // Associate TagFile with the File.
        public override void AssociateTagFile(TagFile tagFile)
        {
            base.AssociateTagFile(tagFile);
        }
        #endregion

        #region Cross Reference
        /// <summary>
        /// Removes CrossReference (Tag + Comment) from selected device
        /// </summary>
        /// <param name="Addeddevice">Device_CrossREF.</param>
        ///<param name="oldCrossRef">old CrossReference_CrossREF.</param>
        public override void RemoveCrossRef(Device_CrossREF Addeddevice, CrossReference_CrossREF oldCrossRef)
        {
            bool blnFlag = false;

            // The allocation number is stripped of spaces before it is used as the key into
            // Devices.
            if ((this.Devices.TryGetValue(Addeddevice.AllocationNo.Replace(" ", ""), out IDevice_CrossREF retrievedDevice)) && (retrievedDevice.CrossRefList != null))
            {
                foreach (CrossReference_CrossREF xref in retrievedDevice.CrossRefList)
                {
                    if (xref.Equals(oldCrossRef))
                    {
                        blnFlag = true;
                    }
                    if (blnFlag)
                    {
                        // Only the first entry equal to oldCrossRef is removed, and Used drops by
                        // one. Returning right after Remove keeps the loop from moving on over the
                        // changed list. If there is no match or no device, nothing changes.
                        retrievedDevice.CrossRefList.Remove(xref);
                        retrievedDevice.Used = retrievedDevice.Used - 1;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Updates CrossReference (Tag + Comment) from selected device
        /// </summary>
        /// <param name="Updateddevice">Device_CrossREF.</param>
        ///<param name="oldCrossRef">old CrossReference_CrossREF.</param>
        public override void UpdateCrossRef(Device_CrossREF Updateddevice, CrossReference_CrossREF oldCrossRef)
        {
            bool blnFlag = false;

            // Each entry of the updated device is checked against the cross-references of the
            // stored device. A match replaces that entry. When the stored device has entries and
            // none matches, the new entry is appended and Used is raised by one.
            foreach (CrossReference_CrossREF xref2 in Updateddevice.CrossRefList)
            {
                // The device is looked up again for each entry of Updateddevice.
                if ((this.Devices.TryGetValue(Updateddevice.AllocationNo.Replace(" ", ""), out IDevice_CrossREF retrievedDevice)) && (retrievedDevice.CrossRefList != null))
                {
                    foreach (CrossReference_CrossREF xref in retrievedDevice.CrossRefList)
                    {
                        if (xref.Equals(oldCrossRef))
                        {
                            blnFlag = true;
                        }
                        else
                        {
                            blnFlag = false;
                        }
                        if (blnFlag)
                        {
                            retrievedDevice.CrossRefList.Remove(xref);
                            retrievedDevice.CrossRefList.Add(xref2);
                            // Leaving the inner loop right after changing the list keeps it from
                            // enumerating the changed collection; blnFlag is still true after the
                            // loop only when this break ran.
                            break;
                        }
                    }
                    if (!blnFlag && retrievedDevice.CrossRefList.Count > 0)
                    {
                        retrievedDevice.CrossRefList.Add(xref2);
                        retrievedDevice.Used = retrievedDevice.Used + 1;
                    }
                }
                // For example, with Updateddevice entries a and b and a stored list [old, x], the
                // first pass replaces old with a and returns, so b is never added. With a stored
                // list [x], both a and b are appended and Used rises by two. With an empty stored
                // list, nothing is added.
                if (blnFlag)
                {
                    return;
                }
            }
           
        }

        #endregion
        #endregion // Private Methods


        public void UpdateDeviceUsedColor(Device device, TCE.ICore.Data.CrossReference CrossRefObj)
        {
            switch (device.ColorCode)
            {
                case (int)GlobalEnums.TreeGridCrossRefColor.ColorCode.IfDeviceIsNotUsedInTagAndComment:
                    break;
                case (int)GlobalEnums.TreeGridCrossRefColor.ColorCode.IfDeviceIsUsedInTag:
                    break;
                case (int)GlobalEnums.TreeGridCrossRefColor.ColorCode.IfDeviceIsUsedInTagAndComment:
                    break;
                case (int)GlobalEnums.TreeGridCrossRefColor.ColorCode.IfDeviceIsUsedInComment:
                    break;
            }
        }
        #region Saved Data
        public override void ClearSavedData()
        {
            // Unlike ClearDataTables, this empties the saved DsDevices tables, including any
            // out-of-range table GenerateDevice merges from, and ValidatedDevices. It leaves
            // DeviceTable and the Grad cache as they are.
            DsDevices.Tables.Clear();
            LastGeneratedDevice = string.Empty;
            LastGeneratedSectionsID = -1;
            LastSelectedPrgFileName = string.Empty;
            ValidatedDevices.Clear();
        }
        #endregion Saved Data
        #endregion // Overriden Methods
    }

    /// <summary>
    /// Enum for Suppported Operations
    /// </summary>
    public enum StepOperand : int
    {
        /// <summary>
        /// The values are set explicitly, so casting these members to int gives 0, 1 and 2.
        /// </summary>
        Increment = 0,
        Decrement = 1,
        Current = 2
    }
}
