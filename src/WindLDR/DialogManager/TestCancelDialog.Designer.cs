namespace WindLDR.DialogManager
{
    partial class TestCancelDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCancelDialog));
            this.lblCancelling = new DevComponents.DotNetBar.LabelX();
            this.pbCancelProgress = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.SuspendLayout();
            // 
            // lblCancelling
            // 
            resources.ApplyResources(this.lblCancelling, "lblCancelling");
            this.lblCancelling.BackColor = System.Drawing.Color.Transparent;
            this.lblCancelling.Name = "lblCancelling";
            this.lblCancelling.Tag = "TXT=TEST_PROGRAM_CANCELLING;";
            // 
            // pbCancelProgress
            // 
            resources.ApplyResources(this.pbCancelProgress, "pbCancelProgress");
            this.pbCancelProgress.Name = "pbCancelProgress";
            this.pbCancelProgress.TabStop = false;
            // 
            // TestCancelDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbCancelProgress);
            this.Controls.Add(this.lblCancelling);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestCancelDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=TEST_PROGRAM_CANCEL;";
            this.Shown += new System.EventHandler(this.TestCancelDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblCancelling;
        private DevComponents.DotNetBar.Controls.ProgressBarX pbCancelProgress;
    }
}
