/*
 * Edits an embedded data block that places a data register value into email text. The constructor
 * fills both combo boxes, then copies the block's type, conversion, register number, digits and
 * repeat count into the controls. Load hides the repeat input when the dialog is opened from an
 * email attachment and narrows the register range by PLC model. When the dialog closes with OK,
 * the chosen index is mapped back to a data type, the last register the block would span is
 * checked against the PLC range, and either closing is cancelled or a new block is stored for
 * callers to read through DB.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using System.Collections.Generic;
using WindLDR.PLCCommunication;
using WindLDR.DataClasses;

namespace WindLDR.DialogManager
{
    public partial class EmailDeviceProperty  : Form
    {
        #region Private Properties
 
        /// <summary>
        /// Holds the block passed to the constructor until an OK close replaces it with a new
        /// instance, so callers should read DB only after the dialog returns OK.
        /// </summary>
        private IEmbededDataBlock dataBlock;
        /// <summary>
        /// Read in the Load handler, so it must be set after construction and before the form is
        /// shown.
        /// </summary>
        bool isDialogOpenedFromEmailAttachment = false;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        # endregion

        # region Public Properties
        public IEmbededDataBlock DB
        {
            get
            {
                return dataBlock;
            }
        }

        public bool IsDialogOpenedFromEmailAttachment
        {
            get
            {
                return isDialogOpenedFromEmailAttachment;
            }
            set
            {
                isDialogOpenedFromEmailAttachment = value;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public EmailDeviceProperty(IEmbededDataBlock dataBlock)
        {
            InitializeComponent();
            // Both combos must be filled before the switches below set SelectedIndex, or those
            // indexes would be out of range.
            FillConversionCombo();
            FillDataTypeCombo();
            MultiLanguage.Default.UpdateStrings(this);

            this.dataBlock = dataBlock;

            // Optional controls start hidden and each case shows only what its type uses. Setting
            // SelectedIndex to 0 raises no change event, because FillDataTypeCombo already left it
            // at 0, so Word relies on the explicit visibility set here.
            cmbConversionType.Visible = false;
            lblConversionType.Visible = false;
            nudDigits.Visible = false;
            lblDigits.Visible = false;
            switch (dataBlock.Type)
            {
                case EnumEmailTextDataType.IEEE32:
                    cmbDataType.SelectedIndex = 2;
                    cmbConversionType.Visible = true;
                    lblConversionType.Visible = true;
                    break;
                case EnumEmailTextDataType.IntegerBinary:
                    cmbDataType.SelectedIndex = 1;
                    break;
                case EnumEmailTextDataType.IEEE64:
                    cmbDataType.SelectedIndex = 3;
                    break;
                case EnumEmailTextDataType.SingleFloat:
                    cmbDataType.SelectedIndex = 4;
                    nudDigits.Visible = true;
                    lblDigits.Visible = true;
                    break;
                case EnumEmailTextDataType.StringASCII:
                    // Index 5 exists only when FillDataTypeCombo added the String entry, which it
                    // does only for FC6A PLC types.
                    cmbDataType.SelectedIndex = 5;
                    nudRepeat.MaxValue = 512;
                    break;
                case EnumEmailTextDataType.Unsigned16Bit:
                    cmbDataType.SelectedIndex = 0;
                    cmbConversionType.Visible = true;
                    lblConversionType.Visible = true;
                    break;
            }

            // Any conversion type other than hexadecimal selects Decimal at index 1.
            switch (dataBlock.ConvertType)
            {
                case EnumEmailTextDRConversionType.DecimalToHexadecimalConversion:
                    cmbConversionType.SelectedIndex = 0;
                    break;
                case EnumEmailTextDRConversionType.IDSDECIMAL:
                default:
                    cmbConversionType.SelectedIndex = 1;
                    break;
            }
            // The stored register is a letter followed by digits, for example "D0100";
            // Substring(1) drops the letter and int.Parse gives 100.
            nudDataRegisterNo.Value = int.Parse(dataBlock.DataRegister.Substring(1));
            nudDigits.Value = dataBlock.Digits;
            nudRepeat.Value = dataBlock.RepeatCount;
        }
        #endregion
   
        #region Control Events
        /// <summary>
        /// Resets every optional control and the repeat limit, then re-enables only what the new
        /// type uses: Word (0) and Double (2) show the conversion combo, Float (4) shows digits,
        /// and String raises the repeat limit from 31 to 512. String is recognised by its localized
        /// text rather than by index.
        /// </summary>
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbConversionType.Visible = false;
            lblConversionType.Visible = false;
            nudDigits.Visible = false;
            lblDigits.Visible = false;
            nudRepeat.MaxValue = 31;
            if (cmbDataType.SelectedIndex == 0 || cmbDataType.SelectedIndex == 2)
            {
                cmbConversionType.Visible = true;
                lblConversionType.Visible = true;
            }
            else if (cmbDataType.SelectedIndex == 4)
            {
                nudDigits.Visible = true;
                lblDigits.Visible = true;
            }
            else if(cmbDataType.Text == XMLResourceManager.Default.GetMLString("IDS_String", "String (S)"))
            {
                nudRepeat.MaxValue = 512;
            }
        }

        /// <summary>
        /// Hexadecimal must stay at index 0 and Decimal at index 1, because the constructor and the
        /// closing handler map conversion types by these positions.
        /// </summary>
        private void FillConversionCombo()
        {
            cmbConversionType.Items.Clear();
            ComboBoxItem hexadecimalItem = new ComboBoxItem();
            ComboBoxItem decimalItem = new ComboBoxItem();
            hexadecimalItem.Text = xmlResourceManager.GetMLString("HEXADECIMAL_0", "Hexadecimal");
            decimalItem.Text = xmlResourceManager.GetMLString("IDS_DECIMAL", "Decimal");
            cmbConversionType.Items.AddRange(new object[] { hexadecimalItem, decimalItem });
            cmbConversionType.SelectedIndex = 1;
        }

        /// <summary>
        /// The item order, Word, Integer, Double, Long, Float and then String, is the index mapping
        /// used by the constructor and the closing handler. String is added as a plain localized
        /// string rather than a ComboBoxItem.
        /// </summary>
        private void FillDataTypeCombo()
        {
            ComboBoxItem wordItem = new ComboBoxItem();
            ComboBoxItem integerItem = new ComboBoxItem();
            ComboBoxItem doubleItem = new ComboBoxItem();
            ComboBoxItem longItem = new ComboBoxItem();
            ComboBoxItem floatItem = new ComboBoxItem();

            wordItem.Text = xmlResourceManager.GetMLString("IDS_Word", "Word (W)");
            integerItem.Text = xmlResourceManager.GetMLString("IDS_Integer", "Integer (I)");
            doubleItem.Text = xmlResourceManager.GetMLString("IDS_Double", "Double (D)");
            longItem.Text = xmlResourceManager.GetMLString("IDS_Long", "Long (L)");
            floatItem.Text = xmlResourceManager.GetMLString("IDS_Float", "Float (F)");
            cmbDataType.Items.AddRange(new object[] { wordItem, integerItem, doubleItem, longItem, floatItem });
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                cmbDataType.Items.Add(XMLResourceManager.Default.GetMLString("IDS_String", "String (S)"));
            }
            cmbDataType.SelectedIndex = 0;
        }

        /// <summary>
        /// Hide the corresponding data type combobox item
        /// </summary>
        /// <param name="type"></param>
        public void HideDataTypeCombo(EnumEmailTextDataType type)
        {
            // Looks up the localized label for the given type and removes the combo item equal to
            // that label; types missing from the map are ignored.
            string mlStr;
            var dataTypeMLDict = new Dictionary<EnumEmailTextDataType, string> {
                { EnumEmailTextDataType.Unsigned16Bit, XMLResourceManager.Default.GetMLString("IDS_Word", "Word (W)") },
                { EnumEmailTextDataType.IntegerBinary, XMLResourceManager.Default.GetMLString("IDS_Integer", "Integer (I)") },
                { EnumEmailTextDataType.IEEE32, XMLResourceManager.Default.GetMLString("IDS_Double", "Double (D)") },
                { EnumEmailTextDataType.IEEE64, XMLResourceManager.Default.GetMLString("IDS_Long", "Long (L)") },
                { EnumEmailTextDataType.SingleFloat, XMLResourceManager.Default.GetMLString("IDS_Float", "Float (F)")},
                { EnumEmailTextDataType.StringASCII, XMLResourceManager.Default.GetMLString("IDS_String", "String (S)")}
            };
            if (dataTypeMLDict.TryGetValue(type, out mlStr))
            {
                cmbDataType.Items.Remove(mlStr);
            }
        }

        private void EmailDeviceProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close validates and rebuilds the block; any other close leaves dataBlock
            // unchanged.
            if (DialogResult == DialogResult.OK)
            {
                EnumEmailTextDataType datatype = EnumEmailTextDataType.Unsigned16Bit;

                // Reverses the index mapping used in the constructor; an unmatched index keeps the
                // Word default.
                switch (cmbDataType.SelectedIndex)
                {
                    case 0:
                        datatype = EnumEmailTextDataType.Unsigned16Bit;
                        break;
                    case 1:
                        datatype = EnumEmailTextDataType.IntegerBinary;
                        break;
                    case 2:
                        datatype = EnumEmailTextDataType.IEEE32;
                        break;
                    case 3:
                        datatype = EnumEmailTextDataType.IEEE64;
                        break;
                    case 4:
                        datatype = EnumEmailTextDataType.SingleFloat;
                        break;
                    case 5:
                        datatype = EnumEmailTextDataType.StringASCII;
                        break;
                }

                EnumEmailTextDRConversionType converttype = EnumEmailTextDRConversionType.IDSDECIMAL;
                // The conversion choice is read only while its combo is visible, which is for Word
                // and Double; every other type is saved as Decimal.
                if (cmbConversionType.Visible == true)
                {
                    switch (cmbConversionType.SelectedIndex)
                    {
                        case 0:
                            converttype = EnumEmailTextDRConversionType.DecimalToHexadecimalConversion;
                            break;

                        case 1:
                        default:
                            converttype = EnumEmailTextDRConversionType.IDSDECIMAL;
                            break;
                    }
                }

                // Computes the last register the block occupies so the whole span is checked.
                // Double, Long and Float use two registers per value: D0100 as Double with repeat
                // 3 adds 3*2-1 = 5 and checks D0105, while Word with repeat 3 adds 2 and checks
                // D0102. The "0000" format pads 12 to "0012" and keeps every digit of larger
                // numbers.
                string dataRegister = "D" + nudDataRegisterNo.Value.ToString("0000");
                uint incrementValue = 0;
                switch (datatype)
                {
                    case EnumEmailTextDataType.IEEE32:
                    case EnumEmailTextDataType.IEEE64:
                    case EnumEmailTextDataType.SingleFloat:
                        incrementValue = (uint)(nudRepeat.Value * 2 - 1);
                        break;
                    default:
                        incrementValue = (uint)(nudRepeat.Value - 1);
                        break;
                }

                dataRegister = GlobalFunctions.IncrementOperand(dataRegister, incrementValue);
                // A result other than 1 shows the starting register in the error message and sets
                // e.Cancel, so the dialog stays open for correction.
                if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref dataRegister) != 1)
                {
                    string message = xmlResourceManager.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC");
                    MessageBox.Show(String.Format(message, "D" + nudDataRegisterNo.Value.ToString("0000")), xmlResourceManager.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }

                // The saved block keeps the starting register, not the incremented end register
                // used for validation.
                string drNo = "D" + nudDataRegisterNo.Value.ToString("0000");
                // When the digits input is hidden (any type except Float), 7 is stored, which is
                // the control's default and maximum.
                int digits = nudDigits.Visible ? nudDigits.Value : 7;
                dataBlock = new EmbededDataBlock(drNo, datatype, nudRepeat.Value, digits, converttype);
            }
        }

        private void EmailDeviceProperty_Load(object sender, EventArgs e)
        {
            // Hiding the repeat input does not reset it, so its value is still saved on close.
            lblRepeat.Visible = nudRepeat.Visible = !IsDialogOpenedFromEmailAttachment;
            
            // Sets the register limit per PLC model; models not listed keep the designer maximum
            // of 269999.
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A_S4_AC:
                case EnumPLCTypes.FC6A_S8_AC:
                case EnumPLCTypes.FC6A_M16_AC:
                case EnumPLCTypes.FC6A_N40_AC:
                    nudDataRegisterNo.MaxValue = 55999;
                    break;
                case EnumPLCTypes.FC6A_S16_AC:
                case EnumPLCTypes.FC6A_S32_AC:
                    nudDataRegisterNo.MaxValue = 269999;
                    break;
                case EnumPLCTypes.FC6A_S20_AC:
                    nudDataRegisterNo.MaxValue = 49999;
                    break;
            }
        }
        #endregion

    }
}
