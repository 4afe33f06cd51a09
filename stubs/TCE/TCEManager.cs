// Stands in for the tag/comment editor library (TCE): the editor's manager. It keeps the program
// files and their documents (one TCEDocument per program file, in DocMgr), loads the device
// definitions for them, saves the tag files, and tells listeners when a device changes.
using System;
using System.IO;
using System.Windows.Forms;
using Data;
using Data.Core;
using TCE.ICore.Data;
using TCE.ICore.EvtArgs;
using TCE.ICore.Interfaces;

namespace TCE
{
    public class TCEManager
    {
        private static TCEManager instance;
        private readonly DocumentManager docMgr = new DocumentManager();
        private TCE.Controls.TCEMain tceMain;

        public event EventHandler<DeviceEventArgs> DeviceChanged;
        public event EventHandler<DeviceEventArgs> ReplaceDevice;
        public event EventHandler RefreshCRWMessage;
        public event EventHandler ABTagFileUpdated;
        public event EventHandler ABTagRenamed;
        public event EventHandler ABTagDeleteConfirmation;
        public event Action<bool> TCEAlwaysOnTop;

        private TCEManager()
        {
            docMgr.DocumentType = typeof(TCEDocument);
            // The settings (among them the section size the device readers need) are read before
            // any program file is added.
            SetConfigPath(null);
            // The device definitions must be loaded (ConfigManager's handler) before a document of
            // an added program file opens (DocumentManager's handler), so ConfigManager subscribes first.
            Config.ConfigManager.Instance.PrgFiles = docMgr.PrgFiles;
            docMgr.Initialize();
            docMgr.DeviceChanged += (s, e) => DeviceChanged?.Invoke(this, e);
            docMgr.ReplaceDevice += (s, e) => ReplaceDevice?.Invoke(this, e);
        }

        public static TCEManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TCEManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// The documents of the program files, by program file name.
        /// </summary>
        public DocumentManager DocMgr
        {
            get { return docMgr; }
        }

        /// <summary>
        /// The editor panel (device tree and tag grid) shown by TCEContainer.
        /// </summary>
        public TCE.Controls.TCEMain TCEMain
        {
            get
            {
                if (tceMain == null || tceMain.IsDisposed)
                {
                    tceMain = new TCE.Controls.TCEMain(this);
                }
                return tceMain;
            }
        }

        public IntPtr ParentHwnd { get; set; }
        public bool IsDeviceAddreesEditable { get; set; }
        public bool IsTCEForWNV { get; set; }
        public string SelectedProgramFile { get; set; } = string.Empty;

        /// <summary>
        /// Which devices ValidateDeviceAddress accepts: a Common.Defines.TCEDeviceTypeFilter value.
        /// </summary>
        public string EditorFilter { get; set; } = Common.Defines.TCEDeviceTypeFilter.ALL;

        public string WorkingPath
        {
            get { return docMgr.WorkingPath; }
        }

        /// <summary>
        /// The folder of Config.xml and the device definitions; reads the editor settings there.
        /// </summary>
        public void SetConfigPath(string path)
        {
            if (string.IsNullOrEmpty(Common.Defines.StaticVariables.TCE_REFERENCE_CONFIG_PATH))
            {
                Common.Defines.StaticVariables.TCE_REFERENCE_CONFIG_PATH = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            }
            if (!string.IsNullOrEmpty(path))
            {
                Config.ConfigManager.Instance.ConfigPath = path;
            }
            Config.ConfigManager.Instance.ReadINIConfig();
        }

        /// <summary>
        /// The folder where the tag files of the project are read and written.
        /// </summary>
        public void SetWorkingPath(string path)
        {
            docMgr.WorkingPath = path;
            Config.ConfigManager.Instance.WorkingPath = path;
            CrossReference.CrossRefManager.Instance.WorkingPath = path;
        }

        /// <summary>
        /// Loads the editor strings of the language (English, Japanese, German, Spanish, Chinese).
        /// </summary>
        public void SetLanguage(string language)
        {
            string suffix = "EN";
            switch (language)
            {
                case "Japanese": suffix = "JP"; break;
                case "German": suffix = "DE"; break;
                case "Spanish": suffix = "SP"; break;
                case "Chinese": suffix = "CH"; break;
            }
            string[] files = Directory.GetFiles(Application.StartupPath, "TCE_" + suffix + ".xml", SearchOption.AllDirectories);
            if (files.Length != 0)
            {
                Common.Multilang.ResourceManager.Instance.ResourceLocation = files[0];
                Common.Multilang.ResourceManager.Instance.LoadResources();
            }
        }

        /// <summary>
        /// Adds a program file (a ProgramFile); its document is opened and becomes active.
        /// </summary>
        public void AddProgramFile(IComSerialize data)
        {
            ProgramFile programFile = (ProgramFile)data;
            SelectedProgramFile = programFile.Name;
            docMgr.PrgFiles.Add(programFile);
            HookDocuments();
            CrossReference.CrossRefManager.Instance.AddProgramFiles(docMgr.PrgFiles);
            TCEMain.UpdateView();
        }

        /// <summary>
        /// Adds a program file read from another project; with replace an open one of the same
        /// name is reloaded.
        /// </summary>
        public void ImportProgramFile(IComSerialize data, bool replace)
        {
            ProgramFile programFile = (ProgramFile)data;
            if (docMgr.Documents.ContainsKey(programFile.Name))
            {
                if (replace)
                {
                    docMgr.PrgFiles.Modify(programFile);
                }
                return;
            }
            AddProgramFile(programFile);
        }

        public void RemoveProgramFile(IComSerialize data)
        {
            docMgr.PrgFiles.Remove(((ProgramFile)data).Name);
            TCEMain.UpdateView();
        }

        /// <summary>
        /// Adds the tag and comment of a device (a Device) sent by another program.
        /// </summary>
        public void AddDevice(IComSerialize data)
        {
            UpdateDevice(data);
        }

        /// <summary>
        /// Changes the tag and comment of a device (a Device); an empty tag and comment removes it.
        /// </summary>
        public void UpdateDevice(IComSerialize data)
        {
            Device device = (Device)data;
            Document document = FindDocument(device.ProgramFileName);
            if (document == null)
            {
                return;
            }
            Device_CrossREF changed = new Device_CrossREF(device.AllocationNo)
            {
                Key = string.IsNullOrEmpty(device.Key) ? device.AllocationNo.Replace(" ", "") : device.Key,
                Tag = device.Tag, Comment = device.Comment, DeviceType = device.DeviceType, Originator = device.Originator,
                TagFileName = document.TagFileName
            };
            document.UpdateDevice(changed);
            document.UpdateTable(changed);
            TCEMain.RefreshGrid();
        }

        /// <summary>
        /// Removes the tag and comment of a device (a Device).
        /// </summary>
        public void RemoveDevice(IComSerialize data, IComSerialize tag)
        {
            Device device = (Device)data;
            Device removed = new Device(device.AllocationNo, string.Empty, string.Empty) { Key = device.Key, ProgramFileName = device.ProgramFileName };
            UpdateDevice(removed);
            docMgr.RemoveDevice(device);
        }

        public void LinkTagFile(string programFile, TagFile tagFile)
        {
            ProgramFile file = docMgr.PrgFiles[programFile];
            if (file != null)
            {
                file.AssociatedTagFiles.Add(tagFile);
                docMgr.AssociateTagFile(file, tagFile);
                TCEMain.RefreshGrid();
            }
        }

        public void DeLinkTagFile(string programFile, string tagFile)
        {
            ProgramFile file = docMgr.PrgFiles[programFile];
            if (file != null)
            {
                file.AssociatedTagFiles.RemoveAll(item => item.Name == tagFile || Path.GetFileName(item.Name) == tagFile);
                docMgr.PrgFiles.Modify(file);
                TCEMain.RefreshGrid();
            }
        }

        /// <summary>
        /// Writes the tag file of every program file to the working folder.
        /// </summary>
        public bool Save()
        {
            return docMgr.Save();
        }

        public void Close()
        {
            docMgr.Close();
            docMgr.PrgFiles.Clear();
            TCEMain.UpdateView();
        }

        public void CloseABTag()
        {
            docMgr.Close();
        }

        public void OnClearABtagFile(string fileNames)
        {
            docMgr.OnClearABtagFile(fileNames);
        }

        public void SaveABTagProject()
        {
            docMgr.Close();
        }

        /// <summary>
        /// Saves the AB tag file of the active document under a new name in the working folder.
        /// </summary>
        public void SaveAsABTagProject(string fileName)
        {
            Document document = docMgr.ActiveDocument;
            if (document != null && document.ActiveABTagDocument != null)
            {
                document.ActiveABTagDocument.Save(Path.Combine(WorkingPath, Path.GetFileName(fileName)));
            }
        }

        /// <summary>
        /// Saves the settings and closes the documents.
        /// </summary>
        public void Shutdown()
        {
            Config.ConfigManager.Instance.WriteINIConfig();
            Close();
        }

        /// <summary>
        /// Reads the cross references of the program files again and shows them.
        /// </summary>
        public void RefreshCRWData()
        {
            foreach (Document document in docMgr.Documents.Values)
            {
                document.RefreshCRW(null);
            }
            TCEMain.RefreshGrid();
            RefreshCRWMessage?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows or hides the device types of a program file in the tree.
        /// </summary>
        public void RefreshOperandCombo(bool show, string programFile)
        {
            TCEMain.ShowProgramFile(programFile, show);
        }

        public void ChangeHeaderPrgFileCaption(string caption)
        {
            TCEMain.Caption = caption;
        }

        /// <summary>
        /// Shows the device in the editor: its program file and device type, with its row selected.
        /// </summary>
        public void UpdateTCEHeader(Device device)
        {
            TCEMain.ShowDevice(device);
        }

        public void SetAlwaysOnTop(bool onTop)
        {
            TCEAlwaysOnTop?.Invoke(onTop);
        }

        /// <summary>
        /// Whether device (an address or a tag name) is a device of the document that EditorFilter
        /// accepts; tag gets the device's address.
        /// </summary>
        public bool ValidateDeviceAddress(Document document, string device, ref string tag)
        {
            if (document == null || string.IsNullOrEmpty(device))
            {
                return false;
            }
            string address = device;
            foreach (IDevice_CrossREF known in document.Devices.Values)
            {
                if (!string.IsNullOrEmpty(known.Tag) && known.Tag == device && !string.IsNullOrEmpty(known.AllocationNo))
                {
                    address = known.AllocationNo;
                    break;
                }
            }
            IDeviceProperty property = document.GetDeviceProperty(address.Replace(" ", ""));
            if (property == null || !FilterAccepts(property))
            {
                return false;
            }
            string corrected = docMgr.GetCorrectDeviceAddress(address, property);
            tag = string.IsNullOrEmpty(corrected) ? address : corrected;
            return true;
        }

        private bool FilterAccepts(IDeviceProperty property)
        {
            string filter = EditorFilter ?? Common.Defines.TCEDeviceTypeFilter.ALL;
            bool word = !string.IsNullOrEmpty(property.WordBit) ? property.WordBit == "Word" : !property.IsBit;
            if (filter.StartsWith("WORD") && !word || filter.StartsWith("BIT") && word)
            {
                return false;
            }
            if (filter.EndsWith("_R_RW") || filter == Common.Defines.TCEDeviceTypeFilter.ALL)
            {
                return true;
            }
            return filter.EndsWith("_RW") ? !property.IsReadOnly : property.IsReadOnly;
        }

        private Document FindDocument(string programFileName)
        {
            Document document;
            if (!string.IsNullOrEmpty(programFileName) && docMgr.Documents.TryGetValue(programFileName, out document))
            {
                return document;
            }
            return docMgr.ActiveDocument;
        }

        /// <summary>
        /// Passes on the AB tag file events of the documents.
        /// </summary>
        private void HookDocuments()
        {
            foreach (Document document in docMgr.Documents.Values)
            {
                document.ABTagFileUpdated -= Document_ABTagFileUpdated;
                document.ABTagFileUpdated += Document_ABTagFileUpdated;
                document.ABTagRenamed -= Document_ABTagRenamed;
                document.ABTagRenamed += Document_ABTagRenamed;
                document.ABTagDeleteConfirmation -= Document_ABTagDeleteConfirmation;
                document.ABTagDeleteConfirmation += Document_ABTagDeleteConfirmation;
            }
        }

        private void Document_ABTagFileUpdated(object sender, EventArgs e)
        {
            ABTagFileUpdated?.Invoke(this, e);
        }

        private void Document_ABTagRenamed(object sender, EventArgs e)
        {
            ABTagRenamed?.Invoke(this, e);
        }

        private void Document_ABTagDeleteConfirmation(object sender, EventArgs e)
        {
            ABTagDeleteConfirmation?.Invoke(this, e);
        }
    }
}
