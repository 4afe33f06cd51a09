/*
 * Drives the header strip of a cross-reference view: a program file selector, an operand box with
 * up/down stepping and a refresh button, and read-only allocation and comment boxes. Navigation
 * has two modes. When the active program file's host PLC name is one of the two literals tested
 * below and its section is PLCDEVICE, it walks an XML tree of Device elements starting from
 * ActiveNode and hands each found node to CrossRefManager.ShowCrefInfoForABTag. Otherwise it steps
 * through the active document's devices with AdjustOperand, or through the unallocated tag list,
 * and DoDataExchange copies the chosen device into the text boxes. The operand text captured on
 * Enter is what failed lookups restore, and the host is notified through the ProgramFileChanged,
 * RefreshCRWMessage and SelectCRWRow events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using Common.Multilang;
using System.Xml;
using TCE.ICore;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using Common.Defines;
using Data;
using Data.Core;


namespace CrossReference.Controls
{
    public partial class CRHeader : UserControl
    {
        #region Intitalization ...

        /// <summary>
        /// Items shown in ProgramFileCombo; assigning through the ProgramFiles setter refills the
        /// combo.
        /// </summary>
        private List<string> programFiles = null;
        private List<string> programFilesEditor = null;
        /// <summary>
        /// List walked by the up/down buttons when the active device is unallocated or out of
        /// range; IndexOfUnallocated is the cursor into it, and both are set together by
        /// SetUnAllocatedTagList.
        /// </summary>
        private List<IDevice_CrossREF> UnAllocatedTagList = null;
        /// <summary>
        /// Written only by ResetDeviceAddress, holding the property found for the operand text.
        /// </summary>
        private IDeviceProperty newdevprop = null;
        private int IndexOfUnallocated = 0;
        /// <summary>
        /// Operand text captured when OperandText gains focus; lookups that fail put this value
        /// back into the box.
        /// </summary>
        private string allocatioNo = "";
        /// <summary>
        /// Current Device element in the tag tree; the up/down buttons move relative to it, and it
        /// is assigned from outside this class.
        /// </summary>
        public XmlNode ActiveNode = null;

        private Dictionary<string, IDeviceProperty> devProps = null;
        /// <summary>
        /// The getter is private, so callers can only assign the dictionary.
        /// </summary>
        public Dictionary<string, IDeviceProperty> AssocDevProps { private get { return devProps; } set { devProps = value; } }
        /// <summary>
        /// Setting this replaces the combo items, selects the first one and raises
        /// ProgramFileChanged through the selection handler.
        /// </summary>
        public List<string> ProgramFiles
        {
            private get
            {
                return programFiles;
            }
            set
            {
                programFiles = value;
                FillProgramFileCombo();

            }
        }
        /// <summary>
        /// Fills the same combo as ProgramFiles, so whichever of the two was set last decides the
        /// items shown.
        /// </summary>
        public List<string> ProgramFilesEditor
           {
               
               get
               {
                   return programFilesEditor;
               }
               set
               {
                   programFilesEditor = value;
                   FillEditorProgramFileCombo();
               }
           }
        
        private DocumentManager docMgr = null;

        /// <summary>
        /// Reads and writes the combo's Text rather than an index.
        /// </summary>
        public string ActiveProgramFile
        {
            get { return ProgramFileCombo.Text; }
            set { ProgramFileCombo.Text = value; }
        }
        public string OprndText
        {
            get { return OperandText.Text; }
            set { OperandText.Text = value; }
        }

        public string AllocNoText
        {
            get { return AllocationText.Text; }
            set { AllocationText.Text = value; }
        }

        public string CmntText
        {
            get { return CommentText.Text; }
            set { CommentText.Text = value; }
        }

        private DocumentManager DocMgr
        {
            get { return docMgr; }
            set { docMgr = value; }
        }

        private string AllocatioNo
        {
            get { return allocatioNo; }
            set { allocatioNo = value; }
        }

        /// <summary>
        /// DocMgr is taken from the CrossRefManager singleton here, so the singleton must already
        /// hold its DocMgr when the control is created; every handler below dereferences it.
        /// </summary>
        public CRHeader()
        {
            InitializeComponent();
            ProgramFileCombo.SelectionChangeCommitted += new EventHandler(ProgramFileCombo_SelectionChangeCommitted);
            DocMgr = CrossRefManager.Instance.DocMgr;
        }

        /// <summary>
        /// Setting SelectedIndex from code does not raise SelectionChangeCommitted in WinForms, so
        /// the handler is called directly to announce the first file. A null list leaves the combo
        /// untouched; an empty list leaves it cleared with no selection and no event.
        /// </summary>
        private void FillProgramFileCombo()
        {
            if (ProgramFiles == null)
                return;

            ProgramFileCombo.Items.Clear();
            foreach (string programFile in programFiles)
            {
                ProgramFileCombo.Items.Add(programFile);
            }
            if (ProgramFileCombo.Items.Count > 0)
            {
                ProgramFileCombo.SelectedIndex = 0;
                ProgramFileCombo_SelectionChangeCommitted(ProgramFileCombo, new EventArgs());
            }
        }
        /// <summary>
        /// Same steps as FillProgramFileCombo, reading the editor list instead.
        /// </summary>
        private void FillEditorProgramFileCombo()
        {
            if (programFilesEditor == null)
                return;
            ProgramFileCombo.Items.Clear();
            foreach (string programFile in programFilesEditor)
            {
                ProgramFileCombo.Items.Add(programFile);
            }
            if (ProgramFileCombo.Items.Count > 0)
            {
                ProgramFileCombo.SelectedIndex = 0;
                ProgramFileCombo_SelectionChangeCommitted(ProgramFileCombo, new EventArgs());
            }
        }

        #endregion

        #region Methods ...

        /// <summary>
        /// A null argument falls back to the document's active device. When the device has no tag,
        /// the operand box shows the allocation number instead, e.g. Tag "" with AllocationNo
        /// "D100" puts "D100" in both boxes.
        /// </summary>
        public void DoDataExchange(Device_CrossREF dev)
        {
            if (dev == null)
                dev = DocMgr.ActiveDocument.ActiveDevice;
            DocMgr.DisplayCRWInformation(dev);//for showing the message when no cross reference is there.
           
                AllocNoText = dev.AllocationNo;
                OprndText = dev.Tag;
                if (string.IsNullOrEmpty(OprndText))
                    OprndText = AllocNoText;
                CmntText = dev.Comment;
            
        }

        /// <summary>
        /// Only direct children are touched, which here is PanelHeader alone; nested controls
        /// follow their parent's enabled state.
        /// </summary>
        public void EnableControls(bool state)
        {
         
            foreach (Control ctrl in this.Controls)
                ctrl.Enabled = state;

        }

        /// <summary>
        /// Only FromLDR changes anything, hiding the program file row; other values leave
        /// visibility as it is.
        /// </summary>
        public void Display(HeaderDisplay DispFor)
        {
            if (DispFor == HeaderDisplay.FromLDR)
            {

                ProgramFileLabel.Visible = false;
                ProgramFileCombo.Visible = false;

            }
        }

        private void Instance_RefreshUI()
        {
            ResourceManager.Instance.UpdateStrings(this);
        }

        /// <summary>
        /// Subscribing here means the control's strings are re-applied whenever ResourceManager
        /// raises RefreshUI.
        /// </summary>
        private void CRHeader_Load(object sender, EventArgs e)
        {
            ResourceManager.Instance.RefreshUI += new RefreshUIDelegate(Instance_RefreshUI);
        }

        /// <summary>
        /// In tag-tree mode this moves forward to the next node. Otherwise an unallocated or
        /// out-of-range device moves the list cursor back one place, stopping at 0, while an
        /// allocated device steps the operand with Increment. If the list is null, the active
        /// device is simply shown again.
        /// </summary>
        private void DownButton_Click(object sender, EventArgs e)
        {
            if ((DocMgr.ActiveDocument.PrgFile.HostPLCName == "Ethernet/IP(Logix Native Tag)" || DocMgr.ActiveDocument.PrgFile.HostPLCName == "ROC Protocol") && DocMgr.ActiveDocument.PrgFile.Section == "PLCDEVICE")
            {
                XmlNode foundNode = CheckIfHasParent(ActiveNode, false);
                if (foundNode != null)
                {
                    CrossRefManager.Instance.ShowCrefInfoForABTag(foundNode, DocMgr.ActiveDocument.PrgFileName);
                }
            }
            else
            {
                Device_CrossREF updatedDevice = DocMgr.ActiveDocument.ActiveDevice;
                if ((DocMgr.ActiveDocument.ActiveDevice.DeviceType == ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME")) ||
                    (DocMgr.ActiveDocument.ActiveDevice.DeviceType == ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE")))
                {
                    if (UnAllocatedTagList != null)
                    {
                        if (IndexOfUnallocated > 0)
                            IndexOfUnallocated--;
                        updatedDevice = (Device_CrossREF)DocMgr.ActiveDocument.Devices[UnAllocatedTagList[IndexOfUnallocated].Key];
                    }
                }
                else
                    updatedDevice = DocMgr.ActiveDocument.AdjustOperand(StepOperand.Increment);

                DoDataExchange(updatedDevice);
            }
        }

        /// <summary>
        /// Descends only through Device elements and compares the first attribute
        /// case-insensitively. A node that matches stops descent below it, but siblings are still
        /// visited, so a later match in document order overwrites an earlier one.
        /// </summary>
        private void FindNode(XmlNode node, string TagName, ref XmlNode foundNode)
        {

            if (node.Name == "Device")
            {
                if (node.Attributes[0].Value.ToUpperInvariant() == TagName.ToUpperInvariant())
                {
                    foundNode = node; return;
                }
                if (node.HasChildNodes)
                {
                    foreach (XmlNode nodechild in node.ChildNodes)
                        FindNode(nodechild, TagName, ref foundNode);
                }
            }
        }

        /// <summary>
        /// The last Device visited wins. Each Device is taken, and one with children is then
        /// descended into, so the result is the deepest last Device. With no Device below, the
        /// node itself is returned.
        /// </summary>
        private void GetLastChild(XmlNode node, ref XmlNode lastNode)
        {
            foreach (XmlNode Child in node.ChildNodes)
            {
                if (Child.Name == "Device")
                {
                    lastNode = Child;
                    if (Child.HasChildNodes)
                        GetLastChild(Child, ref lastNode);
                }
            }

            // The fallback relies on the caller passing lastNode as null; CheckIfHasParent does
            // so.
            if (lastNode == null)
                lastNode = node;
        }

        /// <summary>
        /// Up, in order: a previous sibling with children that is not under Scope gives its parent
        /// if that sibling is CrossReference, otherwise the deepest last Device inside it. With no
        /// previous sibling, a Device parent is returned; a childless previous sibling is returned
        /// as is; anything else gives null. Example: under P sit B, which holds C and D, with D
        /// holding E, then F; Up from F yields E. Down gives the first Device child, or the next
        /// sibling, or, for a last child, the parent's next sibling, unless Scope is involved.
        /// </summary>
        private XmlNode CheckIfHasParent(XmlNode node, bool Up)
        {
            if (Up)
            {
                XmlNode foundNode = null;
                if (node.PreviousSibling != null && node.PreviousSibling.HasChildNodes && node.PreviousSibling.ParentNode.Name != "Scope")
                {
                    //If node is positioned after CrossReference node

                    if (node.PreviousSibling.Name == "CrossReference")
                        return node.ParentNode;
                    GetLastChild(node.PreviousSibling, ref foundNode);
                }
                else if ((node.PreviousSibling == null) && (node.ParentNode != null) && (node.ParentNode.Name != "Scope") && (node.ParentNode.Name == "Device"))
                    return node.ParentNode; 
                else if ((node.PreviousSibling != null) && (node.PreviousSibling.ParentNode.Name != "Scope"))
                    return node.PreviousSibling;
                return foundNode;
            }
            else
            {
                if(node.HasChildNodes)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.Name == "Device") return child;
                    }
                    return node.NextSibling;
                }

                else if (node.NextSibling != null && node.NextSibling.ParentNode != null && node.NextSibling.ParentNode.Name != "Scope")
                    return node.NextSibling; 
                else if ((node.NextSibling == null) && (node.ParentNode.NextSibling != null) && (node.ParentNode.NextSibling.Name != "Scope") && (node.ParentNode.NextSibling.ParentNode != null) && (node.ParentNode.NextSibling.ParentNode.Name != "Scope"))
                    return node.ParentNode.NextSibling;
                else
                    return null;
            }
        }

        /// <summary>
        /// Mirror of DownButton_Click: tag-tree mode moves backward, the unallocated cursor moves
        /// forward up to Count - 1, and allocated devices step with Decrement.
        /// </summary>
        private void UpButton_Click(object sender, EventArgs e)
        {
            if ((DocMgr.ActiveDocument.PrgFile.HostPLCName == "Ethernet/IP(Logix Native Tag)" || DocMgr.ActiveDocument.PrgFile.HostPLCName == "ROC Protocol") && DocMgr.ActiveDocument.PrgFile.Section == "PLCDEVICE")
            {
                XmlNode foundNode = CheckIfHasParent(ActiveNode, true);
                if (foundNode != null)
                {
                    CrossRefManager.Instance.ShowCrefInfoForABTag(foundNode, DocMgr.ActiveDocument.PrgFileName);
                }
            }
            else
            {
                Device_CrossREF updatedDevice = DocMgr.ActiveDocument.ActiveDevice;
                if ((DocMgr.ActiveDocument.ActiveDevice.DeviceType == ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME")) ||
                    (DocMgr.ActiveDocument.ActiveDevice.DeviceType == ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE")))
                {
                    if (UnAllocatedTagList != null)
                    {
                        if (IndexOfUnallocated < UnAllocatedTagList.Count - 1)
                            IndexOfUnallocated++;
                        updatedDevice = (Device_CrossREF)DocMgr.ActiveDocument.Devices[UnAllocatedTagList[IndexOfUnallocated].Key];
                    }
                }
                else
                    updatedDevice = DocMgr.ActiveDocument.AdjustOperand(StepOperand.Decrement);

                DoDataExchange(updatedDevice);
            }

        }

        


        private void OperandText_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// RefreshCRWMessage is raised first. In tag-tree mode the tag file is reloaded from
        /// WorkingPath plus TagFileName on each click and searched for the typed text; a hit shows
        /// that node and returns before SelectCRWRow is raised, and a miss restores the captured
        /// text.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshCRWMessage(sender, e);

            if ((DocMgr.ActiveDocument.PrgFile.HostPLCName == "Ethernet/IP(Logix Native Tag)" || DocMgr.ActiveDocument.PrgFile.HostPLCName == "ROC Protocol") && DocMgr.ActiveDocument.PrgFile.Section == "PLCDEVICE")
            {
                XmlDocument activeDocument = new XmlDocument();
                activeDocument.Load(CrossRefManager.Instance.WorkingPath + DocMgr.ActiveDocument.PrgFile.TagFileName);
                XmlNodeList lstNodes = activeDocument.GetElementsByTagName("Device");

                foreach (XmlNode Firstnode in lstNodes)
                {
                    XmlNode foundNode = null;
                    FindNode(Firstnode, OperandText.Text, ref foundNode);
                    if (foundNode != null)
                    {
                        CrossRefManager.Instance.ShowCrefInfoForABTag(foundNode, DocMgr.ActiveDocument.PrgFileName);
                        return;
                    }
                }
                OperandText.Text = AllocatioNo;
            }
            else
            {
                Device_CrossREF updatedDevice = DocMgr.ActiveDocument.ActiveDevice;
                RefreshCRWMessage(sender, e);
                if ((DocMgr.ActiveDocument.ActiveDevice.DeviceType == ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME")) ||
                    (DocMgr.ActiveDocument.ActiveDevice.DeviceType == ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE")))
                {
                    // An unallocated device is re-read from Devices by its own key rather than
                    // stepped.
                    updatedDevice = (Device_CrossREF)docMgr.ActiveDocument.Devices[updatedDevice.Key];
                }
                else
                {
                    updatedDevice = DocMgr.ActiveDocument.AdjustOperand(StepOperand.Current);
                }

                DoDataExchange(updatedDevice);
            }
            if (SelectCRWRow != null)
                SelectCRWRow(sender, e);
        }

        /// <summary>
        /// Forwards the combo's commit, including the direct calls made by the fill methods, to
        /// ProgramFileChanged.
        /// </summary>
        private void ProgramFileCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ProgramFileChanged != null)
                ProgramFileChanged(sender, e);
        }

        
        /// <summary>
        /// Runs the same tree lookup as the refresh button, but raises no events; other modes
        /// resolve the typed text through RefreshDeviceData.
        /// </summary>
        private void OperandText_Leave(object sender, EventArgs e)
        {
            if ((DocMgr.ActiveDocument.PrgFile.HostPLCName == "Ethernet/IP(Logix Native Tag)" || DocMgr.ActiveDocument.PrgFile.HostPLCName == "ROC Protocol") && DocMgr.ActiveDocument.PrgFile.Section == "PLCDEVICE")
            {
                XmlDocument activeDocument = new XmlDocument();
                activeDocument.Load(CrossRefManager.Instance.WorkingPath + DocMgr.ActiveDocument.PrgFile.TagFileName);
                XmlNodeList lstNodes = activeDocument.GetElementsByTagName("Device");

                foreach (XmlNode Firstnode in lstNodes)
                {
                    XmlNode foundNode = null;
                    FindNode(Firstnode, OperandText.Text, ref foundNode);
                    if (foundNode != null)
                    {
                        CrossRefManager.Instance.ShowCrefInfoForABTag(foundNode, DocMgr.ActiveDocument.PrgFileName);
                        return;
                    }
                }
                OperandText.Text = AllocatioNo;
            }
            else
            {
                RefreshDeviceData();
            }
        }

        /// <summary>
        /// For unallocated devices, each list entry whose key or tag equals the typed text exactly
        /// is shown, so the last match wins and no match leaves the display unchanged. Otherwise
        /// the text is resolved first as a device address, then as a tag name through its
        /// allocation number. The local allocatioNo hides the field of the same name.
        /// </summary>
        private void RefreshDeviceData()
        {
            string allocatioNo = string.Empty;

            if ((DocMgr.ActiveDocument.ActiveDevice.DeviceType == ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME")) ||
                (DocMgr.ActiveDocument.ActiveDevice.DeviceType == ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE")))
            {
                if (UnAllocatedTagList != null)
                {
                    for (int i = 0; i <= UnAllocatedTagList.Count - 1; i++)
                    {
                        TCE.ICore.Interfaces.IDevice_CrossREF device = UnAllocatedTagList[i];

                        if (device.Key == OperandText.Text || device.Tag == OperandText.Text) DoDataExchange((TCE.ICore.Data.Device_CrossREF)device);

                    }


                }
            }
            else
            {
                IDeviceProperty devProp = DocMgr.GetDeviceProperty(DocMgr.ActiveDocument, OperandText.Text.ToUpperInvariant(), false);
                if (devProp == null)
                {
                    string TagAllocNo = DocMgr.GetAllocationNoFor(OperandText.Text.Trim());
                    if (!string.IsNullOrEmpty(TagAllocNo))
                    {
                        allocatioNo = TagAllocNo;
                        devProp = DocMgr.GetDeviceProperty(DocMgr.ActiveDocument, allocatioNo, false);
                    }

                }
                else
                {
                    // Only an address that begins with the property's symbol is normalized through
                    // GetCorrectDeviceAddress.
                    if (OperandText.Text.ToUpperInvariant().StartsWith(devProp.Symbol))
                        allocatioNo = DocMgr.GetCorrectDeviceAddress(OperandText.Text, devProp);
                }

                // Reached when neither route produced an address; the second GetAllocationNoFor
                // call is the last chance before the error box.
                if (string.IsNullOrEmpty(allocatioNo))
                {
                    allocatioNo = DocMgr.GetAllocationNoFor(OperandText.Text.Trim());
                    if (string.IsNullOrEmpty(allocatioNo))  
                    {
                        MessageBox.Show(ResourceManager.Instance.GetString("INVALID_ALLOCATION_NO_0") + " " + OperandText.Text,
                                                                       ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        // Restores the displayed allocation number and returns, so
                        // RefreshCrossReference is skipped on this path.
                        OperandText.Text = AllocNoText;
                        return;
                    }
                }
                // The resolved address must be in the box before ResetDeviceAddress, which reads
                // it back from OperandText.
                OperandText.Text = allocatioNo;
                ResetDeviceAddress();
            }
            // Runs after the unallocated scan and after a successful resolution, but not after the
            // error return above.
            CrossRefManager.Instance.CRMain.RefreshCrossReference();
        }
        /// <summary>
        /// With no property for the text, the box falls back to the text captured on Enter;
        /// otherwise that address becomes the active device and is redisplayed through
        /// AdjustOperand with Current.
        /// </summary>
        private void ResetDeviceAddress()
        {
            newdevprop = DocMgr.GetDeviceProperty(DocMgr.ActiveDocument, OperandText.Text, false);
            if (newdevprop == null)
            {
                OprndText = AllocatioNo;
            }
            else
            {
                CrossRefManager.Instance.DocMgr.ActiveDocument.SetActiveDevice(OperandText.Text);
                Device_CrossREF updatedDevice = DocMgr.ActiveDocument.AdjustOperand(StepOperand.Current);
                DoDataExchange(updatedDevice);
            }
        }

        #endregion

        /// <summary>
        /// Captured before any editing, so Leave and refresh can restore the value shown when focus
        /// arrived.
        /// </summary>
        private void OperandText_Enter(object sender, EventArgs e)
        {
            AllocatioNo = OperandText.Text;
        }

        /// <summary>
        /// Return triggers resolution only outside tag-tree mode; pressing Return and then leaving
        /// the box runs the lookup once for each.
        /// </summary>
        private void OperandText_KeyDown(object sender, KeyEventArgs e)
        {
            if ((DocMgr.ActiveDocument.PrgFile.HostPLCName == "Ethernet/IP(Logix Native Tag)" || DocMgr.ActiveDocument.PrgFile.HostPLCName == "ROC Protocol") && DocMgr.ActiveDocument.PrgFile.Section == "PLCDEVICE")
                return;

            if (e.KeyData == Keys.Return)
            {
                RefreshDeviceData();
            }
        }

        /// <summary>
        /// The caller's list reference and index are stored as given; the buttons clamp the index
        /// only when they move it.
        /// </summary>
        internal void SetUnAllocatedTagList(List<IDevice_CrossREF> unAllocatedTagList, int index)
        {
            UnAllocatedTagList = unAllocatedTagList;
            IndexOfUnallocated = index;
        }

        public event Common.Defines.ErrorHandlerDelegate HeaderError;
        public event EventHandler<TCE.ICore.EvtArgs.OperandEventArgs> OperandTypeChanged;
        /// <summary>
        /// Raised from the combo handler; RefreshCRWMessage is raised at the start of a refresh
        /// click and SelectCRWRow at its end.
        /// </summary>
        public event EventHandler<EventArgs> ProgramFileChanged;
        public event EventHandler<EventArgs> RefreshCRWMessage;
        public event EventHandler<EventArgs> SelectCRWRow;
    }
}
