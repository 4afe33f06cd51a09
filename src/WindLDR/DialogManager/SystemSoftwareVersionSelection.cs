/*
 * Builds one row per module type, each with a check box for whether it is updated and a version
 * list. Both are prefilled from the INI section. OK writes back only the enabled rows, then closes
 * with DialogResult.OK. Cancel writes nothing. PLCType and TargetModuleType must be set before the
 * form is shown, because the Load handler reads them. useBoxes and versionBoxes stay index-aligned
 * with Modules, which is how btnOk_Click finds each row's INI key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The "Custom" choice of the system program download: for each kind of module whether it is
    /// updated and to which of the available versions, kept in WINDLDR.ini's
    /// "System Version Selection" section ("&lt;module&gt;" and "&lt;module&gt; Version").
    /// </summary>
    public class SystemSoftwareVersionSelection : Form
    {
        private const string Section = "System Version Selection";

        /// <summary>
        /// The modules by their INI key.
        /// </summary>
        private static readonly KeyValuePair<string, EnumModuleType>[] Modules =
        {
            new KeyValuePair<string, EnumModuleType>("CPU Module", EnumModuleType.CPU),
            new KeyValuePair<string, EnumModuleType>("Digital I/O Module", EnumModuleType.Digital),
            new KeyValuePair<string, EnumModuleType>("Analog I/O Module", EnumModuleType.Analog),
            new KeyValuePair<string, EnumModuleType>("PID Module", EnumModuleType.PID),
            new KeyValuePair<string, EnumModuleType>("HMI Module", EnumModuleType.HMI),
            new KeyValuePair<string, EnumModuleType>("Communication Module", EnumModuleType.Communication),
            new KeyValuePair<string, EnumModuleType>("Expansion Interface Module Master", EnumModuleType.ExpansionMaster),
            new KeyValuePair<string, EnumModuleType>("Expansion Interface Module Slave", EnumModuleType.ExpansionSlave),
            new KeyValuePair<string, EnumModuleType>("Bluetooth Cartridge", EnumModuleType.BluetoothCartridge)
        };

        private readonly List<CheckBoxX> useBoxes = new List<CheckBoxX>();
        private readonly List<ComboBoxEx> versionBoxes = new List<ComboBoxEx>();
        /// <summary>
        /// This field is assigned only in the Load handler, which always runs before OK can be
        /// clicked.
        /// </summary>
        private INIFile windLDRIniFile;

        public SystemSoftwareVersionSelection()
        {
            Load += SystemSoftwareVersionSelection_Load;
        }

        /// <summary>
        /// The controller whose system programs are offered.
        /// </summary>
        public EnumPLCTypes PLCType { get; set; }

        /// <summary>
        /// The download target chosen in the system program download dialog (shown in the title).
        /// </summary>
        public string TargetModuleType { get; set; }

        private void SystemSoftwareVersionSelection_Load(object sender, EventArgs e)
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            windLDRIniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            Globals.SystemUpdateInfo.SystemUpdateInfo systemProgramInfo = Globals.SystemUpdateInfo.SystemUpdateInfo.Instance;
            SuspendLayout();
            for (int i = 0; i < Modules.Length; i++)
            {
                // The CPU takes its versions from the system program list. Every other module type
                // takes them from the expansion module list for this controller.
                List<string> versions = Modules[i].Value == EnumModuleType.CPU ? systemProgramInfo.GetSystemProgramsList(PLCType) : systemProgramInfo.GetExModuleSystemProgramList(PLCType, Modules[i].Value);
                // The check box defaults to checked when the INI has no entry. Rows sit 28 pixels
                // apart, starting 12 pixels from the top.
                CheckBoxX use = new CheckBoxX { Text = Modules[i].Key, Location = new Point(12, 12 + 28 * i), Size = new Size(240, 21), Checked = windLDRIniFile.ReadValue(Section, Modules[i].Key, true) };
                ComboBoxEx version = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(260, 12 + 28 * i), Size = new Size(150, 21) };
                if (versions != null && versions.Count > 0)
                {
                    version.Items.AddRange(versions.ToArray());
                    // The saved version defaults to the last listed one. If the saved text is not
                    // in the list, IndexOf returns -1 and the last item is chosen instead. With
                    // versions A, B and C and a stale saved value, the index is 2 (C).
                    int saved = version.Items.IndexOf(windLDRIniFile.ReadValue(Section, Modules[i].Key + " Version", versions[versions.Count - 1]));
                    version.SelectedIndex = saved < 0 ? versions.Count - 1 : saved;
                }
                else
                {
                    // A module with no versions gets a disabled row, which OK then skips, so its
                    // INI entries stay untouched.
                    use.Enabled = version.Enabled = false;
                }
                useBoxes.Add(use);
                versionBoxes.Add(version);
                Controls.Add(use);
                Controls.Add(version);
            }
            // With nine modules this gives 12 + 252 = 264. The buttons go 8 pixels lower, and the
            // client height becomes 307.
            int bottom = 12 + 28 * Modules.Length;
            ButtonX btnOk = new ButtonX { Name = "btnOk", Text = resources.GetMLString("OK_0", "OK"), Location = new Point(254, bottom + 8), Size = new Size(75, 23) };
            // Cancel carries DialogResult.Cancel, so it closes the form without running any write.
            ButtonX btnCancel = new ButtonX { Name = "btnCancel", Text = resources.GetMLString("CANCEL_0", "Cancel"), Location = new Point(335, bottom + 8), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(422, bottom + 43);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            Text = resources.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_CUSTOM_0", "Custom") + (string.IsNullOrEmpty(TargetModuleType) ? string.Empty : " - " + TargetModuleType);
            ResumeLayout(false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Modules.Length; i++)
            {
                // Skipping disabled rows also keeps SelectedItem from being null, since those
                // combo boxes have no items.
                if (!useBoxes[i].Enabled)
                {
                    continue;
                }
                // The check state is stored as the text of the bool, which is "True" or "False".
                windLDRIniFile.WriteValue(Section, Modules[i].Key, useBoxes[i].Checked.ToString());
                windLDRIniFile.WriteValue(Section, Modules[i].Key + " Version", versionBoxes[i].SelectedItem.ToString());
            }
            // The OK button has no DialogResult of its own, so the result is set here, after the
            // writes.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
