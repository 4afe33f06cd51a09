using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// External memory devices page of the function area settings: the CSV format of the data
    /// log and trace files written to the memory card (separating character, decimal symbol) and
    /// their maximum file size, whose index is the one the settings store.
    /// </summary>
    public class UctrlExternalMemoryDevices : UserControl
    {
        protected ComboBoxEx cmbSeparatingCharacter;
        protected ComboBoxEx cmbDecimalSymbol;
        protected ComboBoxEx cmbMaximumFileSize;
        private int nextRowTop = 12;

        public UctrlExternalMemoryDevices()
        {
            this.cmbSeparatingCharacter = new ComboBoxEx();
            this.cmbDecimalSymbol = new ComboBoxEx();
            this.cmbMaximumFileSize = new ComboBoxEx();
            this.SuspendLayout();
            AddRow("Separating Character:", this.cmbSeparatingCharacter);
            AddRow("Decimal Symbol:", this.cmbDecimalSymbol);
            AddRow("Maximum File Size:", this.cmbMaximumFileSize);
            this.BackColor = Color.White;
            this.Name = "UctrlExternalMemoryDevices";
            this.Size = new Size(760, 560);
            this.ResumeLayout(false);

            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            FillComboBox(this.cmbSeparatingCharacter, new string[] {
                xmlResourceManager.GetMLString("SEPARATING_CHARACTER_SEMICOLON"),
                xmlResourceManager.GetMLString("SEPARATING_CHARACTER_COMMA", "Comma") });
            FillComboBox(this.cmbDecimalSymbol, new string[] {
                xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA"),
                xmlResourceManager.GetMLString("DECIMAL_SYMBOL_PERIOD") });
            // The same sizes, in the same order, as the settings' own list of file sizes.
            FillComboBox(this.cmbMaximumFileSize, new string[] {
                "10KB", "20KB", "50KB", "100KB", "200KB", "500KB", "1MB", "2MB", "3MB", "4MB", "5MB",
                "6MB", "7MB", "8MB", "9MB", "10MB", "256MB" });
        }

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
