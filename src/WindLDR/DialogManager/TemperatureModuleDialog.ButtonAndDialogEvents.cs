/*
 * Event handlers and helpers for a temperature module settings dialog. Command buttons and context
 * menus send relay commands for each channel. The module type combo box drives which output,
 * heater-alarm and PID controls are shown. Download and upload buttons move the parameter blocks
 * to or from the PLC, after pausing any live monitoring. The OK button and FormClosing share the
 * canClose flag, so a failed validation cancels exactly one close attempt. The index of
 * cmbModuleType is the shared key that ChangeModuleType, GetMicroSmartExpansionModuleType,
 * GetFC6AExpansionModuleTerminalType and cmbModuleType_SelectedIndexChanged all have to read the
 * same way.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.DotNetBar;

using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.ResourceManagement;

using WindLDR.CommonClasses;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.ExpansionModules;

using WLRNV4CommonDialog;
using WLRNV4CommonDialog.Functions;
using WLRNV4CommonDialog.Controls.TagControlLib;

using FBDDataClasses;

#endregion

namespace WindLDR.DialogManager
{
    public partial class TemperatureModuleDialog : System.Windows.Forms.Form
    {
        #region Variables

        /// <summary>
        /// Instance wrapper over a static field, so the value is shared by every dialog instance
        /// rather than held per dialog.
        /// </summary>
        public static string DataRegisterValue
        {
            get { return TemperatureModuleDialog.dataRegisterValue; }
            set { TemperatureModuleDialog.dataRegisterValue = value; }
        }

        /// <summary>
        /// Like DataRegisterValue, this reads and writes a static field shared across all instances
        /// of the dialog.
        /// </summary>
        public static string InternalRelayValue
        {
            get { return TemperatureModuleDialog.internalRelayValue; }
            set { TemperatureModuleDialog.internalRelayValue = value; }
        }

        #endregion Variables
        #region Button Click Event Handlers

        /// <summary>
        /// Sends the channel 1 cancel-and-adjust relay with false; the handlers below pair true and
        /// false on one relay type to switch a mode on and off.
        /// </summary>
        private void btnCancelATCh1_Click(object sender, EventArgs e)
        {
            this.ExecuteCommand(ControlRelayType.AREA_3_MEMORY_MAP_RELAY_CANCEL_AND_ADJUST_CH1, false);
        }

        private void btnManualModeCh1_Click(object sender, EventArgs e)
        {
            // Manual mode on uses true; btnManualModeDisableCh1_Click sends the same relay with
            // false.
            this.ExecuteCommand(ControlRelayType.AREA_3_MEMORY_MAP_RELAY_MANUAL_MODE_ENABLE_CH1, true);
        }

        private void btnManualModeDisableCh1_Click(object sender, EventArgs e)
        {
            this.ExecuteCommand(ControlRelayType.AREA_3_MEMORY_MAP_RELAY_MANUAL_MODE_ENABLE_CH1, false);
        }

        /// <summary>
        /// Start and stop of program mode share the EXECUTE_START relay, differing only in the
        /// flag: true starts and false stops.
        /// </summary>
        private void btnStartProgramModeCh1_Click(object sender, EventArgs e)
        {
            this.ExecuteCommand(ControlRelayType.AREA_3_MEMORY_MAP_RELAY_EXECUTE_START_CH1, true);
        }
        private void btnStopProgramModeCh1_Click(object sender, EventArgs e)
        {
            this.ExecuteCommand(ControlRelayType.AREA_3_MEMORY_MAP_RELAY_EXECUTE_START_CH1, false);
        }

        /// <summary>
        /// Hold and hold-cancel share one relay type; true sets hold and false releases it.
        /// </summary>
        private void btnHoldCh1_Click(object sender, EventArgs e)
        {
            this.ExecuteCommand(ControlRelayType.AREA_3_MEMORY_MAP_RELAY_HOLD_CH1, true);
        }


        private void btnHoldCancelCh1_Click(object sender, EventArgs e)
        {
            this.ExecuteCommand(ControlRelayType.AREA_3_MEMORY_MAP_RELAY_HOLD_CH1, false);
        }

        /// <summary>
        /// Forward and backward advance use separate relay types, so both pass true rather than
        /// toggling one relay.
        /// </summary>
        private void btnAdvanceNextCh1_Click(object sender, EventArgs e)
        {
            this.ExecuteCommand(ControlRelayType.AREA_3_MEMORY_MAP_RELAY_ADVANCE_FORWARD_CH1, true);
        }

        private void btnAdvancePreviousCh1_Click(object sender, EventArgs e)
        {
            this.ExecuteCommand(ControlRelayType.AREA_3_MEMORY_MAP_RELAY_ADVANCE_BACKWARD_CH1, true);
        }
        /// <summary>
        /// Enable and disable drive the same HEATING relay for channel 1 with true and false.
        /// </summary>
        private void btnEnableCh1_Click(object sender, EventArgs e)
        {
            this.ExecuteCommand(ControlRelayType.AREA_3_MEMORY_MAP_RELAY_HEATING_CH1, true);
        }

        private void btnDisableCh1_Click(object sender, EventArgs e)
        {
            this.ExecuteCommand(ControlRelayType.AREA_3_MEMORY_MAP_RELAY_HEATING_CH1, false);
        }

        #endregion Button Click Event Handlers
        #region SelectedTabChanged Event Handler

        /// <summary>
        /// The monitor tab is refreshed for program mode only when the user switches to it, not on
        /// every tab change.
        /// </summary>
        private void tabParameters_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            if (e.NewTab == this.tabParamsMonitor)
            {
                this.UpdateMonitorForProgramMode();
            }
        }

        #endregion SelectedTabChanged Event Handler
        #region Context Menu Events

        /// <summary>
        /// Runs each time the channel 0 command menu opens, so the enabled states reflect the
        /// dialog's current settings rather than those at construction.
        /// </summary>
        private void contextMenuCommandCh0_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            this.btnStartATCh0.Enabled = !isInATOperationCH0;
            this.btnCmdExSPCh0.Enabled = this.IsExternalSPInputSelected();
            this.btnCmdProgramCh0.Enabled = this.IsProgramModeEnabled(Channel.CH0);
            // Convert.ToBoolean on the selected index gives false only for index 0 and true for
            // any other value; for example, index 1 enables the external PV command.
            this.btnCmdExternalPVCh0.Enabled
                = Convert.ToBoolean(this.cmbExternalPVCH0.SelectedIndex);
        }

        /// <summary>
        /// Channel 1 counterpart of the channel 0 menu handler, using the channel 1 AT flag and
        /// external PV combo.
        /// </summary>
        private void contextMenuCommandCh1_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            this.btnStartATCh1.Enabled = !isInATOperationCH1;
            this.btnCmdProgramCh1.Enabled = this.IsProgramModeEnabled(Channel.CH1);
            this.btnCmdExternalPVCh1.Enabled
                = Convert.ToBoolean(this.cmbExternalPVCH1.SelectedIndex);
        }

        #endregion Context Menu Events
        #region Dialog Events

        private void TemperatureModuleDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.ShowHelp();
        }

        /// <summary>
        /// This must stay the inverse of GetMicroSmartExpansionModuleType and
        /// GetFC6AExpansionModuleTerminalType. On FC6A the two module types share four indices: RemovableScrew
        /// gives 0 or 1 and PushIn gives 2 or 3. Any type not listed selects index 0.
        /// </summary>
        private void ChangeModuleType(WindLDR.Globals.Enums.MicroSmartExpansionModuleType type, FC6AExpansionModuleTerminalType terminalType)
        {
            int index = 0;

            switch (type)
            {
                case WindLDR.Globals.Enums.MicroSmartExpansionModuleType.FC5A_F2MR2:
                    index = 0;
                    break;
                case WindLDR.Globals.Enums.MicroSmartExpansionModuleType.FC5A_F2M2:
                    index = 1;
                    break;
                case WindLDR.Globals.Enums.MicroSmartExpansionModuleType.ICL_13A_RR_MM:
                    index = 2;
                    break;
                case WindLDR.Globals.Enums.MicroSmartExpansionModuleType.ICL_13A_AA_MM:
                    index = 3;
                    break;
                case WindLDR.Globals.Enums.MicroSmartExpansionModuleType.ICL_13A_RR_MM_W:
                    index = 4;
                    break;
                case WindLDR.Globals.Enums.MicroSmartExpansionModuleType.ICL_13A_AA_MM_W:
                    index = 5;
                    break;
                case WindLDR.Globals.Enums.MicroSmartExpansionModuleType.FC6A_F2MRx:
                    index = terminalType == FC6AExpansionModuleTerminalType.RemovableScrew ? 0 : 2;
                    break;
                case WindLDR.Globals.Enums.MicroSmartExpansionModuleType.FC6A_F2Mx:
                    index = terminalType == FC6AExpansionModuleTerminalType.RemovableScrew ? 1 : 3;
                    break;
            }

            // Assigning SelectedIndex raises cmbModuleType_SelectedIndexChanged when the index
            // differs, so the dependent controls are rebuilt as a side effect.
            this.cmbModuleType.SelectedIndex = index;
        }

        private WindLDR.Globals.Enums.MicroSmartExpansionModuleType GetMicroSmartExpansionModuleType()
        {
            WindLDR.Globals.Enums.MicroSmartExpansionModuleType type;

            // FC6A lists four entries, with relay types at 0 and 2 and non-relay types at 1 and 3;
            // other PLCs list six distinct types at 0 to 5.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                switch (this.cmbModuleType.SelectedIndex)
                {
                    case 0:
                    case 2:
                        type = WindLDR.Globals.Enums.MicroSmartExpansionModuleType.FC6A_F2MRx;
                        break;
                    case 1:
                    case 3:
                        type = WindLDR.Globals.Enums.MicroSmartExpansionModuleType.FC6A_F2Mx;
                        break;
                    // An unexpected index, including -1 when nothing is selected, falls back to
                    // the relay type.
                    default:
                        type = WindLDR.Globals.Enums.MicroSmartExpansionModuleType.FC6A_F2MRx;
                        break;
                }
            }
            else
            { 
                switch (this.cmbModuleType.SelectedIndex)
                {
                    case 0:
                        type = WindLDR.Globals.Enums.MicroSmartExpansionModuleType.FC5A_F2MR2;
                        break;
                    case 1:
                        type = WindLDR.Globals.Enums.MicroSmartExpansionModuleType.FC5A_F2M2;
                        break;
                    case 2:
                        type = WindLDR.Globals.Enums.MicroSmartExpansionModuleType.ICL_13A_RR_MM;
                        break;
                    case 3:
                        type = WindLDR.Globals.Enums.MicroSmartExpansionModuleType.ICL_13A_AA_MM;
                        break;
                    case 4:
                        type = WindLDR.Globals.Enums.MicroSmartExpansionModuleType.ICL_13A_RR_MM_W;
                        break;
                    case 5:
                        type = WindLDR.Globals.Enums.MicroSmartExpansionModuleType.ICL_13A_AA_MM_W;
                        break;
                    default:
                        type = WindLDR.Globals.Enums.MicroSmartExpansionModuleType.FC5A_F2MR2;
                        break;
                }
            }

            return type;
        }

        /// <summary>
        /// This is always RemovableScrew unless the PLC is FC6A and index 2 or 3 is selected.
        /// </summary>
        private FC6AExpansionModuleTerminalType GetFC6AExpansionModuleTerminalType()
        {
            // Starting from RemovableScrew means an index outside 0 to 3 keeps that default,
            // because the default case leaves it unchanged.
            FC6AExpansionModuleTerminalType type = FC6AExpansionModuleTerminalType.RemovableScrew;
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                switch (this.cmbModuleType.SelectedIndex)
                {
                    case 0:
                    case 1:
                        type = FC6AExpansionModuleTerminalType.RemovableScrew;
                        break;
                    case 2:
                    case 3:
                        type = FC6AExpansionModuleTerminalType.PushIn;
                        break;
                    default:
                        break;
                }
            }

            return type;
        }

        private void cmbModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The heater disconnection alarm ends up true only for non-FC6A indices 4 and 5; every
            // FC6A choice leaves it false.
            bool heaterAlarmEanble = false;

            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // The default case leaves ch0Relay and ch1Relay at their previous values when the
                // index is not 0 to 3.
                switch (this.cmbModuleType.SelectedIndex)
                {
                    case 0:
                    case 2:
                        this.ch0Relay = this.ch1Relay = true;
                        heaterAlarmEanble = false;
                        break;
                    case 1:
                    case 3:
                        this.ch0Relay = this.ch1Relay = false;
                        heaterAlarmEanble = false;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (this.cmbModuleType.SelectedIndex)
                {
                    case 0:
                    case 2:
                        this.ch0Relay = this.ch1Relay = true;
                        heaterAlarmEanble = false;
                        break;
                    case 1:
                    case 3:
                        this.ch0Relay = this.ch1Relay = false;
                        heaterAlarmEanble = false;
                        break;
                    case 4:
                        this.ch0Relay = this.ch1Relay = true;
                        heaterAlarmEanble = true;
                        break;
                    case 5:
                        this.ch0Relay = this.ch1Relay = false;
                        heaterAlarmEanble = true;
                        break;
                }
            }

            // A relay module has no selectable output type, so a selected output type is forced
            // back to entry 0 before the combo is hidden; an empty selection (-1) is left
            // untouched.
            if (ch0Relay && cmbOutTypeCH0.SelectedIndex != -1)
                this.cmbOutTypeCH0.SelectedIndex = 0;
            if (ch1Relay && cmbOutTypeCH1.SelectedIndex != -1)
                this.cmbOutTypeCH1.SelectedIndex = 0;

            this.lblOutTypeCH0.Visible = this.cmbOutTypeCH0.Visible = !ch0Relay;
            this.lblOutTypeCH1.Visible = this.cmbOutTypeCH1.Visible = !ch1Relay;

            // Hidden heater disconnection inputs are zeroed so that no stale current value is
            // carried into the parameters.
            if (!heaterAlarmEanble)
            {
                this.fudHeaterDisconnectionCH0.Value = this.fudHeaterDisconnectionCH1.Value = 0.0;
            }

            this.fudHeaterDisconnectionCH0.Visible = this.lblHeaterDisconnectionCH0.Visible = this.lblHeaterDisconnectionCH0Unit.Visible = heaterAlarmEanble;
            this.fudHeaterDisconnectionCH1.Visible = this.lblHeaterDisconnectionCH1.Visible = this.lblHeaterDisconnectionCH1Unit.Visible = heaterAlarmEanble;

            this.ShowOutputDescription(lblOutDescCH0, cmbOutTypeCH0, ch0Relay);
            this.ShowOutputDescription(lblOutDescCH1, cmbOutTypeCH1, ch1Relay);

            // Program grid rows are added or removed only when the alarm state actually changes,
            // compared with the stored heaterAlarmEnabled, which avoids duplicate rows when the
            // index changes between two alarm types such as 4 and 5.
            if (!this.heaterAlarmEnabled & heaterAlarmEanble)
            {
                this.AddHeaterAlarmToProgramGrid();
            }
            else if (this.heaterAlarmEnabled && !heaterAlarmEanble)
            {
                this.RemoveHeaterAlarmFromProgramGrid();
            }
            // Stored after the comparison above, so the next change is measured against this
            // state.
            this.heaterAlarmEnabled = heaterAlarmEanble;

            // These updates run after the relay and alarm flags are set, because they read them to
            // decide which limits and controls apply.
            this.UpdateControlsForPID(Channel.CH0);
            this.UpdateControlsForPID(Channel.CH1);
            this.UpdateOutputHighLowLimits(Channel.CH0);
            this.UpdateOutputHighLowLimits(Channel.CH1);
            this.UpdateMonitorForHeaterAlarm();
            this.ShowHideExternalPVModeControls();
            this.SetupDialogTitle();

            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // The selected item's text is kept for FC6A and passed along as the extra argument
                // of WriteAllParameters and ReadAllParameters during transfers.
                fc6aModuleType = cmbModuleType.SelectedItem.ToString();
            }
        }

        private void TemperatureModuleDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Timer and communication resources are released only when the close will actually go
            // ahead.
            if (canClose)
            {
                this.Timer.Enabled = false;
                this.CleanCommunicationResource();
            }
            // When canClose is false, for example after btnOk_Click failed validation, the close
            // is cancelled once. The flag is then reset to true so the next close attempt
            // succeeds.
            e.Cancel = !canClose;

            canClose = true;
        }

        #endregion Dialog Events
        #region Button Events

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Both start address text boxes are converted through the tag manager before
            // validation, so ValidateParameters checks the converted text.
            txtStartDr.Text = HelperFunctions.ConvertAllocationNumber(this.tagManager, txtStartDr.Text);
            txtStartIr.Text = HelperFunctions.ConvertAllocationNumber(this.tagManager, txtStartIr.Text);
            canClose = ValidateParameters();
        }

        /// <summary>
        /// Shared by download and upload: monitoring is paused, a communication session is
        /// prepared, one parameter block set is written or read, and monitoring is resumed or
        /// communication cleaned up in finally.
        /// </summary>
        private void TransferParameters(TransferType transferType)
        {
            if (this.isMonitoring)
            {
                // If monitoring cannot be suspended, the method leaves before the try, so neither
                // the cursor nor the communication state is touched.
                if (!this.SuspendMonitoring())
                {
                    return;
                }
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Returning here still runs the finally block, which restores the cursor and
                // resumes monitoring or cleans up.
                if (!this.PrepareCommunication())
                {
                    return;
                }

                // The module string comes from the current combo selection, so on upload the read
                // is addressed by the type shown in the dialog before the read.
                string moduleString = ExpansionModulesInfo.GetModuleString(this.GetMicroSmartExpansionModuleType());
                ITemperatureModuleBlocks blocks = new TemperatureModuleBlocks();

                if (transferType == TransferType.Download)
                {
                    this.DialogToBinaryData(blocks);
                    // After the dialog values are packed, the start data register and internal
                    // relay are replaced with those from originalSettings, so the download uses
                    // the original start addresses rather than whatever DialogToBinaryData wrote.
                    blocks.StartDataRegister = this.originalSettings.StartDataRegister;
                    blocks.StartInternalRelay = originalSettings.StartInternalRelay;
                    blocks.WriteAllParameters(this.nodeNumber, this.slotNumber, this.protocol, moduleString, new string[] { fc6aModuleType });
                }
                else
                {
                    // type is passed by ref and seeded with FC5A_F2MR2; ReadAllParameters can
                    // replace it with the module type read from the PLC.
                    WindLDR.Globals.Enums.MicroSmartExpansionModuleType type = WindLDR.Globals.Enums.MicroSmartExpansionModuleType.FC5A_F2MR2;
                    if (blocks.ReadAllParameters(this.nodeNumber, this.slotNumber, this.protocol, moduleString, ref type, new string[] { fc6aModuleType }))
                    {
                        FC6AExpansionModuleTerminalType terminalType = FC6AExpansionModuleTerminalType.PushIn;

                        // terminalType is PushIn here, so an FC6A type read back selects index 2
                        // or 3 in ChangeModuleType; for example, FC6A_F2Mx gives index 3.
                        this.ChangeModuleType(type, terminalType);
                        // The module type is applied first so that its SelectedIndexChanged
                        // handler sets the controls up before the read values are loaded and their
                        // ranges updated.
                        this.BinaryDataToDialog(blocks);
                        this.UpdateRangeOfAllParameters();
                    }
                }
            }
            catch
            {
                // Any exception from preparation, packing or transfer ends in this generic error
                // box, and the finally block still runs.
                MessageBox.Show(@"Exception occurred!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
                if (this.isMonitoring)
                {
                    this.ResumeMonitoring();
                }
                else
                {
                    this.CleanCommunicationResource();
                }
            }
        }


        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Temperature module transfers are refused when the Ethernet connection uses
            // maintenance communication over Modbus TCP; upload applies the same check.
            if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet
                && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("TEMP_MODULE_ERROR_MESSAGE_FOR_COMMUNICATION_0"),
                        xmlResourceManager.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only download validates first, because it sends the dialog's values; upload
            // overwrites them.
            if (this.ValidateParameters())
            {
                this.TransferParameters(TransferType.Download);
            }
        }
        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet
                && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("TEMP_MODULE_ERROR_MESSAGE_FOR_COMMUNICATION_0"),
                        xmlResourceManager.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.TransferParameters(TransferType.Upload);
        }

        #endregion Button Events
        #region Supporting Methods

        /// <summary>
        /// Clicking a DoubleInput gives it focus explicitly when it can accept focus; the
        /// IntegerInput handler below does the same.
        /// </summary>
        private void DoubleInput_MouseDown(object sender, MouseEventArgs e)
        {
            DoubleInput doubleInput = (DoubleInput)sender;
            if (doubleInput.CanFocus)
            {
                doubleInput.Focus();
            }
        }

        private void IntegerInput_MouseDown(object sender, MouseEventArgs e)
        {
            IntegerInput integerInput = (IntegerInput)sender;
            if (integerInput.CanFocus)
            {
                integerInput.Focus();
            }
        }

        #endregion Supporting Methods

        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            // buttonName records which browse button opened the editor, and ShowSymbol later reads
            // it to choose the target text box.
            TagNameEditor m_TagNameEditor = new TagNameEditor(this.tagManager, this.symbolTableID);
            // The exact type must be ButtonX, since GetType().Equals does not match derived types;
            // for any other sender, buttonName keeps its previous value.
            if (sender.GetType().Equals(typeof(DevComponents.DotNetBar.ButtonX)))
                buttonName = ((DevComponents.DotNetBar.ButtonX)sender).Name;
            // ShowSymbol is handed to the editor as its selection callback, so the chosen tag is
            // written back through it.
            m_TagNameEditor.selectedTag = ShowSymbol;
            m_TagNameEditor.ShowDialog(this);
        }

        /// <summary>
        /// A null symbol or an unrecognized buttonName leaves both text boxes unchanged; otherwise
        /// the tag name from GetTagName(false) is written into the matching start address box.
        /// </summary>
        public void ShowSymbol(ISymbol symbol, int a_symbolSourceId)
        {
            if (symbol == null)
                return;
            switch (buttonName)
            {
                case "btnStartDr":
                    this.txtStartDr.Text = symbol.GetTagName(false);
                    break;

                case "btnStartIr":
                    this.txtStartIr.Text = symbol.GetTagName(false);
                    break;
                default:
                    break;
            }
 
        }

        /// <summary>
        /// Keeps each tag browse button shown or hidden together with its start address text box.
        /// </summary>
        private void txtStartIr_VisibleChanged(object sender, EventArgs e)
        {
            
            this.btnStartIr.Visible = this.txtStartIr.Visible;
        }

        private void txtStartDr_VisibleChanged(object sender, EventArgs e)
        {
           
            this.btnStartDr.Visible = this.txtStartDr.Visible;
        }

        /// <summary>
        /// The usual Form dispose pattern: designer components are released only on an explicit
        /// dispose, then the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
