/*
 * Shows a live grid of PLC operand values for one operand type, starting from a chosen allocation
 * number, and lets the user set, reset or change them. A change of operand type, monitor type,
 * comment mode or number runs the same chain: UpdateMonitorTypes, then SetupGrid (grid layout, row
 * operand list, headers), then CreateMonitorItemList (read list for the displayed rows), then
 * AddToReadMonitorList and UpdateGrid. UpdateGrid is then driven by a 100 ms timer and by the
 * manager's UpdateLadderView event, and it reads values in the same row-major order the read list
 * was built in. Several one-shot flags keep combo, checkbox and up/down events from rebuilding the
 * grid while code sets those controls. Settings are read from the INI file on Load and written
 * back on close, keyed by the dialog's index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using WindLDR.TagManager;
using WindLDR.UserControls;


namespace WindLDR.DialogManager
{
    public partial class AdvancedBatchMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Up/down built in the constructor; it takes the place of the designer's hidden integer
        /// input. SetupGrid sets its limits, and its ValueChanged event rebuilds the grid only
        /// while nudOperandEvent is true.
        /// </summary>
        private UserNumControl nupdOperandNumber;
        /// <summary>
        /// The text box inside nupdOperandNumber, found by InitializeOperandTextBoxEvents, so that
        /// typed digits can be filtered and applied as they are entered.
        /// </summary>
        private TextBox txtOperandNumber;
        /// <summary>
        /// Created once from the grid in the constructor and reused by DrawFocusRectangle on every
        /// grid paint.
        /// </summary>
        private Graphics dgGraphicsObj;
        /// <summary>
        /// Shared text cell template; SetColumnHeaders builds every grid column from it.
        /// </summary>
        private DataGridViewCell dgCellTemplate = new DataGridViewTextBoxCell();

        /// <summary>
        /// Header texts for the value and comment columns of the comment layout, loaded by
        /// ReadStrings.
        /// </summary>
        private string captionComment;
        private string captionCurrentValue;

        /// <summary>
        /// Set by the operand type combo handler; SetupGrid clears it and moves the number back to
        /// the start of the new type's range.
        /// </summary>
        private bool isCmbOperandTypeUsed;
        /// <summary>
        /// One-shot guard: the monitor type handler clears it and ignores the event it was set for.
        /// It starts true so that the first selection during setup is ignored.
        /// </summary>
        private bool skipMTChangeEvent = true;
        /// <summary>
        /// Set on scroll, and by CreateMonitorItemList when no row is displayed; the next grid
        /// paint then rebuilds the read list for the rows that are actually shown.
        /// </summary>
        private bool scrollEvent = false;
        /// <summary>
        /// One-shot guard that makes chkComment_CheckedChanged ignore the change made while Load
        /// restores the saved state.
        /// </summary>
        private bool skipCommentCheckChangedEvent;
        /// <summary>
        /// Gate for nudOperandNumber_ValueChanged. It is false while code changes the number or its
        /// limits, so that only user changes rebuild the grid.
        /// </summary>
        private bool nudOperandEvent = false;
        /// <summary>
        /// One-shot guard for the bit-operand monitor type combo while SetupGrid or Load give it a
        /// default index.
        /// </summary>
        private bool skipMTBOSelectedIndexChangedEvent;

        /// <summary>
        /// Cell text captured before an edit starts. CellEndEdit writes it back after sending the
        /// new value, so the cell shows what the PLC returns on the next refresh.
        /// </summary>
        private string currentCellValue = string.Empty;

        /// <summary>
        /// While true, UpdateGrid recomputes which cells are enabled, read-only and coloured, not
        /// just their values. It is set after each rebuild and cleared at the end of a complete
        /// UpdateGrid pass.
        /// </summary>
        private bool resetGridReadWrite = true;

        /// <summary>
        /// Layout picked by FindRequiredGridType. It sets the words per row (GetDivisions ×
        /// GetOccupiedOperands), the headers, how reads are grouped and how writes address a cell.
        /// </summary>
        private GridType gtOperand = GridType.SixteenBit;
        /// <summary>
        /// Windows Forms timer started in Load with a 100 ms interval and stopped in FormClosing.
        /// </summary>
        private Timer updateTimer = new Timer();
        /// <summary>
        /// Slot number given by AddDialogStatus. It is the suffix of every INI key this dialog
        /// uses, so several open batch monitors keep separate settings. It stays -1 until Load, and
        /// closing then skips saving.
        /// </summary>
        private int dialogIndex = -1;

        /// <summary>
        /// Index chosen in the bit-operand combo: 0 shows the last column of bit rows in decimal,
        /// any other index shows it in hex. SetOperandValue parses that column the same way.
        /// </summary>
        private int selectedMonitorType;
        private IMonitorSimulationManager monitorSimulationManager = null;
        private ISymbolTable symbolTable = null;

        /// <summary>
        /// Operand prefix from GetFirstChar. Its case separates timer and counter current values
        /// (t, c) from preset values (T, C), and GetOperandInfo and GetOperandAtCurrentCell build
        /// operand strings from it.
        /// </summary>
        private string firstChar = "I";
        private EnumOperandTypes selectedOperandType;
        /// <summary>
        /// Set when UpdateGrid throws or when the manager reports unread operands. The timer
        /// rebuilds the grid and read list once the unread list is empty.
        /// </summary>
        private bool isReadingFailed = false;
        /// <summary>
        /// Data type decoded from the monitor type combo text by FindRequiredGridType; it selects
        /// the layout, the read step and the display format.
        /// </summary>
        private EnumMonitorDataType monitorType;
        private TagValidator tagValidator = TagValidator.Instance;
        private TagRangeList tagRangeList = null;

        private IPlc plc = null;
        /// <summary>
        /// Operands for the displayed cells in row-major order, registered with the manager. The
        /// comment layout may hold null entries so that rows stay aligned. readOperandStringArray,
        /// arrMonitorOperand and commentArray are built from it with the same indices.
        /// </summary>
        private List<IMonitorOperand> readOperandList = new List<IMonitorOperand>();
        /// <summary>
        /// Array copy of readOperandList, passed to ReadOperandCurrentValue on every refresh.
        /// </summary>
        private IMonitorOperand[] arrMonitorOperand;
        /// <summary>
        /// Operand string for each read entry, or an empty string for a null entry; UpdateGrid uses
        /// it to check validity and format values.
        /// </summary>
        private string[] readOperandStringArray = null;
        /// <summary>
        /// Symbol-table comment for each read entry, shown in the second column of the comment
        /// layout.
        /// </summary>
        private string[] commentArray = null;
        /// <summary>
        /// Values from the last ReadOperandCurrentValue call, indexed like readOperandStringArray.
        /// </summary>
        private long[] operandCurrentValue;
        /// <summary>
        /// Read unit from CalculateUnitType, or Word for data/link register bit rows. It is also
        /// the default data type that CellEndEdit writes with.
        /// </summary>
        private int unitsType = WindLDR.Globals.Constants.MonitorTypes.Word;
        /// <summary>
        /// Real starting operand of each grid row, in row order. It can differ from the row header,
        /// which is rounded down for inputs and outputs, so reads and writes use this list.
        /// </summary>
        private List<string> monitorStartAllocationNo = new List<string>();
        /// <summary>
        /// Row operand strings and overall allocation range of the current type, rebuilt by
        /// GetOperandInfo on each SetupGrid.
        /// </summary>
        private OperandInfo operandInfo;
        /// <summary>
        /// True when the selected operand type is a bit type. It decides the lime/white colouring
        /// and whether Set/Reset appear in the comment layout.
        /// </summary>
        private bool isBitOperand = true;

        /// <summary>
        /// Localized operand type names. They are the items of cmbOperandType, and the selection is
        /// recognised by comparing text with them (MapOperandTypeToString,
        /// MapOperandSubTypeToWriteINIValue).
        /// </summary>
        private string inputRelay, outputRelay, internalRelay, internalRelayLower, internalRelayUpper,
            asiInternalRelay, specialInternalRelay;

        private string shiftRegister, timerCurrent, timerPreset, counterCurrent, counterPreset, dataRegister,
            dataRegisteLower, dataRegisteUpper, dataRegisteUpperType1;

        private string asiDataRegister, specialDataRegister, extendedDataRegister,
            extraDataRegister, nonRetentiveDataRegister, linkRegister, highSpeed10MsecTimer,
            timerCounterCurrent, timerCounterPreset, indexRegister;

        /// <summary>
        /// Localized monitor type names used as cmbMonitorType items. FindRequiredGridType turns
        /// the selected text back into a data type.
        /// </summary>
        private string binaryBit, binaryWord, decimalWord, decimalInteger, decimalDouble,
            decimalFloat, decimalLong, asciiWord, asciiDouble, hexWord, hexDouble;

        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        //Constructor

        /// <summary>
        /// Constructor in which initialisation of constants and the status
        /// of the instance of the dialog is done
        /// </summary>
        /// <param name="monitorSimulationMgr"></param>
        public AdvancedBatchMonitor(IMonitorSimulationManager monitorSimulationMgr)
        {
            // The designer controls must exist before the custom up/down and the bit combo can be
            // placed relative to them, so InitializeComponent comes first.
            InitializeComponent();
            this.Resize += new EventHandler(AdvancedBatchMonitor_Resize);
            monitorSimulationManager = monitorSimulationMgr;
            // The symbol table gives comments for the comment column and the comment box; the PLC
            // object lists the operand types offered and the monitor types for each.
            symbolTable = monitorSimulationMgr.SymbolTable;
            global::CommonInterfaces.IProgramEditor programEditor = monitorSimulationMgr.GetLadder();
            plc = programEditor.GetPlc();
            // Tag ranges fix the allocation ranges of every operand type. They are shared with the
            // up/down control so that its buttons skip numbers outside the ranges.
            tagRangeList = dialogManager.GlobalConfigurationManager.GetTagRange();
            this.SuspendLayout();
            // The custom up/down is created here because it needs the tag ranges. It is placed
            // where the designer's integer input sits, and that input stays hidden.
            this.nupdOperandNumber = new UserNumControl(tagRangeList);
            ((System.ComponentModel.ISupportInitialize)(this.nupdOperandNumber)).BeginInit();
            // User changes to the number run nudOperandNumber_ValueChanged, which rebuilds the
            // grid only while nudOperandEvent is true.
            this.nupdOperandNumber.ValueChanged += new System.EventHandler(this.nudOperandNumber_ValueChanged);
            ((System.ComponentModel.ISupportInitialize)(this.nupdOperandNumber)).EndInit();
            this.ResumeLayout();
            this.nupdOperandNumber.Location = nudOperandNumber.Location;
            this.panel1.Controls.Add(this.nupdOperandNumber);
            // Put at the origin for now; PositionMonitorTypeComboBox later moves it over the last
            // column header once the bit layout is known.
            cmbMonitorTypeForBitOperand.Location = new Point(0, 0);
            // Host the bit operand monitor type combo box inside the grid.
            dgOperands.Controls.Add(this.cmbMonitorTypeForBitOperand);
            // Must run after nupdOperandNumber exists, because it looks for the text box among
            // that control's children.
            InitializeOperandTextBoxEvents();
            // Loads every localized name before Load fills the combos and before
            // MapOperandTypeToString compares text against them.
            ReadStrings();
            dgGraphicsObj = dgOperands.CreateGraphics();

            // Applies the localized texts to the form's controls, whose Tags carry text keys.
            MultiLanguage.Default.UpdateStrings(this);
            // Double buffering and full repaint on resize keep the grid steady, since it is
            // redrawn every 100 ms.
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        /// <summary>
        /// Draws a dotted focus frame around the current cell with the cached Graphics. It is
        /// called after each grid paint, so the frame stays visible even though cell selection
        /// colours are set to match normal cells. It needs a current cell.
        /// </summary>
        private void DrawFocusRectangle()
        {
            #region Private Data Members

            // The display rectangle excludes cells scrolled out of view; a cell that is not shown
            // gives an empty rectangle and nothing is drawn.
            Rectangle rectCell = dgOperands.GetCellDisplayRectangle(
                dgOperands.CurrentCell.ColumnIndex,
                dgOperands.CurrentCell.RowIndex,
                false);
            //We need to adjust the rectangle to fit the cell border.
            rectCell.Width--;
            rectCell.Height--;
            // Shrinking width and height by one keeps the frame inside the grid lines of the cell
            // instead of on the lines of its neighbours.
            ControlPaint.DrawFocusRectangle(dgGraphicsObj, rectCell);

            #endregion
        }

        /// <summary>
        /// Loads every localized operand type, monitor type and caption string once. The
        /// two-argument calls pass a default text for when the key has no entry.
        /// </summary>
        private void ReadStrings()
        {
            #region Private Data Members

            inputRelay = xmlResourceManager.GetMLString(PLCTypeDependentFunctionality.Instance.GetResourceIDForInputRelay());
            outputRelay = xmlResourceManager.GetMLString(PLCTypeDependentFunctionality.Instance.GetResourceIDForOutputRelay());
            internalRelay = xmlResourceManager.GetMLString("IDS_MDEV");

            // The upper internal relay text and, below, the non-retentive data register text come
            // from different keys on the PLC family this check selects, because that family's
            // ranges differ.
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                internalRelayLower = xmlResourceManager.GetMLString("IDS_MDEV_LOWER", "M (Internal Relay (M0000 to M7997))");
                internalRelayUpper = xmlResourceManager.GetMLString("IDS_MDEV_UPPER_TYPE2", "M (Internal Relay (M10000 to M21247))");
            }
            else
            {
                internalRelayLower = xmlResourceManager.GetMLString("IDS_MDEV_LOWER", "M (Internal Relay (M0000 to M7997))");
                internalRelayUpper = xmlResourceManager.GetMLString("IDS_MDEV_UPPER", "M (Internal Relay (M10000 to M17497))");
            }

            asiInternalRelay = xmlResourceManager.GetMLString("IDS_M_ASI_DEV");
            specialInternalRelay = xmlResourceManager.GetMLString("IDS_M_SPECIAL_DEV");
            shiftRegister = xmlResourceManager.GetMLString("IDS_RDEV");
            timerCurrent = xmlResourceManager.GetMLString("IDS_TIMER_CURRENT");
            timerPreset = xmlResourceManager.GetMLString("IDS_TIMER_PRESET");
            counterCurrent = xmlResourceManager.GetMLString("IDS_COUNTER_CURRENT");
            counterPreset = xmlResourceManager.GetMLString("IDS_COUNTER_PRESET");
            dataRegister = xmlResourceManager.GetMLString("IDS_DDEV");
            dataRegisteLower = xmlResourceManager.GetMLString("IDS_DDEV_LOWER", "D (Data Register (D0000 to D7999))");
            dataRegisteUpper = xmlResourceManager.GetMLString("IDS_DDEV_UPPER", "D (Data Register (D10000 to D55999))");
            dataRegisteUpperType1 = xmlResourceManager.GetMLString("IDS_DDEV_UPPER_TYPE1", "D (Data Register (D10000 to D61999))");
            asiDataRegister = xmlResourceManager.GetMLString("IDS_D_ASI_DEV");
            specialDataRegister = xmlResourceManager.GetMLString("IDS_D_SPECIAL_DEV");
            extendedDataRegister = xmlResourceManager.GetMLString("IDS_D_EXPANSION_DEV");
            extraDataRegister = xmlResourceManager.GetMLString("IDS_D_EXTRA_DEV");

            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                nonRetentiveDataRegister = xmlResourceManager.GetMLString("IDS_DDEV_UPPER_TYPE2", "D (Non-Retentive Data Register (D70000 to D269999))");
            }
            else
            {
                nonRetentiveDataRegister = xmlResourceManager.GetMLString("IDS_D_NON_RETENTIVE_DEV");
            }

            linkRegister = xmlResourceManager.GetMLString("IDS_LDEV");
            highSpeed10MsecTimer = xmlResourceManager.GetMLString("IDS_10MSDEV");
            timerCounterPreset = xmlResourceManager.GetMLString("IDS_TIMER_COUNTER_PRESET");
            timerCounterCurrent = xmlResourceManager.GetMLString("IDS_TIMER_COUNTER_CURRENT");
            indexRegister = xmlResourceManager.GetMLString("IDS_INDEX_REGISTER", "P (Index Register)");
            captionComment = xmlResourceManager.GetMLString("IDS_TAG_BROWSER_COMMENT");
            captionCurrentValue = xmlResourceManager.GetMLString("IDS_CURRENT_VALUE");

            binaryBit = xmlResourceManager.GetMLString("IDS_BINB");
            binaryWord = xmlResourceManager.GetMLString("IDS_BINW");
            decimalWord = xmlResourceManager.GetMLString("IDS_DECW");
            decimalInteger = xmlResourceManager.GetMLString("IDS_DECI");
            decimalDouble = xmlResourceManager.GetMLString("IDS_DECD");
            decimalFloat = xmlResourceManager.GetMLString("IDS_DECF");
            decimalLong = xmlResourceManager.GetMLString("IDS_DECL");
            asciiWord = xmlResourceManager.GetMLString("IDS_ASCW");
            asciiDouble = xmlResourceManager.GetMLString("IDS_ASCD");
            hexWord = xmlResourceManager.GetMLString("IDS_HEXW");
            hexDouble = xmlResourceManager.GetMLString("IDS_HEXD");

            #endregion
        }

        /// <summary>
        /// Returns the operand prefix from a combo text: the text up to the first space. Timer and
        /// counter current/preset codes become a single letter whose case keeps the distinction: a
        /// first word TC gives t, TP gives T, CC gives c and CP gives C. Other prefixes are
        /// returned unchanged.
        /// </summary>
        private string GetFirstChar(string operandTypeText)
        {
            #region Private Data Members

            // Text with no space makes IndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException.
            string operand = operandTypeText.Substring(0, operandTypeText.IndexOf(' '));

            switch (operand)
            {
                case "TC":
                    return "T".ToLowerInvariant();

                case "TP":
                    return "T".ToUpperInvariant();

                case "CC":
                    return "C".ToLowerInvariant();

                case "CP":
                    return "C".ToUpperInvariant();
            }

            return operand;

            #endregion
        }

        /// <summary>
        /// Rebuilds everything after the operand type changes: the monitor type list is reset to
        /// its first entry, then the layout, read list and values are rebuilt.
        /// </summary>
        private void RefreshValues()
        {
            #region Private Data Members

            // UpdateMonitorTypes clears and refills the monitor combo, which raises its
            // SelectedIndexChanged. The flag makes that handler ignore the event, so the grid is
            // not rebuilt early with the old firstChar.
            skipMTChangeEvent = true;

            // Must come before SetupGrid, because GetOperandInfo and the header code build operand
            // strings from firstChar.
            firstChar = GetFirstChar(cmbOperandType.Text);

            // The index string "0" selects the first monitor type of the new operand type.
            UpdateMonitorTypes("0");
            SetupGrid();
            CreateMonitorItemList();
            // The read list is registered only after CreateMonitorItemList has removed the
            // previous list and rebuilt it.
            monitorSimulationManager.AddToReadMonitorList(readOperandList, false);

            // A new layout needs cell states and colours worked out again, not only values.
            resetGridReadWrite = true;
            UpdateGrid();

            #endregion
        }

        /// <summary>
        /// Used to update the combobox for OperandType.
        /// </summary>
        /// <param name="selectedOperandType"></param>
        private void UpdateOperandTypeComboBox(string selectedOperandType)
        {
            #region Private Data Members

            // A variable used to indicates whether the combo item is check box or (a normal operand or timer/counter).
            int indentState = 0;

            bool isFound = false;

            // The PLC object, not the enum, fixes which operand types appear and in what order.
            // The loop position counter is also used below to tell lower and upper ranges apart.
            IPlc plc = monitorSimulationManager.GetLadder().GetPlc();

            int noOfOperandTypesForBatchMonitor = plc.GetNumberOfOperandTypesForBatchMonitor(GlobalFunctions.CurrentConnectedPLC);

            // Items are only appended, never cleared, so this is meant for a single call (Load) on
            // an empty combo.
            for (int counter = 0; counter < noOfOperandTypesForBatchMonitor; counter++)
            {
                string operandString = string.Empty;

                switch (plc.GetOperandTypeForBatchMonitor(GlobalFunctions.CurrentConnectedPLC, counter))
                {
                    case EnumOperandTypes.InputRelay:
                        operandString = inputRelay;
                        indentState = 0;
                        break;

                    case EnumOperandTypes.OutputRelay:
                        operandString = outputRelay;
                        indentState = 0;
                        break;

                    case EnumOperandTypes.InternalRelay:
                        // On the PLC families checked here, the internal relay type appears more
                        // than once in the PLC's list: the entry at loop position 2 gets the lower
                        // range text and any other position gets the upper range text.
                        if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.GetEnumPLCTypeFromPLCName
                             (GlobalFunctions.CurrentPLC)))
                        {
                            if (counter == 2)
                            {
                                operandString = internalRelayLower;
                            }
                            else
                            {
                                operandString = internalRelayUpper;
                            }
                        }
                        else if (GlobalFunctions.IsFC6ABook(GlobalFunctions.GetEnumPLCTypeFromPLCName
                             (GlobalFunctions.CurrentPLC)))
                        {
                            if (counter == 2)
                            {
                                operandString = internalRelayLower;
                            }
                            else
                            {
                                operandString = internalRelayUpper;
                            }
                        }
                        else
                        {
                            operandString = internalRelay;
                        }
                        indentState = 0;
                        break;

                    case EnumOperandTypes.AsiInternalRelay:
                        operandString = asiInternalRelay;
                        indentState = 0;
                        break;

                    case EnumOperandTypes.SpecialInternalRelay:
                        operandString = specialInternalRelay;
                        indentState = 0;
                        break;

                    case EnumOperandTypes.ShiftRegister:
                        operandString = shiftRegister;
                        indentState = 0;
                        break;

                    // Timers and counters add two items each, current and preset. indentState 1
                    // skips the common Add below, and operandString is the one of the pair that
                    // matches the requested text, so the selection test still works.
                    case EnumOperandTypes.Timer:
                        cmbOperandType.Items.Add(timerCurrent);
                        cmbOperandType.Items.Add(timerPreset);
                        // When the requested text is neither timer entry, operandString becomes
                        // the preset text; it still matches nothing, and the first item stays the
                        // fallback.
                        operandString = (selectedOperandType == timerCurrent) ? timerCurrent : timerPreset;
                        indentState = 1;
                        break;

                    case EnumOperandTypes.Counter:
                        cmbOperandType.Items.Add(counterCurrent);
                        cmbOperandType.Items.Add(counterPreset);
                        operandString = (selectedOperandType == counterCurrent) ? counterCurrent : counterPreset;
                        indentState = 1;
                        break;

                    case EnumOperandTypes.DataRegister:
                        if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.GetEnumPLCTypeFromPLCName
                              (GlobalFunctions.CurrentPLC))
                            || GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.GetEnumPLCTypeFromPLCName
                              (GlobalFunctions.CurrentPLC)))
                        {
                            // As for internal relays, loop position 8 marks the lower data
                            // register range and any other position the upper range; the Book
                            // family uses its own upper range text.
                            if (counter == 8)
                            {
                                operandString = dataRegisteLower;
                            }
                            else
                            {
                                operandString = dataRegisteUpper;
                            }
                        }
                        else if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.GetEnumPLCTypeFromPLCName
                              (GlobalFunctions.CurrentPLC)))
                        {
                            if (counter == 8)
                            {
                                operandString = dataRegisteLower;
                            }
                            else
                            {
                                operandString = dataRegisteUpperType1;
                            }
                        }
                        else
                        {
                            operandString = dataRegister;
                        }
                        indentState = 2;
                        break;

                    case EnumOperandTypes.AsiDataRegister:
                        operandString = asiDataRegister;
                        indentState = 2;
                        break;

                    case EnumOperandTypes.SpecialDataRegister:
                        operandString = specialDataRegister;
                        indentState = 2;
                        break;

                    case EnumOperandTypes.ExtensionDataRegister:
                        operandString = extendedDataRegister;
                        indentState = 2;
                        break;

                    case EnumOperandTypes.ExtraDataRegister:
                        operandString = extraDataRegister;
                        indentState = 2;
                        break;

                    case EnumOperandTypes.NonRetentiveDataRegister:
                        operandString = nonRetentiveDataRegister;
                        indentState = 2;
                        break;

                    case EnumOperandTypes.LinkRelay:
                        operandString = linkRegister;
                        indentState = 2;
                        break;

                    case EnumOperandTypes.HighSpeedTimer:
                        operandString = highSpeed10MsecTimer;
                        indentState = 2;
                        break;

                    case EnumOperandTypes.IndexRegister:
                        operandString = indexRegister;
                        indentState = 2;
                        break;
                }

                // Every type except timers and counters adds its one item here.
                if (indentState != 1)
                {
                    cmbOperandType.Items.Add(operandString);
                }

                // Text equality identifies the saved selection, so the saved text must match the
                // current localized strings. A name stored under another language falls back to
                // item 0.
                if (selectedOperandType == operandString)
                {
                    //Since there is no check box beside the combobox items, the below 
                    //code is added to set the value.
                    isFound = true;
                    // Load detaches the SelectedIndexChanged handler before calling this, so
                    // choosing an item here does not rebuild the grid.
                    cmbOperandType.SelectedIndex = cmbOperandType.Items.IndexOf(selectedOperandType);
                }
            }

            // Sizing the drop-down to the item count shows every operand type without a scroll
            // bar.
            cmbOperandType.MaxDropDownItems = cmbOperandType.Items.Count;

            //If value was not found, then select the very first operand as a 
            //default selection.
            if (!isFound)
            {
                // Used when nothing matched, for example on first use when the INI gives an empty
                // type that MapOperandTypeToString maps to the input relay text.
                cmbOperandType.SelectedIndex = 0;
            }

            #endregion
        }

        /// <summary>
        /// Refills the monitor type combo with the formats allowed for the operand type now chosen
        /// in cmbOperandType, then selects the given index if it still exists. It also updates
        /// selectedOperandType, the up/down's type and isBitOperand, which later steps read.
        /// </summary>
        private void UpdateMonitorTypes(string selectedMonitorType)
        {
            #region Private Data Members

            // Clearing sets SelectedIndex to -1, so the assignment below always raises
            // SelectedIndexChanged; callers decide whether that event is ignored.
            cmbMonitorType.Items.Clear();
            // The chained assignment keeps the dialog and the up/down control on the same operand
            // type, so the up/down buttons follow the right ranges.
            nupdOperandNumber.SelectedOperandType = selectedOperandType = plc.GetOperandTypeForBatchMonitorWithCurrentSelectedIndex(GlobalFunctions.CurrentConnectedPLC, cmbOperandType.SelectedIndex);
            isBitOperand = GlobalFunctions.IsBitTypeOperand(selectedOperandType);

            switch (selectedOperandType)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.InternalRelay:
                case EnumOperandTypes.SpecialInternalRelay:
                case EnumOperandTypes.ShiftRegister:
                case EnumOperandTypes.AsiInternalRelay:
                    cmbMonitorType.Items.Add(binaryBit);
                    break;
                case EnumOperandTypes.Timer:
                    cmbMonitorType.Items.Add(decimalWord);
                    cmbMonitorType.Items.Add(decimalInteger);
                    cmbMonitorType.Items.Add(hexWord);
                    cmbMonitorType.Items.Add(binaryBit);
                    break;

                case EnumOperandTypes.HighSpeedTimer:
                    cmbMonitorType.Items.Add(decimalWord);
                    cmbMonitorType.Items.Add(hexWord);
                    break;

                case EnumOperandTypes.Counter:
                    cmbMonitorType.Items.Add(decimalWord);
                    cmbMonitorType.Items.Add(decimalInteger);
                    // The two PLC checks on plc remove the double-word counter formats, leaving 4
                    // entries instead of 6.
                    if (!(plc.IsOpenNet() || plc.IsFc4a()))
                    {
                        cmbMonitorType.Items.Add(decimalDouble);
                    }
                    cmbMonitorType.Items.Add(hexWord);
                    if (!(plc.IsOpenNet() || plc.IsFc4a()))
                    {
                        cmbMonitorType.Items.Add(hexDouble);
                    }
                    cmbMonitorType.Items.Add(binaryBit);
                    break;

                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.SpecialDataRegister:
                case EnumOperandTypes.ExtensionDataRegister:
                case EnumOperandTypes.AsiDataRegister:
                case EnumOperandTypes.ExtraDataRegister:
                case EnumOperandTypes.NonRetentiveDataRegister:
                    cmbMonitorType.Items.Add(decimalWord);
                    cmbMonitorType.Items.Add(decimalInteger);
                    cmbMonitorType.Items.Add(decimalDouble);
                    cmbMonitorType.Items.Add(decimalLong);
                    cmbMonitorType.Items.Add(decimalFloat);
                    cmbMonitorType.Items.Add(hexWord);
                    cmbMonitorType.Items.Add(hexDouble);
                    // The comment layout shows one value per operand, so the bit-by-bit binary
                    // format is not offered. Removing it shifts later entries: a saved index 7,
                    // which is binaryBit without comments, becomes binaryWord when comments are on
                    // (10 entries instead of 11).
                    if (!chkComment.Checked)
                    {
                        cmbMonitorType.Items.Add(binaryBit);
                    }
                    cmbMonitorType.Items.Add(binaryWord);
                    cmbMonitorType.Items.Add(asciiWord);
                    cmbMonitorType.Items.Add(asciiDouble);
                    break;

                case EnumOperandTypes.LinkRelay:
                    cmbMonitorType.Items.Add(decimalWord);
                    cmbMonitorType.Items.Add(decimalInteger);
                    cmbMonitorType.Items.Add(decimalDouble);
                    cmbMonitorType.Items.Add(decimalLong);
                    cmbMonitorType.Items.Add(hexWord);
                    cmbMonitorType.Items.Add(hexDouble);
                    if (!chkComment.Checked)
                    {
                        cmbMonitorType.Items.Add(binaryBit);
                    }
                    cmbMonitorType.Items.Add(binaryWord);
                    cmbMonitorType.Items.Add(asciiWord);
                    cmbMonitorType.Items.Add(asciiDouble);
                    break;
                case EnumOperandTypes.IndexRegister:
                    cmbMonitorType.Items.Add(decimalLong);
                    cmbMonitorType.Items.Add(hexDouble);
                    break;
                default:
                    cmbMonitorType.Items.Add(decimalWord);
                    cmbMonitorType.Items.Add(decimalDouble);
                    cmbMonitorType.Items.Add(decimalLong);
                    cmbMonitorType.Items.Add(decimalFloat);
                    cmbMonitorType.Items.Add(hexWord);
                    cmbMonitorType.Items.Add(hexDouble);
                    cmbMonitorType.Items.Add(binaryBit);
                    cmbMonitorType.Items.Add(binaryWord);
                    cmbMonitorType.Items.Add(asciiWord);
                    cmbMonitorType.Items.Add(asciiDouble);
                    break;
            }

            try
            {
                // The list was rebuilt above, so the requested index may no longer exist.
                int intSelectedMonitorType = 0;
                // A non-numeric string leaves 0, so the first format is chosen.
                int.TryParse(selectedMonitorType, out intSelectedMonitorType);
                // An index of -1 passes this test and clears the selection; an index below -1
                // makes the assignment throw, and the catch picks entry 0.
                if (intSelectedMonitorType < cmbMonitorType.Items.Count)
                {
                    cmbMonitorType.SelectedIndex = intSelectedMonitorType;
                }
                else
                {
                    cmbMonitorType.SelectedIndex = 0;
                }
            }
            catch
            {
                cmbMonitorType.SelectedIndex = 0;
            }

            #endregion
        }

        /// <summary>
        /// Loads the saved allocation number into the up/down. Non-digit text or a number too large
        /// for Int32 becomes 0. Callers turn nudOperandEvent off around it, so the grid is not
        /// rebuilt from here.
        /// </summary>
        private void UpdateAllocationNumber(string selectedAllocationNumber)
        {
            #region Private Data Members

            int value;
            if (!GlobalFunctions.IsDigitString(selectedAllocationNumber))
            {
                value = 0;
            }
            else
            {
                try
                {
                    value = Convert.ToInt32(selectedAllocationNumber);
                }
                catch
                {
                    value = 0;
                }
            }
            // The setter of NumericUpDown.Value requires the value to lie between Minimum and
            // Maximum; at load time those are 0 and the constructor's maximum.
            nupdOperandNumber.Value = value;

            #endregion
        }

        /// <summary>
        /// Picks the grid layout from the comment checkbox, the operand type and the monitor type.
        /// It also refreshes monitorType, selectedOperandType and isBitOperand as a side effect, so
        /// SetupGrid calls it before anything reads those fields.
        /// </summary>
        private GridType FindRequiredGridType()
        {
            #region Private Data Members

            // The enum is recovered from the displayed text, so the combo items must come from the
            // same localized strings GetMonitorDataTypeFromString knows.
            monitorType = (EnumMonitorDataType)GlobalFunctions.GetMonitorDataTypeFromString(cmbMonitorType.Text);
            GridType gtRequired = GridType.BinaryWord;
            // Comment mode overrides every other choice: one operand per row with its comment.
            if (chkComment.Checked)
            {
                gtRequired = GridType.Comment;
            }
            else
            {
                nupdOperandNumber.SelectedOperandType = selectedOperandType = plc.GetOperandTypeForBatchMonitorWithCurrentSelectedIndex(GlobalFunctions.CurrentConnectedPLC, cmbOperandType.SelectedIndex);
                isBitOperand = GlobalFunctions.IsBitTypeOperand(selectedOperandType);
                switch (selectedOperandType)
                {
                    case EnumOperandTypes.InputRelay:
                    case EnumOperandTypes.OutputRelay:
                    case EnumOperandTypes.InternalRelay:
                    case EnumOperandTypes.SpecialInternalRelay:
                    case EnumOperandTypes.ShiftRegister:
                    case EnumOperandTypes.AsiInternalRelay:
                        gtRequired = GridType.OneBit;
                        break;
                    case EnumOperandTypes.Timer:
                    case EnumOperandTypes.HighSpeedTimer:
                        gtRequired = GridType.SixteenBit;
                        break;
                    case EnumOperandTypes.Counter:
                        // Counters use double words only for the two double formats; e.g. a
                        // counter shown as DECD gets the 5-column ThirtyTwoBit layout.
                        if (monitorType == EnumMonitorDataType.DECD || monitorType == EnumMonitorDataType.HEXD)
                            gtRequired = GridType.ThirtyTwoBit;
                        else
                            gtRequired = GridType.SixteenBit;
                        break;
                    case EnumOperandTypes.DataRegister:
                    case EnumOperandTypes.SpecialDataRegister:
                    case EnumOperandTypes.ExtensionDataRegister:
                    case EnumOperandTypes.AsiDataRegister:
                    case EnumOperandTypes.ExtraDataRegister:
                    case EnumOperandTypes.NonRetentiveDataRegister:
                        // Word formats give 10 single words per row, BIN1 gives one word's 16 bits
                        // per row, double formats give 5 double words per row, and anything else
                        // (BINW) gives the 4-column BinaryWord layout.
                        if (monitorType == EnumMonitorDataType.DECW || monitorType == EnumMonitorDataType.DECI
                            || monitorType == EnumMonitorDataType.HEXW || monitorType == EnumMonitorDataType.Ascii)
                        {
                            gtRequired = GridType.SixteenBit;
                        }
                        else if (monitorType == EnumMonitorDataType.BIN1)
                        {
                            gtRequired = GridType.DataORLinkRegisterBit;
                        }
                        else if (monitorType == EnumMonitorDataType.DECD
                            || monitorType == EnumMonitorDataType.DECL
                            || monitorType == EnumMonitorDataType.DECF
                            || monitorType == EnumMonitorDataType.HEXD
                            || monitorType == EnumMonitorDataType.ASCD)
                        {
                            gtRequired = GridType.ThirtyTwoBit;
                        }
                        else
                        {
                            gtRequired = GridType.BinaryWord;
                        }
                        break;
                    case EnumOperandTypes.LinkRelay:
                        // Link registers use 8 words per row for word formats, matching their
                        // numbering that skips 8 and 9. Double formats and BINW use the 4-column
                        // BinaryWord layout. Any other format keeps the BinaryWord default set
                        // above.
                        if (monitorType == EnumMonitorDataType.DECW || monitorType == EnumMonitorDataType.DECI
                            || monitorType == EnumMonitorDataType.HEXW || monitorType == EnumMonitorDataType.Ascii)
                        {
                            gtRequired = GridType.EightWord;
                        }
                        else if (monitorType == EnumMonitorDataType.BIN1)
                        {
                            gtRequired = GridType.DataORLinkRegisterBit;
                        }
                        else if (monitorType == EnumMonitorDataType.DECD
                            || monitorType == EnumMonitorDataType.DECL
                            || monitorType == EnumMonitorDataType.DECF
                            || monitorType == EnumMonitorDataType.HEXD
                            || monitorType == EnumMonitorDataType.ASCD
                            || monitorType == EnumMonitorDataType.BINW)
                        {
                            gtRequired = GridType.BinaryWord;
                        }
                        break;
                    case EnumOperandTypes.IndexRegister:
                        gtRequired = GridType.SixteenBit;
                        break;
                    default:
                        gtRequired = GridType.SixteenBit;
                        break;
                }// switch ends
            }
            return gtRequired;

            #endregion
        }

        /// <summary>
        /// Returns the number of value columns per row for the current layout. Multiplied by
        /// GetOccupiedOperands it gives the words per row; e.g. SixteenBit gives 10 × 1 = 10 and
        /// ThirtyTwoBit gives 5 × 2 = 10.
        /// </summary>
        private int GetDivisions()
        {
            #region Private Data Members

            // The bit layouts report 16 for OneBit because each row holds 16 bit cells, but 1 for
            // DataORLinkRegisterBit because each row is a single register word.
            switch (gtOperand)
            {
                case GridType.SixteenBit:
                    return 10;
                case GridType.ThirtyTwoBit:
                    return 5;
                case GridType.OneBit:
                    return 16;
                case GridType.DataORLinkRegisterBit:
                    return 1;
                case GridType.Comment:
                    return 1;
                case GridType.BinaryWord:
                    return 4;
                case GridType.EightWord:
                    return 8;
            }
            return 10;

            #endregion
        }

        /// <summary>
        /// Returns how many words one cell stands for. CreateOperandInfoForDR uses it for the
        /// distance between row start numbers, and SetColumnHeaders follows the same spacing for
        /// its header offsets.
        /// </summary>
        private int GetOccupiedOperands()
        {
            #region Private Data Members

            switch (gtOperand)
            {
                case GridType.SixteenBit:
                    return 1;

                case GridType.ThirtyTwoBit:
                    return 2;

                case GridType.OneBit:
                case GridType.DataORLinkRegisterBit:
                    return 1;

                // In comment mode one row is one operand, so double formats take two words and
                // advance row numbers by 2.
                case GridType.Comment:
                    switch (monitorType)
                    {
                        case EnumMonitorDataType.DECW:
                        case EnumMonitorDataType.DECI:
                        case EnumMonitorDataType.HEXW:
                        case EnumMonitorDataType.BINW:
                        case EnumMonitorDataType.Ascii:
                        case EnumMonitorDataType.BIN1:
                            return 1;

                        case EnumMonitorDataType.DECD:
                        case EnumMonitorDataType.DECL:
                        case EnumMonitorDataType.DECF:
                        case EnumMonitorDataType.HEXD:
                        case EnumMonitorDataType.ASCD:
                            return 2;
                    }
                    return 1;

                // BinaryWord holds four BINW words (+0 to +3) or four double words (+0, +2, +4,
                // +6), so rows are 4 or 8 words apart.
                case GridType.BinaryWord:
                    if (monitorType == EnumMonitorDataType.BINW)
                    {
                        return 1;
                    }
                    return 2;

                case GridType.EightWord:
                    return 1;
            }
            return 1;

            #endregion
        }

        /// <summary>
        /// Builds operandInfo: the start and end of the selected type's allocation range and the
        /// operand string that starts each grid row. Every range of the type in tagRangeList is
        /// walked; the step between row starts depends on the layout. For word types the chosen
        /// number sets where rows start.
        /// </summary>
        private void GetOperandInfo()
        {
            #region Private Data Members

            // A fresh value replaces the previous struct, so row lists and counts from an earlier
            // layout never carry over.
            operandInfo = new OperandInfo();
            operandInfo.OperandStringList = new List<string>();
            // The number from the up/down; for word types its remainder by the row step fixes the
            // last digits of every row start.
            int offset = (int)nupdOperandNumber.Value;
            bool firstEntry = true;
            string operandString = string.Empty;
            // A step of 1 lists every operand individually (comment layout); bit types use 20
            // below, because a row of 16 bits covers two groups of eight (for example 0–7 and
            // 10–17).
            int step = 1;

            int count = 0;
            bool isLongMonitorDataType;

            switch (selectedOperandType)
            {
                case EnumOperandTypes.InputRelay:
                    #region Input
                    if (gtOperand != GridType.Comment)
                    {
                        step = 20;
                    }
                    // Each range adds row starts. Ranges after the first only widen EndRange, so
                    // StartRange stays the first range's start and EndRange becomes the largest
                    // end.
                    count = tagRangeList.Input.Length;
                    for (int index = 0; index < count; index++)
                    {
                        if (firstEntry)
                        {
                            operandInfo.StartRange = tagRangeList.Input[index].StartRange;
                            operandInfo.EndRange = tagRangeList.Input[index].EndRange;
                        }
                        else if (operandInfo.EndRange < tagRangeList.Input[index].EndRange)
                        {
                            operandInfo.EndRange = tagRangeList.Input[index].EndRange;
                        }
                        for (int operandCount = tagRangeList.Input[index].StartRange;
                         operandCount <= tagRangeList.Input[index].EndRange;
                         operandCount += step)
                        {
                            // Numbers whose last digit is 8 or 9 never start a row; in comment
                            // mode (step 1) this skips those numbers, e.g. 0–27 gives 0–7, 10–17
                            // and 20–27, which is 24 rows.
                            if (operandCount % 10 <= 7)
                            {
                                // For a later range only numbers from the next row boundary after
                                // the previous range's end are taken, so a row already shown is
                                // not repeated. With a previous end of 107 and step 20 the
                                // boundary is (107 / 20 + 1) × 20 = 120.
                                if (firstEntry || operandCount >= (tagRangeList.Input[index - 1].EndRange / step + 1) * step)
                                {
                                    // On the PLC family this check selects, a row start closer
                                    // than one step to the row before is moved forward to previous
                                    // + step, and the loop continues from that moved number.
                                    if (firstEntry == false && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                                    {
                                        // Drops the one-character prefix of the last stored string
                                        // to get its number back.
                                        int previousOperand = Convert.ToInt32(operandInfo.OperandStringList[operandInfo.OperandStringList.Count - 1].Remove(0, 1));
                                        if ((previousOperand + step) > operandCount)
                                        {
                                            operandCount = previousOperand + step;
                                        }
                                    }

                                    // Four digits with the prefix, e.g. 20 becomes the prefix
                                    // followed by 0020; inputs and outputs are then converted to
                                    // the language-specific allocation format.
                                    operandString = firstChar + operandCount.ToString("0000");
                                    operandString = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operandString);
                                    operandInfo.OperandStringList.Add(operandString);
                                }
                            }
                        }
                        firstEntry = false;
                    }
                    // Inputs, outputs and relays count rows here, whereas data registers, timers
                    // and counters below add up range sizes.
                    operandInfo.NoOfOperands = operandInfo.OperandStringList.Count;
                    #endregion
                    break;
                case EnumOperandTypes.OutputRelay:
                    #region Output
                    if (gtOperand != GridType.Comment)
                    {
                        step = 20;
                    }
                    count = tagRangeList.Output.Length;
                    for (int index = 0; index < count; index++)
                    {
                        if (firstEntry)
                        {
                            operandInfo.StartRange = tagRangeList.Output[index].StartRange;
                            operandInfo.EndRange = tagRangeList.Output[index].EndRange;
                        }
                        else if (operandInfo.EndRange < tagRangeList.Output[index].EndRange)
                        {
                            operandInfo.EndRange = tagRangeList.Output[index].EndRange;
                        }
                        for (int operandCount = tagRangeList.Output[index].StartRange;
                         operandCount <= tagRangeList.Output[index].EndRange;
                         operandCount += step)
                        {
                            if (operandCount % 10 <= 7)
                            {
                                if (firstEntry || operandCount >= (tagRangeList.Output[index - 1].EndRange / step + 1) * step)
                                {
                                    operandString = firstChar + operandCount.ToString("0000");
                                    operandString = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operandString);
                                    operandInfo.OperandStringList.Add(operandString);
                                }
                            }
                        }
                        firstEntry = false;
                    }
                    operandInfo.NoOfOperands = operandInfo.OperandStringList.Count;
                    #endregion
                    break;
                case EnumOperandTypes.InternalRelay:
                    #region Internal Relay
                    if (gtOperand != GridType.Comment)
                    {
                        step = 20;
                    }
                    count = tagRangeList.InternalRelay.Length;
                    // On these PLC families with exactly two internal relay ranges, only one range
                    // is shown, chosen from the selected combo text: text containing 10000 selects
                    // the second range.
                    if ((GlobalFunctions.IsFC6ABrick(GlobalFunctions.GetEnumPLCTypeFromPLCName
                             (GlobalFunctions.CurrentPLC))
                         || GlobalFunctions.IsFC6ABook(GlobalFunctions.GetEnumPLCTypeFromPLCName
                             (GlobalFunctions.CurrentPLC))) && (count == 2))
                    {
                        int index = 0;
                        if (((System.Windows.Forms.ComboBox)this.cmbOperandType).SelectedItem.ToString().Contains("10000"))
                        {
                            index = 1;
                        }
                        operandInfo.StartRange = tagRangeList.InternalRelay[index].StartRange;
                        operandInfo.EndRange = tagRangeList.InternalRelay[index].EndRange;
                        for (int operandCount = tagRangeList.InternalRelay[index].StartRange;
                             operandCount <= tagRangeList.InternalRelay[index].EndRange;
                             operandCount += step)
                        {
                            if (operandCount % 10 <= 7)
                            {
                                operandString = firstChar + operandCount.ToString("0000");
                                operandInfo.OperandStringList.Add(operandString);
                            }
                        }
                    }
                    else
                    {
                        for (int index = 0; index < count; index++)
                        {
                            if (firstEntry)
                            {
                                operandInfo.StartRange = tagRangeList.InternalRelay[index].StartRange;
                                operandInfo.EndRange = tagRangeList.InternalRelay[index].EndRange;
                            }
                            else if (operandInfo.EndRange < tagRangeList.InternalRelay[index].EndRange)
                            {
                                operandInfo.EndRange = tagRangeList.InternalRelay[index].EndRange;
                            }
                            for (int operandCount = tagRangeList.InternalRelay[index].StartRange;
                                 operandCount <= tagRangeList.InternalRelay[index].EndRange;
                                 operandCount += step)
                            {
                                if (operandCount % 10 <= 7)
                                {
                                    operandString = firstChar + operandCount.ToString("0000");
                                    operandInfo.OperandStringList.Add(operandString);
                                }
                            }
                            firstEntry = false;
                        }
                    }
                    operandInfo.NoOfOperands = operandInfo.OperandStringList.Count;
                    #endregion
                    break;
                case EnumOperandTypes.SpecialInternalRelay:
                    #region Special Internal Relay
                    if (gtOperand != GridType.Comment)
                    {
                        step = 20;
                    }
                    count = tagRangeList.SpecialInternalRelay.Length;
                    for (int index = 0; index < count; index++)
                    {
                        if (firstEntry)
                        {
                            operandInfo.StartRange = tagRangeList.SpecialInternalRelay[index].StartRange;
                            operandInfo.EndRange = tagRangeList.SpecialInternalRelay[index].EndRange;
                        }
                        else if (operandInfo.EndRange < tagRangeList.SpecialInternalRelay[index].EndRange)
                        {
                            operandInfo.EndRange = tagRangeList.SpecialInternalRelay[index].EndRange;
                        }
                        for (int operandCount = tagRangeList.SpecialInternalRelay[index].StartRange;
                         operandCount <= tagRangeList.SpecialInternalRelay[index].EndRange;
                         operandCount += step)
                        {
                            if (operandCount % 10 <= 7)
                            {
                                operandString = firstChar + operandCount.ToString("0000");
                                operandInfo.OperandStringList.Add(operandString);
                            }
                        }
                        firstEntry = false;
                    }

                    // Read-only special relays are appended after the writable ones, so both
                    // appear in one grid.
                    count = tagRangeList.ReadOnlySpecialInternalRelay.Length;
                    for (int index = 0; index < count; index++)
                    {
                        if (firstEntry)
                        {
                            operandInfo.StartRange = tagRangeList.ReadOnlySpecialInternalRelay[index].StartRange;
                            operandInfo.EndRange = tagRangeList.ReadOnlySpecialInternalRelay[index].EndRange;
                        }
                        else if (operandInfo.EndRange < tagRangeList.ReadOnlySpecialInternalRelay[index].EndRange)
                        {
                            operandInfo.EndRange = tagRangeList.ReadOnlySpecialInternalRelay[index].EndRange;
                        }
                        for (int operandCount = tagRangeList.ReadOnlySpecialInternalRelay[index].StartRange;
                         operandCount <= tagRangeList.ReadOnlySpecialInternalRelay[index].EndRange;
                         operandCount += step)
                        {
                            if (operandCount % 10 <= 7)
                            {
                                operandString = firstChar + operandCount.ToString("0000");
                                operandInfo.OperandStringList.Add(operandString);
                            }
                        }
                        firstEntry = false;
                    }

                    operandInfo.NoOfOperands = operandInfo.OperandStringList.Count;
                    #endregion
                    break;
                case EnumOperandTypes.AsiInternalRelay:
                    #region ASI Internal Relay
                    if (gtOperand != GridType.Comment)
                    {
                        step = 20;
                    }
                    count = tagRangeList.AsiInternalRelay.Length;
                    for (int index = 0; index < count; index++)
                    {
                        if (firstEntry)
                        {
                            operandInfo.StartRange = tagRangeList.AsiInternalRelay[index].StartRange;
                            operandInfo.EndRange = tagRangeList.AsiInternalRelay[index].EndRange;
                        }
                        else if (operandInfo.EndRange < tagRangeList.AsiInternalRelay[index].EndRange)
                        {
                            operandInfo.EndRange = tagRangeList.AsiInternalRelay[index].EndRange;
                        }
                        for (int operandCount = tagRangeList.AsiInternalRelay[index].StartRange;
                         operandCount <= tagRangeList.AsiInternalRelay[index].EndRange;
                         operandCount += step)
                        {
                            if (operandCount % 10 <= 7)
                            {
                                operandString = firstChar + operandCount.ToString("0000");
                                operandInfo.OperandStringList.Add(operandString);
                            }
                        }
                        firstEntry = false;
                    }
                    operandInfo.NoOfOperands = operandInfo.OperandStringList.Count;
                    #endregion
                    break;
                case EnumOperandTypes.ShiftRegister:
                    #region Shift Register
                    if (gtOperand != GridType.Comment)
                    {
                        // Shift register rows are 16 apart and use no octal filter, because their
                        // numbering is plain decimal.
                        step = 16;
                    }
                    count = tagRangeList.ShiftRegister.Length;
                    for (int index = 0; index < count; index++)
                    {
                        if (firstEntry)
                        {
                            operandInfo.StartRange = tagRangeList.ShiftRegister[index].StartRange;
                            operandInfo.EndRange = tagRangeList.ShiftRegister[index].EndRange;
                        }
                        else if (operandInfo.EndRange < tagRangeList.ShiftRegister[index].EndRange)
                        {
                            operandInfo.EndRange = tagRangeList.ShiftRegister[index].EndRange;
                        }
                        for (int operandCount = tagRangeList.ShiftRegister[index].StartRange;
                         operandCount <= tagRangeList.ShiftRegister[index].EndRange; operandCount += step)
                        {
                            // Three-digit numbering for shift registers.
                            operandString = firstChar + operandCount.ToString("000");
                            operandInfo.OperandStringList.Add(operandString);
                        }
                        firstEntry = false;
                        // Adds the number of operands in this range.
                        operandInfo.NoOfOperands += tagRangeList.ShiftRegister[index].EndRange - tagRangeList.ShiftRegister[index].StartRange + 1;
                    }
                    #endregion
                    break;
                case EnumOperandTypes.Timer:
                    #region Timer
                    if (gtOperand != GridType.Comment)
                    {
                        step = 10;
                    }
                    count = tagRangeList.Timer.Length;
                    // The loop stops at the first range whose end does not exceed the end
                    // collected so far.
                    for (int index = 0; index < count && operandInfo.EndRange < tagRangeList.Timer[index].EndRange; index++)
                    {
                        if (firstEntry)
                        {
                            operandInfo.StartRange = tagRangeList.Timer[index].StartRange;
                            operandInfo.EndRange = tagRangeList.Timer[index].EndRange;
                        }
                        else if (operandInfo.EndRange < tagRangeList.Timer[index].EndRange)
                        {
                            operandInfo.EndRange = tagRangeList.Timer[index].EndRange;
                        }
                        // The chosen number is first clamped into the collected range.
                        if (offset < operandInfo.StartRange)
                        {
                            offset = operandInfo.StartRange;
                        }
                        else if (offset > operandInfo.EndRange)
                        {
                            offset = operandInfo.EndRange;
                        }
                        // Only the remainder of the step is kept and added to the range start, so
                        // rows keep the last digit of the chosen number: with step 10, start 0 and
                        // number 23, rows are 3, 13, 23 and so on.
                        offset = offset % step;
                        offset = tagRangeList.Timer[index].StartRange + offset;

                        // If the remainder pushes the first row past the range end, rows start at
                        // the range start and the up/down is moved there too.
                        if (offset > operandInfo.EndRange)
                        {
                            offset = operandInfo.StartRange;
                            nupdOperandNumber.Value = offset;
                        }

                        string timerString = string.Empty;
                        // The grid lists timers with the two-letter TC or TP prefix according to
                        // the case of firstChar; GetOperandAtCurrentCell later turns it back into
                        // t or T.
                        switch (firstChar)
                        {
                            case "t":
                                timerString = "TC";
                                break;

                            case "T":
                                timerString = "TP";
                                break;

                            default:
                                timerString = "TC";
                                break;
                        }
                        for (int operandCount = offset; operandCount <= tagRangeList.Timer[index].EndRange; operandCount += step)
                        {
                            operandString = timerString + (operandCount).ToString("0000");
                            operandInfo.OperandStringList.Add(operandString);
                        }
                        firstEntry = false;
                        operandInfo.NoOfOperands += tagRangeList.Timer[index].EndRange - tagRangeList.Timer[index].StartRange + 1;
                    }
                    #endregion
                    break;
                case EnumOperandTypes.Counter:
                    #region Counter
                    if (gtOperand != GridType.Comment)
                    {
                        step = 10;
                    }
                    else
                    {
                        // In comment mode, counter rows are two apart for double formats, so each
                        // row is one double word.
                        isLongMonitorDataType = HelperFunctions.IsLongMonitorDataType(monitorType);

                        if (isLongMonitorDataType)
                        {
                            step = 2;
                        }
                    }
                    count = tagRangeList.Counter.Length;
                    for (int index = 0; index < count && operandInfo.EndRange < tagRangeList.Counter[index].EndRange; index++)
                    {
                        if (firstEntry)
                        {
                            operandInfo.StartRange = tagRangeList.Counter[index].StartRange;
                            operandInfo.EndRange = tagRangeList.Counter[index].EndRange;
                        }
                        else if (operandInfo.EndRange < tagRangeList.Counter[index].EndRange)
                        {
                            operandInfo.EndRange = tagRangeList.Counter[index].EndRange;
                        }
                        if (offset < operandInfo.StartRange)
                        {
                            offset = operandInfo.StartRange;
                        }
                        else if (offset > operandInfo.EndRange)
                        {
                            offset = operandInfo.EndRange;
                        }
                        offset = offset % step;
                        offset = tagRangeList.Counter[index].StartRange + offset;

                        if (offset > operandInfo.EndRange)
                        {
                            offset = operandInfo.StartRange;
                            nupdOperandNumber.Value = offset;
                        }

                        string counterString = string.Empty;
                        switch (firstChar)
                        {
                            case "c":
                                counterString = "CC";
                                break;

                            case "C":
                                counterString = "CP";
                                break;

                            default:
                                counterString = "CC";
                                break;
                        }
                        for (int operandCount = offset; operandCount <= tagRangeList.Counter[index].EndRange; operandCount += step)
                        {
                            // Counters use three digits, e.g. CC followed by 005.
                            operandString = counterString + (operandCount).ToString("000");
                            operandInfo.OperandStringList.Add(operandString);
                        }
                        firstEntry = false;
                        operandInfo.NoOfOperands += tagRangeList.Counter[index].EndRange - tagRangeList.Counter[index].StartRange + 1;
                    }
                    #endregion
                    break;
                case EnumOperandTypes.DataRegister:
                    #region Data Register
                    count = tagRangeList.DataRegister.Length;
                    // Data registers are split the same way as internal relays on these families:
                    // text containing 10000 selects range 1, and on the Book family text
                    // containing 70000 selects range 2; otherwise every range is listed.
                    if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.GetEnumPLCTypeFromPLCName
                             (GlobalFunctions.CurrentPLC))
                        || (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.GetEnumPLCTypeFromPLCName
                             (GlobalFunctions.CurrentPLC)) && count == 2))
                    {
                        if (((System.Windows.Forms.ComboBox)this.cmbOperandType).SelectedItem.ToString().Contains("10000"))
                        {
                            CreateOperandInfoForDR(ref firstEntry, ref operandInfo, ref offset, ref operandString,
                             tagRangeList.DataRegister[1].StartRange, tagRangeList.DataRegister[1].EndRange);
                        }
                        else
                        {
                            CreateOperandInfoForDR(ref firstEntry, ref operandInfo, ref offset, ref operandString,
                            tagRangeList.DataRegister[0].StartRange, tagRangeList.DataRegister[0].EndRange);
                        }
                    }
                    else if (GlobalFunctions.IsFC6ABook(GlobalFunctions.GetEnumPLCTypeFromPLCName
                             (GlobalFunctions.CurrentPLC)))
                    {
                        int index = 0;
                        if (((System.Windows.Forms.ComboBox)this.cmbOperandType).SelectedItem.ToString().Contains("10000"))
                        {
                            index = 1;
                        }
                        else if (((System.Windows.Forms.ComboBox)this.cmbOperandType).SelectedItem.ToString().Contains("70000"))
                        {
                            index = 2;
                        }
                        else
                        {
                            index = 0;
                        }

                        CreateOperandInfoForDR(ref firstEntry, ref operandInfo, ref offset, ref operandString,
                           tagRangeList.DataRegister[index].StartRange, tagRangeList.DataRegister[index].EndRange);
                    }
                    else
                    {
                        for (int index = 0; index < count; index++)
                        {
                            CreateOperandInfoForDR(ref firstEntry, ref operandInfo, ref offset, ref operandString,
                               tagRangeList.DataRegister[index].StartRange, tagRangeList.DataRegister[index].EndRange);
                        }
                    }
                    #endregion
                    break;
                case EnumOperandTypes.ExtensionDataRegister:
                    #region Extension Data Register
                    count = tagRangeList.ExtendedDataRegister.Length;
                    for (int index = 0; index < count; index++)
                    {
                        CreateOperandInfoForDR(ref firstEntry, ref operandInfo, ref offset, ref operandString,
                          tagRangeList.ExtendedDataRegister[index].StartRange, tagRangeList.ExtendedDataRegister[index].EndRange);
                    }
                    #endregion
                    break;
                case EnumOperandTypes.SpecialDataRegister:
                    #region Special Data Register
                    count = tagRangeList.SpecialDataRegister.Length;
                    for (int index = 0; index < count; index++)
                    {            
                        CreateOperandInfoForDR(ref firstEntry, ref operandInfo, ref offset, ref operandString,
                          tagRangeList.SpecialDataRegister[index].StartRange, tagRangeList.SpecialDataRegister[index].EndRange);
                    }
                    #endregion
                    break;
                case EnumOperandTypes.ExtraDataRegister:
                    #region Extra Data Register
                    count = tagRangeList.ExtraDataRegister.Length;                  
                    for (int index = 0; index < count; index++)
                    {
                        CreateOperandInfoForDR(ref firstEntry, ref operandInfo, ref offset, ref operandString,
                          (int)tagRangeList.ExtraDataRegister[index].StartRange, (int)tagRangeList.ExtraDataRegister[index].EndRange);
                    }
                    #endregion
                    break;
                case EnumOperandTypes.AsiDataRegister:
                    #region ASI Data Register
                    count = tagRangeList.AsiDataRegister.Length;
                    for (int index = 0; index < count; index++)
                    {
                        CreateOperandInfoForDR(ref firstEntry, ref operandInfo, ref offset, ref operandString,
                           tagRangeList.AsiDataRegister[index].StartRange, tagRangeList.AsiDataRegister[index].EndRange);
                    }
                    #endregion
                    break;
                case EnumOperandTypes.LinkRelay:
                    #region Link Register
                    // Link register rows are 10 apart in word layouts, 2 apart for double formats
                    // in comment mode, and 1 apart in the bit layout, where each row is a single
                    // word.
                    isLongMonitorDataType = false;
                    if (gtOperand != GridType.Comment)
                    {
                        step = 10;
                    }
                    else
                    {
                        isLongMonitorDataType = HelperFunctions.IsLongMonitorDataType(monitorType);

                        if (isLongMonitorDataType)
                        {
                            step = 2;
                        }
                    }

                    if (gtOperand == GridType.DataORLinkRegisterBit)
                    {
                        step = 1;
                    }

                    // Long formats are also noted outside comment mode, so the BinaryWord case
                    // below does not add the extra half-row start.
                    if (HelperFunctions.IsLongMonitorDataType(monitorType))
                    {
                        isLongMonitorDataType = true;
                    }

                    count = tagRangeList.LinkRegister.Length;
                    for (int index = 0; index < count; index++)
                    {
                        if (firstEntry)
                        {
                            operandInfo.StartRange = (int)tagRangeList.LinkRegister[index].StartRange;
                            operandInfo.EndRange = (int)tagRangeList.LinkRegister[index].EndRange;
                        }
                        else if (operandInfo.EndRange < (int)tagRangeList.LinkRegister[index].EndRange)
                        {
                            operandInfo.EndRange = (int)tagRangeList.LinkRegister[index].EndRange;
                        }
                        for (int operandCount = (int)tagRangeList.LinkRegister[index].StartRange;
                             operandCount <= (int)tagRangeList.LinkRegister[index].EndRange; operandCount += step)
                        {
                            if (operandCount % 10 <= 7)
                            {
                                operandString = firstChar + operandCount.ToString("0000");
                                operandInfo.OperandStringList.Add(operandString);

                                // In the BinaryWord layout with BINW a 10-number group holds 8
                                // words and a row shows 4, so each group gives two row starts, n
                                // and n + 4: L0000, L0004, L0010, L0014.
                                if ((gtOperand == GridType.BinaryWord) && (!isLongMonitorDataType))
                                {
                                    int j = operandCount + 4;
                                    operandString = firstChar + j.ToString("0000");
                                    operandInfo.OperandStringList.Add(operandString);
                                }
                            }
                        }
                        firstEntry = false;
                    }
                    // Link register rows are counted as strings, like the relay types.
                    operandInfo.NoOfOperands = operandInfo.OperandStringList.Count;
                    #endregion
                    break;
                case EnumOperandTypes.NonRetentiveDataRegister:
                    #region Non Retentive Data Register
                    count = tagRangeList.NonRetentiveDataRegister.Length;

                    for (int index = 0; index < count; index++)
                    {
                        CreateOperandInfoForDR(ref firstEntry, ref operandInfo, ref offset, ref operandString,
                        tagRangeList.NonRetentiveDataRegister[index].StartRange, tagRangeList.NonRetentiveDataRegister[index].EndRange);
                    }
                    #endregion
                    break;
                case EnumOperandTypes.IndexRegister:
                    #region Index Register
                    count = tagRangeList.IndexRegister.Length;
                    for (int index = 0; index < count; index++)
                    {
                        // Index registers get their own helper because they use a different step
                        // and two-digit numbers.
                        CreateOperandInfoForIndexRegister(ref firstEntry, ref operandInfo, ref offset, ref operandString,
                            tagRangeList.IndexRegister[index].StartRange, tagRangeList.IndexRegister[index].EndRange);
                    }
                    #endregion
                    break;
            }// switch ends

            #endregion
        }

        /// <summary>
        /// Adds one data-register-like range to operandInfo: it widens the collected range, aligns
        /// the first row to the chosen number and appends a row start every step words. offset and
        /// operandInfo are passed by reference, so the alignment and the collected range carry over
        /// from one range to the next.
        /// </summary>
        private void CreateOperandInfoForDR(ref bool firstEntry, ref OperandInfo operandInfo, ref int offset,
          ref string operandString, int startRange, int endRange)
        {
            #region Private Data Members

            // Words per row; e.g. 10 for SixteenBit, 4 for BinaryWord with BINW, 8 for BinaryWord
            // with a double format, 2 for comment mode with DECD, and 1 for DataORLinkRegisterBit.
            int step = GetDivisions() * GetOccupiedOperands();

            // Only the first range sets StartRange; later ranges can only raise EndRange.
            if (firstEntry)
            {
                operandInfo.StartRange = startRange;
                operandInfo.EndRange = endRange;
            }
            else if (operandInfo.EndRange < endRange)
            {
                operandInfo.EndRange = endRange;
            }
            if (offset < operandInfo.StartRange)
            {
                offset = operandInfo.StartRange;
            }
            else if (offset > operandInfo.EndRange)
            {
                offset = operandInfo.EndRange;
            }
            // The remainder is taken from the absolute number, not from its distance to the range
            // start. With step 10, range 0–7999 and number 1234, rows start at 4, 14, 24, and the
            // same remainder 4 is reused by later ranges.
            offset = offset % step;
            offset = startRange + offset;

            // If the aligned start lies past the collected end, rows restart at the range start
            // and the up/down is reset to match.
            if (offset > operandInfo.EndRange)
            {
                offset = operandInfo.StartRange;
                nupdOperandNumber.Value = offset;
            }
            // Row starts use the single-letter prefix and four digits.
            for (int operandCount = offset; operandCount <= endRange; operandCount += step)
            {
                operandString = firstChar + operandCount.ToString("0000");
                operandInfo.OperandStringList.Add(operandString);
            }
            firstEntry = false;
            // Counts operands, not rows; operandInfo.NoOfOperands therefore adds up the sizes of
            // all ranges.
            operandInfo.NoOfOperands += endRange - startRange + 1;

            #endregion
        }

        /// <summary>
        /// Same logic as CreateOperandInfoForDR, but the step is the number of divisions only and
        /// numbers have two digits.
        /// </summary>
        private void CreateOperandInfoForIndexRegister(ref bool firstEntry, ref OperandInfo operandInfo, ref int offset,
          ref string operandString, int startRange, int endRange)
        {
            #region Private Data Members

            // Index registers use the SixteenBit layout outside comment mode, so rows are 10
            // apart; in comment mode the step is 1.
            int step = GetDivisions();

            if (firstEntry)
            {
                operandInfo.StartRange = startRange;
                operandInfo.EndRange = endRange;
            }
            else if (operandInfo.EndRange < endRange)
            {
                operandInfo.EndRange = endRange;
            }

            if (offset < operandInfo.StartRange)
            {
                offset = operandInfo.StartRange;
            }
            else if (offset > operandInfo.EndRange)
            {
                offset = operandInfo.EndRange;
            }

            offset = offset % step;
            offset = startRange + offset;

            if (offset > operandInfo.EndRange)
            {
                offset = operandInfo.StartRange;
                nupdOperandNumber.Value = offset;
            }

            for (int operandCount = offset; operandCount <= endRange; operandCount += step)
            {
                operandString = firstChar + operandCount.ToString("00");
                operandInfo.OperandStringList.Add(operandString);
            }
            firstEntry = false;
            operandInfo.NoOfOperands += endRange - startRange + 1;

            #endregion
        }

        /// <summary>
        /// Rebuilds the grid columns for the current layout. columnCount counts one more than the
        /// columns created, so SixteenBit with 11 gives 10 columns headed +0 to +9. Header texts
        /// are numeric offsets that SetOperandValue and GetOperandAtCurrentCell read back.
        /// </summary>
        private void SetColumnHeaders(int columnCount)
        {
            #region Private Data Members

            // Clearing the columns also removes every row's cells; SetRowHeaders adds the rows
            // back.
            dgOperands.Columns.Clear();

            // The comment layout always has exactly two columns, value and comment, whatever
            // columnCount says.
            if (gtOperand == GridType.Comment)
            {
                // Set the column header names.
                DataGridViewColumn rangeCol = new DataGridViewColumn(dgCellTemplate);
                rangeCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                rangeCol.Name = "currentValue";
                rangeCol.HeaderText = captionCurrentValue;
                rangeCol.MinimumWidth = 2;
                rangeCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                // Bit values in comment mode cannot be typed in; they are changed with Set, Reset,
                // Return or a double click.
                if (GlobalFunctions.IsBitDevice(firstChar) || gtOperand == GridType.OneBit || gtOperand == GridType.DataORLinkRegisterBit)
                {
                    rangeCol.ReadOnly = true;
                }
                else
                {
                    rangeCol.ReadOnly = false;
                }
                dgOperands.Columns.Add(rangeCol);

                // The comment column uses the control colour for both normal and selected cells,
                // so selecting it does not highlight it, and it is read-only.
                rangeCol = new DataGridViewColumn(dgCellTemplate);
                rangeCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                rangeCol.Name = "currentValue";
                rangeCol.HeaderText = captionComment;
                rangeCol.MinimumWidth = 2;
                rangeCol.DefaultCellStyle.SelectionBackColor = rangeCol.DefaultCellStyle.BackColor = SystemColors.Control;
                rangeCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                rangeCol.ReadOnly = true;
                dgOperands.Columns.Add(rangeCol);
                return;
            }

            // Starting at 1 makes colCount - 1 the zero-based offset used in each header.
            for (int colCount = 1; colCount < columnCount; colCount++)
            {
                string useName;
                string useText;
                useName = string.Empty;
                useText = string.Empty;

                switch (gtOperand)
                {
                    case GridType.SixteenBit:
                        // One word per column: +0, +1 and so on up to +9.
                        useText = string.Format("+{0}", colCount - 1);
                        break;

                    case GridType.ThirtyTwoBit:
                        // Double words step by two: 5 columns headed +0, +2, +4, +6 and +8.
                        useText = string.Format("+{0}", (colCount - 1) * 2);
                        break;

                    case GridType.OneBit:
                        #region OneBit
                        // Column 17 is the extra last column of bit layouts; it gets an empty
                        // header, and the monitor type combo is placed over it.
                        if (colCount == 17)
                        {
                            break;
                        }
                        // Bit columns are numbered from right to left. The first column gets bitOffset
                        // 15, raised by 2 to +17, so the headers read +17 to +10 and then +7 to
                        // +0, and the jump over 8 and 9 matches the operand numbering. Shift
                        // registers keep the plain numbering +15 to +0.
                        int bitOffset = 16 - colCount;
                        if ((selectedOperandType != EnumOperandTypes.ShiftRegister) &&
                            (bitOffset >= 8))
                        {
                            bitOffset += 2;
                        }
                        useText = string.Format("+{0}", bitOffset);
                        #endregion
                        break;

                    case GridType.DataORLinkRegisterBit:
                        #region DataORLinkRegisterBit
                        if (colCount == 17)
                        {
                            break;
                        }
                        // Register bit headers read .15 down to .00 from left to right.
                        // GetOperandAtCurrentCell appends them to the row's register to name a
                        // bit, and SetOperandValue turns them into a bit number.
                        useText = string.Format(".{0:d2}", 16 - colCount);
                        break;
                    #endregion

                    case GridType.Comment:
                        useText = string.Format("+{0}", colCount - 1);
                        break;

                    case GridType.BinaryWord:
                        #region BinaryWord
                        // BINW cells are single words (+0 to +3); double formats in this layout
                        // step by two (+0 to +6).
                        if (monitorType == EnumMonitorDataType.BINW)
                        {
                            useText = string.Format("+{0}", colCount - 1);
                        }
                        else
                        {
                            useText = string.Format("+{0}", (colCount - 1) * 2);
                        }
                        break;
                    #endregion

                    case GridType.EightWord:
                        useText = string.Format("+{0}", colCount - 1);
                        break;
                }
                // Data columns are named Col1, Col2 and so on.
                useName = string.Format("Col{0}", colCount);

                DataGridViewColumn col = new DataGridViewColumn(dgCellTemplate);
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Name = useName;
                col.HeaderText = useText;
                col.MinimumWidth = 2;
                // Bit cells are read-only; they change only through Set, Reset, Return or a double
                // click, which check each cell's Tag.
                if (gtOperand == GridType.OneBit || gtOperand == GridType.DataORLinkRegisterBit )
                {
                    col.ReadOnly = true;
                }
                else
                {
                    col.ReadOnly = false;
                }
                dgOperands.Columns.Add(col);
            }

            // If OneBit or DataORLinkRegisterBit, need column for Monitor Type combo
            if (gtOperand == GridType.OneBit || gtOperand == GridType.DataORLinkRegisterBit)
            {
                // The last column is sized to the bit combo and made writable, so the word value
                // of a bit row can be typed in and written as a whole.
                dgOperands.Columns[dgOperands.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgOperands.Columns[dgOperands.Columns.Count - 1].Width = cmbMonitorTypeForBitOperand.Width;
                dgOperands.Columns[dgOperands.Columns.Count - 1].ReadOnly = false;
            }

            #endregion
        }

        /// <summary>
        /// Adjusts the row count to the length of the operand list and writes each row's header. It
        /// also fills monitorStartAllocationNo with the real start operand of each row, which the
        /// read list is built from.
        /// </summary>
        private void SetRowHeaders(int rowCount)
        {
            #region Private Data Members

            // Expand Table
            int rows = rowCount - (dgOperands.Rows.Count + 1);
            // rowCount is the list length plus one, so this difference is list length minus
            // current rows: going from 50 rows to a 30-entry list gives -20, and rows 49 down to
            // 30 are removed.
            if (rows > 0)
            {
                dgOperands.Rows.Add(rows);
            }
            else
                if (rows < 0)
            {
                //Remove rows, all rows 
                for (int counter = dgOperands.Rows.Count - 1; counter >= rowCount - 1; counter--)
                {
                    // Removing from the end keeps the indices of the rows still to be removed
                    // valid.
                    dgOperands.Rows.RemoveAt(counter);
                }
            }

            // Set the row headings. Input and output ranges that do not start on a
            // multiple of ten are shown with the heading rounded down.
            int rowHeading = dgOperands.Rows.Count;

            // Rebuilt in the same order as the rows, so index n always matches row n.
            monitorStartAllocationNo.Clear();

            for (int counter = 0; counter < rowHeading; counter++)
            {
                // Parsing the string gives the operand type and allocation number needed for the
                // rounding below.
                MonitorOperand monitor = new MonitorOperand(operandInfo.OperandStringList[counter]);
                if (gtOperand != GridType.Comment && (monitor.OperandType == EnumOperandTypes.InputRelay || monitor.OperandType == EnumOperandTypes.OutputRelay))
                {
                    if (monitor.AllocationNumber % 10 != 0)
                    {
                        string val = string.Format("{0}{1}", monitor.GetOperandChar(), monitor.AllocationNumber - (monitor.AllocationNumber % 10));
                        dgOperands.Rows[counter].HeaderCell.Value = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(val);

                        // The header shows the rounded number, but the read list must start at the
                        // real operand, so the real string is stored here.
                        monitorStartAllocationNo.Add(monitor.OperandString);
                        continue;
                    }
                }
                dgOperands.Rows[counter].HeaderCell.Value = operandInfo.OperandStringList[counter];
                monitorStartAllocationNo.Add(operandInfo.OperandStringList[counter]);
            }

            // The header text is drawn by dgOperands_RowPostPaint at a fixed offset from the row's
            // left edge.
            dgOperands.RowHeadersDefaultCellStyle.Padding = new Padding(32);

            #endregion
        }

        /// <summary>
        /// Shows the bit-operand combo over the header of the last column in the two bit layouts
        /// and hides it otherwise. It must run after the columns exist and again after a resize,
        /// because it uses the current header rectangle.
        /// </summary>
        private void PositionMonitorTypeComboBox()
        {
            #region Private Data Members

            if (gtOperand == GridType.OneBit || gtOperand == GridType.DataORLinkRegisterBit)
            {
                cmbMonitorTypeForBitOperand.Visible = true;
                // A header cell's RowIndex is -1, and GetCellDisplayRectangle with row -1 returns
                // the column header rectangle.
                Rectangle rectCell = dgOperands.GetCellDisplayRectangle(
                    dgOperands.Columns.Count - 1,
                    dgOperands.Columns[dgOperands.Columns.Count - 1].HeaderCell.RowIndex,
                    false);
                // Moved down one pixel so the header's top grid line stays visible.
                cmbMonitorTypeForBitOperand.Location = new Point(rectCell.Location.X, rectCell.Location.Y + 1);
                cmbMonitorTypeForBitOperand.Size = rectCell.Size;
            }
            else
            {
                cmbMonitorTypeForBitOperand.Visible = false;
            }

            #endregion
        }

        /// <summary>
        /// Scrolls to the row that holds the number in the up/down and selects a cell there.
        /// Numbers below the range do nothing; a number past the last row start lands on the last
        /// row.
        /// </summary>
        private void LocateOperandNumber()
        {
            #region Private Data Members

            int operandToFind = (int)nupdOperandNumber.Value;
            int rowCount = dgOperands.Rows.Count;
            int colCount = dgOperands.Columns.Count;
            // Below the range there is no row to show, so the current scroll position stays.
            if (operandToFind < operandInfo.StartRange)
            {
                return;
            }
            if (operandToFind > operandInfo.EndRange)
            {
                dgOperands[colCount, rowCount].Selected = true;
            }
            int current = 0;
            int next = 0;
            // Each row start is compared with the next one, so a row is found when current ≤
            // number < next.
            for (int i = 0; i < operandInfo.OperandStringList.Count; i++)
            {
                if (operandInfo.OperandStringList[i] != null)
                {
                    current = GlobalFunctions.GetAllocationNumberValue(operandInfo.OperandStringList[i]);
                }
                // On the last row there is no next start; the loop scrolls there and selects the
                // word column or, in bit layouts, the last column.
                if (i + 1 < operandInfo.OperandStringList.Count)
                {
                    next = GlobalFunctions.GetAllocationNumberValue(operandInfo.OperandStringList[i + 1]);
                }
                else
                {
                    dgOperands.FirstDisplayedScrollingRowIndex = i;

                    if (gtOperand == GridType.OneBit || gtOperand == GridType.DataORLinkRegisterBit)
                    {
                        dgOperands[colCount - 1, i].Selected = true;
                    }
                    else
                    {
                        dgOperands[0, i].Selected = true;
                    }
                    return;
                }
                // In comment mode each row is one operand: the first row whose number is at least
                // the target is selected, or the row before it when the target lies between two
                // rows.
                if (gtOperand == GridType.Comment)
                {
                    if (operandToFind < current)
                    {
                        i--;
                    }
                    if (operandToFind <= current)
                    {
                        dgOperands.FirstDisplayedScrollingRowIndex = i;
                        dgOperands[0, i].Selected = true;
                        return;
                    }
                }
                else
                {
                    #region Private Data Members

                    if ((operandToFind >= current) && (operandToFind < next))
                    {
                        dgOperands.FirstDisplayedScrollingRowIndex = i;
                        if (gtOperand == GridType.OneBit || gtOperand == GridType.DataORLinkRegisterBit)
                        {
                            dgOperands[colCount - 1, i].Selected = true;
                        }
                        else
                            if (selectedOperandType == EnumOperandTypes.LinkRelay)
                        {
                            // For link registers the column comes from the last digit. With 8
                            // columns, L0013 selects column 3; digits 8 and 9 select the last
                            // column. With 4 columns the last digit modulo 5 is used.
                            if (colCount > 4)
                            {
                                if (operandToFind % 10 > 7)
                                {
                                    dgOperands[colCount - 1, i].Selected = true;
                                }
                                else
                                {
                                    dgOperands[operandToFind % 10, i].Selected = true;
                                }
                            }
                            else
                            {
                                if (operandToFind % 10 > 7)
                                {
                                    dgOperands[colCount - 1, i].Selected = true;
                                }
                                else
                                {
                                    dgOperands[operandToFind % 5, i].Selected = true;
                                }
                            }
                        }
                        else
                        {
                            dgOperands[0, i].Selected = true;
                        }
                        return;
                    }

                    #endregion
                }
            }

            #endregion
        }

        //Setup Operand Grid
        private void SetupGrid()
        {
            #region Private Data Members

            // Determine type of grid required
            gtOperand = FindRequiredGridType();
            // Both values come from the layout just chosen, which GetOperandInfo and the column
            // count below depend on.
            int divisions = GetDivisions();
            int operands = GetOccupiedOperands();

            // Set range for comment view number
            GetOperandInfo();
            // Changing Minimum or Maximum of a NumericUpDown can move its Value, which would raise
            // ValueChanged and rebuild the grid while it is being built; the gate stops that.
            nudOperandEvent = false;
            nupdOperandNumber.Minimum = operandInfo.StartRange;
            nupdOperandNumber.Maximum = operandInfo.EndRange;
            nudOperandEvent = true;

            // After a new operand type the old number can lie in another range, so the view starts
            // at the type's first number. This runs with the gate open, so a real change of value
            // goes through nudOperandNumber_ValueChanged.
            if (isCmbOperandTypeUsed)
            {
                isCmbOperandTypeUsed = false;
                nupdOperandNumber.Value = operandInfo.StartRange;
            }

            // Setup grid
            int rows = operandInfo.OperandStringList.Count + 1;
            // SetColumnHeaders creates one column fewer than this count: 10 for SixteenBit, 5 for
            // ThirtyTwoBit, 17 for bit layouts (16 bits plus the word column), 2 for comment mode,
            // 4 for BinaryWord and 8 for EightWord.
            int columns = 0;
            switch (gtOperand)
            {
                case GridType.SixteenBit:
                case GridType.ThirtyTwoBit:
                    columns = divisions + 1;
                    break;
                case GridType.OneBit:
                case GridType.DataORLinkRegisterBit:
                    columns = 16 + 2;
                    break;
                case GridType.Comment:
                    columns = 3;
                    break;
                case GridType.BinaryWord:
                    columns = divisions + 1;
                    break;
                case GridType.EightWord:
                    columns = 8 + 1;
                    break;
                default:
                    columns = divisions + 1;
                    break;
            }
            // Columns must exist before rows are sized, because clearing columns removes the row
            // cells.
            SetColumnHeaders(columns);
            SetRowHeaders(rows);

            // Position the cmbMonitorTypeForBitOperand.
            PositionMonitorTypeComboBox();

            // Gives the bit combo a default index without triggering a grid refresh from its
            // handler.
            skipMTBOSelectedIndexChangedEvent = true;
            if (cmbMonitorTypeForBitOperand.SelectedIndex == -1)
            {
                cmbMonitorTypeForBitOperand.SelectedIndex = 0;
            }
            skipMTBOSelectedIndexChangedEvent = false;

            // Runs last because it needs the final rows and columns.
            LocateOperandNumber();
            #endregion
        }

        //Create Monitor Operand list
        private bool CreateMonitorItemList()
        {
            #region Private Data Members

            // Only the rows now displayed are put on the read list, so scrolling and resizing must
            // rebuild it. When nothing is displayed, GetFirstRow returns -1 and the lookup throws.
            // The catch then starts from row 0 while lastRow stays -1, so the list ends up empty;
            // the grid's next paint (once its rows are displayed) builds it again, as after a scroll.
            int firstRow = dgOperands.Rows.GetFirstRow(DataGridViewElementStates.Displayed);
            int lastRow = dgOperands.Rows.GetLastRow(DataGridViewElementStates.Displayed);

            int currentAllocationValue;
            // Only the first displayed row's start is used; the second lookup just makes the catch
            // run when lastRow is -1.
            try
            {
                currentAllocationValue = GlobalFunctions.GetAllocationNumberValue(
                    monitorStartAllocationNo[firstRow]);

                int endAllocationValue = GlobalFunctions.GetAllocationNumberValue(
                    monitorStartAllocationNo[lastRow]);
            }
            catch
            {
                // No row displayed: loop bounds 0 and -1 add no operands, and scrollEvent makes
                // the next grid paint try again.
                currentAllocationValue = 0;
                firstRow = 0;
                scrollEvent = true;
            }

            // The previous list is unregistered before it is cleared, so the manager does not keep
            // reading operands that are no longer shown.
            if (readOperandList.Count != 0)
            {
                monitorSimulationManager.RemoveFromReadMonitorList(readOperandList, false);
            }
            readOperandList.Clear();

            // Allocation steps between reads in a row. Bit types read one word covering the row's
            // 16 bits; long formats read every second word.
            uint step = 1;
            int monitorDataGranularity = 1;
            if (gtOperand != GridType.Comment)
            {
                switch (selectedOperandType)
                {
                    case EnumOperandTypes.InputRelay:
                    case EnumOperandTypes.OutputRelay:
                    case EnumOperandTypes.InternalRelay:
                    case EnumOperandTypes.SpecialInternalRelay:
                    case EnumOperandTypes.ShiftRegister:
                    case EnumOperandTypes.LowSpeedTimer:
                    case EnumOperandTypes.AsiInternalRelay:
                        // With 16 data columns and a step of 16 the inner loop runs once, so each
                        // bit row costs one word read.
                        step = 16;
                        break;
                    case EnumOperandTypes.Counter:
                    case EnumOperandTypes.DataRegister:
                    case EnumOperandTypes.LinkRelay:
                    case EnumOperandTypes.SpecialDataRegister:
                    case EnumOperandTypes.ExtensionDataRegister:
                    case EnumOperandTypes.AsiDataRegister:
                    case EnumOperandTypes.ExtraDataRegister:
                    case EnumOperandTypes.NonRetentiveDataRegister:
                        // granularity 2 doubles the column count below, so 5 double-word columns
                        // give colIndex 0, 2, 4, 6, 8: five reads, each two words apart.
                        if (HelperFunctions.IsLongMonitorDataType(monitorType))
                        {
                            step = 2;
                            monitorDataGranularity = 2;
                        }
                        break;
                    case EnumOperandTypes.IndexRegister:
                        step = 1;
                        break;
                    default:
                        break;
                }

                // Reading starts at the number of the first displayed row and then steps across
                // rows without restarting, except where an invalid number sends it back to a row
                // start.
                string operand = firstChar + (currentAllocationValue.ToString());
                MonitorOperand monitorOperand = new MonitorOperand(operand);
                // Timers and counters pass their prefix letter, so the unit can differ between
                // current and preset values.
                unitsType = HelperFunctions.CalculateUnitType(monitorType, firstChar[0]);

                // Register bit rows are read as whole words; UpdateGrid then splits the word into
                // its 16 bits.
                if (gtOperand == GridType.DataORLinkRegisterBit)
                {
                    unitsType = WindLDR.Globals.Constants.MonitorTypes.Word;
                }

                monitorOperand.MonitorType = unitsType;
                int colCount = dgOperands.Columns.Count;
                // OneBit drops the word column, leaving 16; DataORLinkRegisterBit reads once per
                // row.
                if (gtOperand == GridType.OneBit || gtOperand == GridType.DataORLinkRegisterBit)
                {
                    if (gtOperand == GridType.DataORLinkRegisterBit)
                    {
                        colCount = 1;
                    }
                    else
                    {
                        colCount--;
                    }
                }
                colCount *= monitorDataGranularity;
                // Rows are walked in display order and columns within a row, so the read list is
                // row-major, which is the order UpdateGrid walks it in.
                for (int rowCount = firstRow; rowCount <= lastRow; rowCount++)
                {
                    for (int colIndex = 0; colIndex < colCount; colIndex += (int)step)
                    {
                        operand = monitorOperand.OperandString;
                        // Only a result of 1 counts as a valid number here, while
                        // AddMonitorOperand accepts any non-zero result.
                        if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operand) == 1)
                        {
                            if (selectedOperandType == EnumOperandTypes.IndexRegister)
                            {
                                AddMonitorOperand(monitorOperand);
                            }
                            else if (HelperFunctions.IsLongMonitorDataType(monitorType))
                            {
                                // A double word needs its second word in range too; when the check
                                // fails, null is passed and AddMonitorOperand adds nothing for
                                // this cell.
                                bool operandRangeCheckStatus = tagValidator.OperandRangeCheck(monitorOperand.OperandString, EnumDataTypes.Double, 1);
                                if (operandRangeCheckStatus)
                                {
                                    AddMonitorOperand(monitorOperand);
                                }
                                else
                                {
                                    AddMonitorOperand(null);
                                }
                            }
                            else
                            {
                                AddMonitorOperand(monitorOperand);
                            }
                        }
                        else
                        {
                            // An invalid number still inside the range (a gap in the numbering)
                            // makes reading continue from this row's real start.
                            if (monitorOperand.AllocationNumber <= operandInfo.EndRange)
                            {
                                monitorOperand = new MonitorOperand(monitorStartAllocationNo[rowCount]);
                                monitorOperand.MonitorType = unitsType;
                                AddMonitorOperand(monitorOperand);
                            }
                            else
                            {
                                // Past the range end the operand is passed as is;
                                // AddMonitorOperand drops it when validation returns 0.
                                AddMonitorOperand(monitorOperand);
                            }
                        }
                        // Moves to the operand of the next cell, e.g. 16 bits later in a bit
                        // layout or two words later for double formats.
                        monitorOperand.IncrementOperand(step);
                    }// for (int colIndex = 0; colIndex < colCount; colIndex += step)
                }
            }
            else
            {
                // Comment mode reads one operand per displayed row, starting exactly at each row's
                // own operand.
                unitsType = HelperFunctions.CalculateUnitType(monitorType, firstChar[0]);

                for (int rowCount = firstRow; rowCount <= lastRow; rowCount++)
                {
                    string item = monitorStartAllocationNo[rowCount];
                    MonitorOperand monitorOperand = new MonitorOperand(item, unitsType);
                    item = monitorOperand.OperandString;

                    // A null entry keeps row and read positions aligned when a double word does
                    // not fit in range; its string becomes empty below.
                    if (HelperFunctions.IsLongMonitorDataType(monitorType))
                    {
                        bool operandRangeCheckStatus = tagValidator.OperandRangeCheck(monitorOperand.OperandString, EnumDataTypes.Double, 1);

                        if (operandRangeCheckStatus)
                            readOperandList.Add(monitorOperand);
                        else
                            readOperandList.Add(null);
                    }
                    else
                    {
                        readOperandList.Add(monitorOperand);
                    }
                }
            }
            // The parallel string array gives UpdateGrid and CreateCommentArray the operand text
            // of each entry without dereferencing nulls.
            int count = readOperandList.Count;
            readOperandStringArray = new string[count];
            for (int rowCount = 0; rowCount < count; rowCount++)
            {
                if (readOperandList[rowCount] != null)
                {
                    readOperandStringArray[rowCount] = readOperandList[rowCount].OperandString;
                }
                else
                {
                    readOperandStringArray[rowCount] = string.Empty;
                }
            }
            // The array used for reads is a snapshot of the list taken after it is complete.
            arrMonitorOperand = readOperandList.ToArray();
            CreateCommentArray();

            #endregion
            // Always true; dgOperands_Paint still tests the result before registering the list.
            return (true);
        }

        /// <summary>
        /// Turns a cell operand into the operand actually read and adds it to readOperandList if
        /// the PLC range check does not reject it. A null argument adds nothing.
        /// </summary>
        private void AddMonitorOperand(MonitorOperand monitorOperand)
        {
            #region Private Data Members

            MonitorOperand readMonitorOperand = null;

            // GetOperandToMonitor gets the symbol table and the monitor type so it can build the
            // read operand for that type.
            if (monitorOperand != null)
            {
                // Bit devices are always read as their row's word, whatever monitor type is chosen.
                if (GlobalFunctions.IsBitDevice(monitorOperand.OperandString))
                {
                    readMonitorOperand = HelperFunctions.GetOperandToMonitor(monitorOperand.OperandString, WindLDR.Globals.Constants.MonitorTypes.Word, symbolTable);
                }
                else
                {
                    readMonitorOperand = HelperFunctions.GetOperandToMonitor(monitorOperand.OperandString, monitorOperand.MonitorType, symbolTable);
                }
            }

            if (readMonitorOperand != null)
            {
                string operandString = readMonitorOperand.OperandString;
                // A result of 0 rejects the operand; any other result is accepted.
                if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operandString) != 0)
                {
                    readOperandList.Add(readMonitorOperand);
                }
            }
            #endregion
        }

        /// <summary>
        /// Builds commentArray with the same indices as readOperandStringArray, looking up each
        /// operand's tag name and then that tag's comment.
        /// </summary>
        private void CreateCommentArray()
        {
            #region Private Data Members

            int noOfstr = readOperandStringArray.Length;
            commentArray = new string[noOfstr];
            for (int count = 0; count < noOfstr; count++)
            {
                string tagName = symbolTable.GetTagName(readOperandStringArray[count]);
                string comment = symbolTable.GetComment(tagName);
                // Line breaks become spaces so a comment fits one grid cell.
                comment = comment.Replace("\r\n", " ");
                commentArray[count] = comment;
            }

            #endregion
        }

        /// <summary>
        /// Greys a cell: background and text get the same control colour, which hides the value,
        /// and the cell becomes read-only so it cannot be edited.
        /// </summary>
        private void DisableCell(int colNo, int rowNo)
        {
            dgOperands[colNo, rowNo].Style.SelectionBackColor =
                dgOperands[colNo, rowNo].Style.BackColor = System.Drawing.SystemColors.Control;

            dgOperands[colNo, rowNo].Style.SelectionForeColor =
                dgOperands[colNo, rowNo].Style.ForeColor = System.Drawing.SystemColors.Control;

            dgOperands[colNo, rowNo].ReadOnly = true;
        }

        /// <summary>
        /// Makes a cell editable with visible text, except for the two ASCII formats, which stay
        /// read-only on a grey background but show their text.
        /// </summary>
        private void EnableCell(int colNo, int rowNo, EnumMonitorDataType monitorType)
        {
            if (monitorType == EnumMonitorDataType.Ascii || monitorType == EnumMonitorDataType.ASCD)
            {
                dgOperands[colNo, rowNo].Style.SelectionBackColor =
                    dgOperands[colNo, rowNo].Style.BackColor = System.Drawing.SystemColors.Control;
                dgOperands[colNo, rowNo].ReadOnly = true;
            }
            else
            {
                dgOperands[colNo, rowNo].Style.SelectionBackColor =
                    dgOperands[colNo, rowNo].Style.BackColor = System.Drawing.Color.White;
                dgOperands[colNo, rowNo].ReadOnly = false;
            }

            dgOperands[colNo, rowNo].Style.SelectionForeColor =
                dgOperands[colNo, rowNo].Style.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        /// <summary>
        /// Reads current values for every entry of arrMonitorOperand and writes them into the
        /// displayed rows, consuming entries in the same row-major order CreateMonitorItemList
        /// built them in. While resetGridReadWrite is true it also decides which cells are enabled,
        /// read-only and coloured. Any exception marks the read as failed, and the timer rebuilds
        /// once the manager has no unread operands.
        /// </summary>
        private void UpdateGrid()
        {
            #region Private Data Members

            try
            {
                //Get visible rows to refresh values
                int firstRow = dgOperands.Rows.GetFirstRow(DataGridViewElementStates.Displayed);
                int lastRow = dgOperands.Rows.GetLastRow(DataGridViewElementStates.Displayed);

                // With no displayed row the read is skipped; the paint after the next scroll or
                // resize builds the list again.
                if (firstRow == -1 || lastRow == -1)
                {
                    return;
                }
                //Get values and update
                operandCurrentValue = monitorSimulationManager.ReadOperandCurrentValue(arrMonitorOperand);

                // Index into the read arrays; it advances by one per consumed value, independent
                // of row and column numbers.
                int rowIndex = 0;
                int colCount = dgOperands.Columns.Count;
                EnumMonitorDataType _monitorTypeTemp = monitorType;

                // The bit rows use 16 data columns, or one word for data register bits; in every
                // bit case the bit branch adds 16 to column, so each row consumes exactly one
                // value.
                if (gtOperand == GridType.OneBit || gtOperand == GridType.DataORLinkRegisterBit)
                {
                    if (gtOperand == GridType.DataORLinkRegisterBit)
                    {
                        if (selectedOperandType == EnumOperandTypes.DataRegister)
                        {
                            colCount = 1;
                        }
                    }
                    else
                    {
                        colCount--;
                    }
                }
                // Bit and enable checks only care whether a cell is one word or two, so every
                // format is reduced to DECW or DECD here.
                if (HelperFunctions.IsLongMonitorDataType(monitorType))
                {
                    _monitorTypeTemp = EnumMonitorDataType.DECD;
                }
                else
                {
                    _monitorTypeTemp = EnumMonitorDataType.DECW;
                }
                long operandValue = 0;
                long actualOperandValue;
                string cpValueHex = string.Empty;

                for (int rowCount = firstRow; rowCount <= lastRow; rowCount++)
                {
                    if (gtOperand != GridType.Comment)
                    {
                        int column = 0;
                        while (column < colCount)
                        {
                            // Guards against fewer values than displayed cells, for example when
                            // reads were rejected; cells beyond the last value are left as they
                            // are.
                            if (rowIndex < readOperandStringArray.Length && rowIndex < operandCurrentValue.Length)
                            {
                                if (gtOperand == GridType.DataORLinkRegisterBit || gtOperand == GridType.OneBit)
                                {
                                    operandValue = operandCurrentValue[rowIndex];

                                    if (!string.IsNullOrEmpty(readOperandStringArray[rowIndex]))
                                    {
                                        // A row whose word could not be read has its 16 bit cells
                                        // and its word column greyed, and the row ends at this
                                        // break.
                                        bool result = monitorSimulationManager.ListOfUnreadOperands.IsOperandPresent(new MonitorOperand(readOperandStringArray[rowIndex]));
                                        if (result)
                                        {
                                            for (int colIndex = 15; colIndex >= 0; colIndex--)
                                            {
                                                DisableCell(colIndex, rowCount);
                                            }
                                            DisableCell(dgOperands.ColumnCount - 1, rowCount);
                                            break;
                                        }
                                    }

                                    // The word value is formatted as decimal text and also as four
                                    // hex digits for the word column. A conversion failure is
                                    // ignored and the raw value is kept.
                                    string cpValue1 = monitorSimulationManager.GetMonitorValueToDisplay((uint)operandValue, (int)_monitorTypeTemp, readOperandStringArray[rowIndex]);
                                    try
                                    {
                                        if (!string.IsNullOrEmpty(cpValue1))
                                        {
                                            operandValue = Convert.ToInt32(cpValue1);
                                        }
                                        cpValueHex = string.Format("{0:X4}", operandValue);
                                    }
                                    catch
                                    {
                                    }

                                    MonitorOperand operand = new MonitorOperand(readOperandStringArray[rowIndex]);
                                    bool isVisible = false;
                                    int allocationNo = 0;

                                    // An input or output row whose real start is not a multiple of
                                    // ten is shown under a rounded-down header, so bits below the
                                    // real start must be hidden.
                                    if (operand.OperandType == EnumOperandTypes.InputRelay ||
                                        operand.OperandType == EnumOperandTypes.OutputRelay)
                                    {
                                        if (operand.AllocationNumber % 10 != 0)
                                        {
                                            isVisible = true;
                                            allocationNo = operand.AllocationNumber % 10;
                                        }
                                    }

                                    // Bits are written from column 15 (header +0 or .00)
                                    // leftwards, taking the lowest bit first: a value of 5 (binary
                                    // 101) sets the cells headed +0 and +2.
                                    for (int colIndex = 15; colIndex >= 0; colIndex--)
                                    {
                                        if (gtOperand == GridType.OneBit)
                                        {
                                            // With a real start of 3, allocationNo is 3 and
                                            // columns 13 to 15 (+2 to +0) are hidden. continue
                                            // also skips the shift, so column 12 (+3) gets bit 0
                                            // of the word read from that start.
                                            if (isVisible && colIndex > 15 - allocationNo)
                                            {
                                                dgOperands[colIndex, rowCount].Style.SelectionBackColor
                                                = dgOperands[colIndex, rowCount].Style.BackColor = System.Drawing.SystemColors.Control;
                                                dgOperands[colIndex, rowCount].Style.SelectionForeColor =
                                                dgOperands[colIndex, rowCount].Style.ForeColor = System.Drawing.SystemColors.Control;
                                                dgOperands[colIndex, rowCount].Tag = false;
                                                continue;
                                            }
                                            string operandRange = operand.OperandString;
                                            // Each bit is validated on its own, because a row can
                                            // cross the end of the PLC's range.
                                            if (resetGridReadWrite) //Read / Write state change
                                            {
                                                //Check other operand range
                                                if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operandRange) != 1)
                                                {
                                                    dgOperands[colIndex, rowCount].Style.SelectionBackColor =
                                                    dgOperands[colIndex, rowCount].Style.BackColor = System.Drawing.SystemColors.Control;
                                                    dgOperands[colIndex, rowCount].Style.SelectionForeColor =
                                                    dgOperands[colIndex, rowCount].Style.ForeColor = System.Drawing.SystemColors.Control;
                                                    dgOperands[colIndex, rowCount].Tag = false;
                                                }
                                                else
                                                {
                                                    // A Tag of true marks the bit as writable; the Set,
                                                    // Reset and Change Value actions check it before
                                                    // writing.
                                                    actualOperandValue = operandValue & 0x1;
                                                    //Check for Comment state for Bit operand
                                                    if (dgOperands[colIndex, rowCount].Value != null)
                                                    {
                                                        if (!dgOperands[colIndex, rowCount].Value.ToString().Equals(actualOperandValue.ToString()))
                                                        {
                                                            //Reset state for cmbType state
                                                            dgOperands[column, rowCount].Style.SelectionBackColor =
                                                            dgOperands[column, rowCount].Style.BackColor = System.Drawing.Color.White;
                                                            dgOperands[column, rowCount].Style.SelectionForeColor =
                                                            dgOperands[column, rowCount].Style.ForeColor = System.Drawing.SystemColors.ControlText;
                                                            dgOperands[colIndex, rowCount].Tag = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        //Reset state for cmbType state
                                                        dgOperands[column, rowCount].Style.SelectionBackColor =
                                                        dgOperands[column, rowCount].Style.BackColor = System.Drawing.Color.White;
                                                        dgOperands[column, rowCount].Style.SelectionForeColor =
                                                        dgOperands[column, rowCount].Style.ForeColor = System.Drawing.SystemColors.ControlText;
                                                        dgOperands[colIndex, rowCount].Tag = true;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (resetGridReadWrite)
                                            {
                                                // A register bit row is writable when bit .01 of its
                                                // register passes the range check.
                                                string operandRange1 = readOperandStringArray[rowIndex] + ".01";
                                                //Check other operand range
                                                if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operandRange1) == 1)
                                                {
                                                    dgOperands[colIndex, rowCount].Style.SelectionBackColor =
                                                    dgOperands[colIndex, rowCount].Style.BackColor = System.Drawing.Color.White;
                                                    dgOperands[colIndex, rowCount].Tag = true;
                                                }
                                                else
                                                {
                                                    dgOperands[colIndex, rowCount].Style.SelectionBackColor =
                                                     dgOperands[colIndex, rowCount].Style.BackColor = System.Drawing.SystemColors.Control;
                                                    dgOperands[colIndex, rowCount].Tag = false;
                                                }
                                                dgOperands[colIndex, rowCount].Style.SelectionForeColor =
                                                dgOperands[colIndex, rowCount].Style.ForeColor = System.Drawing.SystemColors.ControlText;
                                            }
                                        }
                                        // Lime marks a 1 and white a 0, but only on cells whose
                                        // Tag marks them valid; invalid cells stay grey.
                                        actualOperandValue = operandValue & 0x1;

                                        dgOperands[colIndex, rowCount].Value = actualOperandValue.ToString();
                                        if ((dgOperands[colIndex, rowCount].Tag != null) && ((bool)dgOperands[colIndex, rowCount].Tag))
                                        {
                                            if (actualOperandValue == 1)
                                            {
                                                dgOperands[colIndex, rowCount].Style.BackColor =
                                                    dgOperands[colIndex, rowCount].Style.SelectionBackColor = System.Drawing.Color.Lime;
                                            }
                                            else
                                            {
                                                dgOperands[colIndex, rowCount].Style.BackColor =
                                                    dgOperands[colIndex, rowCount].Style.SelectionBackColor = System.Drawing.Color.White;
                                            }
                                        }
                                        // In OneBit rows each column is a separate relay, so the
                                        // validated operand moves on by one each time.
                                        if (gtOperand == GridType.OneBit)
                                        {
                                            operand.IncrementOperand(1);
                                        }
                                        // Shifting right puts the next column's bit in the lowest
                                        // position.
                                        operandValue = operandValue >> 1;
                                    }
                                    // The word column shows decimal when the bit combo is at index
                                    // 0, otherwise four hex digits. An empty decimal text falls
                                    // back to converting the hex text.
                                    if (selectedMonitorType == 0)
                                    {
                                        if (string.IsNullOrEmpty(cpValue1))
                                        {
                                            dgOperands[dgOperands.ColumnCount - 1, rowCount].Value = GlobalFunctions.HexToInt(cpValueHex);
                                        }
                                        else
                                        {
                                            dgOperands[dgOperands.ColumnCount - 1, rowCount].Value = cpValue1;
                                        }
                                    }
                                    else
                                    {
                                        dgOperands[dgOperands.ColumnCount - 1, rowCount].Value = cpValueHex;
                                    }

                                    // Jumps over the 16 bit columns; with column++ below this
                                    // reaches 17 and the row ends.
                                    column += 16;
                                }
                                else
                                {
                                    string operandRange = readOperandStringArray[rowIndex];

                                    if (resetGridReadWrite)
                                    {
                                        // An empty operand string (a null read entry) is treated
                                        // as Int32.MaxValue, so it fails every range test and its
                                        // cell is greyed.
                                        int operandValueSet = GlobalFunctions.GetAllocationNumberValue(readOperandStringArray[rowIndex]);

                                        if (string.IsNullOrEmpty(operandRange))
                                        {
                                            operandValueSet = Int32.MaxValue;
                                        }

                                        // Index registers are checked against the range end, the
                                        // PLC range and the unread list.
                                        if (selectedOperandType == EnumOperandTypes.IndexRegister)
                                        {
                                            if (operandValueSet > operandInfo.EndRange ||
                                                tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC,
                                                     ref operandRange) != 1 ||
                                                monitorSimulationManager.ListOfUnreadOperands.IsOperandPresent(new MonitorOperand(operandRange)))
                                            {
                                                DisableCell(column, rowCount);
                                            }
                                            else
                                            {
                                                EnableCell(column, rowCount, monitorType);
                                            }
                                        }
                                        else if (_monitorTypeTemp != EnumMonitorDataType.DECW)
                                        {
                                            if (_monitorTypeTemp == EnumMonitorDataType.DECD)
                                            {
                                                // A double word needs two words, so it cannot start
                                                // on the last allocation: with an end of 7999, D7999
                                                // is greyed while D7998 stays editable.
                                                if (operandValueSet > (operandInfo.EndRange - 1) ||
                                                    tagValidator.ValidateAllocationNumberByPLCRange(
                                                        GlobalFunctions.CurrentPLC, ref operandRange) != 1 ||
                                                    monitorSimulationManager.ListOfUnreadOperands.IsOperandPresent(new MonitorOperand(operandRange)))
                                                {
                                                    DisableCell(column, rowCount);
                                                }
                                                else
                                                {
                                                    EnableCell(column, rowCount, monitorType);
                                                }
                                            }
                                        }
                                        else if (operandValueSet > operandInfo.EndRange ||
                                            tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC,
                                                ref operandRange) != 1 ||
                                                monitorSimulationManager.ListOfUnreadOperands.IsOperandPresent(new MonitorOperand(operandRange)))
                                        {
                                            DisableCell(column, rowCount);
                                        }
                                        else
                                        {
                                            EnableCell(column, rowCount, monitorType);
                                        }

                                        // Binary bit of a timer or counter is read only
                                        if (Char.ToUpperInvariant(firstChar[0]) == 'T' ||
                                             Char.ToUpperInvariant(firstChar[0]) == 'C')
                                        {
                                            if (monitorType == EnumMonitorDataType.BIN1)
                                            {
                                                dgOperands[column, rowCount].ReadOnly = true;
                                                dgOperands[column, rowCount].Style.SelectionBackColor
                                                    = dgOperands[column, rowCount].Style.BackColor = System.Drawing.SystemColors.Control;
                                            }
                                        }
                                    }

                                    // This value must come from the same index as
                                    // readOperandStringArray, which is why rowIndex advances even
                                    // for greyed cells.
                                    operandValue = operandCurrentValue[rowIndex];
                                    string temp;
                                    // For the special monitor type tested here the raw number is
                                    // shown instead of a formatted value.
                                    if (readOperandList[rowIndex] != null && readOperandList[rowIndex].MonitorType == WindLDR.Globals.Constants.MonitorTypes.ABPLCClass)
                                    {
                                        temp = operandValue.ToString();
                                    }
                                    else
                                    {
                                        temp = monitorSimulationManager.GetMonitorValueToDisplay((uint)operandValue, (int)monitorType, readOperandStringArray[rowIndex]);
                                    }
                                    // Checked again on every refresh, not only during a reset, so
                                    // a read failure greys the cell straight away.
                                    if (monitorSimulationManager.ListOfUnreadOperands.IsOperandPresent(new MonitorOperand(operandRange)))
                                    {
                                        DisableCell(column, rowCount);
                                    }
                                    // The cell is written only when its text changes, which keeps
                                    // the 100 ms refresh from repainting unchanged cells and from
                                    // disturbing a cell being edited.
                                    if (dgOperands[column, rowCount].Value == null ||
                                        !dgOperands[column, rowCount].Value.ToString().Equals(temp.ToString()))
                                    {
                                        dgOperands[column, rowCount].Value = temp;
                                        dgOperands.UpdateCellValue(column, rowCount);
                                    }
                                }
                            }
                            column++;
                            rowIndex++;
                        }
                    }
                    else
                    {
                        // An empty operand (a double word that does not fit) has no value; its
                        // value cell is greyed during the reset pass.
                        if (resetGridReadWrite && string.IsNullOrEmpty(readOperandStringArray[rowIndex]))
                        {
                            DisableCell(0, rowCount);
                        }
                        else
                        {
                            //Check for any error in Reading File Register
                            if (!string.IsNullOrEmpty(readOperandStringArray[rowIndex]) &&
                                monitorSimulationManager.ListOfUnreadOperands.IsOperandPresent(new MonitorOperand(readOperandStringArray[rowIndex])))
                            {
                                DisableCell(0, rowCount);
                                rowIndex++;
                                continue;
                            }

                            string commentToDisplay = string.Empty;
                            operandValue = operandCurrentValue[rowIndex];
                            if (Char.ToUpperInvariant(firstChar[0]) == 'T' || Char.ToUpperInvariant(firstChar[0]) == 'C'
                                )
                            {
                                // A timer or counter shown as BIN1 is read-only in comment mode,
                                // matching the grid layouts.
                                if (resetGridReadWrite)
                                {
                                    if (monitorType == EnumMonitorDataType.BIN1)
                                    {
                                        dgOperands[0, rowCount].ReadOnly = (true);
                                        dgOperands[0, rowCount].Style.SelectionBackColor =
                                            dgOperands[0, rowCount].Style.BackColor = System.Drawing.SystemColors.Control;
                                    }
                                    else
                                    {
                                        dgOperands[0, rowCount].ReadOnly = (false);
                                        dgOperands[0, rowCount].Style.SelectionBackColor =
                                            dgOperands[0, rowCount].Style.BackColor = System.Drawing.Color.White;
                                    }
                                }
                                if (monitorType == EnumMonitorDataType.BIN1)
                                {
                                    commentToDisplay = operandValue.ToString();
                                }
                                else
                                {
                                    commentToDisplay = monitorSimulationManager.GetMonitorValueToDisplay((uint)operandValue, (int)monitorType, readOperandStringArray[rowIndex]);
                                }
                            }
                            else
                            {
                                // Values of other types are also converted to the user's culture
                                // format, for example its decimal separator.
                                commentToDisplay = monitorSimulationManager.GetMonitorValueToDisplay((uint)operandValue, (int)monitorType, readOperandStringArray[rowIndex]);

                                // Convert the value according to culture setting.
                                commentToDisplay = GlobalFunctions.ConvertToCultureSpecificString(commentToDisplay);
                            }
                            if (dgOperands[0, rowCount].Value == null || !dgOperands[0, rowCount].Value.ToString().Equals(commentToDisplay))
                            {
                                // Odd values are shown as on, in lime; bit operands read 0 or 1.
                                if (isBitOperand)
                                {
                                    if ((operandValue % 2) == 1)
                                    {
                                        dgOperands[0, rowCount].Style.SelectionBackColor =
                                            dgOperands[0, rowCount].Style.BackColor = System.Drawing.Color.Lime;
                                    }
                                    else
                                    {
                                        dgOperands[0, rowCount].Style.SelectionBackColor =
                                            dgOperands[0, rowCount].Style.BackColor = System.Drawing.Color.White;
                                    }
                                }
                                dgOperands[0, rowCount].Value = commentToDisplay;
                                // The comment is written only when the value text changes,
                                // together with the value.
                                dgOperands[1, rowCount].Value = commentArray[rowIndex];
                            }
                        }
                        rowIndex++;
                    }
                }// for (int rowCount = firstRow; rowCount <= lastRow; rowCount++)
                // Reached only when the whole pass completes, so after an exception the next call
                // recomputes the cell states.
                resetGridReadWrite = false;
            }
            catch
            {
                // Any failure here, such as an index mismatch after the read list changed, is
                // recorded, and the timer later rebuilds the list.
                isReadingFailed = true;
            }

            #endregion
        }

        /// <summary>
        /// Writes 1 (isSet) or 0 to the bit at the current cell. In OneBit rows and comment mode it
        /// writes the single relay. In register bit rows it reads the word from the last column,
        /// changes one bit and writes the whole word back. Cells not marked writable by
        /// UpdateGrid's Tag are ignored outside comment mode.
        /// </summary>
        private void SetOperandValue(bool isSet)
        {
            #region Private Data Members

            int rowIndex = dgOperands.CurrentCell.RowIndex;
            int colIndex = dgOperands.CurrentCell.ColumnIndex;


            // The Tag is true only for valid bit cells, so word cells and greyed cells are never
            // written.
            if (gtOperand != GridType.Comment)
            {
                if (dgOperands.CurrentCell.Tag == null || (bool)dgOperands.CurrentCell.Tag == false)
                {
                    return;
                }
            }

            // The row header gives the operand; for inputs and outputs it is the rounded header,
            // to which the column offset is added below.
            string operand = dgOperands.Rows[rowIndex].HeaderCell.Value.ToString();
            if (gtOperand == GridType.Comment)
            {
                // Only the value column of comment mode can be set or reset.
                if (colIndex == 0)
                {
                    string value = (isSet) ? "1" : "0";
                    monitorSimulationManager.WriteOperandNewValue(operand, 1, value, true);
                }
            }
            else
                if (gtOperand == GridType.OneBit)
            {
                try
                {
                    string headerText = dgOperands.Columns[colIndex].HeaderText.Substring(1);
                    // The headers already skip 8 and 9, so plain addition gives the right relay:
                    // row 0020 and column +13 give 33.
                    int allocationNo = GlobalFunctions.GetAllocationNumberValue(operand) + Convert.ToInt32(headerText);
                    string operandString = string.Format("{0}{1}", firstChar, allocationNo);
                    string value = (isSet) ? "1" : "0";
                    monitorSimulationManager.WriteOperandNewValue(operandString, 1, value, true);
                }
                catch
                {
                }
            }
            else
            {
                // The word column's text is the base for the new word value, parsed as decimal or
                // hex according to the bit combo, as UpdateGrid wrote it.
                string currentValue = dgOperands[dgOperands.Columns.Count - 1, rowIndex].Value.ToString();
                string headerText = dgOperands.Columns[colIndex].HeaderText.Substring(1);
                try
                {
                    int value;
                    if (selectedMonitorType == 0)
                    {
                        value = Convert.ToInt32(currentValue);
                    }
                    else
                    {
                        value = GlobalFunctions.HexToInt(currentValue);
                    }

                    if (isSet)
                    {
                        // The header .05 gives bit 5: setting ORs in 2^5 = 32, so a word of 1
                        // becomes 33.
                        value |= (int)Math.Pow(2, Convert.ToInt32(headerText));
                    }
                    else
                    {
                        // Resetting ANDs with 0xFFFF minus the bit value, e.g. 65535 - 32 = 65503,
                        // which clears that bit and keeps only the low 16 bits.
                        value &= 0xFFFF - (int)Math.Pow(2, Convert.ToInt32(headerText));
                    }
                    string operandString = operand;
                    // Written as a Word through the manager, the same path as the other writes in
                    // this dialog.
                    monitorSimulationManager.WriteOperandNewValue(operandString, WindLDR.Globals.Constants.MonitorTypes.Word, value.ToString(), true);
                }
                catch
                {
                }
            }

            #endregion
        }

        /// <summary>
        /// Opens the ladder help at this dialog's topic; used by the title bar help button, F1 and
        /// the context menu.
        /// </summary>
        private void ShowHelp()
        {
            #region Private Data Members

            GlobalFunctions.ShowHelp(this, HelpFileType.LadderHelp, 801);

            #endregion
        }

        private void AdvancedBatchMonitor_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            #region Private Data Members

            ShowHelp();

            #endregion
        }

        /// <summary>
        /// Shows the symbol-table comment of the operand at the current cell in the read-only text
        /// box, or clears it when no operand is found there.
        /// </summary>
        private void UpdateComment()
        {
            #region Private Data Members

            // Uses the exact operand, so in OneBit rows the single relay's comment is shown, not
            // the row's.
            string operand = GetOperandAtCurrentCell(true);
            string comment = symbolTable.GetComment(operand);
            comment = comment.Replace("\r\n", " ");
            // An empty operand clears the box even if the lookup returned text.
            txtComment.Text = (!operand.Equals(string.Empty)) ? comment : string.Empty;

            #endregion
        }

        /// <summary>
        /// Restores the stored settings and starts monitoring during the Load event of this dialog
        /// </summary>
        /// <param name="sender">The dialog</param>
        /// <param name="e">An EventArgs object</param>
        private void AdvancedBatchMonitor_Load(object sender, EventArgs e)
        {

            #region Private Data Members

            // The menu texts are localized here; the designer texts are only defaults.
            setToolStripMenuItem.Text = xmlResourceManager.GetMLString("SET_1");
            resetToolStripMenuItem.Text = xmlResourceManager.GetMLString("RESET_1");
            changeValueToolStripMenuItem.Text = xmlResourceManager.GetMLString("CHANGE_VALUES_0");
            helpToolStripMenuItem.Text = xmlResourceManager.GetMLString("HELP_1");

            // Registers this dialog with the manager; the returned slot makes the INI keys below
            // unique, e.g. BatchMonitor0 for the first open batch monitor.
            dialogIndex = monitorSimulationManager.AddDialogStatus(EnumMonitorDialogType.BatchMonitor);

            string instanceIndex = dialogIndex.ToString();

            // These key names must match the ones AdvancedBatchMonitor_FormClosing writes, or
            // saved settings are not found.
            const string batchMonitor = "BatchMonitor";
            const string batchMonitorSub = "BatchMonitorSub";
            const string batchMonitorType = "BatchMonitorType";
            const string batchMonitorNum = "BatchMonitorNum";
            const string migMonitor = "Monitor";
            const string batchComment = "BatchComment";

            #region Private Data Members

            // The bit combo is filled and set to decimal without a refresh, because the grid does
            // not exist yet.
            skipMTBOSelectedIndexChangedEvent = true;
            this.cmbMonitorTypeForBitOperand.Items.Add(xmlResourceManager.GetMLString("IDS_DECW"));
            this.cmbMonitorTypeForBitOperand.Items.Add(xmlResourceManager.GetMLString("IDS_HEXW"));
            cmbMonitorTypeForBitOperand.SelectedIndex = 0;

            INIFile iNIFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);

            #region Suspend events while cmbOperandType is fixed

            // The combo handlers are detached while the saved state is applied, so each step below
            // does not trigger a full rebuild; they are attached again at the end.
            cmbOperandType.SelectedIndexChanged -= new EventHandler(cmbOperandType_SelectedIndexChanged);
            cmbMonitorType.SelectedIndexChanged -= new EventHandler(cmbMonitorType_SelectedIndexChanged);

            #endregion

            // Read the value for operand type and update the combobox.
            string operandTypeString = batchMonitor + instanceIndex;
            // The operand type is stored as an enum name plus a lower/upper flag, and translated
            // into the current localized text before the combo search.
            string operandType = iNIFile.ReadValue(migMonitor, operandTypeString, "");
            string operandSubType = batchMonitorSub + instanceIndex;
            string operandsubType = iNIFile.ReadValue(migMonitor, operandSubType, "0");
            operandType = MapOperandTypeToString(operandType, true, operandsubType);
            // The operand combo must be filled first: UpdateMonitorTypes reads its index to know
            // the operand type.
            UpdateOperandTypeComboBox(operandType);

            // Read the value for monitor type and update the combobox.
            string monitorTypeString = batchMonitorType + instanceIndex;
            // The saved monitor type is an index into the list for that operand type;
            // UpdateMonitorTypes falls back to 0 if it is out of range.
            string monitorType_ = iNIFile.ReadValue(migMonitor, monitorTypeString, "0");

            // Read the value for Allocation number and update the grid.
            nudOperandEvent = false;
            string allocationNumberString = batchMonitorNum + instanceIndex;
            // Restored with the gate closed, so it only sets the number; SetupGrid then uses it to
            // align the rows.
            string allocationNo = iNIFile.ReadValue(migMonitor, allocationNumberString, "0");
            UpdateAllocationNumber(allocationNo);
            nudOperandEvent = true;

            // Read the value for comment boolean and update the check box.
            skipCommentCheckChangedEvent = true;
            string commentBIndex = batchComment + instanceIndex;
            string commentBoolean = iNIFile.ReadValue(migMonitor, commentBIndex, "0");
            // The check must be set before UpdateMonitorTypes, because comment mode removes
            // binaryBit from the list and so changes which format the saved index selects.
            chkComment.Checked = commentBoolean.Equals("1") ? true : false;
            // The guard is cleared explicitly, because the handler does not run (and does not
            // clear it) when the box already had the saved state.
            skipCommentCheckChangedEvent = false;
            skipMTChangeEvent = true;
            firstChar = GetFirstChar(cmbOperandType.Text);
            // The saved index is applied only after comment mode is known.
            UpdateMonitorTypes(monitorType_);
            // The same rebuild chain as the combo handlers, run once with everything restored.
            SetupGrid();
            CreateMonitorItemList();
            monitorSimulationManager.AddToReadMonitorList(readOperandList, false);
            resetGridReadWrite = true;
            UpdateGrid();
            // Cleared so the first user change of the monitor type is handled.
            skipMTChangeEvent = false;

            #endregion

            #region Resume events

            // Attached only now, so the setup above caused no extra rebuilds.
            cmbOperandType.SelectedIndexChanged += new EventHandler(cmbOperandType_SelectedIndexChanged);
            cmbMonitorType.SelectedIndexChanged += new EventHandler(cmbMonitorType_SelectedIndexChanged);

            #endregion

            // Add the UpdateGrid delegate.
            monitorSimulationManager.UpdateLadderView +=
                new UpdateView(UpdateGrid);

            // Every 100 ms the timer refreshes values and checks whether a failed read can be
            // rebuilt.
            updateTimer.Interval = 100;
            updateTimer.Tick += new EventHandler(updateTimer_Tick);
            updateTimer.Start();
            // Needs a current cell, which exists once the grid has rows.
            UpdateComment();

            #endregion
        }

        /// <summary>
        /// Refreshes the grid on each tick and recovers from reads that failed.
        /// </summary>
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            #region Private Data Members

            // Rebuild the monitor list once the unread operands have been read again.
            if (isReadingFailed)
            {
                // Rebuilt only after every unread operand has been read again, so the new list
                // does not reference operands that are still failing.
                if (monitorSimulationManager.ListOfUnreadOperands.Count == 0)
                {
                    SetupGrid();
                    CreateMonitorItemList();
                    monitorSimulationManager.AddToReadMonitorList(readOperandList, false);
                    resetGridReadWrite = true;
                    isReadingFailed = false;
                }
            }
            else
            {
                // The first tick with unread operands only records the failure; a later tick
                // rebuilds once the unread list is empty.
                isReadingFailed = monitorSimulationManager.ListOfUnreadOperands.Count > 0;
            }

            UpdateGrid();

            #endregion
        }

        /// <summary>
        /// Rebuilds the grid and read list when the user picks another monitor type, since the
        /// layout, steps and formats depend on it.
        /// </summary>
        private void cmbMonitorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Private Data Members

            // The guard is one-shot: it absorbs exactly one event raised by code.
            if (skipMTChangeEvent)
            {
                skipMTChangeEvent = false;
                return;
            }

            // Clearing the combo raises the event with index -1; nothing can be built from that.
            if (cmbMonitorType.SelectedIndex == -1)
            {
                return;
            }

            SetupGrid();
            CreateMonitorItemList();
            monitorSimulationManager.AddToReadMonitorList(readOperandList, false);
            resetGridReadWrite = true;
            UpdateGrid();

            #endregion
        }

        /// <summary>
        /// A resize changes which rows are displayed, so the read list is rebuilt for them and the
        /// bit combo is moved over the header again.
        /// </summary>
        private void AdvancedBatchMonitor_Resize(object sender, EventArgs e)
        {
            #region Private Data Members

            // An open edit is ended first, so its editing control does not stay over cells that
            // are about to change.
            dgOperands.EndEdit();

            CreateMonitorItemList();
            monitorSimulationManager.AddToReadMonitorList(readOperandList, false);
            PositionMonitorTypeComboBox();
            resetGridReadWrite = true;
            UpdateGrid();

            #endregion
        }

        /// <summary>
        /// Detaches from the manager, saves this dialog's settings under its slot number, releases
        /// the slot and the read list, and disposes the form.
        /// </summary>
        private void AdvancedBatchMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region Private Data Members

            // Remove the added UpdateGrid delegate.
            monitorSimulationManager.UpdateLadderView -=
                new UpdateView(UpdateGrid);
            // Stopped before saving, so no refresh runs against a form being torn down.
            updateTimer.Stop();
            string instanceIndex;

            #region Private Data Members

            const string batchMonitor = "BatchMonitor";
            const string batchMonitorSub = "BatchMonitorSub";
            const string batchMonitorType = "BatchMonitorType";
            const string batchMonitorNum = "BatchMonitorNum";
            const string batchComment = "BatchComment";
            const string migMonitor = "Monitor";

            #endregion

            // Store the current settings in the setup file.
            if (dialogIndex >= 0)
            {
                INIFile iNIFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                instanceIndex = dialogIndex.ToString();

                string operandTypeString = batchMonitor + instanceIndex;
                // The combo text is saved as an enum name and a lower/upper flag, not as localized
                // text, so it can be reloaded under another language.
                iNIFile.WriteValue(migMonitor, operandTypeString, this.MapOperandTypeToString(cmbOperandType.Text, false));

                string operandSubType = batchMonitorSub + instanceIndex;
                iNIFile.WriteValue(migMonitor, operandSubType, this.MapOperandSubTypeToWriteINIValue(cmbOperandType.Text));

                string monitorTypeString = batchMonitorType + instanceIndex;
                // Saved as an index into the monitor list; Load applies it after comment mode is
                // restored, so it selects the same entry.
                iNIFile.WriteValue(migMonitor, monitorTypeString, cmbMonitorType.SelectedIndex.ToString());

                string commentBIndex = batchComment + instanceIndex;
                iNIFile.WriteValue(migMonitor, commentBIndex, chkComment.Checked ? "1" : "0");

                string allocationNumberString = batchMonitorNum + instanceIndex;
                // The number is saved as decimal text; UpdateAllocationNumber reads it back with a
                // digits-only check.
                iNIFile.WriteValue(migMonitor, allocationNumberString, nupdOperandNumber.Value.ToString());
                // Releasing the slot lets the next batch monitor reuse it and its saved settings.
                monitorSimulationManager.DeleteDialogStatus(EnumMonitorDialogType.BatchMonitor, dialogIndex);
            }
            // Unregistered so the manager stops reading operands for a closed dialog.
            monitorSimulationManager.RemoveFromReadMonitorList(readOperandList, false);
            Dispose();

            #endregion
        }

        /// <summary>
        /// Converts between saved and displayed operand types. With convertOperandTypeToString true
        /// it parses an enum name from the INI and returns the matching localized text, using
        /// subParameter "1" to pick the upper range text. With false it finds the combo text among
        /// the localized strings and returns the enum name. Anything unknown becomes the input
        /// relay.
        /// </summary>
        private string MapOperandTypeToString(string parameter, bool convertOperandTypeToString,
            string subParameter = null)
        {
            #region Private Data Members

            if (convertOperandTypeToString)
            {
                try
                {
                    // An empty or unknown name makes Enum.Parse throw, and the catch returns the
                    // input relay text.
                    EnumOperandTypes operandType = (EnumOperandTypes)Enum.Parse(typeof(EnumOperandTypes), parameter);
                    switch (operandType)
                    {
                        case EnumOperandTypes.InputRelay:
                            return inputRelay;

                        case EnumOperandTypes.OutputRelay:
                            return outputRelay;

                        case EnumOperandTypes.InternalRelay:
                            #region Private Data Members

                            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.GetEnumPLCTypeFromPLCName(GlobalFunctions.CurrentPLC)))
                            {
                                // "1" is what MapOperandSubTypeToWriteINIValue saves for the upper
                                // range, so the round trip restores the same entry.
                                if (subParameter == "1")
                                {
                                    return internalRelayUpper;
                                }

                                return internalRelayLower;
                            }
                            else if (GlobalFunctions.IsFC6ABook(GlobalFunctions.GetEnumPLCTypeFromPLCName(GlobalFunctions.CurrentPLC))
                                || GlobalFunctions.IsFC6ABrick(GlobalFunctions.GetEnumPLCTypeFromPLCName(GlobalFunctions.CurrentPLC)))
                            {
                                if (subParameter == "1")
                                {
                                    return internalRelayUpper;
                                }

                                return internalRelayLower;
                            }
                            else
                            {
                                return internalRelay;
                            }

                        #endregion

                        case EnumOperandTypes.AsiInternalRelay:
                            return asiInternalRelay;

                        case EnumOperandTypes.SpecialInternalRelay:
                            return specialInternalRelay;

                        case EnumOperandTypes.ShiftRegister:
                            return shiftRegister;

                        // The saved names are TimerCurrent/TimerPreset and
                        // CounterCurrent/CounterPreset, not Timer or Counter, so the right entry
                        // of each pair is found again.
                        case EnumOperandTypes.TimerCurrent:
                            return timerCurrent;

                        case EnumOperandTypes.TimerPreset:
                            return timerPreset;

                        case EnumOperandTypes.CounterCurrent:
                            return counterCurrent;

                        case EnumOperandTypes.CounterPreset:
                            return counterPreset;

                        case EnumOperandTypes.DataRegister:
                            #region Private Data Members

                            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.GetEnumPLCTypeFromPLCName(GlobalFunctions.CurrentPLC)) 
                                || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.GetEnumPLCTypeFromPLCName(GlobalFunctions.CurrentPLC)))
                            {
                                if (subParameter == "1")
                                {
                                    return dataRegisteUpper;
                                }

                                return dataRegisteLower;
                            }
                            else if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.GetEnumPLCTypeFromPLCName(GlobalFunctions.CurrentPLC)))
                            {
                                if (subParameter == "1")
                                {
                                    return dataRegisteUpperType1;
                                }

                                return dataRegisteLower;
                            }
                            else
                            {
                                return dataRegister;
                            }

                        #endregion

                        case EnumOperandTypes.AsiDataRegister:
                            return asiDataRegister;

                        case EnumOperandTypes.SpecialDataRegister:
                            return specialDataRegister;

                        case EnumOperandTypes.ExtensionDataRegister:
                            return extendedDataRegister;

                        case EnumOperandTypes.ExtraDataRegister:
                            return extraDataRegister;

                        case EnumOperandTypes.NonRetentiveDataRegister:
                            return nonRetentiveDataRegister;

                        case EnumOperandTypes.LinkRelay:
                            return linkRegister;

                        case EnumOperandTypes.HighSpeedTimer:
                            return highSpeed10MsecTimer;

                        case EnumOperandTypes.IndexRegister:
                            return indexRegister;
                    }
                    return inputRelay;
                }
                catch
                {
                    return inputRelay;
                }
            }
            // Reverse direction: the first localized string equal to the text decides the result,
            // so lower, upper and plain texts of the same type give the same enum name.
            if (parameter.Equals(inputRelay))
            {
                return EnumOperandTypes.InputRelay.ToString();
            }
            if (parameter.Equals(outputRelay))
            {
                return EnumOperandTypes.OutputRelay.ToString();
            }
            if (parameter.Equals(internalRelay))
            {
                return EnumOperandTypes.InternalRelay.ToString();
            }
            if (parameter.Equals(internalRelayLower))
            {
                return EnumOperandTypes.InternalRelay.ToString();
            }
            if (parameter.Equals(internalRelayUpper))
            {
                return EnumOperandTypes.InternalRelay.ToString();
            }
            if (parameter.Equals(asiInternalRelay))
            {
                return EnumOperandTypes.AsiInternalRelay.ToString();
            }
            if (parameter.Equals(specialInternalRelay))
            {
                return EnumOperandTypes.SpecialInternalRelay.ToString();
            }
            if (parameter.Equals(shiftRegister))
            {
                return EnumOperandTypes.ShiftRegister.ToString();
            }
            // UpdateOperandTypeComboBox's Timer and Counter entries are stored as their
            // current/preset names.
            if (parameter.Equals(timerCurrent))
            {
                return EnumOperandTypes.TimerCurrent.ToString();
            }
            if (parameter.Equals(timerPreset))
            {
                return EnumOperandTypes.TimerPreset.ToString();
            }
            if (parameter.Equals(counterCurrent))
            {
                return EnumOperandTypes.CounterCurrent.ToString();
            }
            if (parameter.Equals(counterPreset))
            {
                return EnumOperandTypes.CounterPreset.ToString();
            }
            if (parameter.Equals(dataRegister))
            {
                return EnumOperandTypes.DataRegister.ToString();
            }
            if (parameter.Equals(dataRegisteLower))
            {
                return EnumOperandTypes.DataRegister.ToString();
            }
            if (parameter.Equals(dataRegisteUpper))
            {
                return EnumOperandTypes.DataRegister.ToString();
            }
            if (parameter.Equals(dataRegisteUpperType1))
            {
                return EnumOperandTypes.DataRegister.ToString();
            }
            if (parameter.Equals(asiDataRegister))
            {
                return EnumOperandTypes.AsiDataRegister.ToString();
            }
            if (parameter.Equals(specialDataRegister))
            {
                return EnumOperandTypes.SpecialDataRegister.ToString();
            }
            if (parameter.Equals(extendedDataRegister))
            {
                return EnumOperandTypes.ExtensionDataRegister.ToString();
            }
            if (parameter.Equals(extraDataRegister))
            {
                return EnumOperandTypes.ExtraDataRegister.ToString();
            }
            if (parameter.Equals(nonRetentiveDataRegister))
            {
                return EnumOperandTypes.NonRetentiveDataRegister.ToString();
            }
            if (parameter.Equals(linkRegister))
            {
                return EnumOperandTypes.LinkRelay.ToString();
            }
            if (parameter.Equals(highSpeed10MsecTimer))
            {
                return EnumOperandTypes.HighSpeedTimer.ToString();
            }
            if (parameter.Equals(indexRegister))
            {
                return EnumOperandTypes.IndexRegister.ToString();
            }
            // Text that matches nothing is saved as the input relay.
            return EnumOperandTypes.InputRelay.ToString();

            #endregion
        }

        /// <summary>
        /// Returns the flag saved next to the operand type: "1" when the combo text is an upper
        /// range text on the PLC family this check selects, otherwise "0". It tells
        /// MapOperandTypeToString which of two same-typed entries to restore.
        /// </summary>
        private string MapOperandSubTypeToWriteINIValue(string selectOperandType)
        {
            #region Private Data Members

            // Other PLCs have only one entry per type, so "0" is always returned for them.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.GetEnumPLCTypeFromPLCName(GlobalFunctions.CurrentPLC)))
            {
                if (selectOperandType.Equals(internalRelay))
                {
                    return "0";
                }
                if (selectOperandType.Equals(internalRelayLower))
                {
                    return "0";
                }

                if (selectOperandType.Equals(internalRelayUpper))
                {
                    return "1";
                }

                if (selectOperandType.Equals(dataRegister))
                {
                    return "0";
                }

                if (selectOperandType.Equals(dataRegisteLower))
                {
                    return "0";
                }

                if (selectOperandType.Equals(dataRegisteUpper))
                {
                    return "1";
                }

                if (selectOperandType.Equals(dataRegisteUpperType1))
                {
                    return "1";
                }
            }

            return "0";

            #endregion
        }

        /// <summary>
        /// Switches the word column of bit rows between decimal and hex. No rebuild is needed,
        /// because the read operands stay the same.
        /// </summary>
        private void cmbMonitorTypeForBitOperand_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Private Data Members

            // One-shot guard for selections made by SetupGrid or Load.
            if (skipMTBOSelectedIndexChangedEvent)
            {
                skipMTBOSelectedIndexChangedEvent = false;
                return;
            }

            // UpdateGrid and SetOperandValue both use this index to decide how the word column is
            // formatted and parsed.
            this.selectedMonitorType = cmbMonitorTypeForBitOperand.SelectedIndex;
            resetGridReadWrite = true;
            UpdateGrid();

            #endregion
        }

        /// <summary>
        /// Rebuilds everything for a new operand type, starting from the first number of its range.
        /// </summary>
        private void cmbOperandType_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Private Data Members

            // Tells SetupGrid to move the number to the start of the new range.
            isCmbOperandTypeUsed = true;
            RefreshValues();

            #endregion
        }

        /// <summary>
        /// Rebuilds the grid around the number the user chose; ignored while code changes the value
        /// or the limits.
        /// </summary>
        private void nudOperandNumber_ValueChanged(object sender, EventArgs e)
        {
            #region Private Data Members

            if (!nudOperandEvent)
            {
                return;
            }
            SetupGrid();
            CreateMonitorItemList();
            monitorSimulationManager.AddToReadMonitorList(readOperandList, false);
            resetGridReadWrite = true;
            UpdateGrid();

            #endregion
        }

        /// <summary>
        /// Switches between the comment layout and the grid layouts and rebuilds everything.
        /// </summary>
        private void chkComment_CheckedChanged(object sender, EventArgs e)
        {
            #region Private Data Members

            // One-shot guard set by Load.
            if (skipCommentCheckChangedEvent)
            {
                skipCommentCheckChangedEvent = false;
                return;
            }
            // This extra reset applies only to link registers.
            if (selectedOperandType == EnumOperandTypes.LinkRelay)
            {
                //When the cmb having the Binary state go to the Comment mode, set the cmb index, if the Selected type is Binary Bit
                //this case only for the link register,because the link register only support until the Binary Word State
                if ((cmbMonitorType.SelectedIndex != -1) && cmbMonitorType.SelectedItem.ToString().Equals(binaryBit))
                {
                    UpdateMonitorTypes(0.ToString());
                }
            }

            // The current index is kept, so the same position can name a different format once
            // binaryBit is removed or added. The selection raises
            // cmbMonitorType_SelectedIndexChanged, which rebuilds the grid itself, and the steps
            // below rebuild again with the final state.
            UpdateMonitorTypes(cmbMonitorType.SelectedIndex.ToString());
            SetupGrid();
            CreateMonitorItemList();
            monitorSimulationManager.AddToReadMonitorList(readOperandList, false);
            resetGridReadWrite = true;
            UpdateGrid();

            #endregion
        }

        /// <summary>
        /// Scrolling changes which rows are displayed; the read list is rebuilt on the next paint,
        /// when the new displayed rows are known.
        /// </summary>
        private void dgOperands_Scroll(object sender, ScrollEventArgs e)
        {
            #region Private Data Members

            // Stop editing if any.
            dgOperands.EndEdit();
            // The next dgOperands_Paint sees the flag.
            scrollEvent = true;

            #endregion
        }

        /// <summary>
        /// Rebuilds and registers the read list after a scroll, then draws the focus frame on every
        /// paint.
        /// </summary>
        private void dgOperands_Paint(object sender, PaintEventArgs e)
        {
            #region Private Data Members

            // Done during paint because displayed row states are final by then; doing it in the
            // scroll event would use the old rows.
            if (scrollEvent)
            {
                if (CreateMonitorItemList())
                {
                    monitorSimulationManager.AddToReadMonitorList(readOperandList, false);
                    resetGridReadWrite = true;
                }

            }
            // Cleared in every case so the list is rebuilt once per scroll.
            scrollEvent = false;
            // The frame is drawn after the grid has painted itself, so it stays on top.
            DrawFocusRectangle();

            #endregion
        }

        private void setToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region Private Data Members

            SetOperandValue(true);

            #endregion
        }

        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region Private Data Members

            SetOperandValue(false);

            #endregion
        }

        /// <summary>
        /// Opens the modal change-value dialog for the operand at the current cell, passing the
        /// grid, layout and formats.
        /// </summary>
        private void ShowChangeValueDialog()
        {
            #region Private Data Members

            string operand = GetOperandAtCurrentCell(true);
            // The grid itself is passed, so the dialog can work with its rows and cells.
            AdvBatchMonitorChangeValue dialog =
                new AdvBatchMonitorChangeValue(gtOperand, dgOperands, monitorSimulationManager, selectedOperandType, monitorType, operand);
            dialog.ShowDialog();

            #endregion
        }

        private void changeValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region Private Data Members

            ShowChangeValueDialog();

            #endregion
        }

        /// <summary>
        /// Cancels the menu where the current cell has no operand and shows Set/Reset only where a
        /// single bit can be written. Change Value and Help are never hidden here.
        /// </summary>
        private void cmnuChangeValue_Opening(object sender, CancelEventArgs e)
        {
            #region Private Data Members

            // In OneBit rows the exact operand names the single relay under the cursor.
            string operand = GetOperandAtCurrentCell(true);
            // The last column of bit layouts holds the word value, so Set and Reset do not apply
            // there.
            bool colCheck = (dgOperands.CurrentCell.ColumnIndex == dgOperands.ColumnCount - 1);
            if (operand != null && operand != string.Empty)
            {
                bool check = tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operand) == 1;

                // In grid layouts Set and Reset appear only on valid bit cells; word cells hide
                // them.
                if (gtOperand != GridType.Comment)
                {
                    if (check)
                    {
                        if (gtOperand == GridType.OneBit || gtOperand == GridType.DataORLinkRegisterBit)
                        {
                            if (colCheck == false)
                            {
                                setToolStripMenuItem.Visible = true;
                                resetToolStripMenuItem.Visible = true;
                                return;
                            }
                        }
                    }
                    setToolStripMenuItem.Visible = false;
                    resetToolStripMenuItem.Visible = false;
                }
                else
                {
                    // In comment mode the bit commands depend only on whether the operand type is
                    // a bit type.
                    if (isBitOperand)
                    {
                        setToolStripMenuItem.Visible = (true);
                        resetToolStripMenuItem.Visible = (true);
                    }
                    else
                    {
                        setToolStripMenuItem.Visible = (false);
                        resetToolStripMenuItem.Visible = (false);
                    }
                }
            }
            else
            {
                // No operand (e.g. a header, or a failed lookup): the menu is not shown.
                e.Cancel = true;
            }

            #endregion
        }

        /// <summary>
        /// To select the cell under the cursor when it is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgOperands_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right || e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Header clicks (index -1) are ignored; otherwise the clicked cell is selected, so
                // a right click acts on it too.
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    dgOperands[e.ColumnIndex, e.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Keyboard control of bit cells: S sets, R resets and Return toggles the bit, then Return
        /// or Backspace start editing the current cell.
        /// </summary>
        private void dgOperands_KeyDown(object sender, KeyEventArgs e)
        {
            // Handled so the grid does not move to the next row on Return.
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
            }

            int rowIndex = dgOperands.CurrentCell.RowIndex;
            int colIndex = dgOperands.CurrentCell.ColumnIndex;


            // Column 16 is the word column of the bit layouts; its keys are left to normal
            // editing.
            if (rowIndex != -1 && colIndex != -1 && colIndex != 16)
            {
                if (GlobalFunctions.IsBitDevice(firstChar) || gtOperand == GridType.OneBit ||
                    gtOperand == GridType.DataORLinkRegisterBit)
                {
                    switch (e.KeyData)
                    {
                        // R, Return and S behave like Reset, toggle and Set; SetOperandValue
                        // ignores cells not marked writable.
                        case Keys.R:
                            SetOperandValue(false);
                            break;

                        // Return writes the opposite of the value shown; a cell with no value does
                        // nothing.
                        case Keys.Return:
                            if (dgOperands.CurrentCell.Value != null)
                            {
                                if (dgOperands.CurrentCell.Value.ToString().Equals("1"))
                                {
                                    SetOperandValue(false);
                                }
                                else
                                {
                                    SetOperandValue(true);
                                }
                            }
                            break;

                        case Keys.S:
                            SetOperandValue(true);
                            break;
                    }
                }
            }

            try
            {
                // The current text is saved before editing so CellEndEdit can put it back;
                // read-only cells do not enter edit mode, and a cell with no value makes ToString
                // throw, which the catch ignores.
                if (e.KeyData == Keys.Return || e.KeyData == Keys.Back)
                {
                    currentCellValue = dgOperands.CurrentCell.Value.ToString();
                    dgOperands.BeginEdit(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A double click on a bit cell writes the opposite of the bit shown; the word column
        /// (index 16) and any text other than 0 or 1 are left alone.
        /// </summary>
        private void dgOperands_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            #region Private Data Members

            int rowIndex = dgOperands.CurrentCell.RowIndex;
            int colIndex = dgOperands.CurrentCell.ColumnIndex;


            if (rowIndex != -1 && colIndex != -1 && colIndex != 16)
            {
                if (GlobalFunctions.IsBitDevice(firstChar) || gtOperand == GridType.OneBit ||
                    gtOperand == GridType.DataORLinkRegisterBit)
                {
                    if (dgOperands.CurrentCell.Value != null)
                    {
                        string value = dgOperands.CurrentCell.Value.ToString();
                        if (value.Equals("1"))
                        {
                            SetOperandValue(false);
                        }
                        else
                        {
                            if (value.Equals("0"))
                            {
                                SetOperandValue(true);
                            }
                        }
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Builds the operand named by the current cell from the row header and, where present, the
        /// column header offset. With exactOperand false, OneBit rows give the row's word operand
        /// and timers/counters use the one-letter prefix; with true they give the single relay and
        /// the TC/TP/CC/CP prefix. Failures give an empty string.
        /// </summary>
        private string GetOperandAtCurrentCell(bool exactOperand)
        {
            #region Private Data Members

            string operand = string.Empty;
            int rowIndex = dgOperands.CurrentCell.RowIndex;
            int colIndex = dgOperands.CurrentCell.ColumnIndex;

            // These layouts name an operand by the row header alone, with the register bit suffix
            // added in the bit layout.
            if ((gtOperand == GridType.OneBit && !exactOperand) ||
                gtOperand == GridType.DataORLinkRegisterBit ||
                gtOperand == GridType.Comment)
            {
                try
                {
                    if (dgOperands.Rows[rowIndex].HeaderCell.Value != null)
                    {
                        operand = dgOperands.Rows[rowIndex].HeaderCell.Value.ToString();
                        // A column header such as .05 is appended, e.g. giving the row's register
                        // followed by .05 for bit 5; the word column has no header and keeps the
                        // bare register.
                        if (gtOperand == GridType.DataORLinkRegisterBit && !string.IsNullOrEmpty(dgOperands.Columns[colIndex].HeaderText))
                        {
                            string bitNumber = dgOperands.Columns[colIndex].HeaderText;
                            operand += bitNumber;
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    if (dgOperands.Rows[rowIndex].HeaderCell.Value != null)
                    {
                        string headerCellValue = dgOperands.Rows[rowIndex].HeaderCell.Value.ToString();
                        if (!string.IsNullOrEmpty(dgOperands.Columns[colIndex].HeaderText))
                        {
                            // The header's first character is '+' or '.', and the number after it
                            // is the offset from the row start.
                            string headerText = dgOperands.Columns[colIndex].HeaderText.Substring(1);
                            int allocationNo = GlobalFunctions.GetAllocationNumberValue(headerCellValue) +
                                Convert.ToInt32(headerText);

                            // firstChar is lower case for current values and upper case for
                            // presets, so each of the four timer/counter cases keeps its own
                            // prefix.
                            switch (firstChar)
                            {
                                case "t":
                                    // The exact form keeps the two-letter prefix of the header:
                                    // row TC0010 and column +3 give TC0013, while the other form
                                    // gives t0013.
                                    if (exactOperand)
                                    {
                                        operand = string.Format("{0}{1:d4}",
                                            headerCellValue.Substring(0, 2), allocationNo);
                                    }
                                    else
                                    {
                                        operand = string.Format("{0}{1:d4}",
                                            headerCellValue.ToLowerInvariant()[0], allocationNo);
                                    }
                                    break;

                                case "c":
                                    if (exactOperand)
                                    {
                                        operand = string.Format("{0}{1:d3}",
                                            headerCellValue.Substring(0, 2), allocationNo);
                                    }
                                    else
                                    {
                                        operand = string.Format("{0}{1:d3}",
                                            headerCellValue.ToLowerInvariant()[0], allocationNo);
                                    }
                                    break;

                                case "T":
                                    if (exactOperand)
                                    {
                                        operand = string.Format("{0}{1:d4}",
                                            headerCellValue.Substring(0, 2), allocationNo);
                                    }
                                    else
                                    {
                                        operand = string.Format("{0}{1:d4}",
                                            headerCellValue.ToUpperInvariant()[0], allocationNo);
                                    }
                                    break;

                                case "C":
                                    if (exactOperand)
                                    {
                                        operand = string.Format("{0}{1:d3}",
                                            headerCellValue.Substring(0, 2), allocationNo);
                                    }
                                    else
                                    {
                                        operand = string.Format("{0}{1:d3}",
                                            headerCellValue.ToUpperInvariant()[0], allocationNo);
                                    }
                                    break;

                                // Shift registers keep three digits.
                                case "R":
                                case "r":
                                    operand = string.Format("{0}{1:d3}", headerCellValue[0], allocationNo);
                                    break;

                                // Index registers keep two digits.
                                case "P":
                                    operand = string.Format("{0}{1:d2}", headerCellValue[0], allocationNo);
                                    break;

                                // Other types use the header's first character with four digits:
                                // row 0020 and column +13 give 0033 with that prefix.
                                default:
                                    operand = string.Format("{0}{1:d4}", headerCellValue[0], allocationNo);
                                    break;
                            }
                        }
                        else
                        {
                            // A column with an empty header (the word column of bit layouts)
                            // stands for the row's own operand.
                            operand = headerCellValue;
                        }
                    }
                }
                catch
                {
                }
            }

            #endregion
            return operand;
        }

        /// <summary>
        /// Writes the edited text to the PLC for the current cell, then puts the old text back into
        /// the cell; the next refresh shows what the PLC holds. Entries for operands outside the
        /// PLC range are discarded.
        /// </summary>
        private void dgOperands_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            #region Private Data Members

            // The non-exact form gives the word operand of a OneBit row, which is what the word
            // column edits.
            string exactOperand = GetOperandAtCurrentCell(false);
            string operandRange = exactOperand;
            if (tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operandRange) == 1)
            {
                try
                {
                    string newValue = dgOperands.CurrentCell.Value.ToString();
                    int monitorDataType = unitsType;
                    // The word column of bit rows is written as decimal Word or as hex, following
                    // the bit combo.
                    if (gtOperand == GridType.OneBit || gtOperand == GridType.DataORLinkRegisterBit)
                    {
                        if (cmbMonitorTypeForBitOperand.SelectedIndex == 0)
                        {
                            monitorDataType = WindLDR.Globals.Constants.MonitorTypes.Word;
                        }
                        else
                        {
                            monitorDataType = WindLDR.Globals.Constants.MonitorTypes.USHex2Byte;
                        }
                    }
                    else if (monitorType == EnumMonitorDataType.BINW)
                    {
                        try
                        {
                            // BINW cells take binary digits: 101 becomes 5. Text that is not
                            // binary falls back to the value shown before editing.
                            newValue = Convert.ToInt64(newValue, 2).ToString();
                        }
                        catch
                        {
                            newValue = currentCellValue;
                        }
                    }

                    if ((monitorType == EnumMonitorDataType.HEXW) || (monitorType == EnumMonitorDataType.HEXD))
                    {
                        // Hex entries are marked with a leading $, so 1A is sent as $1A. An empty
                        // entry throws at this index, and the catch skips the write.
                        if (newValue[0] != '$')
                        {
                            newValue = "$" + newValue;
                        }
                    }

                    // The last argument is passed as true, as in every other write in this dialog.
                    monitorSimulationManager.WriteOperandNewValue(exactOperand, monitorDataType, newValue, true);
                    // The old text returns at once; the value read back replaces it on a later
                    // refresh.
                    dgOperands.CurrentCell.Value = currentCellValue;

                }
                catch
                {
                }
            }
            else
            {
                dgOperands.CurrentCell.Value = currentCellValue;
            }

            #endregion
        }

        /// <summary>
        /// Saves the cell text when editing starts and hooks the editing control's KeyDown for
        /// Ctrl+Backspace.
        /// </summary>
        private void dgOperands_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // A cell with no value makes ToString throw, and the catch then skips the KeyDown
                // hook too.
                currentCellValue = dgOperands.CurrentCell.Value.ToString();
                e.Control.KeyDown += new KeyEventHandler(Control_KeyDown);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes Ctrl+Backspace in the editing box delete the selection, or one character before
        /// the caret.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress stops the text box's own handling of this key.
            if ((e.KeyCode == Keys.Back) && (e.Modifiers == Keys.Control))
            {
                e.SuppressKeyPress = true;
                int CaretPosition = ((DataGridViewTextBoxEditingControl)sender).SelectionStart;
                // With a selection only the selection is deleted; at the start of the text nothing
                // happens.
                if (!string.IsNullOrEmpty(((DataGridViewTextBoxEditingControl)sender).SelectedText))
                {
                    ((DataGridViewTextBoxEditingControl)sender).SelectedText = "";
                }
                else if (CaretPosition != 0)
                {
                    ((DataGridViewTextBoxEditingControl)sender).Text = ((DataGridViewTextBoxEditingControl)sender).Text.Remove(CaretPosition - 1, 1);
                    ((DataGridViewTextBoxEditingControl)sender).SelectionStart = CaretPosition - 1;
                }
            }
        }

        /// <summary>
        /// F1 anywhere on the form opens the help topic.
        /// </summary>
        private void AdvancedBatchMonitor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Keeps the comment box in step with the current cell.
        /// </summary>
        private void dgOperands_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            UpdateComment();
        }

        /// <summary>
        /// Handles dialog-wide keys before the controls see them: F5, F7 and F8 go to the owner
        /// window, Escape closes the dialog unless a cell is being edited, and Space is swallowed
        /// in the grid outside edit mode.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            #region Private Data Members

            switch (keyData)
            {
                case Keys.F5:
                case Keys.F7:
                case Keys.F8:
                    // Passing these keys to the owner lets its commands work while this dialog has
                    // focus.
                    this.Owner.PreProcessMessage(ref msg);
                    return (true);

                case Keys.Escape:
                    // During an edit, Escape is left to the grid, which cancels the edit, instead
                    // of closing the dialog.
                    if (!dgOperands.IsCurrentCellInEditMode)
                    {
                        Close();
                        return (true);
                    }
                    return (base.ProcessCmdKey(ref msg, keyData));
            }

            if (dgOperands.ContainsFocus)
            {
                // Space opens the change-value dialog in dgOperands_PreviewKeyDown; returning true
                // keeps the grid from also acting on Space.
                if (keyData == Keys.Space)
                {
                    if (!dgOperands.IsCurrentCellInEditMode)
                    {
                        return (true);
                    }
                }
                return (base.ProcessCmdKey(ref msg, keyData));
            }

            return (base.ProcessCmdKey(ref msg, keyData));

            #endregion
        }

        /// <summary>
        /// Space in the grid opens the change-value dialog for the current cell.
        /// </summary>
        private void dgOperands_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            #region Private Data Members

            if (e.KeyData == Keys.Space)
            {
                ShowChangeValueDialog();
            }

            #endregion
        }

        /// <summary>
        /// Draws the row header text after each row paints, offset 10 pixels right and 4 down from
        /// the row's top-left corner.
        /// </summary>
        private void dgOperands_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Object o = dgOperands.Rows[e.RowIndex].HeaderCell.Value;
            // A header with no value draws an empty string.
            e.Graphics.DrawString(o != null ? o.ToString() : "", dgOperands.Font, Brushes.Black, new PointF(e.RowBounds.Left + 10, e.RowBounds.Top + 4));
        }

        /// <summary>
        /// Finds the text box inside the up/down (a NumericUpDown keeps its editing box among its
        /// child controls) and hooks filtering and typed-input handling onto it.
        /// </summary>
        private void InitializeOperandTextBoxEvents()
        {
            foreach (Control ctrl in nupdOperandNumber.Controls)
            {
                if (ctrl is TextBox)
                {
                    this.txtOperandNumber = ctrl as TextBox;
                    this.txtOperandNumber.TextChanged += new EventHandler(txtOperandNumber_TextChanged);
                    this.txtOperandNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOperandNumber_KeyDown);
                    // Six characters are enough for the largest maximum set in UserNumControl.
                    this.txtOperandNumber.MaxLength = 6;
                    // Turning off shortcuts stops paste and the edit context menu, so only typed
                    // characters reach the box.
                    this.txtOperandNumber.ShortcutsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Blocks minus signs and decimal points, so only whole non-negative numbers can be typed;
        /// the handler name says KeyDown but it is attached to KeyPress.
        /// </summary>
        private void txtOperandNumber_KeyDown(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '-' || e.KeyChar == '.')
                e.Handled = true;
        }

        /// <summary>
        /// Applies the number on every keystroke, so each new digit rebuilds the grid through
        /// ValueChanged: typing 12 goes to 1 and then 12. Text that is not a number, or a value
        /// outside the limits, throws, and the value is left as it was.
        /// </summary>
        private void txtOperandNumber_TextChanged(object sender, EventArgs e)
        {
            int value = 0;
            try
            {
                value = Convert.ToInt32(this.txtOperandNumber.Text);
                this.nupdOperandNumber.Value = value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Grid layouts. SixteenBit: 10 single words per row. ThirtyTwoBit: 5 double words. OneBit:
        /// 16 relays plus a word column. DataORLinkRegisterBit: the 16 bits of one register plus a
        /// word column. Comment: value and comment of one operand per row. BinaryWord: 4 words or
        /// double words. EightWord: 8 link register words.
        /// </summary>
        public enum GridType
        {
            SixteenBit = 0,
            ThirtyTwoBit,
            OneBit,
            DataORLinkRegisterBit,
            Comment,

            BinaryWord, EightWord
        }

        /// <summary>
        /// Row operand strings and range of the selected type, filled by GetOperandInfo. Being a
        /// struct, it is replaced as a whole for each build, and the helpers get it by reference so
        /// their changes reach the field. OperandStringList is null until GetOperandInfo creates
        /// it.
        /// </summary>
        private struct OperandInfo
        {
            #region Private Data Members

            /// <summary>
            /// Operand count: rows for relays and link registers, summed range sizes for timers,
            /// counters and data registers.
            /// </summary>
            int noOfOperands;

            public int NoOfOperands
            {
                get
                {
                    return (noOfOperands);
                }
                set
                {
                    noOfOperands = value;
                }
            }

            /// <summary>
            /// First range's start and largest range end; the up/down's limits and the locate logic
            /// use them.
            /// </summary>
            int startRange;

            public int StartRange
            {
                get
                {
                    return (startRange);
                }
                set
                {
                    startRange = value;
                }
            }

            int endRange;

            public int EndRange
            {
                get
                {
                    return (endRange);
                }
                set
                {
                    endRange = value;
                }
            }

            /// <summary>
            /// One string per grid row, in row order; SetRowHeaders turns it into headers and
            /// monitorStartAllocationNo.
            /// </summary>
            List<string> operandStringList;

            public List<string> OperandStringList
            {
                get
                {
                    return (operandStringList);
                }
                set
                {
                    operandStringList = value;
                }
            }

            #endregion
        }
    }
}
