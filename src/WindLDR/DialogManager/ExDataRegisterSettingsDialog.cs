/*
 * Shows and edits the two preset ranges of expansion data registers that belong to the program
 * held by the editor. The constructor takes the editor's settings object, or creates one, and
 * keeps working references to its register arrays. Load gathers each range's controls and calls
 * SetupDialog to copy the settings into them. The Edit, Copy and File Read buttons change only the
 * working arrays and the controls until OK. OK validates both ranges, writes the controls and any
 * changed arrays back into the settings object and assigns it, or null when neither range is used,
 * to the editor. File Write validates the same way but builds a new settings object and writes it
 * to an .exd file instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;

using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    public partial class ExDataRegisterSettingsDialog : Form
    {
        /// <summary>
        /// Every control that belongs to preset range 1. Its checkbox handler enables or disables
        /// all of them together. Filled in Load, so it is empty until the form has loaded.
        /// </summary>
        private readonly List<Control> listPresetRange1Controls = new List<Control>();
        /// <summary>
        /// Every control that belongs to preset range 2, filled in Load and used in the same way as
        /// the range 1 list.
        /// </summary>
        private readonly List<Control> listPresetRange2Controls = new List<Control>();

        /// <summary>
        /// Read and flipped by FormClosing on each closing attempt. btnOK_Click sets it false when
        /// validation fails so that the OK button's closing attempt is refused. btnCancel_Click
        /// sets it true so that closing through Cancel goes ahead.
        /// </summary>
        private bool canClose = true;

        /// <summary>
        /// The editor whose ExDataRegisterSettings this dialog reads and replaces.
        /// ValidateRelayValue also asks its PLC for the relay number limit. Only the parameterized
        /// constructor sets it.
        /// </summary>
        private global::CommonInterfaces.IProgramEditor ladder;

        /// <summary>
        /// The settings object the controls are loaded from and that OK writes into. File Read
        /// replaces it, and OK can set it to null when neither range is used.
        /// </summary>
        private IExpansionDataRegisterSettings exDataRegisterSettings;

        /// <summary>
        /// Working register arrays for range 1. The Edit dialog, the copy buttons and File Read
        /// replace them. They reach the settings object only when isExDataRegistersRange1Changed is
        /// true.
        /// </summary>
        private ushort[] tempArrExDataRegistersRange1;
        private ushort[] tempArrExDataRegistersRange2;

        /// <summary>
        /// Working display arrays for range 1. The code always moves them together with
        /// tempArrExDataRegistersRange1 and indexes them in step with it.
        /// </summary>
        private ushort[] tempArrDisplayExDataRegistersRange1;
        private ushort[] tempArrDisplayExDataRegistersRange2;

		/// <summary>
		/// Set after Edit or Copy Range 2 to 1 gives range 1 new arrays, and cleared by File Read.
		/// When true, OK and File Write take range 1's registers from the working arrays. Otherwise
		/// they keep or copy the settings object's own arrays.
		/// </summary>
		private bool isExDataRegistersRange1Changed = false;
		private bool isExDataRegistersRange2Changed = false;

        /// <summary>
        /// Largest quantity a range may hold. CheckDataForPresetRange1 and CheckDataForPresetRange2
        /// reject 0, negative numbers and anything above this.
        /// </summary>
        private const int MAX_QUANTITY = 6000;
        /// <summary>
        /// Lowest allowed DR number. ResetDataForPresetRange1 and ResetDataForPresetRange2 also use
        /// it as the default start of an unused range.
        /// </summary>
        private const int DR_NO_FIRST = 2000;
        /// <summary>
        /// The first register plus the quantity may not exceed this. For example, DR 7000 with
        /// quantity 1000 gives 8000 and passes, while DR 7500 with quantity 600 gives 8100 and
        /// fails.
        /// </summary>
        private const int DR_NO_LAST = 8000;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ExDataRegisterSettingsDialog()
        {
            // Designer-only path. No editor or settings object is set here, so ladder and
            // exDataRegisterSettings stay null.
            InitializeComponent();
            // Runs after InitializeComponent because it works on the controls that call creates.
            MultiLanguage.Default.UpdateStrings(this);
        }

        #region Constructors

        /// <summary>
        /// This dialog is opened from:
        /// Main dialog
        /// </summary>
        /// <param name="ladderObject">Current ladder</param>
        public ExDataRegisterSettingsDialog(global::CommonInterfaces.IProgramEditor ladderObject)
        {
            InitializeComponent();

            ladder = ladderObject;

            // The editor has no settings yet, so a fresh object is used. The working arrays start
            // with one element, so the Copy buttons and File Write always have arrays to read.
            if (ladder.ExDataRegisterSettings == null)
            {
                exDataRegisterSettings = new ExpansionDataRegisterSettings();
                tempArrExDataRegistersRange1 = new ushort[1];
                tempArrExDataRegistersRange2 = new ushort[1];
                tempArrDisplayExDataRegistersRange1 = new ushort[1];
                tempArrDisplayExDataRegistersRange2 = new ushort[1];
            }
            else
            {
                exDataRegisterSettings = ladder.ExDataRegisterSettings;
                // These assignments share the settings object's arrays; they do not copy them.
                // When Edit or Copy later replaces a working array, the field is pointed at a
                // different array.
                tempArrExDataRegistersRange1 = exDataRegisterSettings.ArrExDataRegistersRange1;
                tempArrExDataRegistersRange2 = exDataRegisterSettings.ArrExDataRegistersRange2;
                tempArrDisplayExDataRegistersRange1 = exDataRegisterSettings.ArrDisplayExDataRegistersRange1;
                tempArrDisplayExDataRegistersRange2 = exDataRegisterSettings.ArrDisplayExDataRegistersRange2;
            }
            // Localized strings are applied last, once every control exists.
            MultiLanguage.Default.UpdateStrings(this);
        }

        #endregion Constructors

        #region "Event Handlers"

        /// <summary>
        /// Collect the controls of each preset range and show the current settings
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void ExDataRegisterSettingsDialog_Load(object sender, EventArgs e)
        {
            // Clearing first keeps each list from holding duplicate controls if Load runs more
            // than once.
            listPresetRange1Controls.Clear();
            listPresetRange1Controls.Add(lblDRNo1);
            listPresetRange1Controls.Add(txtDRNoPresetRange1);
            listPresetRange1Controls.Add(lblQuantity1);
            listPresetRange1Controls.Add(txtQuantityPresetRange1);
            listPresetRange1Controls.Add(chkUseInitializingRelayPresetRange1);
            listPresetRange1Controls.Add(lblMIRelay1);
            listPresetRange1Controls.Add(txtInitializingRelayPresetRange1);
            listPresetRange1Controls.Add(chkUseBackupRelayPresetRange1);
            listPresetRange1Controls.Add(lblMBRelay1);
            listPresetRange1Controls.Add(txtBackupRelayPresetRange1);
            listPresetRange1Controls.Add(btnEditPresetRange1);

            listPresetRange2Controls.Clear();
            listPresetRange2Controls.Add(lblDRNo2);
            listPresetRange2Controls.Add(txtDRNoPresetRange2);
            listPresetRange2Controls.Add(lblQuantity2);
            listPresetRange2Controls.Add(txtQuantityPresetRange2);
            listPresetRange2Controls.Add(chkUseInitializingRelayPresetRange2);
            listPresetRange2Controls.Add(lblMIRelay2);
            listPresetRange2Controls.Add(txtInitializingRelayPresetRange2);
            listPresetRange2Controls.Add(chkUseBackupRelayPresetRange2);
            listPresetRange2Controls.Add(lblMBRelay2);
            listPresetRange2Controls.Add(txtBackupRelayPresetRange2);
            listPresetRange2Controls.Add(btnEditPresetRange2);

            // SetupDialog must run after both lists are filled, because it calls the checkbox
            // handlers that walk them.
            SetupDialog();
        }

        /// <summary>
        /// When OK button is pressed and values are not verified, canClose is set false. 
        /// By doing so, the dialog stays open even though OK button is pressed.
        /// canClose is toggled on every closing attempt so that the next one is allowed again.
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void ExDataRegisterSettingsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A refused attempt cancels the close. The flip below then sets canClose back to true,
            // so the next attempt is allowed. An allowed attempt leaves canClose false afterwards.
            if (!canClose)
            {
                e.Cancel = true;
            }
            canClose = !canClose;
        }

        /// <summary>
        /// Allow the dialog to close when Cancel button is pressed
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Runs before the Cancel button's DialogResult closes the form, so FormClosing sees
            // true and lets the dialog close.
            canClose = true;
        }

        /// <summary>
        /// Use or do not use preset range for Data Registers 1
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void chkUsePresetRange1_CheckedChanged(object sender, EventArgs e)
        {
            // Enables or disables every range 1 control together. SetupDialog also calls this with
            // null arguments; that works because sender and e are never read.
            foreach (Control control in listPresetRange1Controls)
            {
                control.Enabled = chkUsePresetRange1.Checked;
                if (control.GetType() == typeof(TextBox))
                {
                    control.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Use or do not use preset range for Data Registers 2
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
		private void chkUsePresetRange2_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the range 1 handler, applied to the range 2 list.
            foreach (Control control in listPresetRange2Controls)
            {
                control.Enabled = chkUsePresetRange2.Checked;
                if (control.GetType() == typeof(TextBox))
                {
                    control.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Show Initializing Relay and its help label when checked
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void chkUseInitializingRelayPresetRange1_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the initializing relay text box and its label together. Hidden values
            // are still kept, and validation skips them while the box is unchecked.
            lblMIRelay1.Visible = chkUseInitializingRelayPresetRange1.Checked;
            txtInitializingRelayPresetRange1.Visible = chkUseInitializingRelayPresetRange1.Checked;
        }

        /// <summary>
        /// Show Backup Relay and its help label when checked
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void chkUseBackupRelayPresetRange1_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the initializing relay handler, for the backup relay text box and its label.
            lblMBRelay1.Visible = chkUseBackupRelayPresetRange1.Checked;
            txtBackupRelayPresetRange1.Visible = chkUseBackupRelayPresetRange1.Checked;
        }

        /// <summary>
        /// Show Initializing Relay and its help label when checked
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void chkUseInitializingRelayPresetRange2_CheckedChanged(object sender, EventArgs e)
        {
            lblMIRelay2.Visible = chkUseInitializingRelayPresetRange2.Checked;
            txtInitializingRelayPresetRange2.Visible = chkUseInitializingRelayPresetRange2.Checked;
        }

        /// <summary>
        /// Show Backup Relay and its help label when checked
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void chkUseBackupRelayPresetRange2_CheckedChanged(object sender, EventArgs e)
        {
            lblMBRelay2.Visible = chkUseBackupRelayPresetRange2.Checked;
            txtBackupRelayPresetRange2.Visible = chkUseBackupRelayPresetRange2.Checked;
        }

        /// <summary>
        /// Allow textbox edit only for numbers
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void textbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The helper's result becomes Handled. A true result stops the key from reaching the
            // box, which limits the box to the 4 passed here.
            e.Handled = GlobalFunctions.ValidateTextboxTextLength(sender, e, 4);
        }

        /// <summary>
        /// Delete string from the beginning by ctrl-[backspace]  
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        // Suppressing SonarQube analysis as warning is due to inheritance
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object", Justification = "Parameter needed to inherit")]
        private void textbox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Backspace is handled here; every other key reaches the text box normally.
            if ((e.KeyCode == Keys.Back) && (e.Modifiers == Keys.Control))
            {
                // The cast works because the designer wires this handler only to TextBoxX
                // controls.
                HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e);
            }
        }

        /// <summary>
        /// Copy content of Range 1 to Range 2
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void btnCopyRange1To2_Click(object sender, EventArgs e)
        {
            try
            {
                // Allocates new arrays and copies the values into them, so range 2 does not share
                // arrays with range 1.
                tempArrExDataRegistersRange2 = new ushort[tempArrExDataRegistersRange1.Length];
                tempArrDisplayExDataRegistersRange2 = new ushort[tempArrDisplayExDataRegistersRange1.Length];
                tempArrExDataRegistersRange1.CopyTo(tempArrExDataRegistersRange2, 0);
                tempArrDisplayExDataRegistersRange1.CopyTo(tempArrDisplayExDataRegistersRange2, 0);

                // Marks range 2 so OK and File Write use the copied arrays rather than the
                // settings object's old range 2 arrays.
                isExDataRegistersRange2Changed = true;

                // Setting Checked raises CheckedChanged when the value changes, so range 2's
                // enabled state and relay visibility follow the copied values.
                chkUsePresetRange2.Checked = chkUsePresetRange1.Checked;
                txtDRNoPresetRange2.Text = txtDRNoPresetRange1.Text;
                txtQuantityPresetRange2.Text = txtQuantityPresetRange1.Text;

                chkUseInitializingRelayPresetRange2.Checked = chkUseInitializingRelayPresetRange1.Checked;
                txtInitializingRelayPresetRange2.Text = txtInitializingRelayPresetRange1.Text;

                chkUseBackupRelayPresetRange2.Checked = chkUseBackupRelayPresetRange1.Checked;
                txtBackupRelayPresetRange2.Text = txtBackupRelayPresetRange1.Text;
            }
            catch (Exception ex)
            {
                // Any failure during the copy is shown as a plain message, and the dialog stays
                // open.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copy content of Range 2 to Range 1
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void btnCopyRange2To1_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirror of Copy Range 1 to 2. New arrays keep the two ranges independent.
                tempArrExDataRegistersRange1 = new ushort[tempArrExDataRegistersRange2.Length];
                tempArrDisplayExDataRegistersRange1 = new ushort[tempArrDisplayExDataRegistersRange2.Length];
                tempArrExDataRegistersRange2.CopyTo(tempArrExDataRegistersRange1, 0);
                tempArrDisplayExDataRegistersRange2.CopyTo(tempArrDisplayExDataRegistersRange1, 0);

                // Marks range 1 so OK and File Write use the copied arrays.
                isExDataRegistersRange1Changed = true;
                
                chkUsePresetRange1.Checked = chkUsePresetRange2.Checked;
                txtDRNoPresetRange1.Text = txtDRNoPresetRange2.Text;
                txtQuantityPresetRange1.Text = txtQuantityPresetRange2.Text;

                chkUseInitializingRelayPresetRange1.Checked = chkUseInitializingRelayPresetRange2.Checked;
                txtInitializingRelayPresetRange1.Text = txtInitializingRelayPresetRange2.Text;

                chkUseBackupRelayPresetRange1.Checked = chkUseBackupRelayPresetRange2.Checked;
                txtBackupRelayPresetRange1.Text = txtBackupRelayPresetRange2.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads the settings from a selected file and shows them in the dialog
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void btnFileRead_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the error message can name the file. If the failure
            // comes before a file is chosen it is still null, and string.Format prints it as
            // empty.
            var selectedFile = (string)null;
            var xmlResource = XMLResourceManager.Default;
            try
            {
                var openFileDialog = new OpenFileDialog()
                {
                    Filter = "Ex. Register Settings (*.exd)|*.exd",
                    RestoreDirectory = true
                };

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    selectedFile = openFileDialog.FileName;

                    var exdataRegisterEXD = new ExDataRegisterEXDSerializer();
                    // The settings read from the file replace the field completely, so OK later
                    // stores this object in the editor.
                    exDataRegisterSettings = exdataRegisterEXD.ReadExDataRegSettingsFromEXDFile(selectedFile);
                    tempArrExDataRegistersRange1 = exDataRegisterSettings.ArrExDataRegistersRange1;
                    tempArrExDataRegistersRange2 = exDataRegisterSettings.ArrExDataRegistersRange2;
                    tempArrDisplayExDataRegistersRange1 = exDataRegisterSettings.ArrDisplayExDataRegistersRange1;
                    tempArrDisplayExDataRegistersRange2 = exDataRegisterSettings.ArrDisplayExDataRegistersRange2;
                    // The working arrays now match the loaded object, so they count as unchanged
                    // until Edit or Copy replaces them.
                    isExDataRegistersRange1Changed = false;
                    isExDataRegistersRange2Changed = false;

                    // Refreshes every control and handler state from the loaded settings.
                    SetupDialog();
                }
            }
            catch
            {
                var message = string.Format(xmlResource.GetMLString("ERROR_READING_FILE", "Error reading file '{0}'"), selectedFile);
                var caption = xmlResource.GetMLString("IDS_Error", "Error");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Show FRSave dialog to get file path and create a new file.
        /// If the file name already exists, show msgbox to check if it is ok to overwrite.
        /// Write settings data to the specified file.
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
		private void btnFileWrite_Click(object sender, EventArgs e)
		{
			// This local hides the field. Everything assigned below goes into a new object, and
			// the field is reached only as this.exDataRegisterSettings. If neither range is
			// checked, this default object is written unchanged.
			IExpansionDataRegisterSettings exDataRegisterSettings = new ExpansionDataRegisterSettings();

			var xmlResource = XMLResourceManager.Default;

			// If sender is not null, then the caller button is "Save"
			try
			{
				if (chkUsePresetRange1.Checked || chkUsePresetRange2.Checked)
				{
					exDataRegisterSettings.UsePresetRange1 = chkUsePresetRange1.Checked;
					exDataRegisterSettings.UsePresetRange2 = chkUsePresetRange2.Checked;

					if (chkUsePresetRange1.Checked)
					{
						// An invalid range 1 shows its own error in CheckDataForPresetRange1 and
						// stops the write before any file dialog opens.
						if (CheckDataForPresetRange1() == false)
						{
							return;
						}

						// The texts passed CheckDataForPresetRange1 just above, so they convert
						// without error.
						exDataRegisterSettings.DrNoRange1 = Convert.ToInt16(txtDRNoPresetRange1.Text);
						exDataRegisterSettings.QuantityRange1 = Convert.ToInt16(txtQuantityPresetRange1.Text);

						exDataRegisterSettings.UseInitializingRelayRange1 = chkUseInitializingRelayPresetRange1.Checked;
						exDataRegisterSettings.UseBackupRelayRange1 = chkUseBackupRelayPresetRange1.Checked;
						if (exDataRegisterSettings.UseInitializingRelayRange1 == true)
						{
							exDataRegisterSettings.InitializingRelayRange1 = Convert.ToInt16(txtInitializingRelayPresetRange1.Text);
						}
						else
						{
							// -1 marks an unused relay. SetupDialog shows it as "0" when the file
							// is read back.
							exDataRegisterSettings.InitializingRelayRange1 = -1;
						}

						if (exDataRegisterSettings.UseBackupRelayRange1 == true)
						{
							exDataRegisterSettings.BackupRelayRange1 = Convert.ToInt16(txtBackupRelayPresetRange1.Text);
						}
						else
						{
							exDataRegisterSettings.BackupRelayRange1 = -1;
						}

						if (this.exDataRegisterSettings == null)
						{
							// Without a field settings object there are no earlier values to copy,
							// so range 1 keeps whatever the initialization produced.
							exDataRegisterSettings.InitializeExDataRegisterRange1(exDataRegisterSettings.QuantityRange1);
						}
						else
						{
							exDataRegisterSettings.InitializeExDataRegisterRange1(exDataRegisterSettings.QuantityRange1);
							// Values come from the working arrays if range 1 was edited or copied,
							// and otherwise from the field's own arrays.
							var sourceRegisters = isExDataRegistersRange1Changed ? tempArrExDataRegistersRange1 : this.exDataRegisterSettings.ArrExDataRegistersRange1;
							var sourceDisplay = isExDataRegistersRange1Changed ? tempArrDisplayExDataRegistersRange1 : this.exDataRegisterSettings.ArrDisplayExDataRegistersRange1;
							// Copies one entry per register in the typed quantity. Entries past
							// the end of the source are zero-filled. For example, quantity 5 with
							// a 3-element source copies indices 0 to 2 and sets 3 and 4 to 0.
							for (var i = 0; i < exDataRegisterSettings.QuantityRange1; i++)
							{
								if (i >= sourceRegisters.Length)
								{
									exDataRegisterSettings.ArrExDataRegistersRange1[i] = 0;
									exDataRegisterSettings.ArrDisplayExDataRegistersRange1[i] = 0;
								}
								else
								{
									exDataRegisterSettings.ArrExDataRegistersRange1[i] = sourceRegisters[i];
									exDataRegisterSettings.ArrDisplayExDataRegistersRange1[i] = sourceDisplay[i];
								}
							}
						}
					}

					if (chkUsePresetRange2.Checked)
					{
						// Range 2 is validated only after range 1 has been filled. A range 2 error
						// still returns before anything is written.
						if (CheckDataForPresetRange2() == false)
						{
							return;
						}

						exDataRegisterSettings.DrNoRange2 = Convert.ToInt16(txtDRNoPresetRange2.Text);
						exDataRegisterSettings.QuantityRange2 = Convert.ToInt16(txtQuantityPresetRange2.Text);

						exDataRegisterSettings.UseInitializingRelayRange2 = chkUseInitializingRelayPresetRange2.Checked;
						exDataRegisterSettings.UseBackupRelayRange2 = chkUseBackupRelayPresetRange2.Checked;
						if (exDataRegisterSettings.UseInitializingRelayRange2 == true)
						{
							exDataRegisterSettings.InitializingRelayRange2 = Convert.ToInt16(txtInitializingRelayPresetRange2.Text);
						}
						else
						{
							// -1 marks the relay as unused, as for range 1.
							exDataRegisterSettings.InitializingRelayRange2 = -1;
						}

						if (exDataRegisterSettings.UseBackupRelayRange2 == true)
						{
							exDataRegisterSettings.BackupRelayRange2 = Convert.ToInt16(txtBackupRelayPresetRange2.Text);
						}
						else
						{
							exDataRegisterSettings.BackupRelayRange2 = -1;
						}

						if (this.exDataRegisterSettings == null)
						{
							// No field object to copy from, so range 2 keeps its initialized
							// arrays.
							exDataRegisterSettings.InitializeExDataRegisterRange2(exDataRegisterSettings.QuantityRange2);
						}
						else
						{
							exDataRegisterSettings.InitializeExDataRegisterRange2(exDataRegisterSettings.QuantityRange2);
							// Same source choice as range 1: working arrays when range 2 changed,
							// otherwise the field's arrays.
							var sourceRegisters = isExDataRegistersRange2Changed ? tempArrExDataRegistersRange2 : this.exDataRegisterSettings.ArrExDataRegistersRange2;
							var sourceDisplay = isExDataRegistersRange2Changed ? tempArrDisplayExDataRegistersRange2 : this.exDataRegisterSettings.ArrDisplayExDataRegistersRange2;
							// Same zero-padded copy as range 1, limited to QuantityRange2 entries.
							for (var i = 0; i < exDataRegisterSettings.QuantityRange2; i++)
							{
								if (i >= sourceRegisters.Length)
								{
									exDataRegisterSettings.ArrExDataRegistersRange2[i] = 0;
									exDataRegisterSettings.ArrDisplayExDataRegistersRange2[i] = 0;
								}
								else
								{
									exDataRegisterSettings.ArrExDataRegistersRange2[i] = sourceRegisters[i];
									exDataRegisterSettings.ArrDisplayExDataRegistersRange2[i] = sourceDisplay[i];
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure while building the settings stops the write before the file dialog
				// opens.
				MessageBox.Show(ex.Message);
				return;
			}
			var fileName = string.Empty;
			// The file dialog appears only when called with a sender. With a null sender, fileName
			// stays empty and the write below gets that empty name.
			if (sender != null)
			{
				var saveFileDialog = new SaveFileDialog()
				{
					Filter = "Ex. Register Settings (*.exd)|*.exd"
				};

				// Cancelling the save dialog ends the method without writing anything.
				if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}

				fileName = saveFileDialog.FileName;
			}

			try
			{
				var exdataRegisterEXD = new ExDataRegisterEXDSerializer();
				// Writes the settings object built above, not the field. The dialog's own settings
				// and the editor are left unchanged.
				exdataRegisterEXD.WriteExDataRegSettingsToEXDFile(fileName, exDataRegisterSettings);
			}
			catch (IOException ioex)
			{
				#pragma warning disable CA1303 // Do not pass literals as localized parameters
				// Shows the I/O error text itself, then tries to remove the file that failed.
				MessageBox.Show(ioex.Message,
								xmlResource.GetMLString("IDS_Error", "Error"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
				#pragma warning restore CA1303 // Do not pass literals as localized parameters
				try
				{
					// Deletion is attempted only after an IOException. Other failures go to the
					// general handler below, which leaves the file in place.
					File.Delete(fileName);
				}
				catch (IOException)
				{
					// The file stays when it cannot be removed; the error was already shown.
				}
			}
			catch
			{
#pragma warning disable CA1303 // Do not pass literals as localized parameters
				// Any non-I/O failure during the write gets a localized message naming the target
				// file.
				var message = string.Format(xmlResource.GetMLString("ERROR_WRITING_FILE", "Error writing file '{0}'"), fileName);
				var caption = xmlResource.GetMLString("IDS_Error", "Error");
#pragma warning restore CA1303 // Do not pass literals as localized parameters
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        /// <summary>
        /// Open the dialog to specify Data Registers to be displayed for Range 1
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
		private void btnEditPresetRange1_Click(object sender, EventArgs e)
		{
			// The edit dialog receives the typed DR number and quantity, so both must pass
			// validation first. Otherwise the conversions below could fail.
			if (CheckDataForPresetRange1() == false)
			{
				return;
			}

			// Reinitializes range 1 in the dialog's settings object for the typed quantity before
			// editing begins.
			ResetDataForPresetRange1();

			// Passes the working arrays, not the settings object's arrays, so earlier edits or
			// copies carry into this session.
			var editExDataRegistersRange1 = new EditExDataRegistersDialog(Convert.ToInt16(txtDRNoPresetRange1.Text),
																			Convert.ToInt16(txtQuantityPresetRange1.Text),
																			tempArrExDataRegistersRange1,
																			tempArrDisplayExDataRegistersRange1);
			editExDataRegistersRange1.ShowDialog();
			// Only OK adopts the edited arrays and marks the range changed. Closing the edit
			// dialog any other way keeps the previous working arrays.
			if (editExDataRegistersRange1.DialogResult == DialogResult.OK)
			{
				isExDataRegistersRange1Changed = true;
				tempArrExDataRegistersRange1 = editExDataRegistersRange1.ArrExDataRegisters;
				tempArrDisplayExDataRegistersRange1 = editExDataRegistersRange1.ArrDisplayExDataRegisters;
			}
		}

        /// <summary>
        /// Open the dialog to specify Data Registers to be display for Range 2
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
		private void btnEditPresetRange2_Click(object sender, EventArgs e)
		{
			// Same sequence as range 1: validate, reinitialize, then edit the working arrays.
			if (CheckDataForPresetRange2() == false)
			{
				return;
			}

			ResetDataForPresetRange2();

			var editExDataRegistersRange2 = new EditExDataRegistersDialog(Convert.ToInt16(txtDRNoPresetRange2.Text),
																			Convert.ToInt16(txtQuantityPresetRange2.Text),
																			tempArrExDataRegistersRange2,
																			tempArrDisplayExDataRegistersRange2);
			editExDataRegistersRange2.ShowDialog();
			// Only OK adopts the edited arrays and marks range 2 changed.
			if (editExDataRegistersRange2.DialogResult == DialogResult.OK)
			{
				isExDataRegistersRange2Changed = true;
				tempArrExDataRegistersRange2 = editExDataRegistersRange2.ArrExDataRegisters;
				tempArrDisplayExDataRegistersRange2 = editExDataRegistersRange2.ArrDisplayExDataRegisters;
			}
		}

        /// <summary>
        /// If all data are valid, store Ex. Data Resister settings to ladder 
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // An unchecked range always validates. The second check runs only when the first
                // passes, so the user sees at most one error message.
                if (!CheckDataForPresetRange1() || !CheckDataForPresetRange2())
                {
                    // Makes FormClosing refuse the closing attempt that the OK button's
                    // DialogResult triggers, so the user can correct the value.
                    canClose = false;
                    return;
                }

                // Both ranges are reset on the stored settings object before the values are
                // written back. A range in use is reinitialized for its quantity; an unused range
                // falls back to the defaults.
                ResetDataForPresetRange1();
                ResetDataForPresetRange2();

                if (chkUsePresetRange1.Checked || chkUsePresetRange2.Checked)
                {
                    exDataRegisterSettings.UsePresetRange1 = chkUsePresetRange1.Checked;
                    exDataRegisterSettings.UsePresetRange2 = chkUsePresetRange2.Checked;

                    if (chkUsePresetRange1.Checked)
                    {
                        // The values passed validation above, so these conversions succeed.
                        exDataRegisterSettings.DrNoRange1 = Convert.ToInt16(txtDRNoPresetRange1.Text);
                        exDataRegisterSettings.QuantityRange1 = Convert.ToInt16(txtQuantityPresetRange1.Text);

                        exDataRegisterSettings.UseInitializingRelayRange1 = chkUseInitializingRelayPresetRange1.Checked;
                        exDataRegisterSettings.UseBackupRelayRange1 = chkUseBackupRelayPresetRange1.Checked;
                        if (exDataRegisterSettings.UseInitializingRelayRange1 == true)
                        {
                            exDataRegisterSettings.InitializingRelayRange1 = Convert.ToInt16(txtInitializingRelayPresetRange1.Text);
                        }
                        else
                        {
                            // -1 is stored as the marker for a relay that is not used.
                            exDataRegisterSettings.InitializingRelayRange1 = -1;
                        }

                        if (exDataRegisterSettings.UseBackupRelayRange1 == true)
                        {
                            exDataRegisterSettings.BackupRelayRange1 = Convert.ToInt16(txtBackupRelayPresetRange1.Text);
                        }
                        else
                        {
                            exDataRegisterSettings.BackupRelayRange1 = -1;
                        }

                        // When range 1 was not edited, copied or freshly read, the arrays left by
                        // ResetDataForPresetRange1 stay in place.
                        if (isExDataRegistersRange1Changed)
                        {
                            exDataRegisterSettings.ArrExDataRegistersRange1 = tempArrExDataRegistersRange1;
                            exDataRegisterSettings.ArrDisplayExDataRegistersRange1 = tempArrDisplayExDataRegistersRange1;
                        }
                    }

                    if (chkUsePresetRange2.Checked)
                    {
                        exDataRegisterSettings.DrNoRange2 = Convert.ToInt16(txtDRNoPresetRange2.Text);
                        exDataRegisterSettings.QuantityRange2 = Convert.ToInt16(txtQuantityPresetRange2.Text);

                        exDataRegisterSettings.UseInitializingRelayRange2 = chkUseInitializingRelayPresetRange2.Checked;
                        exDataRegisterSettings.UseBackupRelayRange2 = chkUseBackupRelayPresetRange2.Checked;
                        if (exDataRegisterSettings.UseInitializingRelayRange2 == true)
                        {
                            exDataRegisterSettings.InitializingRelayRange2 = Convert.ToInt16(txtInitializingRelayPresetRange2.Text);
                        }
                        else
                        {
                            exDataRegisterSettings.InitializingRelayRange2 = -1;
                        }

                        if (exDataRegisterSettings.UseBackupRelayRange2 == true)
                        {
                            exDataRegisterSettings.BackupRelayRange2 = Convert.ToInt16(txtBackupRelayPresetRange2.Text);
                        }
                        else
                        {
                            exDataRegisterSettings.BackupRelayRange2 = -1;
                        }

                        // Same rule for range 2: the working arrays replace the stored ones only
                        // when marked changed.
                        if (isExDataRegistersRange2Changed)
                        {
                            exDataRegisterSettings.ArrExDataRegistersRange2 = tempArrExDataRegistersRange2;
                            exDataRegisterSettings.ArrDisplayExDataRegistersRange2 = tempArrDisplayExDataRegistersRange2;
                        }
                    }
                }
                else
                {
                    // When neither range is used the editor receives null, which means it holds no
                    // expansion data register settings.
                    exDataRegisterSettings = null;
                }

                if (exDataRegisterSettings != null)
                {
                    // Flags the stored object as changed. A null result skips this and still
                    // replaces the editor's settings.
                    exDataRegisterSettings.SettingsChanged = true;
                }

                // The same object the dialog has been editing is handed to the editor, not a copy.
                ladder.ExDataRegisterSettings = exDataRegisterSettings;
            }
            catch (Exception ex)
            {
                // A failure while storing is shown, and Close is still called below.
                MessageBox.Show(ex.Message);
            }

            Close();
        }

        /// <summary>
        /// Launch help file
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the configuration help at topic 153. F1 opens the same topic through the
            // KeyDown handler.
            GlobalFunctions.ShowHelp(this, HelpFileType.Configuration, 153);
        }

        /// <summary>
        /// Launch help when F1 key is pressed
        /// </summary>
        /// <param name="sender">Reference to the object from which this event originated</param>
        /// <param name="e">Event Arguments</param>
        private void ExDataRegisterSettingsDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // The form receives this before the focused control because the designer sets
            // KeyPreview.
            if (e.KeyCode == Keys.F1)
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.Configuration, 153);
            }
        }
        #endregion

        #region "Private Methods"

        /// <summary>
        /// Show the current settings in the controls of the dialog
        /// </summary>
        private void SetupDialog()
        {
            // Copies every stored value into the controls. Checkbox values come first; the relay
            // boxes and the explicit handler calls follow.
            chkUsePresetRange1.Checked = exDataRegisterSettings.UsePresetRange1;
            txtDRNoPresetRange1.Text = exDataRegisterSettings.DrNoRange1.ToString();
            txtQuantityPresetRange1.Text = exDataRegisterSettings.QuantityRange1.ToString();
            chkUseInitializingRelayPresetRange1.Checked = exDataRegisterSettings.UseInitializingRelayRange1;
            chkUseBackupRelayPresetRange1.Checked = exDataRegisterSettings.UseBackupRelayRange1;

            chkUsePresetRange2.Checked = exDataRegisterSettings.UsePresetRange2;
            txtDRNoPresetRange2.Text = exDataRegisterSettings.DrNoRange2.ToString();
            txtQuantityPresetRange2.Text = exDataRegisterSettings.QuantityRange2.ToString();
            chkUseInitializingRelayPresetRange2.Checked = exDataRegisterSettings.UseInitializingRelayRange2;
            chkUseBackupRelayPresetRange2.Checked = exDataRegisterSettings.UseBackupRelayRange2;

            // -1 means the relay is unused, so the box shows "0" instead. The box stays hidden
            // while its checkbox is unchecked.
            if (exDataRegisterSettings.InitializingRelayRange1 == -1)
            {
                txtInitializingRelayPresetRange1.Text = "0";
            }
            else
            {
                txtInitializingRelayPresetRange1.Text = exDataRegisterSettings.InitializingRelayRange1.ToString();
            }

            if (exDataRegisterSettings.BackupRelayRange1 == -1)
            {
                txtBackupRelayPresetRange1.Text = "0";
            }
            else
            {
                txtBackupRelayPresetRange1.Text = exDataRegisterSettings.BackupRelayRange1.ToString();
            }

            if (exDataRegisterSettings.InitializingRelayRange2 == -1)
            {
                txtInitializingRelayPresetRange2.Text = "0";
            }
            else
            {
                txtInitializingRelayPresetRange2.Text = exDataRegisterSettings.InitializingRelayRange2.ToString();
            }

            if (exDataRegisterSettings.BackupRelayRange2 == -1)
            {
                txtBackupRelayPresetRange2.Text = "0";
            }
            else
            {
                txtBackupRelayPresetRange2.Text = exDataRegisterSettings.BackupRelayRange2.ToString();
            }

            // Called directly because setting Checked to the value it already holds raises no
            // CheckedChanged. Without these calls the enabled and visible states could disagree
            // with the loaded values.
            chkUsePresetRange1_CheckedChanged(null, null);
            chkUsePresetRange2_CheckedChanged(null, null);
            chkUseInitializingRelayPresetRange1_CheckedChanged(null, null);
            chkUseBackupRelayPresetRange1_CheckedChanged(null, null);
            chkUseInitializingRelayPresetRange2_CheckedChanged(null, null);
            chkUseBackupRelayPresetRange2_CheckedChanged(null, null);
        }

        /// <summary>
        /// Verify data to be stored for Preset Range 1
        /// </summary>
        /// <returns>true when all data are valid</returns>
        private bool CheckDataForPresetRange1()
        {
            // result holds the outcome of the last check that ran. isAnyError stops later checks
            // once one has failed, so only the first problem is shown and focused.
            var result = true;
            var isAnyError = false;

            // An unused range is never validated, so its stale values cannot block OK or File
            // Write.
            if (!chkUsePresetRange1.Checked)
            {
                return true;
            }

            // Unreadable text falls back to Int16.MaxValue. That exceeds the quantity limit and
            // the DR limit, so a bad entry is reported instead of throwing.
            var drNo = GlobalFunctions.ReturnInt16DefaultValue(txtDRNoPresetRange1.Text, Int16.MaxValue);
            var quantity = GlobalFunctions.ReturnInt16DefaultValue(txtQuantityPresetRange1.Text, Int16.MaxValue);

            // The quantity is tested first because the DR test below uses it. A DR error is
            // therefore reported only for a valid quantity.
            if ((quantity <= 0 || MAX_QUANTITY < quantity) && !isAnyError)
            {
                ShowMessageBox(txtQuantityPresetRange1);
                result = false;
                isAnyError = true;
            }

            // The end is drNo + quantity, and it may equal DR_NO_LAST but not exceed it. For
            // example, DR 2000 with quantity 6000 reaches exactly 8000 and passes.
            if ((drNo < DR_NO_FIRST || DR_NO_LAST < drNo + quantity) && !isAnyError)
            {
                ShowMessageBox(txtDRNoPresetRange1);
                result = false;
                isAnyError = true;
            }

            if (chkUseInitializingRelayPresetRange1.Checked && !isAnyError)
            {
                // The relay is checked only while its checkbox is ticked. ValidateRelayValue shows
                // its own message.
                result = this.ValidateRelayValue(txtInitializingRelayPresetRange1);
                isAnyError = !result;
            }

            if (chkUseBackupRelayPresetRange1.Checked && !isAnyError)
            {
                result = this.ValidateRelayValue(txtBackupRelayPresetRange1);
                isAnyError = !result;
            }

            return result;
        }

        /// <summary>
        /// Verify data to be stored for Preset Range 2
        /// </summary>
        /// <returns>true when all data are valid</returns>
        private bool CheckDataForPresetRange2()
        {
            // Same rules and order as CheckDataForPresetRange1, applied to the range 2 controls.
            var result = true;
            var isAnyError = false;

            if (!chkUsePresetRange2.Checked)
            {
                return true;
            }

            // Unreadable text becomes Int16.MaxValue and then fails the range tests below.
            var drNo = GlobalFunctions.ReturnInt16DefaultValue(txtDRNoPresetRange2.Text, Int16.MaxValue);
            var quantity = GlobalFunctions.ReturnInt16DefaultValue(txtQuantityPresetRange2.Text, Int16.MaxValue);

            if ((quantity <= 0 || MAX_QUANTITY < quantity) && !isAnyError)
            {
                ShowMessageBox(txtQuantityPresetRange2);
                result = false;
                isAnyError = true;
            }

            // Same DR end limit: drNo + quantity may reach 8000 but not exceed it.
            if ((drNo < DR_NO_FIRST || DR_NO_LAST < drNo + quantity) && !isAnyError)
            {
                ShowMessageBox(txtDRNoPresetRange2);
                result = false;
                isAnyError = true;
            }

            // The backup relay is checked only if the initializing relay passed or was not in use.
            if (chkUseInitializingRelayPresetRange2.Checked && !isAnyError)
            {
                result = ValidateRelayValue(txtInitializingRelayPresetRange2);
                isAnyError = !result;
            }

            if (chkUseBackupRelayPresetRange2.Checked && !isAnyError)
            {
                result = ValidateRelayValue(txtBackupRelayPresetRange2);
                isAnyError = !result;
            }

            return result;
        }

		/// <summary>
		/// Checks one relay text box in three steps: digits only, a PLC-dependent upper limit, then
		/// octal form. The first failure shows a message, focuses the box and returns false.
		/// </summary>
		private bool ValidateRelayValue(TextBox textBox)
		{
			var xmlResource = XMLResourceManager.Default;

			// Empty text or any non-digit character is rejected, so the parse below only ever sees
			// digits.
			if (string.IsNullOrEmpty(textBox.Text) || !GlobalFunctions.IsDigitString(textBox.Text))
			{
				var message = xmlResource.GetMLString("IDS_CONSTANT_OUTOF_RANGE");
				ShowMessageBox(textBox, message);
				return false;
			}

			int relayValue;
			// The TryParse result is ignored because the digit check above has already run.
			int.TryParse(textBox.Text, out relayValue);

			int maxNumber;
			// The limit depends on the PLC the editor reports. IsFc4a selects 1277; every other
			// PLC allows up to 2557.
			if (ladder.GetPlc().IsFc4a())
			{
				maxNumber = 1277;
			}
			else
			{
				maxNumber = 2557;
			}

			if (relayValue < 0 || relayValue > maxNumber)
			{
				var message = xmlResource.GetMLString("IDS_CONSTANT_OUTOF_RANGE");
				ShowMessageBox(textBox, message);
				return false;
			}
			
			// The "M" prefix makes the text a relay operand for the octal check.
			var isOctal = GlobalFunctions.IsInTalviniaOctalFormat("M" + textBox.Text);
			if (!isOctal)                                                    // Octal format only( 0 or 1~7 from right digit)
			{
				var message = xmlResource.GetMLString("IDS_ALLOCATION_MUST_OCTAL");
				ShowMessageBox(textBox, message);
				return false;
			}

			return true;
		}

        /// <summary>
        /// Shows error dialog, select the text & set focus on the textbox
        /// </summary>
        /// <param name="textbox">where the error is</param>
        private void ShowMessageBox(TextBox textbox)
        {
            // Uses the generic out-of-range text. Selecting the text and focusing the box lets the
            // user type a new value at once.
            var xmlResource = XMLResourceManager.Default;
            var message = xmlResource.GetMLString("IDS_DATA_OUT_OF_RANGE");
            var caption = xmlResource.GetMLString("IDS_Error", "Error");
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            textbox.SelectAll();
            textbox.Focus();
        }

        /// <summary>
        /// Shows error dialog, select the text & set focus on the textbox
        /// </summary>
        /// <param name="textbox">where the error is</param>
        private void ShowMessageBox(TextBox textbox, string message)
        {
            // Same behaviour as the other overload, but shows the message the caller supplies.
            var xmlResource = XMLResourceManager.Default;
            var caption = xmlResource.GetMLString("IDS_Error", "Error");
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            textbox.SelectAll();
            textbox.Focus();
        }

        /// <summary>
        /// Initialize arrExDataRegistersRange1 to fit in the size of Range 1
        /// </summary>
        private void ResetDataForPresetRange1()
        {
            // A range in use is reinitialized for the typed quantity. Callers validate first, so
            // the conversion succeeds.
            if (chkUsePresetRange1.Checked)
            {
                exDataRegisterSettings.InitializeExDataRegisterRange1(Convert.ToInt16(txtQuantityPresetRange1.Text));
            }
            else
            {
                // An unused range whose array exists goes back to defaults: one register at DR
                // 2000, both relays off and marked -1.
                if (exDataRegisterSettings.ArrExDataRegistersRange1 != null)
                {
                    exDataRegisterSettings.InitializeExDataRegisterRange1(1);
                    exDataRegisterSettings.DrNoRange1 = DR_NO_FIRST;
                    exDataRegisterSettings.QuantityRange1 = 1;
                    exDataRegisterSettings.UseInitializingRelayRange1 = false;
                    exDataRegisterSettings.UseBackupRelayRange1 = false;
                    exDataRegisterSettings.InitializingRelayRange1 = -1;
                    exDataRegisterSettings.BackupRelayRange1 = -1;
                }
            }
        }

        /// <summary>
        /// Initialize arrExDataRegistersRange2 to fit in the size of Range 2
        /// </summary>
        private void ResetDataForPresetRange2()
        {
            // Range 2 counterpart: reinitialize for the typed quantity while in use, otherwise
            // restore the defaults.
            if (chkUsePresetRange2.Checked)
            {
                exDataRegisterSettings.InitializeExDataRegisterRange2(Convert.ToInt16(txtQuantityPresetRange2.Text));
            }
            else
            {
                // The defaults apply only when an array exists. An unused range with no array is
                // left as it is.
                if (exDataRegisterSettings.ArrExDataRegistersRange2 != null)
                {
                    exDataRegisterSettings.InitializeExDataRegisterRange2(1);
                    exDataRegisterSettings.DrNoRange2 = DR_NO_FIRST;
                    exDataRegisterSettings.QuantityRange2 = 1;
                    exDataRegisterSettings.UseInitializingRelayRange2 = false;
                    exDataRegisterSettings.UseBackupRelayRange2 = false;
                    exDataRegisterSettings.InitializingRelayRange2 = -1;
                    exDataRegisterSettings.BackupRelayRange2 = -1;
                }
            }
        }
        #endregion
    }

}
