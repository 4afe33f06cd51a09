/*
 * Shows and edits the PLC communication settings for the serial, Ethernet and USB paths on one
 * form, with one tab per path. The constructor builds the controls, translates them, fills the
 * serial option lists with localized text and shows or hides sections according to what the
 * current PLC type supports. Three side buttons select a tab by its index and keep exactly one
 * button checked. Automatic detection temporarily overwrites the shared GlobalObjects.CommSettings
 * serial settings, runs a modal detection dialog and reloads the serial controls from those
 * globals. It then writes the saved connection type and serial fields back.
 */
#region namespace
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.PLCCommunication;
#endregion

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Represents Communication Settings Dialog
    /// </summary>
    public partial class CommunicationSettingsDialog : Form
    {
        #region private data members
        /// <summary>
        /// Paired minimum and maximum limits for the numeric inputs. Only the Ethernet and USB
        /// timeout minimums (3000 and 5000) are applied in the constructor shown here.
        /// </summary>
        private const int minSerialTimeOut          = 100;
        private const int maxSerialTimeOut          = 32767;
        private const int minDeviceNumber           = 0;
        private const int maxDeviceNumber           = 247;
        private const int minEthernetPortNumber     = 0;
        private const int maxEthernetPortNumber     = 65535;
        private const int minPacketDataSize         = 1;
        private const int maxPacketDataSize         = 64;
        private const int minTimeDelayBetweenPackets= 0;
        private const int maxTimeDelayBetweenPackets= 3000;
        private const int minEthernetTimeOut        = 3000;
        private const int maxEthernetTimeOut        = 30000;
        private const int minUSBTimeOut             = 5000;
        private const int maxUSBTimeOut             = 32767;
        private const int minRetry                  = 1;
        private const int maxRetry                  = 3;
        private bool flagEnterKeyPressed            = false;
        /// <summary>
        /// Number prefixes that carry their own trailing space, so One + bitMultilingual gives text
        /// such as "1 bit" without a separator being added.
        /// </summary>
        private const string One                = "1 ";
        private const string Two                = "2 ";
        private const string Seven              = "7 ";
        private const string Eight              = "8 ";

        // multilingual
        private string bitsMultilingual = null;
        /// <summary>
        /// Localized words filled in by the constructor from the XML resource manager. They are
        /// used only to build the visible item text of the data bits, parity and stop bits combo
        /// boxes.
        /// </summary>
        private string bitMultilingual = null;
        private string parityEvenMultilingual = null;
        private string parityOddMultilingual = null;
        private string parityNoneMultilingual = null;
        #endregion

        #region helper objects
        private Utility utility = new Utility();
        #endregion

        //Field to store packet size properties for serial communication
        private int priviousPacketSizeSerial;
        /// <summary>
        /// The serial and USB snapshot fields have no initializer, so they hold 0 until something
        /// assigns them.
        /// </summary>
        private int priviousPacketSizeSerialPassthru;
        private int priviousPacketDelaySerial;
        private int priviousPacketDelaySerialPassthru;

        //Field to store packet size properties for ethernet communication
        private int priviousPacketSizeEthernet = GlobalObjects.CommSettings.EthernetComm.PacketSize;
        /// <summary>
        /// The Ethernet snapshots are filled by field initializers, which run before the
        /// constructor body. They therefore hold the packet size and packet delay values, plain and
        /// pass-through, that were in the global Ethernet settings when the dialog was created.
        /// </summary>
        private int priviousPacketSizeEthernetPassthru = GlobalObjects.CommSettings.EthernetComm.PacketSizePassthru;
        private int priviousPacketDelayEthernet = GlobalObjects.CommSettings.EthernetComm.PacketDelay;
        private int priviousPacketDelayEthernetPassthru = GlobalObjects.CommSettings.EthernetComm.PacketDelayPassthru;

        //Field to store packet size properties for USB communication
        private int priviousPacketSizeUSB;
        private int priviousPacketSizeUSBPassthru;
        private int priviousPacketDelayUSB;
        private int priviousPacketDelayUSBPassthru;

        #region controls
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ItemPanel chartTypes;
        private DevComponents.DotNetBar.ButtonItem btnSerial;
        private DevComponents.DotNetBar.ButtonItem btnEthernet;
        private DevComponents.DotNetBar.TabControl tabControlMain;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelEthernet;
        private DevComponents.DotNetBar.ItemPanel itemPanel2;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSerialPort;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbBaudRate;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.Editors.ComboItem comboItem17;
        private DevComponents.Editors.ComboItem comboItem18;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.Editors.ComboItem comboItem21;
        private DevComponents.Editors.ComboItem comboItem22;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataBits;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbParity;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbStopBits;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.Editors.IntegerInput nudSerialTimeout;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.ButtonX btnAutomaticDetection;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem7;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem8;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem17;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem20;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem22;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem29;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.ItemContainer itemContainerSerialRetry;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItmSerialRetry1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItmSerialRetry2;
        private DevComponents.DotNetBar.LabelX lblSerialRetry;
        private DevComponents.Editors.IntegerInput nudSerialRetry;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem21;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem25;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem26;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem33;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem34;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ItemContainer itemContainer18;
        private DevComponents.DotNetBar.LabelItem lblCommunicationOptionsSerial;
        private DevComponents.DotNetBar.LabelItem lblAdvancedSettings;
        private DevComponents.DotNetBar.LabelItem lblSerialMonitorSettings;
        private DevComponents.DotNetBar.ItemContainer containerSerialMonitorSettings;
        private DevComponents.Editors.IntegerInput nudSerialDelayBetweenCommunication;
        private DevComponents.DotNetBar.LabelItem lblUSBMonitorSettings;
        private DevComponents.DotNetBar.ItemContainer containerUSBMonitorSettings;
        private DevComponents.DotNetBar.LabelItem lblUSBDelayBetweenCommunication;
        private DevComponents.DotNetBar.LabelItem lblUSBDelayBetweenCommunicationUnit;
        private DevComponents.DotNetBar.ControlContainerItem containerUSBDelayBetweenCommunication;
        private DevComponents.Editors.IntegerInput nudUSBDelayBetweenCommunication;
        private DevComponents.DotNetBar.LabelItem lblEtherMonitorSettings;
        private DevComponents.DotNetBar.ItemContainer containerEtherMonitorSettings;
        private DevComponents.DotNetBar.LabelItem lblEtherDelayBetweenCommunication;
        private DevComponents.DotNetBar.LabelItem lblEtherDelayBetweenCommunicationUnit;
        private DevComponents.DotNetBar.ControlContainerItem containerEtherDelayBetweenCommunication;
        private DevComponents.Editors.IntegerInput nudEtherDelayBetweenCommunication;
        private DevComponents.DotNetBar.CheckBoxItem chkUseHG2GPathThroughSerial;
        private DevComponents.DotNetBar.TabItem tabSerial;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelSerial;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.Editors.IntegerInput nudEthernetPortNumber;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.Editors.IntegerInput nudEthernetTimeOut;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX lblEthernetRetry;
        private DevComponents.Editors.IntegerInput nudEthernetRetry;
        private DevComponents.DotNetBar.LabelX labelPacketSize;
        private DevComponents.Editors.IntegerInput nudPacketSize;
        private DevComponents.DotNetBar.LabelX labelPacketSizeUnit;
        private DevComponents.DotNetBar.LabelX labelPacketInterval;
        private DevComponents.Editors.IntegerInput nudPacketDelay;
        private DevComponents.DotNetBar.LabelX labelPacketIntervalUnit;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem19;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem12;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem5;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem23;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem24;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem36;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem37;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem38;
        private DevComponents.DotNetBar.ItemContainer itemContainerEthernetRetry;
        private DevComponents.DotNetBar.ControlContainerItem itemContainerEthernetRetry1;
        private DevComponents.DotNetBar.ControlContainerItem itemContainerEthernetRetry2;
        private DevComponents.DotNetBar.LabelItem lblEthernetAdvancedSettings;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.CheckBoxItem chkEnableTCPPacket;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem9;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem13;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem14;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem15;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem16;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem18;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.ButtonX btnDefault;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtIPAddress;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem6;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.LabelItem lblDeviceNumber;
        /// <summary>
        /// Read directly by automatic detection. Checked selects OneToOne for the detection run,
        /// and unchecked selects OneToN.
        /// </summary>
        private DevComponents.DotNetBar.CheckBoxItem radioOneToOne;
        private DevComponents.DotNetBar.CheckBoxItem radioOneToN;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.LabelItem lblCommunicationOptions;
        private DevComponents.DotNetBar.CheckBoxItem chkUseHG2GPathThroughEthernet;
        private DevComponents.Editors.IntegerInput nudTimeDelayBetweenPackets;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.ItemContainer itemContainer17;
        private DevComponents.DotNetBar.ItemContainer itemContainer20;
        private DevComponents.DotNetBar.LabelItem lblTimeDelayBetweenPackets;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem27;
        private DevComponents.Editors.IntegerInput nudMaxDataSize;
        private DevComponents.DotNetBar.LabelItem lblMaxDataSize;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem11;
        /// <summary>
        /// Automatic detection copies this value into the global serial device number for the
        /// duration of the detection run.
        /// </summary>
        private DevComponents.Editors.IntegerInput nudDeviceNumber;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem28;
        private DevComponents.DotNetBar.LabelItem lblMaxDataSizeUnit;
        private DevComponents.DotNetBar.LabelItem lblTimeDelayUnit;
        private DevComponents.DotNetBar.LabelItem lblPLCNetworkSetting;
        private DevComponents.DotNetBar.ItemContainer itemContainer21;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
        private DevComponents.DotNetBar.CheckBoxItem rdbEthernetOneToOne;
        private DevComponents.DotNetBar.ItemContainer itemContainer23;
        private DevComponents.Editors.IntegerInput nudEthernetDeviceNumber;
        private DevComponents.DotNetBar.CheckBoxItem rdbEthernetOneToN;
        private DevComponents.DotNetBar.LabelItem lblEthernetNetworkNo;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem10;
        private DevComponents.DotNetBar.ButtonItem btnUSB;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelUSB;
        private DevComponents.DotNetBar.TabItem tabUSB;
        private DevComponents.DotNetBar.ItemPanel itemPanelUSB;
        private DevComponents.DotNetBar.LabelItem lblUSBPortSetting;
        private DevComponents.DotNetBar.ItemContainer containerUSBTimeout;
        private DevComponents.DotNetBar.LabelX lblUSBTimeout;
        private DevComponents.Editors.IntegerInput nudUSBTimeOut;
        private DevComponents.DotNetBar.LabelX lblUSBRetry;
        private DevComponents.Editors.IntegerInput nudUSBRetry;
        private DevComponents.DotNetBar.LabelX lblUSBTimeoutUnit;
        private DevComponents.DotNetBar.ItemContainer containerUSBRetry;
        private DevComponents.DotNetBar.LabelItem lblUSBNetworkSetting;
        private DevComponents.DotNetBar.ItemContainer containerUSBNetworkSetting;
        private DevComponents.DotNetBar.ItemContainer containerUSB1to1;
        private DevComponents.DotNetBar.CheckBoxItem rdbUSBOneToOne;
        private DevComponents.DotNetBar.ItemContainer containerUSB1toN;
        private DevComponents.DotNetBar.CheckBoxItem rdbUSBOneToN;
        private DevComponents.DotNetBar.LabelItem lblUSBNetworkNo;
        private DevComponents.Editors.IntegerInput nudUSBDeviceNumber;
        private DevComponents.DotNetBar.LabelItem lblUSBAdvancedSettings;
        private DevComponents.DotNetBar.ItemContainer containerUSBPacketSize;
        private DevComponents.DotNetBar.LabelX lblUSBPacketDataSize;
        private DevComponents.Editors.IntegerInput nudUSBPacketSize;
        private DevComponents.DotNetBar.LabelX lblUSBPacketDataSizeUnit;
        private DevComponents.DotNetBar.ItemContainer containerUSBPacketDelay;
        private DevComponents.DotNetBar.LabelX lblUSBPacketDelay;
        private DevComponents.Editors.IntegerInput nudUSBPacketDelay;
        private DevComponents.DotNetBar.LabelX lblUSBPacketDelayUnit;
        private DevComponents.DotNetBar.LabelItem lblUSBComOptions;
        private DevComponents.DotNetBar.CheckBoxItem chkUseHG2GPathThroughUSB;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem41;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem42;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem43;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerUSBRetry1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerUSBRetry2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem44;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem45;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem46;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem47;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem48;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem49;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem50;
        private DevComponents.DotNetBar.CheckBoxItem chkUseMaintenanceCommunicationOverModbusTCP;
        private DevComponents.DotNetBar.LabelItem lblTimeDelayBetweenCommunication;
        private DevComponents.DotNetBar.ControlContainerItem containerTimeDelayBetweenCommunication;
        private DevComponents.DotNetBar.LabelItem lblTimeDelayBetweenCommunicationUnit;
        private DevComponents.DotNetBar.CheckBoxItem chkUseBluetoothSerial;
        private DevComponents.DotNetBar.LabelItem lblNetworkAdapterSetting;
        private DevComponents.DotNetBar.LabelX labelNetworkAdapter;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbNetworkAdapter;
        private DevComponents.DotNetBar.ItemContainer itemContainerNetworkAdapter;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem30;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem31;
        #endregion

        #region Constructors
        /// <summary>
        /// constructor
        /// </summary>
        public CommunicationSettingsDialog()
        {
            // This call must come first, because it creates every control that the rest of the
            // constructor reads or changes.
            InitializeComponent();

            //To assign different timeout values for ethernet and USB communication, we create separate NumericUpDown fields for each communication path.
            //Their minimum and maximum values are to be specified per connection separately
            nudEthernetTimeOut.MinValue = minEthernetTimeOut;
            // Only the minimums are set here: 3000 for the Ethernet timeout and 5000 for the USB
            // timeout. Whatever maximum the controls already carry is left unchanged.
            nudUSBTimeOut.MinValue = minUSBTimeOut;

            //Instantiate XMLResource manager
            MultiLanguage multiLanguage = MultiLanguage.Default;
            //Perform multilingual translation of forms
            multiLanguage.UpdateStrings(this);
            //Retrieve values for the various strings to stored in class level variables.
            XMLResourceManager XmlResourceManager = XMLResourceManager.Default;
            // These lookups must finish before the combo boxes below are filled, because the item
            // text is built from these strings.
            bitsMultilingual = XmlResourceManager.GetMLString("IDS_BITS_LOWER", "bits");
            bitMultilingual = XmlResourceManager.GetMLString("BIT_0", "bit");
            parityNoneMultilingual = XmlResourceManager.GetMLString("NONE_0", "None");
            parityEvenMultilingual = XmlResourceManager.GetMLString("IDS_EVEN", "Even");
            parityOddMultilingual = XmlResourceManager.GetMLString("IDS_ODD", "Odd");

            #region Populate Data Bits Combo Box
            //Populate combobox for data bits.
            cmbDataBits.Items.Add(7 + " " + bitsMultilingual);
            // The item order fixes the index meaning: index 0 is 7 data bits and index 1 is 8 data
            // bits, shown for example as "8 bits".
            cmbDataBits.Items.Add(8 + " " + bitsMultilingual);
            #endregion

            #region Populate Parity Combo Box
            //Populate combobox for parity
            cmbParity.Items.Add(parityNoneMultilingual);
            // The item order is index 0 None, index 1 Odd, index 2 Even. This matches the numeric
            // values of System.IO.Ports.Parity, so code that maps these indexes to values depends
            // on this order.
            cmbParity.Items.Add(parityOddMultilingual);
            cmbParity.Items.Add(parityEvenMultilingual);
            #endregion

            #region Populate Stop Bits Combo Box
            //populate combobox for stop bits.
            cmbStopBits.Items.Add(One + bitMultilingual);
            // The singular word is used for one stop bit and the plural for two, giving "1 bit"
            // and "2 bits".
            cmbStopBits.Items.Add(Two + bitsMultilingual);
            #endregion

            #region Set Visibility of Buttons
            //Visibility of Button depends on PLCType.
            btnSerial.Visible = PLCTypeDependentFunctionality.Instance.SupportsSerialForCommunicationSetting();

            // The Ethernet button has no visibility check here, so it stays as the designer left
            // it for every PLC type.
            btnUSB.Visible = PLCTypeDependentFunctionality.Instance.SupportsUSBForCommunicationSetting();

            // For an LT30, the serial network section and the USB network setting, advanced packet
            // settings and communication options are all hidden. The USB timeout and retry
            // settings stay visible.
            if(GlobalFunctions.PLCType.Equals(EnumPLCTypes.LT30))
            {
                lblPLCNetworkSetting.Visible = false;
                itemContainer21.Visible = false;
                lblUSBNetworkSetting.Visible = false;
                containerUSBNetworkSetting.Visible = false;
                lblUSBAdvancedSettings.Visible = false;
                containerUSBPacketSize.Visible = false;
                containerUSBPacketDelay.Visible = false;
                lblUSBComOptions.Visible = false;
                chkUseHG2GPathThroughUSB.Visible = false;
            }

            // Bluetooth serial is only offered for FC6A
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // Hidden for every PLC type that IsFC6A does not accept.
                chkUseBluetoothSerial.Visible = false;
            }
            #endregion

            #region Visibility control of Download Settings for Ethernet Communication
            // The same capability query drives the advanced settings label and all three of its
            // containers, so they appear or disappear together.
            lblEthernetAdvancedSettings.Visible = PLCTypeDependentFunctionality.Instance.SupportsDownloadSettingsForEthernetCommunicationSetting();
            itemContainer10.Visible = PLCTypeDependentFunctionality.Instance.SupportsDownloadSettingsForEthernetCommunicationSetting();
            itemContainer19.Visible = PLCTypeDependentFunctionality.Instance.SupportsDownloadSettingsForEthernetCommunicationSetting();
            itemContainer3.Visible = PLCTypeDependentFunctionality.Instance.SupportsDownloadSettingsForEthernetCommunicationSetting();
            #endregion

            #region Visibility control for communication options
            // When the PLC does not support communication options, the label and both checkboxes
            // are hidden. Otherwise the label keeps its designer visibility, and each checkbox
            // follows its own query.
            if(!PLCTypeDependentFunctionality.Instance.SupportsCommunicationOptionsForEthernetCommunicationSetting())
            {
                lblCommunicationOptions.Visible = false;
                chkUseHG2GPathThroughEthernet.Visible = false;
                chkUseMaintenanceCommunicationOverModbusTCP.Visible = false;
            }
            else
            {
                // Only Item1 of the returned tuple is used here, and it sets the visibility of the
                // pass-through checkbox.
                chkUseHG2GPathThroughEthernet.Visible = PLCTypeDependentFunctionality.Instance.UsePassThroughForEthernetCommunicationSettingVisibleAndDefault().Item1;
                chkUseMaintenanceCommunicationOverModbusTCP.Visible = PLCTypeDependentFunctionality.Instance.SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting();
            }
            #endregion

            #region Visibility control of Network Adapter Setting
            // The label and the container share one query, so the network adapter section is shown
            // or hidden as a unit.
            lblNetworkAdapterSetting.Visible = PLCTypeDependentFunctionality.Instance.SupportsNetworkAdapterSettingForEthernetCommunicationSetting();
            itemContainerNetworkAdapter.Visible = PLCTypeDependentFunctionality.Instance.SupportsNetworkAdapterSettingForEthernetCommunicationSetting();
            #endregion

            #region Visibility control of Ethernet Port Number
            // itemContainer12 holds the Ethernet port number input, so this hides or shows that
            // row.
            itemContainer12.Visible = PLCTypeDependentFunctionality.Instance.SupportsEthernetPortNumber();
            #endregion

            // This runs last and is called whether or not the network adapter section was made
            // visible above.
            SetNetworkAdapterItems();
        }
        #endregion

        #region private events
        /// <summary>
        /// Set Serial tab visible and Ethernet tab and Usb tab invisible when
        /// Serial button is clicked.
        /// </summary>
        /// <param name="sender">calling object.</param>
        /// <param name="e">Empty e.</param>
        private void btnSerial_Click(object sender, EventArgs e)
        {
            // Each of the three tab buttons checks itself and unchecks the other two, so exactly
            // one stays checked.
            btnSerial.Checked = true;
            btnEthernet.Checked = false;
            btnUSB.Checked = false;
            // Index 0 must be the serial tab in tabControlMain. The Ethernet and USB handlers use
            // 1 and 2 in the same way, so reordering the tabs would break this mapping.
            tabControlMain.SelectedTabIndex = 0;
            // Focus moves to the OK button after every tab switch.
            btnOK.Focus();
        }
        /// <summary>
        /// Set Ethernet tab visible and Serial tab and Usb tab invisible when
        /// Ethernet button is clicked.
        /// </summary>
        /// <param name="sender">calling object.</param>
        /// <param name="e">Empty e.</param>
        private void btnEthernet_Click(object sender, EventArgs e)
        {
            btnSerial.Checked = false;
            btnEthernet.Checked = true;
            btnUSB.Checked = false;
            // Index 1 selects the Ethernet tab page.
            tabControlMain.SelectedTabIndex = 1;
            btnOK.Focus();
        }

        /// <summary>
        /// Set Usb tab visible and Ethernet tab and Serial tab invisible when
        /// Usb button is clicked.
        /// </summary>
        /// <param name="sender">calling object.</param>
        /// <param name="e">Empty e.</param>
        private void btnUSB_Click(object sender, EventArgs e)
        {
            btnSerial.Checked = false;
            btnEthernet.Checked = false;
            btnUSB.Checked = true;
            // Index 2 selects the USB tab page.
            tabControlMain.SelectedTabIndex = 2;
            btnOK.Focus();
        }
        /// <summary>
        /// When btnAutomaticDetection is clicked, multiple connections are tried with PLC.
        /// </summary>
        /// <param name="sender">calling object.</param>
        /// <param name="e">Empty e.</param>
        private void btnAutomaticDetection_Click(object sender, EventArgs e)
        {
            // Every global that this method overwrites is saved in a local variable first. The
            // connection type saved here is the last value written back.
            CommunicationSettings.ConnectionType connectionType = GlobalObjects.CommSettings.SelectedConnectionType;

            //backup current connection parameters
            bool usbUsedBackup = GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed;

            //Force for first attempt
            GlobalObjects.CommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Serial;
            // Detection always runs over a plain serial link, with USB CDC and pass-through both
            // switched off, whatever the saved settings were.
            GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = false;
            bool passThroughBackup = GlobalObjects.CommSettings.SerialComm.IsPassthrough;
            GlobalObjects.CommSettings.SerialComm.IsPassthrough = false;
            CommunicationSettings.NetWork oldNetwork = GlobalObjects.CommSettings.SerialComm.NetworkSelected;
            // The network mode and device number come from the dialog's current controls, not from
            // the saved globals, so unsaved edits take part in detection. For example, with
            // One-to-N checked and a device number of 5, detection runs as OneToN with device 5.
            GlobalObjects.CommSettings.SerialComm.NetworkSelected = radioOneToOne.Checked ?
                                                                         CommunicationSettings.NetWork.OneToOne
                                                                         : CommunicationSettings.NetWork.OneToN;
            int oldDeviceNumber = GlobalObjects.CommSettings.SerialComm.DeviceNumber;
            GlobalObjects.CommSettings.SerialComm.DeviceNumber = nudDeviceNumber.Value;

            //Start the Detection
            CommunicationAutoDetection autocDetection = new CommunicationAutoDetection();
            // ShowDialog is modal, so the lines after it run only after the detection dialog has
            // closed.
            autocDetection.ShowDialog();

            //Always reload from GlobalObjectss to avoid not modfied fields in dialog
            LoadSerialCommunicationData();

            // A success message is shown only when detection succeeded. On failure this method
            // shows nothing and goes on to restore the globals.
            if (autocDetection.IsAutodetectionSuccessfull)
            {
                XMLResourceManager mlResourceManager = XMLResourceManager.Default;
                string message = string.Empty;
                message = mlResourceManager.GetMLString("IDS_PLC_AutoCommunication_Succeed_Message",
                                                        "Automatic detection for communication settings " +
                                                        "was completed successfully.");

                string caption = mlResourceManager.GetMLString("IDS_COMPLETED", "Completed.");
                // The serial controls were reloaded before this message is shown. That reload ran
                // while the forced values for network, device number, pass-through and USB were
                // still in the globals.
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //Done/refresh to show the UI correctly
            this.Update();

            //Restore backup globals
            GlobalObjects.CommSettings.SerialComm.NetworkSelected = oldNetwork;
            // Only the five saved fields are written back: network, device number, pass-through,
            // USB CDC use and connection type. Any other serial field that changed during
            // detection keeps its new value in GlobalObjects.
            GlobalObjects.CommSettings.SerialComm.DeviceNumber = oldDeviceNumber;
            GlobalObjects.CommSettings.SerialComm.IsPassthrough = passThroughBackup;
            GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = usbUsedBackup;
            GlobalObjects.CommSettings.SelectedConnectionType = connectionType;
        }
        #endregion
    }
}
