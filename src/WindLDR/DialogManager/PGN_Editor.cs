/*
 * Dialog for adding PGN entries to one named group of an IPGNGroups store, or for renumbering or
 * renaming an existing entry. A pgnID below zero (the default -1) selects add mode, where the
 * dialog stays open after each add; a pgnID of zero or more selects edit mode, which prefills the
 * fields and closes after OK. Each change that succeeds raises OnPGNAdded, with bAdd telling the
 * subscriber which mode produced it. The hex-input setting is read from the ini file's
 * Display/PGNEditorHex key in the constructor and written back on closing.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
	/// <summary>
	/// PGNエディタ
	/// </summary>
	public partial class PGN_Editor : Form
	{
		/// <summary>
		/// リソースマネージャ
		/// </summary>
		private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

		/// <summary>
		/// PGNが追加・編集されたときのイベント
		/// </summary>
		/// <param name="pgnID">PGN番号</param>
		/// <param name="pgnName">PGN名</param>
		/// <param name="bAdd">追加か</param>
		public delegate void PGNAdded(int pgnID, string pgnName, bool bAdd);
		/// <summary>
		/// Raised after the store has already been changed, so subscribers only need to refresh
		/// their own view.
		/// </summary>
		public event PGNAdded OnPGNAdded;

		/// <summary>
		/// PGNのID
		/// </summary>
		private int _pgnID = -1;

		/// <summary>
		/// PGNのグループ情報
		/// </summary>
		private IPGNGroups _pgnGroups;

		/// <summary>
		/// PGNのグループ名
		/// </summary>
		private string _groupName;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="pgnGroups">PGNのグループ</param>
		/// <param name="groupName">グループ名</param>
		/// <param name="pgnID">編集するPGN番号</param>
		public PGN_Editor(IPGNGroups pgnGroups, string groupName, int pgnID = -1)
		{
			InitializeComponent();
			if (pgnGroups == null || !pgnGroups.HasGroup(groupName))
				this.Close();

			// Overrides the designer's ulong type so hex handling matches the 16-bit range set
			// below.
			this.PGN_UpDown.HexType = typeof(ushort);

			this._pgnGroups = pgnGroups;
			this._groupName = groupName;
			this._pgnID = pgnID;
			MultiLanguage.Default.UpdateStrings(this);
			
			// Edit mode: the OK/Cancel labels replace Add/Close, and both fields are prefilled
			// from the stored entry.
			if(pgnID >= 0)
			{
				this.Add_Button.Text = xmlResourceManager.GetMLString("OK_0", "OK");
				this.Close_Button.Text = xmlResourceManager.GetMLString("CANCEL_0", "Cancel");

				this.PGN_UpDown.Value = pgnID;
				this.Description_TextBox.Text = pgnGroups.GetPGNName(groupName, pgnID);
			}
			else
			{
				this.PGN_UpDown.Value = 0;
			}
			
			// Caps entry at 65535, the largest 16-bit PGN.
			PGN_UpDown.Maximum = UInt16.MaxValue;
			// If this turns the box on, HexaInput_CheckedChanged runs and switches the up-down to
			// hex display.
			this.cb_hexInput.Checked = GlobalFunctions.WindLDRIni.ReadValue("Display", "PGNEditorHex", 0) == 1;
		}
	   
		/// <summary>
		/// [16進数入力]クリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HexaInput_CheckedChanged(object sender, EventArgs e)
		{
			PGN_UpDown.Hexadecimal = this.cb_hexInput.Checked;
			//Hexチェックボックスがチェックされていない場合は10進数表示
			if (this.cb_hexInput.Checked)
			{
				// Pads to four hex digits, e.g. a value of 255 shows as "00FF".
				PGN_UpDown.Text = string.Format("{0:X4}", (int)PGN_UpDown.Value);
			}
		}

		/// <summary>
		/// [追加]・[OK]クリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Add_Button_Click(object sender, EventArgs e)
		{
			// An empty name is rejected in both modes before the store is touched.
			if (string.IsNullOrEmpty(Description_TextBox.Text))    // 入力データチェック
			{
                string strMessage = xmlResourceManager.GetMLString("IDS_InvalidData", "Invalid Data");
                string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Description_TextBox.Focus();
                return;
            }
			
			// Add
			if(_pgnID < 0)
			{
				// Add is refused only once the group's count is above 65536.
				if(_pgnGroups.GetPGNCount(_groupName) > 65536)
				{
					string strMessage = xmlResourceManager.GetMLString("ERR_MSG_ADD_PGN_MAX_NUMBER_0", "The maximum number of PGNs has already been registered.");
					string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
					MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// A false result from AddPGN is reported as a duplicate PGN number.
				if(!_pgnGroups.AddPGN(_groupName, (int)PGN_UpDown.Value, Description_TextBox.Text))
				{
					string strMessage = xmlResourceManager.GetMLString("ERR_MSG_PGN_EDITOR_PGN_ALREADY_EXIST_0", "The entered PGN already exists.");
					string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
					MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				if(OnPGNAdded != null)
					OnPGNAdded((int)PGN_UpDown.Value, Description_TextBox.Text, true);

				// The PGN number is kept and only the name is cleared, so several entries can be
				// added in one session.
				Description_TextBox.Text = string.Empty;
				Description_TextBox.Focus();
			}
			// Edit
			else
			{
				// A changed number is handled as add-then-delete; adding first means a duplicate
				// leaves the old entry intact.
				if(_pgnID != PGN_UpDown.Value)
				{
					if(!_pgnGroups.AddPGN(_groupName, (int)PGN_UpDown.Value, Description_TextBox.Text))
					{
						string strMessage = xmlResourceManager.GetMLString("ERR_MSG_PGN_EDITOR_PGN_ALREADY_EXIST_0", "The entered PGN already exists.");
						string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
						MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
					{
						_pgnGroups.DeletePGN(_groupName, _pgnID);

						if(OnPGNAdded != null)
							OnPGNAdded((int)PGN_UpDown.Value, Description_TextBox.Text, false);
					}
				}
				else
				{
					_pgnGroups.EditPGNName(_groupName, (int)PGN_UpDown.Value, Description_TextBox.Text);
					
					if(OnPGNAdded != null)
						OnPGNAdded((int)PGN_UpDown.Value, Description_TextBox.Text, false);
				}
				// Edit mode closes only after a successful save; every failure path returns
				// earlier and keeps the dialog open.
				this.Close();
			}
			
		}
			
		private void PGN_Editor_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves the hex choice so the next dialog opens in the same mode.
			GlobalFunctions.WindLDRIni.WriteValue("Display", "PGNEditorHex", (this.cb_hexInput.Checked) ? "1" : "0");
		}
	}
}
