/*
 * Connects the dialog's tab controls to handlers held in separate per-tab helper objects, and
 * holds the dialog's own handlers for the input-group Change buttons and the communication port
 * grid. SubscribeEvents attaches the handlers; most controls are null-checked first, so a missing
 * control is simply left unwired, and the web server checkboxes are wired only for one PLC type.
 * The group Change handlers use the group's combo selection to choose between a high-speed counter
 * dialog and a catch input/interrupt dialog. They pass the group's stored settings and remembered
 * combo index by reference, so the dialog can update them in place. The port grid handlers turn a
 * Configure click, or a mode change made with the dropdown closed, into a DoItComPortConfigure
 * call, and show any exception in a message box.
 */
using System;
using System.Windows.Forms;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces.TagManager;
using DevComponents.DotNetBar.SuperGrid;
using System.Drawing.Imaging;

namespace WindLDR.DialogManager
{
    public partial class RestFC5ADialog : Form, IFASBaseTabs, IFASCommunicationGridTab, IFASKeyMatrixTab,
        IFASExternalDevicesTab, IFASProtectionTab, IFASDeviceSettingsTab, IFASSelfDiagnosticTab,
        IFASNetworkSettingsTab, IFASEmailSettingsTab, IFASNetworkManagementTab, IFASConnectionsTab, IFASWebServerTabCode
    {
        /// <summary>
        /// Uses += throughout, so calling this more than once attaches every handler again and each
        /// event then runs its handler that many times. The helper objects (fasBaseTabsCode and the
        /// others) must already be assigned when this runs.
        /// </summary>
        private void SubscribeEvents()
        {
            //Base Tab Events
            if (this.ChkBoxUseStopInput != null)
            {
                // Each handler is a method on the helper object, not on the form. The control
                // raising the event reaches it only through the sender argument.
                this.ChkBoxUseStopInput.CheckedChanged += fasBaseTabsCode.chkBoxUseStopInput_CheckedChanged;
            }
            if (this.ChkBoxUseResetInput != null)
            {
                this.ChkBoxUseResetInput.CheckedChanged += fasBaseTabsCode.chkBoxUseResetInput_CheckedChanged;
            }
            if (this.RBtnInternalRelayKeep != null)
            {
                this.RBtnInternalRelayKeep.CheckedChanged += fasBaseTabsCode.rBtnInternalRelayKeep_CheckedChanged;
            }
            if (this.RBtnInternalRelayClear != null)
            {
                this.RBtnInternalRelayClear.CheckedChanged += fasBaseTabsCode.rBtnInternalRelayClear_CheckedChanged;
            }
            if (this.RBtnInternalRelayKeepRange != null)
            {
                this.RBtnInternalRelayKeepRange.CheckedChanged += fasBaseTabsCode.rBtnInternalRelayKeepRange_CheckedChanged;
            }
            if (this.RBtnShiftRegisterKeep != null)
            {
                this.RBtnShiftRegisterKeep.CheckedChanged += fasBaseTabsCode.rBtnShiftRegisterKeep_CheckedChanged;
            }
            if (this.RBtnShiftRegisterClear != null)
            {
                this.RBtnShiftRegisterClear.CheckedChanged += fasBaseTabsCode.rBtnShiftRegisterClear_CheckedChanged;
            }
            if (this.RBtnShiftRegisterKeepRange != null)
            {
                this.RBtnShiftRegisterKeepRange.CheckedChanged += fasBaseTabsCode.rBtnShiftRegisterKeepRange_CheckedChanged;
            }
            if (this.RBtnCounterKeep != null)
            {
                this.RBtnCounterKeep.CheckedChanged += fasBaseTabsCode.rBtnCounterKeep_CheckedChanged;
            }
            if (this.RBtnCounterClear != null)
            {
                this.RBtnCounterClear.CheckedChanged += fasBaseTabsCode.rBtnCounterClear_CheckedChanged;
            }
            if (this.RBtnCounterClearRange != null)
            {
                this.RBtnCounterClearRange.CheckedChanged += fasBaseTabsCode.rBtnCounterClearRange_CheckedChanged;
            }
            if (this.RBtnDataRegisterClear != null)
            {
                this.RBtnDataRegisterClear.CheckedChanged += fasBaseTabsCode.rBtnDataRegisterClear_CheckedChanged;
            }
            if (this.RBtnDataRegisterKeep != null)
            {
                this.RBtnDataRegisterKeep.CheckedChanged += fasBaseTabsCode.rBtnDataRegisterKeep_CheckedChanged;
            }
            if (this.RBtnDataRegisterClearRange != null)
            {
                this.RBtnDataRegisterClearRange.CheckedChanged += fasBaseTabsCode.rBtnDataRegisterClearRange_CheckedChanged;
            }
            if (this.CmbGroup1 != null)
            {
                // Each of the four group combos gets its own handler, matching the four Change
                // buttons wired below.
                this.CmbGroup1.SelectedIndexChanged += fasBaseTabsCode.cmbGroup1_SelectedIndexChanged;
            }
            if (this.CmbGroup2 != null)
            {
                this.CmbGroup2.SelectedIndexChanged += fasBaseTabsCode.cmbGroup2_SelectedIndexChanged;
            }
            if (this.CmbGroup3 != null)
            {
                this.CmbGroup3.SelectedIndexChanged += fasBaseTabsCode.cmbGroup3_SelectedIndexChanged;
            }
            if (this.CmbGroup4 != null)
            {
                this.CmbGroup4.SelectedIndexChanged += fasBaseTabsCode.cmbGroup4_SelectedIndexChanged;
            }
            if (this.BtnChangeGroup1 != null)
            {
                // These Change buttons go to the helper's click handlers. The OnBtnChangeGroupN
                // methods in this file are separate handlers with the same purpose.
                this.BtnChangeGroup1.Click += fasBaseTabsCode.btnChangeGroup1_Click;
            }
            if (this.BtnChangeGroup2 != null)
            {
                this.BtnChangeGroup2.Click += fasBaseTabsCode.btnChangeGroup2_Click;
            }
            if (this.BtnChangeGroup3 != null)
            {
                this.BtnChangeGroup3.Click += fasBaseTabsCode.btnChangeGroup3_Click;
            }
            if (this.BtnChangeGroup4 != null)
            {
                this.BtnChangeGroup4.Click += fasBaseTabsCode.btnChangeGroup4_Click;
            }
            if (this.ChkUserTimerInterrupt != null)
            {
                this.ChkUserTimerInterrupt.CheckedChanged += fasBaseTabsCode.chkUserTimerInterrupt_CheckedChanged;
            }
            //Event for Grid
            if (this.dgvPortCommunicationMode != null)
            {
                // The port grid gets four handlers: content click, cell click, key press and key
                // down. Each sits behind its own null check on the same grid.
                this.dgvPortCommunicationMode.CellContentClick += fasCommunicationGridTabCode.dgvPortCommunicationMode_CellContentClick;
            }
            if (this.dgvPortCommunicationMode != null)
            {
                this.dgvPortCommunicationMode.CellClick += fasCommunicationGridTabCode.dgvPortCommunicationMode_CellClick;
            }
            if (this.dgvPortCommunicationMode != null)
            {
                this.dgvPortCommunicationMode.KeyPress += fasCommunicationGridTabCode.dgvPortCommunicationMode_KeyPress;
            }
            if (this.dgvPortCommunicationMode != null)
            {
                this.dgvPortCommunicationMode.KeyDown += fasCommunicationGridTabCode.dgvPortCommunicationMode_KeyDown;
            }
            //External Devices Tab Events
            if (this.ChkEnableClock != null)
            {
                this.ChkEnableClock.CheckedChanged += fasExternalDevicesTabCode.chkEnableClock_CheckedChanged;
            }
            //Device Settings Tab Event
            if (this.CmbDataStorage != null)
            {
                this.CmbDataStorage.SelectedIndexChanged += fasDeviceSettingsTabCode.cmbDataStorage_SelectedIndexChanged;
            }
            if (this.ChkEnableDataRegisters != null)
            {
                this.ChkEnableDataRegisters.CheckedChanged += fasDeviceSettingsTabCode.chkEnableDataRegisters_CheckedChanged;
            }
            //Protection Tab Event
            if (this.CmbProtectReadProgram != null)
            {
                // The read and write protection combos share a single handler, so it must tell the
                // two apart from its sender.
                this.CmbProtectReadProgram.SelectedIndexChanged += fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;
            }
            if (this.CmbProtectWriteProgram != null)
            {
                this.CmbProtectWriteProgram.SelectedIndexChanged += fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;
            }
            //IPAddress check box
            if (this.chkIpAddressAuto != null)
            {
                // The automatic, data register and manual IP address checkboxes all share one
                // handler. The three DNS checkboxes below do the same with their own handler.
                this.chkIpAddressAuto.CheckedChanged += fasNetworkSettingsTabCode.chkIpAddress_CheckedChanged;
            }
            if (this.ChkIpAddressDR != null)
            {
                this.ChkIpAddressDR.CheckedChanged += fasNetworkSettingsTabCode.chkIpAddress_CheckedChanged;
            }
            if (this.ChkIpAddressManual != null)
            {
                this.ChkIpAddressManual.CheckedChanged += fasNetworkSettingsTabCode.chkIpAddress_CheckedChanged;
            }
            //DNS check box
            if (this.chkDnsAuto != null)
            {
                this.chkDnsAuto.CheckedChanged += fasNetworkSettingsTabCode.chkDns_CheckedChanged;
            }
            if (this.chkDnsDR != null)
            {
                this.chkDnsDR.CheckedChanged += fasNetworkSettingsTabCode.chkDns_CheckedChanged;
            }
            if (this.chkDnsManual != null)
            {
                this.chkDnsManual.CheckedChanged += fasNetworkSettingsTabCode.chkDns_CheckedChanged;
            }
            //Email Settings
            if (this.chkUseAuthentication != null)
            {
                this.chkUseAuthentication.CheckedChanged += fasEmailSettingsTabCode.chkUseAuthentication_CheckedChanged;
            }
            // Unlike most controls here, this combo is subscribed without a null check. It,
            // txtUseDRForEMailSettings and cmbDecimalSymbol must exist before this method runs, or
            // a NullReferenceException is thrown.
            this.cmbCharacterSet.SelectedIndexChanged += fasEmailSettingsTabCode.CmbCharacterSet_SelectedIndexChanged;

            if (this.chkUseDRForEMailSettings != null)
            {
                this.chkUseDRForEMailSettings.CheckedChanged += fasEmailSettingsTabCode.chkUseDRForEMailSettings_CheckedChanged;
                // The button is enabled only in this branch, when its checkbox exists. Otherwise
                // its Enabled state is left as it was.
                this.btnUseDRForEMailSettings.Enabled = true;
            }
            txtUseDRForEMailSettings.TextChanged += fasEmailSettingsTabCode.txtUseDRForEMailSettings_TextChanged;
            this.cmbDecimalSymbol.SelectedIndexChanged += fasEmailSettingsTabCode.CmbDecimalSymbol_SelectedIndexChanged;

            // Use SNTP for time adjustment
            if (this.chkEnableSntpAdjustment != null)
            {
                // Turning SNTP adjustment on or off, and picking the adjustment date, are handled
                // by the network management helper.
                this.chkEnableSntpAdjustment.CheckedChanged += fasNetworkManagementTabCode.chkEnableSntpAdjustment_CheckedChanged;
            }

            //Adjustment date for SNTP function
            if (this.cmbSntpAdjustDate != null)
            {
                this.cmbSntpAdjustDate.SelectedIndexChanged += fasNetworkManagementTabCode.cmbSntpAdjustDate_SelectedIndexChanged;
            }

            // Connections - maintenance server
            if (this.chkMaintenanceServer != null)
            {
                this.chkMaintenanceServer.CheckedChanged += fasConnectionsTabCode.ChkMaintenanceServer_CheckedChanged;
            }

            // Connections - server
            if (this.dgvServerConnections != null)
            {
                // The server grid is wired to the same DgvClientConnections handlers as the client
                // grid below. Those handlers work on whichever grid raised the event.
                this.dgvServerConnections.CellContentClick += fasConnectionsTabCode.DgvClientConnections_CellContentClick;
            }
            if (this.dgvServerConnections != null)
            {
                this.dgvServerConnections.CellClick += fasConnectionsTabCode.DgvClientConnections_CellClick;
            }
            if (this.dgvServerConnections != null)
            {
                this.dgvServerConnections.KeyDown += this.fasConnectionsTabCode.DgvClientConnections_KeyDown;
            }

            // Connections - client
            if (this.dgvClientConnections != null)
            {
                this.dgvClientConnections.CellContentClick += fasConnectionsTabCode.DgvClientConnections_CellContentClick;
            }
            if (this.dgvClientConnections != null)
            {
                this.dgvClientConnections.CellClick += fasConnectionsTabCode.DgvClientConnections_CellClick;
            }
            if (this.dgvClientConnections != null)
            {
                this.dgvClientConnections.KeyDown += this.fasConnectionsTabCode.DgvClientConnections_KeyDown;
            }

            // Web Server Server
            if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6AT28NRA_FPWINGRP_AUTO) && this.chkEnableWebServer != null)
            {
                // Both web server checkboxes are wired only when GlobalFunctions.PLCType equals
                // FC6AT28NRA_FPWINGRP_AUTO. For any other type they stay unsubscribed, even when
                // the controls exist.
                this.chkEnableWebServer.CheckedChanged += fasWebServerTabCode.chkEnableWebServer_CheckedChanged;
            }

            // Data Register Monitoring
            if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6AT28NRA_FPWINGRP_AUTO) && this.chkDataRegMonitoring != null)
            {
                this.chkDataRegMonitoring.CheckedChanged += fasWebServerTabCode.chkDataRegMonitoring_CheckedChanged;
            }
        }
        /// <summary>
        /// Group 1 Change handler for the FC5AC24R2 path. Combo index 1 opens the HSC dialog; any
        /// other index opens the catch input/interrupt dialog. The dialog receives
        /// arrInputFunction[0] and indexOfGroup1Combo by reference, so it can replace the group's
        /// setting and remembered selection directly.
        /// </summary>
        private void OnBtnChangeGroup1ClickMethodForFC5AC24R2(object sender, EventArgs e)
        {
            if (cmbGroup1.SelectedIndex == 1)
            {
                // Group 1 passes Constants.INT_ONE as the fifth argument, while groups 2 to 4 pass
                // Constants.INT_ZERO.
                fasBaseTabsCode.ShowValterenHSCDialog(ref arrInputFunction[0], 0, ref indexOfGroup1Combo, cmbGroup1, Constants.INT_ONE, tagManager);
            }
            else
            {
                fasBaseTabsCode.ShowCatchInputInterruptDialog(ref arrInputFunction[Constants.INT_ZERO], cmbGroup1, ref
                    indexOfGroup1Combo);
            }
        }

        /// <summary>
        /// Same as group 1, using element 1 of arrInputFunction and indexOfGroup2Combo.
        /// </summary>
        private void OnBtnChangeGroup2ClickMethodForFC5AC24R2(object sender, EventArgs e)
        {
            if (cmbGroup2.SelectedIndex == 1)
            {
                fasBaseTabsCode.ShowValterenHSCDialog(ref arrInputFunction[1], 1, ref indexOfGroup2Combo, cmbGroup2, Constants.INT_ZERO, tagManager);
            }
            else
            {
                fasBaseTabsCode.ShowCatchInputInterruptDialog(ref arrInputFunction[Constants.INT_ONE], cmbGroup2, ref
                    indexOfGroup2Combo);
            }
        }

        /// <summary>
        /// Same as group 1, using element 2 of arrInputFunction and indexOfGroup3Combo.
        /// </summary>
        private void OnBtnChangeGroup3ClickMethodForFC5AC24R2(object sender, EventArgs e)
        {
            if (cmbGroup3.SelectedIndex == 1)
            {
                fasBaseTabsCode.ShowValterenHSCDialog(ref arrInputFunction[2], 2, ref indexOfGroup3Combo, cmbGroup3, Constants.INT_ZERO, tagManager);
            }
            else
            {
                fasBaseTabsCode.ShowCatchInputInterruptDialog(ref arrInputFunction[Constants.INT_TWO], cmbGroup3, ref
                    indexOfGroup3Combo);
            }
        }

        private void OnBtnChangeGroup4ClickMethodForFC5AC24R2(object sender, EventArgs e)
        {
            if (cmbGroup4.SelectedIndex == 1)
            {
                // Held in a local, but this is the same Constants.INT_ZERO that groups 2 and 3
                // pass directly.
                int hscBookIndex = Constants.INT_ZERO;
                fasBaseTabsCode.ShowValterenHSCDialog(ref arrInputFunction[3], 3, ref indexOfGroup4Combo, cmbGroup4, hscBookIndex, tagManager);
            }
            else
            {
                fasBaseTabsCode.ShowCatchInputInterruptDialog(ref arrInputFunction[Constants.INT_THREE], cmbGroup4, ref
                    indexOfGroup4Combo);
            }
        }

        /// <summary>
        /// For FC6A FC5A FP-XH Input Function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnChangeGroup1ClickMethod(object sender, EventArgs e)
        {
            // Selection 1 opens the HSC dialog with the whole parameter set for group 1, that is
            // listHscParameters[0]. Any other selection opens the catch input/interrupt dialog.
            if (cmbGroup1.SelectedIndex == 1)
            {
                // The last argument is the group number counted from zero: 0, 1 and 2 for groups 1
                // to 3. Group 4 also passes 0.
                fasBaseTabsCode.ShowFC5ABookHSCDialog(listHscParameters[0], ref indexOfGroup1Combo, cmbGroup1, 0);
            }
            else
            {
                // Only the first entry of the group's parameter set goes to the catch
                // input/interrupt dialog, and it is passed by reference so the dialog can
                // overwrite it.
                this.fasBaseTabsCode.ShowCatchInputInterruptDialog(ref listHscParameters[0][0],
                    this.cmbGroup1, ref this.indexOfGroup1Combo);
            }
        }

        /// <summary>
        /// For FC6A FC5A FP-XH Input Function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnChangeGroup2ClickMethod(object sender, EventArgs e)
        {
            if (cmbGroup2.SelectedIndex == 1)
            {
                fasBaseTabsCode.ShowFC5ABookHSCDialog(listHscParameters[1], ref indexOfGroup2Combo, cmbGroup2, 1);
            }
            else
            {
                this.fasBaseTabsCode.ShowCatchInputInterruptDialog(ref listHscParameters[1][0],
                    this.cmbGroup2, ref this.indexOfGroup2Combo);
            }
        }

        /// <summary>
        /// For FC6A FC5A FP-XH Input Function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnChangeGroup3ClickMethod(object sender, EventArgs e)
        {
            if (cmbGroup3.SelectedIndex == 1)
            {
                fasBaseTabsCode.ShowFC5ABookHSCDialog(listHscParameters[2], ref indexOfGroup3Combo, cmbGroup3, 2);
            }
            else
            {
                this.fasBaseTabsCode.ShowCatchInputInterruptDialog(ref listHscParameters[2][0],
                    this.cmbGroup3, ref this.indexOfGroup3Combo);
            }
        }

        /// <summary>
        /// For FC6A FC5A FP-XH Input Function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnChangeGroup4ClickMethod(object sender, EventArgs e)
        {
            if (cmbGroup4.SelectedIndex == 1)
            {
                // Passes 0 as the last argument, the same value group 1 uses, rather than
                // continuing the 0, 1, 2 sequence.
                fasBaseTabsCode.ShowFC5ABookHSCDialog(listHscParameters[3], ref indexOfGroup4Combo, cmbGroup4, 0);
            }
            else
            {
                this.fasBaseTabsCode.ShowCatchInputInterruptDialog(ref listHscParameters[3][0],
                    this.cmbGroup4, ref this.indexOfGroup4Combo);
            }
        }

        /// <summary>
        /// The event will be fired after when user selects the configure button.
        /// After handling the configration step, it moves to the next cell in the grid.
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">EventArgs</param>
        private void CommGridOthers12Dialog_OnGridConfigureButtonClickEvent(object sender, EventArgs e)
        {
            // The Configure button cell sits just right of its mode combo. For example, a click at
            // column 2 reads the mode from column 1 of the same row.
            try
            {
                //Nov-29-10 - ST List Port Mode config behavior
                //If user selcets any port in the port mode and clicks "Configure" button,
                //then directly the port configuration windows opens
                int currentRowIndex = dgvPortCommunicationMode.CurrentCell.RowIndex;
                int currentColIndex = dgvPortCommunicationMode.CurrentCell.ColumnIndex;
                // If the button is in column 0 the index becomes -1, and if the combo's Value is
                // null ToString throws. Either exception ends up in the catch block below.
                string commMode = ((DataGridViewComboBoxCell)dgvPortCommunicationMode.Rows[currentRowIndex].
                    Cells[currentColIndex - 1]).Value.ToString();
                // The mode text chosen in the combo cell decides which port configuration window
                // opens.
                DoItComPortConfigure(commMode);
                //Set the focus to the port mode
                dgvPortCommunicationMode.CurrentCell = (DataGridViewComboBoxCell)dgvPortCommunicationMode.Rows[currentRowIndex].Cells[currentColIndex - 1];
            }
            catch (Exception ex)
            {
                // Any failure is reported only as a message box. The grid's current cell is then
                // left on the button.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The event will be fired after when user changes the selection in the grid combo.
        /// After handling the configration, it moves to the next cell
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">EventArgs</param>
        private void CommGridOthers12Dialog_OnGridComboSelectedIndexChangedEvent(object sender, EventArgs e)
        {
            // The sender is the grid's combo editing control. It is cast to ComboBox to read its
            // state, then to DataGridViewComboBoxEditingControl to reset its text.
            try
            {
                //If user changes the port mode, then the default configuration page opens
                if (!((ComboBox)sender).DroppedDown)
                {
                    // Configuration runs only once the dropdown has closed, so moving through the
                    // open list does not open a window for each item passed over.
                    DoItComPortConfigure(((ComboBox)sender).SelectedItem.ToString());
                    // repeatFlag is left set after every configuration run, for other code in the
                    // dialog to read.
                    repeatFlag = true;
                    ((DataGridViewComboBoxEditingControl)sender).EditingControlFormattedValue =
                       dgvPortCommunicationMode.CurrentCell.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                // A bad cast, a null selected item or a null cell value ends up here and is shown
                // to the user without being rethrown.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
