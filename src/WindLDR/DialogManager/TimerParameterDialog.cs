using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using CommonInterfaces;
using DialogManager.WeekTimer;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The dialog of the weekly and yearly timers (WEEK, YEAR): their devices S1, S2 and D1, the
    /// number of parameters (S3), the data register and pulse output choices, and one tab a
    /// parameter with the parameter editor of the first commit (WeekParameterControl,
    /// YearlyParameterControl). On OK the operands go to GetSymbolRef and the settings are
    /// Configuration.
    /// </summary>
    public class TimerParameterDialog : Form
    {
        private readonly XMLResourceManager resources = XMLResourceManager.Default;
        private readonly int command;
        private readonly ITagProvider tagManager;
        private readonly int symbolTableId;
        private readonly bool isWeekly;
        private readonly TextBox txtS1 = new TextBox() { Name = "txtS1" };
        private readonly TextBox txtS2 = new TextBox() { Name = "txtS2" };
        private readonly TextBox txtD1 = new TextBox() { Name = "txtD1" };
        private readonly NumericUpDown nudParameters = new NumericUpDown() { Name = "nudParameters", Minimum = 1, Maximum = byte.MaxValue };
        private readonly CheckBox chkDataRegister = new CheckBox() { Name = "chkDataRegister", AutoSize = true };
        private readonly CheckBox chkPulseOutput = new CheckBox() { Name = "chkPulseOutput", AutoSize = true };
        private readonly TabControl tabParameters = new TabControl() { Name = "tabParameters", Dock = DockStyle.Fill };
        private readonly Button btnOk = new Button() { Name = "btnOk", Text = "OK" };
        private readonly Button btnCancel = new Button() { Name = "btnCancel", DialogResult = DialogResult.Cancel };
        private WeeklyTimerConfiguration weekSettings;
        private YearlyTimerConfiguration yearSettings;

        public getSymbolReferences GetSymbolRef;

        public TimerParameterDialog(int command, ITagProvider tagManager, int symbolTableId)
        {
            this.command = command;
            this.tagManager = tagManager;
            this.symbolTableId = symbolTableId;
            isWeekly = command == CursorTypes.WEEKLYTIMER;
            Text = isWeekly ? "WEEK (Weekly Timer)" : "YEAR (Yearly Timer)";
            btnCancel.Text = resources.GetMLString("IDS_CANCEL", "Cancel");
            chkDataRegister.Text = resources.GetMLString("DATA_REGISTER_0", "Data register");
            chkPulseOutput.Text = resources.GetMLString("PULSE_OUTPUT_02", "Pulse output");
            Width = 760;
            Height = 620;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            FlowLayoutPanel operands = new FlowLayoutPanel() { Dock = DockStyle.Top, Height = 60 };
            foreach (Control control in new Control[] { new Label() { Text = "S1", AutoSize = true }, txtS1, new Label() { Text = "S2", AutoSize = true }, txtS2,
                new Label() { Text = "D1", AutoSize = true }, txtD1, new Label() { Text = "S3", AutoSize = true }, nudParameters, chkDataRegister, chkPulseOutput })
            {
                operands.Controls.Add(control);
            }
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(tabParameters);
            Controls.Add(operands);
            Controls.Add(buttons);

            btnOk.Click += btnOk_Click;
            nudParameters.ValueChanged += (s, e) => ShowParameters();
            chkPulseOutput.CheckedChanged += (s, e) => ShowPulseOutput();
        }

        /// <summary>
        /// The instruction's operands (S1, S2, S3 and D1 at 1 to 4) and a copy of its settings; a
        /// new instruction has one parameter.
        /// </summary>
        public void LoadSymbol(List<OperandStruct> operands, IRungElementConfiguration settings)
        {
            ITimerConfigurationData timer = (ITimerConfigurationData)(settings?.DeepClone() ?? (isWeekly ? (IRungElementConfiguration)new WeeklyTimerConfiguration() : new YearlyTimerConfiguration()));
            weekSettings = timer as WeeklyTimerConfiguration;
            yearSettings = timer as YearlyTimerConfiguration;
            // A file keeps the weekly parameters in order but not their index.
            weekSettings?.WeekParameterList.ForEach(parameter => parameter.PropertyIndex = weekSettings.WeekParameterList.IndexOf(parameter) + 1);
            if (operands != null && operands.Count > 4)
            {
                txtS1.Text = operands[1].AllocationNumber;
                txtS2.Text = operands[2].AllocationNumber;
                txtD1.Text = operands[4].AllocationNumber;
            }
            chkDataRegister.Checked = timer.IsDataRegisterCheck;
            chkPulseOutput.Checked = timer.IsPulseOutChecked;
            nudParameters.Value = Math.Max(1, timer.NumberOfParameterTabs);
            ShowParameters();
        }

        /// <summary>
        /// The settings as edited (on OK).
        /// </summary>
        public IRungElementConfiguration Configuration
        {
            get { return (IRungElementConfiguration)weekSettings ?? yearSettings; }
        }

        /// <summary>
        /// One tab a parameter (as many as S3), each with its editor; parameters beyond S3 are dropped.
        /// </summary>
        private void ShowParameters()
        {
            if (weekSettings == null && yearSettings == null)
            {
                return;
            }
            int count = (int)nudParameters.Value;
            weekSettings?.WeekParameterList.RemoveAll(parameter => parameter.PropertyIndex > count);
            yearSettings?.GetParameterData().RemoveRange(Math.Min(count, yearSettings.GetParameterData().Count), Math.Max(0, yearSettings.GetParameterData().Count - count));
            while (tabParameters.TabPages.Count > count)
            {
                tabParameters.TabPages.RemoveAt(tabParameters.TabPages.Count - 1);
            }
            while (tabParameters.TabPages.Count < count)
            {
                int index = tabParameters.TabPages.Count + 1;
                TabPage page = new TabPage(string.Format(resources.GetMLString("PARAMETER_TABS_01", "Parameter {0}"), index));
                page.Controls.Add(isWeekly ? WeekEditor(index) : YearEditor(index));
                tabParameters.TabPages.Add(page);
            }
        }

        /// <summary>
        /// The OFF settings follow the pulse output choice (a pulse has no OFF time of its own): the
        /// editors' IsPulseOutputChecked enables them.
        /// </summary>
        private void ShowPulseOutput()
        {
            foreach (TabPage page in tabParameters.TabPages)
            {
                if (page.Controls[0] is WeekParameterControl week)
                {
                    week.IsPulseOutputChecked = !chkPulseOutput.Checked;
                }
                else if (page.Controls[0] is YearlyParameterControl year)
                {
                    year.IsPulseOutputChecked = !chkPulseOutput.Checked;
                    year.LoadParameterSetting(yearSettings.GetParameterData()[tabParameters.TabPages.IndexOf(page)]);
                }
            }
        }

        private Control WeekEditor(int index)
        {
            List<WeeklyParameter> parameters = weekSettings.WeekParameterList;
            WeeklyParameter data = parameters.Find(parameter => parameter.PropertyIndex == index);
            if (data == null)
            {
                data = new WeeklyParameter() { ParameterName = "P" + index, PropertyIndex = index };
                parameters.Add(data);
            }
            // The editor finds its entry by name and index in the list it is given.
            WeekParameterControl editor = new WeekParameterControl(data, weekSettings, !chkPulseOutput.Checked) { PropertyIndex = index, Dock = DockStyle.Fill };
            editor.WeekParameterListData = parameters;
            return editor;
        }

        private Control YearEditor(int index)
        {
            List<YearParameters> parameters = yearSettings.GetParameterData();
            if (parameters.Count < index)
            {
                parameters.Add(new YearParameters());
            }
            YearlyParameterControl editor = new YearlyParameterControl(parameters[index - 1]) { Dock = DockStyle.Fill, IsPulseOutputChecked = !chkPulseOutput.Checked };
            editor.DelUpdatePreviewSetting = () => { };
            editor.LoadParameterSetting(parameters[index - 1]);
            return editor;
        }

        /// <summary>
        /// D1, and with the data register chosen S1 and S2, must be devices of the instruction's
        /// ranges; then the operands go back and the dialog closes.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableId);
            string[] devices = new[] { txtS1, txtS2, txtD1 }.Select(box => Device(symbolTable, box.Text)).ToArray();
            TextBox[] required = chkDataRegister.Checked ? new[] { txtS1, txtS2, txtD1 } : new[] { txtD1 };
            if (!HelperFunctions.CheckForBlankOperand(required))
            {
                return;
            }
            // Numbered as Convert checks them: S1 1, S2 2, D1 4 (3 beside the data register).
            TagOperand[] tags = { new TagOperand(1, devices[0], false, -1), new TagOperand(2, devices[1], false, -1), new TagOperand(chkDataRegister.Checked ? 3 : 4, devices[2], false, -1) };
            if (!HelperFunctions.ValidateOperands(Text.Split(' ')[0], command.ToString(), EnumDataTypes.NoDataType, chkDataRegister.Checked ? tags : new[] { tags[2] }))
            {
                return;
            }
            ITimerConfigurationData timer = (ITimerConfigurationData)Configuration;
            timer.IsDataRegisterCheck = chkDataRegister.Checked;
            timer.IsPulseOutChecked = chkPulseOutput.Checked;
            weekSettings?.WeekParameterList.Sort((first, second) => first.PropertyIndex.CompareTo(second.PropertyIndex));

            List<OperandStruct> operands = new List<OperandStruct>() { new OperandStruct() };
            operands.AddRange(devices.Take(2).Select(device => Operand(symbolTable, device)));
            operands.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, symbolTable.CheckAndAdd(nudParameters.Value.ToString())));
            operands.Add(Operand(symbolTable, devices[2]));
            GetSymbolRef?.Invoke(operands, command, EnumDataTypes.NoDataType);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The device of a tag name or of a device address typed (X0 as I0000).
        /// </summary>
        private static string Device(ISymbolTable symbolTable, string text)
        {
            string device = string.IsNullOrWhiteSpace(text) ? string.Empty : symbolTable.GetAllocationNumber(text.Trim());
            return string.IsNullOrEmpty(device) && !string.IsNullOrWhiteSpace(text) ? text.Trim().ToUpperInvariant().ConvertStringIntoAllocationNumberFormat() : device;
        }

        /// <summary>
        /// A device registered in the symbol table, as the views draw it; an empty one stays empty.
        /// </summary>
        private static OperandStruct Operand(ISymbolTable symbolTable, string device)
        {
            return device.Length == 0 ? new OperandStruct() : new OperandStruct(EnumOperandFieldType.Variable, false, symbolTable.CheckAndAdd(device));
        }
    }
}
