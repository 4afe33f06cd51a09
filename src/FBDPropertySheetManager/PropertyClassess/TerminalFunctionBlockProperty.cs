/*
 * Property sheet for input, output, special internal relay, shift register and internal relay
 * terminal blocks that shows a single block-number row. The row's label is chosen from the block
 * type, and default values come from the base class. Edits go only through the base class's
 * basic-settings validation.
 */
using FBD.CommonEnumerations;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.GridProperties;
using FBDValidation;
using System;
using System.Windows;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;

namespace FBDPropertySheetManager.PropertyClassess
{
    public class TerminalFunctionBlockProperty:FBDPropertySheetBase
    {
        public TerminalFunctionBlockProperty(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable) : base(element, tagManagerProvider, symbolTable)
        {
            // Sets one editable operand for this sheet.
            noOfEditableOperands=1;
        }

        /// <summary>
        /// No group display data is prepared for these blocks.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
          
        }

        public override void SetPropertyCount()
        {
            // Fixed at four properties for every terminal type.
            totalProperties=4;
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            // Only input and output terminals add their display text to the instruction drop-down;
            // other types leave it unchanged.
            switch ((FBType)commandID)
            {
                case FBType.INPUT:
                case FBType.OUTPUT:
                    {
                        propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockDisplayText, (int)FunctionBlock.FunctionBlockType);
                        break;
                    }
            }
        }

        public override void CreateProperties()
        {
            string text = string.Empty;
            // Picks a localized label for the block-number row; a type not listed here leaves the
            // label empty.
            switch (functionBlock.FunctionBlockType)
            {
                case FBType.INPUT:
                    {
                        text = XMLResourceManager.Default.GetMLString("INPUT_0");
                        break;
                    }
                case FBType.OUTPUT:
                    {
                        text = XMLResourceManager.Default.GetMLString("OUTPUT_0");
                        break;
                    }
                case FBType.SPIR:
                    {
                        text = XMLResourceManager.Default.GetMLString("SPECIAL_INTERNAL_RELAY_INPUT_TERMINAL");
                        break;
                    }
                case FBType.SFRT:
                    {
                        text = XMLResourceManager.Default.GetMLString("SHIFT_REGISTER_INPUT_TERMINAL");
                        break;
                    }
                case FBType.InternalRelay:
                    {
                        text = XMLResourceManager.Default.GetMLString("DEVICE_TYPE_INTERNAL_RELAY");
                        break;
                    }
            }
            // The single row uses index 0 in the basic settings category.
            CreateCustomProperties(text, BlockNumber, 0, categoryBasicSetting);
        }

        public override void SetPropertyDefValuesAndControls()
        {
            SetDefaultValuesOfBasicSettingProperties();
        }

        /// <summary>
        /// The basic-settings check is the only step, so its result is the whole outcome of the
        /// edit.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the block's own allocation number without tag-name substitution.
        /// </summary>
        private String GetAllocationNumber()
        {
            return FunctionBlock.OperandStructure.AllocationNumber;
        }
    }
}
