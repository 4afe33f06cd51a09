/*
 * Shows a modal form for editing two 4-bit values, an output word and a permanent parameter word,
 * as On/Off pairs of radio-styled check boxes. The caller passes both values by reference to
 * InvokeDialog. InvokeDialog sets one box in each pair from the low four bits and shows the form.
 * If the user presses Store, it rebuilds both values from the On boxes. Close or Escape returns
 * Cancel and leaves the caller's values as they were.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Summary description for ASISlaveStatusDialog.
    /// </summary>

    public class ASISlaveStatusDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// This button is also the form's CancelButton, so pressing Escape runs its Click handler
        /// and ends the dialog with Cancel.
        /// </summary>
        DevComponents.DotNetBar.ButtonX btnClose;
        DevComponents.DotNetBar.ButtonX btnStore;
        /// <summary>
        /// Each On/Off pair sits alone in its own group panel (gbxP0–gbxP3 or
        /// gbxOutput0–gbxOutput3) and is drawn as radio buttons, so exactly one box of a pair is
        /// set before the form is shown.
        /// </summary>
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnP1Off;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnP1On;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnP0Off;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnP0On;
        private System.ComponentModel.IContainer components = null;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnP3Off;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnP3On;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnP2Off;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnP2On;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnD01Off;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnD01On;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnD00Off;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnD00On;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnD03Off;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnD03On;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnD02Off;
        DevComponents.DotNetBar.Controls.CheckBoxX rbtnD02On;
        DevComponents.DotNetBar.Controls.GroupPanel groupBox1;
        DevComponents.DotNetBar.Controls.GroupPanel gbxOutput3;
        DevComponents.DotNetBar.Controls.GroupPanel gbxOutput2;
        DevComponents.DotNetBar.Controls.GroupPanel gbxOutput1;
        DevComponents.DotNetBar.Controls.GroupPanel gbxOutput0;
        DevComponents.DotNetBar.Controls.GroupPanel gbxParameter;
        DevComponents.DotNetBar.Controls.GroupPanel gbxP3;
        DevComponents.DotNetBar.Controls.GroupPanel gbxP2;
        DevComponents.DotNetBar.Controls.GroupPanel gbxP1;
        DevComponents.DotNetBar.Controls.GroupPanel gbxP0;

        public ASISlaveStatusDialog()
        {
            // UpdateStrings runs after InitializeComponent so that the controls it relabels
            // already exist.
            InitializeComponent();

            //
            // MultiLanguage stuff
            //
            Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);
        }

        private void btnStore_Click(object sender, System.EventArgs e)
        {
            // OK is the only result that makes InvokeDialog write the edited bits back to the
            // caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Only bits 0–3 of each value are read, and on OK they are written back. Because each
        /// value is rebuilt from zero, any upper bits are dropped on OK. For example, an output of
        /// 0x0015 shows D00 and D02 as On, and storing it unchanged returns 0x0005.
        /// </summary>
        public DialogResult InvokeDialog(ref ushort output, ref ushort permanentParameter)
        {
            // Initialize radio buttons
            if ((output & 0x0001) == 0x0001)
                rbtnD00On.Checked = true;
            else
                rbtnD00Off.Checked = true;
            if ((output & 0x0002) == 0x0002)
                rbtnD01On.Checked = true;
            else
                rbtnD01Off.Checked = true;
            if ((output & 0x0004) == 0x0004)
                rbtnD02On.Checked = true;
            else
                rbtnD02Off.Checked = true;
            if ((output & 0x0008) == 0x0008)
                rbtnD03On.Checked = true;
            else
                rbtnD03Off.Checked = true;
            // The permanent parameter follows the same pattern, with bit 0 mapped to P0 through
            // bit 3 mapped to P3.
            if ((permanentParameter & 0x0001) == 0x0001)
                rbtnP0On.Checked = true;
            else
                rbtnP0Off.Checked = true;
            if ((permanentParameter & 0x0002) == 0x0002)
                rbtnP1On.Checked = true;
            else
                rbtnP1Off.Checked = true;
            if ((permanentParameter & 0x0004) == 0x0004)
                rbtnP2On.Checked = true;
            else
                rbtnP2Off.Checked = true;
            if ((permanentParameter & 0x0008) == 0x0008)
                rbtnP3On.Checked = true;
            else
                rbtnP3Off.Checked = true;

            // Show dialog
            DialogResult retVal = ShowDialog();

            // If OK is pressed, write back values
            if (retVal == DialogResult.OK)
            {
                // The value is reset before the OR steps so that every pair left at Off ends with
                // a cleared bit.
                output = 0;
                if (rbtnD00On.Checked)
                    output |= 0x0001;
                if (rbtnD01On.Checked)
                    output |= 0x0002;
                if (rbtnD02On.Checked)
                    output |= 0x0004;
                if (rbtnD03On.Checked)
                    output |= 0x0008;

                // This is reset the same way, so P boxes left at Off clear their bits.
                permanentParameter = 0;
                if (rbtnP0On.Checked)
                    permanentParameter |= 0x0001;
                if (rbtnP1On.Checked)
                    permanentParameter |= 0x0002;
                if (rbtnP2On.Checked)
                    permanentParameter |= 0x0004;
                if (rbtnP3On.Checked)
                    permanentParameter |= 0x0008;
            }
            // On Cancel, or any result other than OK, both ref arguments keep the values they were
            // called with.
            return retVal;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not when running from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call always runs so the form's own window and child controls are released
            // whether disposing is true or false.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbtnP1Off = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnP1On = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnP0Off = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnP0On = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnP3Off = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnP3On = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnP2Off = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnP2On = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnD01Off = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnD01On = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnD00Off = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnD00On = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnD03Off = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnD03On = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnD02Off = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnD02On = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnStore = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbxOutput3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbxOutput2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbxOutput1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbxOutput0 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbxParameter = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbxP3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbxP2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbxP1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbxP0 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupBox1.SuspendLayout();
            this.gbxOutput3.SuspendLayout();
            this.gbxOutput2.SuspendLayout();
            this.gbxOutput1.SuspendLayout();
            this.gbxOutput0.SuspendLayout();
            this.gbxParameter.SuspendLayout();
            this.gbxP3.SuspendLayout();
            this.gbxP2.SuspendLayout();
            this.gbxP1.SuspendLayout();
            this.gbxP0.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtnP1Off
            // 
            this.rbtnP1Off.AutoSize = true;
            this.rbtnP1Off.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnP1Off.Location = new System.Drawing.Point(3, 32);
            this.rbtnP1Off.Name = "rbtnP1Off";
            this.rbtnP1Off.Size = new System.Drawing.Size(36, 16);
            this.rbtnP1Off.TabIndex = 1;
            this.rbtnP1Off.Tag = "TXT=OFF_0;";
            this.rbtnP1Off.Text = "Off";
            // 
            // rbtnP1On
            // 
            this.rbtnP1On.AutoSize = true;
            this.rbtnP1On.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnP1On.Location = new System.Drawing.Point(3, 8);
            this.rbtnP1On.Name = "rbtnP1On";
            this.rbtnP1On.Size = new System.Drawing.Size(35, 16);
            this.rbtnP1On.TabIndex = 0;
            this.rbtnP1On.Tag = "TXT=ON_0;";
            this.rbtnP1On.Text = "On";
            // 
            // rbtnP0Off
            // 
            this.rbtnP0Off.AutoSize = true;
            this.rbtnP0Off.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnP0Off.Location = new System.Drawing.Point(3, 32);
            this.rbtnP0Off.Name = "rbtnP0Off";
            this.rbtnP0Off.Size = new System.Drawing.Size(36, 16);
            this.rbtnP0Off.TabIndex = 1;
            this.rbtnP0Off.Tag = "TXT=OFF_0;";
            this.rbtnP0Off.Text = "Off";
            // 
            // rbtnP0On
            // 
            this.rbtnP0On.AutoSize = true;
            this.rbtnP0On.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnP0On.Location = new System.Drawing.Point(3, 8);
            this.rbtnP0On.Name = "rbtnP0On";
            this.rbtnP0On.Size = new System.Drawing.Size(35, 16);
            this.rbtnP0On.TabIndex = 0;
            this.rbtnP0On.Tag = "TXT=ON_0;";
            this.rbtnP0On.Text = "On";
            // 
            // rbtnP3Off
            // 
            this.rbtnP3Off.AutoSize = true;
            this.rbtnP3Off.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnP3Off.Location = new System.Drawing.Point(3, 32);
            this.rbtnP3Off.Name = "rbtnP3Off";
            this.rbtnP3Off.Size = new System.Drawing.Size(36, 16);
            this.rbtnP3Off.TabIndex = 1;
            this.rbtnP3Off.Tag = "TXT=OFF_0;";
            this.rbtnP3Off.Text = "Off";
            // 
            // rbtnP3On
            // 
            this.rbtnP3On.AutoSize = true;
            this.rbtnP3On.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnP3On.Location = new System.Drawing.Point(3, 8);
            this.rbtnP3On.Name = "rbtnP3On";
            this.rbtnP3On.Size = new System.Drawing.Size(35, 16);
            this.rbtnP3On.TabIndex = 0;
            this.rbtnP3On.Tag = "TXT=ON_0;";
            this.rbtnP3On.Text = "On";
            // 
            // rbtnP2Off
            // 
            this.rbtnP2Off.AutoSize = true;
            this.rbtnP2Off.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnP2Off.Location = new System.Drawing.Point(3, 32);
            this.rbtnP2Off.Name = "rbtnP2Off";
            this.rbtnP2Off.Size = new System.Drawing.Size(36, 16);
            this.rbtnP2Off.TabIndex = 1;
            this.rbtnP2Off.Tag = "TXT=OFF_0;";
            this.rbtnP2Off.Text = "Off";
            // 
            // rbtnP2On
            // 
            this.rbtnP2On.AutoSize = true;
            this.rbtnP2On.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnP2On.Location = new System.Drawing.Point(3, 8);
            this.rbtnP2On.Name = "rbtnP2On";
            this.rbtnP2On.Size = new System.Drawing.Size(35, 16);
            this.rbtnP2On.TabIndex = 0;
            this.rbtnP2On.Tag = "TXT=ON_0;";
            this.rbtnP2On.Text = "On";
            // 
            // rbtnD01Off
            // 
            this.rbtnD01Off.AutoSize = true;
            this.rbtnD01Off.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnD01Off.Location = new System.Drawing.Point(3, 32);
            this.rbtnD01Off.Name = "rbtnD01Off";
            this.rbtnD01Off.Size = new System.Drawing.Size(36, 16);
            this.rbtnD01Off.TabIndex = 1;
            this.rbtnD01Off.Tag = "TXT=OFF_0;";
            this.rbtnD01Off.Text = "Off";
            // 
            // rbtnD01On
            // 
            this.rbtnD01On.AutoSize = true;
            this.rbtnD01On.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnD01On.Location = new System.Drawing.Point(3, 8);
            this.rbtnD01On.Name = "rbtnD01On";
            this.rbtnD01On.Size = new System.Drawing.Size(35, 16);
            this.rbtnD01On.TabIndex = 0;
            this.rbtnD01On.Tag = "TXT=ON_0;";
            this.rbtnD01On.Text = "On";
            // 
            // rbtnD00Off
            // 
            this.rbtnD00Off.AutoSize = true;
            this.rbtnD00Off.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnD00Off.Location = new System.Drawing.Point(3, 32);
            this.rbtnD00Off.Name = "rbtnD00Off";
            this.rbtnD00Off.Size = new System.Drawing.Size(36, 16);
            this.rbtnD00Off.TabIndex = 1;
            this.rbtnD00Off.Tag = "TXT=OFF_0;";
            this.rbtnD00Off.Text = "Off";
            // 
            // rbtnD00On
            // 
            this.rbtnD00On.AutoSize = true;
            this.rbtnD00On.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnD00On.Location = new System.Drawing.Point(3, 8);
            this.rbtnD00On.Name = "rbtnD00On";
            this.rbtnD00On.Size = new System.Drawing.Size(35, 16);
            this.rbtnD00On.TabIndex = 0;
            this.rbtnD00On.Tag = "TXT=ON_0;";
            this.rbtnD00On.Text = "On";
            // 
            // rbtnD03Off
            // 
            this.rbtnD03Off.AutoSize = true;
            this.rbtnD03Off.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnD03Off.Location = new System.Drawing.Point(3, 32);
            this.rbtnD03Off.Name = "rbtnD03Off";
            this.rbtnD03Off.Size = new System.Drawing.Size(36, 16);
            this.rbtnD03Off.TabIndex = 1;
            this.rbtnD03Off.Tag = "TXT=OFF_0;";
            this.rbtnD03Off.Text = "Off";
            // 
            // rbtnD03On
            // 
            this.rbtnD03On.AutoSize = true;
            this.rbtnD03On.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnD03On.Location = new System.Drawing.Point(3, 8);
            this.rbtnD03On.Name = "rbtnD03On";
            this.rbtnD03On.Size = new System.Drawing.Size(35, 16);
            this.rbtnD03On.TabIndex = 0;
            this.rbtnD03On.Tag = "TXT=ON_0;";
            this.rbtnD03On.Text = "On";
            // 
            // rbtnD02Off
            // 
            this.rbtnD02Off.AutoSize = true;
            this.rbtnD02Off.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnD02Off.Location = new System.Drawing.Point(3, 32);
            this.rbtnD02Off.Name = "rbtnD02Off";
            this.rbtnD02Off.Size = new System.Drawing.Size(36, 16);
            this.rbtnD02Off.TabIndex = 1;
            this.rbtnD02Off.Tag = "TXT=OFF_0;";
            this.rbtnD02Off.Text = "Off";
            // 
            // rbtnD02On
            // 
            this.rbtnD02On.AutoSize = true;
            this.rbtnD02On.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnD02On.Location = new System.Drawing.Point(3, 8);
            this.rbtnD02On.Name = "rbtnD02On";
            this.rbtnD02On.Size = new System.Drawing.Size(35, 16);
            this.rbtnD02On.TabIndex = 0;
            this.rbtnD02On.Tag = "TXT=ON_0;";
            this.rbtnD02On.Text = "On";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(208, 239);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 25;
            this.btnClose.Tag = "TXT=CLOSE_0;";
            this.btnClose.Text = "&Close";
            this.btnClose.ThemeAware = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnStore
            // 
            this.btnStore.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStore.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStore.Location = new System.Drawing.Point(122, 239);
            this.btnStore.Name = "btnStore";
            this.btnStore.Size = new System.Drawing.Size(80, 24);
            this.btnStore.TabIndex = 24;
            this.btnStore.Tag = "TXT=STORE_0;";
            this.btnStore.Text = "&Store";
            this.btnStore.ThemeAware = true;
            this.btnStore.Click += new System.EventHandler(this.btnStore_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupBox1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupBox1.Controls.Add(this.gbxOutput3);
            this.groupBox1.Controls.Add(this.gbxOutput2);
            this.groupBox1.Controls.Add(this.gbxOutput1);
            this.groupBox1.Controls.Add(this.gbxOutput0);
            this.groupBox1.DrawTitleBox = false;
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(278, 108);
            this.groupBox1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupBox1.Style.BackColorGradientAngle = 90;
            this.groupBox1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox1.Style.BorderBottomWidth = 1;
            this.groupBox1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupBox1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox1.Style.BorderLeftWidth = 1;
            this.groupBox1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox1.Style.BorderRightWidth = 1;
            this.groupBox1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox1.Style.BorderTopWidth = 1;
            this.groupBox1.Style.CornerDiameter = 4;
            this.groupBox1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupBox1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupBox1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupBox1.TabIndex = 26;
            this.groupBox1.Tag = "TXT=OUTPUTS_0;";
            this.groupBox1.Text = "Outputs";
            // 
            // gbxOutput3
            // 
            this.gbxOutput3.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxOutput3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxOutput3.Controls.Add(this.rbtnD03Off);
            this.gbxOutput3.Controls.Add(this.rbtnD03On);
            this.gbxOutput3.DrawTitleBox = false;
            this.gbxOutput3.Location = new System.Drawing.Point(208, 1);
            this.gbxOutput3.Name = "gbxOutput3";
            this.gbxOutput3.Size = new System.Drawing.Size(56, 81);
            this.gbxOutput3.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxOutput3.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxOutput3.Style.BackColorGradientAngle = 90;
            this.gbxOutput3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput3.Style.BorderBottomWidth = 1;
            this.gbxOutput3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxOutput3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput3.Style.BorderLeftWidth = 1;
            this.gbxOutput3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput3.Style.BorderRightWidth = 1;
            this.gbxOutput3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput3.Style.BorderTopWidth = 1;
            this.gbxOutput3.Style.CornerDiameter = 4;
            this.gbxOutput3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxOutput3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxOutput3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxOutput3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxOutput3.TabIndex = 1;
            this.gbxOutput3.Tag = "TXT=D03_0;";
            this.gbxOutput3.Text = "D03";
            // 
            // gbxOutput2
            // 
            this.gbxOutput2.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxOutput2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxOutput2.Controls.Add(this.rbtnD02Off);
            this.gbxOutput2.Controls.Add(this.rbtnD02On);
            this.gbxOutput2.DrawTitleBox = false;
            this.gbxOutput2.Location = new System.Drawing.Point(141, 1);
            this.gbxOutput2.Name = "gbxOutput2";
            this.gbxOutput2.Size = new System.Drawing.Size(56, 81);
            this.gbxOutput2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxOutput2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxOutput2.Style.BackColorGradientAngle = 90;
            this.gbxOutput2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput2.Style.BorderBottomWidth = 1;
            this.gbxOutput2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxOutput2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput2.Style.BorderLeftWidth = 1;
            this.gbxOutput2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput2.Style.BorderRightWidth = 1;
            this.gbxOutput2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput2.Style.BorderTopWidth = 1;
            this.gbxOutput2.Style.CornerDiameter = 4;
            this.gbxOutput2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxOutput2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxOutput2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxOutput2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxOutput2.TabIndex = 1;
            this.gbxOutput2.Tag = "TXT=D02_0;";
            this.gbxOutput2.Text = "D02";
            // 
            // gbxOutput1
            // 
            this.gbxOutput1.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxOutput1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxOutput1.Controls.Add(this.rbtnD01Off);
            this.gbxOutput1.Controls.Add(this.rbtnD01On);
            this.gbxOutput1.DrawTitleBox = false;
            this.gbxOutput1.Location = new System.Drawing.Point(74, 1);
            this.gbxOutput1.Name = "gbxOutput1";
            this.gbxOutput1.Size = new System.Drawing.Size(56, 81);
            this.gbxOutput1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxOutput1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxOutput1.Style.BackColorGradientAngle = 90;
            this.gbxOutput1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput1.Style.BorderBottomWidth = 1;
            this.gbxOutput1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxOutput1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput1.Style.BorderLeftWidth = 1;
            this.gbxOutput1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput1.Style.BorderRightWidth = 1;
            this.gbxOutput1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput1.Style.BorderTopWidth = 1;
            this.gbxOutput1.Style.CornerDiameter = 4;
            this.gbxOutput1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxOutput1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxOutput1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxOutput1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxOutput1.TabIndex = 1;
            this.gbxOutput1.Tag = "TXT=D01_0;";
            this.gbxOutput1.Text = "D01";
            // 
            // gbxOutput0
            // 
            this.gbxOutput0.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxOutput0.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxOutput0.Controls.Add(this.rbtnD00Off);
            this.gbxOutput0.Controls.Add(this.rbtnD00On);
            this.gbxOutput0.DrawTitleBox = false;
            this.gbxOutput0.Location = new System.Drawing.Point(7, 1);
            this.gbxOutput0.Name = "gbxOutput0";
            this.gbxOutput0.Size = new System.Drawing.Size(56, 81);
            this.gbxOutput0.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxOutput0.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxOutput0.Style.BackColorGradientAngle = 90;
            this.gbxOutput0.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput0.Style.BorderBottomWidth = 1;
            this.gbxOutput0.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxOutput0.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput0.Style.BorderLeftWidth = 1;
            this.gbxOutput0.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput0.Style.BorderRightWidth = 1;
            this.gbxOutput0.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxOutput0.Style.BorderTopWidth = 1;
            this.gbxOutput0.Style.CornerDiameter = 4;
            this.gbxOutput0.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxOutput0.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxOutput0.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxOutput0.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxOutput0.TabIndex = 1;
            this.gbxOutput0.Tag = "TXT=D00_0;";
            this.gbxOutput0.Text = "D00";
            // 
            // gbxParameter
            // 
            this.gbxParameter.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxParameter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxParameter.Controls.Add(this.gbxP3);
            this.gbxParameter.Controls.Add(this.gbxP2);
            this.gbxParameter.Controls.Add(this.gbxP1);
            this.gbxParameter.Controls.Add(this.gbxP0);
            this.gbxParameter.DrawTitleBox = false;
            this.gbxParameter.Location = new System.Drawing.Point(10, 124);
            this.gbxParameter.Name = "gbxParameter";
            this.gbxParameter.Size = new System.Drawing.Size(278, 108);
            this.gbxParameter.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxParameter.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxParameter.Style.BackColorGradientAngle = 90;
            this.gbxParameter.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxParameter.Style.BorderBottomWidth = 1;
            this.gbxParameter.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxParameter.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxParameter.Style.BorderLeftWidth = 1;
            this.gbxParameter.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxParameter.Style.BorderRightWidth = 1;
            this.gbxParameter.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxParameter.Style.BorderTopWidth = 1;
            this.gbxParameter.Style.CornerDiameter = 4;
            this.gbxParameter.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxParameter.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxParameter.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxParameter.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxParameter.TabIndex = 27;
            this.gbxParameter.Tag = "TXT=PARAMETERS_0;";
            this.gbxParameter.Text = "Parameters (PI)";
            // 
            // gbxP3
            // 
            this.gbxP3.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxP3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxP3.Controls.Add(this.rbtnP3Off);
            this.gbxP3.Controls.Add(this.rbtnP3On);
            this.gbxP3.DrawTitleBox = false;
            this.gbxP3.Location = new System.Drawing.Point(208, 1);
            this.gbxP3.Name = "gbxP3";
            this.gbxP3.Size = new System.Drawing.Size(56, 81);
            this.gbxP3.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxP3.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxP3.Style.BackColorGradientAngle = 90;
            this.gbxP3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP3.Style.BorderBottomWidth = 1;
            this.gbxP3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxP3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP3.Style.BorderLeftWidth = 1;
            this.gbxP3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP3.Style.BorderRightWidth = 1;
            this.gbxP3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP3.Style.BorderTopWidth = 1;
            this.gbxP3.Style.CornerDiameter = 4;
            this.gbxP3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxP3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxP3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxP3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxP3.TabIndex = 1;
            this.gbxP3.Tag = "TXT=P3_0;";
            this.gbxP3.Text = "P3";
            // 
            // gbxP2
            // 
            this.gbxP2.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxP2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxP2.Controls.Add(this.rbtnP2Off);
            this.gbxP2.Controls.Add(this.rbtnP2On);
            this.gbxP2.DrawTitleBox = false;
            this.gbxP2.Location = new System.Drawing.Point(141, 1);
            this.gbxP2.Name = "gbxP2";
            this.gbxP2.Size = new System.Drawing.Size(56, 81);
            this.gbxP2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxP2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxP2.Style.BackColorGradientAngle = 90;
            this.gbxP2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP2.Style.BorderBottomWidth = 1;
            this.gbxP2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxP2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP2.Style.BorderLeftWidth = 1;
            this.gbxP2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP2.Style.BorderRightWidth = 1;
            this.gbxP2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP2.Style.BorderTopWidth = 1;
            this.gbxP2.Style.CornerDiameter = 4;
            this.gbxP2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxP2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxP2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxP2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxP2.TabIndex = 1;
            this.gbxP2.Tag = "TXT=P2_0;";
            this.gbxP2.Text = "P2";
            // 
            // gbxP1
            // 
            this.gbxP1.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxP1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxP1.Controls.Add(this.rbtnP1Off);
            this.gbxP1.Controls.Add(this.rbtnP1On);
            this.gbxP1.DrawTitleBox = false;
            this.gbxP1.Location = new System.Drawing.Point(74, 1);
            this.gbxP1.Name = "gbxP1";
            this.gbxP1.Size = new System.Drawing.Size(56, 81);
            this.gbxP1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxP1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxP1.Style.BackColorGradientAngle = 90;
            this.gbxP1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP1.Style.BorderBottomWidth = 1;
            this.gbxP1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxP1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP1.Style.BorderLeftWidth = 1;
            this.gbxP1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP1.Style.BorderRightWidth = 1;
            this.gbxP1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP1.Style.BorderTopWidth = 1;
            this.gbxP1.Style.CornerDiameter = 4;
            this.gbxP1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxP1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxP1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxP1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxP1.TabIndex = 1;
            this.gbxP1.Tag = "TXT=P1_0;";
            this.gbxP1.Text = "P1";
            // 
            // gbxP0
            // 
            this.gbxP0.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxP0.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxP0.Controls.Add(this.rbtnP0Off);
            this.gbxP0.Controls.Add(this.rbtnP0On);
            this.gbxP0.DrawTitleBox = false;
            this.gbxP0.Location = new System.Drawing.Point(7, 1);
            this.gbxP0.Name = "gbxP0";
            this.gbxP0.Size = new System.Drawing.Size(56, 81);
            this.gbxP0.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxP0.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxP0.Style.BackColorGradientAngle = 90;
            this.gbxP0.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP0.Style.BorderBottomWidth = 1;
            this.gbxP0.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxP0.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP0.Style.BorderLeftWidth = 1;
            this.gbxP0.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP0.Style.BorderRightWidth = 1;
            this.gbxP0.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxP0.Style.BorderTopWidth = 1;
            this.gbxP0.Style.CornerDiameter = 4;
            this.gbxP0.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxP0.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxP0.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxP0.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxP0.TabIndex = 1;
            this.gbxP0.Tag = "TXT=P0_0;";
            this.gbxP0.Text = "P0";
            // 
            // ASISlaveStatusDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(300, 269);
            this.Controls.Add(this.gbxParameter);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnStore);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ASISlaveStatusDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=SLAVE_STATUS_0;";
            this.Text = "Slave Status ";
            this.groupBox1.ResumeLayout(false);
            this.gbxOutput3.ResumeLayout(false);
            this.gbxOutput3.PerformLayout();
            this.gbxOutput2.ResumeLayout(false);
            this.gbxOutput2.PerformLayout();
            this.gbxOutput1.ResumeLayout(false);
            this.gbxOutput1.PerformLayout();
            this.gbxOutput0.ResumeLayout(false);
            this.gbxOutput0.PerformLayout();
            this.gbxParameter.ResumeLayout(false);
            this.gbxP3.ResumeLayout(false);
            this.gbxP3.PerformLayout();
            this.gbxP2.ResumeLayout(false);
            this.gbxP2.PerformLayout();
            this.gbxP1.ResumeLayout(false);
            this.gbxP1.PerformLayout();
            this.gbxP0.ResumeLayout(false);
            this.gbxP0.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
