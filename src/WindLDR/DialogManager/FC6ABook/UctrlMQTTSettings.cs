/*
 * A check box that shows an FAS_FC6A_Book's EnableMQTT flag, plus an IMQTTTable reference carried
 * from SetData to GetData without being read or changed. Call SetData first. GetData then writes
 * the flag back, and it replaces the caller's table only if SetData stored a non-null one.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WLRNV4CommonDialog.MQTT.Interface;

namespace WindLDR.DialogManager.FC6ABook
{
    /// <summary>
    /// MQTT part of the Ethernet port 1 page: whether the controller's MQTT client is enabled.
    /// The project's MQTT table is handed through unchanged.
    /// </summary>
    public class UctrlMQTTSettings : UserControl
    {
        private CheckBoxX chkEnableMQTT;
        /// <summary>
        /// Set only by SetData and null until then. A null table passed to SetData also leaves it
        /// null.
        /// </summary>
        private IMQTTTable mqttTable;

        public UctrlMQTTSettings()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.chkEnableMQTT = new CheckBoxX();
            this.SuspendLayout();
            this.chkEnableMQTT.Location = new Point(8, 4);
            this.chkEnableMQTT.Name = "chkEnableMQTT";
            this.chkEnableMQTT.Size = new Size(300, 21);
            this.chkEnableMQTT.Tag = "TXT=MQTT_ENABLE_0;";
            this.chkEnableMQTT.Text = "Enable MQTT";
            this.Controls.Add(this.chkEnableMQTT);
            this.Name = "UctrlMQTTSettings";
            this.Size = new Size(737, 63);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The MQTT switch.
        /// </summary>
        public bool EnableMQTT
        {
            get { return this.chkEnableMQTT.Checked; }
            set { this.chkEnableMQTT.Checked = value; }
        }

        public void Initialize(ITagProvider tagManager, ILadder ladder)
        {
        }

        public bool SetData(FAS_FC6A_Book objFAS, IMQTTTable mqttTable)
        {
            this.mqttTable = mqttTable;
            this.EnableMQTT = objFAS.EnableMQTT;
            return true;
        }

        public bool GetData(FAS_FC6A_Book objFAS, ref IMQTTTable mqttTable)
        {
            objFAS.EnableMQTT = this.EnableMQTT;
            // While no table is stored, the caller's ref argument keeps the value it was passed in
            // with.
            if (this.mqttTable != null)
            {
                mqttTable = this.mqttTable;
            }
            return true;
        }
    }
}
