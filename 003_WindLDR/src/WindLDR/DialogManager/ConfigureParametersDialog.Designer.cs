using System;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Parameters of one analog module slot of the ANST instruction: a grid with a row per channel
    /// (signal type, data type, scale, range, data and status registers), the thermistor grid of
    /// the thermistor module and the analog input error check of the current input modules. A
    /// setting chosen in the drop-down over a cell, or typed into a cell, goes straight into the
    /// slot of the module settings the dialog was given.
    /// </summary>
    public partial class ConfigureParametersDialog : Form
    {
        /// <summary>
        /// Columns of the data register allocation grid, in their order in the grid.
        /// </summary>
        private enum gridColumn
        {
            Channel = 0,
            Filter,
            SignalType,
            DataType,
            Scale,
            Min,
            Max,
            Data,
            Status
        }

        /// <summary>
        /// Columns of the thermistor grid: the two thermistor groups' type and R0, T0 and B values.
        /// </summary>
        private const int SlaveColumnR0 = 2;
        private const int SlaveColumnT0 = 3;
        private const int SlaveColumnB = 4;

        private readonly XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private readonly int moduleID;
        private ValterenAnalogModules anstModules;

        /// <summary>
        /// Cell the settings drop-down edits, on the allocation grid and on the thermistor grid,
        /// and the grid it is shown over.
        /// </summary>
        private int rowNumber = -1;
        private int columnNumber = -1;
        private int thermisterRowNumber = -1;
        private int thermisterColumnNumber = -1;
        private DataGridView comboBoxGrid;

        private DataGridViewX grdViewDRAllocation;
        private DataGridViewX grdSlave;
        private ComboBoxEx cmbSettings;
        private CheckBoxX chkAnalogInputError;
        private GroupPanel grpAnalogInputError;
        private NumericUpDown nudMinimumTolerance;
        private NumericUpDown nudMaximumTolerance;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        /// <summary>
        /// Edits the slot moduleID of anstModules; the caller keeps a copy to undo on Cancel.
        /// </summary>
        public ConfigureParametersDialog(ITagProvider tagManager, int symbolTableID, int moduleID, ref ValterenAnalogModules anstModules)
        {
            this.moduleID = moduleID;
            this.anstModules = anstModules;
            InitializeComponent();
            Text = anstModules.GetModuleTypeStr(moduleID);
            switch (anstModules.GetModuleType(moduleID))
            {
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1:
                    SetGridForL03AP1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1:
                    SetGridForJ2A1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
                    SetGridForJ4CN1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
                    SetGridForJ8C1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1:
                    SetGridForJ8AT1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1:
                    SetGridForK1A1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1:
                    SetGridForK2C1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1:
                    SetGridForK4A1();
                    break;
            }
            ValterenAnalogModule module = anstModules.GetModule(moduleID);
            chkAnalogInputError.Checked = module.GetAnalogInputErrorSettingsCheck() == 1;
            nudMinimumTolerance.Value = Math.Max(nudMinimumTolerance.Minimum, Math.Min(nudMinimumTolerance.Maximum, module.GetMinimumValueTolerance()));
            nudMaximumTolerance.Value = Math.Max(nudMaximumTolerance.Minimum, Math.Min(nudMaximumTolerance.Maximum, module.GetMaximumValueTolerance()));
            grpAnalogInputError.Enabled = chkAnalogInputError.Checked;
        }

        private void InitializeComponent()
        {
            grdViewDRAllocation = new DataGridViewX();
            grdSlave = new DataGridViewX();
            cmbSettings = new ComboBoxEx();
            chkAnalogInputError = new CheckBoxX();
            grpAnalogInputError = new GroupPanel();
            nudMinimumTolerance = new NumericUpDown();
            nudMaximumTolerance = new NumericUpDown();
            btnOK = new ButtonX();
            btnCancel = new ButtonX();
            SuspendLayout();

            string[] columns = { "colChannel", "colFilter", "colSignalType", "colDataType", "colScale", "colMin", "colMax", "colData", "colStatus" };
            string[] headers = { "Channel", "Filter", "Signal Type", "Data Type", "Scale", "Min", "Max", "Data", "Status" };
            for (int i = 0; i < columns.Length; i++)
            {
                grdViewDRAllocation.Columns.Add(columns[i], headers[i]);
            }
            SetupGrid(grdViewDRAllocation, new Point(12, 12), new Size(760, 21 * 8 + 24));
            grdViewDRAllocation.Columns["colSignalType"].Width = 130;
            grdViewDRAllocation.Columns["colDataType"].Width = 110;
            grdViewDRAllocation.CellMouseDown += grdViewDRAllocation_CellMouseDown;
            grdViewDRAllocation.CellMouseClick += grdViewDRAllocation_CellMouseClick;
            grdViewDRAllocation.CellEnter += grdViewDRAllocation_CellEnter;
            grdViewDRAllocation.CellEndEdit += grdViewDRAllocation_CellEndEdit;

            string[] slaveHeaders = { "Channel", "Type", "R0", "T0", "B" };
            foreach (string header in slaveHeaders)
            {
                grdSlave.Columns.Add("col" + header, header);
            }
            SetupGrid(grdSlave, new Point(12, 216), new Size(500, 21 * 2 + 24));
            grdSlave.CellMouseClick += grdSlave_CellMouseClick;
            grdSlave.CellEndEdit += grdSlave_CellEndEdit;
            grdSlave.Visible = false;

            cmbSettings.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSettings.Visible = false;
            cmbSettings.SelectionChangeCommitted += cmbSettings_SelectionChangeCommitted;

            chkAnalogInputError.Text = "Analog input error";
            chkAnalogInputError.Location = new Point(12, 290);
            chkAnalogInputError.Size = new Size(200, 20);
            chkAnalogInputError.CheckedChanged += chkAnalogInputError_CheckedChanged;

            grpAnalogInputError.Text = "Tolerance";
            grpAnalogInputError.Location = new Point(12, 314);
            grpAnalogInputError.Size = new Size(360, 50);
            nudMinimumTolerance.Location = new Point(10, 20);
            nudMaximumTolerance.Location = new Point(180, 20);
            foreach (NumericUpDown tolerance in new[] { nudMinimumTolerance, nudMaximumTolerance })
            {
                tolerance.Size = new Size(150, 20);
                tolerance.Minimum = 0;
                tolerance.Maximum = 32767;
                grpAnalogInputError.Controls.Add(tolerance);
            }

            btnOK.Text = "OK";
            btnOK.Location = new Point(616, 372);
            btnOK.Size = new Size(75, 23);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(697, 372);
            btnCancel.Size = new Size(75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(784, 405);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ConfigureParametersDialog";
            Controls.Add(cmbSettings);
            Controls.Add(grdViewDRAllocation);
            Controls.Add(grdSlave);
            Controls.Add(chkAnalogInputError);
            Controls.Add(grpAnalogInputError);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            ResumeLayout(false);
        }

        private static void SetupGrid(DataGridView grid, Point location, Size size)
        {
            grid.Location = location;
            grid.Size = size;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersVisible = false;
            grid.ColumnHeadersHeight = 24;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.MultiSelect = false;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
    }
}
