/*
 * Drives the property sheet for an analog input block: it builds the block-number setting and,
 * when allowed, MaxVal and MinVal integer parameters, fills them from the AnalogInput block and
 * writes edits back to it. An edit goes through UpdateFunctionBlockProperties, which runs the base
 * basic-setting validation, then operand validation of the limits in UpadateParametersData, then
 * HandlePropertyValueChanged, which both stores limits and reacts to allocation changes. The
 * showMinMaxValues field is the shared state that decides whether the limit properties exist. It
 * is set at construction from the global FT1A touch analog option and the block number, and it
 * changes when an allocation moves into or out of the 2 to 5 range. A limit is stored only when
 * minimum stays strictly below maximum, checked against the other limit already held by the block.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GlobalPropertySheetManager;
using System.Windows.Forms;
using WindLDR.DialogManager;
using FBDPropertySheetManager.PropertyClassess;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks;

namespace FBDPropertySheetManager.PropertyClasses.Terminals
{
    /// <summary>
    /// Every method casts functionBlock to AnalogInput, so an instance is only usable with that
    /// block type.
    /// </summary>
    public class AnalogInputProperty : FBDPropertySheetBase
    {

        /// <summary>
        /// The constructor clears this flag for a block opened on a touch analog channel (2 to 5),
        /// so MinVal and MaxVal are then neither created nor edited. HandlePropertyValueChanged
        /// sets it again when it adds those properties back.
        /// </summary>
        bool showMinMaxValues = true;

        /// <summary>
        /// Example: with the enhanced option on, block 3 gets MinValue and MaxValue "0" and the
        /// flag cleared, while block 6 keeps its limits and the flag stays true.
        /// </summary>
        public AnalogInputProperty(FBCommonInterfaces.IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            //This case is the selection of FT1A Touch Analog Control option which shows the block to be analog input, not enhanced analog input,
            //hence the min and max limits are not shown
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected && (element.BlockNumber >= 2 && element.BlockNumber <= 5))
            {
                ((AnalogInput)functionBlock).MaxValue = 0.ToString();
                ((AnalogInput)functionBlock).MinValue = 0.ToString();
                showMinMaxValues = false;
            }
            noOfEditableOperands = 1;
        }

        public override void InitPropertySheetGroupDisplayData()
        { }

        public override void SetPropertyCount()
        {
            // The count stays at six whether or not the two limit properties are created.
            totalProperties = 6;
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            // The block type is added to the instruction drop-down only for command 15; any other
            // command ID leaves the list untouched.
            if (commandID == 15)
            {
                propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockDisplayText, (int)FunctionBlock.FunctionBlockType);
            }
        }

        public override void CreateProperties()
        {
            string analogInputText = XMLResourceManager.Default.GetMLString("ANALOG_INPUT_1");
            // The block number is the basic setting at index 0, under the BlockNumber name prefix
            // that HandlePropertyValueChanged matches with StartsWith to detect allocation
            // changes.
            CreateCustomProperties(analogInputText, BlockNumber, 0, categoryBasicSetting);

            string parameters = XMLResourceManager.Default.GetMLString("PARAMETERS_2");
            if (showMinMaxValues)
            {
                string minValue = XMLResourceManager.Default.GetMLString("AI_MINIMUM_VALUE_0");
                string maxValue = XMLResourceManager.Default.GetMLString("AI_MAXIMUM_VALUE_0");
                // MaxVal is added before MinVal, the same order HandlePropertyValueChanged uses
                // when it adds them back.
                AddIntegerValueProperty("MaxVal", parameters, maxValue);
                AddIntegerValueProperty("MinVal", parameters, minValue);
            }
        }

        public override void SetPropertyDefValuesAndControls()
        {
            SetDefaultValuesOfBasicSettingProperties();
            AnalogInput analogInput = (AnalogInput)functionBlock;
            // Limits are copied into the map only when the properties exist, so a touch-analog
            // block leaves no MinVal or MaxVal entries.
            if (showMinMaxValues)
            {
                mapPropertyValue["MinVal"] = analogInput.MinValue;
                mapPropertyValue["MaxVal"] = analogInput.MaxValue;
            }
        }

        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            bool isFunctional = true;
            // The order is: validate the basic settings, then validate the parameter value, then
            // apply the change, so a limit that fails validation is not written to the block.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }

            if (!UpadateParametersData(e))
            {
                return false;
            }

            // The result of this call does not change the return value: once both validations
            // pass, the method reports success, and a limit rejected by CheckMinMaxValues is
            // simply left unchanged on the block.
            HandlePropertyValueChanged(e);

            return isFunctional;
        }

        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            //In case of FT1A Touch Analog Control(default selection), analog input has min and max limits which are editable properties
            //For other combinations like FT1A Touch Discrete(00h), mini-PLC Analog selection, FT1A SmartAXIS touch analog selection,
            //the edit function of min and max is hidden and set to 0
            if (e.Property.Name.StartsWith(BlockNumber))
            {
                // Only a move across the 2 to 5 boundary changes which properties exist. For
                // example, going from 3 to 4 stays inside the range and changes nothing here.
                int allocation = GlobalFunctions.GetAllocationNumberValue(e.Value.ToString());
                if (allocation >= 2 && allocation <= 5)
                {
                    int oldAllocation = GlobalFunctions.GetAllocationNumberValue(e.OldValue.ToString());
                    if (oldAllocation != 2 && oldAllocation != 3 && oldAllocation != 4 && oldAllocation != 5)
                    {
                        // The refresh flag is raised before the enhanced-option check, so any move
                        // into 2 to 5 from outside it sets the flag, even when nothing is removed.
                        CanRefresAllProerties = true;
                        AnalogInput analogInput = (AnalogInput)functionBlock;
                        if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
                        {
                            analogInput.MinValue = 0.ToString();
                            analogInput.MaxValue = 0.ToString();
                            RemoveIntegerValueProperty("MinVal");
                            RemoveIntegerValueProperty("MaxVal");
                        }
                    }
                }
                else
                {
                    //for selecting other devices except FT1A Touch Analog, show the properties for min and max limits
                    int oldAllocation = GlobalFunctions.GetAllocationNumberValue(e.OldValue.ToString());
                    // Example: with the enhanced option on, changing from 4 to 7 restores both
                    // properties and resets the limits to DefaultMinValue and DefaultMaxValue,
                    // while 7 to 8 leaves everything as it is.
                    if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected && (oldAllocation>= 2 && oldAllocation <= 5))
                    {
                        string parameters = XMLResourceManager.Default.GetMLString("PARAMETERS_2");
                        string minValue = XMLResourceManager.Default.GetMLString("AI_MINIMUM_VALUE_0");
                        string maxValue = XMLResourceManager.Default.GetMLString("AI_MAXIMUM_VALUE_0");
                        AddIntegerValueProperty("MaxVal", parameters, maxValue);
                        AddIntegerValueProperty("MinVal", parameters, minValue);
                        showMinMaxValues = true;
                        CanRefresAllProerties = true;
                        AnalogInput analogInput = (AnalogInput)functionBlock;
                        analogInput.MinValue = analogInput.DefaultMinValue;
                        analogInput.MaxValue = analogInput.DefaultMaxValue;
                    }
                }
            }

            // Limit edits are handled only while the flag is set.
            if (showMinMaxValues)
            {
                if (e.Property.Name.StartsWith("MinVal"))
                {
                    AnalogInput analogInput = (AnalogInput)functionBlock;
                    Int16 minValue = 0;
                    // An empty entry clears the stored minimum without any range check. Text that
                    // Int16.TryParse rejects, such as 40000 or "abc", is ignored without a
                    // message.
                    if (!string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        if (Int16.TryParse(e.Value.ToString(), out minValue))
                        {
                            // An empty stored maximum is compared as Int16.MaxValue (32767).
                            // Example: a stored max of "100" with a new min of 100 fails, because
                            // equal limits are rejected.
                            Int32 maxValue = (((AnalogInput)functionBlock).MaxValue != string.Empty) ? Convert.ToInt16(((AnalogInput)functionBlock).MaxValue) : (Int32)Int16.MaxValue;
                            if (CheckMinMaxValues(maxValue, Convert.ToInt16(minValue)))
                            {
                                mapPropertyValue["MinVal"] = minValue;
                                analogInput.MinValue = minValue.ToString();
                            }
                        }
                    }
                    else
                    {
                        analogInput.MinValue = e.Value.ToString();
                    }
                }
                else if (e.Property.Name.StartsWith("MaxVal"))
                {
                    Int16 maxValue = 0;
                    AnalogInput analogInput = (AnalogInput)functionBlock;
                    if (!string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        if (Int16.TryParse(e.Value.ToString(), out maxValue))
                        {
                            // minValue here holds the newly entered maximum and goes in as the max
                            // argument; the stored minimum, or Int16.MinValue (-32768) when it is
                            // empty, goes in as min. Example: a stored min of "10" and a new max
                            // of 5 give 10 >= 5, so the error box appears.
                            Int16 minValue = Convert.ToInt16(maxValue);
                            Int32 minValueForComparision = (((AnalogInput)functionBlock).MinValue != string.Empty) ? Convert.ToInt16(((AnalogInput)functionBlock).MinValue) : (Int32)Int16.MinValue;
                            if (CheckMinMaxValues(minValue, minValueForComparision))
                            {
                                mapPropertyValue["MaxVal"] = maxValue;
                                analogInput.MaxValue = maxValue.ToString();
                            }
                        }
                    }
                    else
                    {
                        analogInput.MaxValue = e.Value.ToString();
                    }
                }
            }
            return true;
        }

        private bool CheckMinMaxValues(int max, int min)
        {
            bool minLessThanMax = true;
            // Equal limits count as invalid: max 50 with min 50 shows the error. The message box
            // waits for the user, and the caller stores the value only when this returns true.
            if (min >= max)
            {
                string errorMessage = string.Empty;
                errorMessage = XMLResourceManager.Default.GetMLString("MSG_INSTRUCTION_BARGRAPH_ERROR_MESSAGE_0", "Maximum value should be greater than minimum value.");
                string errorCaption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                MessageBox.Show(errorMessage, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                minLessThanMax = false;
            }
            return minLessThanMax;
        }
        #region helper_methods

        private bool UpadateParametersData(PropertySpecEventArgs e)
        {
            bool isValid = true;
            int blkCnt = -1;
            List<int> invalidOperandChars = null;
            // Every edited value, not only the limits, is replaced by the ProcessTagName result,
            // and HandlePropertyValueChanged later sees this processed text.
            e.Value = ProcessTagName(e.Value.ToString());

            if (showMinMaxValues)
            {
                if (e.Property.Name.StartsWith("MinVal") || e.Property.Name.StartsWith("MaxVal"))
                {
                    // Limits are validated as operand position 2 with the block's data type,
                    // passing blkCnt -1 and a null invalidOperandChars. Any other property name
                    // returns true from this method.
                    if (!HelperFunctions.ValidateOperands(instructionName, (commandID).ToString(), functionBlock.DataType, true, e.Value.ToString(), 2, false, blkCnt, ref invalidOperandChars))
                    {
                        isValid = false;
                    }
                    else
                    {
                        isValid = true;
                    }
                }
            }
            return isValid;
        }

        #endregion
    }
}
