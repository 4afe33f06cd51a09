/*
 * Shows one entry of the program's operand data backup list as an editable grid of operand values,
 * and can save it back, read it from or write it to the controller, or export and import it as
 * CSV. The constructor first loads the caption strings, then builds the list of offered operand
 * types from the controller's ranges. It fills the combo boxes while their change handlers are
 * detached, puts the start and end numbers in place and loads the stored values into the device
 * memory; the Load handler then builds the grid and attaches the handlers again. Cells get their
 * values from the device memory through CellValueNeeded, and typed values go back into it through
 * CellValidating. Every button first collects the dialog's settings and values into a backup
 * object through SaveOperandData; reads and imports come back into the controls through
 * SetDialogControls and set isModified, which decides whether closing asks before discarding
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using System.ComponentModel;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using FBCommonInterfaces;
using global::CommonInterfaces;
using TCE.ICore;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    public partial class OperandDataEditDialog : Form
    {

        /// <summary>
        /// The entry of program.LstOperandDataBackup chosen by the constructor's index; only the
        /// Save button writes into this object, while the other buttons collect into new objects.
        /// </summary>
        IOperandDataBackup operandDataBackup;
        /// <summary>
        /// Only one of ladder and circuitDiagram is set by the constructor, depending on
        /// GlobalFunctions.IsFBDProgram(); the other stays null.
        /// </summary>
        ILadder ladder = null;
        ICircuitDiagram circuitDiagram = null;
        IPlc plc;
        TagRangeList tagRangeList;
        /// <summary>
        /// Filled by InitializeOperandList; combo box positions map onto this array, shifted when
        /// the data register type is split into several combo items.
        /// </summary>
        EnumOperandTypes[] validOperandTypes;
        IProtocol protocol = null;
        /// <summary>
        /// Parallel to the items of cmbMonitorType: GetCurrentDataType turns the selected combo
        /// index into a type by indexing this list, so both are refilled together in
        /// InitDataTypesComboBox.
        /// </summary>
        List<EnumMonitorDataType> validDataTypes = new List<EnumMonitorDataType>();
        /// <summary>
        /// Set after a read from the controller or a CSV import and cleared at the end of the Load
        /// handler; FormClosing asks before discarding only while it is true.
        /// </summary>
        private bool isModified = false;
        /// <summary>
        /// When true, the constructor disables the Read from PLC and Write to PLC buttons.
        /// </summary>
        private bool fromDownload = false;
        private DataGridViewCell dgCellTemplate = new DataGridViewTextBoxCell();
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        String captionComment = String.Empty;
        String captionCurrentValue = String.Empty;
        String strDEC = String.Empty;
        String strHEX = String.Empty;
        private ISymbolTable symbolTable;
        private bool isBinFinalColHex = true;

        private int operandBackupDataIndex = 0;

        /// <summary>
        /// Holds the values the grid shows; loaded by SetDeviceMemory in the constructor and read
        /// by CellValueNeeded.
        /// </summary>
        OperandBackupDeviceMemory deviceMemory = new OperandBackupDeviceMemory();
        TagValidator tagValidator = TagValidator.Instance;
        /// <summary>
        /// Text of the cell when editing began; CellValidating compares against it so that leaving
        /// a cell with unchanged text writes nothing.
        /// </summary>
        String orgValue = String.Empty;
        /// <summary>
        /// Computed once per dialog, before the constructor body runs, by the static
        /// GetNumberOfDataRegisterType.
        /// </summary>
        private int dataRegistersNum = GetNumberOfDataRegisterType();
        /// <summary>
        /// Combo box position of the second data register item in multiple-range mode; items at or
        /// after it sit one position past their validOperandTypes index, which
        /// GetCurrentOperandType and the constructor undo by subtracting one.
        /// </summary>
        private int indexOfExtraAddedDRItem;

        /// <summary>
        /// Display names loaded by InitializeResourceStrings; GetCurrentOperandType identifies the
        /// selected data register item by comparing against these strings, so its result depends on
        /// their text.
        /// </summary>
        String TimerCurrent = String.Empty;
        String TimerPreset = String.Empty;
        String CounterCurrent = String.Empty;
        String CounterPreset = String.Empty;

        String ShiftRegister = String.Empty;
        String DataRegister = String.Empty;
        String LowerDataRegister = String.Empty;
        String MiddleDataRegister = String.Empty;
        String UpperDataRegister = String.Empty;
        String AsiDataRegister = String.Empty;
        String SpecialDataRegister = String.Empty;
        String ExtendedDataRegister = String.Empty;
        String ExtraDataRegister = String.Empty;
        String NonRetentiveDataRegister = String.Empty;


        /// <summary>
        /// Asked anew on each read; the combo box layout and the index mapping in
        /// GetCurrentOperandType branch on it.
        /// </summary>
        protected bool IsPLCHavingMultipleRanges
        {
            get
            {

                return PLCTypeDependentFunctionality.Instance.IsPLCHavingMultipleDataRegisterRange();
            }
        }

        /// <summary>
        /// Checked after IsPLCHavingMultipleRanges in InitDeviceListComboBox and
        /// GetCurrentOperandType, so when both are true the multiple-range layout is used there.
        /// </summary>
        protected bool IsPLCHavingTripleDataRegisterRanges
        {
            get
            {

                return PLCTypeDependentFunctionality.Instance.IsPLCHavingTripleRangeDataRegister();
            }
        }


        /// <summary>
        /// The order of the steps matters: the resource strings must exist before the combo box
        /// gets its item texts, and validOperandTypes must be filled before InitDeviceListComboBox
        /// and GetCurrentOperandType index into it.
        /// </summary>
        public OperandDataEditDialog(String dataName, int index, global::CommonInterfaces.IProgramEditor program, bool fromDownload, ISymbolTable symbolTable, bool isEnabled)
        {

            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);
            InitializeResourceStrings();

            // An empty or null name is replaced by the program's default backup name, which
            // becomes the window caption and the title of the discard prompt.
            if (String.IsNullOrEmpty(dataName))
                dataName = program.GetDefaultOperandBackupName();

            this.Text = dataName;

            if (GlobalFunctions.IsFBDProgram())
                circuitDiagram = (ICircuitDiagram)program;
            else
                ladder = (ILadder)program;

            operandBackupDataIndex = index;
            // index must lie within program.LstOperandDataBackup; the dialog edits that entry.
            operandDataBackup = program.LstOperandDataBackup[index];
            plc = program.GetPlc();
            this.fromDownload = fromDownload;
            this.symbolTable = symbolTable;

            if (fromDownload)
            {
                btnReadFromPLC.Enabled = false;
                btnWriteToPLC.Enabled = false;
            }

            InitializeOperandList();

            tagRangeList = dialogManager.GlobalConfigurationManager.GetTagRange();

            // Handlers are detached so that filling the combo boxes and text boxes below does not
            // run the change handlers on a half-built dialog; the Load handler attaches them
            // again.
            DisableUIEvents();

            InitDeviceListComboBox(operandDataBackup.OperandType);

            // In triple-range mode GetCurrentOperandType already maps the three data register
            // items back onto their types.
            if (IsPLCHavingTripleDataRegisterRanges)
                InitDataTypesComboBox(GetCurrentOperandType(), operandDataBackup.DataType);
            else
            {
                // In multiple-range mode the upper data register item sits one past the end of
                // validOperandTypes; for example with validOperandTypes {DataRegister} the items
                // are lower (0) and upper (1), and selecting 1 falls back to validOperandTypes[0].
                if (cmbOperandType.SelectedIndex > validOperandTypes.Length - 1)
                    InitDataTypesComboBox(validOperandTypes[validOperandTypes.Length - 1], operandDataBackup.DataType);
                else
                    InitDataTypesComboBox(GetCurrentOperandType(), operandDataBackup.DataType);
            }

            // The bit operand monitor type combo box starts on the hex entry.
            InitMonitorTypeForBitOperandComboBox(strHEX);

            // When enabled, the stored start and end numbers are shown; otherwise the boxes show
            // the first range the controller reports for the selected operand type.
            if (isEnabled)
            {
                txtStartNo.Text = operandDataBackup.StartNumber.ToString();
                txtEndNo.Text = operandDataBackup.EndNumber.ToString();
            }
            else
            {
                List<int> startAddresses = new List<int>();
                List<int> endAddresses = new List<int>();

                // An item at or past indexOfExtraAddedDRItem is one position past its type in
                // validOperandTypes, hence the minus one.
                if (IsPLCHavingMultipleRanges && cmbOperandType.SelectedIndex >= indexOfExtraAddedDRItem)
                {
                    tagValidator.GetPLCTagRange(validOperandTypes[cmbOperandType.SelectedIndex - 1],
                                    ref startAddresses, ref endAddresses);

                }
                else
                {

                    tagValidator.GetPLCTagRange(GetCurrentOperandType(),
                                                                   ref startAddresses, ref endAddresses);
                }

                // A type with no reported range shows 0 in both boxes instead of failing on an
                // empty list.
                if (endAddresses.Count <= 0)
                {
                    endAddresses.Add(0);
                }
                if (startAddresses.Count <= 0)
                {
                    startAddresses.Add(0);
                }
                txtStartNo.Text = startAddresses[0].ToString();

                txtEndNo.Text = endAddresses[0].ToString();
            }

            chkComment.Checked = false;

            // The device memory is loaded with the stored type, numbers and values, independent of
            // what the text boxes were set to above.
            SetDeviceMemory(operandDataBackup.OperandType, operandDataBackup.DataType,
                operandDataBackup.StartNumber, operandDataBackup.EndNumber, operandDataBackup.BackupData);

        }

        /// <summary>
        /// Removing a handler that is not attached has no effect, so this is harmless when called
        /// before any handler is attached.
        /// </summary>
        private void DisableUIEvents()
        {
            this.txtStartNo.Leave -= new System.EventHandler(this.txtOperandNumber_Leave);
            this.txtStartNo.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            this.txtEndNo.Leave -= new System.EventHandler(this.txtOperandNumber_Leave);
            this.txtEndNo.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            this.cmbOperandType.SelectedIndexChanged -= new System.EventHandler(this.cmbOperandType_SelectedIndexChanged);
            this.cmbMonitorType.SelectedIndexChanged -= new System.EventHandler(this.cmbMonitorType_SelectedIndexChanged);
            this.cmbMonitorTypeForBitOperand.SelectedIndexChanged -= new System.EventHandler(this.cmbMonitorTypeForBitOperand_SelectedIndexChanged);
        }

        /// <summary>
        /// Each call adds every handler once more, so calling this twice without DisableUIEvents in
        /// between would make each handler run twice per event.
        /// </summary>
        private void EnableUIEvents()
        {
            this.txtStartNo.Leave += new System.EventHandler(this.txtOperandNumber_Leave);
            this.txtStartNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            this.txtEndNo.Leave += new System.EventHandler(this.txtOperandNumber_Leave);
            this.txtEndNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            this.cmbOperandType.SelectedIndexChanged += new System.EventHandler(this.cmbOperandType_SelectedIndexChanged);
            this.cmbMonitorType.SelectedIndexChanged += new System.EventHandler(this.cmbMonitorType_SelectedIndexChanged);
            this.cmbMonitorTypeForBitOperand.SelectedIndexChanged += new System.EventHandler(this.cmbMonitorTypeForBitOperand_SelectedIndexChanged);
        }
        private void InitializeResourceStrings()
        {
            captionComment = xmlResourceManager.GetMLString("COMMENT_0");
            captionCurrentValue = xmlResourceManager.GetMLString("CURRENT_VALUE_0");
            strHEX = xmlResourceManager.GetMLString("HEX_0");
            strDEC = xmlResourceManager.GetMLString("DEC_0");

            TimerCurrent = xmlResourceManager.GetMLString("IDS_TIMER_CURRENT");
            TimerPreset = xmlResourceManager.GetMLString("IDS_TIMER_PRESET");
            CounterCurrent = xmlResourceManager.GetMLString("IDS_COUNTER_CURRENT");
            CounterPreset = xmlResourceManager.GetMLString("IDS_COUNTER_PRESET");
            ShiftRegister = xmlResourceManager.GetMLString("IDS_RDEV");
            DataRegister = xmlResourceManager.GetMLString("IDS_DDEV");
            LowerDataRegister = xmlResourceManager.GetMLString("IDS_DDEV_LOWER");
            MiddleDataRegister = xmlResourceManager.GetMLString("IDS_DDEV_MIDDLE");

            // The upper data register item gets a different caption in triple-range mode than in
            // multiple-range mode.
            if (IsPLCHavingTripleDataRegisterRanges)
                UpperDataRegister = xmlResourceManager.GetMLString("IDS_DDEV_UPPER_1");
            else
                UpperDataRegister = xmlResourceManager.GetMLString("IDS_DDEV_UPPER");

            AsiDataRegister = xmlResourceManager.GetMLString("IDS_D_ASI_DEV");
            SpecialDataRegister = xmlResourceManager.GetMLString("IDS_D_SPECIAL_DEV");
            ExtendedDataRegister = xmlResourceManager.GetMLString("IDS_D_EXPANSION_DEV");
            ExtraDataRegister = xmlResourceManager.GetMLString("IDS_D_EXTRA_DEV");
            NonRetentiveDataRegister = xmlResourceManager.GetMLString("IDS_D_NON_RETENTIVE_DEV");
        }

        /// <summary>
        /// Builds the operand type items from validOperandTypes and selects the one matching the
        /// stored operand type; counter tracks the combo position of the next item, so it rises by
        /// two for a split into two data register items and by three for a split into three.
        /// </summary>
        private void InitDeviceListComboBox(EnumOperandTypes operandType)
        {
            int selectedIndex = -1;
            int counter = 0;
            cmbOperandType.Items.Clear();

            // For default operand to D operand
            if (operandType == EnumOperandTypes.DefaultOperand)
                operandType = EnumOperandTypes.DataRegister;

            int validOpTypesLength = validOperandTypes.Length;
            for (int i = 0; i < validOpTypesLength; i++)
            {
                // Multiple-range mode wins over triple-range mode if both report true. Example:
                // stored start 8000 on a data register selects the upper item (counter + 1), start
                // 7999 the lower one.
                if (IsPLCHavingMultipleRanges && validOperandTypes[i] == EnumOperandTypes.DataRegister)
                {
                    cmbOperandType.Items.Add(LowerDataRegister);
                    cmbOperandType.Items.Add(UpperDataRegister);
                    indexOfExtraAddedDRItem = i + 1;
                    if (validOperandTypes[i] == operandType)
                    {
                        if (operandDataBackup.StartNumber > 7999)
                        {
                            selectedIndex = counter + 1;
                        }
                        else
                            selectedIndex = counter;
                    }
                    counter++;

                }
                else if (IsPLCHavingTripleDataRegisterRanges && validOperandTypes[i] == EnumOperandTypes.DataRegister)
                {
                    cmbOperandType.Items.Add(LowerDataRegister);
                    cmbOperandType.Items.Add(MiddleDataRegister);
                    cmbOperandType.Items.Add(UpperDataRegister);

                    // A stored non-retentive register type also matches here, and the start number
                    // alone picks the item: 70000 or more selects upper, 10000 to 69999 middle,
                    // anything lower the lower item.
                    if (validOperandTypes[i] == operandType || EnumOperandTypes.NonRetentiveRegister == operandType)
                    {
                        if (operandDataBackup.StartNumber >= 70000)
                            selectedIndex = cmbOperandType.Items.IndexOf(UpperDataRegister);
                        else if (operandDataBackup.StartNumber >= 10000)
                            selectedIndex = cmbOperandType.Items.IndexOf(MiddleDataRegister);
                        else
                            selectedIndex = cmbOperandType.Items.IndexOf(LowerDataRegister);
                    }
                    counter += 2;
                }
                else
                {
                    cmbOperandType.Items.Add(GetOprandTypeAsString(validOperandTypes[i]));
                    if (validOperandTypes[i] == operandType)
                    {
                        selectedIndex = counter;
                    }
                }
                counter++;
            }

            // When nothing matched, the position of DataRegister within validOperandTypes is used;
            // this is an array position, not a combo position. If the array has no DataRegister,
            // selectedIndex stays -1 and the combo box is left without a selection.
            if (selectedIndex == -1)
            {
                for (int i = 0; i < validOpTypesLength; i++)
                {
                    if (validOperandTypes[i] == EnumOperandTypes.DataRegister)
                    {
                        selectedIndex = i;
                        break;
                    }
                }
            }

            // The drop-down is made tall enough to list every item without scrolling.
            cmbOperandType.DropDownHeight = cmbOperandType.Items.Count * cmbOperandType.Height;

            cmbOperandType.SelectedIndex = selectedIndex;

        }

        /// <summary>
        /// Get Display Name for a Operand Types
        /// </summary>
        /// <param name="operandType"></param>
        /// <returns></returns>
        private string GetOprandTypeAsString(EnumOperandTypes operandType)
        {
            // Operand types without a case here get an empty display name.
            string oprandValue = string.Empty;

            switch (operandType)
            {
                case EnumOperandTypes.TimerCurrent:
                    oprandValue = TimerCurrent;
                    break;
                case EnumOperandTypes.TimerPreset:
                    oprandValue = TimerPreset;
                    break;
                case EnumOperandTypes.CounterCurrent:
                    oprandValue = CounterCurrent;
                    break;
                case EnumOperandTypes.CounterPreset:
                    oprandValue = CounterPreset;
                    break;

                case EnumOperandTypes.ShiftRegisters:
                    oprandValue = ShiftRegister;
                    break;

                case EnumOperandTypes.DataRegister:
                    oprandValue = DataRegister;
                    break;

                case EnumOperandTypes.DataRegistersAsiDevice:
                    oprandValue = AsiDataRegister;
                    break;

                case EnumOperandTypes.DataRegistersSpecial:
                    oprandValue = SpecialDataRegister;
                    break;

                case EnumOperandTypes.DataRegistersExpansion:
                    oprandValue = ExtendedDataRegister;
                    break;

                case EnumOperandTypes.DataRegistersExtra:
                    oprandValue = ExtraDataRegister;
                    break;

                case EnumOperandTypes.NonRetentiveRegister:
                    oprandValue = NonRetentiveDataRegister;
                    break;
            }

            return oprandValue;
        }

        /// <summary>
        /// Offers exactly the decimal and hex strings loaded in InitializeResourceStrings and
        /// selects the given one by its text.
        /// </summary>
        private void InitMonitorTypeForBitOperandComboBox(String typeOfData)
        {
            cmbMonitorTypeForBitOperand.Items.Clear();
            cmbMonitorTypeForBitOperand.Items.Add(strDEC);
            cmbMonitorTypeForBitOperand.Items.Add(strHEX);

            cmbMonitorTypeForBitOperand.SelectedItem = typeOfData;
        }

        /// <summary>
        /// The order of this list fixes the order of the monitor type combo items and of
        /// validDataTypes. Bit-only operands get BIN1 alone; every type without its own case, data
        /// registers included, gets the full list.
        /// </summary>
        private List<EnumMonitorDataType> GetDataTypeList(EnumOperandTypes operandType)
        {
            List<EnumMonitorDataType> dataTypeList = new List<EnumMonitorDataType>();

            switch (operandType)
            {
                case EnumOperandTypes.InputSignals:
                case EnumOperandTypes.OutputSignals:
                case EnumOperandTypes.InternalRelays:
                case EnumOperandTypes.ShiftRegisters:
                    dataTypeList.Add(EnumMonitorDataType.BIN1);
                    break;
                case EnumOperandTypes.TimerCurrent:
                case EnumOperandTypes.TimerPreset:
                case EnumOperandTypes.Timers:
                    dataTypeList.Add(EnumMonitorDataType.DECW);
                    dataTypeList.Add(EnumMonitorDataType.HEXW);
                    break;
                case EnumOperandTypes.CounterCurrent:
                case EnumOperandTypes.CounterPreset:
                    dataTypeList.Add(EnumMonitorDataType.DECW);
                    dataTypeList.Add(EnumMonitorDataType.DECD);
                    dataTypeList.Add(EnumMonitorDataType.HEXW);
                    dataTypeList.Add(EnumMonitorDataType.HEXD);
                    break;
                case EnumOperandTypes.Links:
                    dataTypeList.Add(EnumMonitorDataType.DECW);
                    dataTypeList.Add(EnumMonitorDataType.DECD);
                    dataTypeList.Add(EnumMonitorDataType.DECI);
                    dataTypeList.Add(EnumMonitorDataType.HEXW);
                    dataTypeList.Add(EnumMonitorDataType.HEXD);
                    dataTypeList.Add(EnumMonitorDataType.BIN1);
                    dataTypeList.Add(EnumMonitorDataType.BINW);
                    dataTypeList.Add(EnumMonitorDataType.ASCW);
                    break;
                case EnumOperandTypes.DataRegistersSpecial:
                case EnumOperandTypes.DataRegistersAsiDevice:
                case EnumOperandTypes.DataRegistersExpansion:
                case EnumOperandTypes.DataRegistersExtra:
                case EnumOperandTypes.NonRetentiveRegister:
                case EnumOperandTypes.DataRegister:
                default:
                    dataTypeList.Add(EnumMonitorDataType.DECW);
                    dataTypeList.Add(EnumMonitorDataType.DECD);
                    dataTypeList.Add(EnumMonitorDataType.DECI);
                    // DECF is only offered when the controller type supports it, which shifts all
                    // later combo positions by one.
                    if (PLCTypeDependentFunctionality.Instance.SupportsDEC_FofDataTypeForDeviceDataList())
                        dataTypeList.Add(EnumMonitorDataType.DECF);
                    dataTypeList.Add(EnumMonitorDataType.HEXW);
                    dataTypeList.Add(EnumMonitorDataType.HEXD);
                    dataTypeList.Add(EnumMonitorDataType.BIN1);
                    dataTypeList.Add(EnumMonitorDataType.BINW);
                    dataTypeList.Add(EnumMonitorDataType.ASCW);
                    break;
            }
            return dataTypeList;
        }

        /// <summary>
        /// If dataType is not offered for operandType, the first entry is selected; for example a
        /// timer type with stored DECD gets DECW.
        /// </summary>
        private void InitDataTypesComboBox(EnumOperandTypes operandType, EnumMonitorDataType dataType)
        {
            int index = 0;
            validDataTypes = GetDataTypeList(operandType);

            cmbMonitorType.Items.Clear();

            for (int i = 0, validDataTypesLengh = validDataTypes.Count; i < validDataTypesLengh; i++)
            {
                cmbMonitorType.Items.Add(GlobalFunctions.GetMonitorDataTypeString((int)validDataTypes[i]));
                if (validDataTypes[i] == dataType)
                {

                    index = i;
                }
            }

            cmbMonitorType.SelectedIndex = index;
        }

        /// <summary>
        /// Maps the selected combo position back to an operand type. With no selection it returns
        /// validOperandTypes[0] before any mode check, so it requires validOperandTypes to have at
        /// least one element.
        /// </summary>
        private EnumOperandTypes GetCurrentOperandType()
        {
            int selectedIndex = cmbOperandType.SelectedIndex;

            if (selectedIndex < 0)
                selectedIndex = 0;
            else if (IsPLCHavingMultipleRanges && selectedIndex >= indexOfExtraAddedDRItem)
            {
                // Example with validOperandTypes {DataRegister}: the lower item is at 0 and the
                // upper at 1, indexOfExtraAddedDRItem is 1, so selecting 1 gives index 0,
                // DataRegister.
                selectedIndex--;
            }
            else if (IsPLCHavingTripleDataRegisterRanges)
            {
                // SelectedItem cannot be null here because a negative index was handled above; the
                // data register items are recognised by their caption text.
                if (cmbOperandType.SelectedItem.Equals(LowerDataRegister) || cmbOperandType.SelectedItem.Equals(MiddleDataRegister))
                    return EnumOperandTypes.DataRegister;
                else if (cmbOperandType.SelectedItem.Equals(UpperDataRegister))
                    return EnumOperandTypes.NonRetentiveRegister;
                else if (cmbOperandType.SelectedItem.Equals(SpecialDataRegister))
                    return
                        EnumOperandTypes.DataRegistersSpecial;
                else
                {
                    // Items after the three D items are two positions ahead of validOperandTypes.
                    int dataRegisterIndex = Array.IndexOf(validOperandTypes, EnumOperandTypes.DataRegister);
                    // Example: validOperandTypes {A, DataRegister, B} gives items A(0), lower(1),
                    // middle(2), upper(3), B(4); selecting 4 gives 4 - 2 = 2, which is B.
                    if (dataRegisterIndex >= 0 && selectedIndex > dataRegisterIndex)
                        selectedIndex -= 2;
                    return validOperandTypes[selectedIndex];
                }

            }

            return validOperandTypes[selectedIndex];
        }


        /// <summary>
        /// Without a selection the first offered data type is used.
        /// </summary>
        private EnumMonitorDataType GetCurrentDataType()
        {
            int selectedIndex = cmbMonitorType.SelectedIndex;

            if (selectedIndex < 0)
                selectedIndex = 0;

            return validDataTypes[selectedIndex];
        }

        /// <summary>
        /// Builds one header per row, one operand each, starting at the start number and stepping
        /// by 2 for long data types and 1 otherwise.
        /// </summary>
        private List<string> GetRowHeadersForCommentType(int rowCount, EnumOperandTypes operandType, EnumMonitorDataType dataType)
        {
            List<string> rowHeaders = new List<string>();

            uint operandIncrement = (uint)((GlobalFunctions.IsLongMonitorDataType(dataType)) ? 2 : 1);
            int operandStartAddress = 0;
            try
            {
                // A start number that does not parse leaves operandStartAddress at 0, so headers
                // then start from operand 0.
                int.TryParse(txtStartNo.Text, out operandStartAddress);
            }
            catch
            {
                return rowHeaders;
            }

            String operandString = GlobalFunctions.GetOperandTypePrefix(operandType);

            switch (operandType)
            {
                case EnumOperandTypes.Counters:
                case EnumOperandTypes.ShiftRegisters:
                case EnumOperandTypes.CounterCurrent:
                case EnumOperandTypes.CounterPreset:
                    // Counter and shift register numbers are padded to three digits, all others to
                    // four; for example start 5 gives the prefix followed by 005 or 0005.
                    operandString += operandStartAddress.ToString("000");
                    break;
                default:
                    operandString += operandStartAddress.ToString("0000");
                    break;
            }

            if (GlobalFunctions.IsDataRegister(operandType) &&
                dataType == EnumMonitorDataType.BIN1)
            {
                // Bit monitoring of a data register starts from bit 00
                operandString += ".00";
            }

            // The operand string is advanced row by row through MonitorOperand.IncrementOperand,
            // so the prefix and number format built above must be one MonitorOperand can parse.
            MonitorOperand monOperand = new MonitorOperand(operandString);

            for (uint rowHeaderIndx = 0; rowHeaderIndx < rowCount; rowHeaderIndx++)
            {
                rowHeaders.Add(monOperand.OperandString);
                monOperand.IncrementOperand(operandIncrement);
            }

            return rowHeaders;
        }

        /// <summary>
        /// Builds one header per row naming the first operand on that row; how far apart rows lie
        /// depends on the operand type and data type.
        /// </summary>
        private List<string> GetRowHeaders(int rowCount, EnumOperandTypes operandType, EnumMonitorDataType dataType)
        {
            List<string> rowHeaders = new List<string>();
            int operandStartAddress = 0;

            try
            {
                // A start number that does not parse leaves operandStartAddress at 0.
                int.TryParse(txtStartNo.Text, out operandStartAddress);
            }
            catch
            {
                return rowHeaders;
            }
            String operandString = GlobalFunctions.GetOperandTypePrefix(operandType);
            int j = 0;

            for (int i = 1; i <= rowCount; i++)
            {
                // Bit view of data registers or links gives one register per row: start 123 gives
                // 123, 124, 125.
                if ((GlobalFunctions.IsDataRegister(operandType) || EnumOperandTypes.Links == operandType) &&
                    dataType == EnumMonitorDataType.BIN1)
                {
                    j = (operandStartAddress + (i - 1));
                }
                else if (EnumOperandTypes.InternalRelays == operandType && dataType == EnumMonitorDataType.BIN1)
                    j = (operandStartAddress / 10) * 10 + (i - 1) * 20;
                else if (EnumOperandTypes.ShiftRegisters == operandType && dataType == EnumMonitorDataType.BIN1)
                    j = (operandStartAddress / 16) * 16 + (i - 1) * 16;
                else if (GlobalFunctions.IsDataRegister(operandType) && dataType == EnumMonitorDataType.BINW)
                    j = (operandStartAddress / 10) * 10 + ((i - 1) * 5);
                else
                    j = (operandStartAddress / 10) * 10 + ((i - 1) * 10);

                switch (operandType)
                {
                    case EnumOperandTypes.Counters:
                    case EnumOperandTypes.ShiftRegisters:
                    case EnumOperandTypes.CounterCurrent:
                    case EnumOperandTypes.CounterPreset:
                        rowHeaders.Add(operandString + j.ToString("000"));
                        break;
                    default:
                        rowHeaders.Add(operandString + j.ToString("0000"));
                        break;
                }
            }


            // Padding of 4 on every side is set for all row header cells each time headers are
            // built.
            this.dgvOperands.RowHeadersDefaultCellStyle.Padding = new Padding(4);
            return rowHeaders;
        }


        /// <summary>
        /// The header kind is chosen by the checkbox state, not by isComment. If no headers came
        /// back, the rows stay without headers and CellValueNeeded gives them no values.
        /// </summary>
        private void SetupRows(bool isComment, int rowCount, EnumOperandTypes operandType, EnumMonitorDataType dataType)
        {
            this.dgvOperands.Rows.Clear();

            this.dgvOperands.Rows.Add(rowCount);

            List<String> rowHeaders = new List<string>();

            if (chkComment.Checked == true)
            {
                rowHeaders = GetRowHeadersForCommentType(rowCount, operandType, dataType);
            }
            else
            {
                rowHeaders = GetRowHeaders(rowCount, operandType, dataType);
            }

            if (rowHeaders.Count == 0)
                return;

            for (int i = 0; i < rowCount; i++)
            {
                this.dgvOperands.Rows[i].HeaderCell.Value = rowHeaders[i];
            }
        }
    }
}
namespace WindLDR.DialogManager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.DialogManager;
    using WindLDR.DataClasses;
    using WindLDR.DataClasses.Online;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Serialization;

    /// <summary>
    /// The operand list, the grid's cell handlers and the buttons of the operand data editor.
    /// </summary>
    public partial class OperandDataEditDialog : Form
    {
        /// <summary>
        /// Operand types whose data the editor keeps (its device memory holds them and its save
        /// code stores them; timer and counter values it does not store).
        /// </summary>
        private static readonly EnumOperandTypes[] EditableOperandTypes = { EnumOperandTypes.DataRegister };

        /// <summary>
        /// Opens the connection to the controller for Read from PLC / Write to PLC.
        /// </summary>
        public DelMakeConnectionWithPLC MainControllerMakeConnectionWithPLC { get; set; }

        /// <summary>
        /// Closes the connection MainControllerMakeConnectionWithPLC opened.
        /// </summary>
        public Func<bool> MainControllerCloseConnectionWithPLC { get; set; }

        /// <summary>
        /// The number of data register ranges of the controller.
        /// </summary>
        private static int GetNumberOfDataRegisterType()
        {
            // Static because the dataRegistersNum field initializer calls it, and field
            // initializers cannot use instance members.
            List<int> starts = new List<int>();
            List<int> ends = new List<int>();
            TagManager.TagValidator.Instance.GetPLCTagRange(EnumOperandTypes.DataRegister, ref starts, ref ends);
            return starts.Count;
        }

        /// <summary>
        /// The operand types offered: those the editor keeps that the controller has.
        /// </summary>
        private void InitializeOperandList()
        {
            // If the controller reports no range for any editable type, the array is empty, the
            // operand type combo box gets no items, and GetCurrentOperandType cannot return a
            // type.
            validOperandTypes = EditableOperandTypes.Where(type =>
            {
                List<int> starts = new List<int>();
                List<int> ends = new List<int>();
                tagValidator.GetPLCTagRange(type, ref starts, ref ends);
                return starts.Count > 0;
            }).ToArray();
        }

        /// <summary>
        /// The grid is built before the handlers are attached, so building it does not run them;
        /// isModified is cleared last so that nothing done during setup counts as a change.
        /// </summary>
        private void OperandDataEditDialog_Load(object sender, EventArgs e)
        {
            UpdateGrid();
            PositionMonitorTypeComboBox(GetCurrentDataType());
            EnableUIEvents();
            isModified = false;
        }

        private void OperandDataEditDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing after a successful save, or with nothing changed, needs no question.
            if (DialogResult == DialogResult.OK || !isModified)
            {
                return;
            }
            // Changes not saved are given up only when the user agrees.
            if (MessageBox.Show(this, xmlResourceManager.GetMLString("IDS_DISCARD_CHANGES", "Discard the changes?"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Setting Cancel keeps the form from switching to its standard help cursor mode; the null
        /// check lets the method be called without event arguments.
        /// </summary>
        private void OperandDataEditDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowOperandDataBackupHelp();
            if (e != null)
            {
                e.Cancel = true;
            }
        }

        private void OperandDataEditDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowOperandDataBackupHelp();
            // Marking the request handled stops it from going on to the parent controls.
            hlpevent.Handled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Ending the edit first commits a value still being typed through CellValidating into
            // the device memory, so it is included in the save.
            dgvOperands.EndEdit();
            if (SaveOperandData(operandDataBackup, true))
            {
                // DialogResult is set to OK before Close, so FormClosing does not ask about
                // discarding; a failed save leaves the dialog open.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close still runs FormClosing, which asks before discarding when isModified is true.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnWriteToPLC_Click(object sender, EventArgs e)
        {
            dgvOperands.EndEdit();
            // The settings are collected into a new object, so the stored entry and isModified
            // stay unchanged by a write.
            IOperandDataBackup data = new OperandDataBackup();
            if (SaveOperandData(data, true))
            {
                WriteOperandDataToPLC(data);
            }
        }

        /// <summary>
        /// Reads the values of the range shown from the controller into the grid.
        /// </summary>
        private void btnReadFromPLC_Click(object sender, EventArgs e)
        {
            // The new object carries the operand type, data type and range to read; once the read
            // succeeds the controls are reset from it and the change counts as unsaved.
            IOperandDataBackup data = new OperandDataBackup();
            if (SaveOperandData(data, true) && ReadOperandDataFromPLC(data))
            {
                SetDialogControls(data.StartNumber, data.EndNumber, data.OperandType, data.DataType, data.BackupData);
                isModified = true;
            }
        }

        /// <summary>
        /// Writes the range shown to a CSV file (the serializer asks for the file).
        /// </summary>
        private void btnExportCSV_Click(object sender, EventArgs e)
        {
            dgvOperands.EndEdit();
            // The range and values shown are collected into a new object, so the stored entry is
            // not changed by an export.
            IOperandDataBackup data = new OperandDataBackup();
            if (SaveOperandData(data, true))
            {
                new OperandDataBackupSerializer().ExportToCSV(data);
            }
        }

        /// <summary>
        /// Reads the values of the range shown from a CSV file into the grid.
        /// </summary>
        private void btnImportCSV_Click(object sender, EventArgs e)
        {
            IOperandDataBackup data = new OperandDataBackup();
            // The new object carries the current range and types for the import; the grid is only
            // rebuilt if both collecting and importing succeed.
            if (SaveOperandData(data, true) && new OperandDataBackupSerializer().ImportFromCSV(data))
            {
                SetDialogControls(data.StartNumber, data.EndNumber, data.OperandType, data.DataType, data.BackupData);
                isModified = true;
            }
        }

        private void dgvOperands_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The value is kept as text so CellValidating can compare it with the formatted value
            // typed into the cell.
            orgValue = Convert.ToString(dgvOperands[e.ColumnIndex, e.RowIndex].Value);
        }

        /// <summary>
        /// A value typed into a cell is written into the device memory when the cell is left.
        /// </summary>
        private void dgvOperands_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only values changed while the cell was being edited are committed; leaving a cell
            // untouched writes nothing.
            if (!dgvOperands.IsCurrentCellInEditMode || Convert.ToString(e.FormattedValue) == orgValue)
            {
                return;
            }
            CommitCellValue(e.ColumnIndex, e.RowIndex, Convert.ToString(e.FormattedValue));
        }

        /// <summary>
        /// The grid holds no values: each cell shows its operand's value in the device memory.
        /// </summary>
        private void dgvOperands_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Rows beyond the grid or without a header, as left by SetupRows when no headers could
            // be built, get no value.
            if (e.RowIndex >= dgvOperands.RowCount || dgvOperands.Rows[e.RowIndex].HeaderCell.Value == null)
            {
                return;
            }
            EnumOperandTypes operandType = GetCurrentOperandType();
            EnumMonitorDataType dataType = GetCurrentDataType();
            if (chkComment.Checked)
            {
                // In comment view the first column shows the values and the other columns show
                // comments.
                e.Value = e.ColumnIndex == 0 ? UpdateBinaryDataTypeValuesForCommentForCellValueNeeded(e.RowIndex, operandType, dataType)
                    : UpdateCommentForBinaryDataTypeForCellValueNeeded(e.RowIndex, operandType, dataType);
                return;
            }
            // In the BIN view the column at index 16 shows a whole-row value and the columns
            // before it show single bits.
            if (dataType == EnumMonitorDataType.BIN)
            {
                if (e.ColumnIndex == 16)
                {
                    e.Value = UpdateLastColumnCellForCellValueNeeded(e.RowIndex, operandType);
                }
                else
                {
                    UpdateBinaryDataTypeValuesForCellValueNeeded(e, operandType, dataType);
                }
                return;
            }
            // Cells with no operand are left empty.
            string operand = GetOperandAtCell(e.ColumnIndex, e.RowIndex, operandType);
            if (string.IsNullOrEmpty(operand))
            {
                return;
            }
            MonitorOperand monitorOperand = new MonitorOperand(operand);
            bool isLong = GlobalFunctions.IsLongMonitorDataType(dataType);
            DataGridViewCell cell = dgvOperands[e.ColumnIndex, e.RowIndex];
            // Cells beyond the start/end range are greyed out and cannot be edited.
            cell.ReadOnly = !IsInRange(monitorOperand, isLong);
            // Read-only cells get no value, so they show up empty on the button face colour.
            cell.Style.BackColor = cell.ReadOnly ? SystemColors.ButtonFace : SystemColors.Window;
            if (!cell.ReadOnly)
            {
                e.Value = GetValueToDisplay(GetValueOfOperand(monitorOperand, operandType, dataType, isLong), dataType, operand);
            }
        }

        private void dgvOperands_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // While a cell is being edited, or with no current cell, the keys go to the grid's own
            // handling instead.
            if (dgvOperands.IsCurrentCellInEditMode || dgvOperands.CurrentCell == null)
            {
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedContents();
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                CopyCurrentCellDataToClipBoard();
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                // Ctrl+X runs the same code as the Cut menu item.
                cmnuItemCut_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                CopyClipBoardDataToCurrentCell();
            }
        }

        private void cmnuItemCut_Click(object sender, EventArgs e)
        {
            // The values are copied before they are deleted, so the clipboard gets them before the
            // cells are cleared.
            CopyCurrentCellDataToClipBoard();
            DeleteSelectedContents();
        }

        private void cmnuItemCopy_Click(object sender, EventArgs e)
        {
            CopyCurrentCellDataToClipBoard();
        }

        private void cmnuPaste_Click(object sender, EventArgs e)
        {
            CopyClipBoardDataToCurrentCell();
        }

        private void chkComment_CheckedChanged(object sender, EventArgs e)
        {
            // Switching the comment view rebuilds the rows and headers in the other layout.
            UpdateGrid();
            PositionMonitorTypeComboBox(GetCurrentDataType());
        }

        /// <summary>
        /// Enter in the start or end number takes the number as leaving the box does.
        /// </summary>
        private void txtStartEndNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress keeps the Enter key from being passed on to the text box as a
                // key press.
                txtOperandNumber_Leave(sender, e);
                e.SuppressKeyPress = true;
            }
        }
    }
}
