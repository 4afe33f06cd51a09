/*
 * Dialog that adds new group names to an IPGNGroups store. Add_Button_Click checks the name in
 * order: it must not be empty, must not be only spaces, must not already exist, and the store must
 * hold fewer than 20 groups. Any failed check shows an error and changes nothing. On success it
 * adds the group, raises OnPGNGroupAdded with the name, and clears the box so another group can be
 * entered without reopening.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
	/// <summary>
	/// PGNグループエディタ
	/// </summary>
	public partial class PGN_Group_Editor : Form
	{
        /// <summary>
		/// リソースマネージャ
		/// </summary>
		private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

		/// <summary>
		/// グループ追加イベント
		/// </summary>
		/// <param name="groupName"></param>
		public delegate void PGNGroupAdded(string groupName);
		/// <summary>
		/// Raised after the group is already in the store.
		/// </summary>
		public event PGNGroupAdded OnPGNGroupAdded;

		private IPGNGroups _pgnGroups;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="pgnGroups">PGNグループ</param>
		public PGN_Group_Editor(IPGNGroups pgnGroups)
		{
			InitializeComponent();
			if (pgnGroups == null)
				this.Close();

			this._pgnGroups = pgnGroups;
			MultiLanguage.Default.UpdateStrings(this);
		}

		private void Add_Button_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(textBoxGroup.Text))
			{
                string strMessage = xmlResourceManager.GetMLString("ERR_MSG_ENTER_GROUP_NAME_0", "Enter group name.");
                string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxGroup.Focus();
                return;
            }

            // スペースのみのチェック
            if (textBoxGroup.Text.Trim() == string.Empty)
            {
                string strMessage = xmlResourceManager.GetMLString("IDS_InvalidData", "Invalid Data");
                string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxGroup.Focus();
                return;
            }

			// The lookup uses the untrimmed text, so " A" and "A" are treated as different names.
			if(_pgnGroups.HasGroup(textBoxGroup.Text))
			{
				string strMessage = xmlResourceManager.GetMLString("ERR_MSG_GROUP_EDITOR_NAME_ALREADY_EXIST_0", "The entered group name already exists.");
				string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
				MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// With 20 groups already stored, adding is refused, so the store holds at most 20.
			if(_pgnGroups.GroupCount >= 20)
			{
				string strMessage = xmlResourceManager.GetMLString("ERR_MSG_ADD_GROUP_MAX_NUMBER_0", "The maximum number of groups has already been registered.");
				string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
				MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			_pgnGroups.AddGroup(textBoxGroup.Text);
			
			if(OnPGNGroupAdded != null)
				OnPGNGroupAdded(textBoxGroup.Text);
			
			textBoxGroup.Text = string.Empty;
			textBoxGroup.Focus();
		}
	}
}
