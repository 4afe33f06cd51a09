/*
 * Edits the user-defined macros of a ladder program in a modal dialog. A numbered list of macros
 * sits on top, and below it are the argument rows, device types, tag names, comments and password
 * protection of the selected macro. All edits go into a working dictionary of
 * UserDefinedMarcoArgumentData keyed by internal macro number, which the constructor loads from
 * the ladder and the tag provider. Switching rows, New, Delete and renumbering first save the
 * macro on screen into that dictionary, then load the next one through SetSelectingMacroNo. Only
 * OK validates every live entry, writes tag names and comments into symbol tables and raises the
 * create, update and delete events; a confirmed Cancel or close leaves the ladder untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDRResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager;
using WLRNV4CommonDialog.Controls.DataGridViewControlLib;
using WindLDR.TagManager;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System.Text;
using System.Text.RegularExpressions;

namespace WindLDR.DialogManager
{
    public partial class UserDefineMacroArgumentDialog : Form
    {
        #region class UserDefinedMarcoArgumentData
        /// <summary>
        /// Working copy of one user-defined macro's settings while the dialog is open. It holds the
        /// name, the argument count with three parallel per-argument arrays, the protection flag,
        /// the password pair and the lock state. Its status tells the OK step whether to create,
        /// update, delete or move the macro in the ladder.
        /// </summary>
        protected class UserDefinedMarcoArgumentData
        {
            /// <summary>
            /// Value of FirstInternalMacroNo for an entry made in this dialog rather than loaded
            /// from the ladder; the symbol and reflect steps test for it to skip clearing an
            /// earlier macro number.
            /// </summary>
            public const int NewUserDefinedMacroArgument = -1;

            /// <summary>
            /// Lifecycle of an entry. EverExist is for entries loaded or copied, and New for ones
            /// added by CreateDataOfUserDefinedMacroArgumentData. Delete follows the Delete button;
            /// the entry stays in the dictionary, blanked. ReUse is set when a deleted number is
            /// selected again or another macro is renumbered onto it.
            /// </summary>
            public enum EnumDataSataus
            {
                New = 0,
                EverExist,
                Delete,
                ReUse
            }

            /// <summary>
            /// Lock state of the editing controls. Locked makes the argument grid and protection
            /// controls read-only until the password dialog succeeds, while Unlocked and
            /// NotProtected leave them editable. Loaded entries start as Locked or Unlocked, and
            /// new ones as NotProtected.
            /// </summary>
            public enum EnumPasswordLockedStatus
            {
                NotProtected = 0,
                Locked,
                Unlocked
            }

            /// <summary>
            /// Internal number the entry had when it was created. It stays unchanged when
            /// renumbering moves the entry to another dictionary key, so the OK step can still
            /// clear and replace the macro at its former number.
            /// </summary>
            private int firstInternalMacroNo = UserDefinedMarcoArgumentData.NewUserDefinedMacroArgument;
            public int FirstInternalMacroNo
            {
                get { return firstInternalMacroNo; }
                set { firstInternalMacroNo = value; }
            }

            /// <summary>
            /// Defaults to EverExist, and the constructor sets EverExist again, so any other status
            /// must be assigned after construction.
            /// </summary>
            private UserDefinedMarcoArgumentData.EnumDataSataus dataStatus = UserDefinedMarcoArgumentData.EnumDataSataus.EverExist;
            public UserDefinedMarcoArgumentData.EnumDataSataus DataStatus
            {
                get { return dataStatus; }
                set { dataStatus = value; }
            }

            private int argDeviceNum;
            public int ArgDeviceNum
            {
                get { return argDeviceNum; }
                set { argDeviceNum = value; }
            }

            private string macroName;
            public string MacroName
            {
                get { return macroName; }
                set { macroName = value; }
            }


            /// <summary>
            /// DataTypes, TagNames and TagCommnets are parallel arrays indexed by argument
            /// position, with A1 at index 0. Readers loop up to ArgDeviceNum, so each array needs
            /// at least that many items.
            /// </summary>
            private int[] datatypes;
            public int[] DataTypes
            {
                get { return datatypes; }
                set { datatypes = value; }
            }

            private string[] tagNames;
            public string[] TagNames
            {
                get { return tagNames; }
                set { tagNames = value; }
            }

            private string[] tagCommnets;
            public string[] TagCommnets
            {
                get { return tagCommnets; }
                set { tagCommnets = value; }
            }

            private bool isProtected;
            public bool IsProtected
            {
                get { return isProtected; }
                set { isProtected = value; }
            }

            private string passWord;
            public string PassWord
            {
                get { return passWord; }
                set { passWord = value; }
            }

            /// <summary>
            /// Text of the confirmation box; ValidatePassword requires it to equal PassWord
            /// whenever IsProtected is true.
            /// </summary>
            private string passWordComfirm;
            public string PassWordComfirm
            {
                get { return passWordComfirm; }
                set { passWordComfirm = value; }
            }


            /// <summary>
            /// Not touched by the IsProtected setter. Only the constructor, DeepCopy,
            /// DeleteDataOfUserDefinedMacroArgumentData and the unlock button change it.
            /// </summary>
            private UserDefinedMarcoArgumentData.EnumPasswordLockedStatus passwordLockedStatus;
            public UserDefinedMarcoArgumentData.EnumPasswordLockedStatus PasswordLockedStatus
            {
                get { return passwordLockedStatus; }
                set { passwordLockedStatus = value; }
            }

            /// <summary>
            /// Copies the first argArgDeviceNum items of each source array into new arrays, so the
            /// three arrays must hold at least that many items or indexing throws. Null strings
            /// become empty strings through stringCopy. Example: argArgDeviceNum 2 with a
            /// three-item tag array keeps only the first two tags.
            /// </summary>
            public UserDefinedMarcoArgumentData(int argFirstInternalMacroNo, int argArgDeviceNum, string argMacroName,
                      int[] argDatatypes, string[] argTagNames, string[] argTagCommnets, bool argProtectedState, string argPassword, UserDefinedMarcoArgumentData.EnumPasswordLockedStatus argPasswordLockedStatus)

            {
                firstInternalMacroNo = argFirstInternalMacroNo;
                argDeviceNum = argArgDeviceNum;
                macroName = stringCopy(argMacroName);

                isProtected = argProtectedState;
                passWord = stringCopy(argPassword);
                passWordComfirm = stringCopy(argPassword);

                datatypes = new int[argArgDeviceNum];
                tagNames = new string[argArgDeviceNum];
                tagCommnets = new string[argArgDeviceNum];
                for (int i = 0; i < argArgDeviceNum; i++)
                {
                    datatypes[i] = argDatatypes[i];
                    tagNames[i] = stringCopy(argTagNames[i]);
                    tagCommnets[i] = stringCopy(argTagCommnets[i]);
                }

                passwordLockedStatus = argPasswordLockedStatus;
                // Status is forced to EverExist here; CreateDataOfUserDefinedMacroArgumentData
                // overwrites it with New afterwards.
                dataStatus = UserDefinedMarcoArgumentData.EnumDataSataus.EverExist;
            }

            /// <summary>
            /// Returns an empty string for null and otherwise a new string with the same text, so
            /// stored names, passwords, tags and comments are never null.
            /// </summary>
            protected static string stringCopy(string src)
            {
                if (src == null)
                {
                    return string.Empty;
                }

                return string.Copy(src);
            }

            /// <summary>
            /// Copies every field of srcData into the existing dstData object and gives it its own
            /// arrays of ArgDeviceNum items. The copy's status is reset to EverExist whatever the
            /// source status was. Both arguments must already refer to objects.
            /// </summary>
            public static void DeepCopy(ref UserDefinedMarcoArgumentData srcData, ref UserDefinedMarcoArgumentData dstData)
            {
                dstData.firstInternalMacroNo = srcData.firstInternalMacroNo;
                dstData.argDeviceNum = srcData.argDeviceNum;
                dstData.macroName = stringCopy(srcData.macroName);

                dstData.isProtected = srcData.isProtected;
                dstData.passWord = stringCopy(srcData.passWord);
                dstData.passWordComfirm = stringCopy(srcData.passWordComfirm);

                int[] deviceTypes = new int[srcData.ArgDeviceNum];
                string[] tagNames = new string[srcData.ArgDeviceNum];
                string[] tagCommnets = new string[srcData.ArgDeviceNum];
                for (int i = 0; i < srcData.ArgDeviceNum; i++)
                {
                    deviceTypes[i] = srcData.datatypes[i];
                    tagNames[i] = stringCopy(srcData.tagNames[i]);
                    tagCommnets[i] = stringCopy(srcData.tagCommnets[i]);
                }
                dstData.datatypes = deviceTypes;

                dstData.tagNames = tagNames;
                dstData.tagCommnets = tagCommnets;

                dstData.passwordLockedStatus = srcData.passwordLockedStatus;

                dstData.dataStatus = UserDefinedMarcoArgumentData.EnumDataSataus.EverExist;
            }

        }
        #endregion

        #region EventArgs Class
        /// <summary>
        /// Signatures of the three callbacks that the OK step raises; each event argument is built
        /// from the internal macro number concerned.
        /// </summary>
        public delegate void EventCreateUserDefinedMacro(UserDefineMacroArgumentDialog sender, EventArgUserDefineMacroArgumentDialog e);
        public delegate void EventDeleteUserDefinedMacro(UserDefineMacroArgumentDialog sender, EventArgUserDefineMacroArgumentDialog e);
        public delegate void EventUpdateUserDefinedMacro(UserDefineMacroArgumentDialog sender, EventArgUserDefineMacroArgumentDialog e);
        #endregion

        #region MemberVariables
        /// <summary>
        /// Column indexes of the macro list, in the designer's column order: number first, then
        /// name.
        /// </summary>
        protected const int COLUMNS_LIST_MACRONO = 0;
        protected const int COLUMNS_LIST_MACRONAME = 1;
        /// <summary>
        /// Set while code rebuilds the list or moves its selection, so
        /// dgvUserDefinedMacroList_CurrentCellChanged ignores those changes instead of treating
        /// them as user clicks.
        /// </summary>
        protected bool isSuspendingSelectionEvent = false;

        /// <summary>
        /// Column indexes of the argument grid, in the designer's column order: argument label,
        /// device type combo, tag name, comment.
        /// </summary>
        private static readonly int COLUMNS_ARGUMENT = 0;
        private static readonly int COLUMNS_DEVICETYPE = 1;
        private static readonly int COLUMNS_TAGNAME = 2;
        private static readonly int COLUMNS_COMMENT = 3;

        /// <summary>
        /// Number, protection flag and password of the macro as SetSelectingMacroNo loaded it,
        /// before any edit. The unlock button passes these to the password dialog rather than the
        /// current text box contents.
        /// </summary>
        private int originalExternalMacroNo;
        private bool originalProtectedState;
        private string originalPassword = string.Empty;
        private string newPassword = string.Empty;
        /// <summary>
        /// Combo text for new or blank argument rows. It uses the same resource key and fallback as
        /// the data register item of GetDeviceTypesString, so it matches that item and maps back
        /// through GetDeviceTypesNum.
        /// </summary>
        private static readonly string DEFAULT_DEVICE_TYPE = WindLDRResourceManager.Default.GetMLString("IDS_DDEV", "D (Data Register)");
        private static readonly string MESSAGE_TITLE = WindLDRResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR");

        private readonly XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Working state for every macro, keyed by internal macro number. Entries marked Delete
        /// stay here until OK so their removal can be applied, and nothing reaches the ladder
        /// before btnOk_Click.
        /// </summary>
        protected Dictionary<int, UserDefinedMarcoArgumentData> dictUserDefinedMacroArgumentData = new Dictionary<int, UserDefinedMarcoArgumentData>();

        /// <summary>
        /// Raised by the OK step for each entry it applies. They are invoked without a null check,
        /// so the owner must subscribe all three before OK is pressed.
        /// </summary>
        public UserDefineMacroArgumentDialog.EventCreateUserDefinedMacro CreateUserDefinedMacroEvent; // 枠作成
        public UserDefineMacroArgumentDialog.EventUpdateUserDefinedMacro UpdateUserDefinedMacroEvent; // Umacro更新
        public UserDefineMacroArgumentDialog.EventDeleteUserDefinedMacro DeleteUserDefinedMacroEvent; // 枠削除

        private ILadder ladder;

        private ITagProvider tagManager;
        /// <summary>
        /// External number of the macro whose settings are on screen. Only
        /// SetSelectionUserDefinedMacroList sets it, and only when the number is found in the list.
        /// Every save, delete and validation step uses it to find the dictionary entry.
        /// </summary>
        protected int nowEditingExternalMacroNo;

        /// <summary>
        /// Backing fields of IsProhibitedChangingMacroList and IsCallingUMACROInstruction. The
        /// owner sets them before showing the dialog, since the Shown handler reads the first one
        /// to disable New and Delete.
        /// </summary>
        protected bool isProhibitedChangingMacroList = false;
        protected bool isCallingUMACROInstruction = false;

        /// <summary>
        /// Backup of each argument row's device type, comment and tag name text, indexed by row, so
        /// that lowering and then raising the argument count brings earlier rows back. The 100
        /// items match edArgNum's maximum of 100. SetSelectingMacroNo clears them on every macro
        /// switch.
        /// </summary>
        private string[] deviceTypeList = new string[100];
        private string[] commentList = new string[100];
        private string[] tagNameList = new string[100];

        /// <summary>
        /// Editing text boxes currently hooked for byte-length limiting and Ctrl+Backspace: one for
        /// the argument grid's comment cell and one for the macro list's name cell. Each is null
        /// when no such cell is being edited.
        /// </summary>
        private DataGridViewTextBoxEditingControl dataGridViewTextBox = null;
        private DataGridViewTextBoxEditingControl dgvUserDefinedMacroListTextBox = null;
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// The ladder and the tag provider must be stored before
        /// InitializeAllOfUserDefinedMacroArgumentData runs, because it reads both to build the
        /// dictionary. The list is then filled from that dictionary, and localized strings are
        /// applied last.
        /// </summary>
        public UserDefineMacroArgumentDialog(ILadder argLadder, ITagProvider argTagManager)
        {
            this.InitializeComponent();
            this.ladder = argLadder;

            this.tagManager = argTagManager;

            InitializeAllOfUserDefinedMacroArgumentData();
            this.argumentGridView.Columns[UserDefineMacroArgumentDialog.COLUMNS_ARGUMENT].HeaderText = this.xmlResourceManager.GetMLString("ARGUMENT_SETTINGS_DIALOG_ARGUMENT_0", "Arguments");
            this.argumentGridView.Columns[UserDefineMacroArgumentDialog.COLUMNS_DEVICETYPE].HeaderText = this.xmlResourceManager.GetMLString("ARGUMENT_SETTINGS_DIALOG_DEVICE_TYPE_0", "Device Type");
            this.argumentGridView.Columns[UserDefineMacroArgumentDialog.COLUMNS_TAGNAME].HeaderText = this.xmlResourceManager.GetMLString("TAG_ARGUMENT_0", "Tag Name for Arguments");
            this.argumentGridView.Columns[UserDefineMacroArgumentDialog.COLUMNS_COMMENT].HeaderText = this.xmlResourceManager.GetMLString("COMMENT_ARGUMENT_0", "Comment for Arguments");
            
            // Lower bounds for the label and device type columns, which the designer auto-sizes to
            // their cells.
            this.argumentGridView.Columns[UserDefineMacroArgumentDialog.COLUMNS_ARGUMENT].MinimumWidth = 50;
            this.argumentGridView.Columns[UserDefineMacroArgumentDialog.COLUMNS_DEVICETYPE].MinimumWidth = 170;

            (this.argumentGridView.Columns[UserDefineMacroArgumentDialog.COLUMNS_COMMENT] as DataGridViewTextBoxColumn).MaxInputLength = 255;

            (this.dgvUserDefinedMacroList.Columns[UserDefineMacroArgumentDialog.COLUMNS_LIST_MACRONAME] as DataGridViewTextBoxColumn).MaxInputLength = 255;
            this.dgvUserDefinedMacroList.Columns[UserDefineMacroArgumentDialog.COLUMNS_LIST_MACRONO].HeaderText = this.xmlResourceManager.GetMLString("USER_DEFINED_MACRO_NO_0", "No.");
            this.dgvUserDefinedMacroList.Columns[UserDefineMacroArgumentDialog.COLUMNS_LIST_MACRONAME].HeaderText = this.xmlResourceManager.GetMLString("USER_DEFINED_MACRO_NAME_0", "Name");

            // Fills the list before any macro is selected; the selection comes later through
            // SetSelectingMacroNo or the Shown handler.
            this.UpdateUserDefinedMacroList();
            MultiLanguage.Default.UpdateStrings(this);
        }
        #endregion

        #region EventProcedures
        /// <summary>
        /// Runs once the form is visible. It places the count box 10 pixels right of its auto-sized
        /// label and selects the row of nowEditingExternalMacroNo. That number is 0 unless
        /// SetSelectingMacroNo ran earlier and found its row. When the list may not be changed, New
        /// and Delete are disabled.
        /// </summary>
        private void UserDefineMacroArgumentDialog_Shown(object sender, EventArgs e)
        {
            this.edArgNum.Left = this.lblAgumentNum.Right + 10;
            SetSelectionUserDefinedMacroList(this.nowEditingExternalMacroNo);

            if (this.IsProhibitedChangingMacroList == true)
            {
                this.btnNew.Enabled = false;
                this.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Umacroのすべて引数設定情報を初期化する
        /// </summary>
        protected void InitializeAllOfUserDefinedMacroArgumentData()
        {
            // Rebuilds the dictionary from scratch with one EverExist entry per macro in the
            // ladder's UserDefineMacroInfoList. Tag names and comments for each are read from the
            // tag provider for that internal number and argument count.
            this.dictUserDefinedMacroArgumentData.Clear();

            // The keys are copied into a list first so the loop can index them; each key is an
            // internal macro number.
            List<int> keys = this.ladder.UserDefineMacroInfoList.Keys.ToList();
            for (int i = 0; i < keys.Count; i++)
            {
                string[] temp1, temp2;

                IUserDefineMacro useDefineMacro = this.ladder.GetUserDefineMacro(keys[i]);
                int internalMacroNo = keys[i];
                TagProvider.GetUmacroTAGsAndCommentsFromSymbol(this.tagManager, internalMacroNo, useDefineMacro.ArgumentNum, out temp1, out temp2);

                // Protected macros start Locked, so their arguments can't be edited until the
                // password dialog passes. Unprotected ones start Unlocked rather than
                // NotProtected.
                var macroData = new UserDefinedMarcoArgumentData(internalMacroNo, useDefineMacro.ArgumentNum, useDefineMacro.Name,
                                                    useDefineMacro.ArgumentDeviceType, temp1, temp2, useDefineMacro.IsProtected, useDefineMacro.Password,
                                useDefineMacro.IsProtected ? UserDefinedMarcoArgumentData.EnumPasswordLockedStatus.Locked : UserDefinedMarcoArgumentData.EnumPasswordLockedStatus.Unlocked);
                this.dictUserDefinedMacroArgumentData.Add(internalMacroNo, macroData);
            }
        }

        /// <summary>
        /// Umacroのすべて引数設定情報を生成し、Dictionary配列に追加する
        /// </summary>
        /// <param name="internalMacroNo"></param>
        protected void CreateDataOfUserDefinedMacroArgumentData(int internalMacroNo)
        {
            // Blank entry with no arguments, an empty name, no protection and FirstInternalMacroNo
            // -1. Dictionary.Add throws on an existing key, so callers check ContainsKey first.
            var newData = new UserDefinedMarcoArgumentData(UserDefinedMarcoArgumentData.NewUserDefinedMacroArgument, 0, string.Empty, new int[0], new string[0], new string[0], false, string.Empty,
                                                                UserDefinedMarcoArgumentData.EnumPasswordLockedStatus.NotProtected);
            // Assigned after construction because the constructor forces EverExist.
            newData.DataStatus = UserDefinedMarcoArgumentData.EnumDataSataus.New;

            this.dictUserDefinedMacroArgumentData.Add(internalMacroNo, newData);
        }

        /// <summary>
        /// Umacroのひとつの引数設定情報を更新する
        /// </summary>
        protected void UpdateDataOfUserDefinedMacroArgumentData()
        {
            // Copies the on-screen editor into the dictionary entry of nowEditingExternalMacroNo.
            // It must run before anything loads another macro, or the edits on screen are lost. It
            // does nothing while the settings panel is disabled, as after the last macro is
            // deleted, or when the number has no entry.
            if (this.grpSettings.Enabled == false) { return; }
            int internalMacroNo = WindLDR.DataClasses.UserDefineMacro.ConvertToInternalNo(nowEditingExternalMacroNo);
            if (this.dictUserDefinedMacroArgumentData.ContainsKey(internalMacroNo) == false)
            {
                return;
            }

            UserDefinedMarcoArgumentData data = this.dictUserDefinedMacroArgumentData[internalMacroNo];
            // The name is read from the list row whose number matches the macro being edited, not
            // from the group label.
            data.MacroName = GetSelectingUserDefinedMacroName();
            // Password texts are saved even when protection is off; ValidatePassword ignores them
            // in that case.
            data.IsProtected = this.ckbProtection.Checked;
            data.PassWord = this.txtPassword.Text;
            data.PassWordComfirm = this.txtConfirmPassword.Text;

            // New arrays sized to the current row count replace the old ones, so lowering the
            // argument count drops the trailing arguments from the entry.
            int[] deviceTypes = new int[this.argumentGridView.Rows.Count];
            string[] comments = new string[this.argumentGridView.Rows.Count];
            string[] tagNames = new string[this.argumentGridView.Rows.Count];
            // The loop runs to 100 but fills only indexes below the row count, which edArgNum's
            // maximum keeps within 100. Device type text is mapped back to its code, and
            // GetDeviceTypesNum throws for text that is not a combo item.
            for (int i = 0; i < 100; i++)
            {
                if (i < this.argumentGridView.Rows.Count)
                {
                    deviceTypes[i] = GetDeviceTypesNum(this.argumentGridView[COLUMNS_DEVICETYPE, i].Value.ToString());
                    // Null cells become empty strings, so later duplicate checks and symbol writes
                    // never see null.
                    if (this.argumentGridView[COLUMNS_TAGNAME, i].Value == null)
                    {
                        tagNames[i] = string.Empty;
                    }
                    else
                    {
                        tagNames[i] = string.Copy(this.argumentGridView[COLUMNS_TAGNAME, i].Value.ToString());
                    }
                    if (this.argumentGridView[COLUMNS_COMMENT, i].Value == null)
                    {
                        comments[i] = string.Empty;
                    }
                    else
                    {
                        comments[i] = string.Copy(this.argumentGridView[COLUMNS_COMMENT, i].Value.ToString());
                    }
                }
            }

            data.DataTypes = deviceTypes;
            data.TagNames = tagNames;
            data.TagCommnets = comments;
            data.ArgDeviceNum = this.argumentGridView.Rows.Count;
        }

        /// <summary>
        /// Umacroのひとつの引数設定情報を生成する時に利用可能な次のUmacro番号を取得する
        /// </summary>
        protected bool GetNextNewMacroNoOfUserDefinedMacroArgumentData(out int nextNewExternalMacroNo)
        {
            // Scans external numbers 0 to 255 in ascending order and takes the first one that has
            // no entry or a Delete entry. Example: 0 and 1 live, 2 deleted and 3 live gives 2.
            // When all 256 are live, the result is false with -1.
            int nextExternalMacroNo = -1;
            for (int i = 0; i < 256; i++)
            {
                int internalMacroNo = UserDefineMacro.ConvertToInternalNo(i);
                if (this.dictUserDefinedMacroArgumentData.ContainsKey(internalMacroNo) == false)
                {
                    nextExternalMacroNo = i;
                    break;
                }

                if (this.dictUserDefinedMacroArgumentData[internalMacroNo].DataStatus == UserDefinedMarcoArgumentData.EnumDataSataus.Delete)
                {
                    nextExternalMacroNo = i;
                    break;
                }
            }

            if (nextExternalMacroNo == -1)
            {
                nextNewExternalMacroNo = -1;
                return false;
            }

            nextNewExternalMacroNo = nextExternalMacroNo;
            return true;
        }

        /// <summary>
        /// Umacroのひとつの引数設定情報を削除する
        /// </summary>
        /// <param name="externalMacroNo"></param>
        protected void DeleteDataOfUserDefinedMacroArgumentData(int externalMacroNo)
        {
            // Blanks the entry and marks it Delete but keeps it in the dictionary together with
            // FirstInternalMacroNo. The OK step can then still remove the macro and its argument
            // symbols from the ladder. Unknown numbers are ignored.
            int internalMacroNo = UserDefineMacro.ConvertToInternalNo(externalMacroNo);
            if (this.dictUserDefinedMacroArgumentData.ContainsKey(internalMacroNo) == false)
            {
                return;
            }

            UserDefinedMarcoArgumentData deleteData = this.dictUserDefinedMacroArgumentData[internalMacroNo];
            deleteData.MacroName = string.Empty;
            deleteData.IsProtected = false;
            deleteData.PassWord = string.Empty;
            deleteData.PassWordComfirm = string.Empty;
            deleteData.ArgDeviceNum = 0;
            // Zero-length arrays match the zero argument count, so loops over the arrays do
            // nothing.
            deleteData.DataTypes = new int[deleteData.ArgDeviceNum];
            deleteData.TagNames = new string[deleteData.ArgDeviceNum];
            deleteData.TagCommnets = new string[deleteData.ArgDeviceNum];
            deleteData.PasswordLockedStatus = UserDefinedMarcoArgumentData.EnumPasswordLockedStatus.NotProtected;

            deleteData.DataStatus = UserDefineMacroArgumentDialog.UserDefinedMarcoArgumentData.EnumDataSataus.Delete;
        }

        /// <summary>
        /// 生成したUmacro数を取得する
        /// </summary>
        protected int GetExistingCountOfUserDefinedMacroArgumentData()
        {
            // Counts live entries, leaving out Delete ones; this equals the number of rows that
            // UpdateUserDefinedMacroList shows.
            return this.dictUserDefinedMacroArgumentData.Count(item => { return item.Value.DataStatus != UserDefinedMarcoArgumentData.EnumDataSataus.Delete; });
        }

        /// <summary>
        /// 削除されていないUmacroの番号と名称の一覧を取得する
        /// </summary>
        protected Dictionary<int, string> GetExistingMacroNoListOfUserDefinedMacroArgumentData()
        {
            // Maps external number to name for every live entry; unlike the list, the result is
            // not sorted.
            Dictionary<int, string> macroNos = new Dictionary<int, string>();
            foreach (var data in this.dictUserDefinedMacroArgumentData)
            {
                if (data.Value.DataStatus != UserDefinedMarcoArgumentData.EnumDataSataus.Delete)
                {
                    macroNos.Add(UserDefineMacro.ConvertToExternalNo(data.Key), data.Value.MacroName);
                }
            }

            return macroNos;
        }
        #endregion // EventProcedures

        #region // publicメゾット
        /// <summary>
        /// 引数で指定された内部internalMacroNoに紐付く値を戻す。
        /// 指定されたinternalMacroNoがUmacroでない場合はfalseが戻り戻り値はすべて初期値になる。
        /// </summary>
        public bool GetArgumentData(int selectionInternalMacroNo, out int firstInternalMacroNo, out string macroName, out bool isProtected,
                                              out string passWord, out int argumentNum, out int[] deviceTypes)
        {
            // Out values start as defaults, with firstInternalMacroNo echoing the input, and keep
            // those values on a false return.
            firstInternalMacroNo = selectionInternalMacroNo;
            macroName = null;
            isProtected = false;
            passWord = null;
            argumentNum = 0;
            deviceTypes = null;

            // Returns false for numbers that are not user-defined macro numbers and for numbers
            // with no entry. A Delete entry still returns true, with its blanked data.
            if (UserDefineMacro.IsUserDefineMacroNo(selectionInternalMacroNo) == false)
            {
                return false;
            }

            if (this.dictUserDefinedMacroArgumentData.ContainsKey(selectionInternalMacroNo) == false)
            {
                return false;
            }

            UserDefinedMarcoArgumentData data = this.dictUserDefinedMacroArgumentData[selectionInternalMacroNo];
            firstInternalMacroNo = data.FirstInternalMacroNo;
            macroName = data.MacroName;
            isProtected = data.IsProtected;
            passWord = data.PassWord;
            // Returns the stored array itself, not a copy, so a caller that changes it changes the
            // dialog's working data.
            deviceTypes = data.DataTypes;
            argumentNum = data.ArgDeviceNum;

            return true;
        }

        /// <summary>
        /// Makes externalMacroNo the macro being edited and loads its settings into the editor. It
        /// does not save the previous macro, so callers run
        /// UpdateDataOfUserDefinedMacroArgumentData first. A missing number gets a New entry and a
        /// Delete entry is revived as ReUse; in both cases the list is rebuilt before the row is
        /// selected.
        /// </summary>
        public void SetSelectingMacroNo(int externalMacroNo)
        {
            // 指定されたexternalMacroNoのUMACROの引数情報を辞書配列に登録する（存在しない場合は作成する）
            int internalMacroNo = WindLDR.DataClasses.UserDefineMacro.ConvertToInternalNo(externalMacroNo);
            // True when the entry was just created or revived, which shows one default argument
            // row instead of none.
            bool isCreateingNewData = false;
            if (this.dictUserDefinedMacroArgumentData.ContainsKey(internalMacroNo) == false)
            {
                CreateDataOfUserDefinedMacroArgumentData(internalMacroNo);
                UpdateUserDefinedMacroList();
                isCreateingNewData = true;
            }

            UserDefinedMarcoArgumentData selectedMacroData = this.dictUserDefinedMacroArgumentData[internalMacroNo];
            if (selectedMacroData.DataStatus == UserDefinedMarcoArgumentData.EnumDataSataus.Delete)
            {
                // Reselecting a deleted number revives the blanked entry as ReUse.
                // FirstInternalMacroNo is kept, so the OK step can tell whether a macro existed at
                // this number before.
                selectedMacroData.DataStatus = UserDefinedMarcoArgumentData.EnumDataSataus.ReUse;
                UpdateUserDefinedMacroList();
                isCreateingNewData = true;
            }

            SetSelectionUserDefinedMacroList(externalMacroNo);

            // Example: a new entry has 0 arguments and gets 1 default row, while an existing macro
            // saved with 0 arguments gets an empty grid.
            int argumentNum = selectedMacroData.ArgDeviceNum;
            if (argumentNum == 0 && isCreateingNewData == true)
            {
                argumentNum = 1;
            }

            // 対象のUMACROの引数情報は引数情報表示のGrid Viewに反映する
            this.argumentGridView.SuspendLayout();
            this.argumentGridView.Rows.Clear();
            // Clearing the backup buffers keeps argument rows of the previous macro from
            // reappearing when the count is raised later.
            Array.Clear(this.deviceTypeList, 0, this.deviceTypeList.Length);
            Array.Clear(this.tagNameList, 0, this.tagNameList.Length);
            Array.Clear(this.commentList, 0, this.commentList.Length);

            DataGridViewRow[] rows = new DataGridViewRow[argumentNum];

            for (int i = 0; i < argumentNum; i++)
            {
                // Add new Row
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(this.argumentGridView);

                row.Cells[COLUMNS_ARGUMENT].Value = string.Format("A{0}", i + 1);

                // Add ComboBox items to Device Type Column
                string[] arrComboBoxItem = GetDeviceTypesString();
                (row.Cells[COLUMNS_DEVICETYPE] as DataGridViewComboBoxCell).Items.AddRange(arrComboBoxItem);
                (row.Cells[COLUMNS_DEVICETYPE] as DataGridViewComboBoxCell).MaxDropDownItems = arrComboBoxItem.Length;

                // Entries with no stored arguments get the default device type and empty texts.
                // Otherwise each row shows its stored code as combo text, and that text has to
                // match a GetDeviceTypesString item for saving to succeed later.
                if (selectedMacroData.ArgDeviceNum == 0)
                {
                    (row.Cells[COLUMNS_DEVICETYPE] as DataGridViewComboBoxCell).Value = UserDefineMacroArgumentDialog.DEFAULT_DEVICE_TYPE;
                    row.Cells[COLUMNS_TAGNAME].Value = string.Empty;
                    row.Cells[COLUMNS_COMMENT].Value = string.Empty;
                }
                else
                {
                    (row.Cells[COLUMNS_DEVICETYPE] as DataGridViewComboBoxCell).Value = GlobalFunctions.GetUserDefinedMacrArgumentString(selectedMacroData.DataTypes[i]);
                    row.Cells[COLUMNS_TAGNAME].Value = selectedMacroData.TagNames[i];
                    row.Cells[COLUMNS_COMMENT].Value = selectedMacroData.TagCommnets[i];
                }

                rows[i] = row;
            }

            this.argumentGridView.Rows.AddRange(rows);
            this.argumentGridView.ResumeLayout();
            // Setting the count may raise ValueChanged, but ChangeEdArgNum then returns at once
            // because the grid already has that many rows.
            this.edArgNum.Value = argumentNum;

            // Snapshot for the unlock button, taken before the user can change anything for this
            // macro.
            this.originalProtectedState = selectedMacroData.IsProtected;
            this.originalPassword = selectedMacroData.PassWord;
            this.originalExternalMacroNo = externalMacroNo;

            // 選択された現在設定中の枠情報を「プロテクト関連設定」に反映する
            this.ckbProtection.Checked = selectedMacroData.IsProtected;
            // Stored passwords are shown only when protection is on; otherwise both boxes are
            // cleared.
            if (selectedMacroData.IsProtected == true)
            {
                this.txtPassword.Text = selectedMacroData.PassWord;
                this.txtConfirmPassword.Text = selectedMacroData.PassWordComfirm;
            }
            else
            {
                this.txtPassword.Text = this.txtConfirmPassword.Text = string.Empty;
            }

            // A Locked entry makes every argument and protection control read-only and enables
            // only the unlock button. Otherwise the password group follows the check box, whose
            // assignment above has already set it through CheckedChanged.
            if (selectedMacroData.PasswordLockedStatus == UserDefinedMarcoArgumentData.EnumPasswordLockedStatus.Locked)
            {
                // パスワードによりロックがかかっている場合
                this.argumentGridView.ReadOnly = true;
                this.edArgNum.Enabled = false;
                this.ckbProtection.Enabled = false;
                this.gbxVariable.Enabled = false;
                this.btnDisablePWProtection.Enabled = true;
            }
            else
            {
                // ロックがかかっていない状態から変更可能
                this.argumentGridView.ReadOnly = false;
                this.edArgNum.Enabled = true;
                this.ckbProtection.Enabled = true;
                this.gbxVariable.Enabled = this.ckbProtection.Checked;
                this.btnDisablePWProtection.Enabled = false;
            }
        }

        public int GetSelectingMacroNo()
        {
            // Returns -1 while the settings panel is disabled, which UpdateUserDefinedMacroList
            // does when the list is empty.
            if (this.grpSettings.Enabled == false) { return -1; }

            return this.nowEditingExternalMacroNo;
        }
        #endregion // publicメゾット

        #region // Iprivateメゾット
        /// <summary>
        /// Appends one argument row with the default device type and empty texts, labelled from its
        /// position, so the fourth row gets A4. Its height is copied from the combo cell of the
        /// first row, which exists once this row has been added.
        /// </summary>
        private void SetInitialRow()
        {
            // 初期化
            this.argumentGridView.Rows.Add(GetDataGridViewRow());
            int row = this.argumentGridView.Rows.Count - 1;

            // Set Row Height
            this.argumentGridView.Rows[row].Height = (this.argumentGridView.Rows[0].Cells[COLUMNS_DEVICETYPE] as DataGridViewComboBoxCell).Size.Height;

            this.argumentGridView.Rows[row].Cells[COLUMNS_ARGUMENT].Value = string.Format("A{0}", row + 1);
            this.argumentGridView.Rows[row].Cells[COLUMNS_ARGUMENT].ReadOnly = true;

            // Add ComboBox items to Device Type Column
            string[] arrComboBoxItem = GetDeviceTypesString();
            (this.argumentGridView.Rows[row].Cells[COLUMNS_DEVICETYPE] as DataGridViewComboBoxCell).Items.AddRange(arrComboBoxItem);
            (this.argumentGridView.Rows[row].Cells[COLUMNS_DEVICETYPE] as DataGridViewComboBoxCell).MaxDropDownItems = arrComboBoxItem.Length;

            (this.argumentGridView.Rows[row].Cells[COLUMNS_DEVICETYPE] as DataGridViewComboBoxCell).Value = UserDefineMacroArgumentDialog.DEFAULT_DEVICE_TYPE;
            this.argumentGridView.Rows[row].Cells[COLUMNS_TAGNAME].Value = string.Empty;
            this.argumentGridView.Rows[row].Cells[COLUMNS_COMMENT].Value = string.Empty;
        }

        /// <summary>
        /// Row whose cells stay white with control-colored text in both normal and selected state,
        /// left-aligned, and which the user can't resize.
        /// </summary>
        private DataGridViewRow GetDataGridViewRow()
        {
            DataGridViewRow row = new DataGridViewRow()
            {
                DefaultCellStyle =
                {
                    BackColor = Color.White,
                    ForeColor = Color.FromKnownColor(KnownColor.ControlText),
                    SelectionBackColor = Color.White,
                    SelectionForeColor = Color.FromKnownColor(KnownColor.ControlText),
                    Alignment = DataGridViewContentAlignment.MiddleLeft,
                },
                Resizable = DataGridViewTriState.False,
            };

            return row;
        }

        /// <summary>
        /// Device type combo items in display order. A text's position in this list is not its
        /// stored code; GetDeviceTypesNum maps each text to its own code, and both methods must use
        /// the same resource keys and fallbacks.
        /// </summary>
        private string[] GetDeviceTypesString()
        {
            string[] strList =
                new string[]
                    {
                        xmlResourceManager.GetMLString("IDS_XDEV_FT1A", "I (Input)"),
                        xmlResourceManager.GetMLString("IDS_YDEV_FT1A", "Q (Output)"),
                        xmlResourceManager.GetMLString("IDS_MDEV", "M (Internal Relay)"),
                        xmlResourceManager.GetMLString("IDS_RDEV", "R (Shift Register)"),

                        xmlResourceManager.GetMLString("TAG_NAME_SETTINGS_T", "T (Timer)"),
                        xmlResourceManager.GetMLString("IDS_TIMER_CURRENT", "TC (Timer Current Value)"),
                        xmlResourceManager.GetMLString("IDS_TIMER_PRESET", "TP (Timer Preset Value)"),

                        xmlResourceManager.GetMLString("TAG_NAME_SETTINGS_C", "C (Counter)"),
                        xmlResourceManager.GetMLString("IDS_COUNTER_CURRENT", "CC (Counter Current Value)"),
                        xmlResourceManager.GetMLString("IDS_COUNTER_PRESET", "CP (Counter Preset Value)"),

                        xmlResourceManager.GetMLString("IDS_DDEV", "D (Data Register)"),
                        xmlResourceManager.GetMLString("UMACRO_DDEV_BIT", "D (Data Register Bit)"),

                        xmlResourceManager.GetMLString("UMACRO_CONSTANT_W_0", "Constant (W)"),
                        xmlResourceManager.GetMLString("UMACRO_CONSTANT_I_0", "Constant (I)"),
                        xmlResourceManager.GetMLString("UMACRO_CONSTANT_D_0", "Constant (D)"),
                        xmlResourceManager.GetMLString("UMACRO_CONSTANT_L_0", "Constant (L)"),
                        xmlResourceManager.GetMLString("UMACRO_CONSTANT_F_0", "Constant (F)")
                    };

            return strList;
        }

        /// <summary>
        /// Maps combo text back to the numeric code stored in DataTypes by comparing it against the
        /// same localized strings; any other text, the empty string included, throws. Example: the
        /// timer current value text returns 0x0A although it is the sixth combo item.
        /// </summary>
        private int GetDeviceTypesNum(string strDataType)
        {
            if (strDataType == xmlResourceManager.GetMLString("IDS_XDEV_FT1A", "I (Input)"))
            {
                return 0x00;
            }
            else if (strDataType == xmlResourceManager.GetMLString("IDS_YDEV_FT1A", "Q (Output)"))
            {
                return 0x01;
            }
            else if (strDataType == xmlResourceManager.GetMLString("IDS_MDEV", "M (Internal Relay)"))
            {
                return 0x02;
            }
            else if (strDataType == xmlResourceManager.GetMLString("IDS_RDEV", "R (Shift Register)"))
            {
                return 0x03;
            }

            else if (strDataType == xmlResourceManager.GetMLString("TAG_NAME_SETTINGS_T", "T (Timer)"))
            {
                return 0x04;
            }
            else if (strDataType == xmlResourceManager.GetMLString("IDS_TIMER_CURRENT", "TC (Timer Current Value)"))
            {
                return 0x0A;
            }
            else if (strDataType == xmlResourceManager.GetMLString("IDS_TIMER_PRESET", "TP (Timer Preset Value)"))
            {
                return 0x0B;
            }
            else if (strDataType == xmlResourceManager.GetMLString("TAG_NAME_SETTINGS_C", "C (Counter)"))
            {
                return 0x05;
            }
            else if (strDataType == xmlResourceManager.GetMLString("IDS_COUNTER_CURRENT", "CC (Counter Current Value)"))
            {
                return 0x0C;
            }
            else if (strDataType == xmlResourceManager.GetMLString("IDS_COUNTER_PRESET", "CP (Counter Preset Value)"))
            {
                return 0x0D;
            }

            else if (strDataType == xmlResourceManager.GetMLString("IDS_DDEV", "D (Data Register)"))
            {
                return 0x06;
            }
            else if (strDataType == xmlResourceManager.GetMLString("UMACRO_DDEV_BIT", "D (Data Register Bit)"))
            {
                return 0x10;
            }
            else if (strDataType == xmlResourceManager.GetMLString("UMACRO_CONSTANT_W_0", "Constant (W)"))
            {
                return 0x11;
            }
            else if (strDataType == xmlResourceManager.GetMLString("UMACRO_CONSTANT_I_0", "Constant (I)"))
            {
                return 0x12;
            }
            else if (strDataType == xmlResourceManager.GetMLString("UMACRO_CONSTANT_D_0", "Constant (D)"))
            {
                return 0x13;
            }
            else if (strDataType == xmlResourceManager.GetMLString("UMACRO_CONSTANT_L_0", "Constant (L)"))
            {
                return 0x14;
            }
            else if (strDataType == xmlResourceManager.GetMLString("UMACRO_CONSTANT_F_0", "Constant (F)"))
            {
                return 0x15;
            }
            else
            {
                // Reached when a cell holds text that is not one of the combo items.
                throw new Exception(string.Format("GetDeviceTypesNum Error = {0}", strDataType));
            }
        }

        /// <summary>
        /// Umacro一覧の表示を更新する
        /// </summary>
        protected void UpdateUserDefinedMacroList()
        {
            // Rebuilds the list from every live entry and sorts it by number.
            // isSuspendingSelectionEvent is held for the whole rebuild and cleared in finally even
            // if something throws, so the rebuild never triggers a macro switch.
            try
            {
                this.isSuspendingSelectionEvent = true;
                this.dgvUserDefinedMacroList.SuspendLayout();

                // 表示情報をクリア
                this.dgvUserDefinedMacroList.Rows.Clear();

                int existingCount = GetExistingCountOfUserDefinedMacroArgumentData();
                if (0 < existingCount)
                {
                    // Sized to the live count; the loop below fills it exactly because it skips
                    // the same Delete entries that the count left out.
                    DataGridViewRow[] addRows = new DataGridViewRow[existingCount];

                    int rowIndex = 0;
                    foreach (int internalMacroNo in this.dictUserDefinedMacroArgumentData.Keys)
                    {
                        if (this.dictUserDefinedMacroArgumentData[internalMacroNo].DataStatus != UserDefinedMarcoArgumentData.EnumDataSataus.Delete)
                        {
                            // 新規に行を作成して値を代入する
                            DataGridViewRow addRow = new DataGridViewRow();
                            addRow.CreateCells(this.dgvUserDefinedMacroList);
                            // Numbers are stored as text;
                            // GetSelectingIndexFordgvUserDefinedMacroList and the sort parse them
                            // back.
                            addRow.Cells[COLUMNS_LIST_MACRONO].Value = string.Format("{0}", UserDefineMacro.ConvertToExternalNo(internalMacroNo));
                            addRow.Cells[COLUMNS_LIST_MACRONAME].Value = this.dictUserDefinedMacroArgumentData[internalMacroNo].MacroName;
                            addRows[rowIndex] = addRow;
                            rowIndex += 1;
                        }
                    }

                    // 行を追加
                    this.dgvUserDefinedMacroList.Rows.AddRange(addRows);
                }

                // Sort
                this.dgvUserDefinedMacroList.Sort(this.dgvUserDefinedMacroList.Columns[COLUMNS_LIST_MACRONO], ListSortDirection.Ascending);

                this.dgvUserDefinedMacroList.ResumeLayout();

                // When the list may not be changed, the owner's enablement of Delete and the
                // settings panel is left alone. Otherwise an empty list disables both, and that
                // also makes UpdateDataOfUserDefinedMacroArgumentData and GetSelectingMacroNo stop
                // early.
                if (this.IsProhibitedChangingMacroList == false)
                {
                    if (this.dgvUserDefinedMacroList.RowCount == 0)
                    {
                        this.btnDelete.Enabled = false;
                        this.grpSettings.Enabled = false;
                    }
                    else
                    {
                        this.btnDelete.Enabled = true;
                        this.grpSettings.Enabled = true;
                    }
                }
            }
            finally
            {
                this.isSuspendingSelectionEvent = false;
            }
        }

        /// <summary>
        /// Umacro一覧の表示情報から指定されたUmacro番号のdgvUserDefinedMacroListMarcoListのインデックスを検索し値を戻す
        /// </summary>
        protected int GetSelectingIndexFordgvUserDefinedMacroList(int argExternalMacroNo)
        {
            // Linear search by parsed number; rows whose number doesn't parse are skipped, and -1
            // means the number is not in the list.
            int findIndex = -1;

            for (int i = 0; i < this.dgvUserDefinedMacroList.RowCount; i++)
            {
                int externalMacroNo;
                if (int.TryParse(this.dgvUserDefinedMacroList[COLUMNS_LIST_MACRONO, i].Value.ToString(), out externalMacroNo))
                {
                    if (externalMacroNo == argExternalMacroNo)
                    {
                        findIndex = i;
                        break;
                    }
                }
            }

            return findIndex;
        }

        /// <summary>
        /// Umacro一覧の引数情報の指定インデックス番号に対応したUmacro番号を取得する
        /// </summary>
        protected int GetSelectingMacroNoFordgvUserDefinedMacroList(int rowIndex)
        {
            // int.Parse throws if the cell does not hold a number; callers pass indexes of rows
            // that UpdateUserDefinedMacroList built.
            return int.Parse(this.dgvUserDefinedMacroList[COLUMNS_LIST_MACRONO, rowIndex].Value.ToString());
        }

        /// <summary>
        /// Umacro一覧の指定されているUmacro名を取得する
        /// </summary>
        protected string GetSelectingUserDefinedMacroName()
        {
            // Returns an empty string when the displayed macro has no list row or its name cell is
            // null.
            string userDefineMacroName = string.Empty;

            int selectingIndex = GetSelectingIndexFordgvUserDefinedMacroList(this.nowEditingExternalMacroNo);
            if (selectingIndex != -1)
            {
                if (this.dgvUserDefinedMacroList[COLUMNS_LIST_MACRONAME, selectingIndex].Value != null)
                {
                    userDefineMacroName = this.dgvUserDefinedMacroList[COLUMNS_LIST_MACRONAME, selectingIndex].Value.ToString();
                }
            }

            return userDefineMacroName;
        }

        /// <summary>
        /// Checks only protected entries and shows one error box when a check fails. The pattern
        /// accepts 6 to 8 ASCII letters and digits with at least one of each, because the two
        /// lookaheads reject all-digit and all-letter input. Examples: abc123 passes, abcdef and
        /// 12345678 fail, and ab12 is too short.
        /// </summary>
        private bool ValidatePassword(bool isProtected, string enteredPassword, string confirmationPassword)
        {
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            bool result = true;
            string validationError = string.Empty; // Error message to be displayed

            if (isProtected)
            {
                Regex regex = new Regex("(?!^[0-9]*$)(?!^[a-zA-Z]*$)^([a-zA-Z0-9]{6,8})$"); // Format not less than 6 and greater than 8, alpha numeric

                if (!regex.IsMatch(enteredPassword))
                {
                    validationError = resourceManager.GetMLString("PASSWORD_ERROR_LENGTH_CHAR");
                    result = false;
                }

                // Runs after the format check and overwrites its message, so a password that is
                // both malformed and unconfirmed reports only the confirmation error.
                if (enteredPassword != confirmationPassword) // Check for password and confirmation.
                {
                    validationError = resourceManager.GetMLString("PASSWORD_ERROR_CONFIRM");
                    result = false;
                }
            }

            if (result == false)
            {
                MessageBox.Show(validationError, MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }

        /// <summary>
        /// Rejects any character listed by Path.GetInvalidFileNameChars and names it in the
        /// message. Empty names pass here and are caught by IsEmptyStringUserDefinedMacroName.
        /// </summary>
        private bool ValidateUserDefinedMacroName(string userDefineMacroName)
        {
            if (userDefineMacroName.IndexOfAny(Path.GetInvalidFileNameChars()) > -1)
            {
                MessageBox.Show(
                    string.Format(this.xmlResourceManager.GetMLString("USER_DEFINED_MACRO_NAME_IS_INVALID", "{0}\r\nThe above User-defined macro name is invalid. The following characters cannot be used in the User-defined macro name.\r\n\\ / : * ? \" < > |"),
                                  userDefineMacroName), MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false after an error box when the name is empty or whitespace only; true means
        /// the name has visible text.
        /// </summary>
        private bool IsEmptyStringUserDefinedMacroName(string userDefineMacroName)
        {
            if (userDefineMacroName.Trim() == string.Empty)
            {
                MessageBox.Show(this.xmlResourceManager.GetMLString("ARGUMENT_SETTINGS_NAME_LENGTH_ERROR_0", "You need to enter the User-defined Macro name."), MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Umacroの全設定のバリデートを行う
        /// </summary>
        protected bool ValidateUserDefinedMacroAllParam()
        {
            // Moves the editor to the failing macro so the user sees what to correct. btnOk_Click
            // has already saved the displayed macro, so switching loses nothing.
            Action<int> SetFocusErrorMacroData =
                (errorInternalMacroNo) =>
                {
                    int externalMacroNo = UserDefineMacro.ConvertToExternalNo(errorInternalMacroNo);
                    SetSelectingMacroNo(externalMacroNo);
                };

            // Checks live entries in dictionary order and stops at the first failure: invalid
            // characters first, then a blank name, then the password rules.
            foreach (var data in this.dictUserDefinedMacroArgumentData)
            {
                if (data.Value.DataStatus != UserDefinedMarcoArgumentData.EnumDataSataus.Delete)
                {
                    if (!ValidateUserDefinedMacroName(data.Value.MacroName))
                    {
                        SetFocusErrorMacroData(data.Key);
                        return false;
                    }
                    if (IsEmptyStringUserDefinedMacroName(data.Value.MacroName) == false)
                    {
                        SetFocusErrorMacroData(data.Key);
                        return false; // UMacroNameは空文字とはなれない
                    }

                    if (ValidatePassword(data.Value.IsProtected, data.Value.PassWord, data.Value.PassWordComfirm) == false)
                    {
                        SetFocusErrorMacroData(data.Key);
                        // Focus goes to the password box after SetSelectingMacroNo has loaded the
                        // failing macro's passwords into it.
                        this.txtPassword.Focus();
                        return false; // passwordが不正
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Writes one entry's argument tag names and comments into the symbol table obtained for
        /// that internal number, choosing the action by status. Numbers without an entry are
        /// ignored.
        /// </summary>
        protected void SetArgTagNameAndCommentToSymbol(int selectionInternalMacroNo)
        {
            if (this.dictUserDefinedMacroArgumentData.ContainsKey(selectionInternalMacroNo) == false)
            {
                return;
            }
            UserDefinedMarcoArgumentData arguentData = this.dictUserDefinedMacroArgumentData[selectionInternalMacroNo];

            ISymbolTable symbolTable = this.tagManager.GetSymbolTable(selectionInternalMacroNo);
            switch (arguentData.DataStatus)
            {
                // Clears the argument symbols, with count 0 and no names, only if the ladder still
                // has a macro at that number. A number created and deleted in the same session has
                // nothing to clear.
                case UserDefinedMarcoArgumentData.EnumDataSataus.Delete:
                    if (this.ladder.UserDefineMacroInfoList.ContainsKey(selectionInternalMacroNo) == true)
                    {
                        TagProvider.SetUmacroArgumentCommentsToSymbol(tagManager, symbolTable, selectionInternalMacroNo, 0, null, null);
                    }
                    break;
                // A new entry has no earlier number, so its arguments are written directly.
                case UserDefinedMarcoArgumentData.EnumDataSataus.New:
                    TagProvider.SetUmacroArgumentCommentsToSymbol(tagManager, symbolTable, selectionInternalMacroNo, arguentData.ArgDeviceNum,
                                                                    arguentData.TagNames, arguentData.TagCommnets);
                    break;
                // An entry with an earlier internal number, whether moved by renumbering or loaded
                // from the ladder, has the symbols at that earlier number cleared before they are
                // written at its current key. For an unmoved loaded macro both numbers are the
                // same, so its symbols are cleared and then rewritten.
                case UserDefinedMarcoArgumentData.EnumDataSataus.EverExist:
                case UserDefinedMarcoArgumentData.EnumDataSataus.ReUse:
                    if (arguentData.FirstInternalMacroNo != UserDefinedMarcoArgumentData.NewUserDefinedMacroArgument)
                    {
                        TagProvider.SetUmacroArgumentCommentsToSymbol(tagManager, symbolTable, arguentData.FirstInternalMacroNo, 0, null, null);
                    }
                    
                    TagProvider.SetUmacroArgumentCommentsToSymbol(tagManager, symbolTable, selectionInternalMacroNo, arguentData.ArgDeviceNum,
                                                                    arguentData.TagNames, arguentData.TagCommnets);
                    break;
            }
        }

        /// <summary>
        /// UMacroの全設定をラダープログラムに反映する
        /// </summary>
        protected void ReflectUserDefinedMacroAllParamToLadderObject()
        {
            // 既存UMACROの変更＆削除を反映する
            ReflectUserDefinedMacroAllParamToLadderObject_ForEverExist();

            // UMACROの追加＆削除＆変更を反映する
            ReflectUserDefinedMacroAllParamToLadderObject_ForNewDeleteReUse();
        }

        /// <summary>
        /// Applies entries still marked EverExist by writing their symbols and raising the update
        /// event with their current key. After renumbering to a free number, that key differs from
        /// FirstInternalMacroNo.
        /// </summary>
        private void ReflectUserDefinedMacroAllParamToLadderObject_ForEverExist()
        {
            foreach (var data in this.dictUserDefinedMacroArgumentData)
            {
                if (data.Value.DataStatus == UserDefinedMarcoArgumentData.EnumDataSataus.EverExist)
                {
                    int selectionInternalMacroNo = data.Key;
                    SetArgTagNameAndCommentToSymbol(selectionInternalMacroNo);
                    this.UpdateUserDefinedMacroEvent(this, new EventArgUserDefineMacroArgumentDialog(selectionInternalMacroNo));
                }
            }
        }

        /// <summary>
        /// Applies the remaining statuses once every EverExist entry has been updated.
        /// </summary>
        private void ReflectUserDefinedMacroAllParamToLadderObject_ForNewDeleteReUse()
        {
            foreach (var data in this.dictUserDefinedMacroArgumentData)
            {
                if (data.Value.DataStatus != UserDefinedMarcoArgumentData.EnumDataSataus.EverExist)
                {
                    int selectionInternalMacroNo = data.Key;
                    SetArgTagNameAndCommentToSymbol(selectionInternalMacroNo);
                    switch (data.Value.DataStatus)
                    {
                        // The continue moves on to the next dictionary entry, because a deleted
                        // number that the ladder doesn't hold needs no delete event.
                        case UserDefinedMarcoArgumentData.EnumDataSataus.Delete:
                            if (this.ladder.UserDefineMacroInfoList.ContainsKey(selectionInternalMacroNo) == false)
                            {
                                continue;
                            }
                            this.DeleteUserDefinedMacroEvent(this, new EventArgUserDefineMacroArgumentDialog(selectionInternalMacroNo));
                            break;
                        // A new number that the ladder already holds is deleted first, so the
                        // create event starts from an empty number.
                        case UserDefinedMarcoArgumentData.EnumDataSataus.New:
                            if (this.ladder.UserDefineMacroInfoList.ContainsKey(selectionInternalMacroNo) == true)
                            {
                                DeleteUserDefinedMacroEvent(this, new EventArgUserDefineMacroArgumentDialog(selectionInternalMacroNo));
                            }
                            this.CreateUserDefinedMacroEvent(this, new EventArgUserDefineMacroArgumentDialog(selectionInternalMacroNo));
                            break;
                        // ReUse first removes whatever the ladder holds at this number. An entry
                        // that came from a different existing macro raises an update for the new
                        // number. Example: macro 3 renumbered onto deleted 7 deletes the ladder's
                        // 7, then raises update for 7. A revived number with no earlier macro, or
                        // with the same one, raises create instead.
                        case UserDefinedMarcoArgumentData.EnumDataSataus.ReUse:
                            if (this.ladder.UserDefineMacroInfoList.ContainsKey(selectionInternalMacroNo) == true)
                            {
                                DeleteUserDefinedMacroEvent(this, new EventArgUserDefineMacroArgumentDialog(selectionInternalMacroNo));
                            }
                            if (data.Value.FirstInternalMacroNo != UserDefinedMarcoArgumentData.NewUserDefinedMacroArgument && data.Value.FirstInternalMacroNo != selectionInternalMacroNo)
                            {
                                UpdateUserDefinedMacroEvent(this, new EventArgUserDefineMacroArgumentDialog(selectionInternalMacroNo));
                            }
                            else
                            {
                                CreateUserDefinedMacroEvent(this, new EventArgUserDefineMacroArgumentDialog(selectionInternalMacroNo)); // 実装
                            }
                            break;
                    }
                }
            }
        }
        #endregion // Iprivateメゾット

        #region EventProcedures
        // プロテクト関連設定
        private void ckbProtection_CheckedChanged(object sender, EventArgs e)
        {
            // The password boxes are editable only while protection is checked.
            this.gbxVariable.Enabled = this.ckbProtection.Checked;
        }

        /// <summary>
        /// Unlocks a protected macro once the password dialog accepts the password the macro had
        /// when loaded. A cancelled or failed dialog leaves everything locked, and the method does
        /// nothing for a macro that was not protected when loaded.
        /// </summary>
        private void btnDisablePWProtection_Click(object sender, EventArgs e)
        {
            if (this.originalProtectedState == false) { return; }

            IDialogManager manager = new dialogManager();
            bool isOK = false;           
            isOK = manager.ShowProtectErrorDialog(this, ProtectionRemovalMode.UMacro, this.originalPassword, this.originalExternalMacroNo);

            if (isOK == false) { return; }

            this.argumentGridView.ReadOnly = false;
            this.edArgNum.Enabled = true;
            this.ckbProtection.Enabled = true;
            this.gbxVariable.Enabled = true;
            this.btnDisablePWProtection.Enabled = false;

            int internalMacroNo = UserDefineMacro.ConvertToInternalNo(nowEditingExternalMacroNo);
            // Recording Unlocked keeps the macro editable when the user switches away and back,
            // because SetSelectingMacroNo decides the lock from this status.
            this.dictUserDefinedMacroArgumentData[internalMacroNo].PasswordLockedStatus = UserDefinedMarcoArgumentData.EnumPasswordLockedStatus.Unlocked;
        }

        // 右下ボタン
        private void btnOk_Click(object sender, EventArgs e)
        {
            // When the dialog is opened from an instruction, at least one macro must exist;
            // DialogResult None keeps the form open.
            if (this.IsCallingUMACROInstruction == true && this.dgvUserDefinedMacroList.RowCount == 0)
            {
                MessageBox.Show(this.xmlResourceManager.GetMLString("ARGUMENT_SETTINGS_DIALOG_ERROR_3", "Select User-defined Macro."),
                                UserDefineMacroArgumentDialog.MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }

            // Saves the displayed macro first, because validation and the reflect step read only
            // the dictionary.
            UpdateDataOfUserDefinedMacroArgumentData(); // 選択中の枠のデータを一時辞書配列に保存剃る。

            // A failed check has already shown an error and selected the faulty macro; None keeps
            // the dialog open for correction.
            if (ValidateUserDefinedMacroAllParam() == false)
            {
                this.DialogResult = DialogResult.None;
                return;
            }

            ReflectUserDefinedMacroAllParamToLadderObject(); // 変更確定によりプログラム本体に各枠設定を代入する
            
            // Setting OK before Close lets FormClosing skip the discard prompt.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close then goes through FormClosing, which asks before discarding.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void UserDefineMacroArgumentDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close without OK asks for confirmation, including the Cancel button, Escape
            // through CancelButton and the title bar. Answering No resets DialogResult and cancels
            // the close.
            if (this.DialogResult != DialogResult.OK)
            {
                if (MessageBox.Show(this.xmlResourceManager.GetMLString("UMACRO_CANCEL_ERROR_1", "When the dialog box is closed, configured or modified settings will be lost. OK to continue?"),
                                    MESSAGE_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    this.DialogResult = DialogResult.None;
                    e.Cancel = true;
                    return;
                }
            }
        }

        // プロテクト関連設定
        private void edArgNum_ValueChanged(object sender, EventArgs e)
        {
            // ValueChanged and Leave both lead here; repeated calls do nothing because
            // ChangeEdArgNum returns when the count is unchanged.
            ChangeEdArgNum();
        }

        // プロテクト関連設定
        private void edArgNum_Leave(object sender, EventArgs e)
        {
            // Runs the same count check when focus leaves the count box.
            ChangeEdArgNum();
        }

        private void ChangeEdArgNum()
        {
            // Fills one new row with the label A plus its 1-based position and all device type
            // items. It then sets the backed-up device type, tag and comment for that position,
            // using the default device type and empty texts where the backup is empty.
            Action<DataGridViewRow, int, string, string, string> CreateRow =
                (rowData, rowIndex, dataType, tagName, comment) =>
                {
                    // Add Sequencial number into Argument Column
                    rowData.Cells[COLUMNS_ARGUMENT].Value = string.Format("A{0}", rowIndex + 1);

                    // Add ComboBox items to Device Type Column
                    string[] arrComboBoxItem = GetDeviceTypesString();
                    (rowData.Cells[COLUMNS_DEVICETYPE] as DataGridViewComboBoxCell).Items.AddRange(arrComboBoxItem);
                    (rowData.Cells[COLUMNS_DEVICETYPE] as DataGridViewComboBoxCell).MaxDropDownItems = arrComboBoxItem.Length;
                    if (string.IsNullOrEmpty(dataType) == true)
                    {
                        (rowData.Cells[COLUMNS_DEVICETYPE] as DataGridViewComboBoxCell).Value = UserDefineMacroArgumentDialog.DEFAULT_DEVICE_TYPE;
                    }
                    else
                    {
                        (rowData.Cells[COLUMNS_DEVICETYPE] as DataGridViewComboBoxCell).Value = dataType;
                    }

                    if (string.IsNullOrEmpty(tagName) == true)
                    {
                        tagName = string.Empty;
                    }
                    rowData.Cells[COLUMNS_TAGNAME].Value = tagName;

                    if (string.IsNullOrEmpty(comment) == true)
                    {
                        comment = string.Empty;
                    }
                    rowData.Cells[COLUMNS_COMMENT].Value = comment;
                };

            // Rebuilds the grid for the new count while keeping values by position. Example: going
            // from 3 rows to 2 backs up rows 0 to 2 and shows rows 0 and 1. Going back to 3 backs
            // up only rows 0 and 1, so index 2 still holds the earlier third row, which is
            // restored.
            int selectArgNum = (int)this.edArgNum.Value;
            int currentArgNum = this.argumentGridView.Rows.Count;
            // Returning early here covers the assignment in SetSelectingMacroNo and a Leave that
            // follows ValueChanged.
            if (selectArgNum == currentArgNum) { return; }

            // The backup must run before Rows.Clear, because it reads the current cells.
            ArgumentListBackUp();

            this.argumentGridView.SuspendLayout();
            this.argumentGridView.Rows.Clear();

            // A count of 0 leaves the grid empty.
            if (0 < selectArgNum)
            {
                DataGridViewRow[] rows = new DataGridViewRow[selectArgNum];
                for (int add = 0; add < selectArgNum; add++)
                {
                    // Add new Row
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(this.argumentGridView);
                    CreateRow(row, add, deviceTypeList[add], tagNameList[add], commentList[add]);
                    rows[add] = row;
                }

                this.argumentGridView.Rows.AddRange(rows);
            }

            this.argumentGridView.ResumeLayout();
        }

        /// <summary>
        /// Copies each row's cell texts into the buffers at the row's index, using empty strings
        /// for null cells. Buffer items at or above the row count are left untouched, which is what
        /// lets earlier rows come back.
        /// </summary>
        private void ArgumentListBackUp()
        {
            for (int rowcnt = 0; rowcnt < this.argumentGridView.Rows.Count; rowcnt++)
            {
                if (this.argumentGridView[UserDefineMacroArgumentDialog.COLUMNS_DEVICETYPE, rowcnt].Value != null)
                {
                    deviceTypeList[rowcnt] = this.argumentGridView[UserDefineMacroArgumentDialog.COLUMNS_DEVICETYPE, rowcnt].Value.ToString();
                }
                else
                {
                    deviceTypeList[rowcnt] = string.Empty;
                }

                if (this.argumentGridView[UserDefineMacroArgumentDialog.COLUMNS_COMMENT, rowcnt].Value != null)
                {
                    commentList[rowcnt] = this.argumentGridView[UserDefineMacroArgumentDialog.COLUMNS_COMMENT, rowcnt].Value.ToString();
                }
                else
                {
                    commentList[rowcnt] = string.Empty;
                }

                if (this.argumentGridView[UserDefineMacroArgumentDialog.COLUMNS_TAGNAME, rowcnt].Value != null)
                {
                    tagNameList[rowcnt] = this.argumentGridView[UserDefineMacroArgumentDialog.COLUMNS_TAGNAME, rowcnt].Value.ToString();
                }
                else
                {
                    tagNameList[rowcnt] = string.Empty;
                }
            }
        }

        /// <summary>
        /// Only Ctrl+Backspace in the password boxes goes to the shared helper; other keys take the
        /// text box's normal path.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e);
            }
        }

        private void UserDefineMacroArgumentDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The help topic number is read from the DATA part of the form's Tag string, set in
            // the designer.
            int topicId = Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT));
            HelperFunctions.ShowHelpOnRungElement(topicId);
        }

        /// <summary>
        /// The grid reuses its editing text box across cells, so settings are made each time
        /// editing starts. The tag column follows the IME option and the comment column allows any
        /// input mode. Only the comment column gets the byte-limit and Ctrl+Backspace handlers.
        /// </summary>
        private void argumentGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // データグリッドのTextBoxコントロールがフォーカスされる前に
            // 入力モード制御をするようにする
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl editingTextBoxCtrl = (DataGridViewTextBoxEditingControl)e.Control;

                // 半角英数入力モードで入力できるようにする
                if (this.argumentGridView.CurrentCell.OwningColumn == this.argumentGridView.Columns[COLUMNS_TAGNAME])
                {
                    if (WindLDROptionsData.LadderPreferences.IsIMEDisabled == true)
                    {
                        editingTextBoxCtrl.ImeMode = ImeMode.Disable;
                    }
                    else
                    {
                        editingTextBoxCtrl.ImeMode = ImeMode.NoControl;
                    }
                }
                else if (this.argumentGridView.CurrentCell.OwningColumn == this.argumentGridView.Columns[COLUMNS_COMMENT])
                {
                    editingTextBoxCtrl.ImeMode = ImeMode.NoControl;
                }

                int rowIndex = this.argumentGridView.CurrentCell.RowIndex;
                // Handlers added here are removed in argumentGridView_CellEndEdit; without
                // removal, each later comment edit would add another copy to the same reused
                // control.
                if ((this.argumentGridView.CurrentCell.ColumnIndex == COLUMNS_COMMENT) && (rowIndex != -1))
                {
                    this.dataGridViewTextBox = editingTextBoxCtrl;
                    this.dataGridViewTextBox.TextChanged += new EventHandler(editingTextBoxCtrl_TextChanged);
                    this.dataGridViewTextBox.KeyDown += new KeyEventHandler(editingTextBoxCtrl_KeyDown);
                    this.dataGridViewTextBox.MaxLength = 255;
                }
                else
                {
                    this.dataGridViewTextBox = null;
                }
            }
        }

        /// <summary>
        /// Detaches the comment handlers once editing ends, pairing with
        /// argumentGridView_EditingControlShowing.
        /// </summary>
        private void argumentGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridViewTextBox != null)
            {
                this.dataGridViewTextBox.TextChanged -= new EventHandler(editingTextBoxCtrl_TextChanged);
                this.dataGridViewTextBox.KeyDown -= new KeyEventHandler(editingTextBoxCtrl_KeyDown);
                this.dataGridViewTextBox = null;
            }
        }

        /// <summary>
        /// Keeps the comment within 255 UTF-8 bytes rather than 255 characters. Characters are
        /// removed from the end until the encoded size fits, and MaxLength is lowered to the
        /// remaining length so further typing is refused. Example: 100 three-byte characters, 300
        /// bytes, are cut to 85 characters, 255 bytes, with MaxLength 85.
        /// </summary>
        private void editingTextBoxCtrl_TextChanged(object sender, EventArgs e)
        {
            int rowIndex = argumentGridView.CurrentCell.RowIndex;
            if ((this.argumentGridView.CurrentCell.ColumnIndex == COLUMNS_COMMENT) && (rowIndex != -1))
            {
                string unicodeString = null;
                byte[] utf8Bytes = null;

                unicodeString = dataGridViewTextBox.Text;
                utf8Bytes = System.Text.Encoding.UTF8.GetBytes(unicodeString);

                if (utf8Bytes.Length > 255)
                {
                    while (utf8Bytes.Length > 255)
                    {
                        unicodeString = unicodeString.Remove(unicodeString.Length - 1, 1);
                        utf8Bytes = System.Text.Encoding.UTF8.GetBytes(unicodeString);
                    }

                    dataGridViewTextBox.MaxLength = unicodeString.Length;
                    // Setting Text raises TextChanged again, which now finds the text within the
                    // limit and does nothing.
                    dataGridViewTextBox.Text = unicodeString;
                }
            }
        }

        /// <summary>
        /// Handles Ctrl+Backspace itself and resets MaxLength to 255 on Backspace and Ctrl+V. The
        /// reset undoes the lowered limit from TextChanged, so deleted room can be reused and
        /// pasted text arrives before it is cut to size.
        /// </summary>
        private void editingTextBoxCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            int rowIndex = argumentGridView.CurrentCell.RowIndex;
            if ((this.argumentGridView.CurrentCell.ColumnIndex == COLUMNS_COMMENT) && rowIndex != -1)
            {
                if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
                {
                    // SuppressKeyPress stops the default handling of this key. The code below
                    // deletes the selection, or else the CR LF pair or single character before the
                    // caret, and puts the caret where the deleted text began.
                    e.SuppressKeyPress = true;
                    string prevChars = string.Empty;
                    int selectionStartIndex = dataGridViewTextBox.SelectionStart;
                    if (!string.IsNullOrEmpty(dataGridViewTextBox.SelectedText))
                    {
                        dataGridViewTextBox.SelectedText = "";
                    }
                    else if (selectionStartIndex != 0)
                    {
                        if (selectionStartIndex >= 2)
                        {
                            prevChars = dataGridViewTextBox.Text.Substring(selectionStartIndex - 2, 2);
                        }

                        if (prevChars == "\r\n")
                        {
                            dataGridViewTextBox.Text = dataGridViewTextBox.Text.Remove(selectionStartIndex - 2, 2);
                            dataGridViewTextBox.SelectionStart = selectionStartIndex - 2;
                        }
                        else
                        {
                            dataGridViewTextBox.Text = dataGridViewTextBox.Text.Remove(selectionStartIndex - 1, 1);
                            dataGridViewTextBox.SelectionStart = selectionStartIndex - 1;
                        }
                    }

                    dataGridViewTextBox.MaxLength = 255;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    dataGridViewTextBox.MaxLength = 255;
                }
                else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
                {
                    dataGridViewTextBox.MaxLength = 255;
                    return;
                }
            }
        }

        /// <summary>
        /// Validates a new tag name before the cell accepts it; e.Cancel keeps the cell in edit
        /// mode. Unchanged and empty names pass at once. Checks then run in order: other rows of
        /// this grid, the tag provider, and the stored arguments of every other live macro.
        /// </summary>
        private void argumentGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (UserDefineMacroArgumentDialog.COLUMNS_TAGNAME == e.ColumnIndex) // COLUMNS_TAGNAMEの場合
            {
                string newTagName = e.FormattedValue.ToString();
                string currentTagName = string.Empty;
                if (this.argumentGridView[e.ColumnIndex, e.RowIndex].Value != null) // 現在編集中の値
                {
                    currentTagName = this.argumentGridView[e.ColumnIndex, e.RowIndex].Value.ToString();
                }
                if (newTagName == currentTagName || newTagName == string.Empty)
                {
                    return;
                }

                // 編集中の枠内でTagの重複がある
                for (int i = 0; i < this.argumentGridView.RowCount; i++)
                {
                    // The row being edited is skipped; the message names the argument that already
                    // holds the name.
                    if (i != e.RowIndex)
                    {
                        string tmpTagName = string.Empty;
                        if (this.argumentGridView[e.ColumnIndex, i].Value != null)
                        {
                            tmpTagName = this.argumentGridView[e.ColumnIndex, i].Value.ToString();
                        }

                        if (tmpTagName != string.Empty && newTagName == tmpTagName)
                        {
                            var resError = this.xmlResourceManager.GetMLString("ARGUMENT_SETTINGS_DIALOG_ERROR_1", "Tag Name {0} is already assigned to argument. \r\n(User-defined Macro No.{1} {2})");
                            var argNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(string.Format("A{0}", i + 1));
                            MessageBox.Show(string.Format(resError, newTagName, this.nowEditingExternalMacroNo, argNumber),
                                      UserDefineMacroArgumentDialog.MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                // 引数番号文字列
                string argNumString = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(string.Format("A{0}", e.RowIndex + 1));

                // 変数チェック
                try
                {
                    // ValidateTag reports a rejected name by throwing. A duplicate reported
                    // against the macro being edited is let through, because that macro's current
                    // arguments are in this grid and were compared above.
                    TagProvider.ValidateTag(this.tagManager, newTagName, argNumString);
                }
                catch (WindLDR.Globals.Exceptions.UserDefinedMacroDuplicateTagException exception) // 引数とべつのUmacroの引数と重複するエラー
                {
                    if (this.nowEditingExternalMacroNo != exception.ExternalMacroNo)
                    {
                        MessageBox.Show(exception.Message, UserDefineMacroArgumentDialog.MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
                catch (Exception exception) // 引数が一般名前空間変数名と重複するのとか
                {
                    MessageBox.Show(exception.Message, UserDefineMacroArgumentDialog.MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }

                // Compares against the stored arguments of other live macros. The edited macro's
                // own entry is skipped, because the grid, not its entry, holds its current names.
                foreach (var data in this.dictUserDefinedMacroArgumentData)
                {
                    if (data.Value.DataStatus != UserDefinedMarcoArgumentData.EnumDataSataus.Delete)
                    {
                        int externalMacroNo = UserDefineMacro.ConvertToExternalNo(data.Key);
                        if (externalMacroNo != this.nowEditingExternalMacroNo)
                        {
                            for (int i = 0; i < data.Value.TagNames.Length; i++)
                            {
                                if (newTagName == data.Value.TagNames[i])
                                {
                                    var resError = this.xmlResourceManager.GetMLString("ARGUMENT_SETTINGS_DIALOG_ERROR_1", "Tag Name {0} is already assigned to argument. \r\n(User-defined Macro No.{1} {2})");
                                    var argNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(string.Format("A{0}", i + 1));
                                    MessageBox.Show(string.Format(resError, newTagName,
                                                                            externalMacroNo,
                                                                            argNumber),
                                                                            UserDefineMacroArgumentDialog.MESSAGE_TITLE,
                                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion // EventProcedures

        #region dgvUserDefinedMacroListイベント
        /// <summary>
        /// Umacro一覧で指定されているUmacro番号を設定する
        /// </summary>
        /// <param name="externalMacroNo"></param>
        protected void SetSelectionUserDefinedMacroList(int externalMacroNo)
        {
            // 指定されたexternalMacroNoがUmacro一覧の何番目に表示されているか求め、一覧の指定状態内にならない場合、指定位置が表示領域内になるようにUmacro一覧を調整する

            int selectingIndex = GetSelectingIndexFordgvUserDefinedMacroList(externalMacroNo);
            // Nothing changes, not even nowEditingExternalMacroNo, when the number is not in the
            // list. Otherwise the selection moves under isSuspendingSelectionEvent, so no macro
            // switch is triggered.
            if (selectingIndex != -1)
            {
                try
                {
                    this.isSuspendingSelectionEvent = true;

                    // Moves the current cell only when the list already has one, keeping its
                    // column; a hidden row is then scrolled into view.
                    if (this.dgvUserDefinedMacroList.CurrentCellAddress.X != -1)
                    {
                        this.dgvUserDefinedMacroList.CurrentCell = this.dgvUserDefinedMacroList[this.dgvUserDefinedMacroList.CurrentCellAddress.X, selectingIndex];
                    }

                    if (!this.dgvUserDefinedMacroList.Rows[selectingIndex].Displayed)
                    {
                        this.dgvUserDefinedMacroList.FirstDisplayedScrollingRowIndex = selectingIndex;
                    }

                    // This is the only assignment of nowEditingExternalMacroNo, so every save and
                    // delete follows the row selected here.
                    this.nowEditingExternalMacroNo = externalMacroNo;
                    SetGroupBoxLabelOfSelectionUserDefinedMacro(externalMacroNo);
                }
                finally
                {
                    this.isSuspendingSelectionEvent = false;
                }
            }
        }

        /// <summary>
        /// Umacro一覧で指定されているUmacro番号を受けて、グループボーダーに結果を名称を表示する
        /// </summary>
        /// <param name="externalMacroNo"></param>
        protected void SetGroupBoxLabelOfSelectionUserDefinedMacro(int externalMacroNo)
        {
            // Looks up the name in the dictionary and uses an empty name for an unknown number.
            string macroName = string.Empty;

            int internalMacroNo = UserDefineMacro.ConvertToInternalNo(externalMacroNo);
            if (this.dictUserDefinedMacroArgumentData.ContainsKey(internalMacroNo) == true)
            {
                macroName = this.dictUserDefinedMacroArgumentData[internalMacroNo].MacroName;
                if (macroName == null)
                {
                    macroName = string.Empty;
                }
            }

            SetGroupBoxLabelOfSelectionUserDefinedMacro(externalMacroNo, macroName);
        }

        protected void SetGroupBoxLabelOfSelectionUserDefinedMacro(int externalMacroNo, string macroName)
        {
            // Example: number 5 named Init shows as 5 (Init); the width is recomputed because the
            // text changed.
            this.lblMacroName.Text = string.Format("{0} ({1})", externalMacroNo, macroName);
            SetWidthForlblMacroName();
        }
        #endregion

        #region Selection Event Handling
        /// <summary>
        /// Reacts to the user moving to another list row. It ignores having no current cell and
        /// changes made by code. When the list may not be changed it moves the selection back;
        /// otherwise it saves the displayed macro and loads the new one.
        /// </summary>
        private void dgvUserDefinedMacroList_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dgvUserDefinedMacroList.CurrentCellAddress.X == -1 || this.dgvUserDefinedMacroList.CurrentCellAddress.Y == -1)
            {
                return;
            }
            if (this.isSuspendingSelectionEvent == true)
            {
                return;
            }
            if (this.IsProhibitedChangingMacroList)
            {
                // Deferred with BeginInvoke, so the selection is moved after the grid finishes its
                // own current-cell change rather than inside it.
                this.BeginInvoke(new MethodInvoker(() =>
                { SetSelectionUserDefinedMacroList(this.nowEditingExternalMacroNo); }));
                return;
            }
            // Moving within the same row, such as from number to name, doesn't switch macros.
            if (GetSelectingIndexFordgvUserDefinedMacroList(this.nowEditingExternalMacroNo) == this.dgvUserDefinedMacroList.CurrentCellAddress.Y)
            {
                return;
            }

            // Must run before the switch, while nowEditingExternalMacroNo still names the macro on
            // screen.
            UpdateDataOfUserDefinedMacroArgumentData();

            // The target number is read now, while the row index is current; the switch itself is
            // deferred for the same reason as above.
            int nextExternalMacroNo = GetSelectingMacroNoFordgvUserDefinedMacroList(this.dgvUserDefinedMacroList.CurrentCellAddress.Y);
            this.BeginInvoke(new MethodInvoker(() =>
            {SetSelectingMacroNo(nextExternalMacroNo);}));
        }
        #endregion

        #region Edit Event Handling
        /// <summary>
        /// Applies an edit made in the list. A new number moves the displayed macro's entry to
        /// another dictionary key, and a new name updates its entry and the group label.
        /// </summary>
        private void dgvUserDefinedMacroList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Puts a number back into the edited cell; the cell then holds an int, which the
            // ToString-based parsing elsewhere still reads.
            Action<int> SetDisplayValueForMacroNo =
                (externalMacroNo) =>
                {
                    this.dgvUserDefinedMacroList[COLUMNS_LIST_MACRONO, e.RowIndex].Value = externalMacroNo;
                };

            if (e.ColumnIndex == COLUMNS_LIST_MACRONO)
            {
                int currentExternalMacroNo = this.nowEditingExternalMacroNo;
                int currentInternalMacroNo = UserDefineMacro.ConvertToInternalNo(currentExternalMacroNo);
                int dstExternalMacroNo;
                // Input that doesn't parse, or the same number as before, restores the old number.
                if (int.TryParse(Convert.ToString(this.dgvUserDefinedMacroList[COLUMNS_LIST_MACRONO, e.RowIndex].Value), out dstExternalMacroNo) == false)
                {
                    // parseできないerrorの場合、表示値を元に戻す
                    SetDisplayValueForMacroNo(currentExternalMacroNo);
                    return;
                }

                int dstInternalMacroNo = UserDefineMacro.ConvertToInternalNo(dstExternalMacroNo);

                if (currentExternalMacroNo == dstExternalMacroNo)
                {
                    SetDisplayValueForMacroNo(currentExternalMacroNo);
                    return;
                }

                // 入力後にユーザ定義マクロ番号の重複
                if (this.dictUserDefinedMacroArgumentData.ContainsKey(dstInternalMacroNo) == true
                    && this.dictUserDefinedMacroArgumentData[dstInternalMacroNo].DataStatus != UserDefinedMarcoArgumentData.EnumDataSataus.Delete)
                {
                    // A number held by a live entry is refused; a number held only by a Delete
                    // entry may be taken.
                    MessageBox.Show(
                        string.Format(this.xmlResourceManager.GetMLString("ARGUMENT_SETTINGS_DIALOG_ERROR_2", "User-defined Macro No. {0} is already used in the project.\nSelect another User-defined Macro number available."),
                                      dstExternalMacroNo),
                                      UserDefineMacroArgumentDialog.MESSAGE_TITLE,
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);

                    SetDisplayValueForMacroNo(currentExternalMacroNo);
                    return;
                }

                // Saves the on-screen settings into the entry under its old key before the key
                // changes.
                UpdateDataOfUserDefinedMacroArgumentData();

                UserDefinedMarcoArgumentData selectedData = this.dictUserDefinedMacroArgumentData[currentInternalMacroNo];

                // The name is taken from the edited row, so a name already in that row is kept
                // with the entry.
                selectedData.MacroName = string.Empty;
                if (this.dgvUserDefinedMacroList[COLUMNS_LIST_MACRONAME, e.RowIndex].Value != null)
                {
                    selectedData.MacroName = this.dgvUserDefinedMacroList[COLUMNS_LIST_MACRONAME, e.RowIndex].Value.ToString();
                }

                // Taking over a deleted number drops that deleted record and marks the moving
                // entry ReUse, so the OK step removes the ladder's macro at that number before
                // updating. Moving to a free number keeps the entry's status.
                if (this.dictUserDefinedMacroArgumentData.ContainsKey(dstInternalMacroNo)
                                                    && this.dictUserDefinedMacroArgumentData[dstInternalMacroNo].DataStatus == UserDefinedMarcoArgumentData.EnumDataSataus.Delete)
                {
                    selectedData.DataStatus = UserDefinedMarcoArgumentData.EnumDataSataus.ReUse;
                    this.dictUserDefinedMacroArgumentData.Remove(dstInternalMacroNo);
                }

                // The same object moves to the new key while FirstInternalMacroNo still holds the
                // old number. Example: entry 3 renumbered to 9 keeps the internal number of 3, and
                // at OK the symbols at 3 are cleared and written at 9.
                this.dictUserDefinedMacroArgumentData.Add(dstInternalMacroNo, selectedData); // UMACRO番号替えによる引数情報交換
                this.dictUserDefinedMacroArgumentData.Remove(currentInternalMacroNo); // UMACRO番号替えにより以前の引数設定を削除

                // The rebuild and reselection are deferred with BeginInvoke, so they run after the
                // grid finishes ending this edit.
                this.BeginInvoke(new MethodInvoker(() =>
                                    {
                                        UpdateUserDefinedMacroList();
                                        this.SetSelectingMacroNo(dstExternalMacroNo);
                                    }));
            }
            else if (e.ColumnIndex == COLUMNS_LIST_MACRONAME)
            {
                // A name edit applies to the displayed macro's row; a null cell is written back as
                // an empty string.
                int selectingIndex = GetSelectingIndexFordgvUserDefinedMacroList(this.nowEditingExternalMacroNo);

                string newString = string.Empty;
                if (this.dgvUserDefinedMacroList[COLUMNS_LIST_MACRONAME, selectingIndex].Value != null)
                {
                    newString = this.dgvUserDefinedMacroList[COLUMNS_LIST_MACRONAME, selectingIndex].Value.ToString();
                }
                else
                {
                    this.dgvUserDefinedMacroList[COLUMNS_LIST_MACRONAME, selectingIndex].Value = string.Empty;
                }

                int internalMacroNo = UserDefineMacro.ConvertToInternalNo(this.nowEditingExternalMacroNo);
                // Updates the entry directly, so the name reaches the OK step even if the user
                // never switches rows.
                this.dictUserDefinedMacroArgumentData[internalMacroNo].MacroName = newString;

                SetGroupBoxLabelOfSelectionUserDefinedMacro(this.nowEditingExternalMacroNo, newString);

                // Dispose edit event after changing text completion for list grid
                if (dgvUserDefinedMacroListTextBox != null)
                {
                    // Unhooks the name handlers attached in
                    // dgvUserDefinedMacroList_EditingControlShowing, so the reused editing control
                    // doesn't collect duplicates.
                    this.dgvUserDefinedMacroListTextBox.TextChanged -= new EventHandler(dgvUserDefinedMacroListTextBox_TextChanged);
                    this.dgvUserDefinedMacroListTextBox.KeyDown -= new KeyEventHandler(dgvUserDefinedMacroListTextBox_KeyDown);
                    this.dgvUserDefinedMacroListTextBox = null;
                }
            }
        }
        #endregion

        #region Sorting Event Handling
        /// <summary>
        /// Sorts the number column numerically, putting 9 before 10 where text order would put 10
        /// first. If a value doesn't parse, Handled stays false and the grid's default comparison
        /// is used for that pair.
        /// </summary>
        private void dgvUserDefinedMacroList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index == UserDefineMacroArgumentDialog.COLUMNS_LIST_MACRONO)
            {
                try
                {
                    // Example: 3 and 12 give -9, so 3 comes first.
                    e.SortResult = int.Parse(e.CellValue1.ToString()) - int.Parse(e.CellValue2.ToString()); // 昇順で数値ソートを実施
                    e.Handled = true;
                }
                catch
                {
                }
            }
        }
        #endregion

        #region Key Press and Character Input Handling
        /// <summary>
        /// Hooks the byte-limit and Ctrl+Backspace handlers only when a name cell starts editing
        /// through a text box.
        /// </summary>
        private void dgvUserDefinedMacroList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl && (dgvUserDefinedMacroList.CurrentCell.ColumnIndex == COLUMNS_LIST_MACRONAME))
            {
                dgvUserDefinedMacroListTextBox = (DataGridViewTextBoxEditingControl)e.Control;
                dgvUserDefinedMacroListTextBox.TextChanged += new EventHandler(dgvUserDefinedMacroListTextBox_TextChanged);
                dgvUserDefinedMacroListTextBox.KeyDown += new KeyEventHandler(dgvUserDefinedMacroListTextBox_KeyDown);
                dgvUserDefinedMacroListTextBox.MaxLength = 255;
            }
        }

        /// <summary>
        /// Same key handling as editingTextBoxCtrl_KeyDown, applied to the macro name cell.
        /// </summary>
        private void dgvUserDefinedMacroListTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;

                int selectionStartIndex = dgvUserDefinedMacroListTextBox.SelectionStart;
                // Text is selected deleting all text
                if (!string.IsNullOrEmpty(dgvUserDefinedMacroListTextBox.SelectedText))
                {
                    dgvUserDefinedMacroListTextBox.SelectedText = string.Empty;
                }
                // Not at the start of the text
                else if (selectionStartIndex != 0)
                {
                    string prevChars = string.Empty;
                    if (selectionStartIndex >= 2)
                    {
                        prevChars = dgvUserDefinedMacroListTextBox.Text.Substring(selectionStartIndex - 2, 2);
                    }

                    // \r\n, Go back two chars to remove
                    if (prevChars == "\r\n")
                    {
                        dgvUserDefinedMacroListTextBox.Text = dgvUserDefinedMacroListTextBox.Text.Remove(selectionStartIndex - 2, 2);
                        dgvUserDefinedMacroListTextBox.SelectionStart = selectionStartIndex - 2;
                    }
                    // Not \r\n, only go back one char
                    else
                    {
                        dgvUserDefinedMacroListTextBox.Text = dgvUserDefinedMacroListTextBox.Text.Remove(selectionStartIndex - 1, 1);
                        dgvUserDefinedMacroListTextBox.SelectionStart = selectionStartIndex - 1;
                    }
                }

                // Reset MaxLength to prevent errors
                dgvUserDefinedMacroListTextBox.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                // Reset MaxLength to prevent errors
                dgvUserDefinedMacroListTextBox.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
            {
                // Reset MaxLength to prevent errors
                dgvUserDefinedMacroListTextBox.MaxLength = 255;
            }
        }

        /// <summary>
        /// Same 255-byte UTF-8 limit as the argument comments, applied to the macro name while it
        /// is typed.
        /// </summary>
        private void dgvUserDefinedMacroListTextBox_TextChanged(object sender, EventArgs e)
        {
            string unicode = null;
            byte[] utf8 = null;

            unicode = dgvUserDefinedMacroListTextBox.Text;
            utf8 = Encoding.UTF8.GetBytes(unicode);

            if (utf8.Length > 255)
            {
                while (utf8.Length > 255)
                {
                    unicode = unicode.Remove(unicode.Length - 1, 1);
                    utf8 = Encoding.UTF8.GetBytes(unicode);
                }

                dgvUserDefinedMacroListTextBox.MaxLength = unicode.Length;
                dgvUserDefinedMacroListTextBox.Text = unicode;
            }
        }
        #endregion

        #region Validation Event Handling
        /// <summary>
        /// Rejects a macro name that contains invalid file name characters while it is typed into
        /// the list. Blank names pass here and are refused only at OK. The hook check limits this
        /// to edits made through the name text box.
        /// </summary>
        private void dgvUserDefinedMacroList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // To validate Macro Name only
            if (e.ColumnIndex == COLUMNS_LIST_MACRONAME && dgvUserDefinedMacroListTextBox != null)
            {
                string macroName = string.Empty;
                if (e.FormattedValue != null)
                {
                    macroName = e.FormattedValue.ToString();
                }

                if (!ValidateUserDefinedMacroName(macroName))
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Adjusts the width of the macro name label when the settings panel is resized
        /// </summary>
        private void grpSettings_Resize(object sender, EventArgs e)
        {
            SetWidthForlblMacroName();
        }

        /// <summary>
        /// Fits the label to its text, capped so the label keeps the same margin on both sides
        /// within the settings panel. Example: X 12 and panel width 661 cap the label at 637
        /// pixels; shorter text uses its preferred width.
        /// </summary>
        private void SetWidthForlblMacroName()
        {
            // Resize label title - check if the label text is wider than the panel width.
            if (this.lblMacroName.PreferredSize.Width + (this.lblMacroName.Location.X * 2) > this.grpSettings.Width)
            {
                this.lblMacroName.Width = this.grpSettings.Width - (this.lblMacroName.Location.X * 2);
            }
            else
            {
                this.lblMacroName.Width = this.lblMacroName.PreferredSize.Width;
            } 
        }

        /// <summary>
        /// Saves the displayed macro, then selects the lowest free or deleted number;
        /// SetSelectingMacroNo turns it into a New or ReUse entry with one default argument.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            int nextExternalMacroNo;
            if (GetNextNewMacroNoOfUserDefinedMacroArgumentData(out nextExternalMacroNo) == false)
            {
                MessageBox.Show(this.xmlResourceManager.GetMLString("NO_OF_USERDEFINEMACROS_EXCEEDS_THE_MAX_LIMIT", "The number of user defined-macros exceeds the maximum."),
                                UserDefineMacroArgumentDialog.MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            UpdateDataOfUserDefinedMacroArgumentData();

            SetSelectingMacroNo(nextExternalMacroNo);
        }

        /// <summary>
        /// Deletes the displayed macro without saving its edits first, then selects the row that
        /// takes its place.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // dgvUserDefinedMacroListで削除した後に選択する次のインデックス番号を取得する
            int deletedArrayIndex = GetSelectingIndexFordgvUserDefinedMacroList(this.nowEditingExternalMacroNo);

            // The row index was taken before the rebuild below removes the row.
            DeleteDataOfUserDefinedMacroArgumentData(this.nowEditingExternalMacroNo);
            this.UpdateUserDefinedMacroList();

            int rowCount = GetExistingCountOfUserDefinedMacroArgumentData();
            // With no macro left, the editor is cleared; when the list may be changed, the rebuild
            // has already disabled the settings panel.
            if (rowCount == 0)
            {
                // 削除後にuser define macro が0件になった場合の設定
                this.argumentGridView.Rows.Clear();
                this.txtConfirmPassword.Text = this.txtPassword.Text = string.Empty;
                this.ckbProtection.Checked = false;
                this.edArgNum.Value = 0;
                this.lblMacroName.Text = string.Empty;
            }
            else
            {
                // 削除後にのインデックス番号に続く行を選択状態にする
                int nextExternalMacro = (deletedArrayIndex < rowCount) ? GetSelectingMacroNoFordgvUserDefinedMacroList(deletedArrayIndex) : GetSelectingMacroNoFordgvUserDefinedMacroList(rowCount - 1);
                // Example: deleting index 1 of 3 rows selects the row now at index 1, formerly the
                // third. Deleting the last of 3 selects index 1, the new last row.
                SetSelectingMacroNo(nextExternalMacro);
            }
        }

        /// <summary>
        /// F1 opens the same help topic as the title bar help button; the handler doesn't use its
        /// arguments, so nulls are passed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                UserDefineMacroArgumentDialog_HelpButtonClicked(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Draws the label itself by clearing it with the back color and drawing the text with a
        /// path ellipsis, which removes the middle of text that doesn't fit. A zero or negative
        /// width skips drawing.
        /// </summary>
        private void lblMacroName_Paint(object sender, PaintEventArgs e)
        {
            if (this.lblMacroName.Width <= 0)
            {
                return;
            }

            using (SolidBrush brush = new SolidBrush(this.lblMacroName.BackColor))
            {
                e.Graphics.FillRectangle(brush, 0, 0, this.lblMacroName.Width, this.lblMacroName.Height);
            }

            using (SolidBrush brush = new SolidBrush(this.lblMacroName.ForeColor))
            using (StringFormat format = new StringFormat())
            {
                format.Trimming = StringTrimming.EllipsisPath;
                e.Graphics.DrawString(this.lblMacroName.Text, this.lblMacroName.Font, brush, new RectangleF(0, 0, this.lblMacroName.Width, this.lblMacroName.Height), format);
            }
        }

        /// <summary>
        /// 他のUmacroの引数情報を表示中にし、Umacro一覧の変更を禁止するかどうか表す値
        /// </summary>
        public bool IsProhibitedChangingMacroList
        {
            // When true, Shown disables New and Delete, and clicks on other rows are undone. List
            // rebuilds also leave Delete and the settings panel as they are.
            get { return this.isProhibitedChangingMacroList; }
            set { this.isProhibitedChangingMacroList = value; }
        }

        /// <summary>
        /// UMACRO命令から呼び出されているかどうか表す値
        /// </summary>
        public bool IsCallingUMACROInstruction
        {
            // When true, OK refuses to close while the list has no macro.
            get { return this.isCallingUMACROInstruction; }
            set { this.isCallingUMACROInstruction = value; }
        }
    }
}
