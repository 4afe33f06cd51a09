/*
 * Fills the PID dialog's allocation labels with device addresses computed from the allocation
 * number typed in txtSource3AllocationNo, and keeps three comment boxes within 255 UTF-8 bytes.
 * UpdateInternalRelayAllocation reads that number once and hands it, with a fixed offset per
 * label, to an UpdateDeviceAllocationLabel overload. Each overload validates the base address and
 * then the offset address, and writes either an error text or the resolved address into the label.
 * Each comment box pairs a TextChanged handler, which trims excess bytes and shrinks MaxLength to
 * the trimmed character count, with a KeyDown handler that puts MaxLength back to 255 before
 * deletions or pastes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CommonInterfaces;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.PLCCommunication;

namespace WindLDR.DialogManager
{
    public partial class PIDDInstructionForm : Form
    {
        #region PLC Operand Allocation

        /// <summary>
        /// Each label is refreshed on its own from the same base text, so the order of the calls
        /// below has no effect; for example, base operand X plus offset 8 gives the address shown
        /// in labelKpDDeviceAllocation.
        /// </summary>
        private void UpdateInternalRelayAllocation()
        {
            string plcOperandAllocation = txtSource3AllocationNo.Text;

            UpdateDeviceAllocationLabel(labelCADeviceAllocation, plcOperandAllocation, 0u);
            UpdateDeviceAllocationLabel(labelKpDDeviceAllocation, plcOperandAllocation, 8u);
            UpdateDeviceAllocationLabel(labelDDeviceAllocation, plcOperandAllocation, 9u);
            UpdateDeviceAllocationLabel(labelDDDeviceAllocation, plcOperandAllocation, 10u);
            UpdateDeviceAllocationLabel(labelPVTDeviceAllocation, plcOperandAllocation, 7u);
            UpdateDeviceAllocationLabel(labelATDeviceAllocation, plcOperandAllocation, 15u);
        }

        /// <summary>
        /// Resolves a block of range devices that starts increment past operand and shows its first
        /// and last address. Each failure writes its own message key: one for a bad base, one for a
        /// bad offset address, and one for a block that does not fit.
        /// </summary>
        private void UpdateDeviceAllocationLabel(DevComponents.DotNetBar.LabelX label, string operand, uint increment,uint range)
        {
            // The validator takes operand by ref, so later steps use whatever value it leaves in
            // the variable. An empty or null base is rejected before the validator is called.
            if (string.IsNullOrEmpty(operand) || 1 != TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operand))
            {
                label.Text = this.xmlResourceManager.GetMLString("PIDD_OCCUPIED_DEVICE_ADDRESS_2");
                return;
            }

            // The offset address is validated again because a valid base plus the increment can
            // still fall outside the current PLC's range.
            string op = GlobalFunctions.IncrementOperand(operand, increment);

            if (1 != TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref op))
            {
                label.Text = this.xmlResourceManager.GetMLString("PIDD_OCCUPIED_DEVICE_ADDRESS_3");
                return;
            }

            // With NoDataType, the check covers the whole block of range
            // devices starting at op rather than only op itself.
            if (!TagValidator.Instance.OperandRangeCheck(op, EnumDataTypes.NoDataType, range))
            {
                label.Text = string.Format(this.xmlResourceManager.GetMLString("PIDD_OCCUPIED_DEVICE_ADDRESS_1"), op);
                return;
            }

            // The last address is the block's final device; for example, with range 4 the label
            // shows op through op incremented by 3.
            string bitOperand = GlobalFunctions.IncrementOperand(op, range - 1);
            label.Text = string.Format(this.xmlResourceManager.GetMLString("PIDD_OCCUPIED_DEVICE_ADDRESS_0"), op , bitOperand);
        }
        /// <summary>
        /// Same two-step validation as the range overload, with separate message keys, but it shows
        /// only the single offset address and does no block check.
        /// </summary>
        private void UpdateDeviceAllocationLabel(DevComponents.DotNetBar.LabelX label, string operand, uint increment)
        {
            if (string.IsNullOrEmpty(operand) || 1 != TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operand))
            {
                label.Text = this.xmlResourceManager.GetMLString("PIDD_OCCUPIED_DEVICE_ADDRESS_6");
                return;
            }

            string op = GlobalFunctions.IncrementOperand(operand, increment);

            if (1 != TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref op))
            {
                label.Text = this.xmlResourceManager.GetMLString("PIDD_OCCUPIED_DEVICE_ADDRESS_5");
                return;
            }

            label.Text = string.Format(this.xmlResourceManager.GetMLString("PIDD_OCCUPIED_DEVICE_ADDRESS_4"), op);
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Works in UTF-8 bytes, not characters, so multi-byte text reaches the limit sooner.
        /// </summary>
        private void txtSource3Comment_TextChanged(object sender, EventArgs e)
        {
            string comment = null;
            byte[] array = null;
            comment = this.txtSource3Comment.Text;
            array = Encoding.UTF8.GetBytes(comment);
            if (array.Length > 255) // truncate the string to 255 bytes.
            {
                while (array.Length > 255)
                {
                    comment = comment.Remove(comment.Length - 1, 1);
                    array = Encoding.UTF8.GetBytes(comment);
                }
                // MaxLength counts characters, so the box is pinned at the trimmed length and
                // further typing is blocked. For example, 100 three-byte characters (300 bytes)
                // trim to 85 characters (255 bytes), and MaxLength becomes 85.
                this.txtSource3Comment.MaxLength = comment.Length;
                // Assigning Text raises this handler again, but the text is now within 255 bytes,
                // so that pass does nothing.
                this.txtSource3Comment.Text = comment;
            }
        }

        /// <summary>
        /// Ctrl+Backspace is handled by hand and the key press is suppressed, so the control's own
        /// handling of it does not also run. The handler removes the selection if there is one,
        /// otherwise the character or CR/LF pair just before the caret.
        /// </summary>
        private void txtSource3Comment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;
                // Stays empty when the caret is at position 1, so a single character is removed
                // there.
                string lineFeedCheck = string.Empty;
                int caretPosition = this.txtSource3Comment.SelectionStart;
                if (!string.IsNullOrEmpty(this.txtSource3Comment.SelectedText))
                {
                    this.txtSource3Comment.SelectedText = "";
                }
                else if (caretPosition != 0)
                {
                    if (caretPosition >= 2)
                    {
                        lineFeedCheck = this.txtSource3Comment.Text.Substring(caretPosition - 2, 2);
                    }
                    // A CR/LF line break is removed as one unit so no lone carriage return is left
                    // behind.
                    if (lineFeedCheck == "\r\n")
                    {
                        this.txtSource3Comment.Text = this.txtSource3Comment.Text.Remove(caretPosition - 2, 2);
                        // Replacing Text moves the caret, so it is put back where the deletion
                        // happened.
                        this.txtSource3Comment.SelectionStart = caretPosition - 2;
                    }
                    else
                    {
                        this.txtSource3Comment.Text = this.txtSource3Comment.Text.Remove(caretPosition - 1, 1);
                        this.txtSource3Comment.SelectionStart = caretPosition - 1;
                    }
                }
                // Deleting frees bytes, so the limit set by TextChanged is lifted, and the box can
                // grow again until TextChanged trims it.
                this.txtSource3Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                // Plain Backspace keeps its default behaviour and only lifts the character limit.
                this.txtSource3Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
            {
                // The limit is raised before the paste, so pasted text is not cut at the shrunk
                // character count; TextChanged then trims it by bytes instead.
                this.txtSource3Comment.MaxLength = 255;
            }
        }

        /// <summary>
        /// Same byte trimming as the Source3 handler, applied to txtSource2Comment.
        /// </summary>
        private void txtSource2Comment_TextChanged(object sender, EventArgs e)
        {
            string comment = null;
            byte[] array = null;
            comment = this.txtSource2Comment.Text;
            array = Encoding.UTF8.GetBytes(comment);
            if (array.Length > 255) // truncate the string to 255 bytes.
            {
                while (array.Length > 255)
                {
                    comment = comment.Remove(comment.Length - 1, 1);
                    array = Encoding.UTF8.GetBytes(comment);
                }
                this.txtSource2Comment.MaxLength = comment.Length;
                this.txtSource2Comment.Text = comment;
            }
        }

        /// <summary>
        /// Same key handling as the Source3 box, applied to txtSource2Comment.
        /// </summary>
        private void txtSource2Comment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;
                string lineFeedCheck = string.Empty;
                int caretPosition = this.txtSource2Comment.SelectionStart;
                if (!string.IsNullOrEmpty(this.txtSource2Comment.SelectedText))
                {
                    this.txtSource2Comment.SelectedText = "";
                }
                else if (caretPosition != 0)
                {
                    if (caretPosition >= 2)
                    {
                        lineFeedCheck = this.txtSource2Comment.Text.Substring(caretPosition - 2, 2);
                    }
                    if (lineFeedCheck == "\r\n")
                    {
                        this.txtSource2Comment.Text = this.txtSource2Comment.Text.Remove(caretPosition - 2, 2);
                        this.txtSource2Comment.SelectionStart = caretPosition - 2;
                    }
                    else
                    {
                        this.txtSource2Comment.Text = this.txtSource2Comment.Text.Remove(caretPosition - 1, 1);
                        this.txtSource2Comment.SelectionStart = caretPosition - 1;
                    }
                }
                this.txtSource2Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                this.txtSource2Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
            {
                this.txtSource2Comment.MaxLength = 255;
            }

        }

        /// <summary>
        /// Same key handling as the Source3 box, applied to txtSource1Comment.
        /// </summary>
        private void txtSource1Comment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;
                string lineFeedCheck = string.Empty;
                int caretPosition = this.txtSource1Comment.SelectionStart;
                if (!string.IsNullOrEmpty(this.txtSource1Comment.SelectedText))
                {
                    this.txtSource1Comment.SelectedText = "";
                }
                else if (caretPosition != 0)
                {
                    if (caretPosition >= 2)
                    {
                        lineFeedCheck = this.txtSource1Comment.Text.Substring(caretPosition - 2, 2);
                    }
                    if (lineFeedCheck == "\r\n")
                    {
                        this.txtSource1Comment.Text = this.txtSource1Comment.Text.Remove(caretPosition - 2, 2);
                        this.txtSource1Comment.SelectionStart = caretPosition - 2;
                    }
                    else
                    {
                        this.txtSource1Comment.Text = this.txtSource1Comment.Text.Remove(caretPosition - 1, 1);
                        this.txtSource1Comment.SelectionStart = caretPosition - 1;
                    }
                }
                this.txtSource1Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                this.txtSource1Comment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
            {
                this.txtSource1Comment.MaxLength = 255;
            }

        }

        /// <summary>
        /// Same byte trimming as the Source3 handler, applied to txtSource1Comment.
        /// </summary>
        private void txtSource1Comment_TextChanged(object sender, EventArgs e)
        {
            string comment = null;
            byte[] array = null;
            comment = this.txtSource1Comment.Text;
            array = Encoding.UTF8.GetBytes(comment);
            if (array.Length > 255) // truncate the string to 255 bytes.
            {
                while (array.Length > 255)
                {
                    comment = comment.Remove(comment.Length - 1, 1);
                    array = Encoding.UTF8.GetBytes(comment);
                }
                this.txtSource1Comment.MaxLength = comment.Length;
                this.txtSource1Comment.Text = comment;
            }
        }
        #endregion


        /// <summary>
        /// Read-only access to the form's piddSettings field; there is no setter, so callers cannot
        /// replace the instance through this property.
        /// </summary>
        public IRungElementConfiguration PiddSettings
        {
            get
            {
                return piddSettings;
            }
        }
    }
}
