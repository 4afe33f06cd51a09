/*
 * Validates and saves the settings of a data-logging instruction dialog when OK is clicked. Source
 * and destination allocation numbers are checked first, then the option tab's fields when command
 * 1302 is active and the PLC supports it. Each named grid row is then checked and turned into an
 * operand setting in a_SymbolRefSource, and registered in the symbol table. For command 1302 the
 * option tab is then flattened into the CommunicationData string array, and both structures go to
 * the GetSymbolRefMacroInstruction or GetSymbolRef handler. Any failed check shows a message,
 * selects the offending tab or cell and returns, leaving the dialog open.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Dialog class for Data log (DLOG) instruction
    /// </summary>
    public partial class DLOGDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles clicks on the instruction dialog's OK button. Creates and adds symbols and updates the
        /// allocation numbers in the parameters structures. Everything is then passed back to the CoreUI.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //### いくつか命令の「サンプリング」に合わせたところ、エラーが出るようになった。
            // 原因不明だがFocusをボタンにあわせて回避する
            btnOk.Focus();
            
            // Every exception raised below, including ones from Convert, Substring or int.Parse on
            // bad input, lands in the catch at the end. There it is shown as a plain message box
            // and Close is skipped, so the dialog stays open.
            try
            {
                ///プログラム編集中の各種情報を取得し、シンボルとして扱うために利用する。
                ISymbolTable symb_table = m_tagManager.GetSymbolTable(m_symbolTableId);

                // The instruction id comes from the tooltip part of the form's Tag text, and the
                // name is the title text before the first '('. A title without '(' makes IndexOf
                // return -1, so Substring throws and the outer catch reports it.
                int iInstructionID = Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.TOOLTIP_TEXT));
                ///Dialogタイトルから、命令名を特定する。多言語対応していると、この方法が使えないので注意。
                string sInstructionName = this.Text.Substring(0, this.Text.IndexOf('('));
                // Both allocation numbers start empty, so in the FBD branch dstAN stays empty and
                // is passed to ValidateLoggingInst as "".
                string srcAN = string.Empty;
                string dstAN = string.Empty;
                // Set once any grid row is typed as STRING. It later forces the Basic option
                // header slot to "0" instead of "-".
                Boolean flg_string = false;

                ///ここでは命令によって、参照先と転送先を別々に扱う。
                ///①そもそも、FBDエディタは入力された変数をシンボルとして扱わないので、ハンドルする必要がない。
                ///②FBDエディタでは単一スロットから入力を受け付けるので、変数名も一つ。
                if (GlobalFunctions.IsFBDProgram())
                {
                    // The FBD path reads only the single FBD source box, so no destination is
                    // validated or registered for it further down.
                    srcAN = txtSourceAllocationNoFBD.Text;

                    /// バリデーションチェック
                    if (ValidateLoggingInst(sInstructionName, srcAN, ""))
                    {
                        // A true result from ValidateLoggingInst means the check failed; returning
                        // here skips everything else, including Close.
                        return;
                    }
                }
                else
                {
                    iInstructionID = Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.TOOLTIP_TEXT));
                    sInstructionName = this.Text.Substring(0, this.Text.IndexOf('('));
                    // The ladder path reads both the source and destination allocation boxes and
                    // validates them together.
                    srcAN = txtSourceAllocationNo.Text;
                    dstAN = txtDestinationAllocationNo.Text;

                    /// バリデーションチェック
                    if (ValidateLoggingInst(sInstructionName, srcAN ,dstAN))
                    {
                        return;
                    }

                }

                // All grid validation, option-data building and symbol registration is done only
                // when a GetSymbolRef handler is attached. Without one, control falls straight to
                // Close and nothing is handed back.
                if (GetSymbolRef != null)
                {
                    #region struct
                    // The list is rebuilt from scratch on every click, so a click that failed
                    // earlier leaves no stale entries behind.
                    a_SymbolRefSource.Clear();
                    // The empty structure for this instruction id is laid down first.
                    // AddOperandForInstruction and the grid loop then append after it, and index 4
                    // of this layout is overwritten with the final operand count near the end.
                    HelperFunctions.AddEmptyOperandStruct(ref a_SymbolRefSource, iInstructionID);
                    OperandStruct lPopUpStruct;
                    int PopUpEditBox_operandCount;
                    string strOperandFieldContent = string.Empty;
                    int emptyCount = 0;
                    int deviceCount = 0;

                    // Fills lPopUpStruct and the starting operand count from the source and
                    // destination numbers. The count is then incremented once per accepted grid
                    // row.
                    AddOperandForInstruction(srcAN, dstAN, out lPopUpStruct, out PopUpEditBox_operandCount, symb_table);
                    #endregion

                    #region Option Tabルーチン(DLOG2のみ)
                    // The option-tab checks apply only to command 1302, and only when
                    // IsEnableDLOG2nd accepts the current PLC type. The same two conditions guard
                    // the CommunicationData build further down.
                    if (m_iCommand == 1302)
                    {
                        if (GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType))
                        {
                            // Option checks run in a fixed order: file name, then the file-number,
                            // upper-data, file-change and CSV-path boxes, then the three range
                            // flags. The first failure returns, so the user sees only one error
                            // per click.
                            if (ValidateOptiontabfilename())
                            {
                                return;
                            }

                            /// ファイル番号
                            if (ValidateOptiontabInst(iInstructionID, symb_table, sInstructionName, this.txtDefine.Text, this.txtDefine, LengthOfFolderpath))
                            {
                                return;
                            }

                            /// 上位追加データ
                            if (ValidateOptiontabInst(iInstructionID, symb_table, sInstructionName, this.txtAdd.Text, this.txtAdd, LengthOfYYtoSS))
                            {
                                return;
                            }

                            /// ファイル切り替え
                            if (ValidateOptiontabInst(iInstructionID, symb_table, sInstructionName, this.txtFileChange.Text, this.txtFileChange, 15))
                            {
                                return;
                            }

                            /// CSVファイルパス
                            if (ValidateOptiontabInst(iInstructionID, symb_table, sInstructionName, this.txtCSVpath.Text, this.txtCSVpath, 16))
                            {
                                return;
                            }

                            /// 変数（ファイル番号）
                            if (OutOfRangeSpecify > 0 && this.lblDefineRange.Enabled)
                            {
                                // Reached when OutOfRangeSpecify is positive while its range label
                                // is enabled. The allocation-number error is shown with the
                                // instruction name in place of %s, and the option tab and
                                // file-number box get focus.
                                string sMesseCaption = xmlResourceManager.GetMLString("IDS_ERROR");
                                MessageBox.Show(xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER").Replace("%s", sInstructionName), sMesseCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                tcDialog.SelectedTab = tabPage3;
                                txtDefine.Focus();
                                // Clearing DialogResult undoes any result the button click set, so
                                // a modal form is not closed by this click.
                                this.DialogResult = System.Windows.Forms.DialogResult.None;
                                return;
                            }

                            /// 変数（上位追加データ）
                            if (OutOfLangeAdd > 0 && this.labelOutOfLange.Enabled)
                            {
                                // Same handling as the file-number range check, but for the
                                // upper-data box, keyed on OutOfLangeAdd and labelOutOfLange.
                                string sMesseCaption = xmlResourceManager.GetMLString("IDS_ERROR");
                                MessageBox.Show(xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER").Replace("%s", sInstructionName), sMesseCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                tcDialog.SelectedTab = tabPage3;
                                txtAdd.Focus();
                                this.DialogResult = System.Windows.Forms.DialogResult.None;
                                return;
                            }

                            /// 変数（CSVファイルパス）
                            if (OutOfLangeCSV > 0 && this.lblCSVOutOfLange.Enabled)
                            {
                                // Same handling again for the CSV path box, keyed on OutOfLangeCSV
                                // and lblCSVOutOfLange.
                                string sMesseCaption = xmlResourceManager.GetMLString("IDS_ERROR");
                                MessageBox.Show(xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER").Replace("%s", sInstructionName), sMesseCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                tcDialog.SelectedTab = tabPage3;
                                txtCSVpath.Focus();
                                this.DialogResult = System.Windows.Forms.DialogResult.None;
                                return;
                            }
                        }
                    }
                    #endregion

                    #region シンボル

                    // Each grid row is one logged device. Column 0 holds the tag name or address
                    // typed by the user, 2 the allocation number, 3 the count, 4 the data type and
                    // 5 the comment. Rows with an empty column 0 count as empty and are skipped.
                    for (int i = 0; i < dataGridViewX1.Rows.Count; i++)
                    {
                        // A null cell and a cell holding "" both end up in emptyCount, through the
                        // two else branches at the bottom of the loop.
                        if (dataGridViewX1.Rows[i].Cells[0].Value != null)
                        {
                            if (dataGridViewX1.Rows[i].Cells[0].Value.ToString() != "")
                            {
                                #region バリデーションチェック

                                // The symbol tab is brought forward before any check, so an error
                                // message appears over the grid that caused it.
                                tcDialog.SelectedTab = tabPage2;

                                string strPopUpEditBox = dataGridViewX1.Rows[i].Cells[0].Value.ToString();
                                // Column 3 is read with ToString without a null check, so a row
                                // with a name but a null count cell throws into the outer catch.
                                strOperandFieldContent = dataGridViewX1.Rows[i].Cells[3].Value.ToString();
                                // A throwaway TextBox carries the column 0 text into
                                // CheckForBlankOperand, which takes a control rather than a
                                // string.
                                TextBox textBox = new TextBox();
                                
                                textBox.Text = dataGridViewX1.Rows[i].Cells[0].Value.ToString();

                                tcDialog.SelectedTab = tabPage2;
                                // A false result means the operand is blank and is returned on
                                // without further focus handling here.
                                if (!HelperFunctions.CheckForBlankOperand(textBox))
                                {
                                    return;
                                }

                                // Rejects a name the symbol table does not know, then selects that
                                // row's first cell so the user can correct it.
                                if (!HelperFunctions.CheckforUnregisteredTags(symb_table, textBox.Text))
                                {
                                    dataGridViewX1.Focus();
                                    dataGridViewX1[0, i].Selected = true;
                                    return;
                                }

                                /// 有効なアドレスか？
                                bool ShowErrorSign;
                                // A cell that is already a valid allocation number passes
                                // directly. Otherwise the cell is taken as a tag name, its
                                // allocation number is looked up and that number's validity is
                                // used; true means valid in both cases.
                                if (GlobalFunctions.IsValidAllocationNumber(strPopUpEditBox))
                                {
                                    ShowErrorSign = true;
                                }
                                else
                                {
                                    ShowErrorSign = GlobalFunctions.IsValidAllocationNumber(symb_table.GetAllocationNumber(strPopUpEditBox));
                                }

                                // The row fails if the text has no recognisable operand type, or
                                // if neither the direct nor the looked-up allocation number was
                                // valid.
                                if (
                                     GlobalFunctions.GetOperandType(strPopUpEditBox) == EnumOperandTypes.Invalid ||
                                     !ShowErrorSign
                                    )
                                {
                                    string sMesserrorMsg = xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                                    string sMesserrorCaption = xmlResourceManager.GetMLString("IDS_ERROR");
                                    MessageBox.Show(sMesserrorMsg.Replace("%s", sInstructionName), sMesserrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    dataGridViewX1.Focus();
                                    dataGridViewX1[0, i].Selected = true;
                                    return;
                                }
                                #endregion

                                #region 登録するシンボルのStruct
                                // Column 2 holds the allocation number to register. When it is
                                // blank, the number is fetched from the symbol table by the column
                                // 0 tag name and the setting is marked as a tag operand.
                                strPopUpEditBox = dataGridViewX1.Rows[i].Cells[2].Value.ToString();
                                OperandSetting lPopUpStructPopUpEditBox = new OperandSetting();
                                strPopUpEditBox = dataGridViewX1.Rows[i].Cells[2].Value.ToString();
                                if (strPopUpEditBox.Trim().Equals(string.Empty))
                                {
                                    strPopUpEditBox = lPopUpStructPopUpEditBox.AllocationNumber = symb_table.GetAllocationNumber(dataGridViewX1.Rows[i].Cells[0].Value.ToString().Trim());
                                    lPopUpStructPopUpEditBox.EnumOperandFieldType = EnumOperandFieldType.TAG_OPERAND;
                                }
                                else
                                {
                                    lPopUpStructPopUpEditBox.AllocationNumber = strPopUpEditBox.Trim();
                                }
                                // Still empty after the lookup means the tag has no allocation
                                // number. Error 5 is shown for the typed text and the click is
                                // aborted.
                                if (strPopUpEditBox.Equals(string.Empty))
                                {
                                    tcDialog.SelectedTab = tabPage2;
                                    dataGridViewX1[0, i].Selected = true;

                                    /// 有効なアドレスか？
                                    HelperFunctions.ShowError(5, textBox.Text, "");
                                    dataGridViewX1.Focus();
                                    this.DialogResult = DialogResult.None;
                                    return;
                                }
                                // Column 4 must name a data type, because the operand number and
                                // the data type used in validation are both derived from it.
                                if (
                                    dataGridViewX1.Rows[i].Cells[4].Value == null ||　//データ型
                                    dataGridViewX1.Rows[i].Cells[4].Value.ToString() == string.Empty ) 
                                {
                                    MessageBox.Show(
                                       xmlResourceManager.GetMLString("DLOG_EMPTY_ERROR_0"),
                                       xmlResourceManager.GetMLString("IDS_ERROR"),
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Error
                                       );
                                    dataGridViewX1.Focus();
                                    dataGridViewX1[0, i].Selected = true;
                                    return;
                                }

                                #endregion

                                #region 登録するシンボルの型拡張
                                int operandNumber;
                                int operandValue;
                                TagOperand tempOperand;

                                // The data-type text selects the operand slot number passed to
                                // GetTagOperand. The count in column 3 becomes the operand value,
                                // and TryParse leaves 0 when the text is not a number.
                                operandNumber = GlobalFunctions.TagOperandNumberByDataType(dataGridViewX1.Rows[i].Cells[4].Value as string);
                                operandValue = 0;
                                int.TryParse(strOperandFieldContent, out operandValue);

                                // Timer and counter addresses are rewritten with fixed-width
                                // numbers before validation. A numeric part of 5 becomes "T0005"
                                // for a timer or "C005" for a counter.
                                if (GlobalFunctions.GetOperandTypeFromPrefix(strPopUpEditBox) == EnumOperandTypes.Timer)
                                {
                                    strPopUpEditBox = "T" + GlobalFunctions.GetAllocationNumberValue(strPopUpEditBox).ToString("0000");
                                }
                                else if (GlobalFunctions.GetOperandTypeFromPrefix(strPopUpEditBox) == EnumOperandTypes.Counter)
                                {
                                    strPopUpEditBox = "C" + GlobalFunctions.GetAllocationNumberValue(strPopUpEditBox).ToString("000");
                                }
                                // Builds the operand to check from the normalised address, the
                                // data-type slot and the parsed count.
                                tempOperand = HelperFunctions.GetTagOperand(m_iCommand, EnumDataTypes.DataTypeUnknown,
                                    symb_table, operandNumber, strPopUpEditBox, true, operandValue, null);
                                #endregion

                                #region 登録するシンボルのバリデーションチェック

                                // Validation uses the data type named in column 4. On failure the
                                // row is reselected and the click ends.
                                if (!HelperFunctions.ValidateOperands(sInstructionName, iInstructionID.ToString(),
                                    DataTypeHelperFunctions.GetDataType(dataGridViewX1.Rows[i].Cells[4].Value as string), tempOperand))
                                {
                                    dataGridViewX1.Focus();
                                    dataGridViewX1[0, i].Selected = true;
                                    return;
                                }

                                #endregion

                                #region 登録するシンボルのデータ型

                                // A fresh setting is built from the validated operand's allocation
                                // number, so the normalised timer or counter form is what gets
                                // stored.
                                lPopUpStructPopUpEditBox = new OperandSetting();
                                lPopUpStructPopUpEditBox.AllocationNumber = tempOperand.AllocationNumber;
                                lPopUpStructPopUpEditBox.OperandDataType = GlobalFunctions.GetOperandDataType(dataGridViewX1.Rows[i].Cells[4].Value as string);

                                // A single STRING row is enough to mark the whole instruction as
                                // holding string data.
                                if (lPopUpStructPopUpEditBox.OperandDataType == EnumOperandSettingDataType.STRING)
                                {
                                    flg_string = true;
                                }

                                // One more operand per accepted row. This total is written into
                                // a_SymbolRefSource[4] after the loop.
                                PopUpEditBox_operandCount++;

                                // Grid entries are stored as repeated tag operands.
                                lPopUpStructPopUpEditBox.RepeatFlag = true;
                                lPopUpStructPopUpEditBox.EnumOperandFieldType = EnumOperandFieldType.TAG_OPERAND;
                                #endregion

                                #region リストに追加
                                // Each accepted row adds two list entries, the device setting
                                // followed by a constant holding its count. The device is also
                                // registered in the symbol table through AddOperandToSymbolTable
                                // with this row index.
                                a_SymbolRefSource.Add(lPopUpStructPopUpEditBox);
                                AddOperandToSymbolTable(symb_table, lPopUpStructPopUpEditBox, i);
                                
                                // The constant entry keeps the original column 3 text, because the
                                // later change to "1" for strings happens after it is built.
                                lPopUpStruct = new OperandStruct();
                                lPopUpStruct.EnumOperandFieldType = EnumOperandFieldType.ConstantType;
                                lPopUpStruct.AllocationNumber = strOperandFieldContent;

                                a_SymbolRefSource.Add(lPopUpStruct);
                                // A STRING row counts as one device toward the limit, whatever its
                                // column 3 says. For example, a STRING row with count 8 adds 1,
                                // not 8.
                                if (dataGridViewX1.Rows[i].Cells[4].Value.ToString() == xmlResourceManager.GetMLString("IDS_String"))
                                {
                                    strOperandFieldContent = "1";
                                }
                                // int.Parse throws on a non-numeric count, which the outer catch
                                // reports. Example: rows with counts 40 and 30 total 70 and trip
                                // the limit below.
                                deviceCount = deviceCount + int.Parse(strOperandFieldContent);
                                #endregion
                            }
                            else
                            {
                                // Empty rows are tallied so the check after the loop can tell
                                // whether any device was entered at all.
                                emptyCount++;
                            }
                        }
                        else
                        {
                            emptyCount++;
                        }
                    }
                    #endregion

                    #region 64点制限
                    // The summed device count may not exceed 64; 64 exactly is accepted.
                    if (deviceCount > 64)
                    {
                        MessageBox.Show(
                              xmlResourceManager.GetMLString("LOGGING_DEVICES_LIMIT_NUM"),
                              xmlResourceManager.GetMLString("IDS_ERROR"),
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Hand
                              );
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                    #endregion

                    #region バリデーションチェック

                    // Fires when every row was empty, and also when the grid has no rows at all,
                    // since 0 equals 0. The message key depends on whether the instruction id is
                    // 1302.
                    if (this.dataGridViewX1.Rows.Count.Equals(emptyCount))
                    {
                        string message = string.Empty;
                        if (iInstructionID == 1302)
                        {
                            message = xmlResourceManager.GetMLString("LoggingSettingValidationError_DLOG", "");
                        }
                        else
                        {
                            message = xmlResourceManager.GetMLString("LoggingSettingValidationError_Trace", "");
                        }
                        string sErrorMessage = xmlResourceManager.GetMLString("IDS_Error", "Error");
                        tcDialog.SelectedTab = tabPage2;
                        MessageBox.Show(message, sErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        dataGridViewX1.Focus();
                        this.DialogResult = DialogResult.None;
                        return;
                    }

                    #endregion

                    #region データログ(オプションタブの設定)

                    // The option settings are flattened into CommunicationData only under the same
                    // command and PLC conditions as the earlier option checks. Otherwise the field
                    // keeps whatever it already held when it is passed on.
                    if (m_iCommand == 1302)
                    {
                        if (GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType))
                        {
                            // iCounter is the next free slot. Advanced fills 12 slots and Basic 4
                            // before the 11 shared slots, which exactly fills the arrays of 23 and
                            // 15.
                            int iCounter = 0;

                            #region オプションタブ設定

                            //Baiscがcheck入っていないとき(ChkAdvance.Enable == false)は、CommunicationDataにはBaiscのOption情報を格納
                            //Advancedがcheck入ったとき(ChkAdvance.Enable == true)は、CommunicationDataにはAdvancedのOption情報を格納
                            //Advancedがcheck入っていないとき、Basicがcheck入ったとき(ChkAdvanvanced.Enableとは関係なく常に)は、
                            //    CommunicationDataにはBasicのOption情報を格納

                            if (chkAdvance.Checked)
                            {
                                // Advanced layout: an empty slot, "Option", "Advanced", then "0",
                                // file name, zero suppress, timestamp, file number, upper data,
                                // suppress value, file change and file limit, with "-" in any slot
                                // that is switched off.
                                CommunicationData = new string[23];
                                CommunicationData[iCounter++] = "";
                                CommunicationData[iCounter++] = "Option"; 
                                CommunicationData[iCounter++] = "Advanced";

                                CSVFileFormatCharacterSet SetCharacterSet = CSVFileFormatCharacterSet.ASCII; ;
                                CharacterSet(out SetCharacterSet);

                                string sLabel = string.Empty;
                                if (chkOptional.Checked)
                                {
                                    sLabel = txtOptional.Text;
                                }
                                else
                                {
                                    sLabel = ForWebPageEditorTitle;
                                }
                                // Advanced always writes "0" in this slot, unlike Basic, which
                                // chooses between "-" and "0".
                                CommunicationData[iCounter++] = "0";

                                // The file name gets ".csv" appended; ValidateOptiontabfilename
                                // has already rejected empty names and reserved characters.
                                CommunicationData[iCounter++] = txtFilename.Text + ".csv";

                                // This slot and the suppress-value slot further down are
                                // exclusive: when one is filled, the other holds "-".
                                if (chkSuppress.Checked)
                                {
                                    CommunicationData[iCounter++] = "Zero suppress";
                                }
                                else
                                {
                                    CommunicationData[iCounter++] = "-";
                                }

                                // OptiontabComboMnemonic turns the timestamp combo's index into
                                // text such as "YY+MM+DD" for index 2.
                                if (chkTimestamp.Checked)
                                {
                                    string mnemonic = string.Empty;
                                    OptiontabComboMnemonic(comboAdd, out mnemonic);
                                    CommunicationData[iCounter++] = mnemonic;
                                }
                                else
                                {
                                    CommunicationData[iCounter++] = "-";
                                }

                                // Device boxes go through TagnameToDevice, so a tag name is stored
                                // as its formatted allocation number.
                                if (!chkDefine.Checked)
                                {
                                    CommunicationData[iCounter++] = "-";
                                }
                                else
                                {
                                    CommunicationData[iCounter++] = TagnameToDevice(symb_table, this.txtDefine.Text);
                                }

                                if (chkAdd.Checked)
                                {
                                    CommunicationData[iCounter++] = TagnameToDevice(symb_table, this.txtAdd.Text);
                                }
                                else
                                {
                                    CommunicationData[iCounter++] = "-";
                                }

                                // With suppression off, the numeric value is written and an empty
                                // box falls back to "1".
                                if (!chkSuppress.Checked)
                                {
                                    if (IntSuppress.Text == string.Empty)
                                    {
                                        CommunicationData[iCounter++] = "1";
                                    }
                                    else
                                    {
                                        CommunicationData[iCounter++] = IntSuppress.Text;
                                    }
                                }
                                else
                                {
                                    CommunicationData[iCounter++] = "-";
                                }

                                // The file-change slot depends on whether the box is enabled, not
                                // on a checkbox.
                                if (this.txtFileChange.Enabled)
                                {
                                    CommunicationData[iCounter++] = TagnameToDevice(symb_table, this.txtFileChange.Text);
                                }
                                else
                                {
                                    CommunicationData[iCounter++] = "-";
                                }

                                // With the limit on, an empty value falls back to "1"; with it off
                                // the slot reads "No limit".
                                if (chkFileLimit.Checked)
                                {
                                    if (numFileLimit1.Text == string.Empty)
                                    {
                                        CommunicationData[iCounter++] = "1";
                                    }
                                    else
                                    {
                                        CommunicationData[iCounter++] = numFileLimit1.Text;
                                    }
                                }
                                else
                                {
                                    CommunicationData[iCounter++] = "No limit";
                                }
                            }
                            else
                            {
                                // Basic layout: an empty slot, "Option", "Basic", then a single
                                // flag slot before the shared slots.
                                CommunicationData = new string[15];
                                CommunicationData[iCounter++] = "";
                                CommunicationData[iCounter++] = "Option"; // CommunicationData[1]
                                CommunicationData[iCounter++] = "Basic";

                                CSVFileFormatCharacterSet SetCharacterSet = CSVFileFormatCharacterSet.ASCII; ;
                                CharacterSet(out SetCharacterSet);

                                // The header label is the optional text when chosen, otherwise
                                // ForWebPageEditorTitle. Only the Basic branch compares it,
                                // against "Time".
                                string sLabel = string.Empty;
                                if(chkOptional.Checked)
                                {
                                    sLabel = txtOptional.Text;
                                }
                                else
                                {
                                    sLabel = ForWebPageEditorTitle;
                                }

                                // The flag is "-" only when all of these hold: header type HT
                                // without first-line-only, label "Time", device-address data
                                // labels, ASCII, no CSV path, no STRING rows, date and time output
                                // on and the format unchanged. Any difference gives "0".
                                if (
                                    !this.chkOutputOnlyFirstLineOfFile.Checked && 
                                    this.comboHeaderOutput.SelectedIndex == (int)EnumHeaderOutputTypes.HT　&& 
                                    sLabel == "Time" && 
                                    this.comboDatalabel.SelectedIndex == (int)EnumDataOutputTypes.DOT_DEVICEADDRESS && 
                                    this.comboCharset.SelectedIndex == (int)EnumCharacterSetTypes.CSET_ASCII && 
                                    !this.chkCSVpath.Checked &&
                                    !flg_string &&
                                    this.comboDateTimeOutput.SelectedIndex == (int)EnumOutputDataTypes.ODNDT_OutputDateTime &&
                                    !this.chkChangeDateTimeFormat.Checked
                                   )
                                {
                                    CommunicationData[iCounter++] = "-";
                                }
                                else
                                {
                                    CommunicationData[iCounter++] = "0";
                                }
                            }

                            // The shared part begins with three header slots: header mode, label
                            // source and data label text. With header output off they become "No
                            // output", "-", "-".
                            if (this.comboHeaderOutput.SelectedIndex == (int)EnumHeaderOutputTypes.HT)
                            {
                                if (chkOutputOnlyFirstLineOfFile.Checked)
                                {
                                    CommunicationData[iCounter++] = "Output only first line of file";
                                }
                                else
                                {
                                    CommunicationData[iCounter++] = "Output";
                                }

                                // A custom label is wrapped in double quotes inside the text, for
                                // example Optional "Run1".
                                if (chkOptional.Checked)
                                {
                                    CommunicationData[iCounter++] = "Optional \"" + txtOptional.Text + "\"";
                                }
                                else
                                {
                                    CommunicationData[iCounter++] = "For web page editor";
                                }

                                string mnemonic_Data = string.Empty;
                                OptiontabComboMnemonic(comboDatalabel, out mnemonic_Data);
                                CommunicationData[iCounter++] = mnemonic_Data;
                            }
                            else
                            {
                                CommunicationData[iCounter++] = "No output";
                                CommunicationData[iCounter++] = "-";
                                CommunicationData[iCounter++] = "-";
                            }

                            // Character set text comes from the charset combo index, for example
                            // index 1 gives "Unicode (UTF-8) with BOM".
                            string mnemonic_CharSet = string.Empty;
                            OptiontabComboMnemonic(comboCharset, out mnemonic_CharSet);
                            CommunicationData[iCounter++] = mnemonic_CharSet;
                            // The CSV path is written only when its checkbox is both enabled and
                            // checked, again resolved to a device through TagnameToDevice.
                            if (this.chkCSVpath.Enabled && chkCSVpath.Checked)
                            {
                                CommunicationData[iCounter++] = TagnameToDevice(symb_table, this.txtCSVpath.Text);
                            }
                            else
                            {
                                CommunicationData[iCounter++] = "-";
                            }

                            // The last six slots describe date and time output: an enabled flag,
                            // the output mode, the format-change flag, then delimiter, leading
                            // space and enclosing quotes.
                            if (this.comboDateTimeOutput.SelectedIndex == (int)EnumOutputDataTypes.ODNDT_OutputNothingDateTime)
                            {
                                CommunicationData[iCounter++] = "Enabled";
                                CommunicationData[iCounter++] = "No output date and time";
                                CommunicationData[iCounter++] = "-";
                                CommunicationData[iCounter++] = "-";
                                CommunicationData[iCounter++] = "-";
                                CommunicationData[iCounter++] = "-";
                            }
                            else
                            {
                                // With output on but the format unchanged, the first slot reads
                                // "Disabled" and the three format slots are "-".
                                if (!this.chkChangeDateTimeFormat.Checked)
                                {
                                    CommunicationData[iCounter++] = "Disabled";
                                    CommunicationData[iCounter++] = "Output date and time";
                                    CommunicationData[iCounter++] = "Disabled";
                                    CommunicationData[iCounter++] = "-";
                                    CommunicationData[iCounter++] = "-";
                                    CommunicationData[iCounter++] = "-";
                                }
                                else
                                {
                                    //Delimiter（日付区切り文字）
                                    CommunicationData[iCounter++] = "Enabled";
                                    CommunicationData[iCounter++] = "Output date and time";
                                    CommunicationData[iCounter++] = "Enabled";
                                    // With the format changed, each of the three combos selects
                                    // between two fixed texts.
                                    if (this.comboDelimiterOfDateTime.SelectedIndex == (int)EnumdelimiterOfDateTime.Slash)
                                    {
                                        CommunicationData[iCounter++] = "Use '/' (YYYY/MM/DD)";
                                    }
                                    else
                                    {
                                        CommunicationData[iCounter++] = "Use '-' (YYYY-MM-DD)";
                                    }

                                    //Space（先頭文字スペース）
                                    if (this.comboFirstCharacterOfDateTime.SelectedIndex == (int)EnumFirstCharacterOfDateTime.NoSpace)
                                    {
                                        CommunicationData[iCounter++] = "Do not add a space";
                                    }
                                    else
                                    {
                                        CommunicationData[iCounter++] = "Add a space";
                                    }

                                    //Enclose character（日付囲み文字）
                                    if (this.comboEncloseCharacterOfDateTime.SelectedIndex == (int)EnumEncloseCharacterOfDatetime.NotApplicable)
                                    {
                                        CommunicationData[iCounter++] = "Do not enclose with \"\"";
                                    }
                                    else
                                    {
                                        CommunicationData[iCounter++] = "Enclose with \"\"";
                                    }
                                }

                            }
                            #endregion

                        }
                    }

                    #endregion

                    #region シンボル
                    // Source and destination are registered after validation has passed. A plain
                    // address is added as a constant-type symbol named by its own number.
                    // Otherwise CheckAndAddNewSymbol creates or finds the tag, which is then
                    // marked used and given the dialog's comment.
                    if (GlobalFunctions.IsFBDProgram())
                    {
                        if (!isSourceSymbol)
                        {
                            // The arguments 1 here and 2 for the destination differ between the
                            // two AddNewSymbol calls; the returned id is kept in m_symbolSourceId.
                            m_symbolSourceId = m_tagManager.AddNewSymbol(m_symbolTableId, srcAN, string.Empty, srcAN, true, 1, EnumOperandFieldType.ConstantType);
                        }
                        else
                        {
                            // When CheckAndAddNewSymbol returns null, m_symbolSourceId keeps its
                            // previous value.
                            ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symb_table, this.txtSourceTagNameFBD.Text, srcAN, this.txtSourceCommentFBD.Text, true);
                            if (symbol != null)
                            {
                                m_symbolSourceId = symbol.GetSymbolId();
                                symbol.SetIsUsed(true);
                                symbol.SetComment(this.txtSourceCommentFBD.Text);
                            }
                        }
                    }
                    else
                    {
                        // The ladder path registers the source like the FBD path, but from the
                        // ladder text boxes, and then also registers the destination.
                        if (!isSourceSymbol)
                        {
                            m_symbolSourceId = m_tagManager.AddNewSymbol(m_symbolTableId, srcAN, string.Empty, srcAN, true, 1, EnumOperandFieldType.ConstantType);
                        }
                        else
                        {
                            ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symb_table, this.txtSourceTagName.Text, srcAN, this.txtSourceComment.Text, true);
                            if (symbol != null)
                            {
                                m_symbolSourceId = symbol.GetSymbolId();
                                symbol.SetIsUsed(true);
                                symbol.SetComment(this.txtSourceComment.Text);
                            }
                        }

                        // Destination registration follows the same two cases as the source,
                        // storing its id in m_symbolDestinationId.
                        if (!isDestinationSymbol)
                        {
                            m_symbolDestinationId = m_tagManager.AddNewSymbol(m_symbolTableId, dstAN, string.Empty, dstAN, true, 2, EnumOperandFieldType.ConstantType);
                        }
                        else
                        {
                            ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symb_table, this.txtDestinationTagName.Text, dstAN, this.txtDestinationComment.Text, true);
                            if (symbol != null)
                            {
                                m_symbolDestinationId = symbol.GetSymbolId();
                                symbol.SetIsUsed(true);
                                symbol.SetComment(this.txtDestinationComment.Text);
                            }
                        }
                    }

                    #endregion

                    #region パラメータの更新

                    // Only the ladder path overwrites entry 4 with the final operand count. When
                    // the macro handler is attached it alone is called, with CommunicationData;
                    // otherwise GetSymbolRef is called without option data.
                    if (!GlobalFunctions.IsFBDProgram())
                    {
                        // 要素数を上書き
                        a_SymbolRefSource[4].AllocationNumber = PopUpEditBox_operandCount.ToString();
                        // 更新

                        // Option タブの情報
                        if (GetSymbolRefMacroInstruction != null)
                        {
                            // The null check above already picks this handler, so the ?. only
                            // guards the call itself.
                            GetSymbolRefMacroInstruction?.Invoke(a_SymbolRefSource, iInstructionID
                                                               , CommunicationData);                        
                        }
                        else
                        {
                            GetSymbolRef?.Invoke(a_SymbolRefSource, iInstructionID, EnumDataTypes.DataTypeUnknown);
                        }
                    }
                    else
                    {
                        // 更新
                        GetSymbolRef?.Invoke(a_SymbolRefSource, iInstructionID, EnumDataTypes.DataTypeUnknown);
                    }
                    #endregion

                }
                // Close is reached only when no check returned early and nothing threw.
                Close();
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, with no caption or icon, and the dialog
                // stays open.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Resolves an option-tab entry to the text to store. ProcessTagName normalises the input
        /// first, and if a symbol with that name exists its allocation number is returned in
        /// formatted form. Otherwise the processed text itself is returned.
        /// </summary>
        private string TagnameToDevice(ISymbolTable symbolTable, string textboxvalue)
        {
            // アドレスやコメントを入力したときだけの処理
            string ReturnValue;

            string processTagName = HelperFunctions.ProcessTagName(symbolTable, textboxvalue);
            // The lookup goes through m_tagManager and m_symbolTableId rather than the symbolTable
            // argument, which is used only by ProcessTagName.
            var symbol = m_tagManager.GetSymbolTable(m_symbolTableId).Find(processTagName);

            if (symbol == null)
            {
                ReturnValue = processTagName;
            }
            else
            {
                // ここまで来たら、デバイス番号に変換
                ReturnValue = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(symbol.GetAllocationNumber());

            }
            return ReturnValue;
        }

        /// <summary>
        /// Returns true when the file name is invalid, after showing the error and focusing the
        /// box; btnOk_Click then stops.
        /// </summary>
        private bool ValidateOptiontabfilename()
        {
            // Leading spaces are removed from the box itself, so the trimmed name is what later
            // goes into CommunicationData; trailing spaces are kept.
            this.txtFilename.Text = this.txtFilename.Text.TrimStart();
            // The name is rejected if it is empty or contains any of / \ : * ? " < > | # { } % &
            // ~. For example "log#1" is refused, while "log_1" passes this check.
            if (Regex.IsMatch(this.txtFilename.Text, @"[/\\:*?""<>|#{}%&~]") || this.txtFilename.Text == string.Empty)
            {
                tcDialog.SelectedTab = tabPage3;
                string sMEssageCaption = xmlResourceManager.GetMLString("IDS_ERROR");
                MessageBox.Show(xmlResourceManager.GetMLString("DLOG_INVALID_FILE_NAME_0"), sMEssageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                this.txtFilename.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the option box holds a bad operand and false when it is acceptable. A
        /// disabled box is never checked and always counts as acceptable.
        /// </summary>
        private bool ValidateOptiontabInst(
            int commandID ,
            ISymbolTable symbolTable,
            string sInstructionName,
            string textboxvalue ,
            DevComponents.DotNetBar.Controls.TextBoxX textbox,
            int operandNumber
            )
        {
            TagOperand tempOperand;
            if (!textbox.Enabled)
            {
                return false;
            }
            // A blank operand fails. Focus moves to the box only when its text is exactly empty.
            if (!HelperFunctions.CheckForBlankOperand(textbox))
            {
                tcDialog.SelectedTab = tabPage3;
                if(textbox.Text.Equals(string.Empty))
                {
                    textbox.Focus();
                }
                return true;
            }
            // アドレスやコメントを入力したときだけの処理
            string ProcessTagName = HelperFunctions.ProcessTagName(symbolTable, textboxvalue);
            // Resolves the text the same way as TagnameToDevice, so a known tag name is validated
            // as its allocation number.
            var symbol = m_tagManager.GetSymbolTable(m_symbolTableId).Find(ProcessTagName);

            if (symbol == null)
            {
                textboxvalue = ProcessTagName;
            }
            else
            {
                // ここまで来たら、デバイス番号に変換
                textboxvalue = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(symbol.GetAllocationNumber());

            }

            // operandNumber selects the operand slot to check against. Callers pass
            // LengthOfFolderpath, LengthOfYYtoSS, 15 or 16 depending on the box.
            tempOperand = HelperFunctions.GetTagOperand(m_iCommand, EnumDataTypes.DataTypeUnknown, symbolTable, operandNumber, textboxvalue, false, 0, textbox);
            // Validation uses an unknown data type, unlike the grid rows, which pass their column
            // 4 type.
            if (!HelperFunctions.ValidateOperands(sInstructionName, commandID.ToString(), EnumDataTypes.DataTypeUnknown, tempOperand))
            {
                tcDialog.SelectedTab = tabPage3;
                textbox.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a combo's selected index to the fixed text stored in CommunicationData. Which table
        /// applies is chosen by the combo's identity.
        /// </summary>
        private void OptiontabComboMnemonic(DevComponents.DotNetBar.Controls.ComboBoxEx comboType, out string MnemonicValue)
        {
            // Empty is the result for any other combo, for index -1 and for any index beyond the
            // listed cases.
            MnemonicValue = string.Empty;
            // Index 3 here yields "YY+MM+DD+HH"; each step adds one more date or time field.
            if (comboType == this.comboAdd)
            {
                switch (comboType.SelectedIndex)
                {
                    case 0:
                        MnemonicValue = "YY";
                        break;
                    case 1:
                        MnemonicValue = "YY+MM";
                        break;
                    case 2:
                        MnemonicValue = "YY+MM+DD";
                        break;
                    case 3:
                        MnemonicValue = "YY+MM+DD+HH";
                        break;
                    case 4:
                        MnemonicValue = "YY+MM+DD+HH+MM";
                        break;
                    case 5:
                        MnemonicValue = "YY+MM+DD+HH+MM+SS";
                        break;
                    default:
                        break;
                }


            }
            else if (comboType == this.comboDatalabel)
            {
                // Data label index 0 to 2 gives device address, tag name or comment.
                switch (comboType.SelectedIndex)
                {
                    case 0:
                        MnemonicValue = "Device address";
                        break;
                    case 1:
                        MnemonicValue = "Tag name";
                        break;
                    case 2:
                        MnemonicValue = "Comment";
                        break;
                    default:
                        break;
                }
            }
            else if (comboType == this.comboCharset)
            {
                // Character set indices 0 to 5 map to the six encodings listed.
                switch (comboType.SelectedIndex)
                {
                    case 0:
                        MnemonicValue = "ASCII";
                        break;
                    case 1:
                        MnemonicValue = "Unicode (UTF-8) with BOM";
                        break;
                    case 2:
                        MnemonicValue = "Unicode (UTF-8) without BOM";
                        break;
                    case 3:
                        MnemonicValue = "Japanese (Shift-JIS)";
                        break;
                    case 4:
                        MnemonicValue = "Chinese (GB2312)";
                        break;
                    case 5:
                        MnemonicValue = "European (ISO 8859-1 (Latin 1))";
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Adds the specified symbols to the symbol table.
        /// </summary>
        /// <param name="symbolTable">The symbol table</param>
        /// <param name="a_OperandStruct">The populated operand string</param>
        private void AddOperandToSymbolTable(ISymbolTable symbolTable, OperandStruct a_OperandStruct, int i)
        {
            // Any exception in registration is caught and ignored, so the grid loop in btnOk_Click
            // continues as if the row was registered.
            try
            {
                // The grid rows follow the same isSourceSymbol flag as the source operand. When it
                // is false, each row's allocation number is added as a tag-operand symbol named
                // after itself, with argument 3.
                if (!isSourceSymbol)
                {
                    m_symbolDlogID = m_tagManager.AddNewSymbol(m_symbolTableId, this.dataGridViewX1.Rows[i].Cells[2].Value.ToString(), string.Empty, this.dataGridViewX1.Rows[i].Cells[2].Value.ToString(), true,
                    3, EnumOperandFieldType.TAG_OPERAND);
                }
                else
                {
                    // The comment of the symbol named in column 0 is fetched first and used only
                    // when a new symbol has to be created below.
                    string comment = string.Empty;
                    comment = symbolTable.GetComment(this.dataGridViewX1.Rows[i].Cells[0].Value.ToString());

                    // An existing symbol is looked up by treating the column 2 allocation number
                    // as a tag name.
                    ISymbol symbol = symbolTable.GetSymbolFromTagName(this.dataGridViewX1.Rows[i].Cells[2].Value.ToString());
                    if (symbol == null)
                    {
                        // When none exists, a symbol is created with the allocation number as both
                        // its name and its address.
                        symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, this.dataGridViewX1.Rows[i].Cells[2].Value.ToString(), this.dataGridViewX1.Rows[i].Cells[2].Value.ToString(), comment, true);
                    }
                    // A found or created symbol is marked used and given the operand's field type.
                    // Its comment is then replaced by column 5, and a null column 5 throws into
                    // the silent catch.
                    if (symbol != null)
                    {
                        m_symbolDlogID = symbol.GetSymbolId();
                        symbol.SetIsUsed(true);
                        symbol.SetSymbolType(a_OperandStruct.EnumOperandFieldType);
                        symbol.SetComment(this.dataGridViewX1.Rows[i].Cells[5].Value.ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
