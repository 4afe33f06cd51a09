/*
 * Shows a dialog that either sets or removes partial protection on the ladder program, choosing
 * the mode from whether PartProtectedRung is -1. When no protection is set, the ID must be typed
 * twice, then the rung and numeric ID are written to the ladder. Otherwise only the ID is asked
 * for, checked against the stored one, and the protection is cleared. Validation failures show an
 * error box and keep the dialog open.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using CommonInterfaces;

using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;


namespace WindLDR.DialogManager
{
	public partial class PartProtectDialog : Form
	{
		/// <summary>
		/// Default resource manager
		/// </summary>
		private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

		/// <summary>
		/// Resource keys
		/// </summary>
		private const string IDS_PartProtected = "IDS_PartProtected";
		private const string IDS_PartProtectCancel = "IDS_PartProtectCancel";
		private const string IDS_PartProtectErr1 = "IDS_PartProtectErr1";
		private const string IDS_PartProtectErr2 = "IDS_PartProtectErr2";
		private const string IDS_PartProtectErr3 = "IDS_PartProtectErr3";
		private const string IDS_PartProtectErr4 = "IDS_PartProtectErr4";

		private const string errorCaption = "Error";

        /// <summary>
        /// Store ladder object
        /// </summary>
        private ILadder ladder;

        /// <summary>
        /// Strings are translated after InitializeComponent because UpdateStrings needs the
        /// controls to exist.
        /// </summary>
        public PartProtectDialog(ILadder ladderProgram)
		{
			InitializeComponent();

            ladder = ladderProgram;

			// Change controls text according to current language
			//
			MultiLanguage.Default.UpdateStrings(this);
		}

		private void PartProtectDialog_Load(object sender, EventArgs e)
		{
			// Update the strings according to current language
			// 

			if (ladder == null)
				return;

			if (ladder.PartProtectedRung == -1)
			{
				this.Text = xmlResourceManager.GetMLString(IDS_PartProtected);
			}
			else
			{
				this.Text = xmlResourceManager.GetMLString(IDS_PartProtectCancel);

				// Removing protection only compares against the stored ID, so the confirmation
				// field is hidden.
				lblConfirmProtectId.Visible = false;
				txtConfirmProtectId.Visible = false;
			}

			txtProtectId.Select();
		}

		/// <summary>
		/// Checks run in order, and each failure shows its message, refocuses a field and returns
		/// without closing. The confirmation checks run only when setting protection.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			string id = txtProtectId.Text;
			string idForConfirmation = txtConfirmProtectId.Text;

			// check empty
			if (id.Equals(string.Empty))
			{
				MessageBox.Show(xmlResourceManager.GetMLString(IDS_PartProtectErr3,
					"Input the same ID in both Protect ID and Confirming ID."),
					errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtProtectId.Select();
				return;
			}

			if (ladder.PartProtectedRung == -1)
			{
				//check empty confirmation id
				if (idForConfirmation.Equals(string.Empty))
				{
					MessageBox.Show(xmlResourceManager.GetMLString(IDS_PartProtectErr3,
						"Input the same ID in both Protect ID and Confirming ID."),
						errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtConfirmProtectId.SelectAll();
					return;
				}

				//check not equal
				if (idForConfirmation != id)
				{
					MessageBox.Show(xmlResourceManager.GetMLString(IDS_PartProtectErr2,
						"Protect ID is not equal to Confirming ID."),
						errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtConfirmProtectId.SelectAll();
					return;
				}
			}

			//check length not greater than 9
			if (id.Length > 9)
			{
				// MaxLength of 9 on the text box normally stops longer input before it reaches
				// this check.
				MessageBox.Show(xmlResourceManager.GetMLString(IDS_PartProtectErr1,
					"Protect ID must be in 9 digits decimal."),
					errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtProtectId.SelectAll();
				return;
			}

			//check integer and sign
			foreach (char idChar in id)
			{
				// Only digits pass, so signs, spaces and decimal points are rejected.
				if (Char.IsDigit(idChar) == false)
				{
					MessageBox.Show(xmlResourceManager.GetMLString(IDS_PartProtectErr1,
						"Protect ID must be in 9 digits decimal."),
						errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtProtectId.SelectAll();
					return;
				}
			}

			if (ladder.PartProtectedRung == -1)
			{
                // Stores the rung after the current one, for example current index 4 gives 5. Nine
                // digits at most is 999999999, which fits in UInt32.
                ladder.PartProtectedRung = ladder.CurrentRungIndex + 1;
                ladder.PartProtectedId = UInt32.Parse(id);
			}
			else
			{
				//check id correct
                if (Convert.ToString(UInt32.Parse(id)) != ladder.PartProtectedId.ToString())
				{
					// Both sides are formatted from numbers, so leading zeros do not matter: "007"
					// parses to 7 and matches a stored 7.
					MessageBox.Show(xmlResourceManager.GetMLString(IDS_PartProtectErr4,
						"Protect ID is not correct."),
						errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtProtectId.SelectAll();
					return;
				}

                // These two values together mark the ladder as not protected, which is what
                // PartProtectedRung == -1 tests on the next open.
                ladder.PartProtectedRung = -1;
                ladder.PartProtectedId = UInt32.MaxValue;
			}

			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			//nothing
		}

		private void PartProtectDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			//nothing
		}

		/// <summary>
		/// Selecting all text on focus lets a retyped ID replace the old one.
		/// </summary>
		private void textBox_Enter(object sender, EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}
	}
}
