namespace WindLDR.GlobalPropertySheetManager.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// PropertyGrid테두리 없는 Form
    /// </summary>
    public class PropertyGridTextEditDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// 다이얼로그 활성화/비활성화
        /// </summary>
        public enum EnumDialogStatus
        {
            ACTIVE, 
            DEACTIVE
        }

        /// <summary>
        /// Show되었을때의 위치 좌표
        /// </summary>
        protected System.Drawing.Point formLocation;

        /// <summary>
        /// Show되었을때의 다이얼로그 크기
        /// </summary>
        protected System.Drawing.Size formSize;

        /// <summary>
        /// 다이얼로그 활성화/비활성화 상태 값
        /// </summary>
        protected PropertyGridTextEditDialog.EnumDialogStatus dialogStatus = PropertyGridTextEditDialog.EnumDialogStatus.DEACTIVE;

        /// <summary>
        /// 폼 디자이너가 관리하는 필수 구성 요소입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Tag TextBox
        /// </summary>
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtTagName;

        /// <summary>
        /// 폼을 벗어날때  
        /// </summary>
        protected event System.EventHandler OnEditingEndNotification;

        /// <summary>
        /// 폼을 벗어날때  
        /// </summary>
        public event System.EventHandler EditingEndNotification
        {
            add
            {
                // One subscription is attached to two sources: the dialog's own raise points and
                // the inner TagTextBox's end notification. Handlers must therefore accept either
                // as sender.
                this.OnEditingEndNotification += value;
                this.txtTagName.EditingEndNotification += value;
            }

            remove
            {
                this.OnEditingEndNotification -= value;
                // Removal must mirror the add on both sources, or the text box keeps a handler the
                // host believes it has dropped.
                this.txtTagName.EditingEndNotification -= value;
            }
        }

        /// <summary>
        /// Update Allocation Number
        /// </summary>
        protected event System.EventHandler OnUpdateAllocationNumber;

        /// <summary>
        /// Update Allocation Number
        /// </summary>
        public event System.EventHandler UpdateAllocationNumber
        {
            add
            {
                this.OnUpdateAllocationNumber += value;
                // The update handler is attached to this dialog and to the text box's list update,
                // so it runs for commits from either one.
                this.txtTagName.UpdateListAllocationNumber += value;
            }

            remove
            {
                this.OnUpdateAllocationNumber -= value;
                this.txtTagName.UpdateListAllocationNumber -= value;
            }
        }

        /// <summary>
        /// AllocationNunber 속성값
        /// </summary>
        public string AllocationNumber
        {
            get
            {
                // Returns the live text, including text not yet committed with Tab or Enter.
                return this.txtTagName.Text;
            }

            set
            {
                // The caret goes to the end with nothing selected, so typing appends to the value
                // instead of replacing it.
                this.txtTagName.Text = value;

                //
                // 텍스트박스의 문자열 선택 및 스크롤
                this.txtTagName.Select(this.txtTagName.TextLength, 0);

                //
                // 텍스트박스에 포커스를 줌
                this.txtTagName.Focus();
            }
        }

        /// <summary>
        /// 다이얼로그 Activate/Deactivate 상태
        /// </summary>
        public PropertyGridTextEditDialog.EnumDialogStatus DialogStatus
        {
            get
            {
                // ACTIVE only from activation until HideMySelf or SetControlProperty resets it.
                return this.dialogStatus;
            }
        }

        /// <summary>
        /// PropertyGridTextEditDialog constructor
        /// </summary>
        public PropertyGridTextEditDialog()
        {
            //
            // Windows 폼 디자이너 지원에 필요합니다.
            this.InitializeComponent();

            //
            // 다이얼로그가 Deactive될때 이벤트
            this.Deactivate += new System.EventHandler(this.PropertyGridTextEditDialog_Deactivate);

            //
            // 다이얼로그가 Active될때 이벤트
            this.Activated += new System.EventHandler(this.PropertyGridTextEditDialog_Activated);

            //
            // 키다운 이벤트
            this.txtTagName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTagName_PreviewKeyDown);

            //
            // 다이얼로그 상태 초기화
            this.dialogStatus = PropertyGridTextEditDialog.EnumDialogStatus.DEACTIVE;
        }

        /// <summary>
        /// 컨트롤 속성지정
        /// </summary>
        /// <param name="location">위치</param>
        /// <param name="size">크기</param>
        /// <param name="allocationNumber">ENUM 값</param>
        public void SetControlProperty(System.Drawing.Point location, System.Drawing.Size size, string allocationNumber)
        {
            this.AllocationNumber = allocationNumber;
            // Location and size are only stored here. They take effect in the Activated handler,
            // so a dialog that is already active is not moved or resized until it is activated
            // again.
            this.formLocation = location;
            this.formSize = size;

            //// Deactive로 초기화
            this.dialogStatus = PropertyGridTextEditDialog.EnumDialogStatus.DEACTIVE;
        }

        /// <summary>
        /// 다이얼로그가 Active상태일때
        /// </summary>
        /// <param name="sender">발생객체</param>
        /// <param name="e">이벤트 매개변수</param>
        protected void PropertyGridTextEditDialog_Activated(object sender, System.EventArgs e)
        {
            //
            // 다이얼로그 Active 상태지정
            this.dialogStatus = PropertyGridTextEditDialog.EnumDialogStatus.ACTIVE;

            //
            // 지정된 위치로 다이얼로그 이동
            this.Location = this.formLocation;

            //
            // TextBox 좌표 초기화
            this.txtTagName.Location = new System.Drawing.Point(0, 0);
            // The text box fills the stored size. With AutoSize and GrowAndShrink, the borderless
            // form follows the text box, so formSize sets the editor's size.
            this.txtTagName.Width = this.formSize.Width;
            this.txtTagName.Height = this.formSize.Height;

            //
            // 텍스트폭 재설정
            this.txtTagName.TagTextBox_Refresh(this.txtTagName.Width);

            //
            // 텍스트박스에 포커스 지정
            this.txtTagName.Focus();
        }

        /// <summary>
        /// 다이얼로그가 Deactive상태일때
        /// </summary>
        /// <param name="sender">발생객체</param>
        /// <param name="e">이벤트 매개변수</param>
        protected void PropertyGridTextEditDialog_Deactivate(object sender, System.EventArgs e)
        {
            // Form.ActiveForm is null only when no form of this application is active.
            // Deactivation therefore ends editing only when focus leaves the application, not when
            // another form of it takes focus.
            if (ActiveForm == null)
            {
                this.OnEditingEndNotification(sender, new EventArgs());
            }

            //
            // 속성창에서 값 초기화
            if (this.dialogStatus == PropertyGridTextEditDialog.EnumDialogStatus.ACTIVE && ((PropertyGridTextEditDialog)sender).Owner != null && ((PropertyGridTextEditDialog)sender).Owner.Name == "CanSettingDialog")
            {
                // Both events are invoked directly, so the host must subscribe to them before the
                // dialog is shown.
                this.OnUpdateAllocationNumber(sender, new EventArgs());
            }

            //
            // 다이얼로그 숨김
            this.HideMySelf();
        }

        /// <summary>
        /// 다이얼로그를 숨김
        /// </summary>
        protected void HideMySelf()
        {
            //
            // 다이얼로그 Deactive상태지정
            this.dialogStatus = PropertyGridTextEditDialog.EnumDialogStatus.DEACTIVE;

            //
            // 다이얼로그숨김
            this.Hide();
        }

        // 'Alt + F4' 키 무시
        private void txtTagName_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F4 is swallowed so the borderless editor is not closed from the keyboard.
            // Leaving is done by hiding it.
            if (e.Alt == true && e.KeyCode == Keys.F4)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Tag TextBox의 키 이벤트
        /// </summary>
        /// <param name="sender">발생객체</param>
        /// <param name="e">이벤트 매개변수</param>
        protected void txtTagName_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                //
                // Tab키 눌렀을때 Update Allocation Number 반영
                case Keys.Tab:
                    // The update goes out before the end notification, so the host reads
                    // AllocationNumber while editing is still open. Hiding comes last.
                    this.OnUpdateAllocationNumber(sender, new EventArgs());
                    this.OnEditingEndNotification(sender, new EventArgs());
                    this.HideMySelf();
                    break;

                //
                // 엔터키 눌렀을때 Update Allocation Number 반영
                case Keys.Return:
                    this.OnUpdateAllocationNumber(sender, new EventArgs());
                    this.OnEditingEndNotification(sender, new EventArgs());
                    this.HideMySelf();
                    break;

                //
                // ESC키 눌렀을때 다이얼로그 숨김
                case Keys.Escape:
                    // Escape raises no update, so typed text is not pushed to the host.
                    this.OnEditingEndNotification(sender, new EventArgs());
                    this.HideMySelf();
                    break;
            }
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.SuspendLayout();
            // 
            // txtTagName
            // 
            this.txtTagName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtTagName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;

            // 
            // 
            // 
            this.txtTagName.Border.Class = "TreeColumnKey";
            this.txtTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.txtTagName.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.txtTagName.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.None;
            this.txtTagName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTagName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtTagName.IsItemSelectedEnter = false;
            this.txtTagName.IsExistAutoCompListData = false;
            this.txtTagName.Location = new System.Drawing.Point(0, 0);
            this.txtTagName.Margin = new System.Windows.Forms.Padding(0);
            this.txtTagName.Name = "txtTagName";
            this.txtTagName.Size = new System.Drawing.Size(50, 12);
            this.txtTagName.TabIndex = 0;
            this.txtTagName.WordWrap = false;
            this.txtTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            // 
            // PropertyGridTextEditDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(60, 12);
            this.ControlBox = false;
            this.Controls.Add(this.txtTagName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(0, 12);
            this.Name = "PropertyGridTextEditDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
