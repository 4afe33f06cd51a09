/*
 * Builds, loads and commits the property-grid settings for a family of special instructions,
 * picked by numeric command ID. The base sheet calls the steps in turn.
 * InitPropertySheetGroupDisplayData labels the displayed operand rows in mapCategory, and
 * CreateProperties turns each labelled row into TagName/DeviceAddress/Comment properties, plus
 * Output and Control Register Settings entries. SetPropertyDefValuesAndControls fills values and
 * text boxes from the rung element, and UpdateAddRungElement validates the rows and writes the
 * operand list and communication data back. Which rows, Output choices and operand numbers apply
 * depends on PLC-supported mode lists and on communication-data item 0, 6 or 10. Two static fields
 * carry state across all instances and between UpdateOperandStructure and the next commit.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PropertySheetManager.Control;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Operand 0 of the rung element holds the Output selection and operands 1 upward hold the
    /// editable rows, so every row loop in this class uses row index ctr with operand index ctr +
    /// 1.
    /// </summary>
    public class SpecialInstructionsPropertySheet:LDRPropertySheetBase
    {       
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private List<String> communicationData = new List<string>();
        /// <summary>
        /// Communication data handed to GetSymbolRefMacroInstruct on commit. It starts as one null
        /// slot and is replaced by CreateCommunicationData, whose result length depends on the
        /// command and on the PLC's supported modes.
        /// </summary>
        private String[] communicationDataArr = new String[1];
        /// <summary>
        /// Static, so it is shared by all sheets of this class. It holds the command ID for which
        /// CreateCommunicationData last ran, and is 0 before the first run. The element's own items
        /// are read only when it is 0 or equals the current command.
        /// </summary>
        private static int lastCursorId;
        /// <summary>
        /// Static flag raised by UpdateOperandStructure when it removes operands. CreateProperties
        /// reads it to keep Control Register Settings for 1244, and UpdateAddRungElement clears it
        /// when it skips row 3 on FC6A.
        /// </summary>
        static bool IsOperandStructUpdated;

        public SpecialInstructionsPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, 0, currentProgram)
        {
            // Operand 0 is the Output selection, not a row, so one fewer operand is editable; an
            // element with 5 operands yields rows 0 to 3.
            int noOfOperands = RungElement.GetNoOfOperands();
            noOfEditableOperands = noOfOperands - 1;
        }

        //in this method the Property Sheet Group Display Data will be set for the instruction
        public override void InitPropertySheetGroupDisplayData()
        {
            // Key is the row index that CreateProperties loops over and value is the row label. A
            // row with no entry gets no properties at all. Commands 1273 and 1274 add nothing
            // here, since they edit only through the Parameters box.
            switch (commandID)
            {
                case 1269:
                case 1270:
                case 1271:
                case 1272:
                    {
                        // These four commands show a single row, S1.
                        mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                    }
                    break;
                case 1241:
                    {
                        List<EnumSupportedModesForPULS> supportedModesForPULS = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS();
                        // Rows are S1, S2, D1 unless the PLC has the continuous
                        // acceleration/deceleration PULS mode and item 0 is non-empty and not "0".
                        // In that case S2 is dropped and D1 becomes row 1, which
                        // UpdateAddRungElement maps back to operand 3 when item 0 is "1".
                        if (!supportedModesForPULS.Contains(EnumSupportedModesForPULS.ContinousOutputWithAccelerationOrDecelerationFrequency) || RungElement.GetCommunicationData(0) == "0" ||
                            String.IsNullOrEmpty(RungElement.GetCommunicationData(0)))
                        {
                            mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                            mapCategory.Add(1, xmlResourceManager.GetMLString("S2_0", "S2"));
                            mapCategory.Add(2, xmlResourceManager.GetMLString("D1_0", "D1"));
                        }
                        else
                        {
                            mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                            mapCategory.Add(1, xmlResourceManager.GetMLString("D1_0", "D1"));
                        }
                    }
                    break;

                case 1242:
                    {
                        List<EnumSupportedModesForPWM> supportedModesForPWM = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM();
                        // This variant is keyed on item 6 instead of item 0 and has no
                        // empty-string test. An empty item 6 therefore differs from "0" and, on a
                        // PLC with the mode, takes the two-row layout.
                        if (!supportedModesForPWM.Contains(EnumSupportedModesForPWM.ContinousOutputWithAccelerationOrDecelerationFrequency) || RungElement.GetCommunicationData(6) == "0")
                        {
                            mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                            mapCategory.Add(1, xmlResourceManager.GetMLString("S2_0", "S2"));
                            mapCategory.Add(2, xmlResourceManager.GetMLString("D1_0", "D1"));
                        }
                        else
                        {
                            mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                            mapCategory.Add(1, xmlResourceManager.GetMLString("D1_0", "D1"));
                        }
                    }
                    break;

                case 1243:
                    {
                        List<EnumSupportedModesForRAMP> supportedModesForRAMP = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForRAMP();
                        // Same pattern as 1241, using the RAMP mode list and item 0.
                        if (!supportedModesForRAMP.Contains(EnumSupportedModesForRAMP.OneCycleOfContinousOutputOducation) || RungElement.GetCommunicationData(0) == "0" ||
                           String.IsNullOrEmpty(RungElement.GetCommunicationData(0)))
                        {
                            mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                            mapCategory.Add(1, xmlResourceManager.GetMLString("S2_0", "S2"));
                            mapCategory.Add(2, xmlResourceManager.GetMLString("D1_0", "D1"));
                        }
                        else
                        {
                            mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                            mapCategory.Add(1, xmlResourceManager.GetMLString("D1_0", "D1"));
                        }
                    }
                    break;

                case 1244:
                    {
                        List<EnumSupportedModesForZRN> supportedModesForZRN = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForZRN();
                        // With the mechanical home return mode, items 0 and 10 choose the layout.
                        // 1/0 gives six rows S1–S4, D1, D2; 0/0 gives S1–S3, D1; 0/1 gives S1, S3,
                        // D1. Any other pair, and a PLC without the mode, gives S1–S3, D1.
                        // UpdateAddRungElement later shifts ctr so these compacted rows reach
                        // their fixed operand numbers.
                        if (supportedModesForZRN.Contains(EnumSupportedModesForZRN.MechanicalHomePositionReturnAndSpeedControl))
                        {
                            if (RungElement.GetCommunicationData(0) == "1"
                                && RungElement.GetCommunicationData(10) == "0")
                            {
                                mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                                mapCategory.Add(1, xmlResourceManager.GetMLString("S2_0", "S2"));
                                mapCategory.Add(2, xmlResourceManager.GetMLString("S3_0", "S3"));
                                mapCategory.Add(3, xmlResourceManager.GetMLString("S4_0", "S4"));
                                mapCategory.Add(4, xmlResourceManager.GetMLString("D1_0", "D1"));
                                mapCategory.Add(5, xmlResourceManager.GetMLString("D2_0", "D2"));
                            }
                            else if (RungElement.GetCommunicationData(0) == "0"
                                && RungElement.GetCommunicationData(10) == "0")
                            {
                                mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                                mapCategory.Add(1, xmlResourceManager.GetMLString("S2_0", "S2"));
                                mapCategory.Add(2, xmlResourceManager.GetMLString("S3_0", "S3"));
                                mapCategory.Add(3, xmlResourceManager.GetMLString("D1_0", "D1"));
                            }
                            else if (RungElement.GetCommunicationData(0) == "0"
                                && RungElement.GetCommunicationData(10) == "1")
                            {
                                mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                                mapCategory.Add(1, xmlResourceManager.GetMLString("S3_0", "S3"));
                                mapCategory.Add(2, xmlResourceManager.GetMLString("D1_0", "D1"));
                            }
                            else
                            {
                                mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                                mapCategory.Add(1, xmlResourceManager.GetMLString("S2_0", "S2"));
                                mapCategory.Add(2, xmlResourceManager.GetMLString("S3_0", "S3"));
                                mapCategory.Add(3, xmlResourceManager.GetMLString("D1_0", "D1"));
                            }
                        }
                        else
                        {
                            mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                            mapCategory.Add(1, xmlResourceManager.GetMLString("S2_0", "S2"));
                            mapCategory.Add(2, xmlResourceManager.GetMLString("S3_0", "S3"));
                            mapCategory.Add(3, xmlResourceManager.GetMLString("D1_0", "D1"));
                        }
                    }
                    break;
                case 1600:
                    {
                        // 1600 always shows three rows, S1, S2 and D1, regardless of PLC mode.
                        mapCategory.Add(0, xmlResourceManager.GetMLString("S1_0", "S1"));
                        mapCategory.Add(1, xmlResourceManager.GetMLString("S2_0", "S2"));
                        mapCategory.Add(2, xmlResourceManager.GetMLString("D1_0", "D1"));
                    }
                    break;
            }
        }

       
        //In this method we are creating the list of instructions to be created by selection from the dropdown
        public override void CreateListOfInstructionDropDownItems()
        {
            switch (commandID)
            {
                case 1274:
                    // 1274 and 1273 each offer only themselves in the instruction drop-down.
                    SetDropDownInstructionItems(new int[] { 1274 });
                    break;
                case 1273:
                    SetDropDownInstructionItems(new int[] { 1273 });
                    break;
                case 1269:
                case 1270:
                case 1271:
                case 1272:
                    {
                        // All four of 1269–1272 share one drop-down list, so switching among them
                        // goes through the same choices whichever is current.
                        SetDropDownInstructionItems(new int[] { 1270, 1269, 1271, 1272 });
                    }
                    break;
                case 1241:
                    {
                        // When the PULS dialog style is Style3 only 1241 is offered; otherwise
                        // 1241, 1242 and 1243 share one list. 1242 and 1243 follow the same rule
                        // using their own style queries.
                        if (PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPULSInstruction() == EnumPULSDialogBoxStyleTypes.Style3)
                            SetDropDownInstructionItems(new int[] { 1241 });
                        else
                            SetDropDownInstructionItems(new int[] { 1241, 1242, 1243 });
                    }
                    break;

                case 1242:
                    {
                        if (PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPWMInstruction() == EnumPWMDialogBoxStyleTypes.Style3)
                            SetDropDownInstructionItems(new int[] { 1242 });
                        else
                            SetDropDownInstructionItems(new int[] { 1241, 1242, 1243 });
                    }
                    break;

                case 1243:
                    {
                        if (PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForRAMPInstruction() == EnumRAMPDialogBoxStyleTypes.Style3)
                            SetDropDownInstructionItems(new int[] { 1243 });
                        else
                            SetDropDownInstructionItems(new int[] { 1241, 1242, 1243 });
                    }
                    break;
                case 1600:
                    {
                        SetDropDownInstructionItems(new int[] { 1600 });
                    }
                    break;
                case 1244:
                    {
                        SetDropDownInstructionItems(new int[] { 1244 });
                    }
                    break;
            }
        }

        //In this method we are setting the total count of all properties we need to display 
        public override void SetPropertyCount()
        {
            switch (commandID)
            {
                case 1273:
                case 1274:
                    {
                        // One property matches the single Parameters entry that CreateProperties
                        // adds for these dialog-only commands.
                        totalProperties = 1;
                    }
                    break;
                case 1269:
                case 1270:
                case 1271:
                case 1272:
                    {
                        totalProperties = 5;
                    }
                    break;
                case 1241:
                    {
                        // Off FC6A the count is 12. On FC6A it is 12 when item 0 is "0" and 11 for
                        // any other value, including an empty one.
                        if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            totalProperties = 12;
                        else
                        {
                            if (RungElement.GetCommunicationData(0) == "0")
                                totalProperties = 12;
                            else
                                totalProperties = 11;
                        }
                    }
                    break;

                case 1242:
                    {
                        // Same split as 1241 on FC6A, but keyed on item 6.
                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && commandID == 1242)
                        {
                            if (RungElement.GetCommunicationData(6) == "0")
                                totalProperties = 12;
                            else
                                totalProperties = 11;
                        }
                        else
                            totalProperties = 12;
                    }
                    break;

                case 1243:
                    {
                        if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            totalProperties = 12;
                        else
                        {
                            if (RungElement.GetCommunicationData(0) == "0")
                                totalProperties = 12;
                            else
                                totalProperties = 11;
                        }
                    }
                    break;
                case 1600:
                    {
                        totalProperties = 12;
                    }
                    break;
                case 1244:
                    {
                        // 1244 uses 15 whichever ZRN row layout InitPropertySheetGroupDisplayData
                        // chose.
                        totalProperties = 15;
                    }
                    break;

            }
        }

        //In this method we are creating the properties with its type, corresponding to its property name
        //Setting categories here based on the property type
        public override void CreateProperties()
        {
            //these categories need to be in this order
            SetCategoryDisplayOrder(2, new List<String>() { categoryBasicSetting, catetgoryDeviceSetting });
            // 1273 and 1274 get only the Parameters text box with a button, and none of the rows
            // below.
            if (EditOnlyWithDialogBox())
            {
                //Adding Parameters operand
                AddProperty("OperationType", "PARAMETERS_01", "Parameters", typeof(LDRTextBoxWithButton), false, true);
            }
            else
            {
                // The remaining commands get the instruction-type property first, then Output
                // where it applies, then Control Register Settings, then the rows.
                AddInstTypeProperty();
                string propertyName;
                //Control Register Settings
                if (commandID == 1241 || commandID == 1242 || commandID == 1243||commandID == 1244 || commandID == 1600)
                {
                    //Instructions which need the Combo Box Dorp down for RepeatResult 
                    AddProperty("Output", "OUTPUT_0", "Output", typeof(RepeatResultDropDown));
                }
                // Control Register Settings is added for every command except these four on PLCs
                // that support the named mode. For them it appears only for particular item
                // values; for 1244 the flag from UpdateOperandStructure also keeps it.
                if (commandID == 1244 && PLCTypeDependentFunctionality.Instance.GetSupportedModeListForZRN().Contains(EnumSupportedModesForZRN.MechanicalHomePositionReturnAndSpeedControl))
                {
                    if (RungElement.GetCommunicationData(10) == "0" || IsOperandStructUpdated)
                    {
                        // For 1244 it is kept while item 10 is "0" or right after
                        // UpdateOperandStructure removed operands.
                        AddProperty("OperationType", "CONTROLREGSETTING_01", "Control Register Settings", typeof(LDRTextBoxWithButton), false, true);
                    }
                }
                else if (commandID == 1242 && PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM().Contains(EnumSupportedModesForPWM.ContinousOutputWithAccelerationOrDecelerationFrequency))
                {
                    // If reading item 6 throws, the exception is swallowed and the property is
                    // simply not added.
                    try
                    {
                        if (RungElement.GetCommunicationData(6).Equals("0"))
                        {
                            AddProperty("OperationType", "CONTROLREGSETTING_01", "Control Register Settings", typeof(LDRTextBoxWithButton), false, true);
                        }
                    }
                    catch { }
                }
                else if (commandID == 1241 && PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS().Contains(EnumSupportedModesForPULS.ContinousOutputWithAccelerationOrDecelerationFrequency))
                {
                    if (RungElement.GetCommunicationData(0) == "0")
                    {
                        // PULS and RAMP keep the entry only while item 0 is exactly "0"; an empty
                        // item 0 hides it here, although the three-row layout still applies.
                        AddProperty("OperationType", "CONTROLREGSETTING_01", "Control Register Settings", typeof(LDRTextBoxWithButton), false, true);
                    }
                }
                else if (commandID == 1243 && PLCTypeDependentFunctionality.Instance.GetSupportedModeListForRAMP().Contains(EnumSupportedModesForRAMP.OneCycleOfContinousOutputOducation))
                {
                    if (RungElement.GetCommunicationData(0) == "0")
                    {
                        AddProperty("OperationType", "CONTROLREGSETTING_01", "Control Register Settings", typeof(LDRTextBoxWithButton), false, true);
                    }
                }
                else
                    AddProperty("OperationType", "CONTROLREGSETTING_01", "Control Register Settings", typeof(LDRTextBoxWithButton), false, true);

                // One group is added per row that has a label in mapCategory. Rows without one are
                // skipped but still count toward noOfEditableOperands, so later loops still visit
                // them.
                for (int ctr = 0; ctr < noOfEditableOperands; ctr++)
                {
                    string propertyCategory = string.Empty;
                    // TryGetValue leaves propertyCategory null on a miss, and the next test treats
                    // null like empty.
                    mapCategory.TryGetValue(ctr, out propertyCategory);
                    if (!string.IsNullOrEmpty(propertyCategory))
                    {
                        // TagName_n is the parent and DeviceAddress_n and Comment_n are its
                        // children. SetPropertyDefValuesAndControls and UpdateAddRungElement
                        // address the matching controls by these exact names and row numbers, so
                        // they must change together.
                        LDRExpandedProperty expandedProperty = new LDRExpandedProperty(propertyInfo);

                        propertyName = "TagName_" + ctr.ToString();
                        // The tag name row is also filed under the device-setting category, whose
                        // display order was fixed at the top of this method.
                        GridProperty parentProperty = AddTagNameAsParentProperty(propertyName, propertyCategory, expandedProperty, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
                        expandedProperty.AddParentProperty(parentProperty);

                        propertyName = "DeviceAddress_" + ctr.ToString();
                        expandedProperty.AddChildProperty(AddDeviceAddressProperty(propertyName, propertyCategory));

                        propertyName = "Comment_" + ctr.ToString();
                        expandedProperty.AddChildProperty(AddCommentProperty(propertyName, propertyCategory));
                    }
                }
            }
        }

        //In this method we are checking the instruction and need of using the Dialog Box 
        private bool EditOnlyWithDialogBox()
        {
            // Only commands 1273 and 1274 return true. Every other command, including ones this
            // class does not list, edits through the grid.
            bool useDialog = false;
            switch (commandID)
            {
                case 1273:
                case 1274:
                    {
                        useDialog = true;
                    }
                    break;
            }
            return useDialog;
        }

        /// <summary>
        /// Loads the sheet from the element in a fixed order. Communication data comes first, then
        /// the Output choice list and selected value, then one set of text boxes per row. Commands
        /// 1273 and 1274 skip the first two steps and go straight to the rows.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string propertyName;
            string strOperand = String.Empty;
            int ctr;
            for (ctr = 0; ctr < noOfEditableOperands; ctr++)
            {
                mapPropertyValue["OperationType"] = String.Empty;
            }

            switch (commandID)
            {
                case 1241:
                case 1242:
                case 1243:
                case 1269:
                case 1270:
                case 1271:
                case 1272:
                case 1244:
                    {
                        // Loads or defaults communicationDataArr. 1600 does this inside its own
                        // branch below, and 1273 and 1274 skip it entirely.
                        CreateCommunicationData();
                    }
                    break;
            }

            switch (commandID)
            {
                case 1241:
                case 1242:
                case 1243:
                case 1244:
                    {
                        // The Output choices come from a throwaway ComboBox filled by
                        // HelperFunctions.FillOutputs and trimmed by mode, then copied to
                        // PropertyInfo.ListOfRepeatResult, which feeds the RepeatResultDropDown.
                        // UpdateAddRungElement rebuilds the list with its own trimming on commit.
                        PropertyInfo.ListOfRepeatResult.Clear();
                        System.Windows.Forms.ComboBox combobox = new System.Windows.Forms.ComboBox();
                        HelperFunctions.FillOutputs(combobox, commandID, true);
                        // For 1244 in home-return mode with item 10 "1", the fourth choice is
                        // removed. The Count guard keeps RemoveAt in range.
                        if (commandID == 1244 && PLCTypeDependentFunctionality.Instance.GetSupportedModeListForZRN().Contains(EnumSupportedModesForZRN.MechanicalHomePositionReturnAndSpeedControl)
                            && RungElement.GetCommunicationData(10) == "1" && combobox.Items.Count > 3)
                        {
                            combobox.Items.RemoveAt(3);
                        }
                        if (commandID == 1242)
                        {
                            List<EnumSupportedModesForPWM> supportedModesForPWM = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM();
                            if (supportedModesForPWM.Contains(EnumSupportedModesForPWM.ContinousOutputWithAccelerationOrDecelerationFrequency))
                            {
                                // Removing at 3 and then at 2 is done in this order because
                                // removing 2 first would shift the item at 3 down. The guard is
                                // Items.Count > 2, so on a list of exactly 3 items only
                                // position 2 is removed.
                                if (supportedModesForPWM.Contains(EnumSupportedModesForPWM.ContinuousOutputWithAccelerationDecelerationFrequencyForGPWM) &&
                                    RungElement.GetCommunicationData(6) == "1" && combobox.Items.Count > 2)
                                {
                                    if (combobox.Items.Count > 3)
                                        combobox.Items.RemoveAt(3);
                                    combobox.Items.RemoveAt(2);
                                }
                                else if (supportedModesForPWM.Contains(EnumSupportedModesForPWM.TargetValuePerCycleSpecified) &&
                                    RungElement.GetCommunicationData(6) == "2" && combobox.Items.Count > 3)
                                    combobox.Items.RemoveAt(3);
                                else if (supportedModesForPWM.Contains(EnumSupportedModesForPWM.MeasurementTimeSpecified) &&
                                    RungElement.GetCommunicationData(6) == "3" && combobox.Items.Count > 3)
                                    combobox.Items.RemoveAt(3);
                            }
                        }
                        // RAMP in one-cycle mode with item 0 "1" keeps only the first two choices.
                        // It removes index 3 before index 2, as in the PWM case above.
                        if (commandID == 1243 && PLCTypeDependentFunctionality.Instance.GetSupportedModeListForRAMP().Contains(EnumSupportedModesForRAMP.OneCycleOfContinousOutputOducation) && RungElement.GetCommunicationData(0) == "1" && 
                            combobox.Items.Count > 2)
                        {
                            if (combobox.Items.Count > 3)
                                combobox.Items.RemoveAt(3);
                            combobox.Items.RemoveAt(2);
                        }
                        if (commandID == 1241)
                        {
                            List<EnumSupportedModesForPULS> supportedModesForPULS = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS();
                            // PULS loses its fourth choice only when both modes are supported and
                            // item 0 is "1".
                            if (supportedModesForPULS.Contains(EnumSupportedModesForPULS.ContinousOutputWithAccelerationOrDecelerationFrequency) && supportedModesForPULS.Contains(EnumSupportedModesForPULS.AccelerationAndDeceleration) &&
                                RungElement.GetCommunicationData(0) == "1" && combobox.Items.Count > 3)
                                combobox.Items.RemoveAt(3);
                        }
                        // The trimmed ComboBox items, and not the untrimmed FillOutputs output,
                        // become the drop-down list.
                        foreach (object objResult in combobox.Items)
                        {
                            PropertyInfo.ListOfRepeatResult.Add(objResult.ToString());
                        }
                        // The Output operand's allocation number is a 1-based position in the
                        // trimmed list: allocation "2" with four choices selects Items[1]. A
                        // position past the end leaves Output empty, and UpdateAddRungElement
                        // later replaces an empty Output with the first choice.
                        int index = int.Parse(GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)));
                        if (combobox.Items.Count >= index)
                        {
                            mapPropertyValue["Output"] = combobox.Items[index - 1].ToString();
                        }
                        else
                            mapPropertyValue["Output"] = string.Empty;
                    }
                    break;
                case 1600:
                    {
                           
                        // 1600 is not in the earlier CreateCommunicationData switch, so it loads
                        // its communication data here.
                        CreateCommunicationData();
                        PropertyInfo.ListOfRepeatResult.Clear();
                        System.Windows.Forms.ComboBox combobox = new System.Windows.Forms.ComboBox();
                        HelperFunctions.FillOutputs(combobox, commandID, true);
                        foreach (object objResult in combobox.Items)
                        {
                            PropertyInfo.ListOfRepeatResult.Add(objResult.ToString());
                        }
                        // A two-character allocation number picks a fixed position: "12"→0,
                        // "13"→1, "14"→2, "23"→3, "24"→4, and "34" or anything else→5. On commit,
                        // MapOperandProperty takes the first two characters of the chosen text as
                        // the allocation number.
                        string outputOperand= GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
                        switch (outputOperand)
                        {
                            case "12":
                                {
                                    combobox.SelectedIndex = 0;
                                }
                                break;
                            case "13":
                                {
                                    combobox.SelectedIndex = 1;
                                }
                                break;
                            case "14":
                                {
                                    combobox.SelectedIndex = 2;
                                }
                                break;
                            case "23":
                                {
                                    combobox.SelectedIndex = 3;
                                }
                                break;
                            case "24":
                                {
                                    combobox.SelectedIndex = 4;
                                }
                                break;
                            case "34":
                            default:
                                {
                                    combobox.SelectedIndex = 5;
                                }
                                break;

                        }

                        // Setting SelectedIndex to 5 requires at least six items, so FillOutputs
                        // must supply six choices for 1600 or the assignment above throws.
                        mapPropertyValue["Output"] = combobox.Items[combobox.SelectedIndex].ToString();
                    }
                    break;

                case 1269:
                case 1270:
                case 1271:
                case 1272:
                case 1273:
                case 1274:
                default:
                    break;
            }

            // Row ctr reads operand ctr + 1, because operand 0 holds the Output.
            for (ctr = 0; ctr < noOfEditableOperands; ctr++)
            {
                List<System.Windows.Forms.Control> propertyControls = new List<System.Windows.Forms.Control>();
                propertyName = "DeviceAddress_" + ctr.ToString();
                strOperand = RungElement.GetOperand(ctr + 1).AllocationNumber;
                // An allocation number longer than one character that starts with "U" is shown as
                // an empty device address. On commit, the same prefix makes the operand a Tag.
                if (strOperand.Length > 1 && strOperand.Substring(0, 1).Equals("U"))
                {
                    strOperand = String.Empty;
                }
                CreateTextBoxControlAndSetPropertyValue(propertyName, strOperand, propertyControls);
                // The tag name is looked up by the raw allocation number, not by the possibly
                // blanked strOperand.
                string tagName = SymbolTable.GetTagName(RungElement.GetOperand(ctr + 1).AllocationNumber);
                propertyName = "TagName_" + ctr.ToString();

                // With no symbol name, the tag box shows the address itself; for a hidden "U"
                // address that is an empty string.
                if (tagName == String.Empty)
                    tagName = strOperand;
                CreateTextBoxControlAndSetPropertyValue(propertyName, tagName, propertyControls);
                // The comment is looked up by the value just stored in the tag name property. A
                // row that shows a raw address gets the comment registered for that address.
                string comment = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = "Comment_" + ctr.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, comment, propertyControls);
                // Controls are grouped by row number, so GetControlForName(ctr, name) finds them
                // during UpdateAddRungElement.
                mapColControls.Add(ctr, propertyControls);
            }
        }

       
        //In this method we create the communicationData array with value for the corresponding instruction
        private void CreateCommunicationData()
        {
            // Starting from a one-slot array makes the length test below pass when the element is
            // not read, so defaults still get applied.
            communicationDataArr = new string[1];
            // The element's own items are read only on first use or when the same command is
            // handled again. After a different command, the read is skipped. Example: after a 1241
            // sheet, a 1242 sheet skips this block and goes straight to the 1242 defaults.
            if (lastCursorId == 0 || lastCursorId == commandID)
            {
                int communicationArrCount = RungElement.GetCommunicationDataItemsInContainer();
                communicationDataArr = new string[communicationArrCount];
                for (int ctr = 0; ctr < communicationArrCount; ctr++)
                {
                    communicationDataArr[ctr] = RungElement.GetCommunicationData(ctr);
                }
                lastCursorId = commandID;
            }
            // Only an element read with zero items leaves the array empty; then no defaults are
            // applied and the empty array is kept. Otherwise, for the listed commands, any items
            // read above are replaced by defaults. UpdateAddRungElement copies element values back
            // over them where it needs them.
            if (!(communicationDataArr.Length == 0))
            {
                switch (commandID)
                {
                    case 1269:
                    case 1270:
                        {
                            // 1269 and 1270 get six default items.
                            communicationDataArr = new String[6];
                            communicationDataArr[0] = "0";
                            communicationDataArr[1] = "100";
                            communicationDataArr[2] = "0";
                            communicationDataArr[3] = "100000000";
                            communicationDataArr[4] = String.Empty;
                            communicationDataArr[5] = String.Empty;
                        }
                        break;
                    case 1241:
                        {
                            // Index 2 is written before index 1, so 1241's items 1 and 2 are "0"
                            // and "100", the reverse of 1269's.
                            communicationDataArr = new String[6];
                            communicationDataArr[0] = "0";
                            communicationDataArr[2] = "100";
                            communicationDataArr[1] = "0";
                            communicationDataArr[3] = "100000000";
                            communicationDataArr[4] = String.Empty;
                            communicationDataArr[5] = String.Empty;
                        }
                        break;
                    case 1242:
                        {
                            // With the acceleration/deceleration mode, PWM gets seven items. The
                            // extra item 6, "0", is the value the layout and property checks
                            // compare against. Without the mode it gets six items, and the
                            // six-slot array is replaced before use.
                            communicationDataArr = new String[6];
                            if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM().Contains(EnumSupportedModesForPWM.ContinousOutputWithAccelerationOrDecelerationFrequency))
                            {
                                communicationDataArr = new String[7];
                                communicationDataArr[0] = "100";
                                communicationDataArr[1] = "500";
                                communicationDataArr[2] = "0";
                                communicationDataArr[3] = "100000000";
                                communicationDataArr[4] = String.Empty;
                                communicationDataArr[5] = String.Empty;
                                communicationDataArr[6] = "0";
                            }
                            else
                            {
                                communicationDataArr[0] = "100";
                                communicationDataArr[1] = "50";
                                communicationDataArr[2] = "0";
                                communicationDataArr[3] = "100000000";
                                communicationDataArr[4] = String.Empty;
                                communicationDataArr[5] = String.Empty;
                            }
                        }
                        break;
                    case 1243:
                    case 1271:
                        {
                            // RAMP and 1271 get a tenth item, index 9, only on PLCs with the
                            // one-cycle mode; otherwise they get nine.
                            if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForRAMP().Contains(EnumSupportedModesForRAMP.OneCycleOfContinousOutputOducation))
                            {
                                communicationDataArr = new String[10];
                                communicationDataArr[0] = "0";
                                communicationDataArr[1] = "100";
                                communicationDataArr[2] = "100";
                                communicationDataArr[3] = "100";
                                communicationDataArr[4] = "0";
                                communicationDataArr[5] = "0";
                                communicationDataArr[6] = "100000000";
                                communicationDataArr[7] = String.Empty;
                                communicationDataArr[8] = String.Empty;
                                communicationDataArr[9] = "0";
                            }
                            else
                            {
                                communicationDataArr = new String[9];
                                communicationDataArr[0] = "0";
                                communicationDataArr[1] = "100";
                                communicationDataArr[2] = "100";
                                communicationDataArr[3] = "100";
                                communicationDataArr[4] = "0";
                                communicationDataArr[5] = "0";
                                communicationDataArr[6] = "100000000";
                                communicationDataArr[7] = String.Empty;
                                communicationDataArr[8] = String.Empty;
                            }
                        }
                        break;
                    case 1600:
                        {
                            // 1600's nine defaults mix numeric strings with text values such as
                            // "Single" and "Enabled".
                            communicationDataArr = new String[9];
                            communicationDataArr[0] = "200";
                            communicationDataArr[1] = "100";
                            communicationDataArr[2] = "100";
                            communicationDataArr[3] = "Single";
                            communicationDataArr[4] = "Enabled";
                            communicationDataArr[5] = "100000000";
                            communicationDataArr[6] = "Single";
                            communicationDataArr[7] = "Enabled";
                            communicationDataArr[8] = "100000000";
                        }
                        break;
                    case 1244:
                    case 1272:
                        {
                            // In home-return mode ZRN and 1272 get eleven items, so index 10,
                            // which selects the row layout elsewhere, exists; otherwise they get
                            // five.
                            if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForZRN().Contains(EnumSupportedModesForZRN.MechanicalHomePositionReturnAndSpeedControl))
                            {
                                communicationDataArr = new String[11];
                                communicationDataArr[0] = "0";
                                communicationDataArr[1] = "100";
                                communicationDataArr[2] = "100";
                                communicationDataArr[3] = String.Empty;
                                communicationDataArr[4] = "100";
                                communicationDataArr[5] = "100";
                                communicationDataArr[6] = "100";
                                communicationDataArr[7] = "0";
                                communicationDataArr[8] = "0";
                                communicationDataArr[9] = "0";
                                communicationDataArr[10] = "0";
                            }
                            else
                            {
                                communicationDataArr = new String[5];
                                communicationDataArr[0] = "0";
                                communicationDataArr[1] = "100";
                                communicationDataArr[2] = "0";
                                communicationDataArr[3] = "100";
                                communicationDataArr[4] = String.Empty;
                            }
                        }
                        break;
                }
                // Recording the command here, even when the element was not read, makes the next
                // call for this same command read the element's items.
                lastCursorId = commandID;
            }
        }

        /// <summary>
        /// Commits the sheet. It checks the PLC and rebuilds communicationDataArr and the Output
        /// choices, then rebuilds symbolRefSource as a placeholder, then Output, then one entry per
        /// row. The result goes to GetSymbolRefMacroInstruct or GetSymbolRef. Returns false at the
        /// first failed check; any exception also yields false.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            try
            {
                //checking if the instruction is valid
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string message = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    String errorString = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    System.Windows.Forms.MessageBox.Show(message, errorString, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }

                string devName = "";
                EnumDataTypes dataType = EnumDataTypes.NoDataType;
                switch (commandID)
                {
                    case 1241:
                    case 1242:
                    case 1243:
                    case 1244:
                    case 1600:
                        {
                            CreateCommunicationData();

                            // After an Output edit, the array keeps the defaults from
                            // CreateCommunicationData except for the items refreshed below. After
                            // any other edit, every slot of the array's length is re-read from the
                            // element.
                            if (currentPropertyName != "Output")
                            {
                                for (int ctr = 0; ctr < communicationDataArr.Length; ctr++)
                                {
                                    communicationDataArr[ctr] = RungElement.GetCommunicationData(ctr);
                                }
                            }
                            // For PULS and RAMP with their extra mode, item 0, which selects the
                            // row layout, is taken from the element even after an Output edit.
                            if (commandID == 1241)
                            {
                                //based on Control Register Settings operand value
                                if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS().Contains(EnumSupportedModesForPULS.ContinousOutputWithAccelerationOrDecelerationFrequency))
                                {
                                    communicationDataArr[0] = RungElement.GetCommunicationData(0);
                                }
                            }
                            else if (commandID == 1243)
                            {
                                if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForRAMP().Contains(EnumSupportedModesForRAMP.OneCycleOfContinousOutputOducation))
                                {
                                    communicationDataArr[0] = RungElement.GetCommunicationData(0);
                                }
                            }
                            else if (commandID == 1244)
                            {
                                // ZRN and PWM with their extra mode copy the element's last item
                                // into the same index of the array. With the eleven- or seven-item
                                // defaults, that is index 10 or 6.
                                if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForZRN().Contains(EnumSupportedModesForZRN.MechanicalHomePositionReturnAndSpeedControl) &&
                                    RungElement.GetCommunicationDataItemsInContainer() >= 1)
                                {
                                    communicationDataArr[RungElement.GetCommunicationDataItemsInContainer() - 1] = RungElement.GetCommunicationData(RungElement.GetCommunicationDataItemsInContainer() - 1);
                                }
                            }
                            else if (commandID == 1242)
                            {
                                if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM().Contains(EnumSupportedModesForPWM.ContinousOutputWithAccelerationOrDecelerationFrequency) &&
                                    RungElement.GetCommunicationDataItemsInContainer() >= 1)
                                {
                                    communicationDataArr[RungElement.GetCommunicationDataItemsInContainer() - 1] = RungElement.GetCommunicationData(RungElement.GetCommunicationDataItemsInContainer() - 1);
                                }
                            }
                            else
                            {
                                // Only 1600 reaches this branch; on FC6A its last item is copied
                                // the same way.
                                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && RungElement.GetCommunicationDataItemsInContainer() >= 1)
                                    communicationDataArr[RungElement.GetCommunicationDataItemsInContainer() - 1] = RungElement.GetCommunicationData(RungElement.GetCommunicationDataItemsInContainer() - 1);
                            }
                            dataType = EnumDataTypes.NoDataType;
                            PropertyInfo.ListOfRepeatResult.Clear();
                            System.Windows.Forms.ComboBox combobox = new System.Windows.Forms.ComboBox();
                            HelperFunctions.FillOutputs(combobox, commandID, true);
                            // The Output list is rebuilt and trimmed per mode again. For ZRN, the
                            // Count > 10 test keeps item 10 from being read on a shorter element.
                            if (commandID == 1244 && PLCTypeDependentFunctionality.Instance.GetSupportedModeListForZRN().Contains(EnumSupportedModesForZRN.MechanicalHomePositionReturnAndSpeedControl) &&
                                RungElement.GetCommunicationDataItemsInContainer() > 10 &&
                                RungElement.GetCommunicationData(10) == "1" && combobox.Items.Count > 3)
                            {
                                combobox.Items.RemoveAt(3);
                            }
                            if (commandID == 1242)
                            {
                                List<EnumSupportedModesForPWM> supportedModesForPWM = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM();
                                if (supportedModesForPWM.Contains(EnumSupportedModesForPWM.ContinousOutputWithAccelerationOrDecelerationFrequency))
                                {
                                    if (supportedModesForPWM.Contains(EnumSupportedModesForPWM.ContinuousOutputWithAccelerationDecelerationFrequencyForGPWM) &&
                                        RungElement.GetCommunicationData(6) == "1" && combobox.Items.Count > 2)
                                    {
                                        if (combobox.Items.Count > 3)
                                            combobox.Items.RemoveAt(3);
                                        combobox.Items.RemoveAt(2);
                                    }
                                    else if (supportedModesForPWM.Contains(EnumSupportedModesForPWM.TargetValuePerCycleSpecified) &&
                                        RungElement.GetCommunicationData(6) == "2" && combobox.Items.Count > 3)
                                        combobox.Items.RemoveAt(3);
                                    else if (supportedModesForPWM.Contains(EnumSupportedModesForPWM.MeasurementTimeSpecified) &&
                                        RungElement.GetCommunicationData(6) == "3" && combobox.Items.Count > 3)
                                        combobox.Items.RemoveAt(3);
                                }
                            }
                            if (commandID == 1241)
                            {
                                List<EnumSupportedModesForPULS> supportedModesForPULS = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS();
                                if (supportedModesForPULS.Contains(EnumSupportedModesForPULS.ContinousOutputWithAccelerationOrDecelerationFrequency) && supportedModesForPULS.Contains(EnumSupportedModesForPULS.AccelerationAndDeceleration) &&
                                    RungElement.GetCommunicationData(0) == "1" && combobox.Items.Count > 3)
                                    combobox.Items.RemoveAt(3);
                            }
                            // RAMP in one-cycle mode with item 0 "1" drops the fourth choice, if
                            // there is one.
                            if (commandID == 1243 && PLCTypeDependentFunctionality.Instance.GetSupportedModeListForRAMP().Contains(EnumSupportedModesForRAMP.OneCycleOfContinousOutputOducation) &&
                                RungElement.GetCommunicationData(0) == "1" && combobox.Items.Count > 3)
                            {
                                combobox.Items.RemoveAt(3);
                            }
                            foreach (object objResult in combobox.Items)
                            {
                                PropertyInfo.ListOfRepeatResult.Add(objResult.ToString());
                            }
                            // mapPropertyValue["Output"] holds the user's current choice. An empty
                            // value is replaced by the first choice, which needs at least one
                            // item.
                            String currentValue = mapPropertyValue["Output"].ToString();
                            if (string.IsNullOrEmpty(currentValue))
                            {
                                mapPropertyValue["Output"] = combobox.Items[0].ToString();
                            }
                            if(commandID == 1242 && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && !string.IsNullOrEmpty(currentValue))
                            {
                                // For PWM on FC6A, a non-empty value the user had is put back;
                                // an empty one keeps the fallback above.
                                mapPropertyValue["Output"] = currentValue;
                            }
                            // For 1243 on a PLC that supports it, the first character of the
                            // previous Output is parsed into minLimit, or 0 if it is not a digit,
                            // and compared with the largest entry of maxValue. With a largest
                            // entry of 4, an Output starting with "5" is replaced by the first
                            // choice.
                            if(commandID == 1243 && PLCTypeDependentInstructionUtility.SupportsInstruction(1243))
                            {
                                List<int> maxValue, minValue;
                                PLCTypeDependentFunctionality.Instance.GetSelectableInstructionsListForRAMP(out maxValue, out minValue);
                                int maxLimit = maxValue.Max();
                                int minLimit = maxValue.Min();

                                if (!string.IsNullOrEmpty(currentValue))
                                    int.TryParse(currentValue[0].ToString(), out minLimit);
                                if(string.IsNullOrEmpty(currentValue) || (minLimit > maxLimit))
                                    mapPropertyValue["Output"] = combobox.Items[0].ToString();
                            }
                        }
                        break;
                    case 1269:
                    case 1270:
                    case 1271:
                    case 1272:
                        {
                            // 1269–1272 re-read every item from the element on each commit,
                            // whatever property changed.
                            CreateCommunicationData();
                            for (int ctr = 0; ctr < communicationDataArr.Length; ctr++)
                            {
                                communicationDataArr[ctr] = RungElement.GetCommunicationData(ctr);
                            }
                        }
                        break;
                }
                // Placeholder; each non-empty row replaces it with a fresh struct from
                // FillOperand.
                OperandStruct operandStruct = new OperandStruct();

                // Previous symbol references are released and symbolRefSource is rebuilt from
                // scratch. The empty struct from AddEmptyOperandStruct comes first and the Output
                // entry from MapOperandProperty second, so row operands follow in row order.
                HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
                symbolRefSource.Clear();
                HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);

               
                MapOperandProperty(operandStruct);
                // Collects each row's tag name so a tag used again on a later row can be
                // recognised.
                List<String> lstTags = new List<String>(noOfEditableOperands);
                // commentPropNum is the row whose comment was just edited, for example 2 for
                // "Comment_2", and -1 when another property was edited.
                int commentPropNum = -1;
                if (currentPropertyName.Contains("Comment_"))
                {
                    commentPropNum = int.Parse(currentPropertyName.Substring("Comment_".Length));
                }
                for (int ctr = 0; ctr < noOfEditableOperands; ctr++)
                {
                    // After UpdateOperandStructure removed operands on FC6A, row 3 is skipped
                    // once: the flag is cleared and this pass uses row 4's controls.
                    if (commandID == 1244 && ctr == 3 && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)
                        && IsOperandStructUpdated)
                    {
                        IsOperandStructUpdated = false;
                        ctr = ctr + 1;
                    }
                    TextBoxX txtTagName = (TextBoxX)GetControlForName(ctr, "TagName_" + ctr.ToString());
                    TextBoxX txtDevAdd = (TextBoxX)GetControlForName(ctr, "DeviceAddress_" + ctr.ToString());
                    TextBoxX txtComment = (TextBoxX)GetControlForName(ctr, "Comment_" + ctr.ToString());
                    // The comment text is captured before txtTagNameTextChanged and written back
                    // afterwards. Whatever that call puts in the comment box is replaced by what
                    // the user had.
                    string strComment = txtComment.Text;
                    txtTagNameTextChanged(ctr);
                    txtComment.Text = strComment;
                    if (String.IsNullOrEmpty(txtTagName.Text))
                    {
                        // An empty tag name adds a blank operand entry in this row's place, and
                        // none of the checks below run for it.
                        LDRPropertySheetBase.AddBlankOperandProperty(ref symbolRefSource);
                    }
                    else
                    {
                        ISymbol symbol = null;
                        // A comment was edited and this tag already appeared on an earlier row.
                        // Rows after the edited one reload their comment from the symbol, and the
                        // flag lets CanRefreshPropertySheetForComment report that the sheet should
                        // refresh.
                        if (commentPropNum != -1 && lstTags.Contains(txtTagName.Text))
                        {
                            //if this is not the first property that was edited then only we find the symbol and update its comments
                            if (ctr > commentPropNum)
                            {
                                symbol = symbolTable.GetSymbolFromTagName(txtTagName.Text);
                                strComment = txtComment.Text = symbol.GetComment();
                            }
                            this.canUpdatePropertySheetForComment = true;
                        }
                        lstTags.Add(txtTagName.Text);
                        // A tag that is not registered in the symbol table aborts the commit.
                        if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, txtTagName))
                        {
                            return false;
                        }

                        HelperFunctions.FormatConstantValue(isTagSymbol, txtTagName, txtDevAdd, dataType);

                        // devName is the device address after FormatConstantValue, and may be
                        // empty when only a tag was typed.
                        devName = txtDevAdd.Text;
                        List<EnumSupportedModesForZRN> supportedModesForZRN = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForZRN();
                        // In home-return mode, compacted ZRN rows jump to their full-layout
                        // positions. With items 0/0, row 3 becomes 5; with 0/1, row 2 becomes 5;
                        // both use operand number 6. Because ctr is the loop variable, the next
                        // increment continues from the raised value.
                        if (supportedModesForZRN.Contains(EnumSupportedModesForZRN.MechanicalHomePositionReturnAndSpeedControl) && commandID.Equals(1244))
                        {
                            if (RungElement.GetCommunicationData(0).Equals("0") &&
                                RungElement.GetCommunicationData(10).Equals("0"))
                            {
                                if (ctr == 3)
                                    ctr = ctr + 2;
                            }
                            else if (RungElement.GetCommunicationData(0).Equals("0") &&
                                   RungElement.GetCommunicationData(10).Equals("1") &&
                                   ctr == 2)
                            {
                                ctr = ctr + 3;
                            }
                        }

                        if (supportedModesForZRN.Contains(EnumSupportedModesForZRN.MechanicalHomePositionReturnAndSpeedControl) && commandID.Equals(1244))
                        {
                            // Device-address range checks by layout. Items 0/0 limit row 0 to 14
                            // and the jumped row 5 to 4; 0/1 limit row 0 to 5 and row 5 to 2; 1/0
                            // limit row 0 to 14 and row 4 to 4. A failed check shows
                            // INVALIDALLOCATIONNUMBER1 with the address and aborts.
                            TagValidator tagValidate = TagValidator.Instance;
                            if (RungElement.GetCommunicationData(0).Equals("0"))
                            {
                                uint maxLimit = 14;
                                if (RungElement.GetCommunicationData(10).Equals("0"))
                                {
                                    if (ctr == 0 && !tagValidate.OperandRangeCheck(devName, EnumDataTypes.NoDataType, maxLimit))
                                    {
                                        HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDALLOCATIONNUMBER1, devName, string.Empty);
                                        return false;
                                    }
                                    if (ctr == 5)
                                    {
                                        maxLimit = 4;
                                        if (!tagValidate.OperandRangeCheck(devName, EnumDataTypes.NoDataType, maxLimit))
                                        {
                                            HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDALLOCATIONNUMBER1, devName, string.Empty);
                                            return false;
                                        }
                                    }
                                }
                                else if (RungElement.GetCommunicationData(10).Equals("1"))
                                {
                                    maxLimit = 5;
                                    if (ctr == 0 && !tagValidate.OperandRangeCheck(devName, EnumDataTypes.NoDataType, maxLimit))
                                    {
                                        HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDALLOCATIONNUMBER1, devName, string.Empty);
                                        return false;
                                    }
                                    if (ctr == 5)
                                    {
                                        maxLimit = 2;
                                        if (!tagValidate.OperandRangeCheck(devName, EnumDataTypes.NoDataType, maxLimit))
                                        {
                                            HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDALLOCATIONNUMBER1, devName, string.Empty);
                                            return false;
                                        }
                                    }
                                }
                            }
                            else if(RungElement.GetCommunicationData(0).Equals("1") && RungElement.GetCommunicationData(10).Equals("0"))
                            {
                                uint maxLimit = 14;
                                if (ctr == 0 && !tagValidate.OperandRangeCheck(devName, EnumDataTypes.NoDataType, maxLimit))
                                {
                                    HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDALLOCATIONNUMBER1, devName, string.Empty);
                                    return false;
                                }
                                if (ctr == 4)
                                {
                                    maxLimit = 4;
                                    if (!tagValidate.OperandRangeCheck(devName, EnumDataTypes.NoDataType, maxLimit))
                                    {
                                        HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDALLOCATIONNUMBER1, devName, string.Empty);
                                        return false;
                                    }
                                }
                            }
                           
                        }
                        // On a PLC with the acceleration/deceleration PWM mode, PWM with a mode
                        // other than "0" has no S2 row, so row 1 is written as operand 3.
                        if (commandID.Equals(1242) && PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM().Contains(EnumSupportedModesForPWM.ContinousOutputWithAccelerationOrDecelerationFrequency) &&
                            RungElement.GetCommunicationData(6) != "0" && ctr == 1)
                        {
                            ctr = ctr + 1;
                        }
                        // PULS and RAMP with item 0 "1" use the two-row layout, so row 1 moves to
                        // operand 3 in the same way as PWM above.
                        if (commandID == 1241)
                        {
                            //Pulse Instruction
                            if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS().Contains(EnumSupportedModesForPULS.ContinousOutputWithAccelerationOrDecelerationFrequency))
                            {
                                if (RungElement.GetCommunicationData(0) == "1" && ctr == 1)
                                    ctr = ctr + 1;
                            }
                        }
                        else if (commandID == 1243)
                        {
                            //RAMP Instruction
                            if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForRAMP().Contains(EnumSupportedModesForRAMP.OneCycleOfContinousOutputOducation))
                            {
                                if (RungElement.GetCommunicationData(0) == "1" && ctr == 1)
                                    ctr = ctr + 1;
                            }

                        }

                        // Operand numbers are 1-based and skip the Output operand, hence ctr + 1.
                        TagOperand operand = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, ctr + 1, devName, false, -1, txtTagName);

                        if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, operand))
                        {
                            return false;
                        }

                        if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForRAMP().Contains(EnumSupportedModesForRAMP.OneCycleOfContinousOutputOducation))
                        {//RAMP
                            if(commandID == 1243 && ctr == 0)
                            {
                                // The S1 range for RAMP depends on item 0: a limit of 11 when it
                                // is "1", 12 otherwise. On failure the error names the tag text,
                                // not the address.
                                uint maxCheck = (uint)(RungElement.GetCommunicationData(0) == "1" ? 11 : 12);
                                if (!TagValidator.Instance.OperandRangeCheck(devName, EnumDataTypes.NoDataType, maxCheck))
                                {
                                    HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.INVALIDALLOCATIONNUMBER1, txtTagName.Text, String.Empty);
                                    return false;
                                }
                            }
                        }
                        // This operand is built with no data type so that its digits can be tested
                        // by IsZeroFirstDigit below.
                        TagOperand validatingOperand = HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable, ctr + 1, devName, false, -1, txtTagName);
                        HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable, 3, devName, false, -1, txtTagName);
                        if (commandID.Equals(1241) || commandID.Equals(1242) || commandID.Equals(1243))
                        {
                            // The test applies to operand 3 for 1241–1243. When the PLC reports
                            // EnumLastDigit.Invalid for that command's rule and the tag text is a
                            // valid allocation number, IsZeroFirstDigit must hold. Otherwise
                            // LEAST_ALLOCATION_NUMBER_ZERO is shown and the tag box is focused and
                            // selected so it can be corrected.
                            if (operand.OperandNumber.Equals(3) && 
                                (commandID==1243 && PLCTypeDependentFunctionality.Instance.GetLastDigitOfD1DevicceMustBe0ForRAMP() == EnumLastDigit.Invalid ||
                                commandID == 1242 && PLCTypeDependentFunctionality.Instance.GetLastDigitOfD1DevicceMustBe0ForPWM() == EnumLastDigit.Invalid ||
                                commandID == 1241 && PLCTypeDependentFunctionality.Instance.GetLastDigitOfD0DevicceMustBe0ForPULS() == EnumLastDigit.Invalid) &&
                                GlobalFunctions.IsValidAllocationNumber(txtTagName.Text) && !GlobalFunctions.IsZeroFirstDigit(validatingOperand))
                            {
                                HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.LEAST_ALLOCATION_NUMBER_ZERO, String.Empty, String.Empty);
                                txtTagName.Focus();
                                txtTagName.SelectAll();
                                return false;
                            }
                        }
                        else if (commandID.Equals(1244))
                        {
                            // ZRN applies the same rule to operand 4, using its own PLC query.
                            if (operand.OperandNumber.Equals(4) && PLCTypeDependentFunctionality.Instance.GetLastDigitOfD1DevicceMustBe0ForZRN() == EnumLastDigit.Invalid &&
                                GlobalFunctions.IsValidAllocationNumber(txtTagName.Text) && !GlobalFunctions.IsZeroFirstDigit(validatingOperand))
                            {
                                HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.LEAST_ALLOCATION_NUMBER_ZERO, String.Empty, String.Empty);
                                txtTagName.Focus();
                                txtTagName.SelectAll();
                                return false;
                            }
                        }
                        // A tag typed without a device address takes its address from the symbol
                        // table.
                        if (devName.Equals(string.Empty))
                            devName = symbolTable.GetAllocationNumber(txtTagName.Text.Trim());
                        // Non-tag entries are registered through tagManager as numeric. Tag
                        // symbols are created or fetched, marked used and given the row's comment,
                        // which may have been reloaded from the symbol above.
                        if (!isTagSymbol)
                        {
                            tagManager.AddNewSymbol(-1, txtTagName.Text, String.Empty, devName, true, 2, EnumOperandFieldType.NUMERIC);
                        }
                        else
                        {
                            symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagName.Text, devName, strComment, true);
                            if (symbol != null)
                            {
                                symbol.GetSymbolId();
                                symbol.SetIsUsed(true);
                                symbol.SetComment(strComment);
                            }
                        }

                        // Rows are added only while GetSymbolRef is set. The field type follows
                        // isTagSymbol, except that an address longer than one character starting
                        // with "U" is stored as Tag. That is the same prefix
                        // SetPropertyDefValuesAndControls hides from the device address box.
                        if (GetSymbolRef != null)
                        {
                            operandStruct = FillOperand(!isTagSymbol, false);
                            operandStruct.EnumOperandFieldType = isTagSymbol ? EnumOperandFieldType.Tag : EnumOperandFieldType.NUMERIC;
                            if (devName.Length > 1 && devName.Substring(0, 1) == "U")
                            {
                                operandStruct.EnumOperandFieldType = EnumOperandFieldType.Tag;
                            }
                            operandStruct.AllocationNumber = devName;
                            symbolRefSource.Add(operandStruct);
                        }
                    }
                }
                // Commands that carry communication data pass communicationDataArr along with the
                // operands. 1273, 1274 and any other command use GetSymbolRef without it.
                if (commandID == 1241 || commandID == 1242 || commandID == 1243 || commandID == 1244 || commandID == 1600 ||
                    commandID == 1269 || commandID == 1270 || commandID == 1271 || commandID == 1272)
                {
                    GetSymbolRefMacroInstruct(symbolRefSource, commandID, communicationDataArr);
                }
                else
                    GetSymbolRef(symbolRefSource, commandID, dataType);
            }
            catch (Exception)
            {
                // Any exception from the steps above, such as a parse or index error, becomes a
                // false result without a message.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cuts an element with more than four editable operands back to four. If the last two
        /// allocation numbers are empty, both are simply dropped. Otherwise the last operand and
        /// the one at index 4 are removed after their Tag symbols are marked unused. Operand 0 then
        /// takes the first character of currentValue, which must be non-empty. Example: seven
        /// operands, six editable, become five operands and rows 0 to 3.
        /// </summary>
        public override void UpdateOperandStructure(string currentValue)
        {
            List<OperandStruct> currentOperandList = new List<OperandStruct>();

            currentOperandList = rungElement.GetOperandList();
            int noOfOperands = 4;
            noOfEditableOperands = currentOperandList.Count - 1; //additional property
            OperandStruct opStruct = null;
            if (noOfOperands < noOfEditableOperands)
            {
                // Both trailing entries are empty, so they are removed and saved without touching
                // symbols, the flag or the sheet.
                if (currentOperandList[currentOperandList.Count - 1].AllocationNumber == "" && currentOperandList[currentOperandList.Count - 2].AllocationNumber == "")
                {
                    currentOperandList.RemoveAt(currentOperandList.Count - 1);
                    currentOperandList.RemoveAt(currentOperandList.Count - 1);
                    rungElement.SetOperandList(currentOperandList);
                    noOfEditableOperands = 4;
                    return;
                }
                // Raised only on the removal path; CreateProperties and UpdateAddRungElement read
                // it afterwards.
                IsOperandStructUpdated = true;


                opStruct = currentOperandList[currentOperandList.Count - 1];
                // Only Tag symbols are marked unused; numeric entries are removed without a symbol
                // change.
                ISymbol symbol = symbolTable.Find(opStruct.AllocationNumber);
                if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.Tag)
                {
                    symbol.SetIsUsed(false);
                }
                currentOperandList.RemoveAt(currentOperandList.Count - 1);
                // Index 4 is read after the last entry has gone, so this removes the fifth
                // operand.
                opStruct = currentOperandList[4];
                symbol = symbolTable.Find(opStruct.AllocationNumber);
                if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.Tag)
                {
                    symbol.SetIsUsed(false);
                }
                currentOperandList.Remove(opStruct);


                // Only the first character of the chosen value becomes the Output allocation
                // number, as in MapOperandProperty.
                currentOperandList[0].AllocationNumber = currentValue.Substring(0, 1);
                // References are rebuilt from the trimmed list before the sheet is refreshed, and
                // noOfEditableOperands is reset to 4 afterwards.
                GetSymbolRef(currentOperandList, commandID, EnumDataTypes.NoDataType);
                DelRefreshPropertySheet();
                noOfEditableOperands = noOfOperands;
            }
        }

        //in the method we are mapping operands to the appropriate property
        private void MapOperandProperty(OperandStruct operandStruct)
        {
            // Adds the Output choice to symbolRefSource as an IndexModifier entry.
            // UpdateAddRungElement calls it after AddEmptyOperandStruct and before the row
            // operands. An empty Output makes the indexing below throw, which the commit path
            // avoids by defaulting Output to the first choice first.
            switch (commandID)
            {
                case 1241:
                case 1242:
                case 1243:
                case 1244:
                    {
                        if (commandID.Equals(1242))
                        {
                            OperandStruct outputValue = new OperandStruct();
                            string output = mapPropertyValue["Output"].ToString().Trim();
                            // 1242 trims spaces and keeps the first character; a chosen text
                            // starting "3" stores "3".
                            outputValue.AllocationNumber = output.Substring(0, 1);
                            outputValue.EnumOperandFieldType = EnumOperandFieldType.IndexModifier;
                            symbolRefSource.Add(outputValue);
                        }
                        else
                        {
                            OperandStruct outputValue = new OperandStruct();
                            string output = mapPropertyValue["Output"].ToString();
                            // 1241, 1243 and 1244 keep the first character without trimming, so a
                            // leading space would be stored as the allocation number.
                            outputValue.AllocationNumber = output[0].ToString();
                            outputValue.EnumOperandFieldType = EnumOperandFieldType.IndexModifier;
                            symbolRefSource.Add(outputValue);
                        }
                    }
                    break;
                case 1600:
                    {
                        OperandStruct outputValue = new OperandStruct();
                        string output = mapPropertyValue["Output"].ToString();
                        // 1600 keeps the first two characters, for example "13", matching the
                        // two-character values read back in SetPropertyDefValuesAndControls.
                        outputValue.AllocationNumber = output.Substring(0,2);
                        outputValue.EnumOperandFieldType = EnumOperandFieldType.IndexModifier;
                        symbolRefSource.Add(outputValue);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
        }

        //here we create the Operand structure based on the input provided
        private OperandStruct FillOperand(bool isNumeric, bool RepeatFlag)
        {
            // Builds a fresh struct with only the field type and, when requested, RepeatFlag set.
            // Allocation number and other fields are left for the caller to fill.
            OperandStruct operandStruct = new OperandStruct();
            if (RepeatFlag)
            {
                operandStruct.RepeatFlag = true;
            }
            // isNumeric true gives NUMERIC and false gives Tag.
            operandStruct.EnumOperandFieldType = isNumeric ? EnumOperandFieldType.NUMERIC : EnumOperandFieldType.Tag;
            return operandStruct;
        }

        //in this method we will set the flag if we can update property sheet for Comments
        public override bool CanRefreshPropertySheetForComment()
        {
            // Returns the flag UpdateAddRungElement raises when a comment edit touched a tag that
            // also appears on another row. It is never cleared in this class.
            return canUpdatePropertySheetForComment;
        }
    }
}
