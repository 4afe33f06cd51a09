/*
 * Builds and edits the property sheet for counter function blocks in the diagram editor.
 * CreateProperties lays out the instruction type, a Word/Double data type list, the counter
 * number, and one group per input: a tag name parent with address, comment and invert children.
 * SetPropertyDefValuesAndControls then fills the value map and builds rows of text box controls,
 * first for the secondary operands and then for the inputs, numbered by one running counter.
 * UpdateFunctionBlockProperties is the entry point for an edit: it checks a changed counter number
 * against consecutive address use, then runs basic-setting validation, HandlePropertyValueChanged
 * and UpadateParametersData in turn, stopping at the first false. A data type change is rolled
 * back unless the new type suits every secondary operand and the block's address span.
 */
using FBD.CommonEnumerations;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.Counters;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.PropertyClassess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.TagManager;

namespace FBDPropertySheetManager.PropertyClasses.Counters
{
  /// <summary>
  /// Subclasses can add rows of their own by overriding CreateBlockSpecificProperties, which
  /// CreateProperties calls after all input groups exist.
  /// </summary>
  public class CounterPropertySheet : FBDPropertySheetBase
  {
    /// <summary>
    /// Localized labels for the two data types offered in the data type drop-down.
    /// </summary>
    private string dataWord = XMLResourceManager.Default.GetMLString("IDS_Word");
    private string dataDouble = XMLResourceManager.Default.GetMLString("IDS_Double");
    private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

    public CounterPropertySheet(
      IFunctionBlock element,
      ITagProvider tagManagerProvider,
      ISymbolTable symbolTable)
      : base(element, tagManagerProvider, symbolTable)
    {
      this.noOfEditableOperands = 1;
    }

    public override void AddAndSelectDataTypeItem()
    {
      // The list is cleared before filling so repeated calls do not duplicate entries; only Word
      // and Double are ever offered.
      this.AddProperty("DataType", "DATA_TYPE_0", "Data Type", typeof (DataTypeDropDownList));
      this.propertyInfo.ListOfDataTypes.Clear();
      this.propertyInfo.ListOfDataTypes.Add(this.dataWord);
      this.propertyInfo.ListOfDataTypes.Add(this.dataDouble);
    }

    public override void CreateListOfInstructionDropDownItems()
    {
      // Only the block's own name and type number are added, so the instruction drop-down holds
      // this one entry.
      this.propertyInfo.Instrutions.Add(this.FunctionBlock.FunctionBlockName, (int) this.FunctionBlock.FunctionBlockType);
    }

    public override void CreateProperties()
    {
      string instructionBlockName = string.Empty;
      string allocationNumber = string.Empty;
      this.AddInstTypeProperty();
      this.AddAndSelectDataTypeItem();
      int parameterIndexOffset = 0;
      instructionBlockName = XMLResourceManager.Default.GetMLString("COUNTER_NUMBER_0", "Counter Number");
      // The counter number goes into the basic settings category with parameter offset 0.
      this.CreateCustomProperties(instructionBlockName, BlockNumber, parameterIndexOffset, this.categoryBasicSetting);
      // The offset shifts the numbering of the per-input address and comment properties: on a CNT
      // block input 0 gets DeviceAddress_2 and Comment_2, on any other type DeviceAddress_4 and
      // Comment_4. The Input and InputInverted names keep the raw index.
      if (this.FunctionBlock.FunctionBlockType == FBType.CNT)
        parameterIndexOffset += 2;
      else
        parameterIndexOffset += 4;
      this.catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
      for (int index = 0; index < this.FunctionBlock.Inputs; ++index)
      {
        // When the index has no entry in mapCategory, TryGetValue sets the label to null, and the
        // properties for that input are added with a null label.
        this.mapCategory.TryGetValue(index, out instructionBlockName);
        FBDExpandedProperty expandedProperty = new FBDExpandedProperty(this.propertyInfo);
        allocationNumber = Input + index.ToString();
        expandedProperty.AddParentProperty(this.AddTagNameAsParentProperty(allocationNumber, instructionBlockName, expandedProperty, typeof (FBDTextBoxWithButton), this.catetgoryDeviceSetting));
        int inputIndex = index;
        allocationNumber = "DeviceAddress_" + (inputIndex + parameterIndexOffset).ToString();
        expandedProperty.AddChildProperty(this.AddDeviceAddressProperty(allocationNumber, instructionBlockName));
        inputIndex = index;
        allocationNumber = "Comment_" + (inputIndex + parameterIndexOffset).ToString();
        expandedProperty.AddChildProperty(this.AddCommentProperty(allocationNumber, instructionBlockName));
        inputIndex = index;
        allocationNumber = InputInverted + inputIndex.ToString();
        expandedProperty.AddChildProperty(this.AddInputInvertProperty(allocationNumber, instructionBlockName));
      }
      // Runs last so overrides can rely on the standard properties already being present.
      this.CreateBlockSpecificProperties();
    }

    public virtual void CreateBlockSpecificProperties()
    {
    }

    public override void SetPropertyDefValuesAndControls()
    {
      this.mapPropertyValue["Type"] = this.functionBlock.FunctionBlockName;
      this.SetDefaultValuesOfBasicSettingProperties();
      this.mapPropertyValue["DataType"] = DataTypeHelperFunctions.SelectDataType(this.functionBlock.DataType);
      string propertyName = string.Empty;
      string allocationNumber1 = string.Empty;
      string propName = string.Empty;
      // Input_n holds the block number connected to input n; InputInverted_n mirrors that input
      // connector's inversion flag.
      for (int index1 = 0; index1 < this.FunctionBlock.Inputs; ++index1)
      {
        propertyName = Input + index1.ToString();
        allocationNumber1 = this.GetBlockNumberForInput(index1);
        this.mapPropertyValue[propertyName] = allocationNumber1;
        propertyName = InputInverted + index1.ToString();
        this.mapPropertyValue[propertyName] = this.FunctionBlock.InputConnectors[index1].IsInverted;
      }
      // Only the first output connector's inversion is shown.
      this.mapPropertyValue[OutPutInverted] = this.FunctionBlock.OutputConnectors[0].IsInverted;
      IFunctionBlock fb = this.FunctionBlock;
      string allocationNumber2 = string.Empty;
      // One counter numbers rows across both loops, starting at 1: with two secondary operands and
      // two inputs, the operands fill rows 1 and 2 and the inputs rows 3 and 4.
      int currentOpAddedCount = 0;
      OperandStruct operandStruct = null;
      for (int index2 = 0; index2 < this.FunctionBlock.ListOfSecondryOperands.Count; ++index2)
      {
        List<System.Windows.Forms.Control> properties = new List<System.Windows.Forms.Control>();
        operandStruct = fb.GetOperandStruct(index2);
        ++currentOpAddedCount;
        propertyName = "DeviceAddress_" + currentOpAddedCount.ToString();
        allocationNumber2 = operandStruct.AllocationNumber;
        this.CreateTextBoxControlAndSetPropertyValue(propertyName, allocationNumber2, properties);
        // The tag lookup uses the address just stored in the map; when no tag exists the address
        // itself fills the tag column.
        string tagName1 = this.symbolTable.GetTagName(this.mapPropertyValue[propertyName].ToString());
        propertyName = "TagName_" + currentOpAddedCount.ToString();
        tagName1 = tagName1 == string.Empty ? allocationNumber2 : tagName1;
        this.CreateTextBoxControlAndSetPropertyValue(propertyName, tagName1, properties);
        // The comment is looked up by the value now in the tag name column.
        string text = this.symbolTable.GetComment(this.mapPropertyValue[propertyName].ToString());
        propertyName = "Comment_" + currentOpAddedCount.ToString();
        this.CreateTextBoxControlAndSetPropertyValue(propertyName, text, properties);
        this.mapColControls.Add(currentOpAddedCount, properties);
        // An empty allocation is treated as a constant, and in both cases the row's Comment field
        // is made read-only, since propertyName names the comment at this point.
        EnumOperandTypes operandType = operandStruct.AllocationNumber == string.Empty ? EnumOperandTypes.Constant : GlobalFunctions.GetOperandType(operandStruct.AllocationNumber);
        if (operandStruct.AllocationNumber == string.Empty || operandType == EnumOperandTypes.Constant)
          this.SetPropertiesReadOnly(true, propertyName);
        else
          this.SetPropertiesReadOnly(false, propertyName);
      }
      // The loop runs from 1, so the matching Input property is index3 - 1; its second column is
      // named BlockNumber plus the row number rather than TagName_.
      for (int index3 = 1; index3 <= this.FunctionBlock.Inputs; ++index3)
      {
        ++currentOpAddedCount;
        List<System.Windows.Forms.Control> properties = new List<System.Windows.Forms.Control>();
        propertyName = "DeviceAddress_" + currentOpAddedCount.ToString();
        propName = Input + (index3 - 1).ToString();
        string allocationNumber3 = this.mapPropertyValue[propName].ToString();
        this.CreateTextBoxControlAndSetPropertyValue(propertyName, allocationNumber3, properties);
        string tagName1 = this.symbolTable.GetTagName(this.mapPropertyValue[propertyName].ToString());
        propertyName = BlockNumber + currentOpAddedCount.ToString();
        tagName1 = tagName1 == string.Empty ? allocationNumber3 : tagName1;
        this.CreateTextBoxControlAndSetPropertyValue(propertyName, tagName1, properties);
        string text = this.symbolTable.GetComment(this.mapPropertyValue[propertyName].ToString());
        propertyName = "Comment_" + currentOpAddedCount.ToString();
        this.CreateTextBoxControlAndSetPropertyValue(propertyName, text, properties);
        this.mapColControls.Add(currentOpAddedCount, properties);
      }
    }

    public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
    {
      // The old address is marked unused first so the block's own current span is not counted as a
      // conflict when the new address is checked. Both outcomes mark the old address used again
      // here.
      if (e.Property.Name.Contains(BlockNumber))
      {
        this.functionBlock.UpdateDeviceAddressUsedInformation(this.symbolTable.GetAllocationNumber(e.OldValue.ToString()), false);
        if (!this.functionBlock.IsConsecutiveDeviceAddressIsValidForBlock(this.symbolTable.GetAllocationNumber(e.Value.ToString())))
        {
          this.functionBlock.UpdateDeviceAddressUsedInformation(this.symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
          return false;
        }
        this.functionBlock.UpdateDeviceAddressUsedInformation(this.symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
      }
      // The && chain short-circuits, so each later step runs only when the earlier ones accepted
      // the value.
      return this.UpdateAndValidateOperandStructureForBasicSettings(e) && this.HandlePropertyValueChanged(e) && this.UpadateParametersData(e);
    }

    public override bool HandlePropertyValueChanged(PropertySpecEventArgs e)
    {
      bool valueAccepted = true;
      string name = e.Property.Name;
      int blockIndNo = 0;
      // The text after the first underscore is parsed as the row or input index, for example
      // Comment_3 gives 3; names without an underscore leave 0. The suffix must be numeric or
      // Convert.ToInt32 throws.
      string[] strArray = name.Split('_');
      if (strArray.Length > 1 && strArray[1] != string.Empty)
        blockIndNo = Convert.ToInt32(strArray[1]);
      if (name.StartsWith("DataType"))
      {
        // The old type comes from the value map and the new one from the event; when they match
        // nothing below runs.
        EnumDataTypes dataType1 = DataTypeHelperFunctions.GetDataType(this.mapPropertyValue["DataType"].ToString());
        EnumDataTypes dataType2 = DataTypeHelperFunctions.GetDataType(e.Value.ToString());
        if (dataType1 != dataType2)
        {
          // When the current PLC is at its limit for this block type, the old type is restored and
          // the edit is refused.
          if (CircuitDiagram.MaxLimitOfFBTYpeForCurrentPLC(this.FunctionBlock))
          {
            this.functionBlock.DataType = dataType1;
            return false;
          }
          this.functionBlock.DataType = dataType2;
          // Every non-empty secondary operand must stay valid under the new type; the first
          // failure restores the old type.
          for (int index = 0; index < this.functionBlock.ListOfSecondryOperands.Count; ++index)
          {
            OperandStruct operandStruct = this.functionBlock.GetOperandStruct(index);
            if (operandStruct.AllocationNumber != string.Empty && !this.IsValidParameterValues(e, operandStruct.AllocationNumber))
            {
              this.functionBlock.DataType = dataType1;
              return false;
            }
          }
          EnumDataTypes datatype = this.functionBlock.DataType;
          // The consecutive-address check is run with the new type, so a Word to Double switch
          // cannot widen the block onto addresses in use. Clearing usage needs the old type set,
          // because the span of addresses depends on the data type.
          this.functionBlock.DataType = dataType1;
          this.functionBlock.UpdateDeviceAddressUsedInformation(string.Empty, false);
          this.functionBlock.DataType = datatype;
          // The check runs with the new type after the old span was cleared. On failure the old
          // type is restored and its addresses are marked used again.
          if (!this.functionBlock.IsConsecutiveDeviceAddressIsValidForBlock(string.Empty))
          {
            this.functionBlock.DataType = dataType1;
            this.functionBlock.UpdateDeviceAddressUsedInformation(string.Empty, true);
            return false;
          }
          // On success the old type's span is released and the new type's span is marked used,
          // leaving the block on the new type.
          this.functionBlock.DataType = dataType1;
          this.functionBlock.UpdateDeviceAddressUsedInformation(string.Empty, false);
          this.functionBlock.DataType = datatype;
          this.functionBlock.UpdateDeviceAddressUsedInformation(string.Empty, true);
        }
      }
      // blockIndNo parsed from the name's suffix selects which input or output inversion changes.
      if (name.StartsWith(InputInverted))
        this.SetInputInvertForBlock(blockIndNo, (bool) e.Value);
      else if (name.StartsWith(OutPutInverted))
      {
        this.SetOutPutInvertForBlock(blockIndNo, (bool) e.Value);
      }
      else
      {
        if (name.StartsWith(Input) || name.StartsWith("Output"))
        {
          if (name.StartsWith(Input))
          {
            string allocationNumber = e.Value.ToString();
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
            // An input address is accepted only when it passes validation and is not a DEVICE_S
            // operand; otherwise error 1 is shown and false is returned.
            if (this.UpdatedAndValidatedInputOutput(e) && operandType != EnumOperandTypes.DEVICE_S)
            {
              this.mapPropertyValue[e.Property.Name] = allocationNumber;
              valueAccepted = true;
            }
            else
            {
              HelperFunctions.ShowError(1, allocationNumber, this.functionBlock.FunctionBlockName);
              valueAccepted = false;
            }
          }
          else
            this.mapPropertyValue[name] = e.Value;
        }
        else if (name.StartsWith("Comment_"))
        {
          string propValue = e.Value.ToString();
          this.mapPropertyValue[e.Property.Name] = propValue;
          // The comment is written to the address in the same row, so Comment_3 updates the symbol
          // for DeviceAddress_3.
          this.SetComment(this.mapPropertyValue["DeviceAddress_" + strArray[1]].ToString(), propValue);
        }
        this.mapPropertyValue[name] = e.Value;
        return valueAccepted;
      }
      this.mapPropertyValue[name] = e.Value;
      return valueAccepted;
    }

    private bool UpadateParametersData(PropertySpecEventArgs e)
    {
      string name = e.Property.Name;
      int blockIndNo = 0;
      CounterFB counterFB = (CounterFB) this.FunctionBlock;
      string[] strArray = name.Split('_');
      if (strArray.Length > 1 && strArray[1] != string.Empty)
        blockIndNo = Convert.ToInt32(strArray[1]);
      bool timerParametersData = true;
      // This branch uses the name kept in currentPropertyName and the index parsed from the event,
      // and only applies to rows numbered above zero.
      if (this.currentPropertyName.StartsWith("TagName_") && blockIndNo > 0)
      {
        int repeatCount = -1;
        List<int> portBaseAddresses = null;
        // The operand is validated at position blockIndNo + 1 for the block's current data type; a
        // failure stops the update.
        if (!HelperFunctions.ValidateOperands(this.instructionName, this.commandID.ToString(), this.functionBlock.DataType, true, e.Value.ToString(), blockIndNo + 1, false, repeatCount, ref portBaseAddresses))
          return false;
        switch (counterFB.FunctionBlockType)
        {
          case FBType.CUD:
          case FBType.CNT:
            // Row n maps to operand n - 1, so TagName_2 sets operand 1. The tag and address
            // columns both take the new value.
            counterFB.SetOperandStructValue(blockIndNo - 1, e.Value.ToString());
            this.mapPropertyValue["TagName_" + blockIndNo.ToString()] = e.Value;
            this.mapPropertyValue["DeviceAddress_" + blockIndNo.ToString()] = e.Value;
            this.isTagSymbol = true;
            this.UpdateTagNameChangeFlag(blockIndNo, this.isTagSymbol);
            break;
        }
      }
      if (this.currentPropertyName.StartsWith("Comment_") || this.currentPropertyName.StartsWith("TagName_"))
      {
        if (blockIndNo > 0)
        {
          this.mapPropertyValue[this.currentPropertyName] = e.Value;
          string str = this.mapPropertyValue["Comment_" + blockIndNo.ToString()].ToString();
          this.isTagSymbol = true;
          string comment1 = string.Empty;
          this.UpdateTagNameChangeFlag(blockIndNo, this.isTagSymbol);
          string tagName;
          // The name used for the symbol comes from the operand's allocation when the operand
          // exists, otherwise from the row's address column.
          if (counterFB.GetOperandStruct(blockIndNo - 1) != null)
            tagName = counterFB.GetOperandStruct(blockIndNo - 1).AllocationNumber;
          else
            tagName = this.mapPropertyValue["DeviceAddress_" + blockIndNo.ToString()].ToString();
          if (!this.isTagSymbol)
            this.tagManager.AddNewSymbol(-1, tagName, string.Empty, tagName, true, 2, EnumOperandFieldType.BIT);
          ISymbol symbol = this.symbolTable.GetSymbolFromTagName(tagName);
          comment1 = this.mapPropertyValue["Comment_" + blockIndNo.ToString()].ToString();
          // A tag name edit with an existing symbol takes that symbol's comment; a comment edit
          // keeps the typed comment; any other case clears it.
          if (symbol != null && this.currentPropertyName.StartsWith("TagName_"))
            comment1 = symbol.GetComment();
          else if (!this.currentPropertyName.StartsWith("Comment_"))
            comment1 = string.Empty;
          // A symbol is added or updated only when there is a comment or the symbol already
          // exists; it is then marked used and given the comment.
          if (!string.IsNullOrEmpty(comment1) || symbol != null)
          {
            ISymbol localSymbol = HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, tagName, tagName, comment1, true);
            if (localSymbol != null)
            {
              localSymbol.GetSymbolId();
              localSymbol.SetIsUsed(true);
              localSymbol.SetComment(comment1);
            }
          }
          // The chosen comment is written back to the map so the row shows it.
          this.mapPropertyValue["Comment_" + blockIndNo.ToString()] = comment1;
        }
      }
      this.mapPropertyValue[name] = e.Value;
      // Returns true in every case except a failed operand validation above.
      return timerParametersData;
    }

    private bool IsValidParameterValues(PropertySpecEventArgs e, string allocationNumber)
    {
      // Input relays are checked against the address range for the block's data type. Constants
      // return the result of the range check directly, with no error message. Any other operand
      // type is invalid and shows error 1.
      EnumOperandTypes operandTypeInput = GlobalFunctions.GetOperandType(allocationNumber);
      bool isValid = false;
      switch (operandTypeInput)
      {
        case EnumOperandTypes.InputRelay:
          if (TagValidator.Instance.ValidatedInputDeviceAddressRange(allocationNumber, this.functionBlock.DataType))
          {
            isValid = true;
            break;
          }
          break;
        case EnumOperandTypes.Constant:
          return GlobalFunctions.IsValidConstantRange(allocationNumber, this.functionBlock.DataType);
      }
      if (!isValid)
        HelperFunctions.ShowError(1, allocationNumber, this.instructionName);
      return isValid;
    }
  }
}
