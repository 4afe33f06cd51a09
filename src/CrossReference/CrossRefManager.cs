/*
 * A single shared instance binds one document manager to two sets of controls, a viewer header and
 * grid and an editor header and grid, and each container registers its set before calling Activate
 * or ActivateEditor to wire the events. Picking a program file in a header opens that document,
 * reloads the header's device properties and signals WaitHandler. Loading program files fills the
 * name lists behind the header combos. The refresh methods push a device's tag, comment and
 * allocation number into a header and redraw a grid. Two parsers match device strings against the
 * active document's device properties.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using Data;
using Common;
using CrossReference.Controls;
using Data.Core;
using Config;

namespace CrossReference
{
    public class CrossRefManager
    {
        /// <summary>
        /// The handlers below raise this with any exception they catch; with no subscriber the
        /// exception is dropped.
        /// </summary>
        event Common.Defines.ErrorHandlerDelegate CrossRefErrors;

        Data.DocumentManager docMgr = new DocumentManager();
        /// <summary>
        /// These names mirror the program files added, in the same order, and the header combo uses
        /// them as its list.
        /// </summary>
        private List<string> PrgFileNameList = new List<string>();
        private List<string> PrgFileEditorNameList = new List<string>();

        /// <summary>
        /// Created eagerly, so the viewer and editor containers both get the same instance and
        /// share one document manager.
        /// </summary>
        static CrossRefManager CRManager = new CrossRefManager();

        CRHeader hdr = null;
        CRMain main = null;
        CRHeader hdrEditor = null;
        CRMain mainEditor = null;

        string workingpath = string.Empty;
        /// <summary>
        /// AutoReset: each Set releases one waiting thread and then resets, so every program-file
        /// switch signals once.
        /// </summary>
        public EventWaitHandle WaitHandler = new EventWaitHandle(false, EventResetMode.AutoReset);
        private bool wlrProgramTypeIsFBD = false;

        private CrossRefManager()
        {
        }

        public static CrossRefManager Instance
        {
            get { return CrossRefManager.CRManager; }
        }

        public Data.DocumentManager DocMgr
        {
            get { return docMgr; }
        }

        public ProgramFiles PrgFiles
        {
            get { return DocMgr.PrgFiles; }
        }

       
        public ProgramFiles PrgFilesEditor
        {
            get { return DocMgr.PrgEditorFiles; }
        }


        List<string> ProgramFileNameList
        {
            get { return PrgFileNameList; }
        }


        List<string> ProgramFileEditorNameList
        {
            get { return PrgFileEditorNameList; }
        }

        public CRHeader CrossRefHeader
        {
            get { return hdr; }
            set { hdr = value; }
        }

        public CRMain CRMain
        {
            get { return main; }
            set { main = value; }
        }

        public CRHeader CrossRefEditorHeader
        {
            get { return hdrEditor; }
            set { hdrEditor = value; }
        }

        public CRMain CREditorMain
        {
            get { return mainEditor; }
            set { mainEditor = value; }
        }
        public string WorkingPath
        {
            get { return workingpath; }
            // The path is mirrored into the document manager, so the two values stay equal as long
            // as it is set through this property.
            set
            {
                workingpath = value;
                DocMgr.WorkingPath = value;
            }
        }

        public bool IsApplicationInFBDMode
        {
            get { return wlrProgramTypeIsFBD; }
            set { wlrProgramTypeIsFBD = value; }
        } 
        
        /// <summary>
        /// Any exception here is swallowed with no report. If a control is missing, the wiring
        /// stops at that point and nothing signals the failure.
        /// </summary>
        internal void Activate()
        {try
            {
                // The document type is assigned before Initialize runs.
                DocMgr.DocumentType = typeof(CRefDocument);
                DocMgr.Initialize();

                // Handlers on one event run in subscription order. This one opens the chosen
                // document before the grid's handler on the next line runs.
                CrossRefHeader.ProgramFileChanged += new EventHandler<EventArgs>(CRHeaderInfo_ProgramFileChanged);
                CrossRefHeader.ProgramFileChanged += new System.EventHandler<System.EventArgs>(CRMain.TCEHeaderInfo_ProgramFileChanged);
                CrossRefHeader.OperandTypeChanged += new System.EventHandler<TCE.ICore.EvtArgs.OperandEventArgs>(DocMgr.CrossRefHeader_OperandTypeChanged);
                // ActivateEditor also subscribes here, so once both have run, each format request
                // reaches both grids.
                DocMgr.FormatCrossRefDataGrid += new EventHandler<TCE.ICore.EvtArgs.PrgFileEventArgs>(CRMain.DocMgr_FormatCrossRefDataGrid);
            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// Unlike Activate, this adds no grid handler to ProgramFileChanged; the editor grid is
        /// updated only through the format event.
        /// </summary>
        internal void ActivateEditor()
        {
            try
            {
                DocMgr.DocumentType = typeof(CRefDocument);
                DocMgr.InitializeEditor();

                CrossRefEditorHeader.ProgramFileChanged += new EventHandler<EventArgs>(CRHeaderEditorInfo_ProgramFileChanged);
                CrossRefEditorHeader.OperandTypeChanged += new System.EventHandler<TCE.ICore.EvtArgs.OperandEventArgs>(DocMgr.CrossRefHeader_OperandTypeChanged);
                DocMgr.FormatCrossRefDataGrid += new EventHandler<TCE.ICore.EvtArgs.PrgFileEventArgs>(CREditorMain.DocMgr_FormatCrossRefDataGrid);
            }
            catch (Exception)
            {
            }
        }

        void CRHeaderInfo_ProgramFileChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender must be a ComboBoxEx whose selected item is a string; anything else
                // throws, and the exception goes to CrossRefErrors.
                ComboBoxEx comboBox = (ComboBoxEx)sender;
                DocMgr.OpenDocument((string)comboBox.SelectedItem);
                // Reads the newly opened document, so the header always shows the device
                // properties of the current file.
                CrossRefHeader.AssocDevProps = DocMgr.ActiveDocument.DeviceProperties;
                // Signalled only when the open succeeds. On failure no signal is sent, and a
                // waiting thread stays blocked.
                this.WaitHandler.Set();
            }
            catch (Exception ex)
            {
                if (CrossRefErrors != null)
                    CrossRefErrors(ex);
            }
        }

        void CRHeaderEditorInfo_ProgramFileChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxEx comboBox = (ComboBoxEx)sender;
                DocMgr.OpenEditorDocument((string)comboBox.SelectedItem);
                // Uses the same ActiveDocument that the viewer path reads.
                CrossRefEditorHeader.AssocDevProps = DocMgr.ActiveDocument.DeviceProperties;
                this.WaitHandler.Set();
            }
            catch (Exception ex)
            {
                if (CrossRefErrors != null)
                    CrossRefErrors(ex);
            }
        }

        public void AddProgramFiles(ProgramFiles programFiles)
        {
            try
            {
                // Both lists are cleared first, so each call replaces the previous set. PrgFiles
                // belongs to the document manager, so its collection is emptied as well.
                ProgramFileNameList.Clear();
                PrgFiles.Clear();
                // programFiles works as a cursor: First starts it and Next advances it until it
                // returns null. On empty input the method returns with both lists cleared and the
                // header and grid left untouched.
                ProgramFile aProgramFile = programFiles.First;
                if (aProgramFile == null) return;
                // The do-while is safe because the first item was checked above. With files A and
                // B, both lists end as [A, B].
                do
                {
                    PrgFiles.Add(aProgramFile);
                    ProgramFileNameList.Add(aProgramFile.Name);
                    aProgramFile = programFiles.Next;
                }
                while (aProgramFile != null);
                // The header receives this list object itself, not a copy. DocMgr.ActiveDocument
                // must already exist, or the exception goes to CrossRefErrors and the controls
                // stay disabled.
                CrossRefHeader.ProgramFiles = this.ProgramFileNameList;
                CrossRefHeader.AssocDevProps = DocMgr.ActiveDocument.DeviceProperties;
                CRMain.EnableControls(true);
                CRMain.ConstructContextMenu();
                CrossRefHeader.EnableControls(true);

            }
            catch (Exception ex)
            {
                if (CrossRefErrors != null)
                    CrossRefErrors(ex);
            }
        }

        /// <summary>
        /// Same flow as AddProgramFiles, but it uses the editor cursor, AddEditor and the editor
        /// header and grid.
        /// </summary>
        public void AddEditorProgramFiles(ProgramFiles programFiles)
        {
            try
            {
                ProgramFileEditorNameList.Clear();
                PrgFilesEditor.Clear();
                ProgramFile aProgramFile = programFiles.FirstEditor;
                if (aProgramFile == null) return;
                do
                {
                    PrgFilesEditor.AddEditor(aProgramFile);
                    ProgramFileEditorNameList.Add(aProgramFile.Name);
                    aProgramFile = programFiles.NextEditor;
                }
                while (aProgramFile != null);
                CrossRefEditorHeader.ProgramFilesEditor = this.ProgramFileEditorNameList;
                CrossRefEditorHeader.AssocDevProps = DocMgr.ActiveDocument.DeviceProperties;
                CREditorMain.EnableControls(true);
                CREditorMain.ConstructContextMenu();
                CrossRefEditorHeader.EnableControls(true);

            }
            catch (Exception ex)
            {
                if (CrossRefErrors != null)
                    CrossRefErrors(ex);
            }
        }


        /// <summary>
        /// Shows the program-file picker and both panel titles on the viewer controls only.
        /// </summary>
        public void EnableCRWControls() 
        {
            CrossRefHeader.ProgramFileCombo.Visible = true;
            CrossRefHeader.ProgramFileLabel.Visible = true;
            CRMain.LDRPanel.TitlePanel.Visible = true;
            CRMain.WNVPanel.TitlePanel.Visible = true;
        }

        public void RefreshDeviceForPrgFile(
            Device_CrossREF ChangedDevice, string ProgramFileName)
        {
            // Column 2 switches to percent sizing and the allocation text is shown.
            // ShowCrefInfoForABTag reverses both changes.
            this.CrossRefHeader.tableLayoutPanel2.ColumnStyles[2].SizeType = SizeType.Percent;
            CRManager.CrossRefHeader.AllocationText.Visible = true;

            // The editor variant uses this same lookup.
            IDevice_CrossREF device = DocMgr.RefreshDeviceForPrgFile(ChangedDevice, ProgramFileName);

            // If the program file has no matching device, the changed device's own tag and comment
            // are shown instead.
            if (device == null)
            {
                this.CrossRefHeader.OprndText = ChangedDevice.Tag;
                this.CrossRefHeader.CmntText = ChangedDevice.Comment;
            }
            else
            {
                this.CrossRefHeader.OprndText = device.Tag;
                this.CrossRefHeader.CmntText = device.Comment;
            }
            
            // The allocation number always comes from ChangedDevice, whichever branch ran above.
            this.CrossRefHeader.AllocNoText = ChangedDevice.AllocationNo;

            // If the tag is empty, the operand shows the allocation number: a tag of "" with
            // AllocationNo "A1" displays "A1".
            if (CrossRefHeader.OprndText == string.Empty)
                CrossRefHeader.OprndText = CrossRefHeader.AllocNoText;
            // The grid is redrawn before ActiveProgramFile is set and before the grid settings and
            // data exchange run.
            CRMain.RefreshCrossReference();
            CrossRefHeader.ActiveProgramFile = ProgramFileName;
            CRMain.SetGridSettings();
            CrossRefHeader.DoDataExchange(null);
        }

        /// <summary>
        /// Mirrors RefreshDeviceForPrgFile on the editor header and grid.
        /// </summary>
        public void RefreshDeviceForEditorPrgFile(
            Device_CrossREF ChangedDevice, string ProgramFileName)
        {
            this.CrossRefEditorHeader.tableLayoutPanel2.ColumnStyles[2].SizeType = SizeType.Percent;
            CRManager.CrossRefEditorHeader.AllocationText.Visible = true;

            IDevice_CrossREF device = DocMgr.RefreshDeviceForPrgFile(ChangedDevice, ProgramFileName);

            if (device == null)
            {
                this.CrossRefEditorHeader.OprndText = ChangedDevice.Tag;
                this.CrossRefEditorHeader.CmntText = ChangedDevice.Comment;
            }
            else
            {
                this.CrossRefEditorHeader.OprndText = device.Tag;
                this.CrossRefEditorHeader.CmntText = device.Comment;
            }

            this.CrossRefEditorHeader.AllocNoText = ChangedDevice.AllocationNo;

            if (CrossRefEditorHeader.OprndText == string.Empty)
                CrossRefEditorHeader.OprndText = CrossRefEditorHeader.AllocNoText;
            CREditorMain.RefreshCrossReference();
            CrossRefEditorHeader.ActiveProgramFile = ProgramFileName;
            CREditorMain.SetGridSettings();
            CrossRefEditorHeader.DoDataExchange(null);
        }


        public void ShowCrefInfoForABTag(XmlNode node, string ProgramFileName)
        {
            // Sizes column 2 to its content and hides the allocation text, because this path shows
            // a node rather than an allocated device.
            CrossRefHeader.tableLayoutPanel2.ColumnStyles[2].SizeType = SizeType.AutoSize;
            CrossRefHeader.AllocationText.Visible = false;
            // The node must carry at least one attribute. There is no catch here, so any exception
            // reaches the caller.
            this.CrossRefHeader.OprndText = node.Attributes[0].Value;
            DocMgr.ShowCrossReference(node, ProgramFileName);

            CrossRefHeader.ActiveNode = node;
            CRMain.RefreshCrossReference();
            CRMain.SetGridSettings();
        }

        /// <summary>
        /// Forwards only to the viewer grid.
        /// </summary>
        public void SelectCrossReferenceRow(int programID, int RungNo, Point elementPoint)
        {
            CRMain.SelectCrossReferenceRow(programID, RungNo, elementPoint);
        }

        /// <summary>
        /// Returns the key of the first device property, in dictionary enumeration order, whose
        /// symbol occurs in the string and whose number falls in any of its four ranges. If none
        /// matches, it returns an empty string.
        /// </summary>
        public string GetDeviceType(string device)
        {
            long deviceNumber;

            string deviceNo = string.Empty;

            char[] delimiter = new char[] { ' ', '-', '.' };

            string key = string.Empty;
            int index = 0;

            foreach (KeyValuePair<string, IDeviceProperty> deviceProperty in DocMgr.ActiveDocument.DeviceProperties)
            {
                // A property whose symbol matches but whose number is out of range does not end
                // the search; later properties are still tried.
                if (device.Contains(deviceProperty.Value.Symbol))
                {
                    index = device.IndexOf(deviceProperty.Value.Symbol);
                    // The number is the text after the symbol's first occurrence. With symbol "X"
                    // and device "X20", deviceNo is "20".
                    deviceNo = device.Substring(index + deviceProperty.Value.Symbol.Length);

                    // If the symbol ends the string, the second token after splitting on space,
                    // hyphen or dot is used instead. A string with no delimiter throws an
                    // IndexOutOfRangeException.
                    if (string.IsNullOrEmpty(deviceNo))
                    {
                        deviceNo = device.Split(delimiter)[1];
                    }

                    // Non-numeric text, such as "20A", throws here. The exception leaves the
                    // method even if a later property would have matched.
                    deviceNumber = long.Parse(deviceNo);

                    // The four min/max pairs are inclusive. With Min1 0 and Max1 100, the number
                    // 20 matches.
                    if ((deviceNumber >= deviceProperty.Value.Min1 && deviceNumber <= deviceProperty.Value.Max1) ||
                    (deviceNumber >= deviceProperty.Value.Min2 && deviceNumber <= deviceProperty.Value.Max2) ||
                    (deviceNumber >= deviceProperty.Value.Min3 && deviceNumber <= deviceProperty.Value.Max3) ||
                    (deviceNumber >= deviceProperty.Value.Min4 && deviceNumber <= deviceProperty.Value.Max4))
                    {
                        key = deviceProperty.Key;
                        break;
                    }
                }
            }

            return key;
        }

        /// <summary>
        /// Uses the same matching as GetDeviceType but returns the property itself, or null when
        /// nothing matches.
        /// </summary>
        public IDeviceProperty GetDeviceProperty(string device)
        {
            long deviceNumber;

            string deviceNo = string.Empty;

            char[] delimiter = new char[] { ' ', '-', '.' };

            string key = string.Empty;
            int index = 0;

            foreach (KeyValuePair<string, IDeviceProperty> deviceProperty in DocMgr.ActiveDocument.DeviceProperties)
            {
                if (device.Contains(deviceProperty.Value.Symbol))
                {
                    index = device.IndexOf(deviceProperty.Value.Symbol);
                    deviceNo = device.Substring(index + deviceProperty.Value.Symbol.Length);

                    if (string.IsNullOrEmpty(deviceNo))
                    {
                        deviceNo = device.Split(delimiter)[1];
                    }

                    deviceNumber = long.Parse(deviceNo);

                    if ((deviceNumber >= deviceProperty.Value.Min1 && deviceNumber <= deviceProperty.Value.Max1) ||
                    (deviceNumber >= deviceProperty.Value.Min2 && deviceNumber <= deviceProperty.Value.Max2) ||
                    (deviceNumber >= deviceProperty.Value.Min3 && deviceNumber <= deviceProperty.Value.Max3) ||
                    (deviceNumber >= deviceProperty.Value.Min4 && deviceNumber <= deviceProperty.Value.Max4))
                    {
                        return deviceProperty.Value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// These three methods change the data through the document manager and then redraw only
        /// the viewer grid; the editor grid is not refreshed.
        /// </summary>
        public void AddCrossRef(Device_CrossREF NeoDev)
        {
            DocMgr.AddCrossRef(NeoDev);
            CRMain.RefreshCrossReference();
        }

        public void UpdateCrossRef(Device_CrossREF NeoDev, CrossReference_CrossREF oldCrossRef)
        {
            DocMgr.UpdateCrossRef(NeoDev, oldCrossRef);
            CRMain.RefreshCrossReference();
        }

        public void RemoveCrossRef(Device_CrossREF NeoDev, CrossReference_CrossREF oldCrossRef)
        {
            DocMgr.RemoveCrossRef(NeoDev, oldCrossRef);
            CRMain.RefreshCrossReference();
        }

        /// <summary>
        /// Only records the link in the document manager; no grid is redrawn.
        /// </summary>
        public void LinkTagFile(ProgramFile programFile, TagFile tagFile)        
        {
          DocMgr.AssociateTagFile(programFile, tagFile);
        }

    }
}
