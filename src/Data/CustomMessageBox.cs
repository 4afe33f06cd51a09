/*
 * Shows a modal, always-on-top dialog with an icon, a wrapping message label, a check box and an
 * OK button. A caller passes the message, title and icon to the internal ShowDialog overload,
 * which blocks until the form is closed. Because the controls are public, the caller can read
 * chkSkip afterwards.
 */
using System.Drawing;
using System.Windows.Forms;
using Common.Multilang;
using DevComponents.DotNetBar;

namespace Data
{
    public class CustomMessageBox : Office2007Form
    {
        #region Component Designer generated code

        /// <summary>
        /// Initialises the user interface.
        /// </summary>
        private void InitializeComponent()
        {
            btnOK = new ButtonX();
            lblErrorText = new LabelX();
            chkSkip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btnOK.Location = new System.Drawing.Point(87, 83);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnOK.TabIndex = 0;
            btnOK.Tag = "TXT=OK_0";
            btnOK.Text = "OK_0";
            btnOK.Click += new System.EventHandler(buttonOK_Click);
            // 
            // lblErrorText
            // 
            lblErrorText.AutoSize = true;
            // 
            // 
            // 
            lblErrorText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblErrorText.Location = new System.Drawing.Point(51, 10);
            lblErrorText.MaximumSize = new System.Drawing.Size(800, 50);
            lblErrorText.MinimumSize = new System.Drawing.Size(0, 30);
            lblErrorText.Name = "lblErrorText";
            lblErrorText.Size = new System.Drawing.Size(20, 15);
            lblErrorText.TabIndex = 1;
            lblErrorText.Text = "text";
            lblErrorText.WordWrap = true;
            // 
            // chkSkip
            // 
            chkSkip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            chkSkip.AutoSize = true;
            // 
            // 
            // 
            chkSkip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkSkip.Location = new System.Drawing.Point(10, 63);
            chkSkip.Name = "chkSkip";
            chkSkip.Size = new System.Drawing.Size(181, 15);
            chkSkip.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            chkSkip.TabIndex = 2;
            chkSkip.Tag = "TXT=SKIP_THIS_ERROR_CHECK_0";
            chkSkip.Text = "SKIP_THIS_ERROR_CHECK_0";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new System.Drawing.Point(10, 10);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(35, 35);
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;
            // 
            // CustomMessageBox
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(254, 111);
            Controls.Add(pictureBox1);
            Controls.Add(chkSkip);
            Controls.Add(lblErrorText);
            Controls.Add(btnOK);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(900, 140);
            MinimizeBox = false;
            Name = "CustomMessageBox";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Required designer variable.

        private System.ComponentModel.IContainer components = null;

        #endregion

        public ButtonX btnOK;
        public LabelX lblErrorText;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSkip;
        private PictureBox pictureBox1;


		/// <summary>
        /// Initialises a new instance of the CustomMessageBox class.
        /// </summary>
        public CustomMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closing the form ends the modal ShowDialog call and returns control to the caller.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        internal void ShowDialog(IWin32Window dummyWindow, string error, string title, Icon icon)
        {
            // Localised texts are applied first; the message and title set below come straight
            // from the caller's arguments.
            ResourceManager.Instance.UpdateStrings(this);

            this.pictureBox1.Image = icon.ToBitmap();
            lblErrorText.Text = error;
            TitleText = title;
            ShowDialog(dummyWindow);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
