/*
 * Provides the shared property sheet for special function blocks. Each input is labeled from
 * resources and gets an expandable group holding its block number and invert flag, and R blocks
 * also get reset and preset value text boxes under Parameters. The instruction dropdown lists only
 * the block's own name and type, and only for NOT, PREFIX, R, OFF_DLY, ON_DLY and S.
 * InitPropertySheetGroupDisplayData must run before CreateProperties, which reads the labels from
 * mapCategory. The shift-register sheet overrides each of these steps.
 */
using System.Linq;
using FBDDataClasses.BasicDrawing;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDValidation;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.Interfaces;
using WindLDR.GlobalPropertySheetManager;
using FBD.CommonEnumerations;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using System.Windows.Forms;
using WindLDR.Globals.Structures;
using FBCommonInterfaces;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    /// <summary>
    /// Class SpecialFunctionBlockPropertySheet:
    /// </summary>
    public class SpecialFunctionBlockPropertySheet : FBDPropertySheetBase
    {
        #region Constructor
        /// <summary>
        /// Purpose: SpecialFunctionBlockPropertySheet constructor
        /// </summary>
        public SpecialFunctionBlockPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        #endregion

        #region Overridden Methods
        public override void InitPropertySheetGroupDisplayData()
        {
            //Category strings are fetched from the resource manager
            {
                for (int j = 1; j <= this.FunctionBlock.Inputs; j++)
                {
                    // Input j is labeled from resource INPUT_j with fallback "Input j" and stored
                    // under key j-1. For example, input 1 uses INPUT_1 and "Input 1" and is stored
                    // under key 0.
                    string resourceName = string.Format("INPUT_{0}", j.ToString());

                    string defaultValue = string.Format("Input {0}", j.ToString());

                    mapCategory.Add(j - 1, XMLResourceManager.Default.GetMLString(resourceName, defaultValue));
                }
            }
        }

        /// <summary>
        ///Method to create a dropDownList and to Add values to it
        /// </summary>
        /// <returns></returns>
        public override void CreateListOfInstructionDropDownItems()
        {
            // Each listed type adds only the current block, so the dropdown offers no other type.
            // Any other type leaves the list unchanged.
            switch ((FBType)commandID)
            {
                case FBType.NOT:
                    this.propertyInfo.Instrutions.Add(this.FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;

                case FBType.PREFIX:
                    this.propertyInfo.Instrutions.Add(this.FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;

                case FBType.R:
                    this.propertyInfo.Instrutions.Add(this.FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;

                case FBType.OFF_DLY:
                    this.propertyInfo.Instrutions.Add(this.FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;

                case FBType.ON_DLY:
                    this.propertyInfo.Instrutions.Add(this.FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;

                case FBType.S:
                    this.propertyInfo.Instrutions.Add(this.FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
                    break;
            }
        }

        public override void CreateProperties()
        {
            // Basic settings come first, then one group per input.
            CreateBasicSettingProperties();

            string catetgoryInput = string.Empty;
            string propertyName = string.Empty;
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");

            for (int i = 0; i < FunctionBlock.Inputs; i++)
            {
                // Labels are keyed by the zero-based input index, matching the keys written in
                // InitPropertySheetGroupDisplayData.
                mapCategory.TryGetValue(i, out catetgoryInput);

                ExpandedProperty baseControlProperty = new ExpandedProperty(propertyInfo);

                //ParentProperty, TagName for input
                AddParentProperty(catetgoryInput, catetgoryInput, baseControlProperty);
                //Input block
                propertyName = Input + i.ToString();
                // Child property names are zero-based: the first input's are Input plus 0 and
                // InputInverted plus 0.
                baseControlProperty.AddChildProperty(AddInputBlockProperty(propertyName, catetgoryInput));

                //invert input bit
                propertyName = InputInverted + i.ToString();
                baseControlProperty.AddChildProperty(AddInputInvertProperty(propertyName, catetgoryInput));
            }

            // Only R blocks get the Parameters category, with reset and preset values shown as
            // text boxes.
            if (FunctionBlock.FunctionBlockType == FBType.R)
            {
                catetgoryInput = XMLResourceManager.Default.GetMLString("PARAMETERS_2", "Parameters");

                // propertyName holds the localized display label here; the properties themselves
                // are keyed by varResetValue and varPresetValue.
                propertyName = XMLResourceManager.Default.GetMLString("RESET_VALUE_0", "Reset Value");

                AddPropertyToCategory(varResetValue, catetgoryInput, propertyName, typeof(TextBoxControl));

                propertyName = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");

                AddPropertyToCategory(varPresetValue, catetgoryInput, propertyName, typeof(TextBoxControl));
            }
        }
        #endregion
    }
}
