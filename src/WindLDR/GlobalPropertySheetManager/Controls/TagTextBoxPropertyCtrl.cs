namespace WindLDR.GlobalPropertySheetManager.Controls
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Tag 속성 편집용 UserControl
    /// </summary>
    public class TagTextBoxPropertyCtrl : UserControl
    {
        /// <summary>
        /// 컨트롤 종료 이베트
        /// </summary>
        protected event System.EventHandler OnEditingEndNotification;

        /// <summary>
        /// 컨트롤 종료 이베트
        /// </summary>
        public event EventHandler EditingEndNotification
        {
            add
            {
                // These accessors only store handlers. Text box events reach the host through the
                // private handlers that re-raise them, each guarded by a null check.
                this.OnEditingEndNotification += value;
            }

            remove
            {
                this.OnEditingEndNotification -= value;
            }
        }

        /// <summary>
        /// 텗스트의 연관된 속성리스트를 갱신한다.
        /// </summary>
        protected event EventHandler OnUpdateAllocationNumber;

        /// <summary>
        /// 텗스트의 연관된 속성리스트를 갱신한다.
        /// </summary>
        public event EventHandler UpdateAllocationNumber
        {
            add
            {
                this.OnUpdateAllocationNumber += value;
            }

            remove
            {
                this.OnUpdateAllocationNumber -= value;
            }
        }


        /// <summary>
        /// 위로 가기 검색기능을 실행
        /// </summary>
        protected event System.EventHandler OnPrevSelect;

        /// <summary>
        /// 위로 가기 검색기능을 실행
        /// </summary>
        public event System.EventHandler PrevSelect
        {
            add
            {
                this.OnPrevSelect += value;
            }

            remove
            {
                this.OnPrevSelect -= value;
            }
        }

        /// <summary>
        /// 아래로 가기 검색기능을 실행
        /// </summary>
        protected event System.EventHandler OnNextSelect;

        /// <summary>
        /// 아래로 가기 검색기능을 실행
        /// </summary>
        public event System.EventHandler NextSelect
        {
            add
            {
                this.OnNextSelect += value;
            }

            remove
            {
                this.OnNextSelect -= value;
            }
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Tag속성 TextBox
        /// </summary>
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox TagTextBoxProperty;

        /// <summary>
        /// TagTextBoxPropertyCtrl constructor
        /// </summary>
        public TagTextBoxPropertyCtrl()
        {
            //
            // Windows 폼 디자이너 지원에 필요합니다.
            this.InitializeComponent();

            //
            // 태그를 편집하던 텍스트를 더블클릭했을때 태그에 연관된 속성리스트를 분류별로 갱신한다.
            this.TagTextBoxProperty.UpdateListAllocationNumberTextBox += new EventHandler(this.tagTextBox1_UpdateListAllocationNumberTextBox);

            //
            // Ctrl에서 벗어나갈때 값 설정하는 이벤트 
            this.TagTextBoxProperty.EditingEndNotification += new EventHandler(this.TagTextBoxProperty_EditingEndNotification);

            //
            // TagTextBoxProperty의 LostFocus
            this.TagTextBoxProperty.LostFocus += new EventHandler(this.TagTextBoxProperty_LostFocus);
            //
            // 이전 속성검색
            this.TagTextBoxProperty.PrevSelect += new System.EventHandler(this.TagTextBoxProperty_PrevSelect);
            //
            // 다음 속성검색
            this.TagTextBoxProperty.NextSelect += new System.EventHandler(this.TagTextBoxProperty_NextSelect);
            //
            // AutoCompleteList에 Add
            this.TagTextBoxProperty.SetCtrlAutoCompListAdd(this);
            //
            // UserCtrl 확인용 변수
            this.TagTextBoxProperty.isUserCtrl = true;
        }

        /// <summary>
        /// 아래로 가기 검색기능을 실행
        /// </summary>
        /// <param name="sender">발생객체</param>
        /// <param name="e">이벤트 매개변수</param>
        private void TagTextBoxProperty_NextSelect(object sender, EventArgs e)
        {
            //
            // 다음 속성검색 이벤트 발생
            if (this.OnNextSelect != null)
            {
                // sender is the inner text box, passed through unchanged, not this control.
                this.OnNextSelect(sender, e);
            }
        }

        /// <summary>
        /// 위로 가기 검색기능을 실행
        /// </summary>
        /// <param name="sender">발생객체</param>
        /// <param name="e">이벤트 매개변수</param>
        private void TagTextBoxProperty_PrevSelect(object sender, EventArgs e)
        {
            //
            // 이전 속성검색 이벤트 발생
            if (this.OnPrevSelect != null)
            {
                this.OnPrevSelect(sender, e);
            }
        }

        /// <summary>
        /// AllocationNunber 속성값
        /// </summary>
        public string AllocationNumber
        {
            get
            {
                // Returns the live text, including edits not yet committed.
                return this.TagTextBoxProperty.Text;
            }

            set
            {
                // The caret goes to the end with nothing selected, so typing appends to the value.
                this.TagTextBoxProperty.Text = value;

                //
                // 텍스트박스의 문자열 선택 및 스크롤
                this.TagTextBoxProperty.Select(this.TagTextBoxProperty.TextLength, 0);

                //
                // 텍스트박스에 포커스를 줌
                this.TagTextBoxProperty.Focus();
            }
        }

        /// <summary>
        /// 태그 편집한 텍스트를 더블클릭했을때 태그에 연관된 속성리스트를 분류별로 갱신한다.
        /// </summary>
        /// <param name="sender">발생객체</param>
        /// <param name="e">이벤트 매개변수</param>
        private void tagTextBox1_UpdateListAllocationNumberTextBox(object sender, EventArgs e)
        {
            // The control hides before raising events, so handlers see it already hidden. The
            // update comes before the end notification, so the host takes the value while editing
            // is still open.
            this.Hide();
            //
            // GlabalPropertySheetManger의 value 갱신
            if (this.OnUpdateAllocationNumber != null)
            {
                this.OnUpdateAllocationNumber(sender, e);
            }

            //
            // Ctrl에서 벗어나가기 이벤트 발생
            if (this.OnEditingEndNotification != null)
            {
                this.OnEditingEndNotification(sender, e);
            }
        }

        /// <summary>
        /// 컨드롤에서 벗어나기
        /// </summary>
        /// <param name="sender">발생객체</param>
        /// <param name="e">이벤트 매개변수</param>
        private void TagTextBoxProperty_EditingEndNotification(object sender, EventArgs e)
        {
            // The control hides first and then forwards the text box's end notification. No update
            // is raised, so this path does not push the value.
            this.Hide();
            //
            // Ctrl에서 벗어나가기 이벤트 발생
            if (this.OnEditingEndNotification != null)
            {
                this.OnEditingEndNotification(sender, e);
            }
        }

        /// <summary>
        /// TagTextBoxProperty의 LostFocus
        /// </summary>
        /// <param name="sender">발생객체</param>
        /// <param name="e">이벤트 매개변수</param>
        private void TagTextBoxProperty_LostFocus(object sender, EventArgs e)
        {
            // TagTextBoxProperty가 Visible 되어있을 경우에만 컨트롤에서 벗어남
            if (this.Visible == true && this.TagTextBoxProperty.IsExistAutoCompListData == false)
            {
                // Hiding on focus loss raises no end notification, so the host is not told. While
                // the text box reports autocomplete list data, losing focus leaves the control
                // visible.
                this.Hide();
            }
        }

        /// <summary>
        /// 컨트롤 속성지정
        /// </summary>
        /// <param name="location">위치</param>
        /// <param name="size">크기</param>
        /// <param name="allocationNumber">ENUM 값</param>
        public void SetControlProperty(Point location, Size size, string allocationNumber)
        {
            // Setting the value also moves the caret to the end and focuses the text box, before
            // the size changes.
            this.AllocationNumber = allocationNumber;
            this.Size = size;
            // The control and the text box get the same size. Anchor Left and Right keeps the text
            // box width following later resizes of the control.
            this.TagTextBoxProperty.Size = size;
            // The control must already have a parent. Update makes the parent repaint its
            // invalidated area right away after the resize.
            this.Parent.Update();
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
            this.TagTextBoxProperty = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.SuspendLayout();
            // 
            // TagTextBoxProperty
            // 
            this.TagTextBoxProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));

            // 
            // 
            // 
            this.TagTextBoxProperty.Border.Class = "TreeColumnKey";
            this.TagTextBoxProperty.Border.CornerDiameter = 0;
            this.TagTextBoxProperty.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.TagTextBoxProperty.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.TagTextBoxProperty.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.None;
            this.TagTextBoxProperty.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TagTextBoxProperty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TagTextBoxProperty.IsItemSelectedEnter = false;
            this.TagTextBoxProperty.IsExistAutoCompListData = false;
            this.TagTextBoxProperty.Location = new System.Drawing.Point(0, 0);
            this.TagTextBoxProperty.Margin = new System.Windows.Forms.Padding(0);
            this.TagTextBoxProperty.Name = "TagTextBoxProperty";
            this.TagTextBoxProperty.Size = new System.Drawing.Size(49, 12);
            this.TagTextBoxProperty.TabIndex = 0;
            this.TagTextBoxProperty.WordWrap = false;
            // 
            // TagTextBoxPropertyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.TagTextBoxProperty);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TagTextBoxPropertyCtrl";
            this.Size = new System.Drawing.Size(50, 14);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
