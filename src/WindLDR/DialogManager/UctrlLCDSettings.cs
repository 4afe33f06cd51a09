/*
 * Builds the LCD settings page in code and fills it with localized texts. InitializeComponent
 * places two radio-style backlight options with a seconds input, then stacks five labelled
 * drop-down lists one row apart. After that, the constructor fills each list and selects its first
 * entry. The seconds input follows the Turn off option through its changed handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// LCD settings page of the function area settings: the backlight (always on, or off after a
    /// number of seconds), the message display (character set, scroll unit and speed, blink speed)
    /// and the menu language. The lists hold the texts the LCD settings data reads and writes.
    /// </summary>
    public class UctrlLCDSettings : UserControl
    {
        private LabelX lblSeconds;
        protected CheckBoxX chkAlwaysOn;
        protected CheckBoxX chkTurnOffIn;
        protected IntegerInput intTurnOffIn;
        protected ComboBoxEx cmbMSGCharacterSet;
        protected ComboBoxEx cmbMSGScrollUnit;
        protected ComboBoxEx cmbMSGScrollSpeed;
        protected ComboBoxEx cmbMSGBlinkSpeed;
        protected ComboBoxEx cmbLCDTabOptions;
        /// <summary>
        /// Top of the next row AddRow places. InitializeComponent resets it to 76 below the
        /// backlight rows, and each row adds 27, so the five lists sit at tops 76, 103, 130, 157
        /// and 184.
        /// </summary>
        private int nextRowTop = 12;

        public UctrlLCDSettings()
        {
            InitializeComponent();
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            // The scroll speed list and the blink speed list are both filled from this one
            // six-text array, so they always offer the same choices in the same order.
            string[] speeds = {
                xmlResourceManager.GetMLString("500_MS_0"), xmlResourceManager.GetMLString("600_MS_0"),
                xmlResourceManager.GetMLString("700_MS_0"), xmlResourceManager.GetMLString("800_MS_0"),
                xmlResourceManager.GetMLString("900_MS_0"), xmlResourceManager.GetMLString("1000_MS_0") };
            // The lists exist only once InitializeComponent has run, so filling must come after
            // it; each list starts on its first text, here the first character set.
            FillComboBox(this.cmbMSGCharacterSet, new string[] {
                xmlResourceManager.GetMLString("EMAIL_CHAR_SET_EUROPEAN"), xmlResourceManager.GetMLString("CHAR_SET_JAPANESE"),
                xmlResourceManager.GetMLString("CHAR_SET_CHINESE"), xmlResourceManager.GetMLString("CHAR_SET_CYRILLIC") });
            FillComboBox(this.cmbMSGScrollUnit, new string[] {
                xmlResourceManager.GetMLString("ONE_CHARACTER_0"), xmlResourceManager.GetMLString("ONE_DOT_0") });
            FillComboBox(this.cmbMSGScrollSpeed, speeds);
            FillComboBox(this.cmbMSGBlinkSpeed, speeds);
            // Only these calls pass an English text as a second argument, unlike the other lists
            // built here.
            FillComboBox(this.cmbLCDTabOptions, new string[] {
                xmlResourceManager.GetMLString("MENU_LANGUAGE_COMB_ITEM_JP", "Japanese"),
                xmlResourceManager.GetMLString("MENU_LANGUAGE_COMB_ITEM_EN", "English"),
                xmlResourceManager.GetMLString("MENU_LANGUAGE_COMB_ITEM_CH", "Chinese") });
        }

        /// <summary>
        /// Creates and lays out the controls inside SuspendLayout and ResumeLayout. The seconds
        /// input allows 1 to 65535 and starts disabled because Always ON starts checked. nextRowTop
        /// is then moved to 76, and the AddRow calls must come in display order.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkAlwaysOn = new CheckBoxX();
            this.chkTurnOffIn = new CheckBoxX();
            this.intTurnOffIn = new IntegerInput();
            this.lblSeconds = new LabelX();
            this.cmbMSGCharacterSet = new ComboBoxEx();
            this.cmbMSGScrollUnit = new ComboBoxEx();
            this.cmbMSGScrollSpeed = new ComboBoxEx();
            this.cmbMSGBlinkSpeed = new ComboBoxEx();
            this.cmbLCDTabOptions = new ComboBoxEx();
            this.SuspendLayout();
            this.chkAlwaysOn.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.chkAlwaysOn.Location = new Point(8, 12);
            this.chkAlwaysOn.Size = new Size(160, 21);
            this.chkAlwaysOn.Text = "Always ON";
            this.chkAlwaysOn.Checked = true;
            this.chkTurnOffIn.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.chkTurnOffIn.Location = new Point(8, 38);
            this.chkTurnOffIn.Size = new Size(160, 21);
            this.chkTurnOffIn.Text = "Turn off in:";
            this.chkTurnOffIn.CheckedChanged += new EventHandler(this.chkTurnOffIn_CheckedChanged);
            this.intTurnOffIn.Location = new Point(172, 38);
            this.intTurnOffIn.Size = new Size(80, 21);
            this.intTurnOffIn.MinValue = 1;
            this.intTurnOffIn.MaxValue = 65535;
            this.intTurnOffIn.Enabled = false;
            this.lblSeconds.Location = new Point(258, 38);
            this.lblSeconds.Size = new Size(60, 21);
            this.lblSeconds.Text = "sec";
            this.Controls.Add(this.chkAlwaysOn);
            this.Controls.Add(this.chkTurnOffIn);
            this.Controls.Add(this.intTurnOffIn);
            this.Controls.Add(this.lblSeconds);
            this.nextRowTop = 76;
            AddRow("Character Set:", this.cmbMSGCharacterSet);
            AddRow("Scroll Unit:", this.cmbMSGScrollUnit);
            AddRow("Scroll Speed:", this.cmbMSGScrollSpeed);
            AddRow("Blink Speed:", this.cmbMSGBlinkSpeed);
            AddRow("Menu Language:", this.cmbLCDTabOptions);
            this.BackColor = Color.White;
            this.Name = "UctrlLCDSettings";
            this.Size = new Size(760, 560);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Puts a label at x 8 and the list at x 172 on the current row, then moves down 27.
        /// DropDownList makes the list accept only its own items, never typed text.
        /// </summary>
        private void AddRow(string labelText, ComboBoxEx comboBox)
        {
            LabelX label = new LabelX();
            label.Location = new Point(8, nextRowTop);
            label.Size = new Size(160, 21);
            label.Text = labelText;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Location = new Point(172, nextRowTop);
            comboBox.Size = new Size(200, 21);
            this.Controls.Add(label);
            this.Controls.Add(comboBox);
            nextRowTop += 27;
        }

        /// <summary>
        /// Wired in InitializeComponent, it keeps the seconds input's Enabled state equal to the
        /// Turn off check state, matching the disabled start.
        /// </summary>
        private void chkTurnOffIn_CheckedChanged(object sender, EventArgs e)
        {
            // The number of seconds counts only when the backlight turns off.
            this.intTurnOffIn.Enabled = this.chkTurnOffIn.Checked;
        }

        /// <summary>
        /// The list holds these texts, the first one chosen.
        /// </summary>
        private static void FillComboBox(ComboBox comboBox, string[] items)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items);
            // Selecting index 0 throws on an empty list, so every caller passes at least one text.
            comboBox.SelectedIndex = 0;
        }
    }
}
