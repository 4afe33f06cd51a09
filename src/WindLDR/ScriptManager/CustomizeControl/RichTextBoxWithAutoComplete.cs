/*
 * A RichTextBox that pops up a list of tag names while the user types a name after '[', and
 * inserts the chosen name followed by ']'. InitLayout hooks the key, text, leave and click events
 * once, and adds the list box to the parent control. A session starts on a typed '[' (KeyPress) or
 * on text inserted just after an existing '[' (TextChanged), and records where the name begins.
 * Each later text change takes the text from that point up to the caret as the keyword and filters
 * the list by case-insensitive prefix. Enter, Tab or a click inserts the selected name; ']',
 * Escape, Home, End, Left, Right, a click in the box or leaving the box end the session. The tag
 * list and the tooltip info are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.ScriptManager.CustomizeControl
{
    public class RichTextBoxWithAutoComplete : RichTextBox
    {
        #region Constant

        /// <summary>
        ///  タグ一覧の項目最大表示数【ユーザー操作による項目選択単位】
        /// </summary>
        protected const int LST_ITEM_COUNT = 8;

        /// <summary>
        ///  タグ一覧の項目幅
        /// </summary>
        protected const int LST_ITEM_WIDTH = 160;

        #endregion Constant

        #region Variable

        /// <summary>
        ///  オートコンプリートの開始文字の開始位置
        /// </summary>
        protected int atcStartCulletPos = 0;

        /// <summary>
        ///  オートコンプリートの実行状態
        /// </summary>
        protected bool isEnabledTagAutoComplete = false;

        /// <summary>
        ///  オートコンプリートの再編集状態
        /// </summary>
        protected bool isReEditingTagName = false;

        /// <summary>
        ///  名称選択確定状態
        /// </summary>
        protected bool isConfirmSelectedTAGName = false;

        /// <summary>
        ///  オートコンプリートの利用キーワード
        /// </summary>
        protected string atcKeyword = string.Empty;

        /// <summary>
        ///  テキスト更新前のテキスト全体の長さ
        /// </summary>
        protected int preTextLength = 0;

        /// <summary>
        ///  タグ一覧の表示コントロール
        /// </summary>
        protected ListBox lstTagSymbol = new ListBox();

        /// <summary>
        ///  タグ一覧の選択項目ツールチップ
        /// </summary>
        protected ToolTip toolTipListCtrl = new ToolTip();

        /// <summary>
        ///  リッチテキストボックスの完成処理完了状態
        /// </summary>
        protected bool isInitializeOK = false;

        /// <summary>
        ///  オートコンプリートの適用フラグ
        /// </summary>
        protected bool isAutoComplete = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsTagNameAutoCompleteChecked;

        /// <summary>
        ///  オートコンプリートの開始文字定義
        /// </summary>
        protected char AT_START_CHAR = '[';

        /// <summary>
        ///  オートコンプリートの終了文字定義
        /// </summary>
        protected char AT_END_CHAR = ']';

        /// <summary>
        ///  タグ一覧の検索結果列挙最大項目数
        /// </summary>
        protected int LIST_ITEM_MAXCOUNT = 1008;

        /// <summary>
        /// 一つ前の選択インデックス【タグ名表示ツールチップ制御用】
        /// </summary>
        protected int preSelectIndex = -1;

        #endregion Variable

        #region Static

        /// <summary>
        ///  オートコンプリートの置き換え対象一覧の動的属性
        /// </summary>
        protected static List<string> atcTagSymbolList = new List<string>();

        /// <summary>
        /// Replaces the list shared by every instance. It is sorted in place only once, at
        /// initialization, so it should be set before that point.
        /// </summary>
        public static List<string> TagSymbolList { set => atcTagSymbolList = value; }

        /// <summary>
        /// Maps a tag name to an array that the tooltip reads as [0] = type and [1] = comment. Any
        /// entry that is looked up needs at least two elements.
        /// </summary>
        protected static Dictionary<string, string[]> atcTagSubInfo = new Dictionary<string, string[]>();

        public static Dictionary<string, string[]> TagSubInfo { set => atcTagSubInfo = value; }

        #endregion Static

        #region Constructor

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public RichTextBoxWithAutoComplete() : base()
        {
        }
        #endregion Constructor

        #region Private Method

        /// <summary>
        ///  テキスト入力時にオートコンプリートの開始文字と終了文字の判定・処理バインディング
        /// </summary>
        protected void RichTextBoxWithAutoComplete_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A '[' typed during a session restarts it: clearing both flags lets
            // EnableTagAutoCompleteList's guard pass, so the start position moves to the new
            // bracket.
            if (e.KeyChar == AT_START_CHAR)
            {
                if (isEnabledTagAutoComplete) // テキスト入力で[が入力されたときに再起動
                {
                    this.isEnabledTagAutoComplete = false;
                    this.isReEditingTagName = false;
                }
                EnableTagAutoCompleteList();
            }
            else if (e.KeyChar == AT_END_CHAR)
            {
                // The ']' is not suppressed, so it is still inserted after the session ends.
                DisableTagAutoCompleteList();
            }
        }

        /// <summary>
        ///  テキスト入力時にオートコンプリートの終了処理バインディング
        /// </summary>
        protected void RichTextBoxWithAutoComplete_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are intercepted only during a session. Suppressed keys never reach the text, so
            // the caret stays put while the selection in the list moves.
            if (isEnabledTagAutoComplete)
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                    case Keys.Tab:
                        // When the list is hidden, Enter and Tab are not suppressed and act as
                        // normal input.
                        if (lstTagSymbol.Visible)
                        {
                            this.SetSelectTagForRitchTextBox();
                            e.SuppressKeyPress = true;
                        }
                        break;
                    case Keys.Escape:
                    case Keys.End:
                    case Keys.Home:
                        DisableTagAutoCompleteList();
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.Up:
                        lstTagSymbol_SelectUp();
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.Down:
                        lstTagSymbol_SelectDown();
                        e.SuppressKeyPress = true;
                        break;
                    // Page Up and Page Down move by LST_ITEM_COUNT, which is one full list height,
                    // since the list box is sized to that many rows.
                    case Keys.Prior:
                        lstTagSymbol_SelectUp(LST_ITEM_COUNT);
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.Next:
                        lstTagSymbol_SelectDown(LST_ITEM_COUNT);
                        e.SuppressKeyPress = true;
                        break;
                    // Left and Right end the session but are not suppressed, so the caret still
                    // moves.
                    case Keys.Left:
                    case Keys.Right:
                        this.DisableTagAutoCompleteList();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        ///  テキストボックスからカーソル移動時にオートコンプリートの終了とテキストボックスへフォーカス付与
        /// </summary>
        protected void RichTextBoxWithAutoComplete_Leave(object sender, System.EventArgs e)
        {
            // Cursor.Position is in screen coordinates and is converted to client coordinates. If
            // the pointer is still over the box when focus is lost, focus is taken back and the
            // session stays open.
            if (this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))  // テキストボックスを出ていない
            {
                this.Focus(); // フォーカスを再付与
            }
            else
            {
                DisableTagAutoCompleteList(); // オートコンプリート完了
            }
        }

        /// <summary>
        ///  テキスト変更時にオートコンプリートのリスト更新処理
        /// </summary>
        protected void RichTextBoxWithAutoComplete_TextChanged(object sender, System.EventArgs e)
        {
            // This flag is set while SetSelectTagForRitchTextBox rewrites the text, so those
            // changes neither refilter the list nor start a new session.
            if (isConfirmSelectedTAGName != true)
            {
                if (isEnabledTagAutoComplete) // オートコンプリートオン
                {
                    // The keyword is read by briefly selecting the range from atcStartCulletPos to
                    // the caret, then restoring the caret and selection length. Example: text
                    // "X[ab", start 2, caret 4 → the selection covers 2..4 → keyword "ab".
                    int currentCursol = this.SelectionStart;
                    int preSelectionLength = this.SelectionLength;

                    this.SelectionStart = atcStartCulletPos;
                    if (atcStartCulletPos < currentCursol)
                    {
                        this.SelectionLength = currentCursol - atcStartCulletPos;
                        atcKeyword = this.SelectedText;

                        this.SelectionStart = currentCursol;
                        this.SelectionLength = preSelectionLength;
                    }
                    else if (atcStartCulletPos == currentCursol)
                    {
                        atcKeyword = string.Empty;
                    }
                    else
                    {
                        this.SelectionStart = currentCursol;
                        this.SelectionLength = preSelectionLength;
                        this.DisableTagAutoCompleteList();
                    }

                    lstTagSymbol_UpdateListFilterByKeyword();
                    lstTagSymbol_UpdatePosition();
                }
                else if (isReEditingTagName != true) // オートコンプリートオフ／再編集OFF
                {
                    // With no session open, text growth that has a '[' just before it starts a
                    // re-edit session. Example: in "[AB]" with the caret at 1, typing 'X' gives
                    // "[XAB]", caret 2 and 1 added character. Substring(0,1) is "[", so the
                    // keyword is "X" and the start position becomes 1.
                    int addTextLength = this.Text.Length - preTextLength;
                    if ((addTextLength > 0)
                        && FindStartCharcter(this.Text, this.SelectionStart, addTextLength))
                    {
                        string currentInputKeyword = this.Text.Substring(this.SelectionStart - addTextLength, addTextLength);
                        this.isReEditingTagName = true;
                        this.EnableTagAutoCompleteList(currentInputKeyword);
                    }
                }
            }

            // This runs on every change, including the ones made during confirmation, so the next
            // growth count starts from the current length.
            this.preTextLength = this.Text.Length;
        }

        /// <summary>
        ///  検索用キーワード内に開始文字が含まれるか判定
        /// </summary>
        protected bool FindStartCharcter(string nowText, int nowCursol, int findLength)
        {
            // Checks the findLength characters starting at nowCursol - findLength - 1: the
            // character before the inserted span plus all but its last character. Inserting at
            // position 0 gives a negative start; Substring throws and the result is false.
            try
            {
                string findChar = nowText.Substring(nowCursol - findLength - 1, findLength);
                return findChar.Contains(AT_START_CHAR.ToString());
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        ///  マウスクリック時にオートコンプリートの終了
        /// </summary>
        protected void RichTextBoxWithAutoComplete_Click(object sender, System.EventArgs e)
        {
            // Any click inside the box ends an open session.
            if (this.isEnabledTagAutoComplete)
            {
                DisableTagAutoCompleteList();
            }
        }
        #endregion Private Method

        #region Protected Method

        /// <summary>
        /// レイアウト初期化時のオートコンプリート初期化処理
        /// </summary>
        protected override void InitLayout()
        {
            base.InitLayout();
            // isAutoComplete is read once, when the field is initialized. If the option is off or
            // the PLC-type check fails, no handlers are hooked and autocomplete never runs. The
            // IME is switched off either way.
            if ((this.isAutoComplete == true)
                && PLCTypeDependentFunctionality.Instance.SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions())
            {
                this.InitializeTagAutoCompleteList();
            }
            this.ImeMode = ImeMode.Off;// Scrip画面でのIMEモードOFFを設定
        }

        /// <summary> 
        /// キーワード検索用の辞書作成／返還文字表示リストの初期化
        /// </summary>
        protected void InitializeTagAutoCompleteList()
        {
            // The guard makes the setup run once, so handlers are not attached twice and the list
            // box is not added to the parent twice. The setup needs Parent to be set, because
            // lstTagSymbol_Initialize adds the list to Parent.Controls.
            if (this.isInitializeOK != true)
            {
                atcTagSymbolList.Sort();
                this.SetEventRitchTextBox();
                this.lstTagSymbol_Initialize();
                this.isInitializeOK = true;
            }
        }
        #endregion Protected Method

        #region Rich Text Box

        /// <summary>
        ///  RitchTextBoxのイベントバインディング
        /// </summary>
        protected void SetEventRitchTextBox()
        {
            this.KeyPress += RichTextBoxWithAutoComplete_KeyPress;
            this.KeyDown += RichTextBoxWithAutoComplete_KeyDown;
            this.Leave += RichTextBoxWithAutoComplete_Leave;
            this.TextChanged += RichTextBoxWithAutoComplete_TextChanged;
            this.Click += RichTextBoxWithAutoComplete_Click;
        }

        #endregion Rich Text Box

        #region Method

        /// <summary>
        ///  オートコンプリートの開始処理
        /// </summary>
        protected void EnableTagAutoCompleteList(string argKeyword = "")
        {
            // Does nothing if a session is already open or the shared tag list is empty.
            if ((this.isEnabledTagAutoComplete != true)
                && atcTagSymbolList.Count > 0)
            {
                // Only the re-edit path passes a keyword, so only that path shows and positions
                // the list at once.
                if (string.IsNullOrEmpty(argKeyword) != true)
                {
                    this.lstTagSymbol.Visible = true;
                    this.lstTagSymbol_UpdatePosition();
                }

                // Loads the full list first; the filter call below then narrows it to the keyword.
                this.lstTagSymbol_AddList(atcTagSymbolList);
                this.atcKeyword = argKeyword;
                this.isEnabledTagAutoComplete = true;

                // On the re-edit path the keyword has already been inserted before the caret, so
                // the name starts at caret - keyword length.
                if (isReEditingTagName)
                {
                    // [AAA] ← AAAへカーソル移動 ⇒ [移動開始とする
                    this.atcStartCulletPos = this.SelectionStart - argKeyword.Length;
                }
                else
                {
                    // KeyPress fires before the '[' is inserted, so the caret is still at the
                    // bracket's own position.
                    this.atcStartCulletPos = this.SelectionStart + 1;  // "+ 1"はオートコンプリート開始文字[のため
                }

                // A keyword that exactly matches a single tag is confirmed at once by this call.
                this.lstTagSymbol_UpdateListFilterByKeyword();
                this.Focus();
            }
        }

        /// <summary>
        ///  オートコンプリートの終了処理
        /// </summary>
        protected void DisableTagAutoCompleteList()
        {
            // Only an open session is closed. Parent.Update repaints the area the list covered,
            // and the re-edit flag is cleared as well.
            if (isEnabledTagAutoComplete)
            {
                this.lstTagSymbol.Visible = false;
                this.Parent.Update();
                this.isEnabledTagAutoComplete = false;
                isReEditingTagName = false;
            }
        }

        /// <summary>
        ///  選択項目のタグ名の設定
        /// </summary>
        protected void SetSelectTagForRitchTextBox()
        {
            if (isEnabledTagAutoComplete != true)
            {
                return;
            }

            if (lstTagSymbol.SelectedIndex != -1)
            {
                string setTagName = lstTagSymbol.SelectedItem.ToString();

                // DisableTagAutoCompleteList clears isReEditingTagName, so the flag is saved and
                // restored to choose the replacement path below.
                bool lastReEditingTagStatus = isReEditingTagName;
                DisableTagAutoCompleteList(); // "isReEditingTagName"がfalse
                this.isReEditingTagName = lastReEditingTagStatus;
                // Blocks TextChanged handling while the text is replaced. The finally block resets
                // it even if an edit throws.
                this.isConfirmSelectedTAGName = true;
                try
                {
                    if (isReEditingTagName) // オートコンプリートが既存テキストで起動した場合
                    {
                        // A re-edit replaces everything up to an existing ']'. Example: "[XAB]",
                        // start 1, caret 2, chosen "XYZ": the end position is 5, so "XAB]" becomes
                        // "XYZ]". If no ']' is found, only the text up to the caret is replaced.
                        int endCulletPos = GetPositionOfEndCharacter(this.Text, this.SelectionStart);
                        if (endCulletPos == -1) // ①の]を見つけるまで探索
                        {
                            endCulletPos = this.SelectionStart;
                        }

                        this.SelectionStart = this.atcStartCulletPos;
                        this.SelectionLength = endCulletPos - this.atcStartCulletPos;

                        this.SelectedText = string.Empty;
                        this.SelectedText = setTagName + AT_END_CHAR.ToString();

                        this.isReEditingTagName = false;
                    }
                    else // オートコンプリートが未入力テキストで起動した場合
                    {
                        // A fresh session replaces the typed keyword and appends ']'. Example:
                        // "[ab", start 1, caret 3, chosen "abc" → "[abc]".
                        int endCulletPos = this.SelectionStart;
                        this.SelectionStart = this.atcStartCulletPos;
                        this.SelectionLength = endCulletPos - this.atcStartCulletPos;

                        this.SelectedText = string.Empty;
                        this.SelectedText = setTagName + AT_END_CHAR.ToString();
                    }
                }
                finally
                {
                    isConfirmSelectedTAGName = false;
                }
                // Clears the list selection after inserting, so nothing stays preselected.
                lstTagSymbol.SelectedIndex = -1;
            }
            else
            {
                // With nothing selected, the session just ends and no text is inserted.
                DisableTagAutoCompleteList();
            }
        }

        /// <summary>
        /// Scans forward from the cursor and returns the index just after the first ']'. It returns
        /// -1 if a space, tab, newline or '[' comes first, or if the text ends first. Example:
        /// "[ab] c" from 1 → ']' at index 3 → returns 4.
        /// </summary>
        protected int GetPositionOfEndCharacter(string currentText, int currentCursorPosition)
        {
            int endCulletPos = -1;

            for (int index = currentCursorPosition; index < currentText.Length; index++)
            {
                char judgeCharcter = currentText[index];
                if ((judgeCharcter == ' ')
                        || (judgeCharcter == '\t')
                        || (judgeCharcter == '\n')
                        || (judgeCharcter == AT_START_CHAR))
                {
                    break;
                }
                else if (judgeCharcter == AT_END_CHAR)
                {
                    endCulletPos = index + 1;  // "+ 1"はオートコンプリート終了文字]のため
                    break;
                }
            }

            return endCulletPos;
        }
        #endregion Method

        #region List box

        /// <summary>
        ///  タグ一覧の表示ボックスの初期化
        /// </summary>
        protected void lstTagSymbol_Initialize()
        {
            // The list is placed on the parent rather than inside the box and brought to the
            // front, so it can overlap the box and its neighbours. Its location is in parent
            // coordinates, matching the box's own Location.
            this.lstTagSymbol.Height = this.lstTagSymbol.ItemHeight * LST_ITEM_COUNT;
            lstTagSymbol.Width = LST_ITEM_WIDTH;
            lstTagSymbol.Visible = false;
            this.lstTagSymbol.Location = new Point(this.Location.X, this.Location.Y);
            this.Parent.Controls.Add(this.lstTagSymbol);
            this.lstTagSymbol.BringToFront();
            this.Parent.Update();
            this.lstTagSymbol.MouseMove += new MouseEventHandler(this.lstTagSymbol_MouseMove);
            this.lstTagSymbol.MouseLeave += new EventHandler(this.lstTagSymbol_MouseLeave);
            this.lstTagSymbol.MouseClick += new MouseEventHandler(this.lstTagSymbol_MouseClick);
        }

        /// <summary>タグ一覧の上キー押下時動作バインディング／stepCount(指定なし＝1項目、
        /// 0で何もしない)
        /// </summary>
        protected void lstTagSymbol_SelectUp(int stepCount = 1)
        {
            if (lstTagSymbol.Items.Count == 0)
            {
                return;
            }

            // The index is clamped to the first item. Examples: index 3 with Page Up (8) gives -5
            // → 0; no selection (-1) with Up gives -2 → 0.
            int moveInexUp = lstTagSymbol.SelectedIndex - stepCount;
            if (0 <= moveInexUp)
            {
                lstTagSymbol.SelectedIndex = moveInexUp;
            }
            else
            {
                lstTagSymbol.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// タグ一覧の下キー押下時動作バインディング／stepCount(指定なし＝1項目、0で何もしない)
        /// </summary>
        protected void lstTagSymbol_SelectDown(int stepCount = 1)
        {
            if (lstTagSymbol.Items.Count == 0)
            {
                return;
            }

            // The index is clamped to the last item. Example: 10 items, index 5 with Page Down
            // gives 13 → 9; with no selection (-1), Down gives 0.
            int moveInexUp = lstTagSymbol.SelectedIndex + stepCount;
            if (moveInexUp < lstTagSymbol.Items.Count)
            {
                lstTagSymbol.SelectedIndex = moveInexUp;
            }
            else
            {
                lstTagSymbol.SelectedIndex = lstTagSymbol.Items.Count - 1;
            }
        }

        /// <summary>
        ///  検索キーワードでタグ一覧の更新処理
        /// </summary>
        protected void lstTagSymbol_UpdateListFilterByKeyword()
        {
            // An empty keyword or no prefix match hides the list. The exact-match test uses
            // ordinal ==, so it is case-sensitive. Example: with tags "Motor" and "Motor1", the
            // keyword "motor" shows both. "Motor1" is inserted at once, but "motor1" only shows
            // the list.
            if (atcKeyword == string.Empty)
            {
                lstTagSymbol.Visible = false;
            }
            else
            {
                List<string> findList = atcTagSymbolList.FindAll(item => item.StartsWith(atcKeyword, StringComparison.OrdinalIgnoreCase));
                if (findList.Count == 0)
                {
                    lstTagSymbol.Visible = false;
                }
                else if ((findList.Count == 1) && (findList[0] == atcKeyword))
                {
                    lstTagSymbol_AddList(findList);
                    this.SetSelectTagForRitchTextBox();

                }
                else
                {
                    lstTagSymbol_AddList(findList);
                    lstTagSymbol.Visible = true;
                }
            }
        }

        /// <summary>
        ///  タグ一覧の追加処理(argList：検索結果、追加する一覧)
        /// </summary>
        protected void lstTagSymbol_AddList(List<string> argList)
        {
            // Shows at most LIST_ITEM_MAXCOUNT (1008) items. If there is at least one item, the
            // first is preselected so Enter has a choice, and focus returns to the box so typing
            // continues.
            int addCount = argList.Count;
            if (LIST_ITEM_MAXCOUNT < addCount)
            {
                addCount = LIST_ITEM_MAXCOUNT;
            }
            this.lstTagSymbol.Items.Clear();
            lstTagSymbol.BeginUpdate();
            for (int index = 0; index < addCount; index++)
            {
                lstTagSymbol.Items.Add(argList[index]);
            }

            lstTagSymbol.EndUpdate();
            if (0 < addCount)
            {
                lstTagSymbol.SelectedIndex = 0;
            }
            this.lstTagSymbol.Update();
            this.Focus();
        }

        /// <summary>
        ///  タグ一覧の座標更新処理
        /// </summary>
        protected void lstTagSymbol_UpdatePosition()
        {
            // The position is measured from the caret's character in the parent's coordinates. Y
            // drops one font line plus 30% of it, and X shifts right by 20% of the font height.
            // Example: font height 12 → Y += 12 + 4, X += 3.
            Point cp = new Point();
            cp.Y = 0;
            cp.Y += this.Location.Y;
            cp.Y += this.GetPositionFromCharIndex(this.SelectionStart).Y;
            cp.Y += (int)Math.Ceiling(this.Font.GetHeight());
            cp.Y += (int)Math.Ceiling(this.Font.GetHeight() * 0.3);

            cp.X = 0;
            cp.X += this.Location.X;
            cp.X += this.GetPositionFromCharIndex(this.SelectionStart).X;
            cp.X += (int)Math.Ceiling(this.Font.GetHeight() * 0.2);

            lstTagSymbol.Location = cp;
            this.Parent.Update();
        }
        #endregion List box

        #region List box event handler method

        /// <summary>
        ///  タグ一覧のマウスカーソル移動時のツールチップの表示を行う
        /// </summary>
        private void lstTagSymbol_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip is rebuilt only when the hovered index differs from preSelectIndex, and
            // hovering also selects that item. A name missing from atcTagSubInfo gets the title
            // "name()"; an empty comment is replaced by a space.
            Point mousePoint = this.lstTagSymbol.PointToClient(Cursor.Position);
            int index = this.lstTagSymbol.IndexFromPoint(mousePoint.X, mousePoint.Y);
            if (index != -1)
            {
                if (index != this.preSelectIndex)
                {
                    string overTagName = this.lstTagSymbol.Items[index].ToString();
                    string overTagType = string.Empty;
                    string overTagComate = string.Empty;
                    if (atcTagSubInfo.ContainsKey(overTagName))
                    {
                        overTagType = atcTagSubInfo[overTagName][0];
                        overTagComate = atcTagSubInfo[overTagName][1];
                        if (overTagComate == string.Empty)
                        {
                            overTagComate = " ";
                        }
                    }
                    this.toolTipListCtrl.ToolTipTitle = string.Format("{0}({1})", overTagName, overTagType);
                    this.toolTipListCtrl.SetToolTip(this.lstTagSymbol, overTagComate);
                    this.toolTipListCtrl.Active = true;
                    this.preSelectIndex = index;

                    if(this.lstTagSymbol.SelectedIndex != index)
                    {
                        this.lstTagSymbol.SelectedIndex = index;

                    }
                }
            }
            else
            {
                // Moving off all items resets preSelectIndex, so returning to the same item
                // rebuilds the tooltip.
                this.preSelectIndex = -1;
                if (this.toolTipListCtrl.Active)
                {
                    this.toolTipListCtrl.Active = false;
                }
            }
        }

        /// <summary>
        ///  タグ一覧のマウスカーソル退避時にツールチップを非表示にする
        /// </summary>
        private void lstTagSymbol_MouseLeave(object sender, EventArgs e)
        {
            // Hides the tooltip but leaves preSelectIndex unchanged.
            if (this.toolTipListCtrl.Active)
            {
                this.toolTipListCtrl.Active = false;
            }
        }

        /// <summary>
        ///  タグ一覧のクリック時にタグ名の確定を行う
        /// </summary>
        private void lstTagSymbol_MouseClick(object sender, MouseEventArgs e)
        {
            // The clicked item is found from the pointer position and confirmed just as Enter
            // would confirm it.
            Point mousePoint = this.lstTagSymbol.PointToClient(Cursor.Position);
            int index = this.lstTagSymbol.IndexFromPoint(mousePoint.X, mousePoint.Y);
            if (index != -1)
            {
                this.lstTagSymbol.SelectedIndex = index;
                this.SetSelectTagForRitchTextBox();
            }
        }
        #endregion List box event handler method
    }
}
