using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Device settings page of the function area settings: how 32-bit data is stored in two data
    /// registers (lower or upper word first) and, where the controller offers it, the program
    /// capacity. The family's tab reads and writes its settings through these controls.
    /// </summary>
    public class UctrlDeviceSettings : UserControl
    {
        /// <summary>
        /// The program capacities a controller can offer.
        /// </summary>
        public enum Capacity
        {
            byte72000,
            byte384000
        }

        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private LabelX lblDataStorage;
        private LabelX lblUpperWord;
        private LabelX lblProgramCapacity;
        protected ComboBoxEx cmbDataStorage;
        protected ComboBoxEx cmbProgramCapacity;

        public UctrlDeviceSettings()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblDataStorage = new LabelX();
            this.cmbDataStorage = new ComboBoxEx();
            this.lblUpperWord = new LabelX();
            this.lblProgramCapacity = new LabelX();
            this.cmbProgramCapacity = new ComboBoxEx();
            this.SuspendLayout();
            this.lblDataStorage.Location = new Point(8, 12);
            this.lblDataStorage.Size = new Size(160, 21);
            this.lblDataStorage.Tag = "TXT=IDS_32BIT_DATA_STORAGE;";
            this.lblDataStorage.Text = "32-bit Data Storage:";
            this.cmbDataStorage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDataStorage.Location = new Point(172, 12);
            this.cmbDataStorage.Name = "cmbDataStorage";
            this.cmbDataStorage.Size = new Size(200, 21);
            this.cmbDataStorage.SelectedIndexChanged += new EventHandler(this.cmbDataStorage_SelectedIndexChanged);
            this.lblUpperWord.Location = new Point(172, 38);
            this.lblUpperWord.Size = new Size(360, 21);
            this.lblProgramCapacity.Location = new Point(8, 72);
            this.lblProgramCapacity.Size = new Size(160, 21);
            this.lblProgramCapacity.Text = "Program Capacity:";
            this.cmbProgramCapacity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProgramCapacity.Location = new Point(172, 72);
            this.cmbProgramCapacity.Name = "cmbProgramCapacity";
            this.cmbProgramCapacity.Size = new Size(200, 21);
            this.BackColor = Color.White;
            this.Controls.Add(this.lblDataStorage);
            this.Controls.Add(this.cmbDataStorage);
            this.Controls.Add(this.lblUpperWord);
            this.Controls.Add(this.lblProgramCapacity);
            this.Controls.Add(this.cmbProgramCapacity);
            this.Name = "UctrlDeviceSettings";
            this.Size = new Size(760, 560);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the storage choices: index 0 stores the lower word first, index 1 the upper word.
        /// </summary>
        public void Initialize()
        {
            FillComboBox(this.cmbDataStorage, new string[] {
                xmlResourceManager.GetMLString("IDS_FROM_LOWER_WORD"),
                xmlResourceManager.GetMLString("IDS_FROM_UPPER_WORD") });
        }

        /// <summary>
        /// For controllers whose program capacity cannot be chosen.
        /// </summary>
        protected void HideProgramCapacitySelection()
        {
            this.lblProgramCapacity.Visible = false;
            this.cmbProgramCapacity.Visible = false;
        }

        /// <summary>
        /// The two capacities the controller offers, the smaller first.
        /// </summary>
        protected void InitializeCapacity(Capacity smallCapacity, Capacity largeCapacity)
        {
            this.cmbProgramCapacity.Items.Clear();
            this.cmbProgramCapacity.Items.Add(GetCapacityText(smallCapacity));
            this.cmbProgramCapacity.Items.Add(GetCapacityText(largeCapacity));
        }

        private string GetCapacityText(Capacity capacity)
        {
            return capacity == Capacity.byte72000 ?
                xmlResourceManager.GetMLString("DEVICE_SETTING_COMBOITEM_72000_BYTES_01") :
                xmlResourceManager.GetMLString("DEVICE_SETTING_COMBOITEM_384000_BYTES_02");
        }

        private void cmbDataStorage_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblUpperWord.Text = this.cmbDataStorage.SelectedIndex == 0 ?
                xmlResourceManager.GetMLString("IDS_LOWER_WORD_IS_STORED_IN_FIRST_OPERAND") :
                xmlResourceManager.GetMLString("IDS_UPPER_WORD_IS_STORED_IN_FIRST_OPERAND");
        }

        /// <summary>
        /// The list holds these texts, the first one chosen.
        /// </summary>
        private static void FillComboBox(ComboBox comboBox, string[] items)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items);
            comboBox.SelectedIndex = 0;
        }
    }
}
