/*
 * Loads one dialog from the LadderSettings of the print settings passed in and writes every value
 * back into that same object only when OK is clicked, so Cancel leaves it untouched. The two
 * scaling choices are CheckBoxX controls in radio-button style, and the zoom box is enabled only
 * while "Adjust to" is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Page layout of the ladder printout, opened from the print settings dialog: margins, rung
    /// numbers, continuous rungs and the scaling (fit to the rung width or a zoom factor). OK
    /// writes the values into the print settings it was given.
    /// </summary>
    public class LadderSettingsDialog : Form
    {
        private readonly IPrintSettings printSettings;
        private IntegerInput intMarginLeft;
        private IntegerInput intMarginRight;
        private IntegerInput intMarginTop;
        private IntegerInput intMarginBottom;
        private CheckBoxX chkPrintRungNumbers;
        private CheckBoxX chkPrintRungContinuously;
        private CheckBoxX rdbFitToRungWidth;
        private CheckBoxX rdbAdjustTo;
        private IntegerInput intZoomPercent;
        private ButtonX btnOk;
        private ButtonX btnCancel;

        /// <summary>
        /// Shows the ladder settings of the given print settings.
        /// </summary>
        public LadderSettingsDialog(IPrintSettings printSettings)
        {
            this.printSettings = printSettings;
            // The controls exist only after InitializeComponent runs, so it must come before the
            // loading below.
            InitializeComponent();
            ILadderSettings settings = printSettings.Printitems.LadderSettings;
            intMarginLeft.Value = settings.LadderListMarginLeft;
            intMarginRight.Value = settings.LadderListMarginRight;
            intMarginTop.Value = settings.LadderListMarginTop;
            intMarginBottom.Value = settings.LadderListMarginBottom;
            chkPrintRungNumbers.Checked = settings.PrintRungNumbers;
            chkPrintRungContinuously.Checked = settings.PrintRungContinously;
            rdbAdjustTo.Checked = settings.ScalingOptionSelected == ScalingOptions.AdjustTo;
            // Any scaling option other than AdjustTo is shown as fit to rung width.
            rdbFitToRungWidth.Checked = !rdbAdjustTo.Checked;
            // The stored factor is a fraction, so 1.5 is shown as 150. The zoom input allows 10 to
            // 400.
            intZoomPercent.Value = (int)Math.Round(settings.PrintZoomFactor * 100);
            // This is set explicitly because the CheckedChanged handler runs only when Checked
            // actually changes. If AdjustTo stays unchecked, no event fires.
            intZoomPercent.Enabled = rdbAdjustTo.Checked;
        }

        private void rdbAdjustTo_CheckedChanged(object sender, EventArgs e)
        {
            intZoomPercent.Enabled = rdbAdjustTo.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ILadderSettings settings = printSettings.Printitems.LadderSettings;
            settings.LadderListMarginLeft = intMarginLeft.Value;
            settings.LadderListMarginRight = intMarginRight.Value;
            settings.LadderListMarginTop = intMarginTop.Value;
            settings.LadderListMarginBottom = intMarginBottom.Value;
            settings.PrintRungNumbers = chkPrintRungNumbers.Checked;
            settings.PrintRungContinously = chkPrintRungContinuously.Checked;
            settings.ScalingOptionSelected = rdbAdjustTo.Checked ? ScalingOptions.AdjustTo : ScalingOptions.FitToRungWidth;
            // Float division turns 150 back into 1.5f. The zoom is written even when fit to rung
            // width is chosen, so the zoom value is kept for later.
            settings.PrintZoomFactor = intZoomPercent.Value / 100f;
            DialogResult = DialogResult.OK;
            Close();
        }

        private static IntegerInput NewInput(int x, int y, int min, int max)
        {
            // Callers pass the ranges: 0 to 100 for margins and 10 to 400 for zoom. ShowUpDown
            // adds spin arrows.
            return new IntegerInput { Location = new Point(x, y), Size = new Size(60, 21), MinValue = min, MaxValue = max, ShowUpDown = true };
        }

        private static LabelX NewLabel(string text, int x, int y)
        {
            return new LabelX { Text = text, Location = new Point(x, y), Size = new Size(90, 21) };
        }

        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            intMarginLeft = NewInput(110, 16, 0, 100);
            intMarginRight = NewInput(290, 16, 0, 100);
            intMarginTop = NewInput(110, 44, 0, 100);
            intMarginBottom = NewInput(290, 44, 0, 100);
            chkPrintRungNumbers = new CheckBoxX { Text = "Print rung numbers", Location = new Point(16, 80), Size = new Size(330, 21) };
            chkPrintRungContinuously = new CheckBoxX { Text = "Print rungs continuously", Location = new Point(16, 104), Size = new Size(330, 21) };
            rdbFitToRungWidth = new CheckBoxX { Text = "Fit to rung width", Location = new Point(16, 140), Size = new Size(200, 21), CheckBoxStyle = eCheckBoxStyle.RadioButton };
            rdbAdjustTo = new CheckBoxX { Text = "Adjust to (%)", Location = new Point(16, 164), Size = new Size(120, 21), CheckBoxStyle = eCheckBoxStyle.RadioButton };
            intZoomPercent = NewInput(140, 164, 10, 400);
            btnOk = new ButtonX { Text = resources.GetMLString("OK_0", "OK"), Location = new Point(196, 204), Size = new Size(75, 23) };
            btnCancel = new ButtonX { Text = resources.GetMLString("CANCEL_0", "Cancel"), Location = new Point(279, 204), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            rdbAdjustTo.CheckedChanged += rdbAdjustTo_CheckedChanged;
            btnOk.Click += btnOk_Click;
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                NewLabel("Left margin:", 16, 16), intMarginLeft,
                NewLabel("Right margin:", 196, 16), intMarginRight,
                NewLabel("Top margin:", 16, 44), intMarginTop,
                NewLabel("Bottom margin:", 196, 44), intMarginBottom,
                chkPrintRungNumbers, chkPrintRungContinuously, rdbFitToRungWidth, rdbAdjustTo, intZoomPercent, btnOk, btnCancel
            });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(370, 240);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Ladder Settings";
            ResumeLayout(false);
        }
    }
}
