using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The data log (DLOG) dialog's state, its constructor, the loading of a placed instruction
    /// (operands and option settings) and the device ranges the option devices take.
    /// </summary>
    public partial class DLOGDialog : Form
    {
        #region Constants

        /// <summary> Characters of a date up to the hour (YYYYMMDDHH); also the text width of a D (unsigned double word) value. </summary>
        private const int LengthOfYYtoHH = 10;
        /// <summary> Characters of a date up to the minute (YYYYMMDDHHMM). </summary>
        private const int LengthOfYYtoMM = 12;
        /// <summary> Characters of a date up to the second (YYYYMMDDHHMMSS). </summary>
        private const int LengthOfYYtoSS = 14;
        /// <summary> Characters of a device value (a signed double word, L). </summary>
        private const int LengthOfDevicevalue = 11;
        /// <summary> Characters of the folder path a device gives; also the text width of a float (F) value. </summary>
        private const int LengthOfFolderpath = 13;
        /// <summary> Bytes of the trace header before the per-device area. </summary>
        private const int lengthOfFixedHeaderArea = 57;
        /// <summary> Width of the spare tag name column. </summary>
        private const int reservedLength = 168;
        /// <summary> Characters of the date and time of a data log line (YYYY/MM/DD HH:MM:SS). </summary>
        private const int lengthOfDate = 19;
        /// <summary> The header label when it is not given (the web page editor's title). </summary>
        private const string ForWebPageEditorTitle = "Time";

        #endregion

        #region Option enums (numbered as the option lists)

        private enum EnumHeaderOutputTypes { HT = 0, NO_OUTPUT = 1 }
        private enum EnumDataOutputTypes { DOT_DEVICEADDRESS = 0, DOT_TAGNAME = 1, DOT_COMMENT = 2 }
        private enum EnumCharacterSetTypes { CSET_ASCII = 0 }
        private enum EnumOutputDataTypes { ODNDT_OutputDateTime = 0, ODNDT_OutputNothingDateTime = 1 }
        private enum EnumdelimiterOfDateTime { Slash = 0, Hyphen = 1 }
        private enum EnumFirstCharacterOfDateTime { NoSpace = 0, Space = 1 }
        private enum EnumEncloseCharacterOfDatetime { NotApplicable = 0, DoubleQuote = 1 }

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components = null;
        private readonly XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private readonly ITagProvider m_tagManager;
        private readonly int m_symbolTableId;
        private readonly int m_iCommand;
        private int m_symbolSourceId;
        private int m_symbolDestinationId;
        private int m_symbolDlogID;
        private bool isSourceSymbol;
        private bool isDestinationSymbol;
        private bool isOperandModified;
        private List<OperandStruct> a_SymbolRefSource = new List<OperandStruct>();
        private List<OperandStruct> operandStructList;
        private string[] CommunicationData = new string[0];
        private int finalLoggingDataSize;
        private Control textBoxControl;
        private Control numericUpdownControl;
        private Control dlogComboBoxCnt;
        private TextBox tb;
        private int currentRow;
        private int currentGridRow;
        private int currentRepeatCount;
        private string currentDataType;
        /// <summary> Words past the last device of the file number, added data and CSV path devices (0: in range). </summary>
        private int OutOfRangeSpecify;
        private int OutOfLangeAdd;
        private int OutOfLangeCSV;
        /// <summary> Bytes the header label may take. </summary>
        private readonly int maxbytes = 20;

        /// <summary> The result of OK: the operands and the instruction (and data type for FBD). </summary>
        public getSymbolRefWithDataType GetSymbolRef;
        /// <summary> The result of OK in a ladder: the operands, the instruction and the option settings. </summary>
        public getSymbolRefMacroInstruction GetSymbolRefMacroInstruction;

        #endregion

        /// <summary>
        /// The dialog for the logging instruction command (DLOG 1302, or a trace) of the symbol
        /// table's program: the devices, the logged devices grid and the options.
        /// </summary>
        public DLOGDialog(ITagProvider tagManager, int symbolTableId, int command)
        {
            m_tagManager = tagManager;
            m_symbolTableId = symbolTableId;
            m_iCommand = command;
            InitializeComponent();
            this.Tag = GlobalFunctions.SetTextPart(GlobalFunctions.SetTextPart("TXT=DLOG_0;", command.ToString(), TextPart.DATA_TEXT), command.ToString(), TextPart.TOOLTIP_TEXT);
            this.Text = command == 1302 ? "DLOG (Data Log)" : "TRACE (Data Trace)";

            // The grid's data type and comment columns (4 and 5).
            DataGridViewComboBoxColumn dataType = new DataGridViewComboBoxColumn() { Name = "DataType", HeaderText = xmlResourceManager.GetMLString("IDS_DATA_TYPE", "Data Type"), FlatStyle = FlatStyle.Flat, Width = 110 };
            foreach (EnumOperandSettingDataType type in new[] { EnumOperandSettingDataType.DECW, EnumOperandSettingDataType.DECI, EnumOperandSettingDataType.DECD, EnumOperandSettingDataType.DECL,
                EnumOperandSettingDataType.DECF, EnumOperandSettingDataType.HEXW, EnumOperandSettingDataType.HEXD, EnumOperandSettingDataType.BINB, EnumOperandSettingDataType.STRING })
            {
                dataType.Items.Add(GlobalFunctions.GetOperandDataTypeDisplay(type));
            }
            dataGridViewX1.Columns.Add(dataType);
            dataGridViewX1.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Comment", HeaderText = xmlResourceManager.GetMLString("IDS_COMMENT", "Comment"), Width = 150 });
            // The grid widens by the two columns (it scrolls only vertically).
            dataGridViewX1.Width += 260;

            // The option lists, in the order of OptiontabComboMnemonic and the option enums.
            comboHeaderOutput.Items.AddRange(new object[] { "Output", "No output" });
            comboDatalabel.Items.AddRange(new object[] { "Device address", "Tag name", "Comment" });
            comboCharset.Items.AddRange(new object[] { "ASCII", "Unicode (UTF-8) with BOM", "Unicode (UTF-8) without BOM", "Japanese (Shift-JIS)", "Chinese (GB2312)", "European (ISO 8859-1 (Latin 1))" });
            comboAdd.Items.AddRange(new object[] { "YY", "YY+MM", "YY+MM+DD", "YY+MM+DD+HH", "YY+MM+DD+HH+MM", "YY+MM+DD+HH+MM+SS" });
            comboDateTimeOutput.Items.AddRange(new object[] { "Output date and time", "No output date and time" });
            comboDelimiterOfDateTime.Items.AddRange(new object[] { "Use '/' (YYYY/MM/DD)", "Use '-' (YYYY-MM-DD)" });
            comboFirstCharacterOfDateTime.Items.AddRange(new object[] { "Do not add a space", "Add a space" });
            comboEncloseCharacterOfDateTime.Items.AddRange(new object[] { "Do not enclose with \"\"", "Enclose with \"\"" });
            comboHeaderOutput.SelectedIndex = (int)EnumHeaderOutputTypes.HT;
            comboDatalabel.SelectedIndex = (int)EnumDataOutputTypes.DOT_DEVICEADDRESS;
            comboCharset.SelectedIndex = (int)EnumCharacterSetTypes.CSET_ASCII;
            comboAdd.SelectedIndex = 0;
            comboDateTimeOutput.SelectedIndex = (int)EnumOutputDataTypes.ODNDT_OutputDateTime;
            comboDelimiterOfDateTime.SelectedIndex = (int)EnumdelimiterOfDateTime.Slash;
            comboFirstCharacterOfDateTime.SelectedIndex = (int)EnumFirstCharacterOfDateTime.NoSpace;
            comboEncloseCharacterOfDateTime.SelectedIndex = (int)EnumEncloseCharacterOfDatetime.NotApplicable;
            txtOptional.Text = ForWebPageEditorTitle;

            // The FBD editor's single input panel covers the ladder's D1/D2 fields.
            panelFBDGeneralTab.Visible = GlobalFunctions.IsFBDProgram();
            // The options tab exists for a data log of a controller with the second DLOG form only.
            if (command != 1302 || !GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType))
            {
                tcDialog.TabPages.Remove(tabPage3);
            }
            chkAdvance_CheckedChanged(this, EventArgs.Empty);
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// Loads a placed instruction: operand 1 the folder name, 2 the source, 3 the destination,
        /// 4 the number of logged devices, then each logged device with its repeat count; the
        /// option settings from the communication data as OK writes them (15 entries in basic
        /// mode, 23 in advanced mode).
        /// </summary>
        public void LoadSymbol(List<OperandStruct> a_OperandStructList, string[] communicationData)
        {
            ISymbolTable symbolTable = m_tagManager.GetSymbolTable(m_symbolTableId);
            if (a_OperandStructList != null && a_OperandStructList.Count > 4)
            {
                operandStructList = a_OperandStructList;
                txtFoldername.Text = a_OperandStructList[1].AllocationNumber;
                txtSourceTagName.Text = TagOrDevice(symbolTable, a_OperandStructList[2].AllocationNumber);
                txtDestinationTagName.Text = TagOrDevice(symbolTable, a_OperandStructList[3].AllocationNumber);
                int row = 0;
                for (int i = 5; i < a_OperandStructList.Count - 1; i += 2)
                {
                    if (!string.IsNullOrEmpty(a_OperandStructList[i].AllocationNumber) && a_OperandStructList[i] is OperandSetting)
                    {
                        SetDataGridViewValue(a_OperandStructList, i, row, symbolTable);
                        row++;
                    }
                }
            }
            if (communicationData == null || (communicationData.Length != 15 && communicationData.Length != 23))
            {
                return;
            }
            bool advanced = communicationData[2] == "Advanced";
            chkAdvance.Checked = advanced;
            chkBasic.Checked = !advanced;
            int index = 4;
            if (advanced)
            {
                txtFilename.Text = communicationData[4].EndsWith(".csv") ? communicationData[4].Substring(0, communicationData[4].Length - 4) : communicationData[4];
                chkSuppress.Checked = communicationData[5] == "Zero suppress";
                chkTimestamp.Checked = communicationData[6] != "-";
                comboAdd.SelectedIndex = Math.Max(0, comboAdd.Items.IndexOf(communicationData[6]));
                chkDefine.Checked = communicationData[7] != "-";
                txtDefine.Text = chkDefine.Checked ? TagOrDevice(symbolTable, communicationData[7]) : string.Empty;
                chkAdd.Checked = communicationData[8] != "-";
                txtAdd.Text = chkAdd.Checked ? TagOrDevice(symbolTable, communicationData[8]) : string.Empty;
                IntSuppress.Text = communicationData[9] != "-" ? communicationData[9] : IntSuppress.Text;
                txtFileChange.Text = communicationData[10] != "-" ? TagOrDevice(symbolTable, communicationData[10]) : string.Empty;
                chkFileLimit.Checked = communicationData[11] != "No limit";
                numFileLimit1.Text = chkFileLimit.Checked ? communicationData[11] : numFileLimit1.Text;
                index = 12;
            }
            comboHeaderOutput.SelectedIndex = communicationData[index] == "No output" ? (int)EnumHeaderOutputTypes.NO_OUTPUT : (int)EnumHeaderOutputTypes.HT;
            chkOutputOnlyFirstLineOfFile.Checked = communicationData[index] == "Output only first line of file";
            if (communicationData[index + 1].StartsWith("Optional \""))
            {
                chkOptional.Checked = true;
                chkWebpage.Checked = false;
                txtOptional.Text = communicationData[index + 1].Substring(10).TrimEnd('"');
            }
            else if (communicationData[index + 1] == "For web page editor")
            {
                chkWebpage.Checked = true;
                chkOptional.Checked = false;
            }
            comboDatalabel.SelectedIndex = Math.Max(0, comboDatalabel.Items.IndexOf(communicationData[index + 2]));
            comboCharset.SelectedIndex = Math.Max(0, comboCharset.Items.IndexOf(communicationData[index + 3]));
            chkCSVpath.Checked = communicationData[index + 4] != "-";
            txtCSVpath.Text = chkCSVpath.Checked ? TagOrDevice(symbolTable, communicationData[index + 4]) : string.Empty;
            comboDateTimeOutput.SelectedIndex = communicationData[index + 6] == "No output date and time"
                ? (int)EnumOutputDataTypes.ODNDT_OutputNothingDateTime : (int)EnumOutputDataTypes.ODNDT_OutputDateTime;
            chkChangeDateTimeFormat.Checked = communicationData[index + 7] == "Enabled";
            if (chkChangeDateTimeFormat.Checked)
            {
                comboDelimiterOfDateTime.SelectedIndex = Math.Max(0, comboDelimiterOfDateTime.Items.IndexOf(communicationData[index + 8]));
                comboFirstCharacterOfDateTime.SelectedIndex = Math.Max(0, comboFirstCharacterOfDateTime.Items.IndexOf(communicationData[index + 9]));
                comboEncloseCharacterOfDateTime.SelectedIndex = Math.Max(0, comboEncloseCharacterOfDateTime.Items.IndexOf(communicationData[index + 10]));
            }
            chkAdvance_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary> The tag name of a device, or the device itself when it has none. </summary>
        private static string TagOrDevice(ISymbolTable symbolTable, string allocationNumber)
        {
            string tagName = symbolTable == null ? string.Empty : symbolTable.GetTagName(allocationNumber);
            return string.IsNullOrEmpty(tagName) ? allocationNumber : tagName;
        }

        /// <summary> The character set chosen for the CSV file. </summary>
        private void CharacterSet(out CSVFileFormatCharacterSet characterSet)
        {
            characterSet = comboCharset.SelectedIndex < 0 ? CSVFileFormatCharacterSet.ASCII : (CSVFileFormatCharacterSet)comboCharset.SelectedIndex;
        }

        /// <summary> The bytes the text takes in the chosen character set. </summary>
        private int GetByteFromEncodingStringData(string text)
        {
            CSVFileFormatCharacterSet characterSet;
            CharacterSet(out characterSet);
            Encoding encoding;
            switch (characterSet)
            {
                case CSVFileFormatCharacterSet.UTF8withBOM:
                case CSVFileFormatCharacterSet.UTF8withoutBOM:
                    encoding = Encoding.UTF8;
                    break;
                case CSVFileFormatCharacterSet.ShiftJIS:
                    encoding = Encoding.GetEncoding(932);
                    break;
                case CSVFileFormatCharacterSet.GB2312:
                    encoding = Encoding.GetEncoding(936);
                    break;
                case CSVFileFormatCharacterSet.ISO88591:
                    encoding = Encoding.GetEncoding(28591);
                    break;
                default:
                    encoding = Encoding.ASCII;
                    break;
            }
            return encoding.GetByteCount(text ?? string.Empty);
        }

        /// <summary>
        /// Shows the devices a word device text box takes from its first device (words counted
        /// from characters, two a word) in the label, or that they run past the last device;
        /// returns the words past the end (0 when in range or when no device is given).
        /// </summary>
        private int ShowAllocation(TextBox textBox, int characters, Control rangeLabel, Control outOfRangeLabel)
        {
            rangeLabel.Text = string.Empty;
            outOfRangeLabel.Visible = false;
            string first = TagnameToDevice(m_tagManager.GetSymbolTable(m_symbolTableId), textBox.Text.Trim());
            if (string.IsNullOrEmpty(first) || !GlobalFunctions.IsValidAllocationNumber(first))
            {
                return 0;
            }
            int words = (characters + 1) / 2;
            string last = GlobalFunctions.IncrementOperand(first, (uint)(words - 1));
            if (GlobalFunctions.IsValidAllocationNumber(last))
            {
                rangeLabel.Text = string.Format(xmlResourceManager.GetMLString("DLOG_ADVANCED_MODE_ADD_DEVICE_VALUE_ALLOCATION_0", "{0}-{1}"), first, last);
                return 0;
            }
            outOfRangeLabel.Text = string.Format(xmlResourceManager.GetMLString("DLOG_ADVANCED_MODE_ADD_DEVICE_VALUE_ALLOCATION_1", "{0}-Out Of Range"), first);
            outOfRangeLabel.Visible = true;
            return words;
        }

        /// <summary> The added data device: a device value (a double word). </summary>
        private void AddressAllocation()
        {
            OutOfLangeAdd = ShowAllocation(txtAdd, 2 * 2, lblAddressAllocation, labelOutOfLange);
        }

        /// <summary> The file number device: the folder path text. </summary>
        private void AddressAllocationForDefine()
        {
            OutOfRangeSpecify = ShowAllocation(txtDefine, LengthOfFolderpath, lblDefineRange, lblDefineRange);
            lblDefineRange.Visible = true;
        }

        /// <summary>
        /// The CSV path device: the folder path, the file name, the time stamp and the added
        /// device value the file name carries, and ".csv".
        /// </summary>
        private void AddressAllocationForCSV()
        {
            int[] timeStamp = { 4, 6, 8, LengthOfYYtoHH, LengthOfYYtoMM, LengthOfYYtoSS };
            int characters = LengthOfFolderpath + GetByteFromEncodingStringData(txtFilename.Text) + 4;
            if (chkAdvance.Checked && chkTimestamp.Checked && comboAdd.SelectedIndex >= 0)
            {
                characters += timeStamp[comboAdd.SelectedIndex];
            }
            if (chkAdvance.Checked && chkAdd.Checked)
            {
                characters += LengthOfDevicevalue;
            }
            OutOfLangeCSV = ShowAllocation(txtCSVpath, characters, lblCSVAllocation, lblCSVOutOfLange);
        }

        private void txtSourceTagName_TextChanged(object sender, EventArgs e)
        {
            txtDestinationTagName_TextChanged(sender, e);
        }

        private void btnSourceTagNameEditor_Click(object sender, EventArgs e)
        {
            TagNameEditor tagNameEditor = new TagNameEditor(m_tagManager, m_symbolTableId) { selectedTag = ShowSourceSymbol };
            tagNameEditor.ShowDialog(this);
        }

        /// <summary> The tag chosen in the tag browser becomes the source. </summary>
        public void ShowSourceSymbol(ISymbol symbol, int symbolSourceId)
        {
            if (symbol != null)
            {
                m_symbolSourceId = symbolSourceId;
                txtSourceTagName.Text = symbol.GetTagName(false);
            }
        }

        /// <summary> The tag chosen in the tag browser becomes the destination. </summary>
        public void ShowDestinationSymbol(ISymbol symbol, int symbolSourceId)
        {
            if (symbol != null)
            {
                m_symbolDestinationId = symbolSourceId;
                txtDestinationTagName.Text = symbol.GetTagName(false);
            }
        }

        /// <summary> The tag browser for the logged device of the clicked grid row. </summary>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            TagNameEditor tagNameEditor = new TagNameEditor(m_tagManager, m_symbolTableId)
            {
                selectedTag = (symbol, id) =>
                {
                    if (symbol != null && currentGridRow < dataGridViewX1.Rows.Count)
                    {
                        dataGridViewX1.Rows[currentGridRow].Cells[0].Value = symbol.GetTagName(false);
                        dataGridViewX1.Rows[currentGridRow].Cells[2].Value = symbol.GetAllocationNumber();
                        dataGridViewX1.Rows[currentGridRow].Cells[5].Value = symbol.GetComment();
                    }
                }
            };
            tagNameEditor.ShowDialog(this);
        }

        /// <summary> A tag name typed in the grid: its device and comment in the row. </summary>
        private void TextChangeEventForGridControl(string text, int row)
        {
            ISymbolTable symbolTable = m_tagManager.GetSymbolTable(m_symbolTableId);
            string allocationNumber = symbolTable.GetAllocationNumber(text);
            if (string.IsNullOrEmpty(allocationNumber) && GlobalFunctions.IsValidAllocationNumber(text))
            {
                allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(text);
            }
            dataGridViewX1.Rows[row].Cells[2].Value = allocationNumber ?? string.Empty;
            dataGridViewX1.Rows[row].Cells[5].Value = symbolTable.GetComment(text);
            // A device typed in makes the row's repeat and data type input cells, as one chosen in the tag editor does (CellClick).
            if (!string.IsNullOrEmpty(allocationNumber))
            {
                dataGridViewX1.Rows[row].Cells[3].ReadOnly = dataGridViewX1.Rows[row].Cells[4].ReadOnly = false;
                dataGridViewX1.Rows[row].Cells[3].Style.BackColor = dataGridViewX1.Rows[row].Cells[4].Style.BackColor = System.Drawing.Color.White;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary> No help file is installed with this build. </summary>
        private void Logging_HelpFile(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
