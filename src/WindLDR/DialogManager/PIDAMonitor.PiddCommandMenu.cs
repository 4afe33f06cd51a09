/*
 * Builds and handles the drop-down of commands that the send-command button opens for the selected
 * PIDD instruction in the monitor dialog. Each button click rebuilds the menu from the selected
 * instruction's PIDDSettings and then shows it under the button. Every submenu item carries a Name
 * that its Click handler compares. The handler turns that name into a single "0" or "1" and writes
 * it through monitorSimulationManager to the device string that GetPiddDeviceString returns for a
 * fixed or field-held offset. The menu must be built before any handler can fire, because the
 * handlers rely on the item names given here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.ResourceManagement;
using WLRNV4CommonDialog;

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, WindLDR.CommonInterfaces.DialogManager.IModelessDialog
    {
        /// <summary>
        /// Clearing first keeps repeated builds from stacking duplicate submenus. Building afresh
        /// lets the Cascade item's enabled state follow whichever instruction is selected now.
        /// </summary>
        private void InitializeContextMenuForPIDD()
        {
            this.sendCommandContextMenuForPIDD.Items.Clear();

            // The direct cast throws InvalidCastException if the selected element's configuration
            // is not a PIDDSettings.
            PIDDSettings pidSetting = (PIDDSettings)tempPidInstructions[selectedInstruction].RungElementConfiguration;

            ToolStripMenuItem toolStripMenuItemControlMode = new ToolStripMenuItem();
            toolStripMenuItemControlMode.Text = xmlResourceManager.GetMLString("PID_SELECT_MODE", "Select Mode");
            AddMenuItemToToolStripMenuItem(toolStripMenuItemControlMode, "ManualMode", xmlResourceManager.GetMLString("PID_MANUAL_MODE", "Manual Mode"), new EventHandler(this.itemForControlMode_Click));
            AddMenuItemToToolStripMenuItem(toolStripMenuItemControlMode, "AutoMode", xmlResourceManager.GetMLString("PID_AUTO_MODE", "Auto Mode"), new EventHandler(this.itemForControlMode_Click));
            // Cascade mode is offered only when the settings have CascadeControl set. Otherwise
            // the item is shown greyed out, and WinForms raises no Click for a disabled item.
            AddMenuItemToToolStripMenuItem(toolStripMenuItemControlMode, "CascadeMode", xmlResourceManager.GetMLString("PIDD_CASCADE_MODE_0", "Cascade Control Mode"), new EventHandler(this.itemForControlMode_Click), pidSetting.CascadeControl);
            this.sendCommandContextMenuForPIDD.Items.Add(toolStripMenuItemControlMode);

            ToolStripMenuItem toolStripMenuItemAutoTuning = new ToolStripMenuItem();
            toolStripMenuItemAutoTuning.Text = xmlResourceManager.GetMLString("PIDD_SELFTUNING_MODE_0", "Self Tuning");
            AddMenuItemToToolStripMenuItem(toolStripMenuItemAutoTuning, "Enabled", xmlResourceManager.GetMLString("IDS_ENABLE", "Enable"), new EventHandler(this.itemForAutoTuning_Click));
            AddMenuItemToToolStripMenuItem(toolStripMenuItemAutoTuning, "Disabled", xmlResourceManager.GetMLString("IDS_DISABLE", "Disable"), new EventHandler(this.itemForAutoTuning_Click));
            this.sendCommandContextMenuForPIDD.Items.Add(toolStripMenuItemAutoTuning);

            ToolStripMenuItem toolStripMenuItemPVTracking = new ToolStripMenuItem();
            toolStripMenuItemPVTracking.Text = xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_PV_TRACKING_0", "PV Tracking Mode");
            AddMenuItemToToolStripMenuItem(toolStripMenuItemPVTracking, "Enabled", xmlResourceManager.GetMLString("IDS_ENABLE", "Enable"), new EventHandler(this.itemForPVTracking_Click));
            AddMenuItemToToolStripMenuItem(toolStripMenuItemPVTracking, "Disabled", xmlResourceManager.GetMLString("IDS_DISABLE", "Disable"), new EventHandler(this.itemForPVTracking_Click));
            this.sendCommandContextMenuForPIDD.Items.Add(toolStripMenuItemPVTracking);

            ToolStripMenuItem toolStripMenuItemKpDependent = new ToolStripMenuItem();
            toolStripMenuItemKpDependent.Text = xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_KP_DEPENDENT_0", "Kp Dependent");
            AddMenuItemToToolStripMenuItem(toolStripMenuItemKpDependent, "Dependent", xmlResourceManager.GetMLString("PIDD_KP_DEPENDENT_0", "Dependent"), new EventHandler(this.itemForKpDependent_Click));
            AddMenuItemToToolStripMenuItem(toolStripMenuItemKpDependent, "Independent", xmlResourceManager.GetMLString("PIDD_KP_INDEPENDENT_0", "Independent"), new EventHandler(this.itemForKpDependent_Click));
            this.sendCommandContextMenuForPIDD.Items.Add(toolStripMenuItemKpDependent);

            ToolStripMenuItem toolStripMenuItemKdEnabled = new ToolStripMenuItem();
            toolStripMenuItemKdEnabled.Text = xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_KD_0", "Kd (Derivative)");
            AddMenuItemToToolStripMenuItem(toolStripMenuItemKdEnabled, "Enabled", xmlResourceManager.GetMLString("IDS_ENABLE", "Enable"), new EventHandler(this.itemForKd_Click));
            AddMenuItemToToolStripMenuItem(toolStripMenuItemKdEnabled, "Disabled", xmlResourceManager.GetMLString("IDS_DISABLE", "Disable"), new EventHandler(this.itemForKd_Click));
            this.sendCommandContextMenuForPIDD.Items.Add(toolStripMenuItemKdEnabled);

            ToolStripMenuItem toolStripMenuItemKdDecayEnabled = new ToolStripMenuItem();
            toolStripMenuItemKdDecayEnabled.Text = xmlResourceManager.GetMLString("PIDD_MONITOR_SETTINGS_KD_DECAY_0", "Kd Decay");
            AddMenuItemToToolStripMenuItem(toolStripMenuItemKdDecayEnabled, "Enabled", xmlResourceManager.GetMLString("IDS_ENABLE", "Enable"), new EventHandler(this.itemForKdDecay_Click));
            AddMenuItemToToolStripMenuItem(toolStripMenuItemKdDecayEnabled, "Disabled", xmlResourceManager.GetMLString("IDS_DISABLE", "Disable"), new EventHandler(this.itemForKdDecay_Click));
            this.sendCommandContextMenuForPIDD.Items.Add(toolStripMenuItemKdDecayEnabled);

            // Attaching the strip to the button lets buttonSendCommandForPIDD_Click show it
            // through the button's ContextMenuStrip property.
            this.buttonSendCommandForPIDD.ContextMenuStrip = sendCommandContextMenuForPIDD;
        }
        /// <summary>
        /// The Name given here is the key each click handler compares, so a changed name must be
        /// matched in its handler. Items are enabled unless a caller passes false.
        /// </summary>
        private void AddMenuItemToToolStripMenuItem(ToolStripMenuItem parent, string name, string text, EventHandler eventHandler, bool enabled = true)
        {
            ToolStripItem newToolStripMenuItem = new ToolStripMenuItem();
            newToolStripMenuItem.Name = name;
            newToolStripMenuItem.Text = text;
            newToolStripMenuItem.Enabled = enabled;
            newToolStripMenuItem.Click += eventHandler;
            parent.DropDownItems.Add(newToolStripMenuItem);
        }

        /// <summary>
        /// The menu is rebuilt on every click and then opened below the button.
        /// </summary>
        private void buttonSendCommandForPIDD_Click(object sender, EventArgs e)
        {
            InitializeContextMenuForPIDD();
            // Point(0, Height) is relative to the button, so the menu's top-left corner sits at
            // the button's bottom-left corner.
            this.buttonSendCommandForPIDD.ContextMenuStrip.Show(this.buttonSendCommandForPIDD, new Point(0, this.buttonSendCommandForPIDD.Height));
        }

        /// <summary>
        /// Each mode writes "1" to its own offset rather than sharing one offset with different
        /// values.
        /// </summary>
        private void itemForControlMode_Click(object sender, EventArgs e)
        {
            // A Name matching none of the three cases writes nothing.
            string controlMode = ((ToolStripItem)sender).Name;
            switch (controlMode)
            {
                case "ManualMode":
                    string resetStopDeviceStr = GetPiddDeviceString(29);
                    monitorSimulationManager.WriteOperandNewValue(resetStopDeviceStr, 1, "1", true);
                    break;

                case "AutoMode":
                    // Unlike the other two modes, this offset comes from the dataGridViewRowCount
                    // field, so it changes if that field does.
                    string resetStartDeviceStr = GetPiddDeviceString(dataGridViewRowCount);
                    monitorSimulationManager.WriteOperandNewValue(resetStartDeviceStr, 1, "1", true);
                    break;

                case "CascadeMode":
                    string setStartDeviceStr = GetPiddDeviceString(31);
                    monitorSimulationManager.WriteOperandNewValue(setStartDeviceStr, 1, "1", true);
                    break;
            }
        }

        /// <summary>
        /// Enabling writes "1" to offset 43 and also pushes a new Kd value. Disabling writes only
        /// "0" to the same offset.
        /// </summary>
        private void itemForAutoTuning_Click(object sender, EventArgs e)
        {
            string autoTunningDisableDeviceStr = GetPiddDeviceString(43);

            // Any item not named Enabled, which here means Disabled, takes the else branch.
            if (((ToolStripItem)sender).Name == "Enabled")
            {
                this.monitorSimulationManager.WriteOperandNewValue(autoTunningDisableDeviceStr, 1, "1", true);
               
                // Set Kd to 1.00e-0005
                this.doubleInputKd.Value = 0.00001;
                // The control passed here already holds 0.00001 when WriteChangedFloatValue runs,
                // because the assignment precedes the call. 5 is the index passed with it.
                WriteChangedFloatValue(5, doubleInputKd);
            }
            else
            {
                this.monitorSimulationManager.WriteOperandNewValue(autoTunningDisableDeviceStr, 1, "0", true);
            }
        }

        /// <summary>
        /// Offset 35 takes "1" for Enabled and "0" for Disabled, the same polarity as the
        /// self-tuning offset.
        /// </summary>
        private void itemForPVTracking_Click(object sender, EventArgs e)
        {
            string pvTrackingDisableDeviceStr = GetPiddDeviceString(35);
            if (((ToolStripItem)sender).Name == "Enabled")
            {
                this.monitorSimulationManager.WriteOperandNewValue(pvTrackingDisableDeviceStr, 1, "1", true);
            }
            else
            {
                this.monitorSimulationManager.WriteOperandNewValue(pvTrackingDisableDeviceStr, 1, "0", true);
            }
        }

        /// <summary>
        /// The polarity is the reverse of PV tracking: Dependent writes "0" and Independent writes
        /// "1" to offset 36.
        /// </summary>
        private void itemForKpDependent_Click(object sender, EventArgs e)
        {
            string kpDependentDeviceStr = GetPiddDeviceString(36);

            if (((ToolStripItem)sender).Name == "Dependent")
            {
                this.monitorSimulationManager.WriteOperandNewValue(kpDependentDeviceStr, 1, "0", true);
            }
            else
            {
                this.monitorSimulationManager.WriteOperandNewValue(kpDependentDeviceStr, 1, "1", true);
            }
        }

        /// <summary>
        /// Offset 37 is written inversely to its menu label: Enabled writes "0" and Disabled writes
        /// "1".
        /// </summary>
        private void itemForKd_Click(object sender, EventArgs e)
        {
            string bKdEnableDeviceStr = GetPiddDeviceString(37);
            if (((ToolStripItem)sender).Name == "Enabled")
            {
                this.monitorSimulationManager.WriteOperandNewValue(bKdEnableDeviceStr, 1, "0", true);
            }
            else
            {
                this.monitorSimulationManager.WriteOperandNewValue(bKdEnableDeviceStr, 1, "1", true);
            }
        }

        /// <summary>
        /// The same inverse polarity as Kd applies: Enabled writes "0" and Disabled writes "1".
        /// </summary>
        private void itemForKdDecay_Click(object sender, EventArgs e)
        {
            // The offset comes from the dataGridViewRowStartForS3 field rather than a literal, so
            // the written address follows that field's value.
            string kdDecayDeviceStr = GetPiddDeviceString(dataGridViewRowStartForS3);
            if (((ToolStripItem)sender).Name == "Enabled")
            {
                this.monitorSimulationManager.WriteOperandNewValue(kdDecayDeviceStr, 1, "0", true);
            }     
            else
            {
                this.monitorSimulationManager.WriteOperandNewValue(kdDecayDeviceStr, 1, "1", true);
            }
        }
    }
}
