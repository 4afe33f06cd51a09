/*
 * Builds a dialog with one check box for each entry of Kinds, thirteen in all. The constructor
 * fills the boxes from the tag name print settings of the given print settings, and OK copies them
 * back into that same settings object. A box is tied to its setting only by its position. The
 * order of Kinds, of the constructor's values array and of the assignments in btnOk_Click must
 * therefore match index for index. Cancel closes the dialog without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Chooses the device kinds whose tag names are printed (inputs, outputs, relays, timers,
    /// counters, data registers ...). OK writes the choice into the print settings it was given.
    /// </summary>
    public class TagNamePrintSettingsDialog : Form
    {
        private readonly IPrintSettings printSettings;
        private CheckBoxX[] checkBoxes;
        private ButtonX btnOk;
        private ButtonX btnCancel;

        /// <summary>
        /// These are the check box captions. Entry i belongs to the setting at index i in the
        /// constructor and in btnOk_Click, so adding or moving an entry here means doing the same
        /// in both places.
        /// </summary>
        private static readonly string[] Kinds =
        {
            "Input", "Output", "Link register", "Internal relay", "Shift register", "Timer contact", "Timer preset",
            "Timer current", "Counter contact", "Counter preset", "Counter current", "Data register", "Undefined"
        };

        /// <summary>
        /// Shows the tag name choices of the given print settings; openedFromPrintSettings is true
        /// when the print settings dialog opens it.
        /// </summary>
        public TagNamePrintSettingsDialog(IPrintSettings printSettings, bool openedFromPrintSettings)
        {
            this.printSettings = printSettings;
            InitializeComponent();
            ITagNamePrintSettings settings = printSettings.Printitems.TagNamePrintSettings;
            bool[] values =
            {
                settings.Input, settings.Output, settings.LinkRegister, settings.InternalRelay, settings.ShiftRegister,
                settings.TimerContact, settings.TimerPreset, settings.TimerCurrent, settings.CounterContact,
                settings.CounterPreset, settings.CounterCurrent, settings.DataRegister, settings.Undefined
            };
            // The loop runs over the 13 values. It relies on checkBoxes having been sized from
            // Kinds with the same count.
            for (int i = 0; i < values.Length; i++)
            {
                checkBoxes[i].Checked = values[i];
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The handler writes straight into the settings object held by the print settings, so
            // the choice takes effect with no further call. Cancel never reaches this code.
            ITagNamePrintSettings settings = printSettings.Printitems.TagNamePrintSettings;
            settings.Input = checkBoxes[0].Checked;
            settings.Output = checkBoxes[1].Checked;
            settings.LinkRegister = checkBoxes[2].Checked;
            settings.InternalRelay = checkBoxes[3].Checked;
            settings.ShiftRegister = checkBoxes[4].Checked;
            settings.TimerContact = checkBoxes[5].Checked;
            settings.TimerPreset = checkBoxes[6].Checked;
            settings.TimerCurrent = checkBoxes[7].Checked;
            settings.CounterContact = checkBoxes[8].Checked;
            settings.CounterPreset = checkBoxes[9].Checked;
            settings.CounterCurrent = checkBoxes[10].Checked;
            settings.DataRegister = checkBoxes[11].Checked;
            settings.Undefined = checkBoxes[12].Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Check boxes are laid out in two columns 170 pixels apart, with rows 24 pixels apart.
        /// Entry 5 lands at (186, 64). The last entry, 12, lands at (16, 160), just above the
        /// buttons at y 196.
        /// </summary>
        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            SuspendLayout();
            checkBoxes = new CheckBoxX[Kinds.Length];
            for (int i = 0; i < Kinds.Length; i++)
            {
                checkBoxes[i] = new CheckBoxX { Text = Kinds[i], Location = new Point(16 + (i % 2) * 170, 16 + (i / 2) * 24), Size = new Size(165, 21) };
                Controls.Add(checkBoxes[i]);
            }
            btnOk = new ButtonX { Text = resources.GetMLString("OK_0", "OK"), Location = new Point(190, 196), Size = new Size(75, 23) };
            btnCancel = new ButtonX { Text = resources.GetMLString("CANCEL_0", "Cancel"), Location = new Point(273, 196), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(364, 232);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Tag Name Print Settings";
            ResumeLayout(false);
        }
    }
}
