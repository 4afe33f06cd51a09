/*
 * A modal fill dialog that asks for a start register number, a quantity and a 16-bit value, checks
 * them when OK is pressed, and hands them back through read-only properties. The two-argument
 * constructor fills the fields and boxes. When cells are selected, it blanks and disables the
 * number and quantity boxes, so only the value is typed in. btnOK_Click checks the boxes in order
 * and stops at the first failure. Each failure shows a localized error, focuses the box and clears
 * canClose, so FormClosing cancels the close that the OK button's DialogResult would cause. On
 * success the text is parsed into the fields, and callers read the properties once ShowDialog
 * returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
	/// <summary>
	/// Summary description for ExDataFillDialog.
	/// </summary>
	public class ExDataFillDialog : Form
	{
        private DevComponents.DotNetBar.Controls.TextBoxX txtDRNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtValue;
        private DevComponents.DotNetBar.Controls.TextBoxX txtQuantity;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.LabelX lblDRNo;
        private DevComponents.DotNetBar.LabelX lblQuantity;
        private DevComponents.DotNetBar.LabelX lblValue;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set false by a failed OK check so that FormClosing cancels the close that follows.
		/// FormClosing then sets it back to true.
		/// </summary>
		private bool canClose = true;

		#region private data members
		/// <summary>
		/// Start register, fill count and fill value the caller reads back; the constructor seeds
		/// them and btnOK_Click overwrites them only after all checks pass.
		/// </summary>
		private short startDRNo;
		private short fillQuantity;
		private ushort value;
		/// <summary>
		/// Chooses between filling selected cells, where only the value is asked for, and filling a
		/// typed-in range of registers.
		/// </summary>
		private bool cellsSelected;
		#endregion 

		/// <summary>
		/// Leaves every field at its default (0 and false), so the boxes start empty, cellsSelected
		/// is false and OK demands all three entries.
		/// </summary>
		public ExDataFillDialog()
		{
			InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);
		}

		/// <summary>
		/// Seeds a quantity of 1 and a value of 0, so an unchanged non-selection dialog reads, for
		/// example, start 100, quantity 1, value 0.
		/// </summary>
		public ExDataFillDialog(short _startDRNo, bool _cellsSelected)
		{
			InitializeComponent();

			startDRNo = _startDRNo;
			fillQuantity = 1;
			value = 0;

			cellsSelected = _cellsSelected;
			if(cellsSelected)
			{
                this.txtDRNo.Text = String.Empty;
                this.txtDRNo.Enabled = false;
                this.txtDRNo.BackColor = Color.White;
                this.lblDRNo.Enabled = false;
                this.txtQuantity.Text = String.Empty;
                this.txtQuantity.Enabled = false;
                this.txtQuantity.BackColor = Color.White;
                this.lblQuantity.Enabled = false;
                // value was just set to 0, so the box starts at 0.
                this.txtValue.Text = Value.ToString();
			}
			else
			{
                this.txtDRNo.Text = startDRNo.ToString();
                this.txtQuantity.Text = fillQuantity.ToString();
                this.txtValue.Text = Value.ToString();
			}
            MultiLanguage.Default.UpdateStrings(this);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string strMsg;
			string strErr;
            var messageManager = XMLResourceManager.Default;
			
			// Both register and quantity checks are skipped when cells are selected, since those
			// boxes are disabled and left empty.
			if(!cellsSelected && !GlobalFunctions.IsDigitString(txtDRNo.Text))
			{
                strMsg = messageManager.GetMLString("IDS_ALLOCATION_NO_IS_NOT_ASSIGNED", "Allocation number is not assigned");
                strErr = messageManager.GetMLString("IDS_Error", "Error");
				MessageBox.Show(strMsg, strErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtDRNo.Focus();
				canClose = false;
				return;
			}
			if(!cellsSelected && !GlobalFunctions.IsDigitString(txtQuantity.Text))
			{
                // The quantity failure reuses the same preset-value message key as the value
                // checks below.
                strMsg = messageManager.GetMLString("IDS_OPERANDERROR_003", "Preset value is not assigned");
                strErr = messageManager.GetMLString("IDS_Error", "Error");
				MessageBox.Show(strMsg, strErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtQuantity.Focus();
				canClose = false;
				return;
			}
			// An empty value gets its own message instead of falling into the range error.
			if(txtValue.Text.Equals(String.Empty))
			{
                strMsg = messageManager.GetMLString("IDS_OPERANDERROR_003", "Preset value is not assigned");
                strErr = messageManager.GetMLString("IDS_Error", "Error");
				MessageBox.Show(strMsg, strErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtValue.Focus();
				canClose = false;
				return; 
			}
			// IsDigitString is checked first so Convert never sees non-digits. The five-character
			// limit keeps the number inside Int32, and 70000 is rejected here rather than
			// overflowing ToUInt16 below.
			if(!(GlobalFunctions.IsDigitString(txtValue.Text) &&
				Convert.ToInt32(txtValue.Text) >= 0 &&
				Convert.ToInt32(txtValue.Text) <= 65535))
			{
				// The range message is filled with 0 and ushort.MaxValue, which is 65535.
				strMsg = string.Format(messageManager.GetMLString("IDS_DR_COUNT", "Constant out of range: Enter a constant between {0} and {1}"),
					0, ushort.MaxValue);
                strErr = messageManager.GetMLString("IDS_Error", "Error");

				MessageBox.Show(strMsg, strErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtValue.Focus();
				canClose = false;
				return; 
			}

			// With cells selected, start and quantity keep the constructor's values: the given
			// start register and a quantity of 1.
			if(!cellsSelected)
			{
				// The four-character limit on these boxes keeps a digit string at or below 9999,
				// inside short's range.
				startDRNo = Convert.ToInt16(txtDRNo.Text);
				fillQuantity = Convert.ToInt16(txtQuantity.Text);
			}
			// Parsed last, after the range check, so text such as "65535" becomes 65535 without
			// overflow.
			value =  Convert.ToUInt16(txtValue.Text);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Leaves canClose untouched, so in the normal state FormClosing lets the close through;
		/// the button's DialogResult is Cancel and the properties keep their earlier values.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void txtBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Register number and quantity allow four characters; the value box allows five.
			e.Handled = GlobalFunctions.ValidateTextboxTextLength(sender, e, 4);			
		}

		private void txtValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            // Five characters are enough for the largest allowed value, 65535.
            e.Handled = GlobalFunctions.ValidateTextboxTextLength(sender, e, 5);			
		}


		/// <summary>
		/// These return the constructor's values until OK passes every check.
		/// </summary>
		public short StartDRNo
		{
			get{return startDRNo;}
		}

		public short FillQuantity
		{
			get{return fillQuantity;}
		}

		public ushort Value
		{
			get{return value;}
		}

		private void ExDataFillDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// One failed check cancels exactly one close. Flipping the flag lets the next close
			// through, so Cancel still works after a rejected OK.
			if(!canClose)
				e.Cancel = true;

			canClose = !canClose;
		}

		private void ExDataFillDialog_Load(object sender, System.EventArgs e)
		{
			
		}

		private void txtBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Ctrl+Backspace goes to the helper; every other key keeps the default handling.
			if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
			{
				// The cast relies on this handler being attached only to the three TextBoxX boxes
				// in InitializeComponent.
				HelperFunctions.HandleKeyDownForTextBox((DevComponents.DotNetBar.Controls.TextBoxX)sender, e);
			}
		}

        #region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtDRNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtQuantity = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblDRNo = new DevComponents.DotNetBar.LabelX();
            this.lblQuantity = new DevComponents.DotNetBar.LabelX();
            this.lblValue = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // txtDRNo
            // 
            this.txtDRNo.Border.Class = "TextBoxBorder";
            this.txtDRNo.Location = new System.Drawing.Point(88, 10);
            this.txtDRNo.Name = "txtDRNo";
            this.txtDRNo.Size = new System.Drawing.Size(48, 21);
            this.txtDRNo.TabIndex = 1;
            this.txtDRNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtDRNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // txtValue
            // 
            this.txtValue.Border.Class = "TextBoxBorder";
            this.txtValue.Location = new System.Drawing.Point(88, 41);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(48, 21);
            this.txtValue.TabIndex = 3;
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // txtQuantity
            // 
            this.txtQuantity.Border.Class = "TextBoxBorder";
            this.txtQuantity.Location = new System.Drawing.Point(206, 10);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(48, 21);
            this.txtQuantity.TabIndex = 2;
            this.txtQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            this.txtQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(85, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(178, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblDRNo
            // 
            this.lblDRNo.AutoSize = true;
            this.lblDRNo.BackColor = System.Drawing.SystemColors.Control;
            this.lblDRNo.Location = new System.Drawing.Point(12, 12);
            this.lblDRNo.Name = "lblDRNo";
            this.lblDRNo.Size = new System.Drawing.Size(37, 14);
            this.lblDRNo.TabIndex = 0;
            this.lblDRNo.Tag = "TXT=DR_NO_0;";
            this.lblDRNo.Text = "DR No.";
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.BackColor = System.Drawing.SystemColors.Control;
            this.lblQuantity.Location = new System.Drawing.Point(145, 12);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(44, 14);
            this.lblQuantity.TabIndex = 2;
            this.lblQuantity.Tag = "TXT=QUANTITY_0;";
            this.lblQuantity.Text = "Quantity";
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblValue.Location = new System.Drawing.Point(12, 43);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(29, 14);
            this.lblValue.TabIndex = 4;
            this.lblValue.Tag = "TXT=VALUE_0;";
            this.lblValue.Text = "Value";
            // 
            // ExDataFillDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(273, 102);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblDRNo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtQuantity);
            this.Controls.Add(this.txtDRNo);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExDataFillDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=FILL_0;";
            this.Text = "Fill";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExDataFillDialog_FormClosing);
            this.Load += new System.EventHandler(this.ExDataFillDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        #endregion
	}
}
