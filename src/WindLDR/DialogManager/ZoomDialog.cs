/*
 * Lets the user pick a zoom level for either the ladder editor or the module configuration editor,
 * depending on the ZOOM_KIND passed to the constructor. On load it reads the current factor from
 * WindLDROptionsData.LadderPreferences and turns it into a percent. It then checks the matching
 * preset, or falls back to the custom numeric box. On OK the checked option becomes a factor,
 * which is written back to the preferences and to the INI file's "Zoom" section, and the chosen
 * option is exposed through ZoomSetting. The fit-to-rung option derives the factor from the
 * current rung's right power rail and the editor area width, clamped to 0.25..2.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Serialization;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Dialog to set zoom level.
    /// </summary>
    public class ZoomDialog : Form
    {
        /// <summary> 
        /// Constructor.
        /// </summary>
        /// <param name="programObject"> program object</param>
        public ZoomDialog(global::CommonInterfaces.IProgramEditor programObject, Rectangle editorTabPageClientRect, ZoomDialog.ZOOM_KIND zoomKind)
        {
            // Controls must exist before UpdateStrings is given the form, so InitializeComponent
            // runs first.
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);
            editorProgram = programObject;

            // The rectangle is only read by FitToRungWidth; zoomKind decides which preference and
            // INI key Load and OK use.
            this.EditorTabPageClientRectangel = editorTabPageClientRect;
            this.zoomKind = zoomKind;
        }

        /// <summary>
        /// Radio button checked changed event.
        /// </summary>
        /// <param name="sender"> sender</param>
        /// <param name="e"> event args</param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxX radioButton = new CheckBoxX();
            radioButton = (CheckBoxX)sender;

            //Enable numeric up down if custom selected else disable
            if (radioButton.Name.Equals(rdbCustome.Name))
            {
                // This handler is wired to the CheckedChanged of every option, so it runs for both
                // the button being unchecked and the one being checked, and it decides by the
                // sender's name rather than its Checked state.
                nudCustome.Enabled = true;
            }
            else
            {
                nudCustome.Enabled = false;
            }
        }

        /// <summary>
        /// Zoom dialog load event.
        /// </summary>
        /// <param name="sender"> sender</param>
        /// <param name="e"> e</param>
        private void ZoomDialog_Load(object sender, EventArgs e)
        {
            int zoomPercent;

            if (zoomKind == ZOOM_KIND.MODULE_CONFIGURATION_EDITOR)
            {
                // Convert.ToInt32 rounds to the nearest integer, so a float product such as
                // 74.99997 still becomes 75 and matches a preset.
                zoomPercent = Convert.ToInt32(WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor * 100);
            }
            else
            {
                zoomPercent = Convert.ToInt32(WindLDROptionsData.LadderPreferences.ZoomFactor * 100);
            }

            switch (zoomPercent)
            {
                case 25:
                    rdb25.Checked = true;
                    rdb25.Select();
                    break;

                case 50:
                    rdb50.Checked = true;
                    rdb50.Select();
                    break;

                case 75:
                    rdb75.Checked = true;
                    rdb75.Select();
                    break;

                case 100:
                    rdb100.Checked = true;
                    rdb100.Select();
                    break;

                case 200:
                    rdb200.Checked = true;
                    rdb200.Select();
                    break;

                // Any percent that is not a preset lands here, e.g. a saved factor of 1.3 gives
                // 130. Assigning Value outside the 25..200 range set on nudCustome would throw
                // ArgumentOutOfRangeException.
                default:
                    rdbCustome.Checked = true;
                    rdbCustome.Select();
                    nudCustome.Enabled = true;
                    nudCustome.Value = zoomPercent;
                    break;
            }

            // Runs after a radio is checked, so visibility is set regardless of which option Load
            // restored.
            ShowHideFitToRungWindthOption();
        }

        /// <summary>
        /// Zoom dialog shown event.
        /// </summary>
        /// <param name="sender"> sender</param>
        /// <param name="e"> event args</param>
        private void ZoomDialog_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so focus ends on OK rather than on the radio button Load
            // selected.
            buttonOk.Focus();
        }

        private void ShowHideFitToRungWindthOption()
        {
            if (GlobalFunctions.IsFBDProgram() || zoomKind == ZOOM_KIND.MODULE_CONFIGURATION_EDITOR)
            {
                this.rdbRungWidth.Visible = false;
            }
            else
            {
                this.rdbRungWidth.Visible = true;
            }
        }

        /// <summary>
        /// Calculate zoom factor to fit to rung width.
        /// </summary>
        /// <returns>Zoom factor calculated.</returns>
        private float FitToRungWidth()
        {
            ILadder ladderProgram = (ILadder)editorProgram;
            float zoomFactor;
            // Width at zoom 1 is the rail position plus 2, scaled by CoilWidth plus
            // LadderLineWidth. For example, a rail X of 10 gives 12, and a sum of 50 gives 600.
            long totalLadderLineWidthWrtZoom1 = ladderProgram.GetRung(ladderProgram.CurrentRungIndex).GetRightPowerRailPosition().X + 2;
            totalLadderLineWidthWrtZoom1 = totalLadderLineWidthWrtZoom1 * (WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth);

            // The float cast avoids integer division. Continuing the example, a client width of
            // 900 gives 1.5, 300 gives 0.5, and 1500 gives 2.5, which is clamped to 2 below.
            zoomFactor = (float)EditorTabPageClientRectangel.Width / totalLadderLineWidthWrtZoom1;

            if (zoomFactor > 2) // Max limit of zoom.
            {
                zoomFactor = 2;
            }
            else if (zoomFactor < .25) // Min limit of zoom.
            {
                zoomFactor = (float)0.25;
            }

            return zoomFactor;
        }

        /// <summary>
        /// On click of ok button.
        /// </summary>
        /// <param name="sender"> sender</param>
        /// <param name="e"> event args</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            INIFile iniFile;
            float selectedZoomFactor;

            // The branches are tested in order and the first checked option wins.
            if (rdbRungWidth.Checked)
            {
                selectedZoomFactor = FitToRungWidth();
                zoomOption = ZoomSetting.FitToRung;
            }
            else if (rdb200.Checked)
            {
                selectedZoomFactor = 2;
                zoomOption = ZoomSetting.Zoom200;
            }
            else if (rdb100.Checked)
            {
                selectedZoomFactor = 1;
                zoomOption = ZoomSetting.Zoom100;
            }
            else if (rdb75.Checked)
            {
                selectedZoomFactor = (float)0.75;
                zoomOption = ZoomSetting.Zoom75;
            }
            else if (rdb50.Checked)
            {
                selectedZoomFactor = (float)0.5;
                zoomOption = ZoomSetting.Zoom50;
            }
            else if (rdb25.Checked)
            {
                selectedZoomFactor = (float)0.25;
                zoomOption = ZoomSetting.Zoom25;
            }
            else if (rdbCustome.Checked)
            {
                // The numeric box is limited to 25..200, so the factor lies between 0.25 and 2;
                // for example, 130 gives 1.3.
                selectedZoomFactor = (float)nudCustome.Value / 100;
                zoomOption = ZoomSetting.Custom;
            }
            else
            {
                // With no option checked, nothing is saved and zoomOption stays unchanged.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            //store it in the INI file
            iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);

            // The preference keeps the exact factor but the INI keeps a rounded percent, e.g. a
            // fit factor of 0.8333 is stored as 83 and reloads as custom.
            int zoomPercent = Convert.ToInt32(selectedZoomFactor * 100);

            // The test here is on OTHER, while Load tests MODULE_CONFIGURATION_EDITOR. With only
            // two kinds the two choices stay paired.
            if (this.zoomKind == ZOOM_KIND.OTHER)
            {
                WindLDROptionsData.LadderPreferences.ZoomFactor = selectedZoomFactor;
                iniFile.WriteValue("Zoom", "ZoomScale", zoomPercent.ToString());
            }
            else
            {
                WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor = selectedZoomFactor;
                iniFile.WriteValue("Zoom", "ZoomScaleModuleConfigurationEditor", zoomPercent.ToString()); // Mod conf editor
            }

            // Callers read DialogResult and then ZoomSetting. Cancel is handled by the designer's
            // DialogResult on buttonCancle and leaves the preferences untouched.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Shows help on F1.
        /// </summary>
        /// <param name="msg">The message. </param>
        /// <param name="keyData">The key data. </param>
        /// <returns>Boolean value.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey sees F1 before the focused control does, and returning true consumes
            // the key.
            if (keyData == Keys.F1)
            {
                ShowHelp();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Show help
        /// </summary>
        private void ShowHelp()
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.HelpDatabase, 846);
        }

        /// <summary>
        /// Displays the help for zoom dialog.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void ZoomDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // e.Cancel is left false here, so WinForms' default help-button processing still
            // follows the call.
            ShowHelp();
        }

        #region member fields.

        /// <summary>
        /// Overwritten by the constructor; OTHER applies only until then.
        /// </summary>
        private ZOOM_KIND zoomKind = ZOOM_KIND.OTHER;

        public enum ZOOM_KIND
        {
            MODULE_CONFIGURATION_EDITOR,
            OTHER
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the zoom option.
        /// </summary>
        /// <value>ZoomSetting.</value>
        public ZoomSetting ZoomSetting
        {
            // Holds the option from the last successful OK. Setting it does not change which radio
            // button the dialog shows.
            get
            {
                return zoomOption;
            }
            set
            {
                zoomOption = value;
            }
        }
        #endregion

        /// <summary>
        /// Disposing.
        /// </summary>
        /// <param name="disposing">Disposing.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every option radio is wired to radioButton_CheckedChanged, and
        /// nudCustome starts disabled with a range of 25..200. AcceptButton and CancelButton map
        /// Enter and Esc to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblXDescription = new DevComponents.DotNetBar.LabelX();
            this.lblLine = new System.Windows.Forms.Label();
            this.rdbRungWidth = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdb200 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdb100 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdb75 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdb50 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdb25 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbCustome = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonOk = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancle = new DevComponents.DotNetBar.ButtonX();
            this.nudCustome = new System.Windows.Forms.NumericUpDown();
            this.lblXZoomRatioUnit = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustome)).BeginInit();
            this.SuspendLayout();
            // 
            // lblXDescription
            // 
            this.lblXDescription.AutoSize = true;
            this.lblXDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblXDescription.Location = new System.Drawing.Point(17, 6);
            this.lblXDescription.Name = "lblXDescription";
            this.lblXDescription.Size = new System.Drawing.Size(50, 16);
            this.lblXDescription.TabIndex = 2;
            this.lblXDescription.Tag = "TXT=ZOOM_TO;";
            this.lblXDescription.Text = "Zoom to";
            // 
            // lblLine
            // 
            this.lblLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine.Location = new System.Drawing.Point(64, 13);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(126, 1);
            this.lblLine.TabIndex = 15;
            // 
            // rdbRungWidth
            // 
            this.rdbRungWidth.AutoSize = true;
            this.rdbRungWidth.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbRungWidth.Location = new System.Drawing.Point(13, 26);
            this.rdbRungWidth.Name = "rdbRungWidth";
            this.rdbRungWidth.Size = new System.Drawing.Size(127, 16);
            this.rdbRungWidth.TabIndex = 3;
            this.rdbRungWidth.Tag = "TXT=FIT_TO_RUNG_WIDTH;";
            this.rdbRungWidth.Text = "&Fit To Rung Width";
            this.rdbRungWidth.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdb200
            // 
            this.rdb200.AutoSize = true;
            this.rdb200.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdb200.Location = new System.Drawing.Point(13, 50);
            this.rdb200.Name = "rdb200";
            this.rdb200.Size = new System.Drawing.Size(59, 16);
            this.rdb200.TabIndex = 4;
            this.rdb200.Tag = "TXT=ZOOM_200;";
            this.rdb200.Text = "2&00%";
            this.rdb200.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdb100
            // 
            this.rdb100.AutoSize = true;
            this.rdb100.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdb100.Location = new System.Drawing.Point(13, 74);
            this.rdb100.Name = "rdb100";
            this.rdb100.Size = new System.Drawing.Size(59, 16);
            this.rdb100.TabIndex = 5;
            this.rdb100.Tag = "TXT=ZOOM_100;";
            this.rdb100.Text = "&100%";
            this.rdb100.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdb75
            // 
            this.rdb75.AutoSize = true;
            this.rdb75.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdb75.Location = new System.Drawing.Point(13, 98);
            this.rdb75.Name = "rdb75";
            this.rdb75.Size = new System.Drawing.Size(52, 16);
            this.rdb75.TabIndex = 6;
            this.rdb75.Tag = "TXT=ZOOM_75;";
            this.rdb75.Text = "&75%";
            this.rdb75.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdb50
            // 
            this.rdb50.AutoSize = true;
            this.rdb50.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdb50.Location = new System.Drawing.Point(13, 122);
            this.rdb50.Name = "rdb50";
            this.rdb50.Size = new System.Drawing.Size(52, 16);
            this.rdb50.TabIndex = 7;
            this.rdb50.Tag = "TXT=ZOOM_50;";
            this.rdb50.Text = "&50%";
            this.rdb50.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdb25
            // 
            this.rdb25.AutoSize = true;
            this.rdb25.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdb25.Location = new System.Drawing.Point(13, 146);
            this.rdb25.Name = "rdb25";
            this.rdb25.Size = new System.Drawing.Size(52, 16);
            this.rdb25.TabIndex = 8;
            this.rdb25.Tag = "TXT=ZOOM_25;";
            this.rdb25.Text = "&25%";
            this.rdb25.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdbCustome
            // 
            this.rdbCustome.AutoSize = true;
            this.rdbCustome.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbCustome.Location = new System.Drawing.Point(13, 170);
            this.rdbCustome.Name = "rdbCustome";
            this.rdbCustome.Size = new System.Drawing.Size(74, 16);
            this.rdbCustome.TabIndex = 9;
            this.rdbCustome.Tag = "TXT=ZOOM_CUSTOM;";
            this.rdbCustome.Text = "&Custom";
            this.rdbCustome.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOk.AutoSize = true;
            this.buttonOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOk.Location = new System.Drawing.Point(13, 193);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 12;
            this.buttonOk.Tag = "TXT=OK_0;";
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancle
            // 
            this.buttonCancle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancle.AutoSize = true;
            this.buttonCancle.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancle.Location = new System.Drawing.Point(107, 193);
            this.buttonCancle.Name = "buttonCancle";
            this.buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.buttonCancle.TabIndex = 13;
            this.buttonCancle.Tag = "TXT=CANCEL_0;";
            this.buttonCancle.Text = "Cancle";
            // 
            // nudCustome
            // 
            this.nudCustome.Enabled = false;
            this.nudCustome.InterceptArrowKeys = false;
            this.nudCustome.Location = new System.Drawing.Point(126, 167);
            this.nudCustome.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudCustome.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nudCustome.Name = "nudCustome";
            this.nudCustome.Size = new System.Drawing.Size(51, 19);
            this.nudCustome.TabIndex = 10;
            this.nudCustome.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblXZoomRatioUnit
            // 
            this.lblXZoomRatioUnit.Location = new System.Drawing.Point(183, 168);
            this.lblXZoomRatioUnit.Name = "lblXZoomRatioUnit";
            this.lblXZoomRatioUnit.Size = new System.Drawing.Size(18, 20);
            this.lblXZoomRatioUnit.TabIndex = 11;
            this.lblXZoomRatioUnit.Text = "%";
            // 
            // ZoomDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancle;
            this.ClientSize = new System.Drawing.Size(206, 222);
            this.Controls.Add(this.lblXDescription);
            this.Controls.Add(this.lblXZoomRatioUnit);
            this.Controls.Add(this.nudCustome);
            this.Controls.Add(this.buttonCancle);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.rdbCustome);
            this.Controls.Add(this.rdb25);
            this.Controls.Add(this.rdb50);
            this.Controls.Add(this.rdb75);
            this.Controls.Add(this.rdb100);
            this.Controls.Add(this.rdb200);
            this.Controls.Add(this.rdbRungWidth);
            this.Controls.Add(this.lblLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZoomDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=ZOOM_0;";
            this.Text = "Zoom";
            this.Load += new System.EventHandler(this.ZoomDialog_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ZoomDialog_HelpButtonClicked);
            this.Shown += new System.EventHandler(this.ZoomDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nudCustome)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX lblXDescription;
        private System.Windows.Forms.Label lblLine;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbRungWidth;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdb200;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdb100;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdb75;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdb50;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdb25;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbCustome;
        private ButtonX buttonOk;
        private ButtonX buttonCancle;
        private NumericUpDown nudCustome;
        private LabelX lblXZoomRatioUnit;

        /// <summary>
        /// Cast to ILadder in FitToRungWidth, which is reachable only when the fit option is
        /// visible, that is, not for FBD programs.
        /// </summary>
        private global::CommonInterfaces.IProgramEditor editorProgram;
        /// <summary>
        /// Only its Width is used, as the target width for fit-to-rung.
        /// </summary>
        private System.Drawing.Rectangle EditorTabPageClientRectangel = new System.Drawing.Rectangle();
        /// <summary>
        /// Set in buttonOk_Click together with the factor, and read through ZoomSetting.
        /// </summary>
        private ZoomSetting zoomOption;
    }
}
