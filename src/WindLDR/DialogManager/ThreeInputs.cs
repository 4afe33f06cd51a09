/*
 * Runs a modal dialog that edits one instruction with three operand rows, labelled S1, S2 and D1
 * by default, plus mode combos and an optional repeat count. The host passes instruction choices
 * through SetInstructionType; checking one runs rdbtn_CheckedChanged, which stores that choice's
 * cursor ID in the DATA_TEXT part of the form's Tag and calls ChangeDialogView to relabel rows,
 * fill combos and shrink the layout. Nearly every later step parses the cursor ID back out of Tag,
 * so SetInstructionType must run before LoadSymbol, OK, Help or a repeat toggle. LoadSymbol fills
 * the rows from an existing operand list. btnOk_Click validates the rows, registers each operand
 * in the tag manager and hands a rebuilt operand list to the GetSymbolRef callback.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

#endregion Using directives

namespace WindLDR.DialogManager
{
     /// <summary>
     /// Summary description for ThreeInputs.
     /// </summary>
     public partial class ThreeInputs : Form
     {
          #region Private Data
          /// <summary>
          /// Replaced by the constructor argument; every symbol lookup goes through
          /// GetSymbolTable(symbolTableID) on this provider.
          /// </summary>
          private ITagProvider tagManager = new TagProvider();
          /// <summary>
          /// Key of the symbol table that all lookups, the tag name editor and every AddNewSymbol
          /// call in this dialog work against.
          /// </summary>
          private int symbolTableID;
          /// <summary>
          /// Only forwarded to RemoteHostListDialog and EmailEditorDialog from btnRefer_Click.
          /// </summary>
          private ILadder ladder;
          /// <summary>
          /// Only forwarded to HandleTagNameTextChangeEvent when a tag name box changes.
          /// </summary>
          private IProgram currentProgram;
          /// <summary>
          /// Source of localized captions and messages; calls that pass a second argument get that
          /// text back as a fallback.
          /// </summary>
          private XMLResourceManager xmlResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;
          //Variables used for CallBack function
          public getSymbolReferences GetSymbolRef;
          /// <summary>
          /// Set from the Tag of the clicked "..." button before the tag name editor opens, and
          /// read by ShowSymbol to choose the row: 1 fills S1, 2 fills S2, 3 fills D1.
          /// </summary>
          private int TagNameIndex;
          /// <summary>
          /// Operand list handed to GetSymbolRef. btnOk_Click first passes its previous contents to
          /// RemoveSymbolReferences, then clears and rebuilds it: default entries from
          /// AddEmptyOperandStruct, an optional mode entry, then S1, S2 and D1, then a repeat count
          /// entry when any repeat box is checked.
          /// </summary>
          private List<OperandStruct> symbolRefSource;
          /// <summary>
          /// Symbol IDs of the three rows, taken from the tag name editor in ShowSymbol or from
          /// registration in btnOk_Click.
          /// </summary>
          private int SymbolSourceID1;
          private int SymbolSourceID2;
          private int SymbolDestinationID;
          /// <summary>
          /// True when the row's tag name is a symbol rather than a constant. Recomputed on every
          /// text change; btnOk_Click uses it to choose between registering a constant and
          /// CheckAndAddNewSymbol, and FillOperand uses it to pick NUMERIC or VALID.
          /// </summary>
          private bool destinationIsSymbol;
          private bool source1IsSymbol;
          private bool source2IsSymbol;
          //Variables for repeat count
          private bool repeatCountControlKeyPressed;
          /// <summary>
          /// Set by the first ChangeDialogView call that takes the CMP, data queue or default
          /// branch, so that switching instruction choices later does not shrink the form a second
          /// time.
          /// </summary>
          private bool isCmpDialogOpenedFirstTime;
          /// <summary>
          /// Cleared when a tag box is entered and set by any tag name text change, so
          /// txtTagName_Leave only reprocesses names edited since entering.
          /// </summary>
          private bool operandModified;
          #endregion Private Data

          #region Constructor
          /// <summary>
          /// InitializeComponent must run first so the controls exist before the data type combo is
          /// filled and the strings are localized.
          /// </summary>
          public ThreeInputs(int a_isymbolTableID, ITagProvider a_tagManager, ILadder ladder, IProgram currentProgram)
          {
               InitializeComponent();

               symbolTableID = a_isymbolTableID;
               tagManager = a_tagManager;
               symbolRefSource = new List<WindLDR.Globals.Structures.OperandStruct>();
               this.ladder = ladder;
               this.currentProgram = currentProgram;

               // Gives the data type combo a default list before any instruction is chosen;
               // ChangeDialogView refills it per cursor ID.
               DataTypeHelperFunctions.AddDefaultDataTypes(m_cmbDataType);

               // Runs after the controls are built and the combo filled, so the localized texts
               // are applied to the final control set.
               MultiLanguage.Default.UpdateStrings(this);
          }
          #endregion Constructor

          #region Public functions
          /// <summary>
          /// Copies one caller-owned radio button onto the matching internal choice. The button's
          /// Name must be digits: "3" maps to rdbtnThree, a number outside 1 to 6 returns with
          /// nothing changed, and a non-numeric name throws FormatException from int.Parse.
          /// </summary>
          public void SetInstructionType(RadioButton value)
          {
               CheckBoxX item;
               switch (int.Parse(value.Name))
               {
                    case 1:
                         item = rdbtnOne;
                         break;
                    case 2:
                         item = rdbtnTwo;
                         break;
                    case 3:
                         item = rdbtnThree;
                         break;
                    case 4:
                         item = rdbtnFour;
                         break;
                    case 5:
                         item = rbtnFive;
                         break;
                    case 6:
                         item = rbtnSix;
                         break;
                    default:
                         return;
               }

               // Tag holds the choice's cursor ID as text; it is copied as is so
               // rdbtn_CheckedChanged can parse it.
               item.Text = value.Text;
               item.Visible = value.Visible;
               item.Enabled = value.Enabled;
               item.Tag = value.Tag;
               // When this changes the state, rdbtn_CheckedChanged runs and sets the caption and
               // layout for this choice.
               item.Checked = value.Checked;

               // Stores the cursor ID again, so after several calls Tag holds the ID of the last
               // checked choice passed in.
               if (item.Checked)
               {
                    // SetTextPart receives Tag.ToString(), so a null Tag is replaced with an empty
                    // string first.
                    if (this.Tag == null)
                         this.Tag = string.Empty;

                    this.Tag = GlobalFunctions.SetTextPart(this.Tag.ToString(), item.Tag.ToString(), TextPart.DATA_TEXT);
               }
          }

          /// <summary>
          /// Same mapping as the RadioButton overload for callers that pass a CheckBoxX; Name must
          /// again be numeric and 1 to 6 to have any effect.
          /// </summary>
          public void SetInstructionType(CheckBoxX value)
          {
               CheckBoxX item;
               switch (int.Parse(value.Name))
               {
                    case 1:
                         item = rdbtnOne;
                         break;
                    case 2:
                         item = rdbtnTwo;
                         break;
                    case 3:
                         item = rdbtnThree;
                         break;
                    case 4:
                         item = rdbtnFour;
                         break;
                    case 5:
                         item = rbtnFive;
                         break;
                    case 6:
                         item = rbtnSix;
                         break;
                    default:
                         return;
               }

               item.Text = value.Text;
               item.Visible = value.Visible;
               item.Enabled = value.Enabled;
               item.Tag = value.Tag;
               item.Checked = value.Checked;

               if (item.Checked)
               {
                    if (this.Tag == null)
                         this.Tag = string.Empty;

                    this.Tag = GlobalFunctions.SetTextPart(this.Tag.ToString(), item.Tag.ToString(), TextPart.DATA_TEXT);
               }
          }

          #endregion Public functions

          #region Private functions
          /// <summary>
          /// Shows or hides every repeat control at once: the three Repeat check boxes, their R/-
          /// markers and the REP count box. Each labelled case in ChangeDialogView hides them;
          /// cursor IDs that fall to the default case, such as the CMP range 1178 to 1183, keep
          /// them visible.
          /// </summary>
          private void ShowRepeat(bool show)
          {
               chkDestinationRepeat.Visible = show;
               m_txtRepeat.Visible = show;
               lblRepeat.Visible = show;

               lblSource1Repeat.Visible = show;
               lblSource2Repeat.Visible = show;
               lblDestinationRepeat.Visible = show;

               chkSource1Repeat.Visible = show;
               chkSource2Repeat.Visible = show;
               chkDestinationRepeat.Visible = show;
          }

          /// <summary>
          /// Rebuilds the layout for one cursor ID in two passes: the first block sets the mode
          /// group's caption and fills its combo, the second switch relabels the three rows and
          /// hides repeat controls. Calling it again for another choice refills the combos but does
          /// not undo earlier moves or hides.
          /// </summary>
          private void ChangeDialogView(int commandId)
          {
               m_groupBoxDataType.Visible = true;
               // Data queue read and write use the group as a mode selector, so it is captioned
               // IDS_Mode instead of DATA TYPE_1.
               if (commandId == 1292 || commandId == 1293) // Data Queue Read or Data Queue Write Dialog
               {
                    m_groupBoxDataType.Text = xmlResourceManager.GetMLString("IDS_Mode");
               }
               else
               {
                    m_groupBoxDataType.Text = xmlResourceManager.GetMLString("DATA TYPE_1");
               }
               m_cmbDataType.Visible = true;

               // The six CMP variants get their data types from the same helper as other
               // instructions but may keep the repeat result group.
               if (commandId >= 1178 && commandId <= 1183)
               {
                    //CMP_F/CMPI_F/CMPD_F/CMPL_F/CMPUI_F/CMPUD_F
                    HelperFunctions.FillDataTypes(m_cmbDataType, commandId);
                    if (!isCmpDialogOpenedFirstTime)
                    {
                         //Cmp dialog is opened for the first time? then it checks repeat mode is enabled/disabled
                         isCmpDialogOpenedFirstTime = true;
                         // Only PLCs without repeat mode for CMP lose the repeat result slot;
                         // otherwise the space stays free for grpBoxRepeatResult, which
                         // chkSource1Repeat_CheckedChanged can show.
                         if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions() == false)
                         {
                              // Must run before the group moves, because the shrink distance is
                              // measured from the group's current Top.
                              AdjustFormForOneOption();
                              // Moves the data type group up into the repeat result slot at y 178
                              // freed by the shrink.
                              m_groupBoxDataType.Top = grpBoxRepeatResult.Top;
                         }
                    }
               }
               else if (commandId == 1193)
               {
                    //1193:Sum/ CRC 16
                    m_cmbOperationType.Visible = true;
                    // The operation type group starts hidden in the designer and is shown only for
                    // Sum/CRC-16.
                    m_groupBoxOperationType.Visible = true;
                    // Selecting the first operation raises
                    // m_cmbOperationType_SelectedIndexChanged, which refills the data type combo
                    // on non-FC4A PLCs.
                    FillOperationTypes();

                    // On FC4A only the operation choice remains; btnOk_Click then forces Word as
                    // the data type for 1193.
                    if (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
                    {
                         m_cmbDataType.Visible = false;
                         m_groupBoxDataType.Visible = false;
                         m_groupBoxDataType.Text = xmlResourceManager.GetMLString("OPERATION TYPE_0", "Operation Type:");
                         // The operation group takes the y 178 slot before the form shrinks by the
                         // distance between label1 and the data type group.
                         m_groupBoxOperationType.Top = grpBoxRepeatResult.Top;

                         AdjustFormForOneOption();
                    }
                    else
                    {
                         // With both groups visible, operation type sits at y 178 and data type
                         // keeps its designer position at y 233.
                         m_groupBoxOperationType.Top = grpBoxRepeatResult.Top;
                    }
               }
               else if (commandId == 1292 || commandId == 1293)
               {
                    //Data Queue Read(RP.R)/Data Queue Write(RP.W)
                    FillDataTypesForTADD(m_cmbDataType, commandId);
                    // Shrinks once, then moves the mode group into the y 178 slot, the same order
                    // as the CMP branch.
                    if (!isCmpDialogOpenedFirstTime)
                    {
                         isCmpDialogOpenedFirstTime = true;
                         AdjustFormForOneOption();
                         m_groupBoxDataType.Top = grpBoxRepeatResult.Top;
                    }
               }
               else
               {
                    // Any other cursor ID gets its data type list from the helper and the one-time
                    // shrink.
                    HelperFunctions.FillDataTypes(m_cmbDataType, commandId);
                    if (!isCmpDialogOpenedFirstTime)
                    {
                         isCmpDialogOpenedFirstTime = true;
                         AdjustFormForOneOption();
                         m_groupBoxDataType.Top = grpBoxRepeatResult.Top;
                    }
               }

               // Second pass: row captions and repeat visibility per cursor ID; IDs not listed
               // keep their current captions and repeat controls.
               switch (commandId)
               {
                    case 1173:
                         // 1173 labels its middle row N_W instead of S2.
                         lblS1.Text = "S1";
                         lblS2.Text = "N_W";
                         lblD1.Text = "D1";
                         ShowRepeat(false);
                         break;

                    case 1175:
                         // Read32 labels its first row N_W; btnOk_Click also treats that row as
                         // Word when formatting its constant.
                         lblS1.Text = "N_W";
                         lblS2.Text = "S1";
                         lblD1.Text = "D1";
                         ShowRepeat(false);
                         break;
                    // SBIT, RBIT,FL SG Hex
                    case 1199:
                    // These two IDs need no data type, so the group is hidden after the first
                    // block made it visible.
                    case 1208:
                         lblS1.Text = "S1";
                         lblS2.Text = "S2";
                         lblD1.Text = "D1";
                         ShowRepeat(false);
                         m_groupBoxDataType.Visible = false;
                         break;
                    // Plain S1/S2/D1 captions with repeat hidden; the data type or mode group
                    // stays as the first block set it.
                    case 1211:                     //AD,SU,MU,DIV with repeat
                    case 1212:
                    case 1213:
                    case 1214:
                         //Data Queue Read(RP.R)/Data Queue Write(RP.W)
                    case 1292:
                    case 1293:
                         lblS1.Text = "S1";
                         lblS2.Text = "S2";
                         lblD1.Text = "D1";
                         ShowRepeat(false);
                         break;
                    //1193:Sum/CRC16
                    //1237:shift left/right 
                    //1238:Rotate Left/Right
                    //1265:PID
                    //1291:Round/trunc
                    case 1193:
                    // Same captions and hidden repeat as the group above; for 1193 the operation
                    // group set up earlier stays visible.
                    case 1237:
                    case 1238:
                    case 1265:
                    case 1291:
                         lblS1.Text = "S1";
                         lblS2.Text = "S2";
                         lblD1.Text = "D1";
                         ShowRepeat(false);
                         break;

                    // DIS DISI
                    case 1244:
                         // DIS replaces the data type list with output choices; btnOk_Click then
                         // uses NoDataType and registers the chosen output text as a
                         // DISPLAY_OPERATION entry.
                         lblS1.Text = "S1";
                         lblS2.Text = "S2";
                         lblD1.Text = "D1";
                         ShowRepeat(false);
                         m_groupBoxDataType.Text = xmlResourceManager.GetMLString("OUTPUT_1");
                         HelperFunctions.FillOutputs(m_cmbDataType, commandId, false);
                         break;

                    // The IP address conversions relabel the second and third rows D1 and D2 and
                    // need no data type group.
                    case 1297: //string to ip address
                    case 1298: // IP address to String
                         lblS1.Text = "S1";
                         lblS2.Text = "D1";
                         lblD1.Text = "D2";
                         m_groupBoxDataType.Visible = false;
                         ShowRepeat(false);
                         break;

                    // Other IDs, including the CMP range, keep visible repeat controls and their
                    // previous captions.
                    default:
                         break;
               }
          }

          /// <summary>
          /// Shrinks the form by the gap between label1 and the data type group. With designer
          /// values 265 - 233 = 32, label1 moves to 233, OK and Cancel move from 293 to 261, and
          /// the form loses 32 pixels. Calling it after moving the group to 178 would give 87
          /// instead, which is why callers move the group afterwards.
          /// </summary>
          private void AdjustFormForOneOption()
          {
               int lableTop = label1.Top - m_groupBoxDataType.Top;
               label1.Top = label1.Top - lableTop;
               btnOk.Top = btnOk.Top - lableTop;
               btnCancel.Top = btnCancel.Top - lableTop;
               this.Height = this.Height - lableTop;
          }
          /// <summary>
          /// Refills the operation combo with localized ADD and XOR entries, replacing the four
          /// designer items, and keeps the previous selection when its text is still present.
          /// </summary>
          private void FillOperationTypes()
          {
               String SelectedItem = string.Empty;

               // The selection is remembered as text because Clear discards the item objects.
               if (m_cmbOperationType.SelectedItem != null)
                    SelectedItem = m_cmbOperationType.SelectedItem.ToString();

               m_cmbOperationType.Items.Clear();

               m_cmbOperationType.Items.Add(xmlResourceManager.GetMLString("IDS_ADD"));
               m_cmbOperationType.Items.Add(xmlResourceManager.GetMLString("IDS_XOR"));

               // Both entries are present here, so ADD becomes the selection unless the remembered
               // text matches.
               if (m_cmbOperationType.Items.Count > 1)
                    m_cmbOperationType.SelectedIndex = 0;

               // Restores the earlier choice; with nothing remembered the empty string matches no
               // entry and ADD stays selected.
               if (m_cmbOperationType.Items.Contains(SelectedItem))
                    m_cmbOperationType.SelectedItem = SelectedItem;
          }

          /// <summary>
          /// Fills the Sum/CRC-16 data type list from the operation choice: ADD offers every data
          /// type configured for cursor 1193 on the current PLC, XOR offers Word only.
          /// </summary>
          private void FillDataTypesForSum()
          {
               ConfigurationManager confMgr = ConfigurationManager.Instance;

               String SelectedItem = string.Empty;

               // Remembered as text so the same data type can be reselected after the list is
               // rebuilt.
               if (m_cmbDataType.SelectedItem != null)
                    SelectedItem = m_cmbDataType.SelectedItem.ToString();

               m_cmbDataType.Items.Clear();

               List<EnumDataTypes> selectedTypes = confMgr.GetDataTypes(GlobalFunctions.CurrentPLC, GlobalFunctions.GetCoilTypeFromCursorID(1193)); //1193: Sum

               // The list is already cleared at this point, so an empty configuration leaves the
               // combo with no entries.
               if (selectedTypes == null || selectedTypes.Count <= 0)
                    return;

               // Compared with the literals ADD and XOR; if the localized operation texts differ
               // from these, no case matches and the combo stays empty.
               string operationType = m_cmbOperationType.SelectedItem.ToString();
               switch (operationType)
               {
                    case "ADD":
                         foreach (EnumDataTypes dType in selectedTypes)
                              DataTypeHelperFunctions.AddDataType(m_cmbDataType, dType);
                         break;

                    case "XOR":
                         DataTypeHelperFunctions.AddDataType(m_cmbDataType, EnumDataTypes.Word);
                         break;
               }

               // Clear leaves SelectedIndex at -1, so the first data type is chosen unless the
               // remembered one is found next.
               if (m_cmbDataType.Items.Count > 0 && m_cmbDataType.SelectedIndex < 0)
                    m_cmbDataType.SelectedIndex = 0;

               if (m_cmbDataType.Items.Contains(SelectedItem))
                    m_cmbDataType.SelectedItem = SelectedItem;
          }

          /// <summary>
          /// Fills a combo with two mode entries for the data queue instructions. The entry's index
          /// is what is saved: btnOk_Click stores "0" or "1", LoadSymbol matches that text back to
          /// an index, and index 1 also shifts operand numbering by 3.
          /// </summary>
          private void FillDataTypesForTADD(ComboBox cmbDataType, int cursorID)
          {
               String SelectedItem = string.Empty;

               // Kept as text so the same mode stays selected across refills.
               if (cmbDataType.SelectedItem != null)
                    SelectedItem = cmbDataType.SelectedItem.ToString();

               cmbDataType.Items.Clear();

               cmbDataType.Items.Add(xmlResourceManager.GetMLString("IDS_MODE0"));
               cmbDataType.Items.Add(xmlResourceManager.GetMLString("IDS_MODE1"));
               // A freshly cleared combo has index -1, so mode 0 is selected by default.
               if (cmbDataType.Items.Count > 0 && cmbDataType.SelectedIndex < 0)
                    cmbDataType.SelectedIndex = 0;

               // Re-selects the remembered mode when its localized text is still in the list.
               if (cmbDataType.Items.Contains(SelectedItem))
                    cmbDataType.SelectedItem = SelectedItem;
          }
          #endregion Private functions

          #region Event Handlers
          /// <summary>
          /// Runs when the form is first shown, after the host has chosen the instruction and
          /// loaded operands, so only a still-empty data type selection is defaulted.
          /// </summary>
          private void ThreeInputs_Load(object sender, EventArgs e)
          {
               if (m_cmbDataType.Visible && m_cmbDataType.Items.Count > 0 && m_cmbDataType.SelectedIndex < 0)
                    m_cmbDataType.SelectedIndex = 0;

               // Input starts in the S1 tag name box.
               this.txtSource1TagName.Focus();
          }

          /// <summary>
          /// Shared CheckedChanged handler for the six choices. Unchecking is ignored; a checked
          /// choice sets the caption, which btnOk_Click later cuts at '(' for the instruction name,
          /// stores its cursor ID in Tag and relays out the form.
          /// </summary>
          private void rdbtn_CheckedChanged(object sender, EventArgs e)
          {
               if (this.Tag == null)
                    this.Tag = string.Empty;

               CheckBoxX o = (CheckBoxX)sender;
               if (o.Checked)
               {
                    this.Text = o.Text;
                    this.Tag = GlobalFunctions.SetTextPart(this.Tag.ToString(), o.Tag.ToString(), TextPart.DATA_TEXT);

                    // The choice's Tag must parse as an integer, or int.Parse throws here.
                    ChangeDialogView(int.Parse(o.Tag.ToString()));
               }
          }

          /// <summary>
          /// Runs on every change in any of the three tag name boxes and lets the helper update
          /// that row's address, comment and repeat box, returning whether the text names a symbol.
          /// </summary>
          private void txtTagName_TextChanged(object sender, EventArgs e)
          {
               ISymbolTable s = tagManager.GetSymbolTable(symbolTableID);
               if (sender == this.txtSource1TagName)
               {
                    source1IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(s, txtSource1TagName, txtSource1AllocationNo, txtSource1Comment, chkSource1Repeat, currentProgram);
               }
               else if (sender == this.txtSource2TagName)
               {
                    source2IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(s, txtSource2TagName, txtSource2AllocationNo, txtSource2Comment, chkSource2Repeat, currentProgram);
               }
               else if (sender == this.txtDestTagName)
               {
                    destinationIsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(s, txtDestTagName, txtDestAllocationNo, txtDestinationComment, chkDestinationRepeat, currentProgram);
               }
               // Set for every sender so the next Leave reprocesses the edited name.
               operandModified = true;
          }

          /// <summary>
          /// Opens the tag name editor modally for the row given by the clicked button's Tag; the
          /// chosen symbol comes back through ShowSymbol while the editor is open.
          /// </summary>
          private void btnTagNameEditor_Click(object sender, System.EventArgs e)
          {
               TagNameEditor tagNameEditor = new TagNameEditor(tagManager, symbolTableID);
               // Must be set before ShowDialog because ShowSymbol reads it when the editor calls
               // back.
               TagNameIndex = int.Parse(((ButtonX)sender).Tag.ToString());

               tagNameEditor.selectedTag = new SelectedTag(this.ShowSymbol);
               tagNameEditor.ShowDialog(this);
          }

          /// <summary>
          /// Callback from the tag name editor; a null symbol changes nothing. Setting the tag name
          /// Text first runs txtTagName_TextChanged for that row, and the lines after it overwrite
          /// the address and comment with the symbol's own values and enable the comment and repeat
          /// boxes.
          /// </summary>
          public void ShowSymbol(ISymbol symbol, int a_symbolSourceId)
          {
               if (symbol != null)
               {
                    switch (TagNameIndex)
                    {
                         case 1:
                              SymbolSourceID1 = a_symbolSourceId;
                              this.txtSource1TagName.Text = symbol.GetTagName(false);
                              this.txtSource1AllocationNo.Text = symbol.GetAllocationNumber();
                              this.txtSource1Comment.Text = symbol.GetComment();
                              this.txtSource1Comment.Enabled = true;
                              this.chkSource1Repeat.Enabled = true;
                              break;
                         case 2:
                              SymbolSourceID2 = a_symbolSourceId;
                              this.txtSource2TagName.Text = symbol.GetTagName(false);
                              this.txtSource2AllocationNo.Text = symbol.GetAllocationNumber();
                              this.txtSource2Comment.Text = symbol.GetComment();
                              this.txtSource2Comment.Enabled = true;
                              this.chkSource2Repeat.Enabled = true;
                              break;
                         case 3:
                              SymbolDestinationID = a_symbolSourceId;
                              this.txtDestTagName.Text = symbol.GetTagName(false);
                              this.txtDestAllocationNo.Text = symbol.GetAllocationNumber();
                              this.txtDestinationComment.Text = symbol.GetComment();
                              this.txtDestinationComment.Enabled = true;
                              this.chkDestinationRepeat.Enabled = true;
                              break;
                         default:
                              break;
                    }
                    // Passes on the symbol's name and comment so other rows showing the same tag
                    // can get the same comment.
                    manageComments(symbol);
               }
          }
          /// <summary>
          /// Maps each tag name box to its comment box so ManageComments can find the comment box
          /// of every row that holds the given tag name.
          /// </summary>
          private void manageComments(ISymbol symbol)
          {
               Hashtable tagIDMapping = new Hashtable();
               tagIDMapping.Add(this.txtSource1TagName, this.txtSource1Comment);
               tagIDMapping.Add(this.txtSource2TagName, this.txtSource2Comment);
               tagIDMapping.Add(this.txtDestTagName, this.txtDestinationComment);
               GlobalFunctions.ManageComments(symbol.GetTagName(false), symbol.GetComment(), tagIDMapping);
          }

          /// <summary>
          /// Closes without building operands; the button's DialogResult is Cancel.
          /// </summary>
          private void btnCancel_Click(object sender, System.EventArgs e)
          {
               this.Close();
          }

          /// <summary>
          /// Validates the rows in a fixed order, each failure returning with the dialog left open:
          /// instruction valid for the PLC, no blank operand, repeat text, registered tags, operand
          /// values, then DIS, Sum and Round/trunc rules, then repeat settings. After that it
          /// registers the operands, rebuilds symbolRefSource, calls GetSymbolRef and closes. Any
          /// exception is shown in a message box and the dialog stays open.
          /// </summary>
          private void btnOk_Click(object sender, EventArgs e)
          {
               // Moving focus fires Leave on the active tag name box, so txtTagName_Leave
               // normalizes its text before anything below reads it.
               btnOk.Focus(); //Force text leave event for tag name text boxes.
               try
               {
                    // Cursor ID saved in Tag by rdbtn_CheckedChanged; a Tag without a numeric
                    // DATA_TEXT part throws into the catch.
                    int cursorID = Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT));
                    // Rejects instructions the current PLC cannot run before any operand is
                    // checked.
                    if (!HelperFunctions.IsInstructionValidForPLC(cursorID))
                    {
                         string errorMessage = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                         string caption = xmlResourceManager.GetMLString("IDS_Error", "Error");
                         MessageBox.Show(errorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                         return;
                    }

                    //Check For The Empty Operand
                    if (!HelperFunctions.CheckForBlankOperand(new TextBox[] { txtSource1TagName, txtSource2TagName, txtDestTagName }))
                         return;

                    // Checked on every OK; the stricter count check further down runs only when a
                    // repeat box is checked.
                    if (!HelperFunctions.IsRepeatOK(m_txtRepeat))
                         return;

                    ISymbolTable s = tagManager.GetSymbolTable(symbolTableID);
                    // Checks that the names in the three tag name boxes are registered in this
                    // symbol table.
                    if (!HelperFunctions.CheckforUnregisteredTags(s, new TextBox[] { txtSource1TagName, txtSource2TagName, txtDestTagName }))
                         return;

                    // Data type used for formatting, validation and the callback: FC4A Sum has no
                    // data type combo so it uses Word, DIS stores no data type, others take the
                    // combo's choice.
                    EnumDataTypes eDataType;
                    switch (cursorID)
                    {
                         case 1193: //SUM
                              if (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
                                   eDataType = EnumDataTypes.Word;
                              else
                                   eDataType = DataTypeHelperFunctions.GetDataType(m_cmbDataType);
                              break;
                         case 1244: //DIS
                              eDataType = EnumDataTypes.NoDataType;
                              break;
                         default:
                              eDataType = DataTypeHelperFunctions.GetDataType(m_cmbDataType);
                              break;
                    }

                    // Instruction name is the caption up to the first '('; a caption such as
                    // "XYZ(W)" gives "XYZ". Without '(' IndexOf returns -1, Substring throws and
                    // the catch shows the message.
                    String sInstructionName = this.Text.Substring(0, this.Text.IndexOf('('));

                    //Set this to -1, if Repeat field is disabled.
                    int iRepeat = -1;

                    // The count box is enabled only while a repeat box is checked; text that is
                    // not a number makes Convert throw into the catch.
                    if (m_txtRepeat.Enabled)
                         iRepeat = Convert.ToInt32(m_txtRepeat.Text);

                    // Operand numbering base: S1, S2, D1 and the repeat count take 1, 2, 3 and 4,
                    // or 4, 5, 6 and 7 when a mode adds 3 below.
                    int iOccurance = 1;

                    //Read32 instruction as source 1,is treated as word.
                    EnumDataTypes eDataTypeSource1P = eDataType;
                    // Read32 formats its S1 constant as Word whatever data type is selected.
                    if (cursorID == 1175) //1175:Read32                   
                         eDataTypeSource1P = EnumDataTypes.Word;
                    // Formats S1 according to whether it is a symbol and the data type, before the
                    // address text is read below.
                    HelperFunctions.FormatConstantValue(source1IsSymbol, txtSource1TagName, txtSource1AllocationNo, eDataTypeSource1P);

                    // Sum/CRC-16 leaves S2 unformatted.
                    if (cursorID != 1193)
                         HelperFunctions.FormatConstantValue(source2IsSymbol, txtSource2TagName, txtSource2AllocationNo, eDataType);

                    // Data queue mode 1 shifts numbering: iOccurance becomes 4, so S1, S2 and D1
                    // take 4, 5 and 6 and the repeat count 7.
                    if (cursorID == 1292 || cursorID == 1293) //Data Queue Read / Data Queue Write
                    {
                         if (m_cmbDataType.SelectedIndex != 0)
                              iOccurance = iOccurance + 3;
                    }

                    if (cursorID == 1193) //1193: SUM or CRC-16 
                    {
                         // Only these PLC families shift numbering for Sum/CRC-16, and only when
                         // XOR (index 1) is chosen.
                         if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                         {
                              if (m_cmbOperationType.SelectedIndex != 0)
                                   iOccurance = iOccurance + 3;
                         }
                    }
                    // Address texts are read after formatting so the operands see the formatted
                    // values.
                    string sAllocationSouce1 = this.txtSource1AllocationNo.Text;
                    string sAllocationSource2 = this.txtSource2AllocationNo.Text;
                    string sAllocationDestination = this.txtDestAllocationNo.Text;

                    // S1 takes the current number; the pre-increments give S2 and D1 the next two
                    // numbers, e.g. 1, 2, 3 or 4, 5, 6.
                    TagOperand tagOperand1 = HelperFunctions.GetTagOperand(cursorID, eDataType, s, iOccurance, sAllocationSouce1, chkSource1Repeat.Checked, iRepeat, txtSource1TagName);

                    TagOperand tagOperand2 = HelperFunctions.GetTagOperand(cursorID, eDataType, s, ++iOccurance, sAllocationSource2, chkSource2Repeat.Checked, iRepeat, txtSource2TagName);

                    TagOperand tagOperand3 = HelperFunctions.GetTagOperand(cursorID, eDataType, s, ++iOccurance, sAllocationDestination, chkDestinationRepeat.Checked, iRepeat, txtDestTagName);

                    // Repeat count operand takes the number after D1; it is validated only when a
                    // repeat box is checked.
                    TagOperand repeatCount = new TagOperand(++iOccurance, m_txtRepeat.Text, false, -1, m_txtRepeat);

                    // Validates the three operands against the instruction name, cursor ID and
                    // data type; the helper reports failures itself.
                    if (!HelperFunctions.ValidateOperands(sInstructionName, cursorID.ToString(), eDataType, new TagOperand[] { tagOperand1, tagOperand2, tagOperand3 }))
                         return;

                    // For DIS the destination's numeric value must be a multiple of 10: 120 leaves
                    // remainder 0 and passes, 125 leaves 5 and shows error 16 with D1 selected.
                    // The rule applies only when the D1 text is a valid allocation number.
                    if (cursorID == 1244)
                    {
                         int remainder = 0;
                         Math.DivRem(GlobalFunctions.GetAllocationNumberValue(tagOperand3.AllocationNumber), 10, out remainder);
                         if (GlobalFunctions.IsValidAllocationNumber(sAllocationDestination) && !remainder.Equals(0))
                         {
                              HelperFunctions.ShowError(16, string.Empty, string.Empty);
                              this.txtDestTagName.Focus();
                              this.txtDestTagName.SelectAll();
                              return;
                         }
                    }

                    // FC4A Sum also checks the S1 and S2 pair; a non-zero code from the validator
                    // is shown with S1 focused, and an empty address on either row skips the check
                    // and passes.
                    if (cursorID == 1193 && GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
                    {
                         int validateSum = 0;
                         TagValidator tagValidator = TagValidator.Instance;

                         if ((!string.IsNullOrEmpty(tagOperand1.AllocationNumber)) && (!string.IsNullOrEmpty(tagOperand2.AllocationNumber)))
                              validateSum = tagValidator.ValidateSumForOpenNet(tagOperand1.AllocationNumber, tagOperand2.AllocationNumber);

                         if (validateSum != 0)
                         {
                              if (tagOperand1.TagNameTextBox != null)
                              {
                                   tagOperand1.TagNameTextBox.Focus();
                                   tagOperand1.TagNameTextBox.SelectAll();
                              }
                              HelperFunctions.ShowError(validateSum, tagOperand1.AllocationNumber, sInstructionName);
                              return;
                         }
                    }

                    // iCursorID = 1291 is round/trunc
                    if (cursorID == 1291)
                    {
                         // Round/trunc with two constants requires S1 < S2. A value written as a
                         // WindLDR hex string has its first character dropped before conversion,
                         // and text that fails the parse counts as 0. S1 5 with S2 3 is
                         // rejected; S1 3 with S2 5 passes. S1 5 with S2 empty compares 5 with 0
                         // and is rejected. Both empty compares 0 with 0, but no message is shown
                         // because neither box has text.
                         if ((!source1IsSymbol) && (!source2IsSymbol))
                         {
                              // Compared as numbers of the chosen type: a float or double constant fails an int parse (S1 0.5, S2 9.5 both read 0).
                              double value1 = 0;
                              // Both start at 0, so an unparsable or empty box compares as 0.
                              double value2 = 0;
                              if (GlobalFunctions.IsWindLDRHexString(this.txtSource1AllocationNo.Text))
                              {
                                   // The first character of a WindLDR hex string is dropped and
                                   // the rest converted as hex.
                                   value1 = GlobalFunctions.HexToInt(this.txtSource1AllocationNo.Text.Substring(1));
                              }
                              else
                              {
                                   // double.TryParse reads decimal text such as "2.5" as 2.5 and
                                   // leaves 0 when parsing fails.
                                   double.TryParse(this.txtSource1AllocationNo.Text, out value1);
                              }
                              if (GlobalFunctions.IsWindLDRHexString(this.txtSource2AllocationNo.Text))
                                   value2 = GlobalFunctions.HexToInt(this.txtSource2AllocationNo.Text.Substring(1));
                              else
                                   double.TryParse(this.txtSource2AllocationNo.Text, out value2);

                              // Equal values are rejected too: S1 4 with S2 4 shows the message.
                              if (value1 >= value2)
                              {
                                   // The message needs at least one box with text, so two empty
                                   // boxes pass.
                                   if (!this.txtSource2AllocationNo.Text.Equals(string.Empty) || !this.txtSource1AllocationNo.Text.Equals(string.Empty))
                                   {
                                        string msg = xmlResourceManager.GetMLString("IDS_S1_S2_Comparison", "S1 value must be smaller than S2 value.");
                                        string caption = xmlResourceManager.GetMLString("IDS_Error", "Error");
                                        MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                   }
                              }
                         }

                    }

                    // Repeat checks run only when at least one row's Repeat box is checked.
                    if (chkSource1Repeat.Checked || chkSource2Repeat.Checked || chkDestinationRepeat.Checked)
                    {
                         // The count itself must be valid; the box is focused and selected for
                         // correction.
                         if (!HelperFunctions.IsValidRepeatCount(m_txtRepeat.Text))
                         {
                              m_txtRepeat.Focus();
                              m_txtRepeat.SelectAll();
                              return;
                         }

                         // Validates the repeat count operand with the same instruction name and
                         // data type as the rows.
                         if (!HelperFunctions.ValidateOperands(sInstructionName, cursorID.ToString(), eDataType, new TagOperand[] { repeatCount }))
                              return;

                         // CMP instructions allow repeat on a source without repeat on the result,
                         // combining results through cmbRepeatResult.
                         switch (cursorID)
                         {
                              case 1178: //CMP_F
                              case 1179: //CMPI_F
                              case 1180: //CMPD_F
                              case 1181: //CMPL_F
                              case 1182: //CMPUI_F
                              case 1183: //CMPUD_F
                                   {
                                        //for cmp instruction    
                                        break;
                                   }
                              default:
                                   {
                                        //repeat at source1 or source2 requires repeat at the result
                                        if (chkSource1Repeat.Checked || chkSource2Repeat.Checked)
                                        {
                                             // Repeat on S1 or S2 without D1 only shows a warning;
                                             // no return follows, so saving continues.
                                             if (chkDestinationRepeat.Checked == false)
                                             {
                                                  string msg = xmlResourceManager.GetMLString("IDS_INVALID_REPEAT", "Invalid repeat setting");
                                                  string caption = xmlResourceManager.GetMLString("IDS_Warning", "Warning");
                                                  MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                             }
                                        }
                                        break;
                                   }
                         }
                    }

                    //Check For uniqueness, If not Unique Then add to Tag Manager
                    HelperFunctions.RemoveSymbolReferences(s, symbolRefSource);
                    // Address texts are read again; an empty address box means the row holds a tag
                    // name, so the address comes from the symbol table.
                    sAllocationSouce1 = this.txtSource1AllocationNo.Text;
                    if (sAllocationSouce1 == string.Empty)
                         sAllocationSouce1 = s.GetAllocationNumber(this.txtSource1TagName.Text.Trim());

                    sAllocationSource2 = this.txtSource2AllocationNo.Text;
                    if (sAllocationSource2 == string.Empty)
                         sAllocationSource2 = s.GetAllocationNumber(this.txtSource2TagName.Text.Trim());

                    sAllocationDestination = this.txtDestAllocationNo.Text;

                    if (sAllocationDestination == string.Empty)
                         sAllocationDestination = s.GetAllocationNumber(this.txtDestTagName.Text.Trim());

                    // A constant is registered with its address text as both name and address,
                    // typed NUMERIC.
                    if (!source1IsSymbol)
                    {
                         SymbolSourceID1 = tagManager.AddNewSymbol(symbolTableID, sAllocationSouce1, this.txtSource1Comment.Text, sAllocationSouce1, true, 2, WindLDR.Globals.Enums.EnumOperandFieldType.NUMERIC);
                    }
                    else
                    {
                         // A symbol row is checked and added if needed and marked used; when the
                         // helper returns null, SymbolSourceID1 keeps its earlier value.
                         ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(s, this.txtSource1TagName.Text, sAllocationSouce1, this.txtSource1Comment.Text, true);
                         if (symbol != null)
                         {
                              SymbolSourceID1 = symbol.GetSymbolId();
                              symbol.SetIsUsed(true);
                         }
                    }

                    if (!source2IsSymbol)
                    {
                         // Same registration as S1 for a constant in S2.
                         SymbolSourceID2 = tagManager.AddNewSymbol(symbolTableID, sAllocationSource2, this.txtSource2Comment.Text.ToString(), sAllocationSource2, true, 2, WindLDR.Globals.Enums.EnumOperandFieldType.NUMERIC);
                    }
                    else
                    {
                         // Same symbol handling as S1 for S2.
                         ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(s, this.txtSource2TagName.Text, sAllocationSource2, this.txtSource2Comment.Text, true);
                         if (symbol != null)
                         {
                              SymbolSourceID2 = symbol.GetSymbolId();
                              symbol.SetIsUsed(true);
                         }
                    }

                    if (!destinationIsSymbol)
                    {
                         // Same registration as S1 for a constant destination.
                         SymbolDestinationID = tagManager.AddNewSymbol(symbolTableID, sAllocationDestination, this.txtDestinationComment.Text.ToString(), sAllocationDestination, true, 2, WindLDR.Globals.Enums.EnumOperandFieldType.NUMERIC);
                    }
                    else
                    {
                         // Same symbol handling as S1 for the destination.
                         ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(s, this.txtDestTagName.Text, sAllocationDestination, this.txtDestinationComment.Text, true);
                         if (symbol != null)
                         {
                              SymbolDestinationID = symbol.GetSymbolId();
                              symbol.SetIsUsed(true);
                         }
                    }

                    // Without a callback nothing is passed back, though the dialog still closes.
                    if (GetSymbolRef != null)
                    {
                         // Rebuilt from scratch on every OK so entries from an earlier OK do not
                         // remain.
                         symbolRefSource.Clear();
                         //Add Default Symbols
                         HelperFunctions.AddEmptyOperandStruct(ref this.symbolRefSource, cursorID);
                         // Mode entry; each cursor ID below fills and appends it differently or
                         // not at all.
                         OperandStruct symbolRef = new OperandStruct();
                         switch (cursorID)
                         {
                              //Sum / CRC-16
                              case 1193:
                                   {
                                        // Sum/CRC-16 stores ADD_OPERATION for index 0 and
                                        // XOR_OPERATION otherwise, registers the operation text as
                                        // a symbol and saves that text as the entry's address.
                                        symbolRef.EnumOperandFieldType =
                                            m_cmbOperationType.SelectedIndex == 0 ? WindLDR.Globals.Enums.EnumOperandFieldType.ADD_OPERATION : WindLDR.Globals.Enums.EnumOperandFieldType.XOR_OPERATION;
                                        tagManager.AddNewSymbol(symbolTableID, m_cmbOperationType.Text, string.Empty, m_cmbOperationType.Text, false, 1, symbolRef.EnumOperandFieldType);
                                        symbolRef.AllocationNumber = m_cmbOperationType.Text;
                                        symbolRefSource.Add(symbolRef);

                                   }
                                   break;

                              case 1244: //DIS
                                   {
                                        // DIS registers the chosen output text as a
                                        // DISPLAY_OPERATION entry; LoadSymbol finds it again
                                        // through FindString.
                                        symbolRef.EnumOperandFieldType = WindLDR.Globals.Enums.EnumOperandFieldType.DISPLAY_OPERATION;
                                        tagManager.AddNewSymbol(symbolTableID, m_cmbDataType.Text, string.Empty, m_cmbDataType.Text, false, 1, symbolRef.EnumOperandFieldType);
                                        symbolRef.AllocationNumber = m_cmbDataType.Text;
                                        symbolRefSource.Add(symbolRef);
                                   }

                                   break;

                              case 1178: //CMP_F
                              case 1179: //CMPI_F
                              case 1180: //CMPD_F
                              case 1181: //CMPL_F
                              case 1182: //CMPUI_F                    
                              case 1183: //CMPUD_F
                                   {
                                        // CMP appends an AND/OR entry only when repeat mode is
                                        // supported, a source repeats and the result does not;
                                        // every other case appends an empty entry so S1, S2 and D1
                                        // stay at the same list positions.
                                        if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                                        {
                                             if ((chkSource1Repeat.Checked || chkSource2Repeat.Checked))
                                             {
                                                  if (chkDestinationRepeat.Checked == false)
                                                  {
                                                       // Index 0 of the repeat result combo is AND; any
                                                       // other index is OR.
                                                       symbolRef.EnumOperandFieldType = cmbRepeatResult.SelectedIndex == 0 ? WindLDR.Globals.Enums.EnumOperandFieldType.AND_OPERATION : WindLDR.Globals.Enums.EnumOperandFieldType.OR_OPERATION;
                                                       tagManager.AddNewSymbol(symbolTableID, cmbRepeatResult.Text, string.Empty, cmbRepeatResult.Text, false, 1, symbolRef.EnumOperandFieldType);
                                                       symbolRef.AllocationNumber = cmbRepeatResult.Text.Substring(0);
                                                       symbolRefSource.Add(symbolRef);
                                                  }
                                                  else
                                                  {
                                                       symbolRefSource.Add(new OperandStruct());
                                                  }
                                             }
                                             else
                                             {
                                                  symbolRefSource.Add(new OperandStruct());
                                             }
                                        }
                                        else
                                        {
                                             symbolRefSource.Add(new OperandStruct());
                                        }
                                        break;
                                   }

                              //Data Queue Read(RP.R)
                              //Data Queue Write(RP.W)
                              case 1292:
                              case 1293:
                                   {
                                        // Data queue saves the mode index as text, e.g. "1",
                                        // registered under that same text.
                                        tagManager.AddNewSymbol(symbolTableID, this.m_cmbDataType.SelectedIndex.ToString(), string.Empty, this.m_cmbDataType.SelectedIndex.ToString(), false, 1, WindLDR.Globals.Enums.EnumOperandFieldType.DISPLAY_OPERATION);
                                        symbolRef.AllocationNumber = this.m_cmbDataType.SelectedIndex.ToString();
                                        symbolRefSource.Add(symbolRef);
                                   }
                                   break;

                              case 1298:
                                   {
                                        if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
                                        {
                                             // Edits the first default entry from
                                             // AddEmptyOperandStruct, which must have added one or
                                             // the indexer throws. On FC6ABook that entry is
                                             // NUMERIC with "CPU" or "HMI"; elsewhere it is typed
                                             // RUNGCOMMENT.
                                             symbolRefSource[0].EnumOperandFieldType = EnumOperandFieldType.NUMERIC;

                                             // Any port text other than the localized CPU port
                                             // name saves "HMI"; LoadSymbol reverses this by
                                             // checking for "HMI".
                                             if (this.cmbEthernetPort.Text == XMLResourceManager.Default.GetMLString("EMAIL_ETHERNET_PORT_NO_0", "CPU Module Ethernet Port 1"))
                                                  symbolRefSource[0].AllocationNumber = "CPU";
                                             else
                                                  symbolRefSource[0].AllocationNumber = "HMI";
                                        }
                                        else
                                        {
                                             symbolRefSource[0].EnumOperandFieldType = WindLDR.Globals.Enums.EnumOperandFieldType.RUNGCOMMENT;
                                        }
                                   }
                                   break;

                              default:
                                   {
                                        symbolRef.EnumOperandFieldType = WindLDR.Globals.Enums.EnumOperandFieldType.NUMERIC;
                                        break;
                                   }
                         }	  //End Switch Statement

                         // Row entries: FillOperand marks a constant NUMERIC and a symbol VALID,
                         // carrying the Repeat state. An address starting with "U" and longer than
                         // one character is forced to VALID; LoadSymbol blanks such addresses on
                         // reload.
                         symbolRef = FillOperand(!source1IsSymbol, chkSource1Repeat.Checked);
                         symbolRef.AllocationNumber = sAllocationSouce1;
                         if (sAllocationSouce1.Length > 1 && sAllocationSouce1.Substring(0, 1) == "U")
                              symbolRef.EnumOperandFieldType = WindLDR.Globals.Enums.EnumOperandFieldType.VALID;

                         this.symbolRefSource.Add(symbolRef);
                         // Same entry building for S2.
                         symbolRef = FillOperand(!source2IsSymbol, chkSource2Repeat.Checked);
                         symbolRef.AllocationNumber = sAllocationSource2;
                         if (sAllocationSource2.Length > 1 && sAllocationSource2.Substring(0, 1) == "U")
                              symbolRef.EnumOperandFieldType = WindLDR.Globals.Enums.EnumOperandFieldType.VALID;

                         this.symbolRefSource.Add(symbolRef);
                         // Same entry building for D1.
                         symbolRef = FillOperand(!destinationIsSymbol, chkDestinationRepeat.Checked);
                         symbolRef.AllocationNumber = sAllocationDestination;
                         if (sAllocationDestination.Length > 1 && sAllocationDestination.Substring(0, 1) == "U")
                              symbolRef.EnumOperandFieldType = WindLDR.Globals.Enums.EnumOperandFieldType.VALID;

                         this.symbolRefSource.Add(symbolRef);

                         // Repeat count is appended last as a VERTICALBAR entry, only when a row
                         // repeats, and registered in the symbol table with its text.
                         if (chkDestinationRepeat.Checked || chkSource2Repeat.Checked || chkSource1Repeat.Checked)
                         {
                              symbolRef = new OperandStruct();
                              tagManager.AddNewSymbol(symbolTableID, m_txtRepeat.Text.ToString(), string.Empty, m_txtRepeat.Text.ToString(), true, 2, WindLDR.Globals.Enums.EnumOperandFieldType.VERTICALBAR);
                              symbolRef.EnumOperandFieldType = WindLDR.Globals.Enums.EnumOperandFieldType.VERTICALBAR;
                              symbolRef.AllocationNumber = m_txtRepeat.Text.Trim();
                              this.symbolRefSource.Add(symbolRef);
                         }
                         // Hands the list, cursor ID and data type back to the host before the
                         // dialog closes.
                         GetSymbolRef(this.symbolRefSource, cursorID, eDataType);
                    }
                    this.Close();
               }
               catch (Exception ex)
               {
                    // Only the message is shown; the dialog stays open with the entered values.
                    MessageBox.Show(ex.Message);
               }
          }

          /// <summary>
          /// Builds a row entry: a_isNumeric gives NUMERIC, otherwise VALID, and RepeatFlag is set
          /// only when the row's Repeat box is checked.
          /// </summary>
          private OperandStruct FillOperand(bool a_isNumeric, bool RepeatFlag)
          {
               OperandStruct op = new OperandStruct();
               if (RepeatFlag)
               {
                    op.RepeatFlag = true;
               }
               if (a_isNumeric)
               {
                    op.EnumOperandFieldType = WindLDR.Globals.Enums.EnumOperandFieldType.NUMERIC;
               }
               else
               {
                    op.EnumOperandFieldType = WindLDR.Globals.Enums.EnumOperandFieldType.VALID;
               }
               return op;
          }

          /// <summary>
          /// Fills the rows from a saved operand list and needs Tag to hold the cursor ID already.
          /// A 4-entry list is [0] mode, [1] S1, [2] S2, [3] D1; a 5-entry list adds [4] as the
          /// repeat count, or as the destination for DIS. For other counts only the DIS output and
          /// data type steps run.
          /// </summary>
          public void LoadSymbol(List<OperandStruct> a_OperandStructList, EnumDataTypes a_eDataType)
          {
               int iCursorID = int.Parse(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT));
               // Symbol table used to turn each saved address back into a tag name and comment.
               ISymbolTable s = tagManager.GetSymbolTable(symbolTableID);
               if (a_OperandStructList.Count == 4)
               {
                    if (a_OperandStructList != null)
                    {
                         // Sum/CRC-16: selects the operation whose text equals entry 0's address,
                         // which refills the data types, then selects the saved data type in the
                         // refilled list.
                         if (Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)) == 1193)
                         {
                              //Select a data type in a_eDataType data type.
                              for (int i = 0; i < m_cmbOperationType.Items.Count; i++)
                              {
                                   if (m_cmbOperationType.Items[i].ToString() == a_OperandStructList[0].AllocationNumber)
                                   {
                                        m_cmbOperationType.SelectedIndex = i;
                                        HelperFunctions.SelectDataType(m_cmbDataType, a_eDataType);
                                        break;
                                   }
                              }
                         }
                         // Data queue: entry 0 holds the mode index as text, so "1" selects index
                         // 1; other text leaves the selection unchanged.
                         if ((Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)) == 1292 | Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)) == 1293))
                         {
                              for (int i = 0; i < m_cmbDataType.Items.Count; i++)
                              {
                                   if (a_OperandStructList[0].AllocationNumber == i.ToString())
                                   {
                                        m_cmbDataType.SelectedIndex = i;
                                        break;
                                   }
                              }
                         }

                         // On FC6ABook the IP address to string instruction shows the Ethernet
                         // port group, fills its two ports and selects HMI only when entry 0 holds
                         // "HMI".
                         if (Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)) == 1298)
                         {
                              if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
                              {
                                   this.grpBoxEthernetPort.Visible = true;
                                   this.cmbEthernetPort.Items.Add(XMLResourceManager.Default.GetMLString("EMAIL_ETHERNET_PORT_NO_0", "CPU Module Ethernet Port 1"));
                                   this.cmbEthernetPort.Items.Add(XMLResourceManager.Default.GetMLString("EMAIL_ETHERNET_PORT_NO_1", "HMI Module Ethernet Port"));

                                   if (a_OperandStructList[0].AllocationNumber == "HMI")
                                        this.cmbEthernetPort.SelectedIndex = 1;
                                   else
                                        this.cmbEthernetPort.SelectedIndex = 0;
                              }
                         }

                         string sTagname = string.Empty;
                         // Tag name registered for S1's saved address, used for the tag box and
                         // comment lookup.
                         sTagname = s.GetTagName(a_OperandStructList[1].AllocationNumber);

                         this.txtSource1AllocationNo.Text = a_OperandStructList[1].AllocationNumber;
                         // An address starting with "U" and longer than one character is shown
                         // blank, e.g. "U12"; a lone "U" is kept.
                         if ((this.txtSource1AllocationNo.Text.Length > 1) && (this.txtSource1AllocationNo.Text.Substring(0, 1).Equals("U")))
                              this.txtSource1AllocationNo.Text = string.Empty;

                         // Setting the tag name raises txtTagName_TextChanged, which recomputes
                         // source1IsSymbol for this row.
                         this.txtSource1TagName.Text = sTagname; ;
                         this.txtSource1Comment.Text = s.GetComment(sTagname);

                         // Same restore as S1 for S2 from entry 2.
                         sTagname = s.GetTagName(a_OperandStructList[2].AllocationNumber);

                         this.txtSource2AllocationNo.Text = a_OperandStructList[2].AllocationNumber;
                         if ((this.txtSource2AllocationNo.Text.Length > 1) && (this.txtSource2AllocationNo.Text.Substring(0, 1).Equals("U")))
                              this.txtSource2AllocationNo.Text = string.Empty;

                         this.txtSource2TagName.Text = sTagname;
                         this.txtSource2Comment.Text = s.GetComment(sTagname);

                         // Same restore as S1 for the destination from entry 3.
                         sTagname = s.GetTagName(a_OperandStructList[3].AllocationNumber);
                         this.txtDestAllocationNo.Text = a_OperandStructList[3].AllocationNumber;
                         if ((this.txtDestAllocationNo.Text.Length > 1) && (this.txtDestAllocationNo.Text.Substring(0, 1).Equals("U")))
                              this.txtDestAllocationNo.Text = string.Empty;

                         this.txtDestTagName.Text = sTagname;
                         this.txtDestinationComment.Text = s.GetComment(sTagname);

                         // Shift and rotate instructions hide the S1 tag editor button and stop
                         // the S1 box from accepting a device address.
                         if ((Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)) == 1237) ||
                              ((Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)) == 1238)))
                         {
                              this.btnSource1TagNameEditor.Visible = false;
                              this.txtSource1TagName.CanSetDeviceAddress(false);
                         }
                    }
               }
               else if (a_OperandStructList.Count == 5)
               {
                    // Five-entry lists also restore Repeat boxes and the count from entry 4.
                    if (a_OperandStructList != null)
                    {
                         string sTagname = string.Empty;
                         // S1 is restored exactly as in the four-entry case.
                         sTagname = s.GetTagName(a_OperandStructList[1].AllocationNumber);

                         this.txtSource1AllocationNo.Text = a_OperandStructList[1].AllocationNumber;
                         if ((this.txtSource1AllocationNo.Text.Length > 1) && (this.txtSource1AllocationNo.Text.Substring(0, 1).Equals("U")))
                              this.txtSource1AllocationNo.Text = string.Empty;

                         this.txtSource1TagName.Text = sTagname;
                         this.txtSource1Comment.Text = s.GetComment(sTagname);
                         // A row repeated only when saved with RepeatFlag and a non-NUMERIC type,
                         // i.e. a symbol row. Checking the box runs
                         // chkSource1Repeat_CheckedChanged, which first hides grpBoxRepeatResult
                         // and shows it again only for CMP with a repeated source and unrepeated
                         // result.
                         if (a_OperandStructList[1].RepeatFlag && a_OperandStructList[1].EnumOperandFieldType != EnumOperandFieldType.NUMERIC)
                         {
                              grpBoxRepeatResult.Visible = true;
                              chkSource1Repeat.Checked = true;
                              m_txtRepeat.Text = a_OperandStructList[4].AllocationNumber;
                         }

                         // Same restore as S1 for S2 from entry 2.
                         sTagname = s.GetTagName(a_OperandStructList[2].AllocationNumber);
                         this.txtSource2AllocationNo.Text = a_OperandStructList[2].AllocationNumber;
                         if ((this.txtSource2AllocationNo.Text.Length > 1) && (this.txtSource2AllocationNo.Text.Substring(0, 1).Equals("U")))
                              this.txtSource2AllocationNo.Text = string.Empty;

                         this.txtSource2TagName.Text = sTagname;
                         this.txtSource2Comment.Text = s.GetComment(sTagname);

                         // Same repeat restore as S1 for S2, with the count from entry 4.
                         if (a_OperandStructList[2].RepeatFlag && a_OperandStructList[2].EnumOperandFieldType != EnumOperandFieldType.NUMERIC)
                         {
                              grpBoxRepeatResult.Visible = true;
                              chkSource2Repeat.Checked = true;
                              m_txtRepeat.Text = a_OperandStructList[4].AllocationNumber;
                         }

                         //for DIS / DISI instruction
                         if (iCursorID == 1244 && a_OperandStructList.Count > 4)
                         {
                              sTagname = s.GetTagName(a_OperandStructList[4].AllocationNumber);
                              this.txtDestAllocationNo.Text = a_OperandStructList[4].AllocationNumber;
                              if ((this.txtDestAllocationNo.Text.Length > 1) && (this.txtDestAllocationNo.Text.Substring(0, 1).Equals("U")))
                                   this.txtDestAllocationNo.Text = string.Empty;
                              this.txtDestTagName.Text = sTagname;
                              this.txtDestinationComment.Text = s.GetComment(sTagname);
                         }
                         else
                         {
                              // Other instructions restore D1 from entry 3 and its Repeat state,
                              // with the count from entry 4.
                              sTagname = s.GetTagName(a_OperandStructList[3].AllocationNumber);
                              this.txtDestAllocationNo.Text = a_OperandStructList[3].AllocationNumber;
                              if ((this.txtDestAllocationNo.Text.Length > 1) && (this.txtDestAllocationNo.Text.Substring(0, 1).Equals("U")))
                                   this.txtDestAllocationNo.Text = string.Empty;
                              this.txtDestTagName.Text = sTagname;
                              this.txtDestinationComment.Text = s.GetComment(sTagname);
                              if (a_OperandStructList[3].RepeatFlag && a_OperandStructList[3].EnumOperandFieldType != EnumOperandFieldType.NUMERIC)
                              {
                                   chkDestinationRepeat.Checked = true;
                                   m_txtRepeat.Text = a_OperandStructList[4].AllocationNumber;
                              }
                         }

                         // Matches the tag name for entry 0's address against the AND/OR items; no
                         // match gives index -1 and clears the selection.
                         sTagname = s.GetTagName(a_OperandStructList[0].AllocationNumber);
                         cmbRepeatResult.SelectedIndex = cmbRepeatResult.Items.IndexOf(sTagname);
                    }
               }
               // DIS selects the output whose text starts with the saved symbol's address,
               // case-insensitively through FindString, falling back to the first output.
               if ((a_OperandStructList.Count != 0)
                   && (Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)) == 1244))
               {
                    ISymbol symbol = s.Find(a_OperandStructList[0].AllocationNumber);
                    if (symbol != null)
                    {
                         int nItemIndex = m_cmbDataType.FindString(symbol.GetAllocationNumber());
                         if (0 <= nItemIndex)
                              m_cmbDataType.SelectedIndex = nItemIndex;
                         else
                              m_cmbDataType.SelectedIndex = 0;
                    }
               }

               // Reselects the saved data type, except for Sum/CRC-16, which did this after
               // choosing its operation.
               if (a_eDataType != EnumDataTypes.NoDataType)
               {
                    if (Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)) != 1193)
                    {
                         HelperFunctions.SelectDataType(m_cmbDataType, a_eDataType);
                    }
               }
          }

          /// <summary>
          /// Shared by all three Repeat boxes. The count box is enabled while any row repeats, each
          /// row's marker shows "R" or "-", and the repeat result group is shown only for CMP on
          /// PLCs with repeat mode when a source repeats and the result does not. Example: S1
          /// checked, D1 unchecked on CMP shows the group with AND selected.
          /// </summary>
          private void chkSource1Repeat_CheckedChanged(object sender, EventArgs e)
          {
               m_txtRepeat.Enabled =
                   ((chkSource1Repeat.Checked == true)
                   || (chkSource2Repeat.Checked == true)
                   || (chkDestinationRepeat.Checked == true));

               lblSource1Repeat.Text = (chkSource1Repeat.Checked == true) ? "R" : "-";
               lblSource2Repeat.Text = (chkSource2Repeat.Checked == true) ? "R" : "-";
               lblDestinationRepeat.Text = (chkDestinationRepeat.Checked == true) ? "R" : "-";

               // Parsed from Tag, so this handler also needs an instruction chosen first.
               int iCursorID = Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT));
               // Hidden first so that every combination not matched below leaves the group hidden.
               grpBoxRepeatResult.Visible = false;
               switch (iCursorID)
               {
                    case 1178: //CMP_F
                    case 1179: //CMPI_F
                    case 1180: //CMPD_F
                    case 1181: //CMPL_F
                    case 1182: //CMPUI_F
                    case 1183: //CMPUD_F
                         {
                              if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                              {
                                   if ((chkSource1Repeat.Checked || chkSource2Repeat.Checked))
                                   {
                                        if (chkDestinationRepeat.Checked == false)
                                        {
                                             grpBoxRepeatResult.Visible = true;
                                             FillRepeatResult();
                                        }
                                   }
                              }
                              break;
                         }
                    default:
                         {
                              break;
                         }
               }
          }

          /// <summary>
          /// Replaces the designer's AND/OR items with localized ones and selects the first, so
          /// each Repeat toggle that shows the group resets the choice to AND.
          /// </summary>
          private void FillRepeatResult()
          {
               cmbRepeatResult.Items.Clear();

               cmbRepeatResult.Items.Add(xmlResourceManager.GetMLString("IDS_AND"));
               cmbRepeatResult.Items.Add(xmlResourceManager.GetMLString("IDS_OR"));

               if (cmbRepeatResult.Items.Count > 1)
                    cmbRepeatResult.SelectedIndex = 0;
          }

          /// <summary>
          /// Remembers whether Ctrl was held for the KeyPress that follows this KeyDown.
          /// </summary>
          private void m_txtRepeat_KeyDown(object sender, KeyEventArgs e)
          {
               if (e.Control == true)
               {
                    repeatCountControlKeyPressed = true;
               }
               else
               {
                    repeatCountControlKeyPressed = false;
               }
          }

          //To avoid copy paste of non numeric charachter in repeat count 
          private void m_txtRepeat_KeyPress(object sender, KeyPressEventArgs e)
          {
               // Rejects letters, punctuation and symbols, and any character typed with Ctrl held,
               // so only digits and unmodified control keys such as Backspace reach the box,
               // limited to two characters by MaxLength.
               if (Char.IsLetter(e.KeyChar)
                    || Char.IsPunctuation(e.KeyChar)
                    || Char.IsSymbol(e.KeyChar)
                    || repeatCountControlKeyPressed)
               {
                    e.Handled = true;
               }
          }

          /// <summary>
          /// Shared Enter handler for the tag name boxes and the count box: selects the whole text
          /// and resets operandModified so Leave ignores untouched boxes.
          /// </summary>
          private void textBox_Enter(object sender, EventArgs e)
          {
               (sender as TextBox).SelectAll();
               operandModified = false;
          }

          /// <summary>
          /// On leaving an edited, non-empty tag name box, the helper normalizes the name against
          /// the symbol table; the box is rewritten only when the result differs, which raises
          /// TextChanged again and refreshes that row.
          /// </summary>
          private void txtTagName_Leave(object sender, EventArgs e)
          {
               if (!operandModified)
                    return;

               ISymbolTable s = tagManager.GetSymbolTable(symbolTableID);
               TextBox textBox = (sender as TextBox);
               if (textBox.Text.Equals(string.Empty))
                    return;

               string tagName = HelperFunctions.ProcessTagName(s, textBox.Text);
               if (tagName != textBox.Text)
               {
                    textBox.ResetText();
                    textBox.Text = tagName;
               }
          }

          /// <summary>
          /// Opens help for the current cursor ID; FC6A and FT2ATouch use separate help IDs for the
          /// listed instructions, and everything else goes to the rung element help.
          /// </summary>
          private void ThreeInputs_HelpButtonClicked(object sender, CancelEventArgs e)
          {
               int iCursorId = Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT));
               if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType))
               {
                    switch (iCursorId)
                    {
                         //Use separate help IDs for FC6A
                         case 1187:
                         case 1188:
                         case 1189:
                         case 1196:
                         case 1197:
                         case 1238:
                              GlobalFunctions.ShowHelp(this, HelpFileType.REF, GlobalFunctions.GetHelpIDsForFC6A(iCursorId));
                              break;

                         case 1298:
                              GlobalFunctions.ShowHelp(this, HelpFileType.WINLDRUSER, 1552);
                              break;

                         case 1297:
                              GlobalFunctions.ShowHelp(this, HelpFileType.WINLDRUSER, 1551);
                              break;

                         default:
                              // Other cursor IDs on these PLCs use the rung element help.
                              HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)));
                              break;
                    }
               }
               else
               {
                    switch (iCursorId)
                    {
                         case 1298:
                              GlobalFunctions.ShowHelp(this, HelpFileType.WLETHER, 856);
                              break;

                         case 1297:
                              GlobalFunctions.ShowHelp(this, HelpFileType.WLETHER, 855);
                              break;

                         default:
                              HelperFunctions.ShowHelpOnRungElement(iCursorId);
                              break;
                    }
               }
          }

          /// <summary>
          /// F1 opens the same help as the title bar help button and is consumed so the base class
          /// does not handle it too.
          /// </summary>
          protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
          {
               if (keyData == Keys.F1)
               {
                    ThreeInputs_HelpButtonClicked(null, null);
                    return true;
               }

               return base.ProcessCmdKey(ref msg, keyData);
          }
          /// <summary>
          /// On FC4A the data type combo is hidden for Sum/CRC-16, so only other PLCs refill the
          /// data types when the operation changes.
          /// </summary>
          private void m_cmbOperationType_SelectedIndexChanged(object sender, EventArgs e)
          {
               if (!GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
               {
                    FillDataTypesForSum();
               }
          }

          private void cmbRepeatResult_SelectedIndexChanged(object sender, EventArgs e)
          {
          }
          #endregion Event Handlers

          /// <summary>
          /// Disables the input method on focused boxes when the ladder preferences say so;
          /// otherwise the box's setting is left as is.
          /// </summary>
          private void textBox_GotFocus(object sender, EventArgs e)
          {
               if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled)
                    (sender as TextBox).ImeMode = ImeMode.Disable;
          }

          /// <summary>
          /// Widens the dialog by 85 pixels and shifts S2, D1, the repeat count and the OK/Cancel
          /// buttons right by 85, then puts the Refer button where the S2 tag name box was. With
          /// designer positions the S2 box moves from x 435 to 520 and Refer takes (435, 23).
          /// </summary>
          public void AdjustBtnRefer()
          {
               // Captured before the box moves, so Refer lands on the old position.
               Point p = txtSource2TagName.Location;
               Size = new Size(Size.Width + 85, Size.Height);
               lblS2.Location = new Point(lblS2.Location.X + 85, lblS2.Location.Y);
               lblSource2Repeat.Location = new Point(lblSource2Repeat.Location.X + 85, lblSource2Repeat.Location.Y);
               txtSource2TagName.Location = new Point(txtSource2TagName.Location.X + 85, txtSource2TagName.Location.Y);
               btnDestinationTagEditor.Location = new Point(btnDestinationTagEditor.Location.X + 85, btnDestinationTagEditor.Location.Y);
               txtSource2AllocationNo.Location = new Point(txtSource2AllocationNo.Location.X + 85, txtSource2AllocationNo.Location.Y);
               chkSource2Repeat.Location = new Point(chkSource2Repeat.Location.X + 85, chkSource2Repeat.Location.Y);
               txtSource2Comment.Location = new Point(txtSource2Comment.Location.X + 85, txtSource2Comment.Location.Y);

               lblD1.Location = new Point(lblD1.Location.X + 85, lblD1.Location.Y);
               lblDestinationRepeat.Location = new Point(lblDestinationRepeat.Location.X + 85, lblDestinationRepeat.Location.Y);
               txtDestTagName.Location = new Point(txtDestTagName.Location.X + 85, txtDestTagName.Location.Y);
               button1.Location = new Point(button1.Location.X + 85, button1.Location.Y);
               txtDestAllocationNo.Location = new Point(txtDestAllocationNo.Location.X + 85, txtDestAllocationNo.Location.Y);
               chkDestinationRepeat.Location = new Point(chkDestinationRepeat.Location.X + 85, chkDestinationRepeat.Location.Y);
               txtDestinationComment.Location = new Point(txtDestinationComment.Location.X + 85, txtDestinationComment.Location.Y);

               lblRepeat.Location = new Point(lblRepeat.Location.X + 85, lblRepeat.Location.Y);
               m_txtRepeat.Location = new Point(m_txtRepeat.Location.X + 85, m_txtRepeat.Location.Y);

               label1.Size = new Size(label1.Size.Width + 85, label1.Size.Height);

               btnOk.Location = new Point(btnOk.Location.X + 85, btnOk.Location.Y);
               btnCancel.Location = new Point(btnCancel.Location.X + 85, btnCancel.Location.Y);

               btnRefer.Visible = true;
               btnRefer.Location = p;
          }

          /// <summary>
          /// Picks a remote host or email editor entry and writes its number into the S1 tag name
          /// box. For other cursor IDs S1 is rewritten with its own text.
          /// </summary>
          private void btnRefer_Click(object sender, EventArgs e)
          {
               int
                    iCursorID = Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT));
               string
                    sTagName = txtSource1TagName.Text;

               switch (iCursorID)
               {
                    case 1297: // String to IP Address
                         RemoteHostListDialog remoteHostListDialog = new RemoteHostListDialog(this.ladder,tagManager , symbolTableID);

                         //Reopen the dialog and find the RHxx row on clicking Refer button
                         if(GlobalFunctions.GetOperandType(txtSource1TagName.Text) == EnumOperandTypes.REMOTE_HOST_TABLE)
                              remoteHostListDialog.SelectedRow = Convert.ToUInt16(txtSource1TagName.Text);

                         // The result is used however the dialog closed: a number above 0 is
                         // written, otherwise S1 is cleared.
                         remoteHostListDialog.ShowDialog();
                         sTagName = (remoteHostListDialog.SelectedRemoteHostNumber > 0) ? remoteHostListDialog.SelectedRemoteHostNumber.ToString() : string.Empty;
                         break;

                    case 1298: // IP Address To String
                         EmailEditorDialog emailEditorDialog = new EmailEditorDialog(ladder, 0, tagManager);

                         if (GlobalFunctions.GetOperandType(txtSource1TagName.Text) == EnumOperandTypes.REMOTE_HOST_TABLE)
                              emailEditorDialog.SelectEmailEditButton = Convert.ToUInt16(txtSource1TagName.Text);

                         // Only an OK result changes S1; a number of 0 clears it, and a cancelled
                         // dialog keeps the old text.
                         if (emailEditorDialog.ShowDialog() == DialogResult.OK)
                              sTagName = (emailEditorDialog.SelectedEmailEditorNumber > 0) ? emailEditorDialog.SelectedEmailEditorNumber.ToString() : string.Empty;

                         break;
               }

               // Raises txtTagName_TextChanged, so S1's symbol flag and address are recomputed.
               txtSource1TagName.Text = sTagName;
          }

          /// <summary>
          /// Ctrl+Backspace deletes the selection, or the character before the caret, taking a
          /// whole CRLF line break at once. Example: "ab\r\nc" with the caret at 4 becomes "abc"
          /// with the caret at 2. The default key action is suppressed, and MaxLength returns to
          /// 255 after a trim in TextChanged may have lowered it.
          /// </summary>
          private void txtSource2Comment_KeyDown(object sender, KeyEventArgs e)
          {
               if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
               {
                    e.SuppressKeyPress = true;
                    string subValue = string.Empty;
                    int select = txtSource2Comment.SelectionStart;
                    if (!string.IsNullOrEmpty(txtSource2Comment.SelectedText))
                    {
                         txtSource2Comment.SelectedText = "";
                    }
                    else if (select != 0)
                    {
                         if (select >= 2)
                         {
                              subValue = txtSource2Comment.Text.Substring(select - 2, 2);
                         }
                         if (subValue == "\r\n")
                         {
                              txtSource2Comment.Text = txtSource2Comment.Text.Remove(select - 2, 2);
                              txtSource2Comment.SelectionStart = select - 2;
                         }
                         else
                         {
                              txtSource2Comment.Text = txtSource2Comment.Text.Remove(select - 1, 1);
                              txtSource2Comment.SelectionStart = select - 1;
                         }
                    }
                    txtSource2Comment.MaxLength = 255;
               }
               else if (e.KeyCode == Keys.Back)
               {
                    // Plain Backspace and Ctrl+V also restore the 255 limit that TextChanged may
                    // have lowered.
                    txtSource2Comment.MaxLength = 255;
               }
               else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
               {
                    txtSource2Comment.MaxLength = 255;
               }
          }

          /// <summary>
          /// Keeps the comment within 255 UTF-8 bytes by dropping trailing characters, then caps
          /// MaxLength at the new length. Example: 100 three-byte characters (300 bytes) become 85
          /// characters (255 bytes) with MaxLength 85. Writing Text raises this handler again,
          /// which now finds the text within the limit.
          /// </summary>
          private void txtSource2Comment_TextChanged(object sender, EventArgs e)
          {
               string textBoxValue = null;
               byte[] textboxByte = null;
               textBoxValue = txtSource2Comment.Text;
               textboxByte = Encoding.UTF8.GetBytes(textBoxValue);
               if (textboxByte.Length > 255)
               {
                    while (textboxByte.Length > 255)
                    {
                         textBoxValue = textBoxValue.Remove(textBoxValue.Length - 1, 1);
                         textboxByte = Encoding.UTF8.GetBytes(textBoxValue);
                    }
                    txtSource2Comment.MaxLength = textBoxValue.Length;
                    txtSource2Comment.Text = textBoxValue;
               }
          }
          /// <summary>
          /// Same Ctrl+Backspace and MaxLength handling as the S2 comment box, for S1.
          /// </summary>
          private void txtSource1Comment_KeyDown(object sender, KeyEventArgs e)
          {
               if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
               {
                    e.SuppressKeyPress = true;
                    string subValue = string.Empty;
                    int select = txtSource1Comment.SelectionStart;
                    if (!string.IsNullOrEmpty(txtSource1Comment.SelectedText))
                    {
                         txtSource1Comment.SelectedText = "";
                    }
                    else if (select != 0)
                    {
                         if (select >= 2)
                         {
                              subValue = txtSource1Comment.Text.Substring(select - 2, 2);
                         }
                         if (subValue == "\r\n")
                         {
                              txtSource1Comment.Text = txtSource1Comment.Text.Remove(select - 2, 2);
                              txtSource1Comment.SelectionStart = select - 2;
                         }
                         else
                         {
                              txtSource1Comment.Text = txtSource1Comment.Text.Remove(select - 1, 1);
                              txtSource1Comment.SelectionStart = select - 1;
                         }
                    }
                    txtSource1Comment.MaxLength = 255;
               }
               else if (e.KeyCode == Keys.Back)
               {
                    txtSource1Comment.MaxLength = 255;
               }
               else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
               {
                    txtSource1Comment.MaxLength = 255;
               }
          }

          /// <summary>
          /// Same 255-byte UTF-8 trim as the S2 comment box, for S1.
          /// </summary>
          private void txtSource1Comment_TextChanged(object sender, EventArgs e)
          {
               string textBoxValue = null;
               byte[] textboxByte = null;
               textBoxValue = txtSource1Comment.Text;
               textboxByte = Encoding.UTF8.GetBytes(textBoxValue);
               if (textboxByte.Length > 255)
               {
                    while (textboxByte.Length > 255)
                    {
                         textBoxValue = textBoxValue.Remove(textBoxValue.Length - 1, 1);
                         textboxByte = Encoding.UTF8.GetBytes(textBoxValue);
                    }
                    txtSource1Comment.MaxLength = textBoxValue.Length;
                    txtSource1Comment.Text = textBoxValue;
               }
          }

          /// <summary>
          /// Same Ctrl+Backspace and MaxLength handling as the S2 comment box, for the destination.
          /// </summary>
          private void txtDestinationComment_KeyDown(object sender, KeyEventArgs e)
          {
               if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
               {
                    e.SuppressKeyPress = true;
                    string subValue = string.Empty;
                    int select = txtDestinationComment.SelectionStart;
                    if (!string.IsNullOrEmpty(txtDestinationComment.SelectedText))
                    {
                         txtDestinationComment.SelectedText = "";
                    }
                    else if (select != 0)
                    {
                         if (select >= 2)
                         {
                              subValue = txtDestinationComment.Text.Substring(select - 2, 2);
                         }
                         if (subValue == "\r\n")
                         {
                              txtDestinationComment.Text = txtDestinationComment.Text.Remove(select - 2, 2);
                              txtDestinationComment.SelectionStart = select - 2;
                         }
                         else
                         {
                              txtDestinationComment.Text = txtDestinationComment.Text.Remove(select - 1, 1);
                              txtDestinationComment.SelectionStart = select - 1;
                         }
                    }
                    txtDestinationComment.MaxLength = 255;
               }
               else if (e.KeyCode == Keys.Back)
               {
                    txtDestinationComment.MaxLength = 255;
               }
               else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
               {
                    txtDestinationComment.MaxLength = 255;
               }
          }

          /// <summary>
          /// Same 255-byte UTF-8 trim as the S2 comment box, for the destination.
          /// </summary>
          private void txtDestinationComment_TextChanged(object sender, EventArgs e)
          {
               string textBoxValue = null;
               byte[] textboxByte = null;
               textBoxValue = this.txtDestinationComment.Text;
               textboxByte = Encoding.UTF8.GetBytes(textBoxValue);
               if (textboxByte.Length > 255)
               {
                    while (textboxByte.Length > 255)
                    {
                         textBoxValue = textBoxValue.Remove(textBoxValue.Length - 1, 1);
                         textboxByte = Encoding.UTF8.GetBytes(textBoxValue);
                    }
                    this.txtDestinationComment.MaxLength = textBoxValue.Length;

                    this.txtDestinationComment.Text = textBoxValue;
               }
          }

          /// <summary>
          /// Only Ctrl+Backspace goes to the shared helper; other keys keep the box's default
          /// handling.
          /// </summary>
          private void txtSource1TagName_KeyDown(object sender, KeyEventArgs e)
          {
               if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
               {
                    HelperFunctions.HandleKeyDownForTextBox(txtSource1TagName, e);
               }
          }

          /// <summary>
          /// Same Ctrl+Backspace routing for the S2 tag name box.
          /// </summary>
          private void txtSource2TagName_KeyDown(object sender, KeyEventArgs e)
          {
               if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
               {
                    HelperFunctions.HandleKeyDownForTextBox(txtSource2TagName, e);
               }
          }

          /// <summary>
          /// Same Ctrl+Backspace routing for the destination tag name box.
          /// </summary>
          private void txtDestTagName_KeyDown(object sender, KeyEventArgs e)
          {
               if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
               {
                    HelperFunctions.HandleKeyDownForTextBox(txtDestTagName, e);
               }
          }
     }
}
