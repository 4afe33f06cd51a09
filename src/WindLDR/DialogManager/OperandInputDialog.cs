/*
 * Edits one operand of a ladder rung element in a small tool window and writes the result back
 * only after validation passes. The caller constructs the form, may set KeyEntered, and must call
 * SetUpDialog before showing it: that call fetches the symbol table, derives cursorType from the
 * element's coil type, seeds the text box, and fills newOperandList with clones of the element's
 * operands, with newOperand pointing at the edited entry. Text changes keep
 * isNewSymbolAllocationNo current, and the tag editor button can fill the text through the
 * ShowSymbol callback. On OK the text is resolved to a symbol or kept as a literal, stored in the
 * working list, and converted to a TagOperand array. That array goes through cursor-type-specific
 * range checks, general validation and a first-digit check, then the list is handed to the element
 * with SetOperandList. Cancel and the extra button only set a DialogResult and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.TagManager;
using WindLDR.DataClasses;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Instructions;
using DevComponents.DotNetBar;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DialogManager
{
  /// <summary>
  /// Operand Input Dialog Box. Called from the relevant dialog box from ladder editor
  /// </summary>
  public class OperandInputDialog : Form
  {
    #region Members

    //Members
    IRungElement        rungElement;
    /// <summary>
    /// The operand passed by the caller; its Index selects which entry of newOperandList is edited,
    /// and its field type and allocation number are compared with the edited copy in the OK
    /// handler.
    /// </summary>
    OperandStruct       originalOperand;
    /// <summary>
    /// Set in SetUpDialog to the newOperandList entry at originalOperand.Index. OperandStruct is a
    /// class (OperandSetting derives from it), so writes through newOperand change that list entry.
    /// </summary>
    OperandStruct       newOperand;
    /// <summary>
    /// Working list built in SetUpDialog from Clone and CloneOperandSetting results. The element
    /// receives it through SetOperandList only at the end of a successful OK.
    /// </summary>
    List<OperandStruct> newOperandList = new List<OperandStruct>();
    /// <summary>
    /// Numeric id derived from the element's coil type in SetUpDialog. It selects the special cases
    /// in the OK handler, in ConvertOperandListToTagOperand and in CheckLeastDigit, and picks the
    /// help topic.
    /// </summary>
    int                 cursorType;
    /// <summary>
    /// Null until SetUpDialog runs; the OK handler throws NullReferenceException if it is still
    /// null.
    /// </summary>
    ISymbolTable        symbolTable;
    /// <summary>
    /// SetUpDialog reads this: any value other than a space is put into the text box as the start
    /// of typing, while a space shows the operand's current tag name instead.
    /// </summary>
    char                keyEntered;
    /// <summary>
    /// Set to true only on the success path of the OK handler, just before the operand list is
    /// committed.
    /// </summary>
    bool                tagChanged;
    /// <summary>
    /// Result of HandleTagNameTextChangeEvent, recomputed on every text change. When false, OK
    /// creates a symbol for an unknown name, marks the operand EditableVariable and clears its
    /// repeat flag. When true, it uses Variable, keeps the repeat flag, and may take the lookup
    /// path.
    /// </summary>
    bool                isNewSymbolAllocationNo;
    private ITagProvider      tagManager;
    int                       symbolTableID;
    /// <summary>
    /// Used only for user-defined macro checks (cursor type 1500): macro info lookup, argument
    /// device types and argument validation.
    /// </summary>
    ILadder                   ladder;
    /// <summary>
    /// Allocation number of the symbol last chosen in the tag editor. It is handed to
    /// HandleTagNameTextChangeEvent as the previous value.
    /// </summary>
    string                    txtAllocationNumber;
    /// <summary>
    /// Client height before any auto-complete list is shown; the list handler adds the list height
    /// to this value and restores it when the list hides.
    /// </summary>
    protected int             backupFormHeight;

    #endregion

    #region Constructor

    /// <summary>
    /// Constructor. Initializes the dialog and sets the members
    /// </summary>
    /// <param name="rungElement">RungElement under edit</param>
    /// <param name="operand">Operand to be edited</param>
    public OperandInputDialog(IRungElement rungElement, OperandStruct operand, ITagProvider tagManager, int symbolTableID, ILadder ladder)
    {
      // Controls must exist before UpdateStrings can replace their texts, and the height captured
      // below depends on the finished layout.
      InitializeComponent();
      MultiLanguage.Default.UpdateStrings(this);

      // Only stores references; the symbol table lookup and operand cloning wait until
      // SetUpDialog.
      this.rungElement  = rungElement;
      originalOperand   = operand;
      this.tagManager   = tagManager;
      this.symbolTableID = symbolTableID;
      this.ladder        = ladder;
      backupFormHeight = this.Height;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Initializes the Dialog and reads the relevant operand from the given rungElement based
    /// on the SelectedCursor (global function GetCursorIDFromCoilType). Uses the operand prompt
    /// of the rungElement to fill the form title.
    /// Finally sets the “operand” to be edited from the OperandInputDialog.
    /// </summary>
    public void SetUpDialog()
    {
      // Must run first, since the text box seeding below and every later handler read symbolTable.
      symbolTable = tagManager.GetSymbolTable(symbolTableID);

      // The prompt becomes the title. The OK handler compares this title with the "REP_0"
      // multilingual string to decide whether the operand must be a word constant.
      this.Text   = rungElement.GetOperandPrompt(originalOperand.Index);
      cursorType  = GlobalFunctions.GetCursorIDFromCoilType(rungElement.GetCoilType());

      // With a key entered, that character starts the text and the caret goes after it so typing
      // continues; otherwise the current tag name is shown fully selected so typing replaces it.
      if (keyEntered != ' ')
      {
        txtOperand.Text = keyEntered.ToString();
        txtOperand.SelectionStart = keyEntered.ToString().Length;
      }
      else
      {
        txtOperand.Text = symbolTable.GetTagName(originalOperand.AllocationNumber);
        txtOperand.SelectAll();
      }

      // The loop walks a second GetOperandList result while indexing lstClone with trackIndex in
      // step. The type test uses the exact type, so only entries that are exactly OperandSetting
      // go through CloneOperandSetting; every other entry goes through Clone.
      List<OperandStruct> lstClone = rungElement.GetOperandList();
      int trackIndex = 0;

      foreach (OperandStruct item in rungElement.GetOperandList())
      {
        if (lstClone[trackIndex].GetType().Equals(typeof(OperandSetting)))
        {
          OperandSetting setting = (OperandSetting)item;
          newOperandList.Add(setting.CloneOperandSetting(setting));
        }
        else
          newOperandList.Add(lstClone[trackIndex].Clone());
        trackIndex++;
      }

      // Indexes the cloned list by the operand's Index, so this assumes Index is a valid position
      // in the element's operand list.
      newOperand = newOperandList[originalOperand.Index];
    }

    /// <summary>
    /// Converts the list of operands of the dialog into a list of TagOperand to be validated.
    /// Only operands with a valid allocation number, a WindLDR digit or a tag found in
    /// the symbol table are added.
    /// </summary>
    /// <returns>List of tag operands, or null if none</returns>
    private TagOperand[] ConvertOperandListToTagOperand()
    {
      // Any exception is logged to the console and turns into null, which the OK handler treats by
      // closing with Cancel.
      try
      {
        List<TagOperand> tags = new List<TagOperand>();
        int no = newOperandList.Count;

        for (int i = 0; i < no; i++)
        {
          // When the element allows a repeat on operand i and its flag is set, the repeat count is
          // parsed from the last operand's allocation number. A failed parse leaves 0.
          int repeatCount = 0;
          OperandStruct oStruct = newOperandList[i];
          if (rungElement.HasRepeatFlag(i) && oStruct.RepeatFlag == true)
            int.TryParse(newOperandList[newOperandList.Count - 1].AllocationNumber, out repeatCount);

          // Only Variable, EditableVariable and SpecifiedConst operands produce entries. The array
          // can therefore be shorter than the operand list, and its positions need not match
          // operand indexes.
          switch (oStruct.EnumOperandFieldType)
          {
            case EnumOperandFieldType.Variable:
            case EnumOperandFieldType.EditableVariable:
            case EnumOperandFieldType.SpecifiedConst:
              {
                // The operand count is passed so the mapping can depend on it. A result of -1
                // means the operand has no tag slot, and it is skipped.
                int tagIndex = GlobalFunctions.GetTagIndexFromOperandIndex(cursorType, i, no);

                if (tagIndex != -1)
                {
                  // Adjusts the tag slot from settings held in other operands: operand 0's field
                  // type or value for 1251/1252, 1292/1293 and 1193, operand 5 with unpacking for
                  // 1268, data type for logging operands from index 5 on, and communication data
                  // for 1241/1243.
                  switch (cursorType)
                  {
                    case 1251:
                    case 1252:
                      {
                        // For example, with operand 0 a block compare operator, a mapped slot of 2
                        // becomes 3.
                        if (newOperandList[0].EnumOperandFieldType == EnumOperandFieldType.BlockCompareOperator)
                          tagIndex++;
                        break;
                      }
                    case 1292:
                    case 1293:
                      {
                        if (newOperandList[0].AllocationNumber.Equals("1"))
                          tagIndex += 3;
                        break;
                      }
                    case 1193:
                      {
                        if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                        {
                          // The "XOR" shift by 3 applies only on FC5A, FT1A and FC6A families; on
                          // other PLC types the slot is left as mapped.
                          if (newOperandList[0].AllocationNumber.Equals("XOR"))
                            tagIndex += 3;
                        }
                        break;
                      }
                    case 1267:// only operand index 2 is converted
                      {
                        // Here continue acts on the enclosing for loop, so for this cursor type
                        // every operand other than index 2 is left out of the result.
                        if (i != 2)
                          continue;
                        break;
                      }
                    case 1268:
                      {
                        if (i == 5 && newOperandList[0].EnumOperandFieldType == EnumOperandFieldType.unpacking)
                          tagIndex = 7;
                        break;
                      }

                  // From operand 5 on, a Variable operand takes its slot from its data type. The
                  // cast needs that entry to be an OperandSetting.
                  case 1302:
                  case 1303:
                      {
                        if (i >= 5)
                        {
                          if (newOperandList[i].EnumOperandFieldType == EnumOperandFieldType.Variable)
                            tagIndex = GlobalFunctions.GetTagOperandForLogging(((OperandSetting)newOperandList[i]).OperandDataType.ToString());
                        }
                        break;
                      }
                    case 1241:
                    case 1243:
                      {
                        // Only on FC6A brick PLCs: operand 2 as a Variable, with communication
                        // data 0 equal to "1", is mapped to slot 3.
                        if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
                        {
                          if (i == 2 && newOperandList[i].EnumOperandFieldType == EnumOperandFieldType.Variable && rungElement.GetCommunicationData(0) == "1")
                          {
                            tagIndex = 3;
                          }
                        }
                        break;
                      }
                  }

                  // Operands that are neither a valid allocation number, a WindLDR digit, nor a
                  // known tag are dropped without an error. If nothing is left, the method returns
                  // null.
                  if (GlobalFunctions.IsValidAllocationNumber(oStruct.AllocationNumber) ||
                      GlobalFunctions.IsWindLDRDigit(oStruct.AllocationNumber) ||
                      symbolTable.Find(oStruct.AllocationNumber) != null)
                  {
                    // For the edited operand, the typed name is resolved through GetTagOperand and
                    // the result is written back into newOperand as a Variable, unless it is a
                    // SpecifiedConst. Every call of this method repeats that rewrite, including the
                    // calls made from CheckLeastDigit.
                    if (originalOperand.Index == i && GlobalFunctions.GetTimerCounterType(oStruct.AllocationNumber) != EnumOperandTypes.HighSpeedCounterOutput)
                    {
                      TagOperand taIndg = HelperFunctions.GetTagOperand(cursorType, rungElement.DataType, symbolTable, tagIndex,
                        oStruct.AllocationNumber, oStruct.RepeatFlag, repeatCount, txtOperand);

                      newOperand.AllocationNumber = taIndg.AllocationNumber;
                      if (oStruct.EnumOperandFieldType != EnumOperandFieldType.SpecifiedConst)
                        newOperand.EnumOperandFieldType = EnumOperandFieldType.Variable;

                      tags.Add(taIndg);
                    }
                    else
                    {
                      // Operands other than the edited one, and an edited high-speed counter
                      // output, are wrapped as they stand, with no lookup and no write back into
                      // newOperand.
                      tags.Add(new TagOperand(tagIndex, oStruct.AllocationNumber, oStruct.RepeatFlag, repeatCount, txtOperand));
                    }
                  }
                }
              }break;
          }
        }

        // An empty result is reported as null rather than as an empty array.
        if (tags.Count >= 1)
        {
          return tags.ToArray();
        }
        else return null;
      }
      catch (Exception ex)
      {
        Console.WriteLine("Error in ConvertOperandListToTagOperands()..\n {0}", ex.Message);
        return null;
      }
    }

    /// <summary>
    /// Ok Button clicked responds by parsing and validating the data in the operand field. 
    /// Gets tag operand for each operand and creates or amends the operands of the rungElement
    /// with these values. Also creates new symbols from the operand if a new tag is entered or
    /// if an allocated tag is not found in the symboltable. Sets the DialogResult as OK at the end
    /// to indicate the dialog’s success
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnOk_Click(object sender, System.EventArgs e)
    {
      // Taking focus off txtOperand raises its Leave event, so txtTagName_Leave processes the
      // typed name before the text is read below.
      btnOk.Focus();

      //Cache parameters that are used multiple times
      string CursorType         = cursorType.ToString();
      // This local may be replaced for cursor type 1253 before general validation; the element's
      // own data type is not changed.
      EnumDataTypes DataType    = rungElement.DataType;
      string MnemonicSymbol     = rungElement.GetMnemonicSymbol();

      bool lookup = false;
      txtOperand.Text = txtOperand.Text.Trim();

      // For FC6A with cursor type 1244, operand 6 may be left blank; every other operand must be
      // non-blank.
      if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && cursorType == 1244)
      {
        if (originalOperand.Index != 6)
        {
          if (!HelperFunctions.CheckForBlankOperand(txtOperand))
            return;
        }
      }
      else
      {
        if (!HelperFunctions.CheckForBlankOperand(txtOperand))
          return;
      }

      // Reached with a null table only if SetUpDialog was not called.
      if (symbolTable == null) throw new NullReferenceException();
      if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && cursorType == 1244)
      {
        //Blank operand is allowed in case of operand-[6]
        if (originalOperand.Index != 6)
        {
          if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, txtOperand))
            return;
        }
      }
      else
      {
        if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, txtOperand))
          return;
      }

      EnumDataTypes currentOperandDataType = rungElement.GetDataTypeOfEachOperand(originalOperand.Index);
      // Reformats the text according to the operand's data type, so tagName below holds the
      // formatted text, not the raw input.
      HelperFunctions.FormatConstantValue(isNewSymbolAllocationNo, txtOperand, txtOperand, currentOperandDataType);
      string tagName = txtOperand.Text;

      // A SpecifiedConst operand, or a dialog titled with the "REP_0" string, accepts only a word
      // value; anything else shows error 8 and keeps the dialog open.
      if (originalOperand.EnumOperandFieldType == EnumOperandFieldType.SpecifiedConst || 
          Text.Equals(XMLResourceManager.Default.GetMLString("REP_0")))
      {
        if (!GlobalFunctions.IsWordValue(txtOperand.Text))
        {
          HelperFunctions.ShowError(8, string.Empty, string.Empty);
          txtOperand.SelectAll();
          txtOperand.Focus();
          return;
        }
      }

      // An unknown name is added to the table here, using the typed text for both the tag name and
      // the allocation-number argument. This happens before any validation below, so a later early
      // return leaves the new symbol in the table.
      ISymbol retSymbol = symbolTable.GetSymbol(tagName);
      if (retSymbol == null && !isNewSymbolAllocationNo)
      {
        retSymbol = new WindLDR.TagManager.Symbol(tagName, string.Empty, tagName, true, -1);
        symbolTable.Add(retSymbol);
      }

      // The symbol's allocation number replaces the typed name. The repeat flag survives only for
      // a new allocation number.
      if (retSymbol != null)
      {
        newOperand.AllocationNumber = retSymbol.GetAllocationNumber();
        newOperand.EnumOperandFieldType 
          = isNewSymbolAllocationNo ? EnumOperandFieldType.Variable 
                                    : EnumOperandFieldType.EditableVariable;
        newOperand.RepeatFlag = isNewSymbolAllocationNo ? newOperand.RepeatFlag : false;
      }
      else//We have a lookup on constant or variable.
      {
        // Reached only when isNewSymbolAllocationNo is true, since otherwise a symbol was just
        // created. The field type is therefore Variable, and the raw text is kept until the lookup
        // step near the end.
        lookup = true;
        newOperand.AllocationNumber = txtOperand.Text;
        newOperand.EnumOperandFieldType 
          = isNewSymbolAllocationNo ? EnumOperandFieldType.Variable
                                    : EnumOperandFieldType.EditableVariable;
        newOperand.RepeatFlag = isNewSymbolAllocationNo ? newOperand.RepeatFlag : false;
      }

      // If the element has a repeat-capable operand but no operand has its flag set, the trailing
      // repeat-count operand is neutralised. When it is the edited one it becomes SpecifiedConst;
      // otherwise it is replaced by an empty OperandStruct. Coil types 1288 and 1289 keep it.
      if (isNewSymbolAllocationNo == false)
      {
        bool hasRepeatCheck = false;
        bool isChecked = false;
        for (int i = 0; i < newOperandList.Count; i++)
        {
          hasRepeatCheck |= rungElement.HasRepeatFlag(i);
          isChecked |= newOperandList[i].RepeatFlag;
        }

        if (hasRepeatCheck && !isChecked)
        {
          int coilType = rungElement.GetCoilType();
          if (coilType != 1288 && coilType != 1289)
          {
            OperandStruct itemToRemove = newOperandList[newOperandList.Count - 1];
            if (newOperand.Index == itemToRemove.Index)
              newOperand.EnumOperandFieldType = EnumOperandFieldType.SpecifiedConst;
            else
            {
              itemToRemove = new OperandStruct();
              newOperandList[newOperandList.Count - 1] = itemToRemove;
            }
          }
        }
      }

      int intAllocationNumber;
      // For cursor type 1500, a numeric operand 1 is converted to the internal macro number and
      // must exist in the ladder's macro info; otherwise error 24 is shown and the dialog stays
      // open.
      if (cursorType == 1500 && originalOperand.Index == 1
        && int.TryParse(newOperand.AllocationNumber.ToString(), out intAllocationNumber))
      {
        int iinternalFormat = UserDefineMacro.ConvertToInternalNo(intAllocationNumber);
        if (!ladder.UserDefineMacroInfoList.ContainsKey(iinternalFormat))
        {
          HelperFunctions.ShowError(24, intAllocationNumber.ToString(), string.Empty);
          txtOperand.Focus();
          txtOperand.SelectAll();
          return;
        }
        newOperand.AllocationNumber = iinternalFormat.ToString();
      }

      // Applied after the assignments above, so the constant type wins over Variable or
      // EditableVariable.
      if (originalOperand.EnumOperandFieldType == EnumOperandFieldType.SpecifiedConst || 
          Text.Equals(XMLResourceManager.Default.GetMLString("REP_0")))
      {
        newOperand.EnumOperandFieldType = EnumOperandFieldType.SpecifiedConst;
      }

      // The conversion below reads newOperandList, so the edited operand must be stored there
      // first.
      newOperandList[originalOperand.Index] = newOperand;
      TagOperand[] TagArgs = ConvertOperandListToTagOperand();
      // A null conversion result closes the dialog with Cancel and leaves the operand list
      // uncommitted.
      if (TagArgs == null)
      {
        DialogResult = DialogResult.Cancel;
        return;
      }

      // This branch reads TagArgs[0], [2] and [3]. TagArgs[0] must fit 40 devices, and TagArgs[2]
      // must fit 16 unless it is a date-and-time operand.
      if (cursorType == 1403 || cursorType == 1409)
      {
        TagValidator tv = TagValidator.Instance;
        uint rangeSize = 40;
        if (!tv.OperandRangeCheck(TagArgs[0].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
        {
          HelperFunctions.ShowError(3, TagArgs[0].AllocationNumber, string.Empty);
          txtOperand.Focus();
          txtOperand.SelectAll();
          return;
        }

        rangeSize = 16;
        if (GlobalFunctions.GetOperandType(TagArgs[2].AllocationNumber) != EnumOperandTypes.Date_and_Time && 
            !tv.OperandRangeCheck(TagArgs[2].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
        {
          HelperFunctions.ShowError(3, TagArgs[2].AllocationNumber, string.Empty);
          txtOperand.Focus();
          txtOperand.SelectAll();
          return;
        }

        string timeOpOperand = string.Empty;
        // Every "S1" substring is removed before trimming; text without "S1", such as "D100", is
        // unchanged.
        string hourOperand = TagArgs[0].AllocationNumber.Replace("S1", "").Trim();

        // Skipped for 1409 when the hour operand is a date-and-time operand. Otherwise the device
        // 7 past the hour operand is registered or looked up as a symbol and placed in TagArgs[3]
        // before validation.
        if (cursorType != 1409 || EnumOperandTypes.Date_and_Time != GlobalFunctions.GetOperandType(hourOperand))
        {
          timeOpOperand = GlobalFunctions.IncrementOperand(hourOperand, 7);
          ISymbol retSymbol2 = HelperFunctions.CheckAndAddNewSymbol(symbolTable, symbolTable.GetTagName(timeOpOperand),
            timeOpOperand, null, true);
          if (retSymbol2 != null)
          {
            timeOpOperand = retSymbol2.GetAllocationNumber();
            TagArgs[3].AllocationNumber = timeOpOperand;
          }
        }

        if (!HelperFunctions.ValidateOperands(MnemonicSymbol, CursorType, DataType, true, TagArgs))
          return;

        // The derived operand is written to element operand 4 here, ahead of the remaining checks,
        // and into the last list entry so that SetOperandList keeps it.
        if (timeOpOperand != string.Empty)
        {
          OperandStruct calendarOperandStruct = new OperandStruct(EnumOperandFieldType.Variable,
            false, GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(timeOpOperand));
            
          rungElement.SetOperand(4, calendarOperandStruct);
          TagArgs[3].AllocationNumber = timeOpOperand;
          newOperandList[newOperandList.Count - 1] = calendarOperandStruct;
        }
      }
      else if (cursorType == 1306 &&
        TagArgs[0].AllocationNumber.StartsWith("D"))
      {
        TagValidator tv = TagValidator.Instance;
        int noOfSteps = ((ARAMPConfiguration)rungElement.RungElementConfiguration).NoOfSteps;
        uint rangeSize;

        if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
          rangeSize = (uint)(2 + (8 * noOfSteps));
        else            
          rangeSize = (uint)(2 + (6 * noOfSteps));

        if (!tv.OperandRangeCheck(TagArgs[0].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
        {
          HelperFunctions.ShowError(3, TagArgs[0].AllocationNumber, string.Empty);
          txtOperand.Focus();
          txtOperand.SelectAll();
          return;
        }

        // On FC6A brick PLCs, editing operand 5 also requires TagArgs[4] to fit 5 devices.
        if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) && originalOperand.Index == 5)
        {
          rangeSize = 5;
          if (!tv.OperandRangeCheck(TagArgs[4].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
          {
            HelperFunctions.ShowError(3, TagArgs[4].AllocationNumber, string.Empty);
            txtOperand.Focus();
            txtOperand.SelectAll();
            return;
          }
        }
      }
      else if (cursorType == 1404 && originalOperand.Index == 2)
      {
        TagValidator tv = TagValidator.Instance;
        // Communication data 0 must parse as an integer. A value of 0 checks TagArgs[1] as bits,
        // any other value as words, over 8 devices.
        int repeatNumber = Convert.ToInt32(rungElement.GetCommunicationData(0));

        uint rangeSize = 8;
        EnumDataTypes dataType = repeatNumber == 0 ? EnumDataTypes.Bit : EnumDataTypes.Word;

        if (!tv.OperandRangeCheck(TagArgs[1].AllocationNumber, dataType, rangeSize))
        {
          HelperFunctions.ShowError(3, TagArgs[1].AllocationNumber, string.Empty);
          txtOperand.Focus();
          txtOperand.SelectAll();
          return;
        }

      }
      else if (cursorType == 1405 && originalOperand.Index == 5)
      {
        TagValidator tv = TagValidator.Instance;
        int noOfSteps = Convert.ToInt32(rungElement.GetCommunicationData(3));

        // Step count from communication data 3; for example, 4 steps give a range of 2 + 6 × 4 =
        // 26 devices for TagArgs[4].
        uint rangeSize = (uint)(2 + 6 * noOfSteps);

        if (!tv.OperandRangeCheck(TagArgs[4].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
        {
          HelperFunctions.ShowError(3, TagArgs[4].AllocationNumber, string.Empty);
          txtOperand.Focus();
          txtOperand.SelectAll();
          return;
        }
      }
      else if (cursorType == 1406 && originalOperand.Index == 1)
      {
        TagValidator tv = TagValidator.Instance;
        int repeatNumber = Convert.ToInt32(rungElement.GetCommunicationData(0));

        // The repeat number is used as the range itself. A value of 0 switches the check to Bit
        // with a range of 0; any other value checks doubles.
        uint rangeSize = (uint)repeatNumber;
        EnumDataTypes dataType = repeatNumber == 0 ? EnumDataTypes.Bit : EnumDataTypes.Double;

        if (!tv.OperandRangeCheck(TagArgs[0].AllocationNumber, dataType, rangeSize))
        {
          HelperFunctions.ShowError(3, TagArgs[0].AllocationNumber, string.Empty);
          txtOperand.Focus();
          txtOperand.SelectAll();
          return;
        }
      }
      else if (cursorType == 1406 && originalOperand.Index == 5)
      {
        TagValidator tv = TagValidator.Instance;
        // Same rule as the 1405 case, but the step count comes from communication data 2.
        int noOfSteps = Convert.ToInt32(rungElement.GetCommunicationData(2));

        uint rangeSize = (uint)(2 + 6 * noOfSteps);

        if (!tv.OperandRangeCheck(TagArgs[4].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
        {
          HelperFunctions.ShowError(3, TagArgs[4].AllocationNumber, string.Empty);
          txtOperand.Focus();
          txtOperand.SelectAll();
          return;
        }
      }
      else if (cursorType == 1305 || cursorType == 1304)
      {
        // The occupied-operand count minus one gives the bit offset that must still lie inside the
        // device range.
        MonitorOperand monitorOperand = new MonitorOperand(TagArgs[0].AllocationNumber);
        int offSet = rungElement.GetNumberOfOcupiedOperands(1, symbolTable) - 1;
        if (!monitorOperand.IsValidOperandRange(EnumDataTypes.Bit, offSet))
        {
          HelperFunctions.ShowError(3, TagArgs[0].AllocationNumber, string.Empty);
          txtOperand.Focus();
          txtOperand.SelectAll();
          return;
        }
      }
      else if (cursorType == 1253)
      {
        // Only the local data type changes; general validation below then checks the operands as
        // words.
        DataType = GlobalFunctions.GetDataTypeSymbol("(W)");
      }
      else if (cursorType == 1174 && originalOperand.Index == rungElement.GetNoOfOperands() - 1)
      {
        TagValidator tv = TagValidator.Instance;

        int noOfBits = rungElement.GetNoOfOperands() - 2;
        uint rangeSize = 1;

        switch (DataType)
        {
          case EnumDataTypes.Double:
          case EnumDataTypes.Float:
          case EnumDataTypes.Long:
            rangeSize = (uint)(2 * noOfBits);
            break;
          case EnumDataTypes.Bit:
          case EnumDataTypes.Word:
            rangeSize = (uint)(noOfBits);
            break;
        }

        if (GlobalFunctions.IsBitDevice(TagArgs[originalOperand.Index - 1].AllocationNumber))
        {
          switch (DataType)
          {
            case EnumDataTypes.Double:
            case EnumDataTypes.Float:
            case EnumDataTypes.Long:
              rangeSize = (uint)(32 * noOfBits);
              break;
            case EnumDataTypes.Bit:
            case EnumDataTypes.Word:
              rangeSize = (uint)(16 * noOfBits);
              break;
          }
        }

        if (!tv.OperandRangeCheck(TagArgs[originalOperand.Index - 1].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
        {
          HelperFunctions.ShowError(3, TagArgs[originalOperand.Index - 1].AllocationNumber, string.Empty);
          txtOperand.Focus();
          txtOperand.SelectAll();
          return;
        }
      }

      if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && cursorType == 1244 && TagArgs.Length >= 3)
      {
        // Communication data 0 and 10 select which TagArgs entry is validated as operand number 5;
        // in standard mode it is TagArgs[3], which exists only when four operands were converted.
        if (rungElement.GetCommunicationData(0).Equals("0") && rungElement.GetCommunicationData(10).Equals("0") && TagArgs.Length >= 4)
        {
          TagArgs[3].OperandNumber = 5;
        }
        else if (rungElement.GetCommunicationData(0).Equals("0") && rungElement.GetCommunicationData(10).Equals("1"))
        {
          TagArgs[2].OperandNumber = 5;
        }
      }

      if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && cursorType == 1244)
      {
        TagValidator tv = TagValidator.Instance;

        // These two range checks apply only when communication data 0 and 10 are both "0"; the
        // second one only when a fourth operand was converted.
        if (rungElement.GetCommunicationData(0).Equals("0") && rungElement.GetCommunicationData(10).Equals("0"))
        {
          uint rangeSize = 14;
          if (!tv.OperandRangeCheck(TagArgs[0].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
          {
            HelperFunctions.ShowError(3, TagArgs[0].AllocationNumber, string.Empty);
            txtOperand.Focus();
            txtOperand.SelectAll();
            return;
          }

          rangeSize = 4;
          if (TagArgs.Length >= 4 && !tv.OperandRangeCheck(TagArgs[3].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
          {
            HelperFunctions.ShowError(3, TagArgs[3].AllocationNumber, string.Empty);
            txtOperand.Focus();
            txtOperand.SelectAll();
            return;
          }
        }
      }

      // When communication data 6 is not "0", TagArgs[1] is validated as operand number 3.
      if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && cursorType == 1242)
      {
        if (TagArgs.Length >= 2)
        {
          if (!rungElement.GetCommunicationData(6).Equals("0"))
          {
            TagArgs[1].OperandNumber = 3;
          }
        }
      }
      else if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) && cursorType == 1243 && originalOperand.Index == 1)
      {
        
        TagValidator tv = TagValidator.Instance;

        uint rangeSize = 1;
        rangeSize = (uint)(rungElement.GetCommunicationData(0) == "1" ? 11 : 12);
        if (!tv.OperandRangeCheck(TagArgs[originalOperand.Index - 1].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
        {
          HelperFunctions.ShowError(3, TagArgs[originalOperand.Index - 1].AllocationNumber, string.Empty);
          txtOperand.Focus();
          txtOperand.SelectAll();
          return;
        }

        if (rungElement.GetCommunicationData(0).Equals("0") && rungElement.GetCommunicationData(10).Equals("1"))
        {
          rangeSize = 5;
          if (!tv.OperandRangeCheck(TagArgs[0].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
          {
            HelperFunctions.ShowError(3, TagArgs[0].AllocationNumber, string.Empty);
            txtOperand.Focus();
            txtOperand.SelectAll();
            return;
          }
          rangeSize = 2;

          if (!tv.OperandRangeCheck(TagArgs[2].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
          {
            HelperFunctions.ShowError(3, TagArgs[2].AllocationNumber, string.Empty);
            txtOperand.Focus();
            txtOperand.SelectAll();
            return;
          }

        }
        else if (rungElement.GetCommunicationData(0).Equals("1") && rungElement.GetCommunicationData(10).Equals("0"))
        {

          rangeSize = 14;
          if (!tv.OperandRangeCheck(TagArgs[0].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
          {
            HelperFunctions.ShowError(3, TagArgs[0].AllocationNumber, string.Empty);
            txtOperand.Focus();
            txtOperand.SelectAll();
            return;
          }

          rangeSize = 4;
          if (!tv.OperandRangeCheck(TagArgs[4].AllocationNumber, EnumDataTypes.NoDataType, rangeSize))
          {
            HelperFunctions.ShowError(3, TagArgs[4].AllocationNumber, string.Empty);
            txtOperand.Focus();
            txtOperand.SelectAll();
            return;
          }

        }

      }

      // Cursor type 1222 uses its own validator in place of the general ValidateOperands call.
      if (cursorType == 1222)
      {
        if (!HelperFunctions.ValidateOperandsForWKTIM(MnemonicSymbol, cursorType.ToString(), DataType, TagArgs))
        {
          return;
        }
      }
      else if (cursorType == 1500)
      {
        // Runs when operand 1 keeps the stored macro number. TagArgs[0] is a reference type, so
        // the assignment below switches that array entry back to the external number before
        // validation. A failed parse leaves macroIndex at 0.
        if (originalOperand.Index == 1 && originalOperand.AllocationNumber == newOperand.AllocationNumber)
        {
          int macroIndex = -1;
          if (Int32.TryParse(TagArgs[0].AllocationNumber.ToString(), out macroIndex))
          {
            TagOperand operand = TagArgs[0];
            operand.AllocationNumber = UserDefineMacro.ConvertToExternalNo(macroIndex).ToString();
          }

          for (int i = 1; i < TagArgs.Length; i++)
          {           
            TagArgs[i].OperandNumber = 2;//Update the operand no number to 2 to avoid multiple search.
          }

          if (!HelperFunctions.ValidateOperands(MnemonicSymbol, CursorType, DataType, true, TagArgs))
            return;

          // Each argument's device is then checked against the macro's declared argument types;
          // any nonzero code is shown as the error.
          for (int i = 1; i < TagArgs.Length;i++)
          {
            int validation = HelperFunctions.ValidateArgDeviceTypeForUMACRO(ladder, macroIndex, TagArgs[i].AllocationNumber, i);

            if (validation != 0)
            {
              HelperFunctions.ShowError(validation, TagArgs[i].AllocationNumber, string.Empty);
              txtOperand.Focus();
              txtOperand.SelectAll();
              return;
            }           
          }
        }
        else if (originalOperand.Index > 1)
        {
          // Editing a macro argument: operand Index k is argument k - 2. For example, Index 4
          // reads argArgDeviceTypes[2]. Codes 17 to 21 map to Bit, Word, Double, Long and Float,
          // 16 maps to ERROR, and anything else uses the element's data type.
          int index = -1;
          int.TryParse(TagArgs[0].AllocationNumber.ToString(), out index);

          int[] argDeviceTypes = ladder.GetUserDefineMacro(index).ArgumentDeviceType;
          int sequential = newOperand.Index - 2;

          EnumDataTypes eachDataType = (argDeviceTypes[sequential] == 17) ? EnumDataTypes.Bit :
                                       (argDeviceTypes[sequential] == 18) ? EnumDataTypes.Word :
                                       (argDeviceTypes[sequential] == 19) ? EnumDataTypes.Double :
                                       (argDeviceTypes[sequential] == 20) ? EnumDataTypes.Long : 
                                       (argDeviceTypes[sequential] == 21) ? EnumDataTypes.Float :
                                       (argDeviceTypes[sequential] == 16) ? EnumDataTypes.ERROR :
                                       DataType;

          // Only the edited argument is validated, as a single TagOperand with no repeat and no
          // text box. Its operand number is re-mapped with an operand count of 0.
          TagOperand operand = HelperFunctions.GetTagOperand(cursorType, DataType, symbolTable, sequential + 2, 
            newOperand.AllocationNumber, false, -1, null);
      
          GlobalFunctions.GetOperandType(newOperand.AllocationNumber);
          operand.OperandNumber = GlobalFunctions.GetTagIndexFromOperandIndex(cursorType, newOperand.Index, 0);

          if (!HelperFunctions.ValidateOperands(MnemonicSymbol, CursorType, eachDataType, operand))
          {
            txtOperand.Focus();
            txtOperand.SelectAll();
            return;
          }

          int valid = HelperFunctions.ValidateArgDeviceTypeForUMACRO(ladder, index, newOperand.AllocationNumber, sequential + 1);
          if (valid != 0)
          {
            HelperFunctions.ShowError(valid, newOperand.AllocationNumber, string.Empty);
            txtOperand.Focus();
            txtOperand.SelectAll();
            return;
          }
        }
      }
      else
      {
        // All remaining cursor types, including 1403/1409 which were already validated above, go
        // through the general validator.
        if (!HelperFunctions.ValidateOperands(MnemonicSymbol, CursorType, DataType, true, TagArgs))
          return; // Error exists, Go back to Dialog
      }

      // This check converts the operand list again; see CheckLeastDigit.
      if (!CheckLeastDigit(cursorType))
      {
        HelperFunctions.ShowError(16, string.Empty, string.Empty);
        txtOperand.Focus();
        txtOperand.SelectAll();
        return;
      }

      // When the PLC supports the S2, N_B and Bits operands and TagArgs[2] is not a valid
      // allocation number, two constant operands must satisfy TagArgs[2] >= TagArgs[3]. For
      // example, 8 with 16 is rejected.
      switch (cursorType)
      {
        case 1201:
        case 1202:
          if (PLCTypeDependentFunctionality.Instance.SupportsS2_NB_BitsOperandForSFTandSFTR())
          {
            if (!GlobalFunctions.IsValidAllocationNumber(TagArgs[2].AllocationNumber))//if S2 is a valid allocation no then validating for operand 'N' and 'B'
            {
              string operandChk4 = TagArgs[3].AllocationNumber;
              string operandChk3 = TagArgs[2].AllocationNumber;
              EnumOperandTypes type4 = GlobalFunctions.GetOperandType(operandChk4);
              EnumOperandTypes type3 = GlobalFunctions.GetOperandType(operandChk3);

              if ((EnumOperandTypes.NumberCopy == type3) && (EnumOperandTypes.NumberCopy == type4))
              {
                XMLResourceManager resourceManager = XMLResourceManager.Default;
                int intOperand3 = Convert.ToInt32(TagArgs[2].AllocationNumber);
                int intOperand4 = Convert.ToInt32(TagArgs[3].AllocationNumber);
                if (intOperand3 < intOperand4)
                {
                  string message = resourceManager.GetMLString("Range_Validation", "N_B has to be bigger than or equal to Bits");
                  string caption = resourceManager.GetMLString("IDS_Error", "Error");

                  MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                  if (!txtOperand.Focused)
                  {
                    txtOperand.Focus();
                    txtOperand.SelectAll();
                  }
                  return;
                }
              }
            }
          }
          break;
        // The range is 4 plus the last digit of operand 0's allocation number; an allocation
        // ending in 3 gives 7 devices for TagArgs[1].
        case 1226:
          if (originalOperand.Index == 2)
          {
            string t = rungElement.GetOperand(0).AllocationNumber;
            int operandRange = 4 + Convert.ToInt32(t.Substring(t.Length - 1));
            if (!TagValidator.Instance.OperandRangeCheck(TagArgs[1].AllocationNumber, EnumDataTypes.NoDataType, (uint)operandRange))
            {
              HelperFunctions.ShowError(3, TagArgs[1].AllocationNumber, string.Empty);
              txtOperand.Focus();
              txtOperand.SelectAll();
              return;
            }
          }
          break;
        // Operand 1 needs 4 devices; operand 2 needs as many devices as the last digit of operand
        // 0's allocation number.
        case 1227:
          if (originalOperand.Index == 1)
          {
            int operandRange = 4;
            if (!TagValidator.Instance.OperandRangeCheck(TagArgs[1].AllocationNumber, EnumDataTypes.NoDataType,
              (uint)operandRange))
            {
              HelperFunctions.ShowError(3, TagArgs[1].AllocationNumber, string.Empty);
              txtOperand.Focus();
              txtOperand.SelectAll();
              return;
            }
          }
          else if (originalOperand.Index == 2)
          {
            string structureOnOperand = rungElement.GetOperand(0).AllocationNumber;

            int operandRange = Convert.ToInt32(structureOnOperand.Substring(structureOnOperand.Length - 1));
            if (!TagValidator.Instance.OperandRangeCheck(TagArgs[1].AllocationNumber, EnumDataTypes.NoDataType, (uint)operandRange))
            {
              HelperFunctions.ShowError(3, TagArgs[1].AllocationNumber, string.Empty);
              txtOperand.Focus();
              txtOperand.SelectAll();
              return;
            }
          }
          break;
        // Operand 3's range is the product of TagArgs[1] and TagArgs[2] plus 2; for example, 3 and
        // 4 give 14 devices.
        case 1123:
          if (originalOperand.Index == 3)
          {
            int operandRange = Convert.ToInt32(TagArgs[1].AllocationNumber) *
                                Convert.ToInt32(TagArgs[2].AllocationNumber) + 2;
            if (!TagValidator.Instance.OperandRangeCheck(TagArgs[3].AllocationNumber, EnumDataTypes.NoDataType, (uint)operandRange))
            {
              HelperFunctions.ShowError(3, TagArgs[3].AllocationNumber, string.Empty);
              txtOperand.Focus();
              txtOperand.SelectAll();
              return;
            }
          }
          break;
      }
      // A literal kept on the lookup path is registered only after all checks pass. Its allocation
      // number then replaces the text in newOperand, which is the list entry committed next.
      if (lookup)
      {
        ISymbol retSymbol2 = HelperFunctions.CheckAndAddNewSymbol(symbolTable, symbolTable.GetTagName(newOperand.AllocationNumber),
          newOperand.AllocationNumber, null, true);
        if (retSymbol2 != null)
        {
          newOperand.AllocationNumber = retSymbol2.GetAllocationNumber();
        }
      }

      tagChanged = true;
      // The only place the edited list reaches the element; every early return above leaves the
      // element's list as it was.
      rungElement.SetOperandList(newOperandList);
      DialogResult = DialogResult.OK;
      this.Close(); //Also Set up by using AcceptButton / CancelButton properties
    }

    /// <summary>
    /// Cancel button clicked. Sets the dialog result as “cancel” indicating that no changes should be made.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      // Only sets the result; the element's operand list is not touched on this path.
      DialogResult = DialogResult.Cancel;
      this.Close();//Also Set up by using AcceptButton / CancelButton properties
    }

    #endregion

    #region Additional Methods

    /// <summary>
    /// Handles the clicking of the help button of the dialog.
    /// Raises a help dialog appropriate to the coil being edited
    /// </summary>
    /// <param name="sender">sender event</param>
    /// <param name="e">Empty event argument</param>
    private void OperandInputDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // The help topic is chosen from cursorType, so it depends on SetUpDialog having run.
      HelperFunctions.ShowHelpOnRungElement(cursorType);
    }

    private void btnDialog_Click(object sender, System.EventArgs e)
    {
      // Closes with Ignore, a result distinct from OK and Cancel, without committing the working
      // list.
      DialogResult = DialogResult.Ignore;
      this.Close();
    }

    private void txtOperand_TextChanged(object sender, EventArgs e)
    {
      // The helper expects a text box for the previous value, so a temporary one carries the last
      // allocation number picked in the tag editor.
      TextBox prevTextBox = new TextBox();
      prevTextBox.Text = txtAllocationNumber;

      isNewSymbolAllocationNo = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtOperand, prevTextBox, null, null);
    }

    private void ShowSymbol(ISymbol symbol, int symbolID)
    {
      if (symbol != null)
      {
        // Setting Text raises TextChanged at once, so that handler still sees the previous
        // txtAllocationNumber. The new one is stored only after it.
        txtOperand.Text = symbol.GetTagName(false);
        txtAllocationNumber = symbol.GetAllocationNumber();
        txtOperand.Focus();
      }
    }

    private void btnTagEditor_Click(object sender, EventArgs e)
    {
      // Opens the tag editor modally over this form; choosing a tag calls ShowSymbol through the
      // SelectedTag delegate.
      TagNameEditor tagEditor = new TagNameEditor(tagManager, symbolTableID);
      tagEditor.selectedTag = new SelectedTag(ShowSymbol);
      tagEditor.ShowDialog(this);
    }

    private void txtTagName_Leave(object sender, System.EventArgs e)
    {      
      // The table is fetched again from the tag provider rather than read from the symbolTable
      // field.
      ISymbolTable tagTable = tagManager.GetSymbolTable(symbolTableID);
      TextBox txtbox = sender as TextBox;
    
      if (txtbox.Text.Equals(string.Empty))
        return;

      //Add Processed Tag Name To Tagtable
      string newTagName = HelperFunctions.ProcessTagName(tagTable, txtbox.Text, true);
      if (newTagName != txtbox.Text) // to avoid recursive call
      {
        txtbox.ResetText();
        txtbox.Text = newTagName;
      }     
    }

    /// <summary>
    /// Raised by the tag text box when its suggestion list changes. While the list is visible the
    /// form grows by its height; once it hides, the stored base height is restored.
    /// </summary>
    private void txtOperand_ChangedAutoCompleteList(object sender, EventArgs e)
    {
      ListBox lst = sender as ListBox;
      if (lst != null)
      {
        if (lst.Visible)
        {
          lst.Height = txtOperand.GetHeightForAutoCompleteList();
          this.Height = backupFormHeight + lst.Height;
        }
        else
          this.Height = backupFormHeight;
      }
    }
    /// <summary>
    /// Checks that the least digit of the relevant operand is 0 (zero)
    /// </summary>
    /// <param name="cursorType"></param>
    private bool CheckLeastDigit(int cursorType)
    {
      // Picks one converted operand per cursor type and passes it to IsZeroFirstDigit. Each case
      // re-runs ConvertOperandListToTagOperand, with the write-back into newOperand that this
      // implies. Cursor types not listed, and a case that picks no operand, return true.
      TagOperand tagOperand = null;

      switch (cursorType)
      {
        case 1241:
          TagOperand[] args = ConvertOperandListToTagOperand();
          // For cursor types 1241 to 1244, the last converted operand is checked only when the
          // PLC-dependent setting reports Valid.
          if (PLCTypeDependentFunctionality.Instance.GetLastDigitOfD0DevicceMustBe0ForPULS() == EnumLastDigit.Valid)
            tagOperand = args[args.Length - 1];
          break;

        case 1242:
          TagOperand[] args1 = ConvertOperandListToTagOperand();
          if (PLCTypeDependentFunctionality.Instance.GetLastDigitOfD1DevicceMustBe0ForPWM() == EnumLastDigit.Valid)
            tagOperand = args1[args1.Length - 1];
         break;

        case 1243:
          TagOperand[] args2 = ConvertOperandListToTagOperand();
          if (PLCTypeDependentFunctionality.Instance.GetLastDigitOfD1DevicceMustBe0ForRAMP() == EnumLastDigit.Valid)
            tagOperand = args2[args2.Length - 1];
          break;

        case 1244:
          TagOperand[] args3 = ConvertOperandListToTagOperand();
          if(PLCTypeDependentFunctionality.Instance.GetLastDigitOfD1DevicceMustBe0ForZRN() == EnumLastDigit.Valid)
            tagOperand = args3[args3.Length - 1];
        break;

        case 1306:
          TagOperand[] args4 = ConvertOperandListToTagOperand();
          // Cursor type 1306 checks its last converted operand on every PLC except FC6A.
          if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) == false)
            tagOperand = args4[args4.Length - 1];              
        break;

        case 1409:
          TagOperand[] args5 = ConvertOperandListToTagOperand();
          // Cursor type 1409 checks the second-to-last converted operand and accepts it outright
          // when it is a date-and-time operand.
          tagOperand =  args5[args5.Length - 2];
          if (GlobalFunctions.GetOperandType(tagOperand.AllocationNumber) == EnumOperandTypes.Date_and_Time)
            return true;
          break;

        case 1410:
          TagOperand[] args6 = ConvertOperandListToTagOperand();
          tagOperand = args6[2];
          break;

      }

      // False only when an operand was picked and fails the digit test; the OK handler then shows
      // error 16.
      if (tagOperand != null && !GlobalFunctions.IsZeroFirstDigit(tagOperand))
      {
        return false;
      }

      return true;
    }
    #endregion

    #region Properties
    /// <summary> Get or Set Key Entered.</summary>
    public char KeyEntered
    {
      get { return keyEntered; }
      // SetUpDialog reads this value, so assign it before that call.
      set { keyEntered = value; }
    }
    /// <summary> Get or Set whether tags have been changed </summary>
    public bool TagChanged
    {
      get { return tagChanged; }
      // Only the OK handler sets it to true; a caller may reset it through this setter.
      set { tagChanged = value; }
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Container for designer components; disposed with the form.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevComponents.DotNetBar.ButtonX btnDialog;
    private DevComponents.DotNetBar.ButtonX btnCancel;
    private DevComponents.DotNetBar.ButtonX btnOk;
    private DevComponents.DotNetBar.ButtonX btnTagEditor;
    /// <summary>
    /// Tag text box that raises ChangedAutoCompleteList and reports the suggestion list height used
    /// to resize the form.
    /// </summary>
    private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtOperand;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Releases designer components only on explicit disposal, not when called from a finalizer.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnDialog = new DevComponents.DotNetBar.ButtonX();
      this.btnCancel = new DevComponents.DotNetBar.ButtonX();
      this.btnOk = new DevComponents.DotNetBar.ButtonX();
      this.btnTagEditor = new DevComponents.DotNetBar.ButtonX();
      this.txtOperand = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
      this.SuspendLayout();
      // 
      // btnDialog
      // 
      this.btnDialog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnDialog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnDialog.Image = global::DialogManager.Properties.Resources.EditCoil16;
      this.btnDialog.ImageFixedSize = new System.Drawing.Size(16, 16);
      this.btnDialog.Location = new System.Drawing.Point(193, 0);
      this.btnDialog.Name = "btnDialog";
      this.btnDialog.Size = new System.Drawing.Size(22, 23);
      this.btnDialog.TabIndex = 3;
      this.btnDialog.Tag = "";
      this.btnDialog.ThemeAware = true;
      this.btnDialog.Click += new System.EventHandler(this.btnDialog_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Image = global::DialogManager.Properties.Resources.NG16;
      this.btnCancel.Location = new System.Drawing.Point(172, 0);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(22, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Tag = "";
      this.btnCancel.ThemeAware = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOk
      // 
      this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnOk.Image = global::DialogManager.Properties.Resources.OK16;
      this.btnOk.Location = new System.Drawing.Point(151, 0);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(22, 23);
      this.btnOk.TabIndex = 1;
      this.btnOk.Tag = "";
      this.btnOk.ThemeAware = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // btnTagEditor
      // 
      this.btnTagEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnTagEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnTagEditor.Location = new System.Drawing.Point(130, 2);
      this.btnTagEditor.Name = "btnTagEditor";
      this.btnTagEditor.Size = new System.Drawing.Size(20, 19);
      this.btnTagEditor.TabIndex = 5;
      this.btnTagEditor.Tag = "";
      this.btnTagEditor.Text = "...";
      this.btnTagEditor.Click += new System.EventHandler(this.btnTagEditor_Click);
      // 
      // txtOperand
      // 
      this.txtOperand.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.txtOperand.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.txtOperand.Border.Class = "TextBoxBorder";
      this.txtOperand.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtOperand.IsItemSelectedEnter = false;
      this.txtOperand.IsExistAutoCompListData = false;
      this.txtOperand.Location = new System.Drawing.Point(1, 1);
      this.txtOperand.MaxLength = 20;
      this.txtOperand.Name = "txtOperand";
      this.txtOperand.Size = new System.Drawing.Size(151, 21);
      this.txtOperand.TabIndex = 0;
      this.txtOperand.Tag = "";
      this.txtOperand.ChangedAutoCompleteList += new System.EventHandler(this.txtOperand_ChangedAutoCompleteList);
      this.txtOperand.TextChanged += new System.EventHandler(this.txtOperand_TextChanged);
      this.txtOperand.Leave += new System.EventHandler(this.txtTagName_Leave);
      // 
      // OperandInputDialog
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(215, 23);
      this.Controls.Add(this.btnTagEditor);
      this.Controls.Add(this.txtOperand);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnDialog);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "OperandInputDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "S1";
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OperandInputDialog_HelpButtonClicked);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
