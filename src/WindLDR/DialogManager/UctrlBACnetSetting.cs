/*
 * Shows a BACnet/IP enable checkbox and a configure button in a DotNetBar item panel, and moves a
 * BACnet object table between the ladder program and a settings dialog. Initialize stores the tag
 * provider and ladder and registers both with the shared CommonDelegateBACnet instance. SetData
 * then loads the checkbox and clones the ladder's table into the bacnetIPDataTable field. The
 * configure button edits a clone of that field in BACnetIPSettingDialog, passing network addresses
 * read through GetFunctionData, and replaces the field only on OK. GetData writes the checkbox
 * back, clears unused device links in place through CheckInitialData, and assigns the field to the
 * ladder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WLRNV4CommonDialog.BACNet.DataClasses;
using WLRNV4CommonDialog.BACNet.Interface;
using WLRNV4CommonDialog.BACNet.Dialog;
using WLRNV4CommonDialog.BACNet.CommDelegate;
using CommonInterfaces;
using System.Xml.Serialization;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Function-area panel that turns BACnet/IP on or off and opens its configuration dialog. It
    /// keeps a working copy of the BACnet object table that reaches the ladder only through
    /// GetData.
    /// </summary>
    public class UctrlBACnetSetting:UserControl
    {
        /// <summary>
        /// Starts as a new TagProvider, so the field holds a provider even before Initialize runs.
        /// Initialize then replaces it with the caller's provider.
        /// </summary>
        private ITagProvider tagManager = new TagProvider();
        /// <summary>
        /// Set only in Initialize and read by SetData. GetData takes a parameter of the same name,
        /// which hides this field inside that method.
        /// </summary>
        private ILadder ladder;
        /// <summary>
        /// Working copy of the object table. SetData fills it with a clone,
        /// SetBACnetIPDataTableData with the caller's own instance, and OK in the dialog with a
        /// fresh clone. Until one of these runs it is null, so InitializeBACnetSetting, GetData and
        /// the configure button would throw NullReferenceException.
        /// </summary>
        private IBACnetIPDataTable bacnetIPDataTable;
        private IContainer components;
        /// <summary>
        /// Outer panel docked to fill the control. It stacks every item vertically and also holds
        /// the configure button as a child control.
        /// </summary>
        private ItemPanel tbpanelNetworkManagement;
        /// <summary>
        /// The owner returns the current function settings object. It must be an FAS_FC6A, because
        /// it is cast to that type when read.
        /// </summary>
        public delegate FAS_FC6A_Book GetFunctionObject();
        /// <summary>
        /// Raised only when the configure button is clicked. With several subscribers, the
        /// multicast call returns the result of the last handler.
        /// </summary>
        public event GetFunctionObject GetFunctionData;
        private ItemContainer itemContainer58;
        private LabelItem lblBACnetTabDescription;
        private LabelItem labelItem12;
        private LabelItem lblBACnetSettingsGroup;
        private ItemContainer itemContainer152;
        /// <summary>
        /// Protected, so derived classes can read or set it directly. The configure button's
        /// Enabled state is kept in step with it by SetData and the Click handler.
        /// </summary>
        protected CheckBoxItem chkEnableBACnet;
        private LabelItem labelItem58;
        private LabelItem labelItem62;
        private LabelItem labelItem1;
        /// <summary>
        /// A real control rather than an item. The panel lists it among its controls, and
        /// controlContainerItem1 places it in the checkbox row.
        /// </summary>
        private ButtonX btnBACnetsetting;
        /// <summary>
        /// Hosts btnBACnetsetting inside the item layout, so the button sits on the same row as the
        /// checkbox.
        /// </summary>
        private ControlContainerItem controlContainerItem1;

        public UctrlBACnetSetting()
        {
            // Builds only the controls. Initialize and then SetData must follow before the data
            // methods can work.
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Registers the tag provider and ladder with the shared CommonDelegateBACnet instance. The
        /// program must implement ILadder or the cast throws.
        /// </summary>
        public void Initialize(ITagProvider tagManagerProvider, global::CommonInterfaces.IProgramEditor program)
        {
            tagManager = tagManagerProvider;
            ladder = (ILadder)program;
            CommonDelegateBACnet.Instance.InitializeBACNetTagAndLadder(tagManager, ladder);
        }

        /// <summary>
        /// Empties the working copy in place. A table must already have been set by SetData or
        /// SetBACnetIPDataTableData.
        /// </summary>
        public void InitializeBACnetSetting()
        {
            // Clears the instance in place. If GetData already handed this same instance to the
            // ladder, or if it came from SetBACnetIPDataTableData, the ladder's or the caller's
            // table is emptied too.
            bacnetIPDataTable.ClearAllBACnetIPDataTable();
        }
        
        /// <summary>
        /// Hides the inherited DesignMode. It is true only when running in the AppDomain named
        /// "DefaultDomain".
        /// </summary>
        private bool DesignMode
        {
            get
            {
                // Uses an exact, case-sensitive comparison with the application domain's friendly
                // name.
                return AppDomain.CurrentDomain.FriendlyName == "DefaultDomain";
            }
        }

        #region Method

        /// <summary>
        /// Hides the header container and the spacer below it, for hosts that show their own title.
        /// </summary>
        public void HideTitle()
        {
            this.itemContainer58.Visible = false;
            this.labelItem12.Visible = false;
        }

        public void BorderOff()
        {
            
        }

        /// <summary>
        /// Loads the checkbox and a clone of the ladder's table. The button follows the checkbox,
        /// so the dialog can only be opened while BACnet is enabled.
        /// </summary>
        public bool SetData(FAS_FC6A_Book objFAS, ILadder laader)
        {
            // Reads only EnableBACnet from the settings object. The network fields are read later,
            // on the button click, through GetFunctionData.
            this.chkEnableBACnet.Checked = objFAS.EnableBACnet;
            // Same rule as the Click handler: an unchecked box leaves the configure button
            // disabled.
            this.btnBACnetsetting.Enabled = this.chkEnableBACnet.Checked;
            // Reads the ladder stored by Initialize, not the parameter. Initialize must run before
            // this or the field is null.
            this.bacnetIPDataTable = this.ladder.BACnetIPDataTableData.Clone();
            // Always returns true; a failure shows up as an exception instead.
            return true;
        }
        /// <summary>
        /// Keeps the caller's instance without cloning. CheckInitialData and
        /// InitializeBACnetSetting therefore change the caller's object in place.
        /// </summary>
        public void SetBACnetIPDataTableData(IBACnetIPDataTable data) { bacnetIPDataTable = data; }
        /// <summary>
        /// Saves the checkbox to the settings object, removes unused device links, then hands the
        /// working copy to the ladder by reference. This happens whether or not BACnet is enabled.
        /// </summary>
        public bool GetData(FAS_FC6A_Book objFAS, ILadder ladder)
        {
            // Runs before the cleanup, so the flag is saved even if CheckInitialData throws on a
            // table that is not a BACnetIPDataTable.
            objFAS.EnableBACnet = this.chkEnableBACnet.Checked;
            // Must run before the assignment below so the ladder never receives links that are
            // turned off.
            CheckInitialData();
            // Later dialog edits replace the field with a new clone, so they do not change the
            // instance passed here.
            ladder.BACnetIPDataTableData = this.bacnetIPDataTable;
            // Always true, as with SetData.
            return true;
        }

        public bool GetchkEnableBACnetStatus()
        {
            // Reads the live checkbox, which can differ from the value GetData last saved.
            return this.chkEnableBACnet.Checked;
        }

        public IBACnetIPDataTable GetBACnetIPDataTableData()
        {
            // Returns the working copy itself, not a clone. Changes a caller makes flow into what
            // GetData hands to the ladder, until the next OK in the dialog replaces the field.
            return this.bacnetIPDataTable;

        }

        /// <summary>
        /// Until the last line, the button still shows the checkbox state from before this click.
        /// An enabled button means the box was checked.
        /// </summary>
        private void chkEnableBACnet_Click(object sender, EventArgs e)
        {
            // Only warns; nothing is removed here. The removal happens when the owning dialog
            // closes.
            if (this.btnBACnetsetting.Enabled == true)
            {
                // The message box has only an OK button and its result is ignored, so the user
                // cannot undo the uncheck from here.
                XMLResourceManager resourceManager = XMLResourceManager.Default;
                // Title text for the warning box.
                string msg = resourceManager.GetMLString("WARNING_0");
                MessageBox.Show(resourceManager.GetMLString("BACNET_CONFIRM_MESSAGE_0",
                    "When \"Enable BACnet/IP\" is unchecked and Function Area Settings dialog is closed, configured BACnet settings will be removed."), msg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            // Keeps the configure button in step with the checkbox.
            this.btnBACnetsetting.Enabled = this.chkEnableBACnet.Checked;
        }
        /// <summary>
        /// The dialog edits a clone, so Cancel leaves the working copy unchanged. Only OK replaces
        /// it.
        /// </summary>
        private void btnBACnetsetting_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click. It receives only what is copied in below.
            BACnetIPSettingDialog bacnetipsettingdialog = new BACnetIPSettingDialog();
            // The cast needs the concrete BACnetIPDataTable, the same as CheckInitialData.
            BACnetIPDataTable bipdtCopy = (BACnetIPDataTable)this.bacnetIPDataTable.Clone();
            // Passes three single sections first: base, device and network port. Then come nine
            // object lists: analog, binary and multi-state, each as input, output and value.
            bacnetipsettingdialog.BACnetIPBaseData = bipdtCopy.GetBacnetIPBaseData();
            bacnetipsettingdialog.BACnetIPDeviceData = bipdtCopy.GetBACnetIPDeviceData();
            bacnetipsettingdialog.BACnetIPIPNetworkPortData = bipdtCopy.GetBACnetIPNetworkPortData();
            bacnetipsettingdialog.BACnetIPAnalogInputDataList = bipdtCopy.GetBACnetIPAnalogInputDataList();
            bacnetipsettingdialog.BACnetIPAnalogOutputDataList = bipdtCopy.GetBACnetIPAnalogOutputDataList();
            bacnetipsettingdialog.BACnetIPAnalogValueDataList = bipdtCopy.GetBACnetIPAnalogValueDataList();
            bacnetipsettingdialog.BACnetIPBinaryInputDataList = bipdtCopy.GetBACnetIPBinaryInputDataList();
            bacnetipsettingdialog.BACnetIPBinaryOutputDataList = bipdtCopy.GetBACnetIPBinaryOutputDataList();
            bacnetipsettingdialog.BACnetIPBinaryValueDataList = bipdtCopy.GetBACnetIPBinaryValueDataList();
            bacnetipsettingdialog.BACnetIPMultiStateInputDataList = bipdtCopy.GetBACnetIPMultiStateInputDataList();
            bacnetipsettingdialog.BACnetIPMultiStateOutputDataList = bipdtCopy.GetBACnetIPMultiStateOutputDataList();
            bacnetipsettingdialog.BACnetIPMultiStateValueDataList = bipdtCopy.GetBACnetIPMultiStateValueDataList();
            // With no subscriber, the dialog gets none of the controller's current addresses.
            if (GetFunctionData != null)
            {
                // Called on every click, so the dialog sees the settings object as it is now, not
                // as it was when SetData ran.
                FAS_FC6A_Book fAS_FC6A_Book = GetFunctionData();
                byte[] iip = fAS_FC6A_Book.NetworkIpAddress;
                byte[] subnetMask = fAS_FC6A_Book.NetworkSubnetMask;
                byte[] defaultGateway = fAS_FC6A_Book.NetworkDefaultGateway;
                byte[] primaryDns = fAS_FC6A_Book.NetworkPrimaryDns;
                bool ip = fAS_FC6A_Book.NetworkDhcpIp == 1;
                bool dns = fAS_FC6A_Book.NetworkDhcpDns == 1;

                // Gives 1 when the IP address comes from DHCP and 0 when it is fixed.
                bacnetipsettingdialog.FASIPType = Convert.ToUInt16(fAS_FC6A_Book.NetworkDhcpIp == 1 ? true : false);
                // Builds dotted-decimal text from the first four bytes. A shorter array throws
                // IndexOutOfRangeException, and any bytes past the fourth are ignored. The fixed
                // address is passed even when FASIPType is 1.
                bacnetipsettingdialog.FASIPAddress = fAS_FC6A_Book.NetworkIpAddress[0].ToString() + "." + fAS_FC6A_Book.NetworkIpAddress[1].ToString()
                    + "." + fAS_FC6A_Book.NetworkIpAddress[2].ToString()
                    + "." + fAS_FC6A_Book.NetworkIpAddress[3].ToString();
                bacnetipsettingdialog.FASSubnetmask = fAS_FC6A_Book.NetworkSubnetMask[0].ToString() + "." + fAS_FC6A_Book.NetworkSubnetMask[1].ToString() 
                    + "." + fAS_FC6A_Book.NetworkSubnetMask[2].ToString()
                    + "." + fAS_FC6A_Book.NetworkSubnetMask[3].ToString();
                bacnetipsettingdialog.FASDefaultGateway = fAS_FC6A_Book.NetworkDefaultGateway[0].ToString() + "." + fAS_FC6A_Book.NetworkDefaultGateway[1].ToString()
                    + "." + fAS_FC6A_Book.NetworkDefaultGateway[2].ToString()
                    + "." + fAS_FC6A_Book.NetworkDefaultGateway[3].ToString();
                // Gives 1 when DNS comes from DHCP and 0 otherwise.
                bacnetipsettingdialog.FASDNSType = Convert.ToUInt16(fAS_FC6A_Book.NetworkDhcpDns == 1 ? true : false);
                // Only the primary DNS address is read from the settings object here.
                bacnetipsettingdialog.FASDNSIPAddress = fAS_FC6A_Book.NetworkPrimaryDns[0].ToString() + "." + fAS_FC6A_Book.NetworkPrimaryDns[1].ToString()
                    + "." + fAS_FC6A_Book.NetworkPrimaryDns[2].ToString()
                    + "." + fAS_FC6A_Book.NetworkPrimaryDns[3].ToString();
            }
            // Any result other than OK, including closing the window, throws away the edits.
            if (bacnetipsettingdialog.ShowDialog(this) != DialogResult.OK)
                {
                // Nothing is written back, and the field keeps its previous instance.
                return;
            }

            // Writes all twelve sections back into the copy, in the same order they were handed
            // out, so the copy holds the dialog's final state.
            bipdtCopy.SetBacnetIPBaseData(bacnetipsettingdialog.BACnetIPBaseData);
            bipdtCopy.SetBACnetIPDeviceData(bacnetipsettingdialog.BACnetIPDeviceData);
            bipdtCopy.SetBACnetIPNetworkPortData(bacnetipsettingdialog.BACnetIPIPNetworkPortData);
            bipdtCopy.SetBACnetIPAnalogInputDataList(bacnetipsettingdialog.BACnetIPAnalogInputDataList);
            bipdtCopy.SetBACnetIPAnalogOutputDataList(bacnetipsettingdialog.BACnetIPAnalogOutputDataList);
            bipdtCopy.SetBACnetIPAnalogValueDataList(bacnetipsettingdialog.BACnetIPAnalogValueDataList);
            bipdtCopy.SetBACnetIPBinaryInputDataList(bacnetipsettingdialog.BACnetIPBinaryInputDataList);
            bipdtCopy.SetBACnetIPBinaryOutputDataList(bacnetipsettingdialog.BACnetIPBinaryOutputDataList);
            bipdtCopy.SetBACnetIPBinaryValueDataList(bacnetipsettingdialog.BACnetIPBinaryValueDataList);
            bipdtCopy.SetBACnetIPMultiStateInputDataList(bacnetipsettingdialog.BACnetIPMultiStateInputDataList);
            bipdtCopy.SetBACnetIPMultiStateOutputDataList(bacnetipsettingdialog.BACnetIPMultiStateOutputDataList);
            bipdtCopy.SetBACnetIPMultiStateValueDataList(bacnetipsettingdialog.BACnetIPMultiStateValueDataList);

            // Stores a fresh clone, so the lists the dialog returned are not shared with the
            // stored table. A table handed to the ladder earlier keeps its old instance.
            this.bacnetIPDataTable = (BACnetIPDataTable)bipdtCopy.Clone();
        }

        /// <summary>
        /// Clears device links that are turned off, so saved objects keep no address for a disabled
        /// link. It works in place on the working copy's own lists, so the result reaches whatever
        /// holds the same table.
        /// </summary>
        private void CheckInitialData()
        {
            // The cast needs the concrete BACnetIPDataTable. A different IBACnetIPDataTable passed
            // to SetBACnetIPDataTableData throws InvalidCastException here.
            BACnetIPDataTable checkData = (BACnetIPDataTable)this.bacnetIPDataTable;

            // Sweeps the nine object lists in the same order the dialog receives them. Each item
            // is edited where it sits, and nothing is set back on the table.
            List<BACnetIPAnalogInputData> ai = checkData.GetBACnetIPAnalogInputDataList();
            List<BACnetIPAnalogOutputData> ao = checkData.GetBACnetIPAnalogOutputDataList();
            List<BACnetIPAnalogValueData> av = checkData.GetBACnetIPAnalogValueDataList();
            List<BACnetIPBinaryInputData> bi = checkData.GetBACnetIPBinaryInputDataList();
            List<BACnetIPBinaryOutputData> bo = checkData.GetBACnetIPBinaryOutputDataList();
            List<BACnetIPBinaryValueData> bv = checkData.GetBACnetIPBinaryValueDataList();
            List<BACnetIPMultiStateInputData> mi = checkData.GetBACnetIPMultiStateInputDataList();
            List<BACnetIPMultiStateOutputData> mo = checkData.GetBACnetIPMultiStateOutputDataList();
            List<BACnetIPMultiStateValueData> mv = checkData.GetBACnetIPMultiStateValueDataList();

            int dataCount;
            int i;

            // Count is read once per list. The loops only edit items and never add or remove any,
            // so the bound stays valid.
            dataCount = ai.Count;
            for (i = 0; i < dataCount; i++)
            {
                // Analog input is the only type here whose unlinked present value also resets its
                // scaling: conversion type 0, coefficient off and a coefficient of 1.
                if (ai[i].Present_Value_usedevice == false)
                {
                    // Example: an analog input whose link is off, with a device set, conversion
                    // type 3, the coefficient on and a coefficient of 10, ends with an empty
                    // device, type 0, the coefficient off and 1.
                    ai[i].Present_Value_Device = "";
                    ai[i].Present_Value_Device_ConvType = 0;
                    ai[i].UseCoefficient = false;
                    ai[i].Coefficient_Value = 1;
                }

                // Each link is checked on its own, so clearing one device leaves the other links
                // as they were.
                if (ai[i].Status_Flags_usedevice == false)
                {
                    ai[i].Status_Flags_Device = "";
                }
                if (ai[i].Reliability_usedevice == false)
                {
                    ai[i].Reliability_Device = "";
                }               
                if (ai[i].Out_Of_Service_usedevice == false)
                {
                    ai[i].Out_Of_Service_Device = "";
                }
                // The COV device is kept only when Unsubscribed_COV is exactly 2. Any other value,
                // including 0 and 1, clears it.
                if (ai[i].Unsubscribed_COV != 2)
                {
                    ai[i].Unsubscribed_COV_Device = "";
                }
            }

            // Analog output and value, and binary output and value, have no Present_Value link
            // cleared here. Only status, reliability, out-of-service and COV are checked.
            dataCount = ao.Count;
            for (i = 0; i < dataCount; i++)
            {
                if (ao[i].Status_Flags_usedevice == false)
                {
                    ao[i].Status_Flags_Device = "";
                }
                if (ao[i].Reliability_usedevice == false)
                {
                    ao[i].Reliability_Device = "";
                }               
                if (ao[i].Out_Of_Service_usedevice == false)
                {
                    ao[i].Out_Of_Service_Device = "";
                }
                // Same COV rule as for analog input.
                if (ao[i].Unsubscribed_COV != 2)
                {
                    ao[i].Unsubscribed_COV_Device = "";
                }
            }

            dataCount = av.Count;
            for (i = 0; i < dataCount; i++)
            {
                if (av[i].Status_Flags_usedevice == false)
                {
                    av[i].Status_Flags_Device = "";
                }
                if (av[i].Reliability_usedevice == false)
                {
                    av[i].Reliability_Device = "";
                }                
                if (av[i].Out_Of_Service_usedevice == false)
                {
                    av[i].Out_Of_Service_Device = "";
                }
                if (av[i].Unsubscribed_COV != 2)
                {
                    av[i].Unsubscribed_COV_Device = "";
                }
            }

            // Binary input also clears an unlinked present-value device. Unlike analog input, it
            // resets only the device string.
            dataCount = bi.Count;
            for (i = 0; i < dataCount; i++)
            {
                if (bi[i].Present_Value_usedevice == false)
                {
                    bi[i].Present_Value_Device = "";
                }
                if (bi[i].Status_Flags_usedevice == false)
                {
                    bi[i].Status_Flags_Device = "";
                }
                if (bi[i].Reliability_usedevice == false)
                {
                    bi[i].Reliability_Device = "";
                }              
                if (bi[i].Out_Of_Service_usedevice == false)
                {
                    bi[i].Out_Of_Service_Device = "";
                }
                if (bi[i].Unsubscribed_COV != 2)
                {
                    bi[i].Unsubscribed_COV_Device = "";
                }
            }

            dataCount = bo.Count;
            for (i = 0; i < dataCount; i++)
            {
                if (bo[i].Status_Flags_usedevice == false)
                {
                    bo[i].Status_Flags_Device = "";
                }
                if (bo[i].Reliability_usedevice == false)
                {
                    bo[i].Reliability_Device = "";
                }               
                if (bo[i].Out_Of_Service_usedevice == false)
                {
                    bo[i].Out_Of_Service_Device = "";
                }
                if (bo[i].Unsubscribed_COV != 2)
                {
                    bo[i].Unsubscribed_COV_Device = "";
                }
            }

            dataCount = bv.Count;
            for (i = 0; i < dataCount; i++)
            {
                if (bv[i].Status_Flags_usedevice == false)
                {
                    bv[i].Status_Flags_Device = "";
                }
                if (bv[i].Reliability_usedevice == false)
                {
                    bv[i].Reliability_Device = "";
                }              
                if (bv[i].Out_Of_Service_usedevice == false)
                {
                    bv[i].Out_Of_Service_Device = "";
                }
                if (bv[i].Unsubscribed_COV != 2)
                {
                    bv[i].Unsubscribed_COV_Device = "";
                }
            }

            // All three multi-state types clear an unlinked present-value device, and like binary
            // input they touch only the string.
            dataCount = mi.Count;
            for (i = 0; i < dataCount; i++)
            {
                if (mi[i].Present_Value_usedevice == false)
                {
                    mi[i].Present_Value_Device = "";
                }                
                if (mi[i].Status_Flags_usedevice == false)
                {
                    mi[i].Status_Flags_Device = "";
                }
                if (mi[i].Reliability_usedevice == false)
                {
                    mi[i].Reliability_Device = "";
                }               
                if (mi[i].Out_Of_Service_usedevice == false)
                {
                    mi[i].Out_Of_Service_Device = "";
                }
                if (mi[i].Unsubscribed_COV != 2)
                {
                    mi[i].Unsubscribed_COV_Device = "";
                }
            }

            // Same five checks as multi-state input.
            dataCount = mo.Count;
            for (i = 0; i < dataCount; i++)
            {
                if (mo[i].Present_Value_usedevice == false)
                {
                    mo[i].Present_Value_Device = "";
                }              
                if (mo[i].Status_Flags_usedevice == false)
                {
                    mo[i].Status_Flags_Device = "";
                }
                if (mo[i].Reliability_usedevice == false)
                {
                    mo[i].Reliability_Device = "";
                }             
                if (mo[i].Out_Of_Service_usedevice == false)
                {
                    mo[i].Out_Of_Service_Device = "";
                }
                if (mo[i].Unsubscribed_COV != 2)
                {
                    mo[i].Unsubscribed_COV_Device = "";
                }
            }

            // Same five checks as multi-state input.
            dataCount = mv.Count;
            for (i = 0; i < dataCount; i++)
            {
                if (mv[i].Present_Value_usedevice == false)
                {
                    mv[i].Present_Value_Device = "";
                }              
                if (mv[i].Status_Flags_usedevice == false)
                {
                    mv[i].Status_Flags_Device = "";
                }
                if (mv[i].Reliability_usedevice == false)
                {
                    mv[i].Reliability_Device = "";
                }             
                if (mv[i].Out_Of_Service_usedevice == false)
                {
                    mv[i].Out_Of_Service_Device = "";
                }
                if (mv[i].Unsubscribed_COV != 2)
                {
                    mv[i].Unsubscribed_COV_Device = "";
                }
            }
        }

        #endregion

        #region [ Dispose & Component Designer Generated Code ]

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the managed path. base.Dispose runs in
            // both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from top to bottom: a header with icon and description, an empty
        /// spacer label, a bold group title, a row with the checkbox, a blank label and the hosted
        /// button, then two empty labels. The Tag strings carry TXT= resource keys beside the
        /// English Text. The checkbox starts checked and the button enabled, so before SetData the
        /// panel shows BACnet as on.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbpanelNetworkManagement = new DevComponents.DotNetBar.ItemPanel();
            this.btnBACnetsetting = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer58 = new DevComponents.DotNetBar.ItemContainer();
            this.lblBACnetTabDescription = new DevComponents.DotNetBar.LabelItem();
            this.labelItem12 = new DevComponents.DotNetBar.LabelItem();
            this.lblBACnetSettingsGroup = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer152 = new DevComponents.DotNetBar.ItemContainer();
            this.chkEnableBACnet = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem58 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem62 = new DevComponents.DotNetBar.LabelItem();
            this.tbpanelNetworkManagement.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpanelNetworkManagement
            // 
            this.tbpanelNetworkManagement.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelNetworkManagement.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tbpanelNetworkManagement.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelNetworkManagement.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.PaddingRight = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.PaddingTop = 1;
            this.tbpanelNetworkManagement.ContainerControlProcessDialogKey = true;
            this.tbpanelNetworkManagement.Controls.Add(this.btnBACnetsetting);
            this.tbpanelNetworkManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelNetworkManagement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpanelNetworkManagement.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer58,
            this.labelItem12,
            this.lblBACnetSettingsGroup,
            this.itemContainer152,
            this.labelItem58,
            this.labelItem62});
            this.tbpanelNetworkManagement.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelNetworkManagement.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.tbpanelNetworkManagement.Location = new System.Drawing.Point(2, 0);
            this.tbpanelNetworkManagement.Name = "tbpanelNetworkManagement";
            this.tbpanelNetworkManagement.Padding = new System.Windows.Forms.Padding(5);
            this.tbpanelNetworkManagement.Size = new System.Drawing.Size(662, 99);
            this.tbpanelNetworkManagement.TabIndex = 0;
            this.tbpanelNetworkManagement.Text = "itemPanel6";
            // 
            // btnBACnetsetting
            // 
            this.btnBACnetsetting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBACnetsetting.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBACnetsetting.Location = new System.Drawing.Point(179, 74);
            this.btnBACnetsetting.Name = "btnBACnetsetting";
            this.btnBACnetsetting.Size = new System.Drawing.Size(78, 18);
            this.btnBACnetsetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnBACnetsetting.TabIndex = 0;
            this.btnBACnetsetting.Tag = "TXT=CONFIGURE_0;";
            this.btnBACnetsetting.Text = "configure";
            this.btnBACnetsetting.Click += new System.EventHandler(this.btnBACnetsetting_Click);
            // 
            // itemContainer58
            // 
            this.itemContainer58.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer58.Name = "itemContainer58";
            this.itemContainer58.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblBACnetTabDescription});
            // 
            // lblBACnetTabDescription
            // 
            this.lblBACnetTabDescription.Image = global::DialogManager.Properties.Resources.NetworkManagement32;
            this.lblBACnetTabDescription.Name = "lblBACnetTabDescription";
            this.lblBACnetTabDescription.Tag = "TXT=NETWORK_MANAGEMENT_DESCRIPTION_0;";
            this.lblBACnetTabDescription.Text = "Configure parameters for BACnet management.";
            // 
            // labelItem12
            // 
            this.labelItem12.Name = "labelItem12";
            // 
            // lblBACnetSettingsGroup
            // 
            this.lblBACnetSettingsGroup.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblBACnetSettingsGroup.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblBACnetSettingsGroup.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblBACnetSettingsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBACnetSettingsGroup.Name = "lblBACnetSettingsGroup";
            this.lblBACnetSettingsGroup.PaddingBottom = 1;
            this.lblBACnetSettingsGroup.PaddingLeft = 1;
            this.lblBACnetSettingsGroup.PaddingRight = 1;
            this.lblBACnetSettingsGroup.PaddingTop = 1;
            this.lblBACnetSettingsGroup.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblBACnetSettingsGroup.Tag = "TXT=BACNET_TITLE_0;";
            this.lblBACnetSettingsGroup.Text = "BACnet/IP Settings";
            // 
            // itemContainer152
            // 
            this.itemContainer152.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer152.Name = "itemContainer152";
            this.itemContainer152.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkEnableBACnet,
            this.labelItem1,
            this.controlContainerItem1});
            // 
            // chkEnableBACnet
            // 
            this.chkEnableBACnet.Checked = true;
            this.chkEnableBACnet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableBACnet.Name = "chkEnableBACnet";
            this.chkEnableBACnet.Tag = "TXT=ENABLE_BACNET_0;";
            this.chkEnableBACnet.Text = "Use BACnet/IP";
            this.chkEnableBACnet.Click += new System.EventHandler(this.chkEnableBACnet_Click);
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "                   ";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = true;
            this.controlContainerItem1.Control = this.btnBACnetsetting;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            this.controlContainerItem1.Text = "controlContainerItem1";
            // 
            // labelItem58
            // 
            this.labelItem58.Name = "labelItem58";
            // 
            // labelItem62
            // 
            this.labelItem62.Name = "labelItem62";
            // 
            // UctrlBACnetSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
            this.Controls.Add(this.tbpanelNetworkManagement);
            this.Name = "UctrlBACnetSetting";
            this.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.Size = new System.Drawing.Size(664, 99);
            this.tbpanelNetworkManagement.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
