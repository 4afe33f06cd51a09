/*
 * Text box that caps the UTF-8 byte count of its text at MaxByteLength when that is positive.
 * Typed characters are rejected if appending them would exceed the cap. Windows paste messages are
 * taken over by OnPaste, which inserts clipboard text at the selection and trims characters from
 * the end until the bytes fit.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;

namespace WindLDR.UserControls
{
    public class TextboxWithMaxBytesLength : TextBoxX
    {
        /// <summary>
        /// Standard Windows paste message number.
        /// </summary>
        private const int WM_PASTE = 0x0302;

        #region Properties
        [Description("Get and Set the max bytes length. '0' means no limit.")]
        public int MaxByteLength
        {
            get {return this.m_MaxByteLength;}
            set {this.m_MaxByteLength = value;}
        }
        private int m_MaxByteLength = 0;
        #endregion

        #region Message
        /// <summary>
        /// Only with a positive limit and a writable box is native paste replaced; otherwise the
        /// message goes through unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // override the native Paste function
            if (WM_PASTE == m.Msg && this.MaxByteLength > 0 && !this.ReadOnly)
            {
                OnPaste(new EventArgs());
                return;
            }

            base.WndProc(ref m);
        }
        #endregion

        #region OnKeyPress
        /// <summary>
        /// Limit the max bytes lenght.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && this.MaxByteLength > 0)
            {
                // The check assumes the character is appended to the end of the current text;
                // control characters such as backspace always pass.
                string s = this.Text + e.KeyChar.ToString();

                if ( Encoding.UTF8.GetByteCount(s) > this.MaxByteLength)
                {
                    // do not input
                    e.Handled = true;
                    return;
                }
            }

            base.OnKeyPress(e);
        }
        #endregion
        #region  OnPaste
        /// <summary>
        /// Limit the max bytes lenght for paste.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPaste(EventArgs e)
        {
            // A clipboard without text, or with empty text, leaves the box unchanged.
            object clipboard = Clipboard.GetDataObject().GetData(DataFormats.Text);
            if (null == clipboard)
                return;

            string sPaste = clipboard.ToString();
            if (0 == sPaste.Length)
                return;

            // drop the part that is out the bounder.
            StringBuilder sbDest = new StringBuilder(this.Text);
            int start = this.SelectionStart;
            if (0 < this.SelectionLength)
            {
                // if there is any string is selected, remove them first.
                sbDest.Remove(start, this.SelectionLength);
            }
            sbDest.Insert(start, sPaste);
            // Every character takes at least one UTF-8 byte, so a string longer than MaxByteLength
            // characters can never fit and is cut to that length first.
            if (sbDest.Length > this.MaxByteLength)
                sbDest.Remove(this.MaxByteLength, sbDest.Length - this.MaxByteLength);

            // calc by bytes
            int nBytes = Encoding.UTF8.GetByteCount(sbDest.ToString());
            if (nBytes > this.MaxByteLength)
            {
                // Then trailing characters are dropped one at a time: for example, with limit 5,
                // "abあい" is 8 bytes and dropping "い" leaves 5, which fits.
                while (nBytes > this.MaxByteLength)
                {
                    sbDest.Remove(sbDest.Length - 1, 1);
                    nBytes = Encoding.UTF8.GetByteCount(sbDest.ToString());
                }
            }

            this.Text = sbDest.ToString();
            // The caret goes just after the pasted text, capped at the end when trimming removed
            // part of it.
            this.SelectionStart = Math.Min(start + sPaste.Length, sbDest.Length);
        }
        #endregion
    }
}
