/*
 * Edits a BCC operand string shaped like "[BCC XA1 01]" in a modal dialog. SetData fills the
 * controls from an existing string through SetupWindow and shows the form. btnOk_Click validates
 * the start position, copies the choices into bccSettings and sets canClose. SetData then rebuilds
 * the string, and callers read it through OperandData. cbxCalculateType_SelectedIndexChanged locks
 * the conversion and digit choices for the two ModBus entries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
namespace WindLDR.DialogManager
{
    public class BCC : Form
    {
        #region Constants

        /// <summary>
        /// Combo box indices: the designer adds XOR and ADD, and SetupWindow appends the other
        /// three in this order for non-Slim PLC types.
        /// </summary>
        private const int XOR = 0;
        private const int ADD = 1;
        private const int ADD_C = 2;
        private const int MOD_A = 3;
        private const int MOD_R = 4;

        #endregion Constants

        #region Variable Declaration

        /// <summary>
        /// True only after OK passes validation; SetData builds a new operand string only when it
        /// is true.
        /// </summary>
        private bool canClose = false;
        private string bccData;
        private BCCSettings bccSettings;
        private IContainer components = null;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbBinaryToAscii;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbNone;
        private DevComponents.DotNetBar.LabelX lblCaluclateStartPosition;
        private DevComponents.DotNetBar.LabelX lblCalculateType;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbTwo;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbOne;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxConversionType;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxDigits;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxCalculateType;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCalculateStartPostion;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        #endregion Variable Declaration

        #region Constructor

        public BCC()
        {
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);

            // These defaults stay in bccSettings until OK succeeds, because
            // UpdateBCCSettingsStruct is only called from btnOk_Click.
            bccSettings.StartPosition = 1;
            bccSettings.CalcType = BCCSettings.CalculationType.Xor;
            bccSettings.ConvType = BCCSettings.ConversionType.BinaryToAscii;
            bccSettings.Digs = BCCSettings.Digits.One;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Copies the control state into bccSettings, storing the start position zero-based: "05"
        /// becomes 4.
        /// </summary>
        private void UpdateBCCSettingsStruct()
        {
            try
            {
                bccSettings.StartPosition = Convert.ToInt32(txtCalculateStartPostion.Text) - 1;
            }
            catch
            {
                // If the text does not parse, the stored value is 1.
                bccSettings.StartPosition = 1;
            }

            // Matches the selected item's text against the localized names; if none match,
            // CalcType keeps its previous value.
            string strCalcType = cbxCalculateType.SelectedItem.ToString();
            if (strCalcType.Equals(xmlResourceManager.GetMLString("IDS_XOR")))
            {
                bccSettings.CalcType = BCCSettings.CalculationType.Xor;
            }
            else if (strCalcType.Equals(xmlResourceManager.GetMLString("IDS_ADD")))
            {
                bccSettings.CalcType = BCCSettings.CalculationType.Add;
            }
            else if (strCalcType.Equals(xmlResourceManager.GetMLString("IDS_ADD_TWOS_COMPLEMENT")))
            {
                bccSettings.CalcType = BCCSettings.CalculationType.AddTwoComplement;
            }
            else if (strCalcType.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_ASCII")))
            {
                bccSettings.CalcType = BCCSettings.CalculationType.ModBusAscii;
            }
            else if (strCalcType.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_RTU")))
            {
                bccSettings.CalcType = BCCSettings.CalculationType.ModBusRTU;
            }

            if (rdbBinaryToAscii.Checked)
            {
                bccSettings.ConvType = BCCSettings.ConversionType.BinaryToAscii;
            }
            else
            {
                bccSettings.ConvType = BCCSettings.ConversionType.NoConversion;
            }

            if (rdbOne.Checked)
            {
                bccSettings.Digs = BCCSettings.Digits.One;
            }
            else
            {
                bccSettings.Digs = BCCSettings.Digits.Two;
            }
        }

        /// <summary>
        /// Dialog OK handler: rejects start positions outside 1 to 15 and keeps the form open,
        /// otherwise records the settings and closes with DialogResult.OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            XMLResourceManager resourceReader = XMLResourceManager.Default;

            int startPosition = 0;
            // An empty box leaves startPosition at 0, so it fails the range check below.
            if (txtCalculateStartPostion.Text.Length != 0)
            {
                startPosition = Convert.ToInt32(txtCalculateStartPostion.Text);

            }
            if (startPosition < 1 || startPosition > 15)
            {
                string calStartPosOutOfRange = resourceReader.GetMLString("IDS_OPERANDERROR_251", "Calculation start position is out of range: Enter a value between 1 and 15");
                string errorTitle = resourceReader.GetMLString("IDS_Error", "Error");
                MessageBox.Show(calStartPosOutOfRange, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCalculateStartPostion.Focus();
                canClose = false;
                // DialogResult is not set on this path, so the modal dialog stays open for
                // correction.
                return;
            }
            UpdateBCCSettingsStruct();
            DialogResult = DialogResult.OK;
            canClose = true;
            this.Close();
        }

        /// <summary>
        /// Suppresses every key except the digits 0 to 9 and backspace (character 8); with
        /// MaxLength 2 this keeps typed input to two digits.
        /// </summary>
        private void txtCalculateStartPostion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// Shows the dialog for BccData and returns whether OK was accepted; on success the rebuilt
        /// operand is available from OperandData.
        /// </summary>
        public bool SetData(string BccData)
        {
            SetupWindow(BccData);
            ShowDialog();
            if (canClose)
            {
                string operand;
                string calcType;
                string convType;
                string digit;
                // The operand's type letter comes from the combo index. Both ModBus entries give
                // "M" and are told apart by the conversion letter, which the combo handler forces
                // to "A" for ASCII and "-" for RTU.
                int calculatType = cbxCalculateType.SelectedIndex;
                switch (calculatType)
                {
                    case XOR:
                        calcType = "X";
                        break;

                    case ADD:
                        calcType = "A";
                        break;

                    case ADD_C:
                        calcType = "C";
                        break;

                    case MOD_A:
                        calcType = "M";
                        break;

                    case MOD_R:
                        calcType = "M";
                        break;

                    default:
                        calcType = "A";
                        break;
                }
                if (rdbBinaryToAscii.Checked)
                {
                    convType = "A";
                }
                else
                {
                    convType = "-";
                }
                if (rdbOne.Checked)
                {
                    digit = "1";
                }
                else
                {
                    digit = "2";
                }
                // The start position is reused here through calculatType and padded to two digits;
                // for example XOR, binary-to-ASCII, one digit and start 3 give "[BCC XA1 03]".
                calculatType = Convert.ToInt32(txtCalculateStartPostion.Text);
                operand = calculatType.ToString("00");

                BccData = "[BCC " + calcType + convType + digit + " " + operand + "]";
                this.bccData = BccData;
            }
            return canClose;
        }

        /// <summary>
        /// For non-Slim PLC types, adds the extra calculation types and selects XOR, one digit and
        /// binary-to-ASCII; for SlimNV and SlimNVRTU it changes nothing.
        /// </summary>
        public void SetupWindowDefault()
        {
            if (GlobalFunctions.PLCType != EnumPLCTypes.SlimNV && GlobalFunctions.PLCType != EnumPLCTypes.SlimNVRTU)
            {
                this.cbxCalculateType.Items.Add(xmlResourceManager.GetMLString("IDS_ADD_TWOS_COMPLEMENT"));
                this.cbxCalculateType.Items.Add(xmlResourceManager.GetMLString("IDS_MODBUS_ASCII"));
                this.cbxCalculateType.Items.Add(xmlResourceManager.GetMLString("IDS_MODBUS_RTU"));
                txtCalculateStartPostion.Text = "01";
                cbxCalculateType.SelectedIndex = 0;
                rdbOne.Checked = rdbBinaryToAscii.Checked = true;
            }
        }
        /// <summary>
        /// Resets the controls to their defaults, then parses bccData by fixed position: character
        /// 5 is the type, 6 is the conversion, 7 is the digit count and 9 to 10 are the start
        /// position. Twelve characters is the minimum length of "[BCC XA1 01]".
        /// </summary>
        private void SetupWindow(string bccData)
        {
            // SlimNV types keep only XOR and ADD, so the list has two items.
            if (GlobalFunctions.PLCType != EnumPLCTypes.SlimNV && GlobalFunctions.PLCType != EnumPLCTypes.SlimNVRTU)
            {
                this.cbxCalculateType.Items.Add(xmlResourceManager.GetMLString("IDS_ADD_TWOS_COMPLEMENT"));
                this.cbxCalculateType.Items.Add(xmlResourceManager.GetMLString("IDS_MODBUS_ASCII"));
                this.cbxCalculateType.Items.Add(xmlResourceManager.GetMLString("IDS_MODBUS_RTU"));
            }
            txtCalculateStartPostion.Text = "01";
            cbxCalculateType.SelectedIndex = 0;
            rdbBinaryToAscii.Checked = true;
            rdbNone.Checked = false;

            rdbOne.Checked = true;
            rdbTwo.Checked = false;

            if ((bccData != string.Empty) && (bccData.Length >= 12))
            {
                txtCalculateStartPostion.Text = bccData.Substring(9, 2);

                switch (bccData[5])
                {
                    case 'X':
                        cbxCalculateType.SelectedIndex = XOR;
                        break;

                    case 'A':
                        cbxCalculateType.SelectedIndex = ADD;
                       
                        break;

                    case 'C':
                        // If the stored type is not in the shorter list, the selection falls back
                        // to XOR (index 0).
                        if (this.cbxCalculateType.Items.Count > 2)
                        {
                            cbxCalculateType.SelectedIndex = ADD_C;
                        }
                        else
                        {
                            cbxCalculateType.SelectedIndex = 0;
                        }
                        break;

                    case 'M':
                        // For "M" the conversion letter picks the variant: "A" means ModBus ASCII,
                        // anything else means ModBus RTU.
                        if (bccData[6] == 'A')
                        {
                            if (this.cbxCalculateType.Items.Count > 3)
                            {
                                cbxCalculateType.SelectedIndex = MOD_A;
                            }
                            else
                            {
                                cbxCalculateType.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            if (this.cbxCalculateType.Items.Count > 4)
                            {
                                cbxCalculateType.SelectedIndex = MOD_R;
                            }
                            else
                            {
                                cbxCalculateType.SelectedIndex = 0;
                            }
                        }

                        break;

                    default:
                        cbxCalculateType.SelectedIndex = XOR;
                        break;
                }

                // This runs after the type is selected, so the choice set here overrides what the
                // combo handler forced for ModBus entries; for example "[BCC M-2 01]" selects RTU
                // and then checks No Conversion.
                switch (bccData[6])
                {
                    case '-':
                        rdbBinaryToAscii.Checked = false;
                        rdbNone.Checked = true;
                        break;

                    case 'A':
                        rdbBinaryToAscii.Checked = true;
                        rdbNone.Checked = false;
                        break;

                    default:
                        rdbBinaryToAscii.Checked = true;
                        rdbNone.Checked = false;
                        break;
                }

                switch (bccData[7])
                {
                    case '1':
                        rdbOne.Checked = true;
                        rdbTwo.Checked = false;
                        break;

                    case '2':
                        rdbOne.Checked = false;
                        rdbTwo.Checked = true;
                        break;

                    default:
                        rdbOne.Checked = true;
                        rdbTwo.Checked = false;
                        break;
                }
            }
        }
        /// <summary>
        /// ModBus ASCII (index 3) forces binary-to-ASCII with two digits and ModBus RTU (index 4)
        /// forces no conversion with two digits, disabling all four radios. Any other index
        /// re-enables them but keeps their current checks.
        /// </summary>
        private void cbxCalculateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxCalculateType.SelectedIndex == 3)
            {
                rdbBinaryToAscii.Enabled = false;
                rdbNone.Enabled = false;
                rdbOne.Enabled = false;
                rdbTwo.Enabled = false;
                rdbBinaryToAscii.Checked = true;
                rdbNone.Checked = false;
                rdbOne.Checked = false;
                rdbTwo.Checked = true;
            }
            else if (cbxCalculateType.SelectedIndex == 4)
            {
                rdbBinaryToAscii.Enabled = false;
                rdbNone.Enabled = false;
                rdbOne.Enabled = false;
                rdbTwo.Enabled = false;
                rdbBinaryToAscii.Checked = false;
                rdbNone.Checked = true;
                rdbOne.Checked = false;
                rdbTwo.Checked = true;
            }
            else
            {
                rdbBinaryToAscii.Enabled = true;
                rdbNone.Enabled = true;
                rdbOne.Enabled = true;
                rdbTwo.Enabled = true;
            }
        }
        /// <summary>
        /// The designer sets btnCancel's DialogResult to Cancel, so the form closes; clearing
        /// canClose makes SetData return false.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.canClose = false;
        }
        #endregion Methods

        #region Properies

        /// <summary>
        /// Holds the operand string that SetData builds after a successful OK; Cancel leaves it
        /// unchanged.
        /// </summary>
        public string OperandData
        {
            get
            {
                return bccData;
            }
            set
            {
                bccData = value;
            }
        }

        /// <summary>
        /// Reflects the values from the last accepted OK, or the constructor defaults if OK was
        /// never accepted.
        /// </summary>
        public BCCSettings BccSettings
        {
            get
            {
                return bccSettings;
            }
            set
            {
                bccSettings = value;
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. AcceptButton maps Enter to btnOk_Click and CancelButton maps Escape
        /// to btnCancel. The "TXT=" tags sit on the controls that MultiLanguage.UpdateStrings
        /// receives in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdbTwo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbOne = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbNone = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbBinaryToAscii = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCaluclateStartPosition = new DevComponents.DotNetBar.LabelX();
            this.lblCalculateType = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.gbxConversionType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbxDigits = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbxCalculateType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.txtCalculateStartPostion = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.gbxConversionType.SuspendLayout();
            this.gbxDigits.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbTwo
            // 
            this.rdbTwo.AutoSize = true;
            this.rdbTwo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbTwo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbTwo.Location = new System.Drawing.Point(10, 36);
            this.rdbTwo.Name = "rdbTwo";
            this.rdbTwo.Size = new System.Drawing.Size(32, 17);
            this.rdbTwo.TabIndex = 123;
            this.rdbTwo.Tag = "TXT=2_0;";
            this.rdbTwo.Text = "2";
            // 
            // rdbOne
            // 
            this.rdbOne.AutoSize = true;
            this.rdbOne.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbOne.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbOne.Location = new System.Drawing.Point(10, 10);
            this.rdbOne.Name = "rdbOne";
            this.rdbOne.Size = new System.Drawing.Size(32, 17);
            this.rdbOne.TabIndex = 122;
            this.rdbOne.Tag = "TXT=1_0;";
            this.rdbOne.Text = "1";
            // 
            // rdbNone
            // 
            this.rdbNone.AutoSize = true;
            this.rdbNone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbNone.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbNone.Location = new System.Drawing.Point(9, 36);
            this.rdbNone.Name = "rdbNone";
            this.rdbNone.Size = new System.Drawing.Size(98, 17);
            this.rdbNone.TabIndex = 26;
            this.rdbNone.Tag = "TXT=NONE_1;";
            this.rdbNone.Text = "No Conversion";
            // 
            // rdbBinaryToAscii
            // 
            this.rdbBinaryToAscii.AutoSize = true;
            this.rdbBinaryToAscii.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbBinaryToAscii.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbBinaryToAscii.Location = new System.Drawing.Point(9, 10);
            this.rdbBinaryToAscii.Name = "rdbBinaryToAscii";
            this.rdbBinaryToAscii.Size = new System.Drawing.Size(106, 17);
            this.rdbBinaryToAscii.TabIndex = 0;
            this.rdbBinaryToAscii.Tag = "TXT=BIN_TO_ASCII_0;";
            this.rdbBinaryToAscii.Text = "Binary to ASCII";
            // 
            // lblCaluclateStartPosition
            // 
            this.lblCaluclateStartPosition.AutoSize = true;
            this.lblCaluclateStartPosition.BackColor = System.Drawing.SystemColors.Control;
            this.lblCaluclateStartPosition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCaluclateStartPosition.Location = new System.Drawing.Point(12, 9);
            this.lblCaluclateStartPosition.Name = "lblCaluclateStartPosition";
            this.lblCaluclateStartPosition.Size = new System.Drawing.Size(73, 17);
            this.lblCaluclateStartPosition.TabIndex = 120;
            this.lblCaluclateStartPosition.Tag = "TXT=BCC_START_POSITION;";
            this.lblCaluclateStartPosition.Text = "Start Position";
            // 
            // lblCalculateType
            // 
            this.lblCalculateType.AutoSize = true;
            this.lblCalculateType.BackColor = System.Drawing.SystemColors.Control;
            this.lblCalculateType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCalculateType.Location = new System.Drawing.Point(166, 9);
            this.lblCalculateType.Name = "lblCalculateType";
            this.lblCalculateType.Size = new System.Drawing.Size(88, 17);
            this.lblCalculateType.TabIndex = 121;
            this.lblCalculateType.Tag = "TXT=CALCULATION_TYPE;";
            this.lblCalculateType.Text = "Calculation Type";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(207, 151);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 123;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(121, 151);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 122;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gbxConversionType
            // 
            this.gbxConversionType.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxConversionType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxConversionType.Controls.Add(this.rdbNone);
            this.gbxConversionType.Controls.Add(this.rdbBinaryToAscii);
            this.gbxConversionType.DrawTitleBox = false;
            this.gbxConversionType.Location = new System.Drawing.Point(12, 57);
            this.gbxConversionType.Name = "gbxConversionType";
            this.gbxConversionType.Size = new System.Drawing.Size(150, 84);
            this.gbxConversionType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxConversionType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxConversionType.Style.BackColorGradientAngle = 90;
            this.gbxConversionType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxConversionType.Style.BorderBottomWidth = 1;
            this.gbxConversionType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxConversionType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxConversionType.Style.BorderLeftWidth = 1;
            this.gbxConversionType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxConversionType.Style.BorderRightWidth = 1;
            this.gbxConversionType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxConversionType.Style.BorderTopWidth = 1;
            this.gbxConversionType.Style.CornerDiameter = 4;
            this.gbxConversionType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxConversionType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxConversionType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxConversionType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxConversionType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxConversionType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxConversionType.TabIndex = 6;
            this.gbxConversionType.Tag = "TXT=CONVERSION_TYPE_0;";
            this.gbxConversionType.Text = "Conversion Type";
            // 
            // gbxDigits
            // 
            this.gbxDigits.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxDigits.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxDigits.Controls.Add(this.rdbTwo);
            this.gbxDigits.Controls.Add(this.rdbOne);
            this.gbxDigits.DrawTitleBox = false;
            this.gbxDigits.Location = new System.Drawing.Point(222, 57);
            this.gbxDigits.Name = "gbxDigits";
            this.gbxDigits.Size = new System.Drawing.Size(65, 84);
            this.gbxDigits.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxDigits.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxDigits.Style.BackColorGradientAngle = 90;
            this.gbxDigits.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxDigits.Style.BorderBottomWidth = 1;
            this.gbxDigits.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxDigits.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxDigits.Style.BorderLeftWidth = 1;
            this.gbxDigits.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxDigits.Style.BorderRightWidth = 1;
            this.gbxDigits.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxDigits.Style.BorderTopWidth = 1;
            this.gbxDigits.Style.CornerDiameter = 4;
            this.gbxDigits.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxDigits.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxDigits.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxDigits.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxDigits.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxDigits.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxDigits.TabIndex = 5;
            this.gbxDigits.Tag = "TXT=DIGITS_0;";
            this.gbxDigits.Text = "Digits";
            // 
            // cbxCalculateType
            // 
            this.cbxCalculateType.DisplayMember = "Text";
            this.cbxCalculateType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxCalculateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCalculateType.FormattingEnabled = true;
            this.cbxCalculateType.ItemHeight = 15;
            this.cbxCalculateType.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
            this.cbxCalculateType.Location = new System.Drawing.Point(166, 25);
            this.cbxCalculateType.Name = "cbxCalculateType";
            this.cbxCalculateType.Size = new System.Drawing.Size(121, 21);
            this.cbxCalculateType.TabIndex = 3;
            this.cbxCalculateType.SelectedIndexChanged += new System.EventHandler(this.cbxCalculateType_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "XOR";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "ADD";
            // 
            // txtCalculateStartPostion
            // 
            this.txtCalculateStartPostion.Border.Class = "TextBoxBorder";
            this.txtCalculateStartPostion.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCalculateStartPostion.Location = new System.Drawing.Point(15, 25);
            this.txtCalculateStartPostion.MaxLength = 2;
            this.txtCalculateStartPostion.Name = "txtCalculateStartPostion";
            this.txtCalculateStartPostion.Size = new System.Drawing.Size(31, 21);
            this.txtCalculateStartPostion.TabIndex = 1;
            this.txtCalculateStartPostion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCalculateStartPostion_KeyPress);
            // 
            // BCC
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 184);
            this.Controls.Add(this.txtCalculateStartPostion);
            this.Controls.Add(this.cbxCalculateType);
            this.Controls.Add(this.gbxDigits);
            this.Controls.Add(this.gbxConversionType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblCalculateType);
            this.Controls.Add(this.lblCaluclateStartPosition);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BCC";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=BCC_0;";
            this.Text = "BCC";
            this.gbxConversionType.ResumeLayout(false);
            this.gbxConversionType.PerformLayout();
            this.gbxDigits.ResumeLayout(false);
            this.gbxDigits.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
