/*
 * Provides a base for instruction property sheets shown in a property grid. It builds the grid
 * properties, keeps each property's current value in a Hashtable keyed by property name, and
 * mirrors values into controls grouped by operand column. RegisterPropertyValueChangeEvent routes
 * the grid's reads to propertyInfo_GetValue and its writes to propertyInfo_SetValue.
 * InitializePropertyData and InitializeDisplayProperties run the setup hooks in a fixed order.
 * Each edit is validated, dispatched by property name, stored, checked through
 * UpdateAddRungElement and rolled back if rejected, then reported through events and possibly a
 * sheet refresh. Many virtual hooks are empty here or return fixed defaults that a subclass
 * overrides.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Functions;
using WindLDR.GlobalPropertySheetManager.Control.HelperClassess;
using System.ComponentModel;
using System.ComponentModel.Design;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using CommonInterfaces;
using WLRNV4CommonDialog.Controls.TagControlLib;


namespace WindLDR.GlobalPropertySheetManager.PropertyClassess
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// A subclass fills in the virtual hooks. The base versions do nothing or return fixed answers:
    /// true for PLC validity and rung updates, false for numeric validation, and empty strings for
    /// tag processing, addresses and comments. propertyInfo_SetValue acts directly on those
    /// answers.
    /// </summary>
    public abstract class PropertySheetBase
    {
        public delegate void getSymbolReferences(List<OperandStruct> sourceSymbolReference,
           int instructionID, EnumDataTypes dataType);

        public getSymbolReferences GetSymbolRef = null;
        public getSymbolRefMacroInstruction GetSymbolRefMacroInstruct;
        public getSymbolRefConfigurationInstruction GetSymbolRefConfigurationInstruction;
        public delegate void getSymbolRefMacroInstruction(List<OperandStruct> symbolReference, int instructionId,
                                                            String[] communcationData);
        public delegate void getSymbolRefConfigurationInstruction(List<OperandStruct> symbolReference, int instructionId,
                                                           IRungElementConfiguration configurationData);

        public delegate int delUpdateSpecialInstructionRung(int cursorID, params int[] settingTap);

        public delegate void delRefreshPropertySheet();
        /// <summary>
        /// propertyInfo_SetValue calls this to rebuild the sheet after certain edits. It is invoked
        /// without a null check, so it must be assigned before such an edit reaches it.
        /// </summary>
        public delRefreshPropertySheet DelRefreshPropertySheet = null;

        public delegate void delHandleFBTypeChange(FBD.CommonEnumerations.FBType newFBType, object sender);
        public delHandleFBTypeChange DelHandleFBTypeChange = null;

        /// <summary>
        /// Raised directly, with no null check, at the end of propertyInfo_SetValue unless that
        /// method returned early, and by InitializeDisplayProperties with null args. A handler must
        /// therefore be attached first.
        /// </summary>
        public virtual event EventHandler AfterPropertyUpdationCompleted;

        /// <summary>
        /// Holds properties that the category-based AddProperty overloads return without adding to
        /// the grid. SetPropertiesReadOnly looks here when the grid has no property of that name.
        /// Adding the same name twice throws, because Dictionary.Add rejects duplicates.
        /// </summary>
        Dictionary<string, GridProperty> mapNamePropertyObject = new Dictionary<string, GridProperty>();
        /// <summary>
        /// Name of the property being set. checkForValidDropDownItem reads this field instead of a
        /// parameter, so it must be assigned before that check runs.
        /// </summary>
        protected String currentPropertyName = string.Empty;

        /// <summary>
        /// Current value of each property, keyed by property name. The grid's GetValue reads it,
        /// SetValue writes it, and every rollback restores from it. A missing key reads as null, so
        /// a lookup followed by ToString needs the key to exist.
        /// </summary>
        protected Hashtable mapPropertyValue = new Hashtable();

        /// <summary>
        /// Controls grouped by operand column index. The Set...ControlText helpers find the list by
        /// index and then a control by its Name, such as TagName_2 for column 2, and do nothing
        /// when either one is missing.
        /// </summary>
        protected Dictionary<int, List<Control>> mapColControls = new Dictionary<int, List<Control>>();
        /// <summary>
        /// Next display position given to OrderedDisplayNameAttribute. Each AddProperty or
        /// AddParentProperty call takes the current value and increments it, so properties are
        /// ordered as they are added, starting at 1.
        /// </summary>
        protected int propertyIndex = 1;

        //property defenition
        protected Dictionary<int, string> mapCategory = new Dictionary<int, string>();
        /// <summary>
        /// Localized category labels, read through XMLResourceManager with an English fallback when
        /// the object is built. They also serve as keys in mapCategoryDisplayOrder, so a category
        /// must be passed as the same string it was registered with.
        /// </summary>
        protected string categoryBasicSetting = XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting");

        protected string catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("DEVICE_SETTING_2", "Device Setting");
        protected string categoryInterrupt = XMLResourceManager.Default.GetMLString("INTERRUPT_0", "Interrupt");
        protected string categoryPLC = XMLResourceManager.Default.GetMLString("PLC_1", "PLC");
        protected string Device = XMLResourceManager.Default.GetMLString("OPERAND_0", "Device");
        protected string Address = XMLResourceManager.Default.GetMLString("ADDRESS_0", "Address");
        protected string categoryIntelligentModule = XMLResourceManager.Default.GetMLString("INTELLIGENT_MODULE_0", "Intelligent Module");

        protected string categoryPhase = XMLResourceManager.Default.GetMLString("PHASE_0", "Phase");
        protected string categoryTimerNumber = XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIMER_NUMBER", "Timer Number");

        /// <summary>
        /// Filled by SetCategoryDisplayOrder and read by GetDisplayNameForCategory to map a
        /// category label to its ordered attribute.
        /// </summary>
        protected Dictionary<string, OrderedDisplayNameAttribute> mapCategoryDisplayOrder = new Dictionary<string, OrderedDisplayNameAttribute>();
        protected string categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");

        /// <summary>
        /// Operand column parsed from the suffix of the property name in propertyInfo_SetValue. It
        /// is 0 when the name has no numeric suffix.
        /// </summary>
        private int propertyNumber;

        public int PropertyNumber
        {
            get
            {
                return propertyNumber;
            }
            set
            {
                propertyNumber = value;
            }
        }

        protected int symbolTableId;

        /// <summary>
        /// Last result of HandleTagNameTextChangeEvent, or true after a comment edit. It is passed
        /// on to UpdateTagNameChangeFlag.
        /// </summary>
        protected bool isTagSymbol = false;

        protected List<OperandStruct> symbolRefSource = new List<OperandStruct>();

        /// <summary>
        /// Id of the current instruction. propertyInfo_SetValue switches much of its logic on it
        /// and puts the old id back when an instruction change is rolled back.
        /// </summary>
        protected int commandID;

        protected Point currentStartPositionInProgram;

        protected string instructionName = string.Empty;

        protected PropertyGridItem propertyInfo;

        protected int noOfEditableOperands;
        /// <summary>
        /// Passed as the total to every OrderedDisplayNameAttribute built here. It starts at 0 and
        /// is not assigned anywhere else in this class.
        /// </summary>
        protected int totalProperties = 0;
        protected bool canRefresAllProerties = false;

        /// <summary>
        /// Reset at the start of every edit. It is set only when a rejected tag name for operand 0
        /// of ETHERNET_I_F or RS_232C is rolled back. Nothing in this class reads it.
        /// </summary>
        protected bool canUpdatePropertySheetForComment;

        /// <summary>
        /// When a constant operand forces a RepeatCountCheck entry off, its saved state goes here.
        /// isRepeatCountUpdated records that this happened during the current edit, so the tag-name
        /// rollback can put the state back.
        /// </summary>
        private bool currentRepeatStatus;
        private bool isRepeatCountUpdated;

        public PropertyGridItem PropertyInfo
        {
            get
            {
                return propertyInfo;
            }
            set
            {
                this.propertyInfo = value;
            }
        }

        public bool CanRefresAllProerties
        {
            get
            {
                return this.canRefresAllProerties;
            }
            set
            {
                canRefresAllProerties = value;
            }
        }

        /// <summary>
        /// The grid becomes propertyInfo, which the AddProperty overloads and the drop-down checks
        /// use, so this call must come first. Calling it twice for one grid subscribes the handlers
        /// twice, and each edit would then be processed twice.
        /// </summary>
        public void RegisterPropertyValueChangeEvent(PropertyGridItem propertyGrid)
        {
            propertyInfo = propertyGrid;
            propertyGrid.SetValue += new PropertySpecEventHandler(propertyInfo_SetValue);
            propertyGrid.GetValue += new PropertySpecEventHandler(propertyInfo_GetValue);
        }

        /// <summary>
        /// Runs the three setup hooks in order: category display data, property count, then the
        /// instruction drop-down items. All three are empty in the base class.
        /// </summary>
        public void InitializePropertyData()
        {
            InitPropertySheetGroupDisplayData();
            SetPropertyCount();
            CreateListOfInstructionDropDownItems();
        }

        public delUpdateSpecialInstructionRung DelUpdateSpecialInstructionRung
        {
            get
            {
                return updateSpecialInstructionRung;
            }
            set
            {
                updateSpecialInstructionRung = value;
            }
        }
        /// <summary>
        /// Backing field for DelUpdateSpecialInstructionRung. The field is public as well, so
        /// setting either one changes the same delegate.
        /// </summary>
        public delUpdateSpecialInstructionRung updateSpecialInstructionRung;
        /// <summary>
        /// Forwards to the delegate and returns its result. It throws NullReferenceException if no
        /// delegate is assigned.
        /// </summary>
        public int UpdateSpecialInstructionRung(int cursorID, params int[] settingTap)
        {
            return this.DelUpdateSpecialInstructionRung(cursorID, settingTap);
        }

        /// <summary>
        /// Answers the grid's read request from mapPropertyValue. A non-null DefaultValue on the
        /// property replaces the stored value, so such a property always shows its default.
        /// </summary>
        private void propertyInfo_GetValue(object sender, PropertySpecEventArgs e)
        {
            e.Value = mapPropertyValue[e.Property.Name];
            if (e.Property.DefaultValue != null)
            {
                e.Value = e.Property.DefaultValue;
            }
        }

        /// <summary>
        /// Raised directly near the end of propertyInfo_SetValue with the grid's event args, so it
        /// needs a subscriber.
        /// </summary>
        public event EventHandler UpdateRungElementForPropertySheet;

        protected const string MaxQuantity = "MaxQuantityofLogData";
        protected const string FlowRateUnit = "FlowRateUnit";
        protected const string KFactor = "Kfactor";
        protected const string FlowCounterType = "FlowCounterType";
        protected const string PortNo = "PortNo";
        // Property name Constants
        protected const String InstType = "Type";
        protected const String DataType = "DataType";
        protected const String OperationType = "OperationType";
        protected const String Value = "Value";
        protected const String ModuleType = "ModuleType";
        protected const string FormatNumber = "FormatNumber";
        protected const String InstructionType = "InstructionType";
        protected const String SlotNumber = "SlotNumber";
        protected const String DataAddress = "DataAddress";
        protected const String BlockNumber = "BlockNumer";
        protected const String DataSize = "DataSize";
        protected const string Repeate = "Repeate";
        /// <summary>
        /// Prefixes ending in an underscore are completed with the operand column index, so
        /// TagName_ plus 2 gives TagName_2. propertyInfo_SetValue splits names on the underscore to
        /// recover that index.
        /// </summary>
        protected const String DeviceAddress = "DeviceAddress_";
        protected const String TagName = "TagName_";
        protected const String Comment = "Comment_";
        protected const String RepeatCountCheck = "RepeatCountCheck_";
        protected const String RepeatCountText = "RepeatCountText";
        protected const String Points = "Point_";
        protected const string ResultRepeat = "ResultRepeat";
        protected const string CommunicationSource = "CommunicationSource";
        protected const string bits = "bits";
        protected const string S1 = "S1";
        protected const string NumOfSource = "NumOfSource";
        protected const string IntegerInput = "IntegerInput";
        protected const string DLogSettings = "Data Settings";
        protected const string digits = "digits";

        protected const string col1 = "0";
        protected const string col2 = "1";
        protected const string col3 = "2";

        protected const string Digits = "Digits";
        protected const string Phase = "Phase";
        protected const string LAT = "LAT";
        protected const string DAT = "DAT";
        protected const string Output = "Output";
        protected const string DataSettings = "DataSettings";
        protected const string DRSettings = "DRSettings";
        protected const string PulseOutput = "PulseOutput";
        protected const string Priority = "Priority";
        protected const string SamplingPeriod = "Sampling Period";
        protected const string Acknowledgement = "Acknowledgement";
        protected const string TimeUnit = "Time Unit";
        protected const string OperationMode = "Operation Mode";
        protected const string OnTime = "On Time";
        protected const string OffTime = "Off Time";
        protected const string OutputDuration = "Output Duration";
        protected const string TimerNumber = "TimerNumber";
        protected const string UmacroNumber = "UmacroNumber";
        protected const string KeepSetting = "KeepSetting";
        protected const string DataRegisterSetting = "DataRegisterSetting";
        protected const string HourProperty = "HourProperty_";

        protected int indexChangedParamDLOGTRACE;
        /// <summary>
        /// Handles every edit coming from the grid. It keeps the old value as text, validates the
        /// new one and dispatches by property name to update controls and derived data. It then
        /// stores the value and asks UpdateAddRungElement whether the rung accepts it, restoring
        /// the old state if not. Finally it raises UpdateRungElementForPropertySheet, calls
        /// UpdateRungElement, raises AfterPropertyUpdationCompleted and may redraw the sheet
        /// through DelRefreshPropertySheet.
        /// </summary>
        public virtual void propertyInfo_SetValue(object sender, PropertySpecEventArgs e)
        {
            // tempNumericValue holds the old value as a string for every property, not only
            // numeric ones. Each rollback below restores this value. A property not yet in the map
            // rolls back to an empty string.
            string tempNumericValue = string.Empty;
            if (this.mapPropertyValue.ContainsKey(e.Property.Name))
            {
                tempNumericValue = this.mapPropertyValue[e.Property.Name].ToString();
            }

          

            // A null or empty entry clears the stored value at once and turns e.Value into an
            // empty string, so the steps below never see null.
            if (e.Value == null || e.Value.ToString() == string.Empty)
            {
                mapPropertyValue[e.Property.Name] = string.Empty;
                e.Value = string.Empty;

            }

            bool isInstTypeChanged = false;
            currentPropertyName = e.Property.Name;

            string existingDeviceAddress = string.Empty;
            string existingComment = string.Empty;
            string existingDataType = string.Empty;
          


            // The instruction id is saved before SetCurrentInstructionIDandName can change it, so
            // a rejected instruction change can restore it.
            int commandIDTemp = this.commandID;

            // InstType must already be in the map, as InitializeDisplayProperties ensures.
            // Otherwise the lookup yields null and ToString throws.
            String selectedInstructionName = mapPropertyValue[InstType].ToString();

            // Both flags are reset for each edit, and later steps set them only when their case
            // occurs.
            canUpdatePropertySheetForComment = false;
            isRepeatCountUpdated = false;

            // When the instruction itself is being changed, the PLC check below tests the new name
            // instead of the stored one.
            if (currentPropertyName == PropertySheetBase.InstType)
            {
                selectedInstructionName = e.Value.ToString();
                this.instructionName = e.Value.ToString();
            }
            // A rejected instruction ends the edit: nothing is stored and no events are raised.
            if (!CheckInstructionValidForPLC(selectedInstructionName))
            {
                return;
            }

            //To Check the DropDown value against the allowed values
            if (!checkForValidDropDownItem(e.Value.ToString()))
            {
                // The drop-down check has already shown its error. The map gets the old value
                // back, and the method returns without raising events.
                this.mapPropertyValue[e.Property.Name] = tempNumericValue;
                return;
            }
            switch (currentPropertyName)
            {
                // The data type is read after SetCurrentInstructionIDandName but before
                // HandleInstructionNameChanged. existingDataType therefore holds the value a
                // rollback must restore if the handler replaces the data type.
                case InstType:
                    SetCurrentInstructionIDandName(e.Value.ToString());
                    if (mapPropertyValue.ContainsKey(DataType))
                    {
                        existingDataType = mapPropertyValue[DataType].ToString();
                    }
                    HandleInstructionNameChanged(e.Value.ToString());
                    break;
                case DataType:
                    // existingDataType is read after the handler, so it reflects any change the
                    // handler wrote to the map.
                    HandleDataTypeChanged(e.Value.ToString());
                    existingDataType = mapPropertyValue[currentPropertyName].ToString();
                    break;
                default:
                    // The column index is the text after the first underscore. TagName_2 gives 2,
                    // while Repeate and RepeatCountText, which have no underscore, give 0. A
                    // non-numeric suffix makes Convert.ToInt32 throw.
                    string[] splitedString = currentPropertyName.Split('_');
                    if (splitedString.Length > 1 && splitedString[1] != string.Empty)
                    {
                        propertyNumber = Convert.ToInt32(splitedString[1]);
                    }
                    else
                    {
                        propertyNumber = 0;
                    }




                    if (currentPropertyName.StartsWith(TagName))
                    {
                        // The column's current address and comment are saved so that a rejected
                        // tag name can restore them.
                        if (mapPropertyValue.ContainsKey((PropertySheetBase.DeviceAddress + propertyNumber.ToString())))
                        {
                            existingDeviceAddress = mapPropertyValue[PropertySheetBase.DeviceAddress + propertyNumber.ToString()].ToString();
                        }

                        // The comment is not saved for instruction id 1236 or for column 0. In
                        // every other case a Comment_n entry must exist for the column, since the
                        // lookup is converted with ToString.
                        if (this.commandID != 1236 && propertyNumber != 0)
                        {
                            existingComment = mapPropertyValue[PropertySheetBase.Comment + propertyNumber.ToString()].ToString();
                        }

						//added for max length of tag name
						 string value = e.Value.ToString();

                        // Names longer than 20 characters are shortened. Text matching the numeric
                        // pattern (optional sign, then digits with commas or spaces), or blank
                        // text, is cut to its first 19 characters.
                        if (value.Length > 20)
                        {
                            if (System.Text.RegularExpressions.Regex.IsMatch(e.Value.ToString(), "(^(\\+?\\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)"))
                            {
                                e.Value = value.Substring(0, 19);
                            }
                            else
                            {
                                // Otherwise the first character is kept and the zeros directly
                                // after it are dropped. The result is cut to 19 characters only if
                                // it is still over 20. For example, a 22-character name of one
                                // letter, three zeros and 18 digits becomes 19 characters and is
                                // kept whole.
                                string firstChar = e.Value.ToString();
                                firstChar = firstChar.Substring(0, 1);
                                string remainingChar = e.Value.ToString();

                                remainingChar = remainingChar.Substring(1);
                                string[] rsa = remainingChar.Split('0');
                                char[] sa = remainingChar.ToCharArray();
                                for (int index = 0; index < sa.Length; index++)
                                {
                                    if (sa[index] != '0')
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        remainingChar = remainingChar.Substring(1);
                                    }
                                }
                                value = firstChar + remainingChar;
                                if (value.ToString().Length > 20)
                                {
                                    e.Value = value.Substring(0, 19);
                                }
                            }
                        }
                        // ProcessTagName runs for every tag name except TagName_0 of MSG_MESSAGE
                        // and MSGF_MESSAGE_FORMAT. The base ProcessTagName returns an empty
                        // string, so without an override each such tag name is emptied here.
                        if (!(commandID == (uint)InstructionList.MSG_MESSAGE || commandID == (uint)InstructionList.MSGF_MESSAGE_FORMAT) || !(e.Property.Name == "TagName_0"))
                        {
                            e.Value = ProcessTagName(e.Value.ToString());
                            // For BLOCKWISE_SEND the processed text is replaced by the local
                            // value. That is the entered text, possibly with the zeros after its
                            // first character removed, and never cut to 19 characters.
                            if (commandID == (uint)InstructionList.BLOCKWISE_SEND)
                            {
                                e.Value = value;
                            }
                        }

                        // Refreshes the column's tag, address, comment and repeat-check controls,
                        // and writes the derived address and comment into the map.
                        SetTagNameAndDeviceAddressAndCommentControlText(propertyNumber, e.Value.ToString());


                        //Operand INCREMENT logic for count and limit
                        if (this.propertyNumber == 0)
                        {
                            // For CNTRS and CNTU_ON_DLAY, editing operand 0 also fills column 3
                            // with the result of GlobalFunctions.IncrementOperand called with 7.
                            // CNTU_ON_DLAY skips this when operand 0 is a timer.
                            if (this.commandID == (int)InstructionList.CNTRS || this.commandID == (int)InstructionList.CNTU_ON_DLAY)
                            {
                                if (!(commandID == (int)InstructionList.CNTU_ON_DLAY && (EnumOperandTypes.Timer == GlobalFunctions.GetOperandType(e.Value.ToString()))))
                                {
                                    string incrementOperand = GlobalFunctions.IncrementOperand(e.Value.ToString(), 7);
                                    SetTagNameAndDeviceAddressAndCommentControlText(3, incrementOperand);
                                    txtTagNameTextChanged(3);
                                }

                            }
                        }
                        txtTagNameTextChanged(propertyNumber);

                        // For MACRO the new value is stored before
                        // UpdateOperandDataForMacroInstructions runs, so that call already finds
                        // it in the map.
                        if (commandID == (uint)InstructionList.MACRO)
                        {
                            mapPropertyValue[e.Property.Name] = e.Value;
                            UpdateOperandDataForMacroInstructions();                           
                        }
                        else if(commandID == (uint)InstructionList.ETHERNET_I_F || commandID == (uint)InstructionList.RS_232C)
                        {
                            // For ETHERNET_I_F and RS_232C, only operand 0 drives
                            // EnableDisableCompleteProperty.
                            if(propertyNumber == 0)
                            {
                                this.EnableDisableCompleteProperty(currentPropertyName, e.Value.ToString());
                            }
                        }
                    }
                    else if (currentPropertyName.StartsWith(Comment))
                    {
                        // Comments are limited to 255 bytes of UTF-8 by removing one character
                        // from the end at a time and re-encoding. For example, 200 two-byte
                        // characters (400 bytes) shrink to 127 characters (254 bytes), because 128
                        // characters would still be 256 bytes.
                        string Propertyvalue = e.Value.ToString();
                        byte[] UTF8Array = null;

                        UTF8Array = System.Text.UTF8Encoding.UTF8.GetBytes(Propertyvalue);

                        if (UTF8Array.Length > 255)
                        {
                            while (UTF8Array.Length > 255)
                            {
                                Propertyvalue = Propertyvalue.Remove((Propertyvalue.Length - 1), 1);
                                UTF8Array = System.Text.UTF8Encoding.UTF8.GetBytes(Propertyvalue);
                            }
                            e.Value = Propertyvalue;

                        }

                        SetCommentControlText(propertyNumber, e.Value.ToString());
                        // A comment edit always marks the column as a tag symbol before
                        // UpdateTagNameChangeFlag is called.
                        isTagSymbol = true;
                        UpdateTagNameChangeFlag(propertyNumber, isTagSymbol);
                    }
                    else if (currentPropertyName.StartsWith(RepeatCountCheck))
                    {
                        SetRepeatCountCheckControlText(propertyNumber, e.Value.ToString());
                    }
                    else if (currentPropertyName.Equals(Repeate))
                    {
                        // Repeate has no numeric suffix, so propertyNumber is 0 and the control is
                        // looked up in column 0.
                        SetPropertyControlText(propertyNumber, Repeate, e.Value.ToString());
                    }
                    else if ((currentPropertyName.Equals(Output) && commandID == (int)InstructionList.REFRESH_MODULE && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                             || (currentPropertyName.Equals(SlotNumber) || currentPropertyName.Equals(DataSize) || currentPropertyName.Equals(DataAddress) || currentPropertyName.Equals(NumOfSource) || currentPropertyName.Equals(IntegerInput) || currentPropertyName.Equals(BlockNumber)))
                    {
                        // This flag only means the value will be stored trimmed later in this
                        // method.
                        isInstTypeChanged = true;

                        // For Output with REFRESH_MODULE on an FC6A PLC, the value goes straight
                        // to UpdateOperandStructure. It skips numeric validation and is stored
                        // untrimmed.
                        if (currentPropertyName == Output && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && commandID == (int)InstructionList.REFRESH_MODULE)
                        {
                            isInstTypeChanged = false;
                            UpdateOperandStructure(e.Value.ToString());
                        }
                        else
                        {
                            // The base ValidateNumbericControlValues returns false. Without an
                            // override, these properties are always rolled back here, and the
                            // method returns before any event is raised.
                            if (!ValidateNumbericControlValues(currentPropertyName, e.Value.ToString()))
                            {
                                mapPropertyValue[e.Property.Name] = tempNumericValue;
                                e.Value = tempNumericValue;
                                return;
                            }

                            switch (currentPropertyName)
                            {
                                case SlotNumber:
                                case DataSize:
                                case DataAddress:
                                case BlockNumber:
                                    // These values go to the control named after the property in
                                    // column 2.
                                    SetPropertyControlText(2, currentPropertyName, e.Value.ToString());
                                    break;

                                case NumOfSource:
                                    UpdateOperandStructure(e.Value.ToString());
                                    break;
                            }
                        }
                    }
                    else if (currentPropertyName.Equals(RepeatCountText) && commandID == (int)InstructionList.REPE)
                    { 
                        // For REPE the text is checked only to show a message. A non-integer, or a
                        // value of three or more characters or containing a minus sign, shows an
                        // error but nothing is reverted here. What is stored is decided later by
                        // ValidateRepeatCountTextNumber.
                        int repeatCountTextValue = 0;
                        if (!int.TryParse(e.Value.ToString(), out repeatCountTextValue))
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            if (e.Value.ToString().Length >= 3 || e.Value.ToString().Contains("-"))
                            {
                                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_CONSTANT_OUTOF_RANGE", "Constant out of range"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else if (currentPropertyName.StartsWith(CommunicationSource))
                    {
                        // An invalid communication source is reverted in both the map and e.Value,
                        // but processing continues with the old value.
                        if (!ValidateCommunicationSourceValue(e.Value.ToString()))
                        {
                            this.mapPropertyValue[e.Property.Name] = tempNumericValue;
                            e.Value = tempNumericValue;
                        }
                        // UpdateOperandDataForMacroInstructions runs for every instruction except
                        // DATA, BUFFERED_COMMENT, BUFFERED_DATA and their _M forms.
                        if (commandID != (uint)InstructionList.DATA && commandID != (uint)InstructionList.BUFFERED_COMMENT &&
                            commandID != (uint)InstructionList.BUFFERED_DATA && commandID != (uint)InstructionList.BUFFERED_COMMENT_M &&
                                commandID != (uint)InstructionList.BUFFERED_DATA_M)
                        {
                            UpdateOperandDataForMacroInstructions();
                        }
                    }

                    else if (currentPropertyName.Equals(ModuleType))
                    {
                        HandleModuleTypeChanged(e.Value.ToString());
                    }
                    break;
            }       

            // HandlePropertyValueChanged runs for every property that got this far. Its bool
            // result is not used.
            HandlePropertyValueChanged(e);

            this.CheckDeviceAddress();
            // A repeat count is stored trimmed only when it is empty or has one or two digits;
            // other text leaves the map as it was. tempNumericValue is read again from the map at
            // that point.
            if (currentPropertyName.StartsWith(RepeatCountText))
            {
                if (ValidateRepeatCountTextNumber(e.Value.ToString().Trim()))
                {
                    tempNumericValue = mapPropertyValue[e.Property.Name].ToString();
                    mapPropertyValue[e.Property.Name] = (e.Value.ToString()).Trim();
                }
            }
            else if (e.Value != null && !(e.Value.ToString() == string.Empty))
            {
                // Other non-empty values are stored now, trimmed when isInstTypeChanged is set, so
                // UpdateAddRungElement finds the new value in the map. Empty values were already
                // stored at the start.
                if (isInstTypeChanged)
                {
                    mapPropertyValue[e.Property.Name] = e.Value.ToString().Trim();
                }
                else
                {
                    mapPropertyValue[e.Property.Name] = e.Value;
                }
            }

            // NumOfSource skips the rung check and the rollback entirely; its value is already
            // stored.
            if (!currentPropertyName.Equals(NumOfSource))
            {
                // The base UpdateAddRungElement always accepts. A subclass returns false to reject
                // the edit and send it down the rollback branches below.
                bool isAddingSuccess = UpdateAddRungElement(propertyNumber);
                if (isAddingSuccess)
                {
                    if (currentPropertyName.StartsWith(RepeatCountText))
                    {
                        // This second check uses the untrimmed text. For "12 ", the earlier step
                        // stores "12", this check fails on the space, and "12" stays.
                        if (ValidateRepeatCountTextNumber(e.Value.ToString()))
                        {
                            mapPropertyValue[e.Property.Name] = e.Value;
                        }
                    }
                    else
                    {
                        // Instruction id 1236 is also stored trimmed.
                        if (isInstTypeChanged || commandID == 1236)
                        {
                            mapPropertyValue[e.Property.Name] = e.Value.ToString().Trim();
                        }
                        else
                        {
                            mapPropertyValue[e.Property.Name] = e.Value;
                        }

                    }

                }
                else
                {
                    // The tag name, address and comment go back to the values saved before the
                    // edit. So does the repeat check state, if a constant operand forced it off
                    // during this edit.
                    if (currentPropertyName.StartsWith(TagName))
                    {
                        mapPropertyValue[TagName + propertyNumber.ToString()] = tempNumericValue;
                        mapPropertyValue[PropertySheetBase.DeviceAddress + propertyNumber.ToString()] = existingDeviceAddress;
                        mapPropertyValue[PropertySheetBase.Comment + propertyNumber.ToString()] = existingComment;

                        if (isRepeatCountUpdated)
                        {
                         
                            mapPropertyValue[PropertySheetBase.RepeatCountCheck + propertyNumber.ToString()] = this.currentRepeatStatus;
                        }

                        if (commandID == (uint)InstructionList.MACRO)
                        {
                            UpdateOperandDataForMacroInstructions();                           
                        }
                        else if (commandID == (uint)InstructionList.ETHERNET_I_F || commandID == (uint)InstructionList.RS_232C)
                        {
                            if (propertyNumber == 0)
                            {
                                this.EnableDisableCompleteProperty(currentPropertyName, existingDeviceAddress);
                                this.canUpdatePropertySheetForComment = true;
                            }
                        }

                        // Redraws the column from the old tag name. This call also recomputes the
                        // address and comment entries in the map from that name.
                        SetTagNameAndDeviceAddressAndCommentControlText(propertyNumber, tempNumericValue);

                        // set incremental operand if available
                        if (this.propertyNumber == 0)
                        {
                            // The column 3 operand is recomputed from the old tag name. Here this
                            // happens only when the current PLC also supports the instruction.
                            if ((this.commandID == (int)InstructionList.CNTRS && WindLDR.DataClasses.PLCTypeDependentInstructionUtility.SupportsInstruction((int)InstructionList.CNTRS)  || //added to support increment operand for limit and count instruction 
                                (this.commandID == (int)InstructionList.CNTU_ON_DLAY && WindLDR.DataClasses.PLCTypeDependentInstructionUtility.SupportsInstruction((int)InstructionList.CNTU_ON_DLAY))   
                                  )) 
                            {
                                if (!(commandID == (int)InstructionList.CNTU_ON_DLAY && (EnumOperandTypes.Timer == GlobalFunctions.GetOperandType(tempNumericValue.ToString()))))
                                {
                                    string incrementOperand = GlobalFunctions.IncrementOperand(tempNumericValue.ToString(), 7);
                                    SetTagNameAndDeviceAddressAndCommentControlText(3, incrementOperand);
                                    
                                }
                            }
                        }
                    }
                    else if (currentPropertyName.Equals(InstType))
                    {
                        // Restores the instruction name, the command id and the saved data type.
                        // HandleInstructionNameChanged is called with the restored value.
                        this.mapPropertyValue[e.Property.Name] = tempNumericValue;
                        // commandIDTemp is the id captured before SetCurrentInstructionIDandName
                        // ran for the rejected name.
                        this.instructionName = tempNumericValue;
                        this.commandID = commandIDTemp;
                        SetCurrentInstructionIDandName(tempNumericValue);
                        HandleInstructionNameChanged(tempNumericValue);
                        if (mapPropertyValue.ContainsKey(DataType))
                        {
                            mapPropertyValue[DataType] = existingDataType;
                        }
                    }
                    else if (currentPropertyName.Contains("INTERRUPT INPUT I") || currentPropertyName.Contains("TIMER INTERRUPT_0"))
                    {
                        // The rollback text is turned back into a bool. "True" gives true;
                        // anything else, including the empty string of a new entry, gives false.
                        if (tempNumericValue == "True")
                        {
                            mapPropertyValue[e.Property.Name] = true;
                        }
                        else
                        {
                            mapPropertyValue[e.Property.Name] = false;
                        }


                    }
                    else if (IsCounterInstruction(commandID) && (currentPropertyName.Equals(DataType)))
                    {
                        // For counter instructions, the instruction name read at the start is
                        // restored along with the data type, and the handler runs again with the
                        // old data type.
                        mapPropertyValue[InstType] = selectedInstructionName;
                        mapPropertyValue[e.Property.Name] = tempNumericValue;

                        HandleDataTypeChanged(tempNumericValue);
                    }
                    else if (currentPropertyName.StartsWith(Comment))
                    {
                        SetCommentControlText(propertyNumber, tempNumericValue);
                        mapPropertyValue[e.Property.Name] = tempNumericValue;
                    }

                    else
                    {
                        // Any other rejected property gets its old text back in both the map and
                        // e.Value. Names starting with DataType first run the data type handler
                        // again.
                        if (currentPropertyName.StartsWith(DataType))
                        {
                            HandleDataTypeChanged(tempNumericValue);
                            existingDataType = mapPropertyValue[currentPropertyName].ToString();

                        }

                        this.mapPropertyValue[e.Property.Name] = tempNumericValue;
                        e.Value = tempNumericValue;
                    }
                }
            }

            // Both events are invoked without null checks, so each needs a handler. They run after
            // either the commit or the rollback, for accepted and rejected edits alike.
            UpdateRungElementForPropertySheet(this, e);
            UpdateRungElement(sender);

            AfterPropertyUpdationCompleted(this, e);
           
            // Sheet refreshes depend on the instruction id. Ids 1304 and 1305 refresh whenever
            // DRSettings or the instruction changes.
            switch (this.commandID)
            {
                case 1173:
                case 1175:
                    if (currentPropertyName.Equals(InstType))
                    {
                        // Instruction ids 1173 and 1175 redraw the sheet only when the instruction
                        // really changed. The comparison uses the instruction name now stored in
                        // mapPropertyValue.
                        if (!e.OldValue.ToString().Equals(mapPropertyValue[InstType].ToString()))
                        {
                            this.DelRefreshPropertySheet();
                        }
                    }
                    break;
                case 1304:
                case 1305:
                    if (currentPropertyName.Equals(DRSettings) || currentPropertyName.Equals(PropertySheetBase.InstType))
                    {
                        this.DelRefreshPropertySheet();
                    }
                    break;
            }

            // ON_PULSE, OFF_PULSE, FLK, CHRONO_MEASUREMENT, ILKO and OUTPUT_RESET also refresh
            // when InstructionType changes or CanRefreshPropertySheetForComment allows it. The
            // base version of that hook returns false.
            if(currentPropertyName.Equals(InstructionType) || this.CanRefreshPropertySheetForComment())
            {
                if(this.IsCounterAndTimerInstruction())
                {
                    this.DelRefreshPropertySheet();
                }
            }

        }

        /// <summary>
        /// True for ids 1017 to 1019 and 1282 to 1284, inclusive. It tests the parameter, not the
        /// field.
        /// </summary>
        private bool IsCounterInstruction(int commandID)
        {
            if ((commandID >= 1017 && commandID <= 1019) || (commandID >= 1282 && commandID <= 1284))
            {
                return true;
            }

            return false;
        }

        private bool IsCounterAndTimerInstruction()
        {
            int instructionId = this.commandID;
            if(instructionId == (int)InstructionList.ON_PULSE || instructionId == (int)InstructionList.OFF_PULSE || instructionId == (int)InstructionList.FLK || instructionId == (int)InstructionList.CHRONO_MEASUREMENT
                || instructionId == (int)InstructionList.ILKO || instructionId == (int)InstructionList.OUTPUT_RESET)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Accepts null or empty text, and otherwise only one or two ASCII digits. "7" and "99"
        /// pass; "100", "-1" and " 5" fail, because any character outside 0-9 makes the regex
        /// match.
        /// </summary>
        public bool ValidateRepeatCountTextNumber(string inputvalue)
        {
            bool isValidInput = false;
            if (!string.IsNullOrEmpty(inputvalue))
            {
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"[^0-9]");
                isValidInput = !(regex.IsMatch(inputvalue));

                if (isValidInput && inputvalue.Length < 3)
                {
                    isValidInput = true;
                }
                else
                {
                    isValidInput = false;
                }
            }
            else
            {
                isValidInput = true;
            }
            return isValidInput;

        }
        /// <summary>
        /// Does nothing when the column has no controls. The address is GetAllocationNumber of the
        /// tag name, or the tag name itself when that returns empty, which the base version always
        /// does.
        /// </summary>
        public void SetTagNameAndDeviceAddressAndCommentControlText(int index, string tagName)
        {
            List<Control> listOfControls = null;
            this.mapColControls.TryGetValue(index, out listOfControls);
            if (listOfControls != null)
            {
                string newDeviceAddress = this.GetAllocationNumber(tagName);
                string DeviceAddress = (newDeviceAddress == string.Empty) ? tagName : newDeviceAddress;

                Control control = GetControlForName(PropertySheetBase.DeviceAddress + index.ToString(), listOfControls);
                if (control != null)
                {
                    control.Text = DeviceAddress;
                }

                control = this.GetControlForName(PropertySheetBase.TagName + index.ToString(), listOfControls);
                if (control != null)
                {
                    control.Text = tagName;
                    // Except for column 0 of MSG_MESSAGE and MSGF_MESSAGE_FORMAT, an address
                    // starting with U is stored as empty. The address control keeps the full text
                    // set above.
                    if (!(commandID == (int)InstructionList.MSG_MESSAGE || commandID == (int)InstructionList.MSGF_MESSAGE_FORMAT) || !index.Equals(0))
                    {
                        if (DeviceAddress.StartsWith("U"))
                        {
                            DeviceAddress = string.Empty;
                        }
                    }
                    mapPropertyValue[PropertySheetBase.DeviceAddress + index.ToString()] = DeviceAddress;
                }
                else
                {
                    // When there is no tag control, a BlockNumber_n control receives the tag text,
                    // and the address is still stored.
                    control = this.GetControlForName("BlockNumber_" + index.ToString(), listOfControls);
                    if (control != null)
                    {
                        control.Text = tagName;
                        mapPropertyValue[PropertySheetBase.DeviceAddress + index.ToString()] = DeviceAddress;
                    }
                }

                control = this.GetControlForName(PropertySheetBase.Comment + index.ToString(), listOfControls);
                // The comment becomes read-only for a constant (type K) operand, for an empty tag,
                // and always for column 1 of MACRO. An empty tag also counts as a constant for the
                // repeat check below.
                bool isConstant = (EnumOperandTypes.K == GlobalFunctions.GetOperandType(tagName));
                if (control != null)
                {
                    control.Text = GetComment(tagName);
                    mapPropertyValue[PropertySheetBase.Comment + index.ToString()] = GetComment(tagName);
                    if (commandID == (int)InstructionList.MACRO && index.Equals(1))                
                    {
                        this.SetPropertiesReadOnly(true, control.Name);
                    }
                    else if (string.IsNullOrEmpty(tagName))
                    {
                        this.SetPropertiesReadOnly(true, control.Name);
                        isConstant = true;
                    }
                    else
                    {
                        this.SetPropertiesReadOnly(isConstant, control.Name);
                    }
                }

                control = this.GetControlForName(PropertySheetBase.RepeatCountCheck + index.ToString(), listOfControls);
                if (control != null)
                {
                    // For a constant, the repeat check's state is saved into currentRepeatStatus,
                    // then set to false, made read-only and disabled; isRepeatCountUpdated lets a
                    // rollback restore it. Otherwise the check is editable and enabled or disabled
                    // by its stored state, with a missing entry converting to false.
                    if (isConstant)
                    {
                        isRepeatCountUpdated = true;
                        this.currentRepeatStatus = Convert.ToBoolean(mapPropertyValue[PropertySheetBase.RepeatCountCheck + index.ToString()]);
                         
                        mapPropertyValue[PropertySheetBase.RepeatCountCheck + index.ToString()] = false;
                        this.SetPropertiesReadOnly(true, control.Name);
                        this.EnableDisableRepeatCountCheck(PropertySheetBase.RepeatCountCheck + index.ToString(), false);
                    }
                    else
                    {
                        this.SetPropertiesReadOnly(isConstant, control.Name);
                        this.EnableDisableRepeatCountCheck(PropertySheetBase.RepeatCountCheck + index.ToString(), Convert.ToBoolean(mapPropertyValue[PropertySheetBase.RepeatCountCheck + index.ToString()]));
                    }
                }

            }
        }

        /// <summary>
        /// Only the control text changes here; updating the map is left to the caller.
        /// </summary>
        public void SetCommentControlText(int index, string comment)
        {
            List<Control> listOfControls = null;
            this.mapColControls.TryGetValue(index, out listOfControls);
            if (listOfControls != null)
            {
                Control commentControl = this.GetControlForName(PropertySheetBase.Comment + index.ToString(), listOfControls);
                if (commentControl != null)
                {
                    commentControl.Text = comment;
                }
            }
        }

        public void SetRepeatCountCheckControlText(int index, string text)
        {

            List<Control> listOfControls = null;
            this.mapColControls.TryGetValue(index, out listOfControls);
            if (listOfControls != null)
            {
                Control control = this.GetControlForName(PropertySheetBase.RepeatCountCheck + index.ToString(), listOfControls);
                if (control != null)
                {
                    control.Text = text;
                }
            }
        }

        public void SetRepeatCountTextControlText(int index, string text)
        {

            List<Control> listOfControls = null;
            this.mapColControls.TryGetValue(index, out listOfControls);
            if (listOfControls != null)
            {
                Control control = this.GetControlForName(PropertySheetBase.RepeatCountText + index.ToString(), listOfControls);
                if (control != null)
                {
                    control.Text = text;
                }
            }
        }

        /// <summary>
        /// Looks up controlName among the controls of the given column. A missing column or control
        /// is ignored.
        /// </summary>
        public void SetPropertyControlText(int index, string controlName, string controlValue)
        {
            List<Control> listOfControls = null;
            this.mapColControls.TryGetValue(index, out listOfControls);
            if (listOfControls != null)
            {
                Control control = this.GetControlForName(controlName, listOfControls);
                if (control != null)
                {
                    control.Text = controlValue;
                }
            }
        }

        /// <summary>
        /// Returns the first control whose Name exactly equals name, or null. The list must not be
        /// null.
        /// </summary>
        public Control GetControlForName(String name, List<Control> listOfControls)
        {
            foreach (Control control in listOfControls)
            {
                if (control.Name == name)
                {
                    return control;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search, starting from the column's list in mapColControls. A missing column gives
        /// null.
        /// </summary>
        public Control GetControlForName(int index, String name)
        {
            List<Control> listOfControls = null;
            this.mapColControls.TryGetValue(index, out listOfControls);
            if (listOfControls != null)
            {
                foreach (Control control in listOfControls)
                {
                    if (control.Name == name)
                    {
                        return control;
                    }
                }
            }
            return null;
        }

        // Function Definition
        public virtual void InitializeDisplayProperties()
        {
            // The order matters. Properties are created first, and InstType is then stored from
            // GetInstructionName so that SetCurrentInstructionIDandName and the default-value hook
            // can use it. The closing event receives null event args.
            CreateProperties();
            mapPropertyValue[InstType] = this.GetInstructionName();
            this.SetCurrentInstructionIDandName(mapPropertyValue[InstType].ToString());
            SetPropertyDefValuesAndControls();
            this.CheckDeviceAddress();

            AfterPropertyUpdationCompleted(this, null);

        }

        /// <summary>
        /// Adds a basic-setting property straight to the grid. The first flag chooses the
        /// ReadOnlyAttribute and the second sets ProReadOnly. Any exception inside the try block is
        /// caught and ignored, and the property is then not added.
        /// </summary>
        public void AddProperty(String propertyName, String mltKey, String defValue, Type editor, params bool[] ReadOnly)
        {

            OrderedDisplayNameAttribute attribute = new OrderedDisplayNameAttribute((propertyIndex++), totalProperties,
                                                                                 mltKey, defValue);
            Attribute[] attributes = new Attribute[] { };
            GridProperty gg = null;

            gg = new GridProperty(propertyName, typeof(String), GetDisplayNameForCategory(categoryBasicSetting), String.Empty, null, editor, typeof(String));
            try
            {


                if (ReadOnly.Length > 0)
                {
                    if (ReadOnly[1])
                    {
                        gg.ProReadOnly = true;
                    }
                    if (ReadOnly[0])
                    {
                        attributes = new Attribute[] { attribute, System.ComponentModel.ReadOnlyAttribute.Yes };

                    }
                    else
                    {
                        attributes = new Attribute[] { attribute, System.ComponentModel.ReadOnlyAttribute.No };

                    }
                }
                else
                {
                    attributes = new Attribute[] { attribute, System.ComponentModel.ReadOnlyAttribute.No };

                }
                gg.Attributes = attributes;
                propertyInfo.Properties.Add(gg);
            }
            catch (Exception ex)
            { }

        }

        /// <summary>
        /// Uses a type converter instead of an editor. Passing any flag, even false, makes the
        /// property read-only.
        /// </summary>
        public void AddProperty(String propertyName, String mltKey, String defValue, Type editor, Type converter, params bool[] ReadOnly)
        {

            OrderedDisplayNameAttribute attribute = new OrderedDisplayNameAttribute((propertyIndex++), totalProperties,
                                                                              mltKey, defValue);
            Attribute[] attributes = new Attribute[] { };
            if (ReadOnly.Length > 0)
            {
                attributes = new Attribute[] { attribute, System.ComponentModel.ReadOnlyAttribute.Yes };

            }
            else
            {
                attributes = new Attribute[] { attribute, System.ComponentModel.ReadOnlyAttribute.No };

            }
            GridProperty pp = new GridProperty(propertyName, typeof(String), GetDisplayNameForCategory(categoryBasicSetting), String.Empty, null, String.Empty, converter);
            pp.Attributes = attributes;
            propertyInfo.Properties.Add(pp);
        }

        /// <summary>
        /// Builds a property in the given category but does not add it to the grid. It is recorded
        /// in mapNamePropertyObject and returned for the caller to add. Any flag, even false, marks
        /// it read-only.
        /// </summary>
        public GridProperty AddProperty(String propertyName, String category, string mltKey, String defValue, Type editor, params bool[] ReadOnly)
        {
            OrderedDisplayNameAttribute attribute = new OrderedDisplayNameAttribute((propertyIndex++), totalProperties,
                                                                                  mltKey, defValue);
            Attribute[] attributes = new Attribute[] { attribute, System.ComponentModel.ReadOnlyAttribute.No };

            if (ReadOnly.Length > 0)
            {
                attributes = new Attribute[] { attribute, System.ComponentModel.ReadOnlyAttribute.Yes };

            }
            GridProperty pp = new GridProperty(propertyName, typeof(String), GetDisplayNameForCategory(category), String.Empty, null, editor, typeof(String));
            pp.Attributes = attributes;
            mapNamePropertyObject.Add(pp.Name, pp);


            return pp;
        }






        /// <summary>
        /// Typed variant, used by AddRepeatCountCheckBoxProperty for a bool. The property is
        /// editable, recorded in mapNamePropertyObject and returned without being added to the
        /// grid.
        /// </summary>
        public GridProperty AddProperty(String propertyName, Type type, string category, string mltKey, params bool[] ReadOnly)
        {
            OrderedDisplayNameAttribute attribute = new OrderedDisplayNameAttribute((propertyIndex++), totalProperties,
                                                                                 mltKey, "");
            Attribute[] attributes = new Attribute[] { attribute, System.ComponentModel.ReadOnlyAttribute.No };

            GridProperty pp = new GridProperty(propertyName, type, GetDisplayNameForCategory(category));
            pp.Attributes = attributes;
            mapNamePropertyObject.Add(pp.Name, pp);

            return pp;
        }

        /// <summary>
        /// Creates an expandable device-setting property whose value is obj, using the FBD or the
        /// ladder converter as GlobalFunctions.IsFBDProgram decides. With no canAdd flag it is
        /// added to the grid; any flag means it is only returned. obj must not be null, since its
        /// type is read.
        /// </summary>
        public GridProperty AddParentProperty(String propertyName, String displayName, object obj, params bool[] canAdd)
        {
            OrderedDisplayNameAttribute attribute = new OrderedDisplayNameAttribute((propertyIndex++), totalProperties,
                                                                                "", displayName);
            Attribute[] attributes = new Attribute[] { attribute, System.ComponentModel.ReadOnlyAttribute.No };
            GridProperty gp = null;
            if (!GlobalFunctions.IsFBDProgram())
            {
                gp = new GridProperty(propertyName, obj.GetType(),
                                                                                catetgoryDeviceSetting, String.Empty,
                                                                                obj, "",
                                                                                typeof(WindLDR.GlobalPropertySheetManager.Control.HelperClassess.LDRExpandedPropertyConverter));
            }
            else
            {
                gp = new GridProperty(propertyName, obj.GetType(),
                                                                                 catetgoryDeviceSetting, String.Empty,
                                                                                 obj, "",
                                                                                 typeof(WindLDR.GlobalPropertySheetManager.Control.HelperClassess.FBDExpandedPropertyConverter));
            }
            gp.Attributes = attributes;

            if (canAdd.Length == 0)
            {
                propertyInfo.Properties.Add(gp);
            }
            return gp;
        }


        /// <summary>
        /// Same as above, but with a caller-given category and the editor type from
        /// GetTextBoxEditorType.
        /// </summary>
        public GridProperty AddParentProperty(String parentCatetgory, String propertyName, String displayName, object obj, params bool[] canAdd)
        {
            OrderedDisplayNameAttribute attribute = new OrderedDisplayNameAttribute((propertyIndex++), totalProperties,
                                                                               "", displayName);
            Attribute[] attributes = new Attribute[] { attribute, System.ComponentModel.ReadOnlyAttribute.No };
            GridProperty gp = new GridProperty(propertyName, obj.GetType(),
                                                                               parentCatetgory, String.Empty,
                                                                               obj, GetTextBoxEditorType(),
                                                                               typeof(WindLDR.GlobalPropertySheetManager.Control.HelperClassess.ExpandedPropertyConverter));
            gp.Attributes = attributes;
            if (canAdd.Length == 0)
            {
                propertyInfo.Properties.Add(gp);
            }
            return gp;
        }

        /// <summary>
        /// The localized tag name suffix is appended, and the combined text serves as both the
        /// resource key and the fallback display name.
        /// </summary>
        public GridProperty AddTagNameProperty(string propertyName, string category, string displayName)
        {
            displayName += XMLResourceManager.Default.GetMLString("TAG_NAME_0");
            return AddProperty(propertyName, category, displayName, displayName, GetTextBoxEditorType());
        }
        /// <summary>
        /// Same pattern as the tag name variant, but the property is read-only.
        /// </summary>
        public GridProperty AddDeviceAddressProperty(string propertyName, string category, string displayName)
        {
            displayName += XMLResourceManager.Default.GetMLString("ALLOCATION_NO_0");
            return AddProperty(propertyName, category, displayName, displayName, typeof(TextBoxControl), true);
        }
        /// <summary>
        /// Same pattern, using the multiline string editor for comments.
        /// </summary>
        public GridProperty AddCommentProperty(string propertyName, string category, string displayName)
        {
            displayName += XMLResourceManager.Default.GetMLString("COMMENT_0");
            return AddProperty(propertyName, category, displayName, displayName, typeof(System.ComponentModel.Design.MultilineStringEditor));
        }


        public GridProperty AddTagNameProperty(string propertyName, string category)
        {
            return AddProperty(propertyName, category, "TAG_NAME_0", "Tag Name", GetTextBoxEditorType());
        }

        public GridProperty AddAdditionalProperty(string propertyName, string category, string displayName, Type type)
        {


            return AddProperty(propertyName, category, displayName, displayName, type);
        }

        public GridProperty AddDeviceAddressProperty(string propertyName, string category)
        {
            return AddProperty(propertyName, category, "ADDRESS_0", "Address", typeof(TextBoxControl), true);
        }


        public GridProperty AddCommentProperty(string propertyName, string category)
        {
            return AddProperty(propertyName, category, "COMMENT_0", "Comment", typeof(System.ComponentModel.Design.MultilineStringEditor));
        }

        /// <summary>
        /// The flag is passed only when readOnly is true, because the AddProperty overload treats
        /// the mere presence of a flag as read-only.
        /// </summary>
        public GridProperty AddCommentProperty(string propertyName, string category, bool readOnly)
        {
            if (!readOnly)
            {
                return AddCommentProperty(propertyName, category);
            }
            return AddProperty(propertyName, category, "COMMENT_0", "Comment", typeof(System.ComponentModel.Design.MultilineStringEditor), readOnly);
        }

        public GridProperty AddRepeatCountCheckBoxProperty(string propertyName, string category)
        {
            return this.AddProperty(propertyName, typeof(bool), category, "REPEAT_0");
        }

        public GridProperty AddDigitsTextBoxProperty(string propertyName, string category)
        {
            return this.AddProperty(propertyName, category, digits, digits, typeof(TextBoxControl));
        }

        public GridProperty AddValueTextBoxProperty(string propertyName, string category)
        {
            string displayString = XMLResourceManager.Default.GetMLString("Value_1", Value);
            return this.AddProperty(propertyName, category, Value, displayString, typeof(TextBoxControl));
        }

        public GridProperty AddTimerNumberProperty(string propertyName, string category)
        {
            return this.AddProperty(propertyName, category, "Timer Number", XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIMER_NUMBER"), typeof(TextBoxWithButton));
        }

        /// <summary>
        /// Replaces the category order. Categories get positions 1, 2, 3 and so on in list order,
        /// each with numberOfCategory as the total. A category listed twice makes Dictionary.Add
        /// throw.
        /// </summary>
        public void SetCategoryDisplayOrder(int numberOfCategory, List<string> listOfCategory)
        {
            mapCategoryDisplayOrder.Clear();
            int displayPosition = 1;
            foreach (string category in listOfCategory)
            {
                OrderedDisplayNameAttribute OrderedDisplayName = new OrderedDisplayNameAttribute(displayPosition, numberOfCategory, category, category);
                displayPosition++;
                mapCategoryDisplayOrder.Add(category, OrderedDisplayName);
            }
        }
        /// <summary>
        /// Goes through the first AddProperty overload, so the Type drop-down is added to the grid
        /// at once under the basic setting category.
        /// </summary>
        public void AddInstTypeProperty()
        {
            this.AddProperty(InstType, "TYPE_0", InstType, typeof(InstructionDropDownList));
        }

        public void AddTimeUnitProperty()
        {
        }

        public void AddOperationModeProperty()
        {
        }

        public void AddResultRepeatProperty()
        {
            this.AddProperty(ResultRepeat, "REPEAT_RESULT_0", "Repeat Result", typeof(RepeatResultDropDown));
        }

        /// <summary>
        /// Adds a read-only REP text box to the grid in the device setting category.
        /// </summary>
        public void AddRepeatCountTextBoxProperty()
        {
            propertyInfo.Properties.Add(this.AddProperty(RepeatCountText, this.catetgoryDeviceSetting, "REP_0", "REP", typeof(TextBoxControl), true));
        }

        /// <summary>
        /// Any isEnable flag, even false, makes the text box editable; with none it is read-only.
        /// </summary>
        public void AddRepeatCountTextBoxProperty(string dispalyKey, string displayValue, params bool[] isEnable)
        {
            if (isEnable.Length > 0)
            {
                propertyInfo.Properties.Add(this.AddProperty(RepeatCountText, this.catetgoryDeviceSetting, dispalyKey, displayValue, typeof(TextBoxControl)));
            }
            else
            {
                propertyInfo.Properties.Add(this.AddProperty(RepeatCountText, this.catetgoryDeviceSetting, dispalyKey, displayValue, typeof(TextBoxControl), true));
            }

        }

        public virtual void SetPropertyDefValuesAndControls()
        {
        }

        public virtual void CheckDeviceAddress()
        {
        }

        public virtual void CreateListOfInstructionDropDownItems()
        {
        }

        /// <summary>
        /// Selecting every tag name will check whether it is symbol or not
        /// </summary>
        /// <param name="index"></param>
        public virtual void txtTagNameTextChanged(int index)
        {
            // HandleTagNameTextChangeEvent updates isTagSymbol only when the column's tag, address
            // and comment controls are all TextBoxX. Otherwise the previous isTagSymbol is passed
            // on unchanged.
            TextBoxX txtTagName = this.GetControlForName(index, PropertySheetBase.TagName + index.ToString()) as TextBoxX;
            TextBoxX txtDeviceAddress = this.GetControlForName(index, PropertySheetBase.DeviceAddress + index.ToString()) as TextBoxX;
            TextBoxX txtComment = this.GetControlForName(index, PropertySheetBase.Comment + index.ToString()) as TextBoxX;

            if (txtTagName != null && txtDeviceAddress != null && txtComment != null)
            {
                isTagSymbol = HandleTagNameTextChangeEvent(txtTagName, txtDeviceAddress, txtComment);
            }
            UpdateTagNameChangeFlag(index, isTagSymbol);
        }
        public virtual void txtBlockNumberTextChanged(int index)
        {
            
        }
        public virtual bool UpdateAddRungElement(int PropertyNumber)
        {
            return true;
        }
        public virtual void UpdateRungElement(object sender)
        {

        }

        public virtual void InitPropertySheetGroupDisplayData()
        {

        }
        public virtual void UpdateTagNameChangeFlag(int index, bool isTagSymbol)
        {

        }
        public virtual void SetPropertyCount()
        {
        }

        public virtual void CreateProperties()
        {
        }

        public virtual void HandleDataTypeChanged(string propertyValue)
        {

        }

        public virtual void HandleInstructionNameChanged(string propertyValue)
        {

        }

        public virtual void HandleModuleTypeChanged(string propertyValue)
        {

        }

        public virtual bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            return false;
        }

        public virtual bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            return true;
        }
        public virtual bool CanCreateWireConnectionBetweenBlocks(PropertySpecEventArgs e)
        {
            return true;
        }
        /// <summary>
        /// Compare, range, timer, double output and speed instructions always get a data type
        /// property. CNT and CNTD get one only on FC4A_N16B2, FC4A book or FC4A brick PLCs. Every
        /// other id gets false.
        /// </summary>
        public virtual bool CanAddDataTypeProperty()
        {
            switch (commandID)
            {
                case (int)InstructionList.COMPARE:
                case (int)InstructionList.DOUBLE_WORD_COMPARE:
                case (int)InstructionList.MASK_COMPARE:
                case (int)InstructionList.RANGE:
                case (int)InstructionList.TMR:
                case (int)InstructionList.TMRH:
                case (int)InstructionList.TIMES:
                case (int)InstructionList.TIMSH:
				//Added for double outout inst
				case (int)InstructionList.DOUT:
                case (int)InstructionList.DOUTH:
				//added for SPEED
				case (int)InstructionList.SPDO:
				case (int)InstructionList.SPD: 
                    return true;
                case (int)InstructionList.CNT:
                case (int)InstructionList.CNTD:
                    if ((GlobalFunctions.PLCType == EnumPLCTypes.FC4A_N16B2 || GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType) || GlobalFunctions.IsFC4ABrick(GlobalFunctions.PLCType)))
                    {
                        return true;
                    }

                    break;
            }
            return false;
        }

        /// <summary>
        /// Raises AfterPropertyUpdationCompleted from outside propertyInfo_SetValue, so a handler
        /// must be attached.
        /// </summary>
        public virtual void RaiseAfterProeprtyUpdationCompleteEvent(object sender, PropertySpecEventArgs e)
        {
            AfterPropertyUpdationCompleted(this, e);
        }

        public virtual void UpdateTimerInstructionOperands(string propertyName, object isChecked)
        {

        }

        public virtual bool CanRefreshPropertySheetForComment()
        {
            return false;
        }

        public virtual void UpdateOperandStructure(string currentValue)
        {

        }

        public virtual bool ValidateNumbericControlValues(string currentPropertyName, string value)
        {

            return false;
        }

        public virtual void EnableDisableRepeatCountCheck(string propertyName, bool currentValue)
        {

        }

        /// <summary>
        /// Returns the Catefory with out display order preixed
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected string GetDisplayNameForCategory(string name)
        {
            // Returns the DisplayName of the attribute registered by SetCategoryDisplayOrder, or
            // the name itself when none is registered.
            OrderedDisplayNameAttribute attribute;
            this.mapCategoryDisplayOrder.TryGetValue(name, out attribute);

            if (attribute != null)
            {
                return attribute.DisplayName;
            }
            return name;
        }
        /// <summary>
        /// The old list object is emptied before being replaced, so any other reference to it sees
        /// an empty list.
        /// </summary>
        public void SetDataTypeDropDownItems(List<string> listOfDataTypes)
        {
            propertyInfo.ListOfDataTypes.Clear();
            propertyInfo.ListOfDataTypes = listOfDataTypes;
        }

        /// <summary>
        /// Looks for each name in the grid, then in mapNamePropertyObject, and rebuilds the
        /// attribute array with the ReadOnlyAttribute swapped to Yes or No; other attributes keep
        /// their positions. Names found nowhere are skipped. A property with no ReadOnlyAttribute
        /// keeps its attributes unchanged.
        /// </summary>
        public void SetPropertiesReadOnly(Boolean readOnly, params String[] readOnlyPropertyNames)
        {
            foreach (String property in readOnlyPropertyNames)
            {
                GridProperty prop = propertyInfo.Properties.GetPropertyForName(property);
                if (prop == null)
                {
                    mapNamePropertyObject.TryGetValue(property, out prop);
                }
                if (prop != null)
                {
                    Attribute[] attribs = new Attribute[prop.Attributes.Length];
                    int index = 0;
                    foreach (Attribute attrib in prop.Attributes)
                    {
                        if (attrib is System.ComponentModel.ReadOnlyAttribute)
                        {
                            if (readOnly)
                            {
                               
                                attribs.SetValue(System.ComponentModel.ReadOnlyAttribute.Yes, index++);
                            }
                            else
                            {
                                attribs.SetValue(System.ComponentModel.ReadOnlyAttribute.No, index++);
                            }
                        }
                        else
                        {
                            attribs.SetValue(attrib, index++);
                        }
                    }
                    prop.Attributes = attribs;
                }

            }

        }

        /// <summary>
        /// Check whether the selected item in the instruction drop down is vallid, i.e, the string is from the given drop down values
        /// </summary>
        /// <param name="currentValue"></param>
        /// <returns>True id=f the selected element is valid, else false</returns>
        public bool checkForValidDropDownItem(string currentValue)
        {
            // Only InstType, DataType, S1, FormatNumber and OperationType are checked against the
            // grid's lists, and every other property passes. S1, FormatNumber and OperationType
            // all use ListOfRepeatResult. A failure shows an error dialog before returning false.
            bool isValidDropDownValue = true;
            switch (currentPropertyName)
            {
                case InstType:
                    if (!propertyInfo.Instrutions.ContainsKey(currentValue))
                    {
                        isValidDropDownValue = false;
                    }
                    break;

                case DataType:
                    if (!propertyInfo.ListOfDataTypes.Contains(currentValue))
                    {
                        isValidDropDownValue = false;
                    }
                    break;
                case S1:
                case FormatNumber:
                case OperationType:
                    if (!propertyInfo.ListOfRepeatResult.Contains(currentValue))
                    {
                        isValidDropDownValue = false;
                    }
                    break;
            }
            if (!isValidDropDownValue)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return isValidDropDownValue;
        }

        /// <summary>
        /// TagName_0 gets a TagTextBox and every other name a TextBoxX. The value is also recorded
        /// in mapPropertyValue, and the control is appended to the caller's list.
        /// </summary>
        public void CreateTextBoxControlAndSetPropertyValue(String propertyName, String propertyValue, List<Control> listOfControls)
        {
            if (propertyName == PropertySheetBase.TagName + "0")
            {
                TagTextBox tagname = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
                tagname.Name = propertyName;
                tagname.Text = propertyValue;

                this.mapPropertyValue[propertyName] = propertyValue;
                listOfControls.Add(tagname);
            }
            else
            {
                TextBoxX txtBox = new TextBoxX();
                txtBox.Name = propertyName;
                txtBox.Text = propertyValue;

                this.mapPropertyValue[propertyName] = propertyValue;
                listOfControls.Add(txtBox);
            }
        }

        /// <summary>
        /// The bool itself is recorded in mapPropertyValue, and the check box is appended to the
        /// caller's list.
        /// </summary>
        public void CreateCheckBoxkControlAndSetPropertyValue(String propertyName, bool propertyValue, List<Control> listOfControls)
        {
            CheckBoxX chkBox = new CheckBoxX();
            chkBox.Name = propertyName;
            chkBox.Checked = propertyValue;
            this.mapPropertyValue[propertyName] = propertyValue;
            listOfControls.Add(chkBox);
        }
        public virtual void SetDropDownInstructionItems(params int[] currentInstructions)
        {

        }
        public virtual void AddAndSelectDataTypeItem()
        {

        }
        public virtual void AddAndSelectTimeUnit()
        {
        }

        public virtual void AddAndSelectOperationMode()
        {
        }
        public virtual EnumDataTypes GetSelectedDataType(EnumDataTypes sDataType, ComboBox cmbDataType)
        {
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// This is called from propertysheet to verify if intruction is compatible with the PLC or not
        /// Compatibility check of the instruction with plc should happen in the derived class. 
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckInstructionValidForPLC(string selectedInstructionName)
        {
            return true;
        }
        public virtual void AddAndSelectNumberFormat()
        {
        }

        /// <summary>
        /// when instruction changed update the command id and also fbd commandid
        /// </summary>
        /// <param name="instructionName"></param>
        public virtual void SetCurrentInstructionIDandName(string instructionName)
        {

        }
        /// <summary>
        /// when instruction changed update the command id and also fbd commandid
        /// </summary>
        /// <param name="parse propertyvalue according to the insttruction and get instructionname"></param>
        public virtual void SetCurrentInstructionIDandNameFromCombineValue(params string[] propertyValue)
        {
        }
        public virtual string ProcessTagName(string value)
        {
            return string.Empty;
        }

        public virtual string GetAllocationNumber(string tagName)
        {
            return string.Empty;
        }

        /// <summary>
        /// The base returns empty, so each tag name set through
        /// SetTagNameAndDeviceAddressAndCommentControlText clears the comment control and its map
        /// entry.
        /// </summary>
        public virtual string GetComment(string tagName)
        {
            return string.Empty;
        }

        public virtual void SetComment(string tagName, string comment)
        {
            
            
        }

        /// <summary>
        /// The base returns empty, which InitializeDisplayProperties stores as the InstType value.
        /// </summary>
        public virtual string GetInstructionName()
        {
            return string.Empty;
        }
        public virtual bool HandleTagNameTextChangeEvent(TextBoxX tagText, TextBoxX deviceAddress, TextBoxX comment)
        {
            return false;
        }

        public virtual string GetAllocationNumber(int operandNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// Used by AddTagNameProperty and the categorized AddParentProperty; a subclass can return
        /// another editor type.
        /// </summary>
        public virtual Type GetTextBoxEditorType()
        {
            return typeof(WindLDR.GlobalPropertySheetManager.Controls.TextBoxWithButton);
        }

        

        /// <summary>
        /// Returning false makes propertyInfo_SetValue revert a CommunicationSource edit.
        /// </summary>
        public virtual bool ValidateCommunicationSourceValue(string sourceString)
        {
            return true;
        }
        public virtual void UpdateOperandDataForMacroInstructions()
        {

        }

        public virtual void EnableDisableCompleteProperty(string propertyName, string propertyValue)
        {

        }
    }

}
