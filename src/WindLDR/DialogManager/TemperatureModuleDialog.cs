/*
 * Configures a two-channel temperature control expansion module in a modal WinForms dialog.
 * OpenDialog is the entry point: it sets the slot and node, the module type, the title and the
 * FC6A-only controls, then loads the caller's settings blocks into the controls. After that it
 * shows the form and copies the controls back into the same blocks only when the user confirms.
 * Block4 holds CH0 parameters and Block5 holds CH1; words 6, 7, 9 and 10 are converted between
 * stored integers and displayed values, often as tenths. UpdateInputRange and
 * UpdatePVCorrectionSettingRange recompute input bounds, step sizes and range labels from the
 * current input type and unit selections. Much of the logic reads combo-box SelectedIndex values,
 * so the order in which items are added defines their meaning.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using System.Collections.Generic;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    public partial class TemperatureModuleDialog : Form
    {
        private int maxValueForPV2CH0 = 65535;
        private int maxValueForPV2CH1 = 65535;

        private int minValueForPV2CH0 = -32767;
        private int minValueForPV2CH1 = -32767;

        private int monitorTypeForCH0 = 1;
        private int monitorTypeForCH1 = 1;

        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        
        ITemperatureModuleBlocks defaultSettings = new TemperatureModuleBlocks();

        // default CH0 input range
        double inputRangeMaxCH0 = 1370;
        double inputRangeMinCH0 = -200;

        // default CH1 input range
        double inputRangeMaxCH1 = 1370;
        double inputRangeMinCH1 = -200;

        // CH0 heater break alarm
        double[] heaterAlarmCH0 = new double[20];

        // CH1 heater break alarm
        double[] heaterAlarmCH1 = new double[20];

        bool canClose = true;
        bool ch0Relay = true;
        bool ch1Relay = true;

        TemperatureControlModuleMonitorSettings monitorSettings = new TemperatureControlModuleMonitorSettings();
        /// <summary>
        /// Copied from the settings passed to OpenDialog before those settings are loaded into the
        /// controls.
        /// </summary>
        string startDataRegister = string.Empty;

        /// <summary>
        /// Each of these formats takes the low bound as {0} and the high bound as {1}; text1Format
        /// prints both with one decimal place followed by a percent sign.
        /// </summary>
        string text1Format = XMLResourceManager.Default.GetMLString("TEMP_MODULE_RANGE_PERCENT_UNIT_DECIMAL_PT", "({0:0.0} to {1:0.0}) %");
        string text2Format = XMLResourceManager.Default.GetMLString("PID_MODULE_PV2_UNIT_C_0", "({0} to {1}) °C");
        string text3Format = XMLResourceManager.Default.GetMLString("PID_MODULE_PV2_UNIT_F_0", "({0} to {1}) °F");
        string text4Format = XMLResourceManager.Default.GetMLString("PID_MODULE_PV2_UNIT_0", "({0} to {1})");

        string fc6aModuleType = string.Empty;
        /// <summary>
        /// The TagProvider created here is replaced by the provider passed to the constructor.
        /// </summary>
        private ITagProvider tagManager = new TagProvider();
        private int symbolTableID = -1;
        string buttonName = string.Empty;

        int offsetForDR = 189;
        int offsetForIR = 7;

        /// <summary>
        /// Builds the controls, applies the PLC-family layout, and only then applies translated
        /// strings. Settings are not loaded here; that waits for OpenDialog.
        /// </summary>
        public TemperatureModuleDialog(ITagProvider tagManagerProvider)
        {
            // Must run first, because every statement after it uses the designer-created controls.
            InitializeComponent();
            // Registers both start-address text boxes with this form for the auto-complete list.
            this.txtStartIr.SetCtrlAutoCompListAdd(this);
            this.txtStartDr.SetCtrlAutoCompListAdd(this);
            // The injected provider is stored before any later step can use tagManager, including
            // ConvertTagName in OpenDialog.
            tagManager = tagManagerProvider;
            SetupDialogBox();
            // FC6A controls are shown only for the Brick and Book FC6A types. OpenDialog repeats
            // this check each time the dialog is opened.
            ShowHideFC6AControls(GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType));
            UpdateMonitorSettings();
            // Runs last so the translated texts replace any texts set by the earlier setup calls.
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// Lays out the data register and internal relay controls in one row, with each control
        /// placed relative to the width of the one before it. This way, labels whose translated
        /// text changes width do not overlap.
        /// </summary>
        private void AdjustLocationsOfDRandIRCtrl()
        {
            // Worked example: if lblDataRegister sits at X=10 with width 80, the text box moves to
            // X=95. If the text box is 100 wide, the browse button lands at X=175 and the range
            // label at X=200.
            this.txtStartDr.Location = new System.Drawing.Point(this.lblDataRegister.Location.X + this.lblDataRegister.Size.Width + 5, this.txtStartDr.Location.Y);
            // The browse button overlaps the last 20 pixels of the text box and sits 2 pixels
            // lower, so it appears inside the box.
            this.btnStartDr.Location = new System.Drawing.Point(this.txtStartDr.Location.X + this.txtStartDr.Size.Width - 20, this.txtStartDr.Location.Y + 2);
            this.lblDataRegisterRange.Location = new System.Drawing.Point(this.txtStartDr.Location.X + this.txtStartDr.Size.Width + 5, this.lblDataRegisterRange.Location.Y);

            // The internal relay group starts 5 pixels after the data register range label, so it
            // shifts whenever that label's text width changes.
            this.lblInternalRelay.Location = new System.Drawing.Point(this.lblDataRegisterRange.Location.X + this.lblDataRegisterRange.Size.Width + 5, this.lblInternalRelay.Location.Y);
            this.txtStartIr.Location = new System.Drawing.Point(this.lblInternalRelay.Location.X + this.lblInternalRelay.Size.Width + 5, this.txtStartIr.Location.Y);
            this.btnStartIr.Location = new System.Drawing.Point(this.txtStartIr.Location.X + this.txtStartIr.Size.Width - 20, this.txtStartIr.Location.Y + 2);
            this.lblInternalRelayRange.Location = new System.Drawing.Point(this.txtStartIr.Location.X + this.txtStartIr.Size.Width + 5, this.lblInternalRelayRange.Location.Y);

        }

        /// <summary>
        /// Layout runs on Shown rather than in the constructor. By this point the translated
        /// strings and the texts set by OpenDialog are in place, so the label widths are final.
        /// </summary>
        private void TemperatureModuleDialog_Shown(object sender, EventArgs e)
        {
            AdjustLocationsOfDRandIRCtrl();
        }

        /// <summary>
        /// Returns true only when the user clicks OK. In that case the changes are written into
        /// originalSettings, and both ref parameters receive the module type and terminal type
        /// chosen in the dialog. On cancel the blocks are not written back and the ref parameters
        /// keep their incoming values.
        /// </summary>
        public bool OpenDialog(ITemperatureModuleBlocks originalSettings, ref MicroSmartExpansionModuleType type, int node, int slotNo, string startAddress, ref FC6AExpansionModuleTerminalType terminalType)
        {
            bool ok = false;
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // Worked example: an FC6A caller passing slotNo 3 stores 2, and the title later
                // shows slotNumber + 1, which is 3 again.
                slotNumber = slotNo - 1; // starts from 0 instead of 1 for FC6A
            }
            else
            {
                // Other PLC families store slotNo unchanged, so a slotNo of 3 is shown as slot 4
                // in the title.
                slotNumber = slotNo;
            }

            nodeNumber = node;
            this.originalSettings = originalSettings;
            // The non-FC6A title depends on cmbModuleType.SelectedIndex, so the module type is
            // applied before SetupDialogTitle runs.
            ChangeModuleType(type, terminalType);
            SetupDialogTitle();
            ShowHideFC6AControls(GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType));
            // Taken from the incoming settings before BinaryDataToDialog fills the controls.
            startDataRegister = originalSettings.StartDataRegister;
            BinaryDataToDialog(originalSettings);

            SetupAllocatedDataLabel();
            // Runs after the blocks and allocation labels have filled the text boxes, so the
            // converted names apply to the loaded addresses.
            txtStartDr.Text = HelperFunctions.ConvertTagName(tagManager, txtStartDr.Text);
            txtStartIr.Text = HelperFunctions.ConvertTagName(tagManager, txtStartIr.Text);

            // Modal call: execution waits here until the form closes.
            if (this.ShowDialog() == DialogResult.OK)
            {
                // Writes into the same object that was passed in, so the caller sees the changes
                // through its own reference.
                DialogToBinaryData(originalSettings);
                type = this.GetMicroSmartExpansionModuleType();
                terminalType = GetFC6AExpansionModuleTerminalType();
                ok = true;
            }
            return ok;
        }

        /// <summary>
        /// Fills the module-type list for the current PLC family. The item position is the value
        /// read back through SelectedIndex elsewhere, so new entries belong at the end.
        /// </summary>
        private void SetupModuleType()
        {
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
            {
                // The trailing index comments record the SelectedIndex value that each FC6A model
                // maps to.
                cmbModuleType.Items.Add("FC6A-F2MR1");//0
                cmbModuleType.Items.Add("FC6A-F2M1");//1
                cmbModuleType.Items.Add("FC6A-F2MR4");//2
                cmbModuleType.Items.Add("FC6A-F2M4");//3

                // The first model is selected by default. SetupDialogTitle reads this selection
                // for non-FC6A PLCs.
                cmbModuleType.SelectedIndex = 0;
                // Sizing the drop-down to the item count shows every model without scrolling.
                cmbModuleType.MaxDropDownItems = cmbModuleType.Items.Count;
            }
            else
            {
                // Indices 0 and 1 are the FC5A models; SetupDialogTitle gives them the standard
                // title.
                cmbModuleType.Items.Add("FC5A-F2MR2");
                cmbModuleType.Items.Add("FC5A-F2M2");
                // The ICL models get a localized suffix appended to their display text.
                cmbModuleType.Items.Add("ICL-13A-RR/MM" + xmlResourceManager.GetMLString("TEMP_MODULE_SHINKO"));
                cmbModuleType.Items.Add("ICL-13A-AA/MM" + xmlResourceManager.GetMLString("TEMP_MODULE_SHINKO"));
                cmbModuleType.Items.Add("ICL-13A-RR/MM,W" + xmlResourceManager.GetMLString("TEMP_MODULE_SHINKO"));
                cmbModuleType.Items.Add("ICL-13A-AA/MM,W" + xmlResourceManager.GetMLString("TEMP_MODULE_SHINKO"));

                cmbModuleType.SelectedIndex = 0;
                cmbModuleType.MaxDropDownItems = cmbModuleType.Items.Count;
            }
            // The title is refreshed because it depends on the selection made above.
            SetupDialogTitle();
        }

        /// <summary>
        /// Chooses a title resource and appends the slot as a one-based number. FC6A PLCs always
        /// use the standard title; other PLCs use it only for module indices 0 and 1.
        /// </summary>
        private void SetupDialogTitle()
        {
            string title = string.Empty;
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                title = xmlResourceManager.GetMLString("TEMP_MODULE_CONFIG");
            }
            else
            {
                // Any index other than 0 or 1, including -1 when nothing is selected, gets the
                // alternate title.
                switch (cmbModuleType.SelectedIndex)
                {
                    case 0:
                    case 1:
                        title = xmlResourceManager.GetMLString("TEMP_MODULE_CONFIG");
                        break;
                    default:
                        title = xmlResourceManager.GetMLString("TEMP_MODULE_CONFIG_SHINKO");
                        break;
                }
            }
            // slotNumber is stored zero-based, so 1 is added for display.
            title = title + " (" + string.Format(xmlResourceManager.GetMLString("SLOT_N_0"), (slotNumber + 1).ToString()) + ")";
            this.Text = title;
        }

        /// <summary>
        /// Rebuilds the CH0 input-combination list, which depends on CH1's combination type.
        /// </summary>
        private void SetupInputCH0Combination()
        {
            // Captures the selection before the list is cleared, so it can be restored after the
            // rebuild.
            int index = cmbInputCH0.SelectedIndex;
            if (index < 0)
            {
                index = 0; // avoid -1 index
            }

            // Clearing removes the current selection, which is why the index was saved first.
            cmbInputCH0.Items.Clear();
            cmbInputCH0.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_IN_CH0"));

            // When CH1 uses external set point or cascade input, CH0 offers only its own plain
            // input.
            TemperatureModuleDialog.InputCombinationType comboType = GetInputCombinationType(TemperatureModuleDialog.Channel.CH1);
            switch (comboType)
            {
                // Only one item exists in this branch, so index 0 is the only valid selection.
                case TemperatureModuleDialog.InputCombinationType.ExternalSP:
                case TemperatureModuleDialog.InputCombinationType.Cascade:
                    cmbInputCH0.SelectedIndex = 0;
                    break;
                default:
                    // The four items are always added in the same order, so a previously saved
                    // index from 0 to 3 still refers to the same entry.
                    cmbInputCH0.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_IN_OFFSET_CH0_CH1"));
                    cmbInputCH0.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_IN_OFFSET_CH1_CH0"));
                    cmbInputCH0.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_IN_ADDITION_CH0_CH1"));
                    // This restores the saved index. It is valid because the list has just been
                    // rebuilt with four entries.
                    cmbInputCH0.SelectedIndex = index;
                    break;
            }
        }

        /// <summary>
        /// Builds the six CH1 input choices. Their positions match CH0's first four entries,
        /// followed by external input and cascade input.
        /// </summary>
        private void SetupInputCH1Combination()
        {
            cmbInputCH1.Items.Clear();
            cmbInputCH1.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_IN_CH1"));
            cmbInputCH1.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_IN_OFFSET_CH0_CH1"));
            cmbInputCH1.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_IN_OFFSET_CH1_CH0"));
            cmbInputCH1.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_IN_ADDITION_CH0_CH1"));
            cmbInputCH1.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_EXTERNAL_INPUT"));
            cmbInputCH1.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_CASCADE_INPUT"));
            // Selection is made by matching the display string, which picks index 0.
            cmbInputCH1.SelectedItem = xmlResourceManager.GetMLString("TEMP_MODULE_IN_CH1");
        }

        /// <summary>
        /// Adds three output targets: CH0, CH1 and both. The first is selected by default.
        /// </summary>
        private void SetupOutputCH0Combination()
        {
            cmbOutputCH0.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_OUT_CH0"));
            cmbOutputCH0.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_OUT_CH1"));
            cmbOutputCH0.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_OUT_BOTH"));
            cmbOutputCH0.SelectedIndex = 0;
        }

        /// <summary>
        /// CH1 has a single output choice, so selecting index 0 is the only option.
        /// </summary>
        private void SetupOutputCH1Combination()
        {
            cmbOutputCH1.Items.Add(xmlResourceManager.GetMLString("TEMP_MODULE_OUT_CH1"));
            cmbOutputCH1.SelectedIndex = 0;
        }

        private void SetupTabsForParameters()
        {
            tabParamsInput0.Text = xmlResourceManager.GetMLString("TEMP_MODULE_TAB_INPUT_CH0");
            tabParamsInput1.Text = xmlResourceManager.GetMLString("TEMP_MODULE_TAB_INPUT_CH1");
            tabParamsControl0.Text = xmlResourceManager.GetMLString("TEMP_MODULE_TAB_CTRL_CH0");
            tabParamsControl1.Text = xmlResourceManager.GetMLString("TEMP_MODULE_TAB_CTRL_CH1");
            tabParamsOutput0.Text = xmlResourceManager.GetMLString("TEMP_MODULE_TAB_OUTPUT_CH0");
            tabParamsOutput1.Text = xmlResourceManager.GetMLString("TEMP_MODULE_TAB_OUTPUT_CH1");
            tabParamsProgram0.Text = xmlResourceManager.GetMLString("TEMP_MODULE_TAB_PROG_CH0");
            tabParamsProgram1.Text = xmlResourceManager.GetMLString("TEMP_MODULE_TAB_PROG_CH1");
            tabParamsMonitor.Text = xmlResourceManager.GetMLString("MONITOR_0");
        }

        /// <summary>
        /// Fills a channel's unit, input-type and external-PV-mode lists.
        /// </summary>
        private void SetupInputType(TemperatureModuleDialog.Channel channel)
        {
            // Index 0 is Celsius and index 1 is Fahrenheit. UpdateInputRange and
            // UpdatePVCorrectionSettingRange test for index 0 to pick the Celsius formats.
            string[] unitList = new string[]
            {
                xmlResourceManager.GetMLString("TEMP_MODULE_CELSIUS"),
                xmlResourceManager.GetMLString("TEMP_MODULE_FAHRENHEIT"),
            };
            GetInputUnitComboBox(channel).Items.AddRange(unitList);

            // Twenty-one input types; their order defines the SelectedIndex values.
            string[] list = new string[]
            {
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_K"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_K_PRECISE"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_J"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_R"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_S"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_B"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_E"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_T"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_N"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_PLII"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_CWRE526"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_PT100_PRECISE"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_JPT100_PRECISE"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_PT100"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_JPT100"),
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_4_20MA"), 
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_0_20MA"), 
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_0_1V"), 
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_0_5V"), 
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_1_5V"), 
                xmlResourceManager.GetMLString("TEMP_MODULE_INPUT_0_10V")
            };
            DevComponents.DotNetBar.Controls.ComboBoxEx cb = GetInputTypeComboBox(channel);
            cb.Items.AddRange(list);
            // Sized to the item count so every input type is visible at once.
            cb.MaxDropDownItems = cb.Items.Count;

            // Index 0 disables and index 1 enables.
            string[] list2 = new string[]
            {
                xmlResourceManager.GetMLString("IDS_DISABLE", "Disable"),
                xmlResourceManager.GetMLString("IDS_ENABLE", "Enable"),
            };
            GetInputExtPVModeComboBox(channel).Items.AddRange(list2);
        }

        /// <summary>
        /// Recomputes a channel's range labels, editor bounds, step and display precision from its
        /// input type and unit. It also updates the CH1 external-SP and cascade conversion editors
        /// when CH0 changes.
        /// </summary>
        private void UpdateInputRange(TemperatureModuleDialog.Channel channel)
        {
            string format;
            string precision;
            double increment;

            // Analog inputs use a unitless integer range. Decimal inputs step by 0.1 with a C or F
            // unit format. Other temperature inputs step by 1 with a C or F format.
            if (IsInputAnalog(channel))
            {
                format = "TEMP_MODULE_RANGE";
                precision = "0";
                increment = 1;
            }
            else if (IsInputWithDecimal(channel))
            {
                // Unit index 0 is Celsius, matching the order set in SetupInputType.
                if (GetInputUnitComboBox(channel).SelectedIndex == 0)
                {
                    format = "TEMP_MODULE_RANGE_C_UNIT";
                }
                else
                {
                    format = "TEMP_MODULE_RANGE_F_UNIT";
                }
                precision = "0.0";
                increment = 0.1;
            }
            else
            {
                // The same unit test applies to integer temperature inputs.
                if (GetInputUnitComboBox(channel).SelectedIndex == 0)
                {
                    format = "TEMP_MODULE_RANGE_C";
                }
                else
                {
                    format = "TEMP_MODULE_RANGE_F";
                }
                precision = "0";
                increment = 1;
            }

            // The input range label shows the channel's full input minimum and maximum.
            GetInputRangeLabel(channel).Text = string.Format(xmlResourceManager.GetMLString(format), GetInputRangeMin(channel), GetInputRangeMax(channel));
            // The label is formatted first and then passed through ConvertDecimalPoint, which is
            // applied to the finished text.
            GetInputRangeLabel(channel).Text = GlobalFunctions.ConvertDecimalPoint(GetInputRangeLabel(channel).Text);

            // linear conversion
            DevComponents.Editors.DoubleInput linearMax = GetLinearConversionMaxInput(channel);
            // The max editor is bounded above by the input range and below by the scaled minimum.
            // For example, with an input range of -200 to 1370 and scaled limits of 0 and 1000,
            // the max box allows 0 to 1370.
            linearMax.MaxValue = GetInputRangeMax(channel);
            linearMax.MinValue = GetScalledInputRangeMin(channel);
            GetLinearConversionMaxRangeLabel(channel).Text = string.Format(xmlResourceManager.GetMLString(format), linearMax.MinValue, linearMax.MaxValue);
            GetLinearConversionMaxRangeLabel(channel).Text = GlobalFunctions.ConvertDecimalPoint(GetLinearConversionMaxRangeLabel(channel).Text);
            linearMax.Increment = increment;
            linearMax.DisplayFormat = precision;
            ForceUpdateDoubleInputLooking(linearMax, null);

            // This mirrors the max editor. With the same example, the min box allows -200 to 1000.
            DevComponents.Editors.DoubleInput linearMin = GetLinearConversionMinInput(channel);
            linearMin.MaxValue = GetScalledInputRangeMax(channel);
            linearMin.MinValue = GetInputRangeMin(channel);
            GetLinearConversionMinRangeLabel(channel).Text = string.Format(xmlResourceManager.GetMLString(format), linearMin.MinValue, linearMin.MaxValue);
            GetLinearConversionMinRangeLabel(channel).Text = GlobalFunctions.ConvertDecimalPoint(GetLinearConversionMinRangeLabel(channel).Text);
            linearMin.Increment = increment;
            linearMin.DisplayFormat = precision;
            ForceUpdateDoubleInputLooking(linearMin, null);

            // Only CH0 changes affect the CH1 external-SP and cascade conversion editors, because
            // those editors use CH0's input range.
            if (channel == TemperatureModuleDialog.Channel.CH0)
            {
                fudLinearConvMaxCH1ExSP.MaxValue = GetInputRangeMax(channel);
                // The max editor's lower bound is the min editor's current value, so the max
                // editor cannot go below the current minimum.
                fudLinearConvMaxCH1ExSP.MinValue = fudLinearConvMinCH1ExSP.Value;
                lblLinearConvMaxCH1RangeExSP.Text = string.Format(xmlResourceManager.GetMLString(format), fudLinearConvMaxCH1ExSP.MinValue, fudLinearConvMaxCH1ExSP.MaxValue);

                // The min editor's upper bound is the max editor's current value. This pair uses
                // the live values, not the scaled range limits.
                fudLinearConvMinCH1ExSP.MinValue = GetInputRangeMin(channel);
                fudLinearConvMinCH1ExSP.MaxValue = fudLinearConvMaxCH1ExSP.Value;
                lblLinearConvMinCH1RangeExSP.Text = string.Format(xmlResourceManager.GetMLString(format), fudLinearConvMinCH1ExSP.MinValue, fudLinearConvMinCH1ExSP.MaxValue);

                fudLinearConvMaxCH1ExSP.Increment = fudLinearConvMinCH1ExSP.Increment = increment;
                fudLinearConvMaxCH1ExSP.DisplayFormat = fudLinearConvMinCH1ExSP.DisplayFormat = precision;
                ForceUpdateDoubleInputLooking(fudLinearConvMaxCH1ExSP, null);
                ForceUpdateDoubleInputLooking(fudLinearConvMinCH1ExSP, null);

                // The cascade editors use the same bounding scheme as the external-SP pair above.
                fudLinearConvMaxCH1Cascade.MaxValue = GetInputRangeMax(channel);
                fudLinearConvMaxCH1Cascade.MinValue = fudLinearConvMinCH1Cascade.Value;
                lblLinearConvMaxCH1RangeCascade.Text = string.Format(xmlResourceManager.GetMLString(format), fudLinearConvMaxCH1Cascade.MinValue, fudLinearConvMaxCH1Cascade.MaxValue);
                lblLinearConvMaxCH1RangeCascade.Text = GlobalFunctions.ConvertDecimalPoint(lblLinearConvMaxCH1RangeCascade.Text);

                fudLinearConvMinCH1Cascade.MinValue = GetInputRangeMin(channel);
                fudLinearConvMinCH1Cascade.MaxValue = fudLinearConvMaxCH1Cascade.Value;
                lblLinearConvMinCH1RangeCascade.Text = string.Format(xmlResourceManager.GetMLString(format), fudLinearConvMinCH1Cascade.MinValue, fudLinearConvMinCH1Cascade.MaxValue);
                lblLinearConvMinCH1RangeCascade.Text = GlobalFunctions.ConvertDecimalPoint(lblLinearConvMinCH1RangeCascade.Text);

                fudLinearConvMaxCH1Cascade.Increment = fudLinearConvMinCH1Cascade.Increment = increment;
                fudLinearConvMaxCH1Cascade.DisplayFormat = fudLinearConvMinCH1Cascade.DisplayFormat = precision;
                ForceUpdateDoubleInputLooking(fudLinearConvMaxCH1Cascade, null);
                ForceUpdateDoubleInputLooking(fudLinearConvMinCH1Cascade, null);
            }

            // scaled set point
            GetSetPointRangeLabel(channel).Text = GetSetPointProgramStartRangeLabel(channel).Text = string.Format(xmlResourceManager.GetMLString(format), GetScalledInputRangeMin(channel), GetScalledInputRangeMax(channel));
            // The set-point and program-start labels were given the same text above; each is
            // converted separately.
            GetSetPointRangeLabel(channel).Text = GlobalFunctions.ConvertDecimalPoint(GetSetPointRangeLabel(channel).Text);
            GetSetPointProgramStartRangeLabel(channel).Text = GlobalFunctions.ConvertDecimalPoint(GetSetPointProgramStartRangeLabel(channel).Text);

            // Both set-point editors share the scaled range, step and precision.
            DevComponents.Editors.DoubleInput spInput = GetSetPointInput(channel);
            DevComponents.Editors.DoubleInput spSPrInput = GetSetPointProgramStartInput(channel);

            // Chained assignment gives both editors identical bounds.
            spInput.MinValue = spSPrInput.MinValue = GetScalledInputRangeMin(channel);
            spInput.MaxValue = spSPrInput.MaxValue = GetScalledInputRangeMax(channel);
            spInput.Increment = spSPrInput.Increment = increment;
            spInput.DisplayFormat = spSPrInput.DisplayFormat = precision;
            ForceUpdateDoubleInputLooking(spInput, null);
            ForceUpdateDoubleInputLooking(spSPrInput, null);
        }

        /// <summary>
        /// Loads CH0 from Block4 or CH1 from Block5, with word 6 as maximum and word 7 as minimum.
        /// The input type must already be set, because it decides whether the stored value is in
        /// tenths.
        /// </summary>
        private void LinearConversionBlockToDialog(ITemperatureModuleBlocks blocks, TemperatureModuleDialog.Channel channel)
        {
            if (channel == TemperatureModuleDialog.Channel.CH0)
            {
                if (IsInputWithDecimal(TemperatureModuleDialog.Channel.CH0))
                {
                    // Decimal inputs are stored in tenths: a stored 13700 is displayed as 1370.0.
                    fudLinearConvMaxCH0.Value = blocks.Block4[6] * 0.1;
                    fudLinearConvMinCH0.Value = blocks.Block4[7] * 0.1;
                }
                else
                {
                    // Integer inputs are displayed exactly as stored.
                    fudLinearConvMaxCH0.Value = blocks.Block4[6];
                    fudLinearConvMinCH0.Value = blocks.Block4[7];
                }
            }
            else
            {
                if (IsInputWithDecimal(TemperatureModuleDialog.Channel.CH1))
                {
                    // CH1 follows the same tenths rule, using its own input type.
                    fudLinearConvMaxCH1.Value = blocks.Block5[6] * 0.1;
                    fudLinearConvMinCH1.Value = blocks.Block5[7] * 0.1;
                } 
                else
                {
                    fudLinearConvMaxCH1.Value = blocks.Block5[6];
                    fudLinearConvMinCH1.Value = blocks.Block5[7];
                }
            }
        }

        /// <summary>
        /// Writes CH0 to Block4 or CH1 to Block5. The values written to words 6 and 7 come from
        /// GetScalledInputRangeMax and GetScalledInputRangeMin.
        /// </summary>
        private void LinearConversionDialogToBlock(ITemperatureModuleBlocks blocks, TemperatureModuleDialog.Channel channel)
        {
            if (channel == TemperatureModuleDialog.Channel.CH0)
            {
                if(IsInputWithDecimal(TemperatureModuleDialog.Channel.CH0))
                {
                    // For decimal inputs, the value is multiplied by CoolingProportionalBandMax
                    // before the cast to short, which drops any fraction.
                    blocks.Block4[6] = (short)(GetScalledInputRangeMax(TemperatureModuleDialog.Channel.CH0) * CoolingProportionalBandMax);
                    blocks.Block4[7] = (short)(GetScalledInputRangeMin(TemperatureModuleDialog.Channel.CH0) * CoolingProportionalBandMax);
                }
                else
                {
                    // For integer inputs, the value is cast directly, and any fractional part is
                    // truncated.
                    blocks.Block4[6] = (short)GetScalledInputRangeMax(TemperatureModuleDialog.Channel.CH0);
                    blocks.Block4[7] = (short)GetScalledInputRangeMin(TemperatureModuleDialog.Channel.CH0);
                }
            }
            else
            {
                if (IsInputWithDecimal(TemperatureModuleDialog.Channel.CH1))
                {
                    blocks.Block5[6] = (short)(GetScalledInputRangeMax(TemperatureModuleDialog.Channel.CH1) * CoolingProportionalBandMax);
                    blocks.Block5[7] = (short)(GetScalledInputRangeMin(TemperatureModuleDialog.Channel.CH1) * CoolingProportionalBandMax);
                }
                else
                {
                    blocks.Block5[6] = (short)GetScalledInputRangeMax(TemperatureModuleDialog.Channel.CH1);
                    blocks.Block5[7] = (short)GetScalledInputRangeMin(TemperatureModuleDialog.Channel.CH1);
                }
            }
        }

        /// <summary>
        /// Loads the PV correction from word 9. CH0 uses the shared conversion helper, while CH1
        /// applies its rule inline.
        /// </summary>
        private void PVCorrectionBlockToDialog(ITemperatureModuleBlocks blocks, TemperatureModuleDialog.Channel channel)
        {
            if (channel == TemperatureModuleDialog.Channel.CH0)
            {
                // The helper decides the scaling from CH0's input type.
                fudSensorAdjustmentCH0.Value = ProcessAnalogFloatValueForBlockToDialogConversion(channel, blocks.Block4[9]);
            }
            else
            {
                double value = blocks.Block5[9];
                // CH1 values are in tenths except when CH1 is analog or external SP input is
                // selected; for example, a stored -25 is shown as -2.5. The same two conditions
                // select the integer range in UpdatePVCorrectionSettingRange.
                if ((IsInputAnalog(TemperatureModuleDialog.Channel.CH1) == false && IsExternalSPInputSelected() == false))
                {
                    value *= 0.1;
                }
                fudSensorAdjustmentCH1.Value = value;
            }
        }

        /// <summary>
        /// Both channels use the same helper to convert the edited value back into word 9.
        /// </summary>
        private void PVCorrectionDialogToBlock(ITemperatureModuleBlocks blocks, TemperatureModuleDialog.Channel channel)
        {
            if (channel == TemperatureModuleDialog.Channel.CH0)
            {
                blocks.Block4[9] = ProcessAnalogFloatValueForDialogToBlockConversion(channel, fudSensorAdjustmentCH0.Value);
            }
            else
            {
                blocks.Block5[9] = ProcessAnalogFloatValueForDialogToBlockConversion(channel, fudSensorAdjustmentCH1.Value);
            }
        }

        /// <summary>
        /// Sets the PV correction editor's bounds, step and label. The integer case covers analog
        /// input, and also CH1 when external SP input is selected, matching the CH1 scaling in
        /// PVCorrectionBlockToDialog.
        /// </summary>
        private void UpdatePVCorrectionSettingRange(TemperatureModuleDialog.Channel channel)
        {
            string precision;
            double min;
            double max;
            double increment;
            string text;

            if (IsInputAnalog(channel) || (IsExternalSPInputSelected() && channel == TemperatureModuleDialog.Channel.CH1))
            {
                precision = "0";
                min = -1000;
                // The integer range runs from -1000 up to ProgramWaitTimeAnalogMax.
                max = ProgramWaitTimeAnalogMax;
                increment = 1;
                text = string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), min, max);
            }
            else
            {
                // Temperature inputs allow -100.0 to 100.0 in 0.1 steps.
                precision = "0.0";
                min = -100;
                max = 100;
                increment = 0.1;
                // Unit index 0 selects the Celsius label.
                if (GetInputUnitComboBox(channel).SelectedIndex == 0)
                {
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT"), min, max);
                }
                else
                {
                    text = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT"), min, max);
                }
            }
            // The label is formatted first and then decimal-point converted.
            GetPVCorrectionUnitLabel(channel).Text = GlobalFunctions.ConvertDecimalPoint(text);

            DevComponents.Editors.DoubleInput fudPVCorr = GetPVCorrectionInput(channel);

            // The editor is set to exactly the range shown in the label.
            fudPVCorr.DisplayFormat = precision;
            fudPVCorr.Increment = increment;
            fudPVCorr.MinValue = min;
            fudPVCorr.MaxValue = max;
            ForceUpdateDoubleInputLooking(fudPVCorr, null);
        }

        /// <summary>
        /// PV filter time constant is word 10, stored in tenths: a stored 15 is displayed as 1.5.
        /// </summary>
        private void PVFilterTimeConstantBlockToDialog(ITemperatureModuleBlocks blocks, TemperatureModuleDialog.Channel channel)
        {
            if (channel == TemperatureModuleDialog.Channel.CH0)
            {
                // CH0 reads from Block4; CH1 below reads the same word from Block5.
                fudPVFilterCH0.Value = blocks.Block4[10] * 0.1;
            }
            else
            {
                fudPVFilterCH1.Value = blocks.Block5[10] * 0.1;
            }
        }

        /// <summary>
        /// Converts the edited filter constant back into word 10 of the channel's block.
        /// </summary>
        private void PVFilterTimeConstantDialogToBlock(ITemperatureModuleBlocks blocks, TemperatureModuleDialog.Channel channel)
        {
            if (channel == TemperatureModuleDialog.Channel.CH0)
            {
                // Multiplied by CoolingProportionalBandMax and cast to short, which truncates any
                // remaining fraction.
                blocks.Block4[10] = (short)(fudPVFilterCH0.Value * CoolingProportionalBandMax);
            }
            else
            {
                blocks.Block5[10] = (short)(fudPVFilterCH1.Value * CoolingProportionalBandMax);
            }
        }
    }
}
