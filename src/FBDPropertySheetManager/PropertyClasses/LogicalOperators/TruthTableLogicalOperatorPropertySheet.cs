/*
 * Drives the property grid for a TRUTHTABLE block. Each input becomes an expandable row, with one
 * output-inversion row and sixteen boolean rows, one per truth-table combination of the four
 * inputs. SetPropertyDefValuesAndControls loads values from the connectors, the symbol table and
 * the block's Binaryparameters. An edit passes through the basic-setting check in
 * UpdateFunctionBlockProperties and then through HandlePropertyValueChanged. That method uses the
 * property name's prefix and numeric suffix to choose the connector, symbol-table entry or
 * parameter byte to update.
 */
using FBD.CommonEnumerations;
using FBDDataClasses.FunctionaBlocks;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.PropertyClassess;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;

namespace FBDPropertySheetManager.PropertyClasses.LogicalOperators
{
    public class TruthTableLogicalOperatorPropertySheet : FBDPropertySheetBase
    {
        public TruthTableLogicalOperatorPropertySheet(FBCommonInterfaces.IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
           : base(element, tagManagerProvider, symbolTable)
        {
            this.noOfEditableOperands = 1;
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            // One category per input, keyed from 0. For example, three inputs give keys 0, 1 and
            // 2, labelled "Input 1" to "Input 3" by default.
            for (int count = 1; count <= FunctionBlock.Inputs; count++)
            {
                string property = string.Format(@"INPUT_{0}", count.ToString());
                string propertyDisplay = string.Format("Input {0}", count.ToString());
                mapCategory.Add(count - 1, XMLResourceManager.Default.GetMLString(property, propertyDisplay));
            }
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            this.SetDropDownFunctionBlockItems(new FBType[] { FBType.TRUTHTABLE });
        }

        public override void CreateProperties()
        {
            this.AddInstTypeProperty();
            this.CreateBasicSettingProperties();
            // Input settings
            string category = string.Empty;
            string newProperty = string.Empty;
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");
            for (int count = 0; count < FunctionBlock.Inputs; count++)
            {
                // Input row n is placed in its own category, key n, as set up by
                // InitPropertySheetGroupDisplayData.
                mapCategory.TryGetValue(count, out category);
                FBDExpandedProperty expandedProperty = new FBDExpandedProperty(this.propertyInfo);
                newProperty = Input + (count).ToString();
                expandedProperty.AddParentProperty(this.AddTagNameAsParentProperty(newProperty, category, expandedProperty, typeof(FBDTextBoxWithButton), catetgoryDeviceSetting, new bool[]{}));
                // As in the logging sheet, the zero-based Input + "0" row owns the one-based
                // DeviceAddress_1 and Comment_1 children.
                newProperty = "DeviceAddress_" + (count + 1).ToString();
                expandedProperty.AddChildProperty(this.AddDeviceAddressProperty(newProperty, category));

                newProperty = "Comment_" + (count + 1).ToString();
                expandedProperty.AddChildProperty(this.AddCommentProperty(newProperty, category));

                newProperty = InputInverted + (count).ToString();
                expandedProperty.AddChildProperty(this.AddInputInvertProperty(newProperty, category));
            }

            // Output settings
            category = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            this.AddOutPutInvertProperty(OutPutInverted, category, "INVERTED_0", "Inverted", typeof(bool));

            // Parameters                                       
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_TRUTH", "Parameters (IN4, IN3, IN2, IN1)");

            char c = '0';
            string str = string.Empty;
            // Rows are added from 15 down to 0, so the grid lists the combination "1 1 1 1" first.
            // Each label is i as four binary digits in IN4..IN1 order. For example, i = 5 gives "0
            // 1 0 1", under the name Parameters + "5".
            for (int i = 15; i >= 0; i--)
            {
                char[] arrayStr = Convert.ToString(i, 2).PadLeft(4, c).ToCharArray();
                str = string.Format("{0} {1} {2} {3}", arrayStr[0].ToString(), arrayStr[1].ToString(), arrayStr[2].ToString(), arrayStr[3].ToString()).ToString();

                this.AddOutPutInvertProperty(Parameters + i.ToString(), categoryParameters, str, str, typeof(bool));
            }

        }

        public override void SetPropertyCount()
        {
            totalProperties = 36;
        }

        public override void SetPropertyDefValuesAndControls()
        {
            this.SetDefaultValuesOfBasicSettingProperties();
            // Input settings
            string propertyName;
            string blockNumber = string.Empty;
            string newValue = string.Empty;
            for (int count = 0; count < FunctionBlock.Inputs; count++)
            {
                propertyName = Input + (count).ToString();
                blockNumber = GetBlockNumberForInput(count);
                this.mapPropertyValue[propertyName] = blockNumber;

                propertyName = InputInverted + (count).ToString();
                mapPropertyValue[propertyName] = this.FunctionBlock.InputConnectors[count].IsInverted ? true : false;
            }

            // The loop runs from 1, so DeviceAddress_n takes its value from Input + (n - 1).
            for (int count = 1; count <= FunctionBlock.Inputs; count++)
            {
                string tagname = string.Empty;
                List<System.Windows.Forms.Control> controlList = new List<System.Windows.Forms.Control>();
                propertyName = "DeviceAddress_" + count.ToString();
                newValue = Input + (count-1).ToString();
                tagname = mapPropertyValue[newValue].ToString();
                   CreateTextBoxControlAndSetPropertyValue(propertyName, tagname, controlList);

                string symbolTagName = this.symbolTable.GetTagName(mapPropertyValue[propertyName].ToString());
                propertyName = BlockNumber + count.ToString();
                // When the symbol table has no tag name for the address, the address itself fills
                // the BlockNumber row.
                symbolTagName = symbolTagName == string.Empty ? tagname : symbolTagName;
                CreateTextBoxControlAndSetPropertyValue(propertyName, symbolTagName, controlList);

                // The comment is looked up by the tag-name value just stored under BlockNumber +
                // n, not by the address.
                string comment = this.symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = "Comment_" + count.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, comment, controlList);

                mapColControls.Add(count, controlList);
            }

            mapPropertyValue[OutPutInverted] = this.FunctionBlock.OutputConnectors[0].IsInverted ? true : false;


            for (int i = 0; i <= 15; i++)
            {
                // Any nonzero byte in Binaryparameters shows as true, and 0 shows as false.
                mapPropertyValue[Parameters + i.ToString()] = Convert.ToBoolean(((TruthTable)this.FunctionBlock).Binaryparameters[i]) == true ? true : false;
            }

        }

        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // Basic settings are checked first, and a failure stops the edit before
            // HandlePropertyValueChanged runs.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                return false;
            if (!HandlePropertyValueChanged(e))
                return false;

            return true;

        }

        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool canUpdate = true;
            string toUpdatePropName = e.Property.Name;
            int number = 0;
            string[] result = toUpdatePropName.Split(new char[] { '_' });

            //Below code is added to get the number associated with each property name eg. IN1_, IN10_ etc 
            if (result.Length > 1 && result[1] != string.Empty)
            {
                // A non-numeric suffix makes Convert.ToInt32 throw at this point.
                number = Convert.ToInt32(result[1]);
            }

            if (toUpdatePropName.StartsWith(InputInverted))
            {
                this.SetInputInvertForBlock(number, (bool)e.Value);
                mapPropertyValue[toUpdatePropName] = (bool)e.Value;
            }
            else if (toUpdatePropName.StartsWith(OutPutInverted))
            {
                this.SetOutPutInvertForBlock(number, (bool)e.Value);
                mapPropertyValue[toUpdatePropName] = (bool)e.Value;
            }
            else if (toUpdatePropName.StartsWith(Input) || toUpdatePropName.StartsWith("Output"))
            {
                if (toUpdatePropName.StartsWith(Input))
                {
                    string value = e.Value.ToString();
                    EnumOperandTypes enumOperand = GlobalFunctions.GetOperandType(value);
                    // MMS operands are rejected even when the general input validation passes.
                    // Both kinds of failure show error 1 and return false.
                    if (UpdatedAndValidatedInputOutput(e) && enumOperand != EnumOperandTypes.MMS)
                    {
                        mapPropertyValue[e.Property.Name] = value;

                        canUpdate = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(1, value, this.functionBlock.FunctionBlockName);
                        canUpdate = false;
                    }

                }
                else
                {
                    // Names starting with "Output" are stored as given, without validation.
                    mapPropertyValue[toUpdatePropName] = e.Value;
                }


            }
            else if (toUpdatePropName.StartsWith("Comment_"))
            {
                string comment = e.Value.ToString();
                mapPropertyValue[e.Property.Name] = comment;
                // The comment is stored in the symbol table under the same row's address. For
                // example, Comment_3 is stored against DeviceAddress_3.
                this.SetComment(mapPropertyValue["DeviceAddress_" + result[1]].ToString(), comment);
            }
            else if (toUpdatePropName.StartsWith(Parameters))
            {
                mapPropertyValue[toUpdatePropName] = Convert.ToBoolean(e.Value);
                TruthTable objFunctionBlock = (TruthTable)this.FunctionBlock;
                // The index is the second non-empty segment after splitting on "_". It is the 0 to
                // 15 number appended when the row was created.
                int index = Convert.ToInt32(toUpdatePropName.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries)[1]);
                objFunctionBlock.Binaryparameters[index] = (byte)(Convert.ToBoolean(e.Value) == false ? 0 : 1);
            }

            return canUpdate;
        }

    }
}
