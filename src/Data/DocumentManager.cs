/*
 * Keeps two sets of program-file documents, one for the main view and one for the editor, each
 * keyed by program file name and each with its own active document. Initialize and
 * InitializeEditor subscribe to the ProgramFiles collections and create a document of DocumentType
 * for each file; later add, remove and clear notifications from those collections keep the
 * dictionaries and active documents in step. Device updates first fill in derived fields through
 * setDeviceProp, then go to the document found by tag file name and are announced through
 * DeviceChanged or ReplaceDevice. Save, AutoSave and the tag-file helpers walk the main documents,
 * while GetDocumnet searches the editor set whenever an editor document is active.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Common;
using Common.Multilang;
using TCE.ICore.Data;
using TCE.ICore.EvtArgs;
using TCE.ICore.Interfaces;
using Data.Core;
using TCE.ICore;

namespace Data
{
    public class DocumentManager
    {
        public event EventHandler<DeviceEventArgs> DeviceChanged;
        public event EventHandler<DeviceEventArgs> ReplaceDevice;
        public event EventHandler<DeviceEventArgs> DeviceAdded;
        public event EventHandler<DeviceEventArgs> DeviceRemoved;
        public event EventHandler<DeviceEventArgs> TagChanged;
        public event EventHandler<PrgFileEventArgs> FormatCrossRefDataGrid;

        /// <summary>
        /// Type created through Activator for every program file; it must derive from Core.Document
        /// and have a constructor taking the program file and this manager, otherwise the `as` cast
        /// yields null.
        /// </summary>
        private Type docType = typeof(Core.Document);

        private readonly ProgramFiles prgFiles = new ProgramFiles();
        private readonly ProgramFiles prgEditorFiles = new ProgramFiles();

        private string path = string.Empty;
        private string workingpath = string.Empty;
        private string backUpWorkingPath = string.Empty;

        private Core.Document activeDocument;
        public Core.Document activeEditorDocument;

        /// <summary>
        /// Main documents keyed by program file name; the keys are compared exactly, with case
        /// mattering.
        /// </summary>
        private Dictionary<string, Core.Document> Docs =
            new Dictionary<string, Core.Document>();

        /// <summary>
        /// Editor documents, kept apart from the main set and switched by the editor handlers and
        /// OpenEditorDocument.
        /// </summary>
        private Dictionary<string, Core.Document> EditorDocs =
            new Dictionary<string, Core.Document>();

        public Type DocumentType
        {
            get => docType;
            set => docType = value;
        }
        public ProgramFiles PrgFiles => prgFiles;
        public ProgramFiles PrgEditorFiles => prgEditorFiles;

        public Core.Document ActiveDocument
        {
            // An active editor document takes precedence over the main one. The setter writes only
            // the main slot, so after assigning a main document, reading this property still
            // returns the editor document if one is active.
            get => activeEditorDocument ?? activeDocument;
            set => activeDocument = value;
        }

        private Core.Document ActiveEditorDocument
        {
            set => activeEditorDocument = value;
        }

        public string Path
        {
            get => path;
            set => path = value;
        }
        public string WorkingPath
        {
            get => workingpath;
            set => workingpath = value;
        }
        public string BackUpWorkingPath
        {
            get => backUpWorkingPath;
            set => backUpWorkingPath = value;
        }

        /// <summary>
        /// Needs an active document; with none, reading this throws.
        /// </summary>
        public Dictionary<string, IDevice_CrossREF> ActiveDevices
            => ActiveDocument.Devices;

        public Dictionary<string, Core.Document> Documents
        {
            get => Docs;
            set => Docs = value;
        }

        public Dictionary<string, Core.Document> EditorDocuments
        {
            get => EditorDocs;
            set => EditorDocs = value;
        }



        private void GenerateFiles()
        {
        }

        public IDeviceProperty GetDeviceProperty(Document doc, string device, bool isPDDevice = false)
        {
           return doc.GetDeviceProperty(device, isPDDevice);
        }


        private void LoadLoggerConfiguration()
        {
            // Copies the current LoggerConfig values into a new LoggerInfo, replacing whatever the
            // logger held before.
            Common.Logger.LoggerInfo = new Common.LoggerInfo()
                                           {
                                               IsLoggingEnabled = LoggerConfig.IsLoggingEnabled,
                                               LoggerType = LoggerConfig.TYPE,
                                               LogLevel = LoggerConfig.LOGLEVEL,
                                               LogFileName = LoggerConfig.FileName,
                                               LogMachineName = LoggerConfig.MachineName,
                                               LogApplicationName = LoggerConfig.LogName
                                           };
        }

        /// <summary>
        /// Each call adds the four handlers again, so calling this twice makes every collection
        /// event run the handlers twice.
        /// </summary>
        public void Initialize()
        {
            PrgFiles.ProgramFileAdded +=
                PrgFiles_ProgramFileAdded;
            PrgFiles.ProgramFileRemoved +=
                PrgFiles_ProgramFileRemoved;
            PrgFiles.ProgramFilesCleared +=
                PrgFiles_ProgramFilesCleared;
            PrgFiles.ProgramFilesModified +=
                PrgFiles_ProgramFilesModified;

            LoadLoggerConfiguration();
            if (DocumentType != typeof(CRefDocument))
            {
                GenerateFiles();
            }

            // PrgFiles works as a cursor: First starts the walk and Next moves on, returning null
            // after the last file.
            var current = PrgFiles.First;
            if (current == null)
            {
                return;
            }

            Core.Document document = null;
            do
            {
                // Files whose name is already in Documents keep their existing document, so
                // calling this again only adds documents for new files.
                if (!Documents.TryGetValue(current.Name, out document))
                {
                    var Doc = Activator.CreateInstance(DocumentType, current, this) as Core.Document;
                    Documents.Add(current.Name, Doc);

                    // The first document created becomes active only when no document (main or
                    // editor, through the getter) is active yet.
                    if (ActiveDocument == null)
                    {
                        ActiveDocument = Doc;
                    }
                }

            } while ((current = PrgFiles.Next) != null);
        }

        /// <summary>
        /// Mirrors Initialize for the editor set. It does not subscribe to a modified event, so
        /// editor documents are not reopened when a file changes.
        /// </summary>
        public void InitializeEditor()
        {
            PrgEditorFiles.ProgramFileAdded +=
                PrgEditorFiles_ProgramFileAdded;
            PrgEditorFiles.ProgramFileRemoved +=
                PrgEditorFiles_ProgramFileRemoved;
            PrgEditorFiles.ProgramFilesCleared +=
                PrgEditorFiles_ProgramFilesCleared;

            var current = PrgEditorFiles.FirstEditor;
            if (current == null)
            {
                return;
            }

            Core.Document document = null;
            do
            {
                if (!EditorDocuments.TryGetValue(current.Name, out document))
                {
                    var doc = Activator.CreateInstance(DocumentType, current, this);
                    EditorDocuments.Add(current.Name, ((Core.Document) doc));

                    // Checks the editor field directly, so only an existing editor document stops
                    // the first new one from becoming active.
                    if (activeEditorDocument == null)
                    {
                        ActiveEditorDocument = ((Core.Document) doc);
                    }
                }

            } while ((current = PrgEditorFiles.NextEditor) != null);
        }

        private void PrgFiles_ProgramFilesModified(object sender, PrgFileEventArgs e)
        {
            var prgfile = e.ChangedProgramFile;
            // Only the active document is reopened; a change to any other program file is ignored
            // here.
            if (ActiveDocument.PrgFileName == prgfile.Name)
            {
                ActiveDocument.Open(false);
            }
        }

        public void OpenDocument(string programFile)
        {
            // The outgoing document's tables are cleared before switching, so only the active
            // document holds loaded data.
            if (ActiveDocument != null)
            {
                ActiveDocument.ClearDataTables();
            }

            // The indexer throws KeyNotFoundException when programFile is not a key in Documents.
            ActiveDocument = Documents[programFile];

            ActiveDocument.Activate();
        }

        public void OpenEditorDocument(string programFile)
        {
            if (activeEditorDocument != null)
            {
                activeEditorDocument.ClearDataTables();
            }

            ActiveEditorDocument = 
                EditorDocuments[programFile];

            activeEditorDocument.Activate();
        }

        /// <summary>
        /// Returns true whatever happens in the per-document calls, as long as none of them throws.
        /// </summary>
        public bool Close()
        {
            foreach (var item in Documents)
            {
                item.Value.CloseAnSaveUserDataTypeForAbTag();
            }
            return true;
        }

        public bool OnClearABtagFile(string fileNames)
        {
            try
            {
                foreach (var document in Documents)
                {
                    // fileNames is a '|' separated list; for example "A.PRG|B.PRG" checks each
                    // document against both names, ignoring case.
                    foreach (var fileName in fileNames.Split('|'))
                    {
                        if (fileName.ToUpperInvariant() == document.Value.PrgFileName.ToUpperInvariant())
                        {
                            //To clear ab Tag while closing TCE.
                            XmlDocument abTagDocument = document.Value.ActiveABTagDocument;
                            // Removing the Scopes and Host children of the TagInfo root leaves the
                            // rest of the AB tag XML in place; either node may be missing.
                            XmlNode nodeScopes = abTagDocument.SelectSingleNode("/TagInfo/Scopes");
                            XmlNode nodeHost = abTagDocument.SelectSingleNode("/TagInfo/Host");
                            if (nodeScopes != null)
                            {
                                abTagDocument.DocumentElement.RemoveChild(nodeScopes);
                            }

                            if (nodeHost != null)
                            {
                                abTagDocument.DocumentElement.RemoveChild(nodeHost);
                            }
                            // The save path is plain concatenation, so WorkingPath must end with a
                            // directory separator.
                            abTagDocument.Save(WorkingPath + document.Value.TagFileName);
                            document.Value.ActiveABTagDocument = abTagDocument;
                            // Only the inner loop stops; the outer loop goes on to check the
                            // remaining documents.
                            break;
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// Writes every main document to WorkingPath and always returns true.
        /// </summary>
        public bool Save()
        {
            foreach (var item in Documents)
            {
                item.Value.Save(WorkingPath);
            }
            return true;
        }

        public bool Save(string PrgFileName)
        {
            foreach (var item in Documents)
            {
                // Compares against the dictionary key with case mattering; an unknown name saves
                // nothing and still returns true.
                if (item.Key == PrgFileName)
                {
                    item.Value.Save(WorkingPath);
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the same documents as Save but to BackUpWorkingPath, leaving the working copies
        /// untouched.
        /// </summary>
        public void AutoSave()
        {
            foreach (var item in Documents)
            {
                item.Value.Save(BackUpWorkingPath);
            }
        }

        public void AddDevice(Device_CrossREF device)
        {
            // Documents are matched on their PrgFileName property rather than the dictionary key,
            // and only the first match receives the device.
            foreach (var item in Documents)
            {
                if (item.Value.PrgFileName == device.ProgramFileName)
                {
                    // Devices is keyed by allocation number; adding a second device with the same
                    // AllocationNo throws ArgumentException.
                    item.Value.Devices.Add(device.AllocationNo, device);
                    break;
                }
            }

        }

        public void AddCrossRef(Device_CrossREF device)
        {
            foreach (var item in Documents)
            {
                if (item.Value.PrgFileName == device.ProgramFileName)
                {
                    item.Value.AddCrossRef(device);
                    break;
                }
            }
        }


        public void RemoveCrossRef(Device_CrossREF device, CrossReference_CrossREF oldCrossReference)
        {
            foreach (var item in Documents)
            {
                if (item.Value.PrgFileName == device.ProgramFileName)
                {
                    item.Value.RemoveCrossRef(device, oldCrossReference);
                    break;
                }
            }
        }

        public void UpdateCrossRef(Device_CrossREF device, CrossReference_CrossREF oldCrossRef)
        {
            foreach (var item in Documents)
            {
                if (item.Value.PrgFileName == device.ProgramFileName)
                {
                    item.Value.UpdateCrossRef(device, oldCrossRef);
                    break;
                }
            }
        }



        public void RemoveDevice(Device device)
        {
            foreach (var item in Documents)
            {
                if (item.Value.PrgFileName == device.ProgramFileName)
                {
                    break;
                }
            }

        }

        /// <summary>
        /// Fills the derived fields, then applies the device to whatever ActiveDocument returns,
        /// even if the device belongs to another document, and raises DeviceChanged.
        /// </summary>
        public void UpdateDevice(IDevice_CrossREF device)
        {
            setDeviceProp(device);

            ActiveDocument.UpdateDevice(device);
            if (DeviceChanged != null)
            {
                DeviceChanged.Invoke(this, new DeviceEventArgs(device));
            }
        }

        /// <summary>
        /// Only fills the derived fields of both devices and raises ReplaceDevice with the new
        /// device first and the old one second; no document is changed here.
        /// </summary>
        public void UpdateDevice(IDevice_CrossREF oldDevice, IDevice_CrossREF newDevice)
        {
            setDeviceProp(oldDevice);
            setDeviceProp(newDevice);

            if (ReplaceDevice != null)
            {
                ReplaceDevice.Invoke(this, new DeviceEventArgs(newDevice, oldDevice));
            }
        }

        /// <summary>
        /// Unlike the single-argument overload, this targets the document that owns the device's
        /// tag file, returning silently when none is found, and raises DeviceChanged only when
        /// resend is true.
        /// </summary>
        public void UpdateDevice(IDevice_CrossREF device, bool resend)
        {
            setDeviceProp(device);

            Core.Document doc = GetDocumnet(device.TagFileName);
            if (doc == null) return;

            doc.UpdateDevice(device);
            doc.UpdateTable(device);
            if (resend && DeviceChanged != null)
            {
                DeviceChanged.Invoke(this, new DeviceEventArgs(device));
            }
        }


        /// <summary>
        /// Derives DeviceID, DeviceAddress and Bit from the allocation number using the property of
        /// the document that owns the device's tag file, then normalises TagFileName to that
        /// document's own tag file. A null device or an unknown tag file leaves the device
        /// unchanged.
        /// </summary>
        public void setDeviceProp(IDevice_CrossREF device)
        {
            if (device == null) return;
            Core.Document doc = GetDocumnet(device.TagFileName);
            if (doc == null) return;

            IDeviceProperty devProp;
            // The property lookup uses the allocation number when the document has no display
            // property, and the device key otherwise.
            if (doc.DeviceDisplayProperty == null)
            {
                devProp = GetDeviceProperty(doc, device.AllocationNo);
            }
            else
            {
                devProp = GetDeviceProperty(doc, device.Key);
            }

            if (devProp != null && !string.IsNullOrEmpty(device.AllocationNo))
            {
                device.DeviceID = devProp.ID;
                // The address is the allocation number with the symbol cut off; an allocation
                // number shorter than the symbol makes Substring throw.
                device.DeviceAddress = device.AllocationNo.Substring(devProp.Symbol.Length);
                // The non-short-circuit & evaluates both sides. For example, with symbol "D", a
                // bit property and AllocationNo "D100.5", the address "100.5" becomes Bit "5" and
                // DeviceAddress "100".
                if (devProp.IsBit & device.DeviceAddress.Contains("."))
                {
                    device.Bit = device.DeviceAddress.Split('.').GetValue(1).ToString();
                    device.DeviceAddress = device.DeviceAddress.Split('.').GetValue(0).ToString();
                }
            }
            device.TagFileName = doc.TagFileName;
            device.Originator = "TCE";
        }

        public void UpdateTag(IDevice_CrossREF device)
        {
            ActiveDocument.UpdateTag(device);
        }

        /// <summary>
        /// Sets only the main active slot to null; an active editor document stays and is still
        /// returned by ActiveDocument.
        /// </summary>
        public void Clear()
        {
            foreach (var item in Documents)
            {
                item.Value.ClearDataTables();
            }
            Documents.Clear();
            ActiveDocument = null;
        }

        public void ClearEditor()
        {
            foreach (var item in EditorDocuments)
            {
                item.Value.ClearDataTables();
            }
            EditorDocuments.Clear();
            ActiveEditorDocument = null;
        }

        public void PrgFiles_ProgramFilesCleared(object sender, EventArgs e)
        {
            Clear();
        }

        public void PrgEditorFiles_ProgramFilesCleared(object sender, EventArgs e)
        {
            ClearEditor();
        }

        /// <summary>
        /// Removes the document, clears the outgoing active document's tables, then makes whichever
        /// entry the dictionary enumerator yields first the new active document.
        /// </summary>
        public void PrgFiles_ProgramFileRemoved(object sender, PrgFileEventArgs e)
        {
            var key = e.ProgramFileName;
            Documents.Remove(key);
            if (ActiveDocument != null)
            {
                ActiveDocument.ClearDataTables();
            }

            var enumerator = Documents.GetEnumerator();
            enumerator.MoveNext();
            // On an empty dictionary Current is the default pair, so Value is null, the active
            // document becomes null and nothing is activated.
            ActiveDocument = enumerator.Current.Value;
            if (ActiveDocument != null)
            {
                ActiveDocument.Activate();
            }
        }

        /// <summary>
        /// Same steps as the main removal handler, applied to the editor set and the editor active
        /// slot.
        /// </summary>
        public void PrgEditorFiles_ProgramFileRemoved(object sender, PrgFileEventArgs e)
        {
            var key = e.ProgramFileName;
            EditorDocuments.Remove(key);
            if (activeEditorDocument != null)
            {
                activeEditorDocument.ClearDataTables();
            }

            var enumerator = EditorDocuments.GetEnumerator();
            enumerator.MoveNext();
            ActiveEditorDocument = enumerator.Current.Value;
            if (activeEditorDocument != null)
            {
                activeEditorDocument.Activate();
            }
        }

        /// <summary>
        /// A fresh document is always built and activated, even for a name already present, and it
        /// then replaces the existing dictionary entry. A replaced instance has its tables cleared
        /// only if it was the active one.
        /// </summary>
        public void PrgFiles_ProgramFileAdded(object sender, PrgFileEventArgs e)
        {
            var programFile = e.ChangedProgramFile;

            var document = Activator.CreateInstance(DocumentType, programFile, this) as Core.Document;

            if (ActiveDocument != null)
            {
                ActiveDocument.ClearDataTables();
            }

            ActiveDocument = document;
            document.Activate();

            if (!Documents.ContainsKey(programFile.Name))
            {
                Documents.Add(programFile.Name, document);
            }
            else
            {
                if (Documents.ContainsKey(programFile.Name))
                {
                    Documents[programFile.Name] = document;
                }
            }
        }

        /// <summary>
        /// Editor counterpart of PrgFiles_ProgramFileAdded; the new document becomes the active
        /// editor document before it is stored.
        /// </summary>
        public void PrgEditorFiles_ProgramFileAdded(object sender, PrgFileEventArgs e)
        {
            var programFile = e.ChangedProgramFile;

            var document = Activator.CreateInstance(DocumentType, programFile, this) as Core.Document;

            if (activeEditorDocument != null)
            {
                activeEditorDocument.ClearDataTables();
            }

            ActiveEditorDocument = document;
            activeEditorDocument.Activate();

            if (!EditorDocuments.ContainsKey(programFile.Name))
            {
                EditorDocuments.Add(programFile.Name, document);
            }
            else
            {
                if (EditorDocuments.ContainsKey(programFile.Name))
                {
                    EditorDocuments[programFile.Name] = document;
                }
            }
        }

        /// <summary>
        /// Selects the operand's device in the active document, then fills its derived fields and
        /// raises DeviceChanged through UpdateDevice.
        /// </summary>
        public void CrossRefHeader_OperandTypeChanged(object sender, OperandEventArgs e)
        {
            ActiveDocument.SetActiveDevice(e.ChangedOperand);
            UpdateDevice(ActiveDocument.ActiveDevice);
        }

        public void AssociateTagFile(ProgramFile programFile, TagFile tagFile)
        {
            Core.Document document;
            // An unknown program file is ignored without a report.
            if (Documents.TryGetValue(programFile.Name, out document))
            {
                document.AssociateTagFile(tagFile);
            }
        }



        /// <summary>
        ///  Allocation is fetch from HG, GD & ST type file. 
        ///  If current proran file is HGC then iterate through HGC type documents alone, else iterate through GD & ST type TAG hashtable.
        /// Inputs : Tag
        /// Output : Allocation
        /// </summary>
        public string GetAllocationNoFor(string inputTag)
        {
            // Matching works on the part of the tag file name before the first '.', e.g. "LINE1"
            // for "LINE1.TAG".
            string allocation = string.Empty;
            string currentTagFile = ActiveDocument.PrgFile.TagFileName;
            ProgramFile programFile = null;
            foreach(var document in Documents)
            {
                programFile =document.Value.PrgFile;

                string currentPrg = programFile.Name;

                // First case: the document's own tag file has the same base name as the active
                // one, so its devices are searched by trimmed tag.
                if(programFile.TagFileName.Split('.').GetValue(0).ToString() == currentTagFile.Split('.').GetValue(0).ToString())
                {
                    foreach (var iDevice in Documents[programFile.Name].Devices)
                    {
                        if ((iDevice.Value.Tag.Trim() ==inputTag.Trim()))
                        {
                            if (string.IsNullOrEmpty(iDevice.Value.AllocationNo))
                            {
                                // A matching tag without an allocation number returns the
                                // localised unallocated text instead of an empty string, so
                                // callers can tell "found but unallocated" from "not found".
                                return ResourceManager.Instance.GetString(StringId.UNALLOCATED_DEVICE);
                            }
                            return iDevice.Value.AllocationNo;
                        }
                    }
                }

                // Second case: an associated tag file matches when either its first or its second
                // dot-separated segment equals the active base name, e.g. "UNIT.LINE1.TAG" for
                // base "LINE1". A name without a '.' that fails the first test throws when the
                // second segment is read.
                foreach (var associateTagFile in programFile.AssociatedTagFiles)
                {
                    if (associateTagFile.Name.Split('.').GetValue(0).ToString() == currentTagFile.Split('.').GetValue(0).ToString()
                        || associateTagFile.Name.Split('.').GetValue(1).ToString()== currentTagFile.Split('.').GetValue(0).ToString())
                    {
                        foreach (var iDevice in Documents[programFile.Name].Devices)
                        {
                            if (iDevice.Value.Tag.Trim() == inputTag.Trim())
                            {
                                if (string.IsNullOrEmpty(iDevice.Value.AllocationNo))
                                {
                                    return ResourceManager.Instance.GetString(StringId.UNALLOCATED_DEVICE);
                                }

                                return iDevice.Value.AllocationNo;
                            }
                        }

                        //Iterate through HGC type documents and return allocation.
                        foreach(var doc in Documents)
                        {
                            if(associateTagFile.Name.Split('.').GetValue(0).ToString().ToUpperInvariant()+".HG.TAG" == doc.Value.PrgFile.TagFileName.ToUpperInvariant())
                            {
                                foreach(var iDevice in doc.Value.Devices)
                                {
                                    if (iDevice.Value.Tag.Trim() == inputTag.Trim())
                                    {
                                        if (string.IsNullOrEmpty(iDevice.Value.AllocationNo))
                                        {
                                            return ResourceManager.Instance.GetString(StringId.UNALLOCATED_DEVICE);
                                        }

                                        return iDevice.Value.AllocationNo;
                                    }
                                }
                            }
                        }
                    }

                }

            }

            // Reached only when no document yields a device with the given tag.
            return string.Empty;
        }

        public IDevice_CrossREF RefreshDeviceForPrgFile(Device_CrossREF ChangedDevice, string ProgramFileName)
        {
            Core.Document DeviceDoc = null;
            IDevice_CrossREF dev = null;

            // Works on the editor set whenever an editor document is active, and on the main set
            // otherwise.
            Dictionary<string, Core.Document> docs = activeEditorDocument == null ? Documents : EditorDocuments;

            if (docs.TryGetValue(ProgramFileName, out DeviceDoc))
            {
                // The outgoing active document's tables are cleared before the target document
                // takes over.
                ActiveDocument.ClearDataTables();
                DeviceDoc.SetActiveDevice(ChangedDevice);
                if (activeEditorDocument == null)
                {
                    ActiveDocument = DeviceDoc;
                }
                else
                {
                    ActiveEditorDocument = DeviceDoc;
                }

                var args = new PrgFileEventArgs(DeviceDoc.PrgFile);
                // Activate runs on the document that ActiveDocument returns, which is the editor
                // document whenever one is active.
                ActiveDocument.Activate();

                if (ActiveDocument.ActiveDevice != null)
                {
                    // The activated document's active device supplies the allocation number,
                    // overwriting the value passed in on ChangedDevice.
                    ChangedDevice.AllocationNo = ActiveDocument.ActiveDevice.AllocationNo;
                }
                // Devices are keyed by allocation number without spaces; the method returns null
                // when the program file or the key is not found.
                DeviceDoc.Devices.TryGetValue(ChangedDevice.AllocationNo.Replace(" ", ""), out dev);
            }

            return dev;
        }

        /// <summary>
        /// Always uses the main set. Because the setter writes only the main slot, an active editor
        /// document would still be the one cleared and activated.
        /// </summary>
        public void ShowCrossReference(XmlNode node, string ProgramFileName)
        {
            Core.Document DeviceDoc = null;
            Dictionary<string, Core.Document> docs = Documents;

            if (docs.TryGetValue(ProgramFileName, out DeviceDoc))
            {
                ActiveDocument.ClearDataTables();
                DeviceDoc.SetActiveABDevice(node);
                ActiveDocument = DeviceDoc;

                var args = new PrgFileEventArgs(DeviceDoc.PrgFile);
                ActiveDocument.Activate();

            }
        }


        public IDevice_CrossREF getDevice(string AllocNo)
        {
            IDevice_CrossREF dev = null;

            // Spaces are stripped to match the key form, e.g. "D 100" looks up "D100"; the result
            // is null when no device matches.
            ActiveDocument.Devices.TryGetValue(AllocNo.Replace(" ", ""), out dev);

            return dev;
        }

        public void UpdateFile(string tagFileName)
        {
            foreach (Core.Document item in Documents.Values)
            {
                // A document whose own tag file matches is reopened with true, while one that only
                // references the file as an associated tag file is reopened with false. A document
                // matching several times is opened several times.
                if (item.TagFileName == tagFileName)
                {
                    item.Open(true);
                }
                foreach (TagFile tagFiles in item.PrgFile.AssociatedTagFiles)
                {
                    if(tagFiles.Name == tagFileName)
                    {
                        item.Open(false);
                    }
                }
            }
        }

        /// <summary>
        /// Normalises a device address to symbol, separator, zero-padded number and an optional bit
        /// or ":" suffix. For example, with symbol "D", an empty separator, 4 digits and decimal
        /// numbering, "d 12" becomes "D0012". Any parse failure returns an empty string.
        /// </summary>
        public string GetCorrectDeviceAddress(string DevAddress, IDeviceProperty DevProp)
        {
            try
            {
                string BitAddr = string.Empty;
                string WordAddr = string.Empty;
                string lastTwoDigits = string.Empty;
                string resultAddress = string.Empty;

                DevAddress = DevAddress.ToUpperInvariant();
                DevAddress = DevAddress.Replace(" ", "");
                string retDevAddr = string.Empty;

                string property = string.Empty;

                uint noOfDigits = DevProp.Digit;
                // The input is expected to begin with the property's symbol; only the part after
                // it is parsed.
                DevAddress = DevAddress.Substring(DevProp.Symbol.Length);
                if (DevAddress.Contains(":"))
                {
                    //property 1st character should be capital and all other charactere should be numeric only
                    //eg:1st character F and remaining string 003 then requird string is 003F if remaining string is 3 then we needs to add prefix 0 mean string is 033F, for b it is excemption.
                    property = DevAddress.Split(':').GetValue(1).ToString();
                    int digitVal = 0;
                    int.TryParse(property.Substring(1), out digitVal);
                    // The suffix keeps its first character and pads the rest to two digits, e.g.
                    // "12:F3" gives property ":F03" and address "12".
                    property = string.Format(":{0}{1:00}", property.Substring(0, 1), digitVal);
                    DevAddress = DevAddress.Split(':').GetValue(0).ToString();
                }

                // M addresses from 10000 to 17497 are padded to five digits whatever the
                // property's digit count; the whole remaining address must parse as a long here.
                if (DevProp.Symbol == "M" && long.Parse(DevAddress) >= 10000L && long.Parse(DevAddress) <= 17497L)
                {
                    noOfDigits = 5;
                }

                if (DevProp.IsBit && DevAddress.Contains("."))
                {
                    BitAddr = DevAddress.Split('.').GetValue(1).ToString();

                    WordAddr = DevAddress.Split('.').GetValue(0).ToString();
                    // Hex numbering reparses and prints the word part in upper-case hex without
                    // leading zeros, e.g. "0A" becomes "A"; otherwise it is printed as a plain
                    // decimal.
                    if (DevProp.Gradual == "16")
                    {
                        int retVal = int.Parse(WordAddr, System.Globalization.NumberStyles.HexNumber);
                        WordAddr = string.Format("{0:X}", retVal);
                    }
                    else
                    {
                        long retVal = long.Parse(WordAddr);
                        WordAddr = retVal.ToString();
                    }

                    // Pad count is the digit count minus the word length, clamped at 0, so longer
                    // numbers are never cut.
                    noOfDigits = (uint)((int)noOfDigits - WordAddr.Length > 0 ? (int)noOfDigits - WordAddr.Length : 0);
                    // The bit part is padded to two digits, e.g. word "5" and bit "3" with 4
                    // digits give Symbol + separator + "0005.03".
                    return DevProp.Symbol + DevProp.Seprator + string.Format("{0," + noOfDigits.ToString() + "}", "").Replace(" ", "0") + WordAddr + "." + string.Format("{0," + (2 - BitAddr.Length).ToString() + "}", "").Replace(" ", "0") + BitAddr;
                }
                else
                {
                    // This branch reads the numbering base through GetGradual(), while the bit
                    // branch compares the Gradual property directly.
                    if (DevProp.GetGradual().ToString() == "16")
                    {
                        int retVal = int.Parse(DevAddress, System.Globalization.NumberStyles.HexNumber);
                        WordAddr = string.Format("{0:X}", retVal);
                    }
                    else
                    {
                        WordAddr = long.Parse(DevAddress).ToString();
                    }

                    noOfDigits = (uint)((int)noOfDigits - WordAddr.Length > 0 ? (int)noOfDigits - WordAddr.Length : 0);
                    return DevProp.Symbol + DevProp.Seprator + string.Format("{0," + noOfDigits.ToString() + "}", "").Replace(" ", "0") + WordAddr + property;
                }

            }
            catch
            {
                return string.Empty;
            }
        }

        public Core.Document GetDocumnet(string TagFileName)
        {
            // Locks on this manager, so concurrent lookups run one at a time.
            lock (this)
            {
                // Searches the editor set whenever an editor document is active, otherwise the
                // main set, and returns the first document that matches.
                foreach (KeyValuePair<string, Core.Document> item in activeEditorDocument == null ? Documents : EditorDocuments)
                {
                    // The name is compared, ignoring case, with both the program file's tag file
                    // and its cross-reference file.
                    if (item.Value.PrgFile.TagFileName.ToUpperInvariant().Equals(TagFileName.ToUpperInvariant())
                        || item.Value.PrgFile.XRefFileName.ToUpperInvariant().Equals(TagFileName.ToUpperInvariant()))
                    {
                        return item.Value;
                    }
                    foreach (TagFile tagFile in item.Value.PrgFile.AssociatedTagFiles)
                    {
                        // Associated tag files are compared with case mattering, unlike the checks
                        // above.
                        if (tagFile.Name.Equals(TagFileName))
                        {
                            return item.Value;
                        }
                    }
                }
            }
            return null;
        }

        public void DisplayCRWInformation(IDevice_CrossREF dev)
        {
            ActiveDocument.DisplayCRWInformation(dev);
        }
    }
}
