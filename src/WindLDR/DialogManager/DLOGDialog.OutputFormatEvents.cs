/*
 * Drives the output-format controls of the DLOGDialog form. Checkbox and combo box events turn
 * dependent controls on or off, recompute the CSV address allocation, and trim the optional text
 * so its byte length stays within maxbytes. Two helpers do most of the work. EnableDisableDateTime
 * sets which date/time format controls are enabled, based on the date/time output selection, the
 * format checkbox and the webpage checkbox. UpdateOutputExample then shows the current time in the
 * chosen format. Handlers that change these inputs call the enable step first and the example step
 * second.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    public partial class DLOGDialog : Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        } //Dispose

        #region Event Handlers
        private void chkTimestamp_CheckedChanged(object sender, EventArgs e)
        {
            comboAdd.Enabled = chkTimestamp.Checked;
            // If chkDefine or chkAdd is checked, the file-change controls are left as they are, so
            // clearing the timestamp box does not disable them.
            if (!chkDefine.Checked && !chkAdd.Checked)
            {
                txtFileChange.Enabled = btnFileChange.Enabled = chkTimestamp.Checked;
            }

            // The CSV address allocation is recomputed on every timestamp toggle, whether it was
            // checked or cleared.
            AddressAllocationForCSV();
        }//chkTimestamp_CheckedChanged

        private void chkFileLimit_CheckedChanged(object sender, EventArgs e)
        {
            numFileLimit1.Enabled = chkFileLimit.Checked;
        }//chkFileLimit_CheckedChanged

        private void chkWebpage_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableHeader();
            EnableDisableDateTime();
            UpdateOutputExample();
        }//chkWebpage_CheckedChanged

        private void txtOptional_TextChanged(object sender, EventArgs e)
        {
            string strUserData = txtOptional.Text;
            int length = this.GetByteFromEncodingStringData(strUserData);
            // The handler is detached while trimming so that setting Text inside the loop does not
            // re-enter this method; it is attached again after the loop ends.
            this.txtOptional.TextChanged -= txtOptional_TextChanged;
            // Removes the character just before the caret, or the first character when the caret
            // is at the start, until the byte count fits. Example with one byte per character,
            // maxbytes 10 and 12 characters with the caret at 12: index 11 is removed, then index
            // 10, leaving 10 bytes, and the loop stops.
            while (this.maxbytes < length)
            {
                int selindex = this.txtOptional.SelectionStart - 1;
                if (selindex < 0)
                {
                    selindex = 0;
                }
                this.txtOptional.Text = this.txtOptional.Text.Remove(selindex, 1);
                this.txtOptional.SelectionStart = selindex;
                strUserData = txtOptional.Text;
                length = this.GetByteFromEncodingStringData(strUserData);
            }
            this.txtOptional.TextChanged += txtOptional_TextChanged;
        } // txtOptional_TextChanged

        private void comboCharset_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strUserData = txtOptional.Text;
            int length = this.GetByteFromEncodingStringData(strUserData);
            // Only this combo's own handler is detached, so each Text assignment in the loop below
            // also fires txtOptional_TextChanged, which runs its own trim loop.
            comboCharset.SelectedIndexChanged -= comboCharset_SelectedIndexChanged;
            // Runs the same trim as txtOptional_TextChanged, so the existing text is checked
            // against maxbytes again when the charset selection changes.
            while (this.maxbytes < length)
            {
                int selindex = this.txtOptional.SelectionStart - 1;
                if (selindex < 0)
                {
                    selindex = 0;
                }
                this.txtOptional.Text = this.txtOptional.Text.Remove(selindex, 1);
                this.txtOptional.SelectionStart = selindex;
                strUserData = txtOptional.Text;
                length = this.GetByteFromEncodingStringData(strUserData);
            }
            comboCharset.SelectedIndexChanged += comboCharset_SelectedIndexChanged;
        }//comboCharset_SelectedIndexChanged

        private void txtFilename_TextChanged(object sender, EventArgs e)
        {
            // Shortcut keys for the filename box are turned off again on every text change.
            txtFilename.ShortcutsEnabled = false;
            // The allocation is recomputed only once it has been shown, that is, when the
            // allocation label has text or the out-of-range label is visible.
            if (lblCSVAllocation.Text != "" || lblCSVOutOfLange.Visible == true)
            {
                AddressAllocationForCSV();
            }
        }//txtFilename_TextChanged

        private void comboAdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lblCSVAllocation.Text != "" || lblCSVOutOfLange.Visible == true)
            {
                AddressAllocationForCSV();
            }
        }//comboAdd_SelectedIndexChanged

        private void comboDateTimeOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableHeader();
            EnableDisableDateTime();
            UpdateOutputExample();
        }

        private void chkChangeDateTimeFormat_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableDateTime();
            UpdateOutputExample();
        }

        private void EnableDisableDateTime()
        {
            // Index 0 of comboDateTimeOutput enables the format section; any other index disables
            // every date/time format control and label.
            if (comboDateTimeOutput.SelectedIndex == 0)
            {
                chkChangeDateTimeFormat.Enabled =
                txtOutputExample.Enabled =
                labelDateTimeFormat.Enabled =
                labelOutputExample.Enabled = true;

                // The delimiter, first-character and enclosure settings are editable only while
                // the format-change box is checked; otherwise their labels and combos are all
                // disabled.
                if (chkChangeDateTimeFormat.Checked == true)
                {
                    labelDelimiterOfDateTime.Enabled =
                   labelFirstCharacterOfDataTime.Enabled =
                   labelEnclosureCharacterOfDateTime.Enabled = true;

                    if (chkWebpage.Checked == true)
                    {
                        // For webpage output these three combos are locked and forced to index 0,
                        // so the custom-format choices cannot apply.
                        comboDelimiterOfDateTime.Enabled = comboFirstCharacterOfDateTime.Enabled =
                        comboEncloseCharacterOfDateTime.Enabled = false;
                        comboDelimiterOfDateTime.SelectedIndex =
                        comboEncloseCharacterOfDateTime.SelectedIndex =
                        comboFirstCharacterOfDateTime.SelectedIndex = 0;
                    }
                    else
                    {
                        comboDelimiterOfDateTime.Enabled = comboFirstCharacterOfDateTime.Enabled =
                        comboEncloseCharacterOfDateTime.Enabled = true;
                    }

                }
                else
                {
                    labelEnclosureCharacterOfDateTime.Enabled =
                    labelFirstCharacterOfDataTime.Enabled =
                    labelDelimiterOfDateTime.Enabled =
                    comboDelimiterOfDateTime.Enabled = false;
                    comboFirstCharacterOfDateTime.Enabled =
                    comboEncloseCharacterOfDateTime.Enabled = false;
                }
            }
            else
            {
                chkChangeDateTimeFormat.Enabled =
                 comboDelimiterOfDateTime.Enabled =
                 comboFirstCharacterOfDateTime.Enabled =
                 comboEncloseCharacterOfDateTime.Enabled =
                 txtOutputExample.Enabled =
                 labelDateTimeFormat.Enabled =
                 labelDelimiterOfDateTime.Enabled =
                 labelFirstCharacterOfDataTime.Enabled =
                 labelEnclosureCharacterOfDateTime.Enabled =
                 labelOutputExample.Enabled = false;
            }
        }

        private void UpdateOutputExample()
        {
            // The webpage sample uses dashes by default and slashes when the format-change box is
            // checked.
            if (chkWebpage.Checked)
            {
                if (chkChangeDateTimeFormat.Checked == false)
                {
                    txtOutputExample.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    txtOutputExample.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                }
            }
            else
            {
                if (chkChangeDateTimeFormat.Checked == false)
                {
                    // The default non-webpage sample starts with a leading space before the date.
                    txtOutputExample.Text = DateTime.Now.ToString(" yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    // The custom format starts from slashes for delimiter index 0, or dashes for
                    // any other index, and the other two options are then applied on top of that
                    // text.
                    if (comboDelimiterOfDateTime.SelectedIndex == 0)
                    {
                        txtOutputExample.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        txtOutputExample.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    // Example: delimiter index 1, first-character index 1 and enclosure index 1
                    // give a sample of the form " yyyy-MM-dd HH:mm:ss" with the whole thing
                    // wrapped in double quotes, the space coming inside the quotes.
                    if (comboFirstCharacterOfDateTime.SelectedIndex == 1)
                    {
                        txtOutputExample.Text = " " + txtOutputExample.Text;
                    }

                    // The enclosure is added after the leading space, so the quotes wrap the space
                    // as well.
                    if (comboEncloseCharacterOfDateTime.SelectedIndex == 1)
                    {
                        txtOutputExample.Text = "\"" + txtOutputExample.Text + "\"";
                    }
                }
            }
        }

        /// <summary>
        /// A data separator change only refreshes the sample text.
        /// </summary>
        private void comboDataSeparator_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOutputExample();
        }

        private void comboEncloseCharacterOfDateTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOutputExample();
        }

        private void comboFirstCharacterOfDateTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOutputExample();
        }
        #endregion
    }//DLOGDialog Class
}//namespace WindLDR.DialogManager
