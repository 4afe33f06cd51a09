/*
 * Edits the settings record of one analog expansion module in a Windows Forms dialog whose grid
 * rows are the module's channels. The constructor stores the module, slot, line and record, builds
 * the function table grid, and shows the data register and write relay stored in the record. It
 * then loads the record into the grid with the signal type handlers detached, reattaches them and
 * localizes the form. CalculateMinMaxValueRange is the per-row step that turns a signal type and
 * data format choice into the bounds, decimal places and starting values of range columns 8 and 9.
 * The data format texts, range fields and grid reference are instance state shared by these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    public partial class FC6AAnalogModuleConfigurationDialog : Form
    {
        /// <summary>
        /// Opens the settings of the analog expansion module moduleType (for example "FC6A-J4CN1")
        /// fitted at slotNo of line nodeNumber. analogModuleSettings is the module's settings
        /// record in the function area settings (the layout ConvertDialogToFAS writes); OK writes
        /// the edited record back to the project's function area settings.
        /// </summary>
        public FC6AAnalogModuleConfigurationDialog(ILadder ladder, ITagProvider tagManager, int symbolTableID, string moduleType,
            string actualModuleName, int nodeNumber, int slotNo, byte[] analogModuleSettings)
        {
            // Creates the designer controls. Every later statement reads one of them, starting
            // with dgvConfigureParameterAnalogCartridges.PrimaryGrid below, so nothing that
            // touches a control may move above this call.
            InitializeComponent();

            this.ladder = ladder;
            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;
            selectedModuleType = moduleType;
            actualSelectionModuleName = actualModuleName;
            selectedNodeNumber = nodeNumber;
            selectedSlotNo = slotNo;
            // The field holds a reference to the caller's array, not a copy, so the reads below
            // act on the caller's bytes. With the relay flag set, the offsets read below need at
            // least 122 bytes on book-type PLCs and 126 bytes otherwise; a shorter array makes
            // BitConverter throw.
            this.analogModuleSettings = analogModuleSettings;
            // Cached so the rest of the class reaches rows as functionTableGrid.Rows[row]. Each
            // row is cast to GridRow before its Cells are read, and column 3 of a row holds the
            // signal type ComboBox.
            functionTableGrid = dgvConfigureParameterAnalogCartridges.PrimaryGrid;

            // Both calls run before the record is read so the grid rows exist. The loops below
            // cast column 3's EditControl of each of the first noOfRows rows to ComboBox; with
            // noOfRows still at its default of 0, both loops do nothing.
            InitializeParameteSettingGrid();
            InitializeFC4ACompatibleMode();

            // The data register and the write relay are read from where ConvertDialogToFAS
            // stores them: on FC6A book-type PLCs at 118 (2 bytes), otherwise at 120 (4 bytes),
            // and the relay right after.
            bool isBook = GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType);
            // Picks the byte offset of the data register number in the record; the same choice
            // also fixes where the write relay number is read further down.
            int index = isBook ? 118 : 120;
            // Book-type PLCs store the number as an unsigned 2-byte value at 118, the others as a
            // signed 4-byte value at 120; both arms of the conditional widen to int. BitConverter
            // uses the machine byte order, so on a little-endian machine the bytes 0x64 0x00 at
            // offset 118 give 100.
            int drAllocationValue = isBook ? BitConverter.ToUInt16(analogModuleSettings, index) : BitConverter.ToInt32(analogModuleSettings, index);
            // The "0000" format pads to at least four digits: 100 gives "D0100" and 7 gives
            // "D0007". A value of 12345 keeps all five digits as "D12345", because the pattern
            // sets a minimum width, not a maximum.
            string drAllocation = string.Format("D{0}", drAllocationValue.ToString("0000"));
            // On PLC types for which IsHGxG_V holds, the "D" text is passed through
            // ConvertAllocationNumberToNV4 before display; on every other type the padded text is
            // shown as formatted.
            txtDRAllocation.Text = GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType) ? GlobalFunctions.ConvertAllocationNumberToNV4(drAllocation) : drAllocation;
            // Bit 7 of byte 5 marks that the record carries a write relay. When the bit is clear,
            // no relay bytes are read and the relay box keeps the text it already had.
            if ((analogModuleSettings[5] & 0x80) != 0)
            {
                // The relay number sits right after the register number: at 120 on book-type PLCs
                // (118 plus 2) and at 124 otherwise (120 plus 4). On a little-endian machine the
                // bytes 0x0A 0x00 there show as "M0010", padded the same way as the register.
                txtRelayForWriteParameter.Text = string.Format("M{0}", BitConverter.ToUInt16(analogModuleSettings, index + (isBook ? 2 : 4)).ToString("0000"));
            }
            // The signal type editors react to the user's choice only: loading the record must
            // not rebuild the rows. ConvertDataToDialog refills their lists, which gives each row
            // a new editor; it then reacts as the one InitializeParameteSettingGrid set up.
            for (int row = 0; row < noOfRows; row++)
            {
                ((ComboBox)((GridRow)functionTableGrid.Rows[row]).Cells[3].EditControl).SelectedIndexChanged -= signalType_SelectedIndexChanged;
            }
            // Loads the record into the grid between the two loops. Any selection it makes in a
            // signal type list therefore reaches no editor that the first loop left subscribed.
            ConvertDataToDialog();
            for (int row = 0; row < noOfRows; row++)
            {
                // The editor is fetched again rather than reused from the first loop, because
                // after ConvertDataToDialog the cell's EditControl may be a different ComboBox
                // instance.
                ComboBox signalTypeEditor = (ComboBox)((GridRow)functionTableGrid.Rows[row]).Cells[3].EditControl;
                // Removing a handler that is not attached is a no-op for a C# event. This pair
                // therefore leaves exactly one subscription, whether or not the editor already had
                // one.
                signalTypeEditor.SelectedIndexChanged -= signalType_SelectedIndexChanged;
                signalTypeEditor.SelectedIndexChanged += signalType_SelectedIndexChanged;
            }

            // Localizes the controls before the title is formatted, so the placeholder filled with
            // the slot number is the one in the translated title. string.Format throws
            // FormatException if that title holds a brace that is not a valid placeholder.
            MultiLanguage.Default.UpdateStrings(this);
            // Replaces {0} in the title with the slot number, so slot 3 puts "3" where the
            // placeholder stood. A title without a placeholder comes back unchanged.
            Text = string.Format(Text, selectedSlotNo);
            // Shows actualSelectionModuleName, the display name passed in, rather than
            // selectedModuleType. The range switches in CalculateMinMaxValueRange compare
            // selectedModuleType against literal module type texts.
            lblAnalogCartridgeType.Text = string.Format(xmlResourceManager.GetMLString("ANALOG_PARAMETERS_CONFIGURATION_DIALOGUE_TYPE_FOR_ANALOG_CATRIDGE", "Type: {0}"), actualSelectionModuleName);
        }

        /// <summary>
        /// Column indexes of the function table named by the code.
        /// </summary>
        private enum ColumnNameIndexEnum
        {
            /// <summary>
            /// The only column index given a name here. The code shown elsewhere reaches the signal
            /// type editor as column 3 and the range minimum and maximum as columns 8 and 9 by
            /// plain numbers.
            /// </summary>
            CoefStartTimeIndex = 2,
        }

        /// <summary>
        /// Bit 6 of a channel's first settings byte: set (Digital) when the channel's values are
        /// unsigned words.
        /// </summary>
        private enum EnumSignalDataType
        {
            Digital = (int)WindLDR.Globals.Enums.FC6AExpansionModuleDataType.WORD >> 6,
        }

        /// <summary>
        /// The FC4A compatible modes map the module's registers from the start register by these
        /// offsets, one per register of repeat (data and status of each channel, then its
        /// parameters). The FC4A layouts are not in the repository: the registers are taken one
        /// after the other, as many as the module needs at most.
        /// </summary>
        private static readonly Dictionary<string, uint[]> FC4ACompatibleModeDeviceOffset = new Dictionary<string, uint[]>
        {
            { "FC4A-J2A1", Enumerable.Range(0, 12).Select(i => (uint)i).ToArray() },
            { "FC4A-J4CN1", Enumerable.Range(0, 28).Select(i => (uint)i).ToArray() },
            { "FC4A-J8C1", Enumerable.Range(0, 56).Select(i => (uint)i).ToArray() },
            { "FC4A-J8AT1", Enumerable.Range(0, 80).Select(i => (uint)i).ToArray() },
            { "FC4A-K4A1", Enumerable.Range(0, 24).Select(i => (uint)i).ToArray() },
            { "FC4A-K1A1", Enumerable.Range(0, 12).Select(i => (uint)i).ToArray() },
            { "FC4A-K2C1", Enumerable.Range(0, 12).Select(i => (uint)i).ToArray() },
            { "FC4A-L03A1", Enumerable.Range(0, 18).Select(i => (uint)i).ToArray() },
            { "FC4A-L03AP1", Enumerable.Range(0, 18).Select(i => (uint)i).ToArray() },
        };

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Supplies the format string of the type label. The data format texts below call
        /// XMLResourceManager.Default directly in their initializers, because those run before the
        /// constructor body.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private ILadder ladder;
        private ITagProvider tagManager;
        private int symbolTableID;
        private string selectedModuleType = string.Empty;
        private string actualSelectionModuleName = string.Empty;
        private int selectedNodeNumber;
        /// <summary>
        /// Fills the placeholder in the dialog title once localization has run.
        /// </summary>
        private int selectedSlotNo;
        /// <summary>
        /// The module's settings record (128 bytes) the dialog was opened with.
        /// </summary>
        private byte[] analogModuleSettings;
        /// <summary>
        /// The function table: the primary grid of dgvConfigureParameterAnalogCartridges, eight
        /// rows of which the first noOfRows are the module's channels.
        /// </summary>
        private GridPanel functionTableGrid;

        private int noOfInputChannels;
        private int noOfOutputChannels;
        /// <summary>
        /// Number of channel rows. Both constructor loops touch the signal type editors only on
        /// rows 0 to noOfRows - 1, so editors on rows beyond it keep whatever handlers they had.
        /// </summary>
        private int noOfRows;
        private int noOfColumn;
        private int numOfVisibleInFuncTable;
        /// <summary>
        /// Signal type and data type index last applied to each of the eight rows.
        /// </summary>
        private int[] previousIndexOfSignalType = new int[8];
        /// <summary>
        /// One entry per grid row, eight in all like previousIndexOfSignalType, so a row index of 8
        /// or more would be out of range for either array.
        /// </summary>
        private int[] previousIndexOfDataType = new int[8];
        private GridIntegerInputEditControl intIntegerInputControlROMOBRow;
        private GridNumericUpDownEditControl intInputControlMinRow1;

        /// <summary>
        /// Range of the binary data format; SetBinaryDataRange sets it for the module.
        /// </summary>
        private int binDataMinValue = 0;
        /// <summary>
        /// 4095 is 2^12 - 1, the top of an unsigned 12-bit value. The default range 0 to 4095 holds
        /// until SetBinaryDataRange replaces it for the selected module.
        /// </summary>
        private int binDataMaxValue = 4095;
        /// <summary>
        /// Full signed 16-bit range, the bounds for optional-range entry (two bytes each in the
        /// record); PTC Thermistor (Threshold) uses the same bounds.
        /// </summary>
        private int optionalRangeMinValue = -32768;
        private int optionalRangeMaxValue = 32767;
        /// <summary>
        /// Kept apart from the optional range bounds although the values are equal now, so a change
        /// to one pair leaves the other untouched.
        /// </summary>
        private int optionalRangeMinValueForPTCThermistorThreshold = -32768;
        private int optionalRangeMaxValueForPTCThermistorThreshold = 32767;
        private int minValue1;
        private int maxValue1;

        // Data format texts, matched by exact text when building, decoding and checking ranges.
        private string strbinarydataType = XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data");
        private string strOptionalRangedataType = XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range");
        private string strCelsiusdataType = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_C_UNIT_0", "Celsius (°C)");
        private string strFahrenheitdataType = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_F_UNIT_0", "Fahrenheit (°F)");
        private string strResistanceType = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_R_UNIT_0", "Resistance (Ω)");
        private string strbinarydata12BitType = XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT_1", "Binary data (12bit)");
        private string strOptionalRangedata12BitType = XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE_1", "Optional range (12bit)");
        private string strbinarydata16BitType = XMLResourceManager.Default.GetMLString("IDS_ANST_16BIT", "Binary data (16bit)");
        private string strOptionalRangedata16BitType = XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE_16BIT", "Optional range (16bit)");

        /// <summary>
        /// Number of data registers the allocation takes (SetRepeatForDRAllocation).
        /// </summary>
        private int repeat;
        private Dictionary<string, string> dicDataAllocationRange = new Dictionary<string, string>();
        private List<string> keyList = new List<string>();
        private bool isValidRangeDataRegister;
        private bool isValidRangeInternalRelay;
        /// <summary>
        /// Which box the tag name editor fills: 1 the data register, 2 the write relay (the
        /// buttons' Tag).
        /// </summary>
        private int TagNameIndex;
        private int symbolIdS1;
        private int symbolIdS2;

        /// <summary>
        /// Shows or hides the write relay box and the three relays it takes; they are used only
        /// when the parameters are set through data registers.
        /// </summary>
        private void SetInternalRelayVisible(bool visible)
        {
            // Chained assignment: visible is stored into btnTagNameEditorData first and each
            // result flows left, so all three controls end with the same value.
            lblRelayForWriteParameter.Visible = txtRelayForWriteParameter.Visible = btnTagNameEditorData.Visible = visible;
            // The three function labels on this line and their three relay labels on the next
            // follow the same flag, so nine controls change visibility together.
            lblWriteParamInAnalogModuleToDR.Visible = lblStoreInitialParamInDR.Visible = lblWriteParamInDRToAnalogModule.Visible = visible;
            lblIROfWriteParamInAnalogModuleToDR.Visible = lblIRStoreInitialParamInDR.Visible = lblIRWriteParamInDRToAnalogModule.Visible = visible;
        }

        /// <summary>
        /// Sets the range editors in columns 8 and 9 of row rowIndex for the chosen signal type and
        /// data format texts. The format text becomes a code from 1 to 5 and the module's binary
        /// range is set. GetSignalItemIndex then picks a branch that installs bounds, decimal
        /// places, step and starting values through SetBinaryDataRange, SetOperationalRange or
        /// SetIntegerInputCurrentValue. Index 0 disables the following cells, an index with no case
        /// changes no cell, and the grid is repainted at the end in every case.
        /// </summary>
        private void CalculateMinMaxValueRange(String signalType, string dataType, int rowIndex)
        {
            // min and minControl receive the cell and the editor that each helper call sets up.
            // They are reassigned by every call, so the DecimalPlaces and Increment lines after a
            // call act only on that call's editor.
            GridCell min;
            GridNumericUpDownEditControl minControl;

            // Turns the signal type text into the case number used by the switch below; the
            // number, not the text, decides every branch that follows.
            int itemIndex = GetSignalItemIndex(signalType);
            int binaryDataType;
            // Resulting codes: 1 binary, 2 optional range, 3 Celsius, 4 Fahrenheit, 5 resistance.
            // C# string == is an exact, case-sensitive ordinal comparison, so a text that differs
            // by case or spacing misses every branch.
            if (dataType == strbinarydataType)
            {
                binaryDataType = 1;
            }
            else if (dataType == strOptionalRangedataType)
            {
                binaryDataType = 2;
            }
            else if (dataType == strCelsiusdataType)
            {
                binaryDataType = 3;
            }
            else if (dataType == strFahrenheitdataType)
            {
                binaryDataType = 4;
            }
            else if (dataType == strResistanceType)
            {
                binaryDataType = 5;
            }
            else if (dataType == strbinarydata12BitType)
            {
                // The 12-bit texts share the codes of the plain binary and optional range texts,
                // so both pairs take the same branches in the switch.
                binaryDataType = 1;
            }
            else if (dataType == strOptionalRangedata12BitType)
            {
                binaryDataType = 2;
            }
            else if (dataType == strbinarydata16BitType)
            {
                // 16-bit binary data shares code 3 with Celsius. Signal types whose branches test
                // 1 or 3 treat it as binary data, while the temperature cases read code 3 as
                // Celsius.
                binaryDataType = 3;
            }
            else
            {
                // Reached by "Optional range (16bit)" and by any text not matched above, which
                // gives both the code 4 that Fahrenheit uses.
                binaryDataType = 4;
            }

            // Runs before the switch so that binDataMinValue and binDataMaxValue hold the range of
            // selectedModuleType for this code before any branch below configures the row.
            SetBinaryDataRange(selectedModuleType, binaryDataType);

            // Cases group signal types whose range columns follow the same rules. A case whose
            // branches do not list the computed code leaves the row's range cells as they were.
            switch (itemIndex)
            {
                case 1:
                case 3:
                case 4:
                    // For these signal types, code 3 (16-bit binary) is handled as binary data and
                    // code 4 (16-bit or unmatched optional range) as optional range. Code 5
                    // changes nothing here.
                    if (binaryDataType == 1 || binaryDataType == 3)
                    {
                        // Binary data range for the row, then whole numbers with step 1 on the
                        // editor the call returns.
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2 || binaryDataType == 4)
                    {
                        // The optional range editor gets whole-number steps of 1 like the binary
                        // one; its limits come from SetOperationalRange.
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }

                    break;

                case 2:
                     // Signal type 2 takes codes 1 to 4 and fills both range columns from one pair
                     // of bounds. Code 5 leaves the row as it is.
                     if (binaryDataType == 1 || binaryDataType == 2 || binaryDataType == 3 || binaryDataType == 4)
                    {
                         // Starts from the full signed 16-bit range, -32768 to 32767; only code 1
                         // on the modules listed below narrows it.
                         int minRange = -32768;
                         int maxRange = 32767;

                        // Only binary data depends on the module type, and on one module also on
                        // the row; every other code keeps the 16-bit bounds.
                        if (binaryDataType == 1) //datatype is 'Binary Data'
                        {
                            switch (selectedModuleType)
                            {
                                // These modules use -2048 to 2047, which is -2^11 to 2^11 - 1, the
                                // signed 12-bit range, for binary data.
                                case "FC6A-K4A1":
                                case "FC6A-J4A1":
                                case "FC6A-J8A1":
                                case "FC6A-L06A1":
                                case "FC6A-K2A1":
                                    minRange = -2048;
                                    maxRange = 2047;
                                    break;

                                case "FC6A-L03CN1":
                                    // On FC6A-L03CN1, rows 0 and 1 keep the 16-bit range. Row 2
                                    // and later narrow, so binary data on row 2 passes -2048 and
                                    // 2047 as the bounds of both range columns.
                                    if (rowIndex == 0 || rowIndex == 1)
                                    {
                                        minRange = -32768;
                                        maxRange = 32767;
                                    }
                                    else
                                    {
                                        minRange = -2048;
                                        maxRange = 2047;
                                    }
                                    break;

                                // Any module type not listed above keeps the full 16-bit range for
                                // binary data.
                                default:
                                    minRange = -32768;
                                    maxRange = 32767;
                                    break;

                            }
                        }
                        else if (binaryDataType == 2 || binaryDataType == 3 || binaryDataType == 4)
                        {
                            // Optional range and codes 3 and 4 keep the full -32768 to 32767 on
                            // every module.
                            minRange = -32768;
                            maxRange = 32767;
                        }
                        
                        // Column 8, the minimum, gets the bounds and whole-number steps. Its
                        // render control displays "0", and its value is then set to the editor's
                        // Minimum whatever it held before.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, minRange, maxRange);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        // Column 9, the maximum, takes the same bounds and starts at the editor's
                        // Maximum. A new signal type or data format therefore rewrites both range
                        // cells instead of keeping old entries.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, minRange, maxRange);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;

                    }
                    break;

                // Cases 5 to 18 share a pattern: code 1 binary, 2 optional range, 3 Celsius
                // bounds, and any other code, 4 or 5, Fahrenheit bounds. The temperature bounds
                // use one decimal place, step 0.1 and display format "0.0".
                case 5:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 3)//datatype is 'Celcius'
                    {
                        // Celsius bounds -200.0 to 1300.0. Column 8 is written with the editor's
                        // Minimum, so any value it held is replaced.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -200m, 1300m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        // Column 9 gets the same Celsius bounds and starts at the editor's
                        // Maximum, so the row begins spanning the whole range.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -200m, 1300m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;

                    }
                    else
                    {
                        // The Fahrenheit bounds are the Celsius ones through F = C × 1.8 + 32:
                        // -200 gives -328 and 1300 gives 2372.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -328m, 2372m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        // The maximum column gets the same Fahrenheit bounds, with its own
                        // one-decimal format and 0.1 step.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -328m, 2372m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    break;

                case 6:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 3)//datatype is 'Celcius'
                    {
                        // Case 6 uses Celsius -200 to 1000; its Fahrenheit pair -328 to 1832
                        // follows from 1000 × 1.8 + 32 = 1832.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -200m, 1000m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -200m, 1000m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;

                    }
                    else
                    {
                        // Fahrenheit bounds for case 6, -328 to 1832, set the same way as the
                        // Celsius branch above.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -328m, 1832m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -328m, 1832m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    break;

                case 7:
                case 8:
                    // Cases 7 and 8 share one set of bounds for every code.
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 3)//datatype is 'Celcius'
                    {
                        // Celsius 0 to 1760 for cases 7 and 8. The Fahrenheit pair below is 32 to
                        // 3200: 0 gives 32, and 1760 × 1.8 + 32 gives 3200.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, 0m, 1760m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, 0m, 1760m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;

                    }
                    else
                    {
                        // Fahrenheit 32.0 to 3200.0, the converted Celsius bounds of cases 7 and
                        // 8.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, 32m, 3200m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, 32m, 3200m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    break;
                // Case 9 follows the same code pattern with its own temperature bounds.
                case 9:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 3)//datatype is 'Celcius'
                    {
                        // Celsius 0 to 1820 for case 9; converted, 1820 × 1.8 + 32 gives the
                        // Fahrenheit top of 3308.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, 0m, 1820m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, 0m, 1820m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;

                        dgvConfigureParameterAnalogCartridges.Invalidate();
                    }
                    else
                    {
                        // Fahrenheit 32 to 3308 for case 9. Column 8 is written with the editor's
                        // Minimum directly and column 9 with its Maximum.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, 32m, 3308m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, 32m, 3308m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    break;

                // Case 10 follows the same code pattern with its own temperature bounds.
                case 10:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 3)//datatype is 'Celcius'
                    {
                        // Celsius -200 to 800 for case 10; 800 × 1.8 + 32 gives the Fahrenheit top
                        // of 1472.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -200m, 800m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -200m, 800m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;

                    }
                    else
                    {
                        // Fahrenheit -328 to 1472, the converted bounds of case 10.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -328m, 1472m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -328m, 1472m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    break;
                // Case 11 follows the same code pattern with its own temperature bounds.
                case 11:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 3)//datatype is 'Celcius'
                    {
                        // Celsius -200 to 400 for case 11; 400 × 1.8 + 32 gives the Fahrenheit top
                        // of 752.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -200m, 400m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -200m, 400m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;

                    }
                    else
                    {
                        // Fahrenheit -328 to 752, the converted bounds of case 11.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -328m, 752m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -328m, 752m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    break;

                // Case 12 has exactly the same bounds as case 5, -200 to 1300 in Celsius and -328
                // to 2372 in Fahrenheit.
                case 12:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 3)//datatype is 'Celcius'
                    {
                        // Celsius -200 to 1300 for case 12, the same pair case 5 uses.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -200m, 1300m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -200m, 1300m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    else
                    {
                        // Fahrenheit -328 to 2372 for case 12, the same pair case 5 uses.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -328m, 2372m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -328m, 2372m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    break;
                // Case 13 follows the same code pattern with its own temperature bounds.
                case 13:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 3)//datatype is 'Celcius'
                    {
                        // Celsius 0 to 2315 for case 13; 2315 × 1.8 + 32 gives 4199 and 0 gives 32
                        // for the Fahrenheit pair.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, 0m, 2315m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, 0m, 2315m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;

                    }
                    else
                    {
                        // Fahrenheit 32 to 4199, the widest temperature span in this switch.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, 32m, 4199m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, 32m, 4199m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    break;
                // Case 14 follows the same code pattern with its own temperature bounds.
                case 14:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 3)//datatype is 'Celcius'
                    {
                        // Celsius -200 to 850 for case 14; 850 × 1.8 + 32 gives the Fahrenheit top
                        // of 1562.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -200m, 850m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -200m, 850m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    else
                    {
                        // Fahrenheit -328 to 1562, the converted bounds of case 14.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -328m, 1562m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -328m, 1562m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    break;

                // Case 15 follows the same code pattern with its own temperature bounds.
                case 15:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 3)//datatype is 'Celcius'
                    {
                        // Celsius -200 to 600 for case 15; 600 × 1.8 + 32 gives the Fahrenheit top
                        // of 1112.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -200m, 600m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -200m, 600m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    else
                    {
                        // Fahrenheit -328 to 1112, the converted bounds of case 15.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -328m, 1112m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -328m, 1112m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    break;

                // Cases 16 and 17 share the narrowest temperature bounds in this switch.
                case 16:
                case 17:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 3)//datatype is 'Celcius'
                    {
                        // Celsius -60 to 180 for cases 16 and 17. Converted, -60 × 1.8 + 32 gives
                        // -76 and 180 × 1.8 + 32 gives 356.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -60m, 180m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -60m, 180m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    else
                    {
                        // Fahrenheit -76 to 356, the converted bounds of cases 16 and 17.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -76m, 356m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -76m, 356m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    break;

                // Case 18 follows the same code pattern with its own temperature bounds.
                case 18:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 3)//datatype is 'Celcius'
                    {
                        // Celsius -90 to 150 for case 18. Converted, -90 × 1.8 + 32 gives -130 and
                        // 150 × 1.8 + 32 gives 302.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -90m, 150m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -90m, 150m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    else
                    {
                        // Fahrenheit -130 to 302, the converted bounds of case 18.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, -130m, 302m);
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0.0";
                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        if (((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value == null)
                        {
                            ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        }
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, -130m, 302m);

                        minControl.DecimalPlaces = 1;
                        minControl.Increment = 0.1m;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0.0";
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                    }
                    break;

                // Case 19 changes the row only for codes 1, 2 and 5; a Celsius or Fahrenheit code
                // leaves its range cells unchanged.
                case 19:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 5) //datatype is 'Resistance'
                    {
                        // Resistance takes whole numbers from 100 to 10000 with display format
                        // "0". The minimum cell starts at the editor's Minimum.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, 100m, 10000m);
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        minControl.DecimalPlaces = 0;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0";

                        // The maximum column takes the same resistance bounds and starts at the
                        // editor's Maximum.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, 100m, 10000m);
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                        minControl.DecimalPlaces = 0;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0";
                    }
                    break;
                case 20:
                    // For code 1, case 20 calls SetIntegerInputCurrentValue with fixed bounds of
                    // 100 to 10000, instead of the binary data range the other signal types use
                    // for code 1. Code 2 is the usual optional range, and other codes change
                    // nothing.
                    if (binaryDataType == 1) //datatype is '12 bit Binary'
                    {
                        const int currentMin = 100;
                        const int currentMax = 10000;
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, currentMin, currentMax);
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        minControl.DecimalPlaces = 0;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0";

                        // The maximum column shares the 100 to 10000 bounds and starts at the
                        // editor's Maximum, whole numbers only.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, currentMin, currentMax);
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                        minControl.DecimalPlaces = 0;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0";

                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        // Optional range for case 20, set up the same way as in the other cases.
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    break;
                // Case 21 matches case 19 except for a higher resistance top.
                case 21:
                    if (binaryDataType == 1) //datatype is 'Binary Data'
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2) //datatype is 'Optional Range'
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 5) //datatype is 'Resistance'
                    {
                        // Resistance for case 21 takes whole numbers from 100 to 32000, a wider
                        // top than case 19's 10000.
                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 8, 100m, 32000m);
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].Value = minControl.Minimum;
                        minControl.DecimalPlaces = 0;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[8].RenderControl).DisplayFormat = "0";

                        SetIntegerInputCurrentValue(out min, out minControl, rowIndex, 9, 100m, 32000m);
                        ((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].Value = minControl.Maximum;
                        minControl.DecimalPlaces = 0;
                        ((GridDoubleInputEditControl)((GridRow)functionTableGrid.Rows[rowIndex]).Cells[9].RenderControl).DisplayFormat = "0";
                    }
                    break;
                case 22:
                case 23:
                    // Cases 22 and 23 follow the same rules as cases 1, 3 and 4: codes 1 and 3 are
                    // binary data, 2 and 4 are optional range, and 5 changes nothing.
                    if (binaryDataType == 1 || binaryDataType == 3)
                    {
                        SetBinaryDataRange(rowIndex, out min, out minControl, 0, 1);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    else if (binaryDataType == 2 || binaryDataType == 4)
                    {
                        SetOperationalRange(rowIndex, out min, out minControl);
                        minControl.DecimalPlaces = 0;
                        minControl.Increment = 1;
                    }
                    break;
                // Index 0 sets no range; DisableNextCells handles the row's following cells
                // instead.
                case 0:
                    DisableNextCells(rowIndex);
                    break;

            }
            // Repaints once after whichever branch ran, including an index with no case, so
            // changed bounds, formats and values are drawn.
            dgvConfigureParameterAnalogCartridges.Invalidate();
        }
    }
}
