/*
 * A check box that mirrors bit 0 of an FAS_FC6A_Book's EnableEtherNetIP byte. SetData reads the
 * bit into the box, and GetData writes the box back into the bit.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager.FC6ABook
{
    /// <summary>
    /// EtherNet/IP part of the Ethernet port 2 page: bit 0 of the controller's EtherNet/IP byte
    /// enables it; the other bits are kept.
    /// </summary>
    public class UctrlEtherNetIPSetting : UserControl
    {
        private CheckBoxX chkEnableEtherNetIP;

        public UctrlEtherNetIPSetting()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.chkEnableEtherNetIP = new CheckBoxX();
            this.SuspendLayout();
            this.chkEnableEtherNetIP.Location = new Point(8, 4);
            this.chkEnableEtherNetIP.Name = "chkEnableEtherNetIP";
            this.chkEnableEtherNetIP.Size = new Size(300, 21);
            this.chkEnableEtherNetIP.Text = "Enable EtherNet/IP";
            this.Controls.Add(this.chkEnableEtherNetIP);
            this.Name = "UctrlEtherNetIPSetting";
            this.Size = new Size(752, 54);
            this.ResumeLayout(false);
        }

        public void Initialize(ITagProvider tagManager, ILadder ladder)
        {
        }

        public bool SetData(FAS_FC6A_Book objFAS, ILadder ladder)
        {
            // Only bit 0 is tested, so 0x01 and 0x03 both check the box and 0x02 clears it.
            this.chkEnableEtherNetIP.Checked = (objFAS.EnableEtherNetIP & 0x01) == 0x01;
            return true;
        }

        public bool GetData(FAS_FC6A_Book objFAS, ILadder ladder)
        {
            // This clears bit 0 and then ORs in the box state, keeping bits 1 to 7. For example,
            // 0x06 with the box checked becomes 0x07, and 0x07 unchecked becomes 0x06.
            objFAS.EnableEtherNetIP = (byte)((objFAS.EnableEtherNetIP & ~0x01) | (this.chkEnableEtherNetIP.Checked ? 0x01 : 0x00));
            return true;
        }
    }
}
