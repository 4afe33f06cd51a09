/*
 * Builds and maintains the property-grid entries for an RS flip-flop block with a set input and a
 * reset input. InitPropertySheetGroupDisplayData labels inputs 0 and 1. CreateProperties adds one
 * expandable entry per input, with device-address and comment rows numbered from 1, and
 * SetPropertyDefValuesAndControls fills those rows from the block's connections and the symbol
 * table. Each edit passes the basic-setting check first and then HandlePropertyValueChanged, which
 * writes the data type, inversion, input operands and comments back to the block or the symbol
 * table.
 */
namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    #region Using Directives
    using Control;
    using FBCommonInterfaces;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DialogManager;
    using WindLDR.GlobalPropertySheetManager;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    #endregion Using Directives

    ///<summary>
    /// It holds the properties of RSFlipFlop function blocks.
    /// </summary>
    public class RSFlipFlopPropertySheet : SpecialFunctionBlockPropertySheet
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RSFlipFlopPropertySheet"/> class.
        /// </summary>
        /// <param name="element">An object of RSFlipFlop.</param>
        /// <param name="tagManagerProvider">Provides the Tag Manager interface.</param>
        public RSFlipFlopPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            this.noOfEditableOperands= 1;
        }
        #endregion Constructors

        #region Methods
        public override void InitPropertySheetGroupDisplayData()
        {
            string defMsg = string.Empty;

            defMsg = XMLResourceManager.Default.GetMLString("SET_INPUT_0");
            // Keys 0 and 1 are the zero-based input indexes that CreateProperties looks up, so
            // only the first two inputs get a label here.
            this.mapCategory.Add(0, defMsg);
            defMsg = XMLResourceManager.Default.GetMLString("RESET_INPUT_1");
            this.mapCategory.Add(1, defMsg);
        }


        /// <summary>
        /// Creates the properties.
        /// </summary>
        public override void CreateProperties()
        {
            //// Inst Type Property
            this.AddInstTypeProperty();

            //// DataType Property
            this.AddAndSelectDataTypeItem();
            //// Basic Settings Properties
            this.CreateBasicSettingProperties();

            string parentCategory = string.Empty;
            string tagName = string.Empty;

            #region Input

            this.catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");
            for (int inputNumber = 0; inputNumber < this.FunctionBlock.Inputs; inputNumber++)
            {
                this.mapCategory.TryGetValue(inputNumber, out parentCategory);
                FBDExpandedProperty expandablePropertyForInput = new FBDExpandedProperty(this.propertyInfo);
                tagName = Input + inputNumber.ToString();
                expandablePropertyForInput.AddParentProperty(this.AddTagNameAsParentProperty(tagName, parentCategory, expandablePropertyForInput, typeof(FBDTextBoxWithButton), this.catetgoryDeviceSetting));
                // Row numbers are the input index plus one. Input 0 (set) uses DeviceAddress_1 and
                // Comment_1, and input 1 (reset) uses DeviceAddress_2 and Comment_2.
                tagName = "DeviceAddress_" + (inputNumber + 1).ToString();
                expandablePropertyForInput.AddChildProperty(this.AddDeviceAddressProperty(tagName, parentCategory));
                tagName = "Comment_" + (inputNumber + 1).ToString();
                expandablePropertyForInput.AddChildProperty(this.AddCommentProperty(tagName, parentCategory));
                tagName = InputInverted + inputNumber.ToString();
                expandablePropertyForInput.AddChildProperty(AddInputInvertProperty(tagName, parentCategory));
            }

            #endregion Input

            #region Output
            parentCategory = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            AddOutPutInvertProperty(OutPutInverted, parentCategory, "INVERTED_0", "Inverted", typeof(bool));
            #endregion Output
        }

        /// <summary>
        /// Sets the property count.
        /// </summary>
        public override void SetPropertyCount()
        {
            this.totalProperties = 12;
        }

        /// <summary>
        /// Sets the property def values and controls.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            this.SetDefaultValuesOfBasicSettingProperties();
            // The data type shown comes straight from the block.
            this.mapPropertyValue["DataType"] = this.functionBlock.DataType;

            string tagName;
            string value = string.Empty;
            string leftParameter = string.Empty;
            for (int inputNo = 0; inputNo < this.FunctionBlock.Inputs; inputNo++)
            {
                tagName = Input + inputNo.ToString();
                value = this.GetBlockNumberForInput(inputNo);
                // Uses the symbol table's tag name for the connected block number when there is
                // one, otherwise the number itself.
                string tempTagName = symbolTable.GetTagName(value);
                tempTagName = tempTagName == string.Empty ? value : tempTagName;
                this.mapPropertyValue[tagName] = value;
                tagName = InputInverted + inputNo.ToString();
                this.mapPropertyValue[tagName] = this.FunctionBlock.InputConnectors[inputNo].IsInverted? true: false;
                // Besides seeding the map, this writes the resolved name into the block's operand
                // at the same zero-based index, so loading defaults also changes the block.
                this.functionBlock.SetOperandStructValue(inputNo, tempTagName);
            }
           
            for (int colIndex = 1; colIndex <= this.FunctionBlock.Inputs; colIndex++)
            {
                string allocaNumb = string.Empty;
                List<Control> columnControlCollection = new List<Control>();
                tagName = "DeviceAddress_" + colIndex.ToString();
                leftParameter = Input + (colIndex - 1).ToString();
                // Reads the value that the first loop stored under the zero-based input key, so
                // the two loops must stay in this order.
                allocaNumb = this.mapPropertyValue[leftParameter].ToString();
                this.CreateTextBoxControlAndSetPropertyValue(tagName, allocaNumb, columnControlCollection);

                string comboTagName = symbolTable.GetTagName(mapPropertyValue[tagName].ToString());
                tagName = BlockNumber + colIndex.ToString();
                comboTagName = comboTagName == string.Empty ? allocaNumb : comboTagName;
                this.CreateTextBoxControlAndSetPropertyValue(tagName, comboTagName, columnControlCollection);

                // The comment is fetched by the displayed tag name, which falls back to the
                // allocation number.
                string comment = symbolTable.GetComment(this.mapPropertyValue[tagName].ToString());
                tagName = "Comment_" + colIndex.ToString();
                this.CreateTextBoxControlAndSetPropertyValue(tagName, comment, columnControlCollection);

                this.mapColControls.Add(colIndex, columnControlCollection);
            }
            
            this.mapPropertyValue[OutPutInverted] = this.FunctionBlock.OutputConnectors[0].IsInverted? true: false;
        }
        /// <summary>
        /// Update funtional block properties
        /// </summary>
        /// <param name="e">An object of PropertySpecEventArgs</param>
        /// <returns>True/False</returns>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // Stops at the first failed step; when the basic-setting check fails,
            // HandlePropertyValueChanged never runs.
            if (!this.UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }
            if (!this.HandlePropertyValueChanged(e))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Handles the value of the property changed.
        /// </summary>
        /// <param name="e">An object of property spec event arguments.</param>
        public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool result = true;
            string propertyName = e.Property.Name;
            int rowIndex = 0;
            string[] textArr = propertyName.Split(new char[] { '_' });
            // The row index is the text after the first underscore, or 0 when there is none; for
            // example, Comment_2 gives 2.
            if (textArr.Length > 1 && textArr[1] != string.Empty)
            {
                rowIndex = System.Convert.ToInt32(textArr[1]);
            }
            // This is a separate if, not part of the chain below, so a data-type change is applied
            // to the block and then reaches the final store.
            if (propertyName.StartsWith("DataType"))
            {
                EnumDataTypes data=e.Value.ToString().GetDataType();
                this.functionBlock.DataType = data;
            }
            if (propertyName.StartsWith(InputInverted))
            {
                this.SetInputInvertForBlock(rowIndex, (bool)e.Value);
            }
            else if (propertyName.StartsWith(OutPutInverted))
            {
                this.SetOutPutInvertForBlock(rowIndex, (bool)e.Value);
            }
            else if (propertyName.StartsWith(Input))
            {
                if (propertyName.StartsWith(Input))
                {
                    string allocationNumber = e.Value.ToString();
                    EnumOperandTypes operandType = allocationNumber.GetOperandType();
                    // Constants are refused even when validation passes. On refusal an error
                    // naming the block is shown and result becomes false.
                    if (this.UpdatedAndValidatedInputOutput(e) && operandType != EnumOperandTypes.Constant)
                    {
                        this.mapPropertyValue[e.Property.Name] = allocationNumber;
                        this.functionBlock.SetOperandStructValue(rowIndex, e.Value.ToString());
                        // Rows are one-based, so the row for the changed input is its index plus one.
                        this.SetBlokNameAndDeviceAddressAndCommentProperty(rowIndex + 1, allocationNumber);
                        result = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(1, allocationNumber, functionBlock.FunctionBlockName);
                        result = false;
                    }
                }
            }
            else if (propertyName.StartsWith("Comment_"))
            {
                string value = e.Value.ToString();
                this.mapPropertyValue[e.Property.Name] = value;
                // The comment is written to the symbol table against the device address of the
                // same row. For example, Comment_2 uses the value held in DeviceAddress_2, so that
                // entry must already exist in the map.
                this.SetComment(mapPropertyValue["DeviceAddress_" + textArr[1]].ToString(), value);
            }
            // Runs for every branch, so the map holds the new value whatever result is returned.
            this.mapPropertyValue[propertyName] = e.Value;
            return result;
        }
        #endregion methods
    }
}
