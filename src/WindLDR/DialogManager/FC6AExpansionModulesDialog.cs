using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Constants;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization.ExpansionModules;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The expansion modules of an FC6A: one row per slot the controller takes without a booster,
    /// the slot's module chosen from the expansion module names of FC6AExpansionModulesName, and for
    /// an analog module a button that opens its settings (FC6AAnalogModuleConfigurationDialog). The
    /// modules are kept as their records in the function area settings, in slot order with the empty
    /// rows left out (a record keeps its settings while its module stays), and the project's module
    /// list is built again from them. Cancel puts back the settings and the list the dialog found.
    /// </summary>
    public class FC6AExpansionModulesDialog : Form
    {
        private readonly ILadder ladder;
        private readonly ITagProvider tagManager;
        private readonly FAS_FC6A fas;
        private readonly List<ComboBox> slots = new List<ComboBox>();

        public FC6AExpansionModulesDialog(ILadder ladder, ITagProvider tagManager)
        {
            this.ladder = ladder;
            this.tagManager = tagManager;
            fas = (FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings();
            byte[] settingsFound = (byte[])fas.GetFunctionAreaByteArray().Clone();
            IFC6AExpansionModulesInfo modulesFound = ladder.FC6AExpansionModulesInfo;
            XMLResourceManager resources = XMLResourceManager.Default;
            object[] names = new[] { string.Empty }.Concat(typeof(FC6AExpansionModulesName).GetFields()
                .Select(field => (string)field.GetValue(null)).Where(FC6AExpansionModulesInfo.IsExpansionModule)).ToArray();
            List<IFC6AExpansionModule> fitted = FittedModules();
            int count = ((FC6AExpansionModulesInfo)ladder.FC6AExpansionModulesInfo).GetNoOfModulesSupportedByPLCWithoutBooster(0);
            for (int i = 0; i < count; i++)
            {
                ComboBox module = new ComboBox { Name = "cmbSlot" + (i + 1), DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 12 + i * 30), Width = 150 };
                module.Items.AddRange(names);
                module.SelectedItem = i < fitted.Count ? fitted[i].FC6AExpansionModuleType : string.Empty;
                Button configure = new Button { Name = "btnConfigure" + (i + 1), Text = resources.GetMLString("CONFIGURE_0", "Configure"), Location = new Point(250, 11 + i * 30), Size = new Size(90, 23) };
                EventHandler showKind = (sender, e) => configure.Enabled = FC6AExpansionModulesInfo.IsAnalogIOModule(NameOf(module)) && !FC6AExpansionModulesInfo.IsPIDModule(NameOf(module));
                module.SelectedIndexChanged += showKind;
                showKind(null, EventArgs.Empty);
                configure.Click += (sender, e) => ConfigureAnalogModule(module);
                Controls.Add(new Label { Text = string.Format(resources.GetMLString("SLOT_N_0", "Slot {0}"), i + 1), Location = new Point(12, 15 + i * 30), AutoSize = true });
                Controls.Add(module);
                Controls.Add(configure);
                slots.Add(module);
            }
            Button ok = new Button { Name = "btnOK", Text = resources.GetMLString("OK_0", "OK"), Size = new Size(75, 23), Location = new Point(184, 20 + count * 30), DialogResult = DialogResult.OK };
            Button cancel = new Button { Name = "btnCancel", Text = resources.GetMLString("CANCEL_0", "Cancel"), Size = new Size(75, 23), Location = new Point(265, 20 + count * 30), DialogResult = DialogResult.Cancel };
            ok.Click += (sender, e) => KeepModules();
            FormClosed += (sender, e) =>
            {
                if (DialogResult != DialogResult.OK)
                {
                    Array.Copy(settingsFound, fas.GetFunctionAreaByteArray(), settingsFound.Length);
                    ladder.FC6AExpansionModulesInfo = modulesFound;
                }
            };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(352, 55 + count * 30);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = resources.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration");
        }

        private static string NameOf(ComboBox module)
        {
            return Convert.ToString(module.SelectedItem);
        }

        /// <summary>
        /// The expansion modules of the project's base line, in slot order.
        /// </summary>
        private List<IFC6AExpansionModule> FittedModules()
        {
            return ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].FindAll(FC6AExpansionModulesInfo.IsExpansionModule);
        }

        /// <summary>
        /// The chosen modules into the records 1, 2, … of the settings (the rest: no module, 0xFF)
        /// and the project's module list built again from them. A record whose module changed
        /// starts anew: its kind in byte 0 and, for a digital module, its model in byte 4.
        /// </summary>
        private void KeepModules()
        {
            List<IFC6AExpansionModule> fitted = FittedModules();
            string[] chosen = slots.Select(NameOf).Where(name => name.Length > 0).ToArray();
            for (int unit = 1; unit <= slots.Count; unit++)
            {
                string name = unit <= chosen.Length ? chosen[unit - 1] : string.Empty;
                byte[] record = fas.GetExpansionModuleDataFromFAS(unit);
                if (unit > fitted.Count || fitted[unit - 1].FC6AExpansionModuleType != name)
                {
                    record = new byte[record.Length];
                    // NO_MODULE (0xFF) is the greatest kind: the one function that knows the name gives the least.
                    record[0] = (byte)new[] { FC6AExpansionModulesInfo.GetExpansionModuleTypeForDigitalModule(name), FC6AExpansionModulesInfo.GetExpansionModuleTypeForAnalogModule(name),
                        FC6AExpansionModulesInfo.GetExpansionModuleTypeForCommunicationModule(name), FC6AExpansionModulesInfo.GetExpansionModuleTypeForSafetyRelayModule(name) }.Min();
                    record[4] = FC6AExpansionModulesInfo.IsDigitalIOModule(name) ? (byte)FC6AExpansionModulesInfo.GetDigitalModuleTypeData(name) : (byte)0;
                }
                fas.SetExpansionModuleDataToFAS(unit, record, unit, 0, name);
            }
            ladder.FC6AExpansionModulesInfo = new FC6AExpansionModuleInfoSerializer().RetriveExpansionInfoFromFASData(ladder);
        }

        /// <summary>
        /// The rows are kept, then the analog module's settings open on its record (its slot
        /// counted among the modules kept); their OK writes the record.
        /// </summary>
        private void ConfigureAnalogModule(ComboBox module)
        {
            KeepModules();
            int slot = slots.Take(slots.IndexOf(module) + 1).Count(row => NameOf(row).Length > 0);
            using (FC6AAnalogModuleConfigurationDialog dialog = new FC6AAnalogModuleConfigurationDialog(ladder, tagManager, -1,
                FC6AExpansionModulesInfo.GetAnalogModuleNameOfRemovableScrewType(NameOf(module)), NameOf(module), 0, slot, fas.GetExpansionModuleDataFromFAS(slot)))
            {
                dialog.ShowDialog(this);
            }
        }
    }
}
