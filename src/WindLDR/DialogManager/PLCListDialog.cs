/*
 * Fills a fixed-size list with the names of every non-obsolete entry from the configuration
 * manager's PLC list, then preselects the current PLC. OK, Enter or a double-click on a name
 * closes the form with DialogResult.OK. Callers then read SelectedPLCName.
 */
using System.Drawing;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The PLC list: the controller types of plclist.xml that are not obsolete, the open
    /// project's type chosen; OK hands back the chosen type's name.
    /// </summary>
    public class PLCListDialog : Form
    {
        /// <summary>
        /// With IntegralHeight off, the docked list fills its whole area instead of shrinking to a
        /// whole number of item rows.
        /// </summary>
        private readonly ListBox plcList = new ListBox() { Name = "plcList", Dock = DockStyle.Fill, IntegralHeight = false };

        public PLCListDialog()
        {
            Name = "PLCListDialog";
            Text = XMLResourceManager.Default.GetMLString("IDS_COMMAND_" + Globals.Constants.MenuButtonOptions.ConfigurePLCSelection, "PLC Selection");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 320);
            foreach (PLCListPLCInfo info in ConfigurationManager.Instance.GetPLCList().PLCInfo)
            {
                if (!info.isObsoletePLCType)
                {
                    plcList.Items.Add(info.PLCName);
                }
            }
            // If the current PLC is not among the added names, for example because it is obsolete,
            // nothing is selected and SelectedPLCName returns empty.
            plcList.SelectedItem = GlobalFunctions.CurrentPLC;
            Button ok = new Button() { Name = "btnOK", Text = "OK", Tag = "TXT=OK_0;", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button() { Name = "btnCancel", Text = "Cancel", Tag = "TXT=CANCEL_0;", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel() { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            // The list is added before the bottom panel, so the panel is docked first and the Fill
            // list takes only the space above it.
            Controls.Add(plcList);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            // A double-click on empty space selects nothing and leaves the dialog open.
            plcList.DoubleClick += (s, e) => { if (plcList.SelectedItem != null) DialogResult = DialogResult.OK; };
            // Called after every control is in place so that all of them get their strings.
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// The name of the chosen type; empty when none is chosen.
        /// </summary>
        public string SelectedPLCName
        {
            get { return plcList.SelectedItem as string ?? string.Empty; }
        }
    }
}
