/*
 * Keeps one program file's devices, tags and cross-references in memory and writes them back as
 * XML tag files, on top of a DocumentManager that supplies the working path and the active
 * document. The constructor stores the ProgramFile and manager, then Initialize clears the device
 * dictionary and calls Open, which picks a path by host PLC name and section. That path loads an
 * XML tag document, imports tags through ImportABTag, or reads device properties and the tag file
 * into Devices and then calls ValidateDevice. Devices is one dictionary held by
 * CrossReferenceGloabal.CrossREFMaster, so every document reads, fills and clears the same
 * collection, keyed by allocation number with spaces removed. Save regenerates the tag file and
 * each associated file through Write and ByteWrite, and GetDeviceProperty matches an operand
 * string to a device property, with ValidateDeviceAddress caching accepted addresses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;

namespace Data.Core
{
	public abstract class Document
	{
		public ImportABTag ABTagInstance;

        public bool isDeviceReplaced = false;

        /// <summary>
        /// Raised by SaveABTagFile after a save that is not a rename.
        /// </summary>
        public event EventHandler<EventArgs> ABTagFileUpdated;
        /// <summary>
        /// Raised by SaveABTagFile only when the save was a rename.
        /// </summary>
        public event EventHandler<EventArgs> ABTagRenamed;
        /// <summary>
        /// Raised only through DeleteABTagConfirmation.
        /// </summary>
        public event EventHandler<EventArgs> ABTagDeleteConfirmation;

        private Device_CrossREF device;
		public Device_CrossREF ActiveDevice
		{
			get
			{
				return device;
			}
			set
			{
				device = value;
			}
		}

		public int LastGeneratedSectionsID = -1;

		public string LastGeneratedDevice = string.Empty;

		public string LastSelectedPrgFileName = string.Empty;
		public bool blockEvents = true;
		public Dictionary<string, Dictionary<string, string>> MemberTypeCollection = new Dictionary<string, Dictionary<string, string>>();
		/// <summary>
		/// Keyed by data type name, each with its member list; CloseAnSaveUserDataTypeForAbTag
		/// writes each key as a DataType element with one MemberDataType child per member.
		/// </summary>
		private Dictionary<string, System.Collections.Generic.List<MemberUserDataTypes>> userDataTypes = new Dictionary<string, System.Collections.Generic.List<MemberUserDataTypes>>();
		public Dictionary<string, System.Collections.Generic.List<MemberUserDataTypes>> UserDataTypes
		{
			get
			{
				return userDataTypes;
			}
			set
			{
				userDataTypes = value;
			}
		}

		public string L5KFileName = string.Empty;
		#region declare variable data
		/// <summary>
		/// Looked up by name through AssociatedDataTables; ValidateDevice does nothing unless an
		/// entry named DeviceTable is present.
		/// </summary>
		protected Dictionary<string, System.Data.DataTable> dataTables = new Dictionary<string, DataTable>();
		/// <summary>
		/// ValidateDeviceAddress queries the tables here by device property DisplayText, and
		/// ValidateDevice adds its out-of-range table here.
		/// </summary>
		private System.Data.DataSet dsDevices = new System.Data.DataSet();

		public System.Data.DataSet DsDevices
		{
			get
			{
				return dsDevices;
			}
			set
			{
				dsDevices = value;
			}
		}
		#endregion

		#region Property
		// For Optimize dataset(Device)
		protected Dictionary<string, string> ValidatedDevices = new Dictionary<string, string>();

		private ProgramFile prgFile;
		public ProgramFile PrgFile
		{
			get
			{
				return prgFile;
			}
			// Set only by the constructor, so PrgFileName and TagFileName read the file passed in
			// at construction.
			private set
			{
				prgFile = value;
			}
		}

		public string PrgFileName
		{
			get
			{
				return prgFile.Name;
			}
		}

		public string TagFileName
		{
			get
			{
				return prgFile.TagFileName;
			}
		}

		private DocumentManager docMgr;
		protected DocumentManager DocMgr
		{
			get
			{
				return docMgr;
			}
			set
			{
				docMgr = value;
			}
		}

		private bool isSimulationOn;
		public bool IsSimulationOn
		{
			get
			{
				return isSimulationOn;
			}
			set
			{
				isSimulationOn = value;
			}
		}

		public int currentSection;
		protected int positionID;
		/// <summary>
		/// The base setter always throws, so the property is writable only through an override.
		/// </summary>
		public virtual int PositionID
		{
			get
			{
				return positionID;
			}
			set
			{
				throw new Exception();
			}
		}
		/// <summary>
		/// The lock on this instance is held only while the reference is fetched; callers then use
		/// the shared dictionary without it.
		/// </summary>
		public Dictionary<string, IDevice_CrossREF> Devices
		{
			get
			{
				lock(this)
				{
					return CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF;
				}
			}
		}

		private bool isOpenABTag;
		public bool IsOpenABTag
		{
			get
			{
				return isOpenABTag;
			}
			set
			{
				isOpenABTag = value;
			}
		}

		/// <summary>
		/// Filled by Open from the configuration for PrgFile.Name; GetDeviceProperty searches it by
		/// default and Close clears it.
		/// </summary>
		private Dictionary<string, IDeviceProperty> deviceProps;
		public Dictionary<string, IDeviceProperty> DeviceProperties
		{
			get
			{
				return deviceProps;
			}
			private set
			{
				deviceProps = value;
			}
		}

		/// <summary>
		/// Loaded from the configuration under PDDEVICE and searched by GetDeviceProperty only when
		/// isPDDevice is true.
		/// </summary>
		private Dictionary<string, IDeviceProperty> PDdeviceProps;
		public Dictionary<string, IDeviceProperty> PDDeviceProperties
		{
			get
			{
				return PDdeviceProps;
			}
			private set
			{
				PDdeviceProps = value;
			}
		}

		/// <summary>
		/// Assigned only on Open's normal path, and null there for any section other than
		/// PLCDEVICE.
		/// </summary>
		private Dictionary<string, DeviceDisplayProperty> deviceDisplayProperty;
		public Dictionary<string, DeviceDisplayProperty> DeviceDisplayProperty
		{
			get
			{
				return deviceDisplayProperty;
			}
			private set
			{
				deviceDisplayProperty = value;
			}
		}

        private string activeDeviceType;
        public string ActiveDeviceType
        {
            get
            {
                return activeDeviceType;
            }
            set
            {
                activeDeviceType = value;
            }
        }

		/// <summary>
		/// Loaded by Open for ROC Protocol hosts, replaced by SaveABTagFile and rewritten in place
		/// by CloseAnSaveUserDataTypeForAbTag.
		/// </summary>
		private System.Xml.XmlDocument activeABTagDocument;
		public System.Xml.XmlDocument ActiveABTagDocument
		{
			get
			{
				return activeABTagDocument;
			}
			set
			{
				activeABTagDocument = value;
			}
		}

		private string aBTagImportedFile;
		public string ABTagImportedFile
		{
			get
			{
				return aBTagImportedFile;
			}
			set
			{
				aBTagImportedFile = value;
			}
		}

		private bool aBTagTCEImportedFile;
		public bool ABTagTCEImportedFile
		{
			get
			{
				return aBTagTCEImportedFile;
			}
			set
			{
				aBTagTCEImportedFile = value;
			}
		}
		#endregion

		/// <summary>
		/// PrgFile and DocMgr must be set before Initialize, because Open reads both; as Initialize
		/// is virtual, an override runs before any derived constructor body.
		/// </summary>
		public Document(ProgramFile programFile,
			DocumentManager docMgr)
		{
			PrgFile = programFile;
			DocMgr = docMgr;
			Initialize();
		}

		/// <summary>
		/// Clears the shared dictionary, then opens with update set, which on the normal path
		/// clears it again before reading; the result of Open is not checked here.
		/// </summary>
		public virtual void Initialize()
		{
			Devices.Clear();
			this.Open(true);
		}

        /// <summary>
        /// Applies only to a Logix Native Tag host in the PLCDEVICE section on a TCEDocument. It
        /// removes the first Host element under TagInfo, rebuilds one whose Number is the program
        /// file name, with a DataType per UserDataTypes key, and saves to WorkingPath and
        /// TagFileName joined with no separator inserted. Any exception, including one from a null
        /// ActiveABTagDocument, is swallowed.
        /// </summary>
        public virtual void CloseAnSaveUserDataTypeForAbTag()
        {
            try
            {
                if (PrgFile.HostPLCName == "Ethernet/IP(Logix Native Tag)" && PrgFile.Section == "PLCDEVICE" && this is TCEDocument)
                {
                    var doc = this.ActiveABTagDocument;
                    var host = doc.SelectSingleNode("/TagInfo/Host");
                    if (host != null)
                    {
                        doc.DocumentElement.RemoveChild(host);
                    }

                    var newhost = doc.CreateElement("Host");
                    System.Xml.XmlAttribute newhostNumberAttribute = doc.CreateAttribute("Number");
                    newhostNumberAttribute.Value = this.PrgFileName;
                    newhost.Attributes.Append(newhostNumberAttribute);
                    foreach (var item in UserDataTypes)
                    {
                        var DataTypenode = doc.CreateElement("DataType");
                        // The variable is reused, but each CreateAttribute returns a new
                        // attribute, so the ones already appended stay attached to their elements.
                        newhostNumberAttribute = doc.CreateAttribute("Type");
                        newhostNumberAttribute.Value = item.Key;
                        DataTypenode.Attributes.Append(newhostNumberAttribute);
                        foreach (var member in item.Value)
                        {
                            var membernode = doc.CreateElement("MemberDataType");

                            newhostNumberAttribute = doc.CreateAttribute("TagName");
                            newhostNumberAttribute.Value = member.TagName;
                            membernode.Attributes.Append(newhostNumberAttribute);
                            newhostNumberAttribute = doc.CreateAttribute("DataType");
                            newhostNumberAttribute.Value = member.DataType;
                            membernode.Attributes.Append(newhostNumberAttribute);
                            DataTypenode.AppendChild(membernode);
                        }
                        newhost.AppendChild(DataTypenode);
                    }
                    doc.DocumentElement.AppendChild(newhost);
                    doc.Save(DocMgr.WorkingPath + this.TagFileName);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Saves first, then makes doc the active tag document, then raises at most one event:
        /// ABTagRenamed when TagNameRenamed is true, otherwise ABTagFileUpdated; nothing is raised
        /// if the matching event has no subscribers.
        /// </summary>
        public virtual void SaveABTagFile(System.Xml.XmlDocument doc, string FilePath, bool TagNameRenamed )
        {
            doc.Save(FilePath);
            this.ActiveABTagDocument = doc;
            if (this.ABTagFileUpdated != null && !TagNameRenamed)
            {
                this.ABTagFileUpdated(this, new EventArgs());
            }
            else if (this.ABTagRenamed != null && TagNameRenamed)
            {
                this.ABTagRenamed(this, new EventArgs());
            }          
        }

        public void DeleteABTagConfirmation()
        {
            if (this.ABTagDeleteConfirmation != null)
            {
                this.ABTagDeleteConfirmation(this, new EventArgs());
            }
        }
		/// <summary>
		/// Writes the main tag file, then every associated one, into path. An associated name under
		/// WorkingPath is made relative first: with WorkingPath "C:\w", "C:\w\a.xml" becomes
		/// "a.xml", which Write then joins to path. It returns true whenever it completes; an
		/// exception from ByteWrite inside Write's catch reaches the caller.
		/// </summary>
		public virtual bool Save(string path)
		{
			TagFile tagFile = new TagFile();
			tagFile.Name = this.prgFile.TagFileName;
			tagFile.Type = this.prgFile.Type;

			this.Write(path, tagFile);

			foreach (TagFile associatedTagFile in this.prgFile.AssociatedTagFiles)
			{
				TagFile saveFile = new TagFile();
				saveFile.Name = string.IsNullOrEmpty(this.DocMgr.WorkingPath) || !associatedTagFile.Name.StartsWith(this.DocMgr.WorkingPath + "\\") ?
					associatedTagFile.Name : associatedTagFile.Name.Substring(this.DocMgr.WorkingPath.Length + 1);
				saveFile.Type = associatedTagFile.Type;
				this.Write(path, saveFile);
			}
			return true;
		}

		/// <summary>
		/// The result is false when no device properties exist or the open fails, for example on a
		/// tag-based host's tag file that cannot be read. A missing tag file of another host reads
		/// as one without devices.
		/// </summary>
		public bool Open(bool update)
		{
			try
			{
				#region In case of ROCPAC Ethernet/IP
				// The ROC Protocol path only loads the tag file into ActiveABTagDocument, joining
				// WorkingPath and TagFileName with no separator; Devices and DeviceProperties are
				// not touched.
				if (PrgFile.HostPLCName == "ROC Protocol" && PrgFile.Section =="PLCDEVICE" && this is TCEDocument)
				{
					var doc = new System.Xml.XmlDocument();

					doc.Load(DocMgr.WorkingPath + this.TagFileName);
					this.ActiveABTagDocument = doc;
                }

				else if(PrgFile.HostPLCName == "Ethernet/IP(Logix Native Tag)" && PrgFile.Section == "PLCDEVICE" && this is TCEDocument)
				{
                    // The L5K file is read only when the manager's active document, which need not
                    // be this one, has not opened its AB tags, and its L5KFileName is used; a null
                    // active document ends in the catch and a false result.
                    ImportABTag importABtagInstance = new ImportABTag(this,DocMgr, this.PrgFile.TagFileName); 
                    if (!DocMgr.ActiveDocument.IsOpenABTag)
                    {
                        importABtagInstance.Read(DocMgr.ActiveDocument.L5KFileName);
                    }
                }
				#endregion

				#region Normal
				else
				{
					this.DeviceProperties = Config.ConfigManager.Instance.GetDeviceProps(PrgFile.Name);

					if (PrgFile.Section == "PLCDEVICE")
					{
						this.DeviceDisplayProperty = Config.ConfigManager.Instance.GetDeviceDisplayProperty();
					}
					else
					{
						this.DeviceDisplayProperty = null;
					}

					// DeviceDisplayProperty has already been assigned when this returns false.
					if (this.DeviceProperties == null)
					{
						return false;
					}

					this.PDDeviceProperties = Config.ConfigManager.Instance.GetDeviceProps("PDDEVICE");

					string tagFileName;
					string xRefLogPath;

					// With no working path, the bare file names from the program file are used as
					// given.
					if (string.IsNullOrEmpty(DocMgr.WorkingPath))
					{
						tagFileName = prgFile.TagFileName;
						xRefLogPath = prgFile.XRefFileName;
					}
					else
					{
						tagFileName = DocMgr.WorkingPath + "\\" + prgFile.TagFileName;
						xRefLogPath = DocMgr.WorkingPath + "\\" + prgFile.XRefFileName;
					}

					// With update false the existing shared entries stay in place while the tag
					// reader runs.
					if (update)
					{
						this.Devices.Clear();
					}

					var tagReader = new TagReader(tagFileName, xRefLogPath, (Common.Defines.DeviceType)prgFile.Type);
					// The order matters: the devices are read first, then the associated file
					// names are made absolute, and ValidateDevice needs the filled dictionary.
					tagReader.Read(Devices, true, this.docMgr, this);
					this.ReadAssociatedTagFiles();
					this.ValidateDevice();
				}
				#endregion
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// For an XREF file, every device's reference list and Used count are reset and the
		/// cross-reference log is read again. The log path falls back to the bare file name only
		/// when the list is null and there is no working path. Otherwise the tag file at
		/// WorkingPath plus a backslash is reread into a cleared dictionary, with this made the
		/// manager's active document if none is set. Exceptions are swallowed and the result is
		/// always true.
		/// </summary>
		public bool RefreshCRW(List<DeviceInfoV2> CrossReferenceDeviceInfoList)
		{
			try
			{
				string xRefLogPath = DocMgr.WorkingPath + "\\" + prgFile.XRefFileName;
				if (prgFile.Type == (int)Common.Defines.CommentType.XREF)
				{
					if (CrossReferenceDeviceInfoList == null && string.IsNullOrEmpty(DocMgr.WorkingPath))
					{
						xRefLogPath = prgFile.XRefFileName;
					}
					foreach (KeyValuePair<string, IDevice_CrossREF> item in this.Devices)
					{
						item.Value.CrossRefList.Clear();
						item.Value.Used = 0;
					}
					var tagReader = new TagReader(xRefLogPath, (Common.Defines.DeviceType)prgFile.Type);
					tagReader.ReadXRef(this.Devices, true, CrossReferenceDeviceInfoList, prgFile.HostPLCName);
					this.ReadAssociatedTagFiles();
				}
				else
				{
					var tagReader = new TagReader(DocMgr.WorkingPath + "\\" + prgFile.TagFileName, string.Empty, (Common.Defines.DeviceType)prgFile.Type);
					this.Devices.Clear();
					if (docMgr.ActiveDocument == null) docMgr.ActiveDocument = this;
					tagReader.Read(this.Devices, true, this.docMgr, this);
					this.ReadAssociatedTagFiles();
				}
			}
			catch
			{
			}
			return true;
		}

		public virtual void Activate()
		{

		}

		public virtual void ClearDataTables()
		{

		}

		/// <summary>
		/// Only the first reference in Addeddevice is used, because of the break. The entry is
		/// looked up and added under the allocation number with spaces stripped, though the new
		/// device keeps the original number, and Used grows by one. With an empty list nothing is
		/// added and UpdateTable receives null.
		/// </summary>
		public virtual void AddCrossRef(Device_CrossREF Addeddevice)
		{
			IDevice_CrossREF device = null;
			foreach (CrossReference_CrossREF crossref in Addeddevice.CrossRefList)
			{
				// Both the lookup and the insert use the allocation number with spaces stripped.
				if (this.Devices.TryGetValue(Addeddevice.AllocationNo.Replace(" ", ""), out device) == false)
				{
					device = new Device_CrossREF(Addeddevice.AllocationNo);
                    Devices.Add(Addeddevice.AllocationNo.Replace(" ", ""), device);
				}
				device.CrossRefList.Add(crossref);
				device.Used = device.Used + 1;
				break;
			}
			UpdateTable(device);
		}

		/// <summary>
		/// Removes the first stored reference equal to oldCrossRef and decrements Used; leaving the
		/// loop right after Remove keeps enumeration from continuing over a collection that has
		/// just changed.
		/// </summary>
		public virtual void RemoveCrossRef(Device_CrossREF Addeddevice, CrossReference_CrossREF oldCrossRef)
		{
			bool matchFound = false;
			IDevice_CrossREF device = null;

			if (this.Devices.TryGetValue(Addeddevice.AllocationNo.Replace(" ", ""), out device))
			{
				if (device.CrossRefList != null)
				{
					foreach (CrossReference_CrossREF crossref in device.CrossRefList)
					{
						if (crossref.Equals(oldCrossRef))
						{
							matchFound = true;
						}
						if (matchFound)
						{
							device.CrossRefList.Remove(crossref);
							device.Used = device.Used - 1;
							break;
						}
					}
				}
			}

		}
		/// <summary>
		/// Walks Updateddevice's references and stops after the first replacement. With stored
		/// [A,B], old B and new [C], the result is [A,C] with Used unchanged. If B is absent, C is
		/// appended and Used grows by one, and each later reference is appended the same way. A
		/// stored device with an empty list gets nothing.
		/// </summary>
		public virtual void UpdateCrossRef(Device_CrossREF Updateddevice, CrossReference_CrossREF oldCrossRef)
		{
			bool oldReferenceReplaced = false;

			foreach (CrossReference_CrossREF crossref in Updateddevice.CrossRefList)
			{
				IDevice_CrossREF device = null;

				if (this.Devices.TryGetValue(Updateddevice.AllocationNo.Replace(" ", ""), out device))
				{
					if (device.CrossRefList != null)
					{
						// All stored references are compared: the one equal to oldCrossRef is
						// replaced, otherwise the new reference is appended and counted.
						CrossReference_CrossREF matched = null;
						foreach (CrossReference_CrossREF crossref2 in device.CrossRefList)
						{
							if (crossref2.Equals(oldCrossRef))
							{
								matched = crossref2;
								break;
							}
						}
						oldReferenceReplaced = matched != null;
						if (oldReferenceReplaced)
						{
							device.CrossRefList.Remove(matched);
							device.CrossRefList.Add(crossref);
						}
						else if (device.CrossRefList.Count > 0)
						{
							device.CrossRefList.Add(crossref);
							device.Used = device.Used + 1;
						}
					}
				}
				if (oldReferenceReplaced)
				{
					break;
				}
			}
		}


		/// <summary>
		/// Clears the property dictionary and the shared devices, which empties Devices for every
		/// document; it always returns true.
		/// </summary>
		public virtual bool Close()
		{
			if (this.DeviceProperties != null)
			{
				this.DeviceProperties.Clear();
			}
			this.Devices.Clear();
			return true;
		}


		/// <summary>
		/// The base versions of SetActiveDevice, SetActiveABDevice and AdjustOperand always throw,
		/// so a caller must reach them through an override.
		/// </summary>
		public virtual void SetActiveDevice(string AllocationNo)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual void SetActiveDevice(Device_CrossREF device)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual void SetActiveABDevice(System.Xml.XmlNode node)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual Device_CrossREF AdjustOperand(StepOperand Adjust)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// The type is forced to the program file's type first. The lookup strips spaces from Key,
		/// while Add and Remove use Key unchanged. An absent device is cloned and added only if it
		/// has a tag, a comment or a nonzero Used; otherwise null is returned. A present one is
		/// removed when the new tag and comment are empty and it has no references and Used is 0,
		/// and the removed object is still returned.
		/// </summary>
		public virtual IDevice_CrossREF UpdateDevice(IDevice_CrossREF ChangedDevice)
		{
			ChangedDevice.Type = prgFile.Type;
			IDevice_CrossREF retDevice = null;
			if (!Devices.TryGetValue(ChangedDevice.Key.Replace(" ", ""), out retDevice))
			{
				if (!string.IsNullOrEmpty(ChangedDevice.Tag) ||
					!string.IsNullOrEmpty(ChangedDevice.Comment) ||
					ChangedDevice.Used != 0)
				{
					retDevice = (IDevice_CrossREF)((Device_CrossREF)ChangedDevice).Clone();
					retDevice.ProgramFileName = this.PrgFileName;
					Devices.Add(ChangedDevice.Key, retDevice);
				}
			}
			else
			{
				if (string.IsNullOrEmpty(ChangedDevice.Tag) &&
					string.IsNullOrEmpty(ChangedDevice.Comment) &&
					retDevice.CrossRefList.Count == 0 &&
					retDevice.Used == 0)
				{
					Devices.Remove(ChangedDevice.Key);
				}
				else
				{
					// An equal device returns at once, so ChangedDevice.ProgramFileName is not set
					// on this path.
					if (retDevice.Equals(ChangedDevice))
					{
						return retDevice;
					}
					retDevice.Tag = ChangedDevice.Tag;
					retDevice.Comment = ChangedDevice.Comment;
					retDevice.Used = ChangedDevice.Used;
					retDevice.Type = ChangedDevice.Type;
					retDevice.ProgramFileName = this.PrgFileName;
					retDevice.DeviceAddress = ChangedDevice.DeviceAddress;
					retDevice.Bit = ChangedDevice.Bit;
					retDevice.DeviceID = ChangedDevice.DeviceID;
					retDevice.PortNo = ChangedDevice.PortNo;
					// Used ends as the stored reference count, overriding the value copied above:
					// a ChangedDevice Used of 5 with 2 stored references leaves 2.
					retDevice.Used = retDevice.CrossRefList.Count;
				}
			}
			ChangedDevice.ProgramFileName = this.PrgFileName;
			if (retDevice != null)
			{
				retDevice.ProgramFileName = this.PrgFileName;
			}
			return retDevice;
		}

        /// <summary>
        /// The ampersand is replaced first so entities made by later steps are not escaped again:
        /// "a&lt;b" gives "a&amp;lt;b", not "a&amp;amp;lt;b". A null input throws.
        /// </summary>
        private string EscapeXMLChars(string inpString)
        {
            if (inpString.Contains("&"))
                inpString = inpString.Replace("&", "&amp;");
            if (inpString.Contains("<"))
                inpString = inpString.Replace("<", "&lt;");    
            if (inpString.Contains(">"))
                inpString = inpString.Replace(">", "&gt;");
            if (inpString.Contains("\""))
                inpString = inpString.Replace("\"", "&quot;");
            if (inpString.Contains("'"))
                inpString = inpString.Replace("'", "&apos;");
            return inpString;
        }
        /// <summary>
        /// Builds the XML as text for every entry in the shared dictionary, calling setDeviceProp
        /// on each first. Tag and comment are escaped but the allocation number is not, and
        /// ChangedTag and USED 0 are always written. The existing file is deleted before the new
        /// UTF-8 bytes are written.
        /// </summary>
        private bool ByteWrite(string path, TagFile FileName)
        {
            Common.XMLNode tagRoot = new Common.XMLNode();
            tagRoot.Name = "TagInfo";
            tagRoot.Key = "TagInfo";

            string xmlstring = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n" +
               "<TagInfo>\n";
            string crosReference = string.Empty;

            foreach (KeyValuePair<string, IDevice_CrossREF> kvp in Devices)
            {
                IDevice_CrossREF deviceOne = kvp.Value;
                docMgr.setDeviceProp(deviceOne);

                string deviceStart = string.Format("<Device Name=\"{0}\" Tag=\"{1}\" Com=\"{2}\">\n<ChangedTag>\n</ChangedTag>\n<USED>0</USED>\n<DeviceID>{3}</DeviceID>\n<DeviceAddress>{4}</DeviceAddress>\n<PortNo>{5}</PortNo>\n<Bit>{6}</Bit> ",
                     deviceOne.AllocationNo,
                     EscapeXMLChars(deviceOne.Tag),
                     EscapeXMLChars(deviceOne.Comment),
                     deviceOne.DeviceID,
                     deviceOne.DeviceAddress,
                     deviceOne.PortNo,
                     deviceOne.Bit);
               
                bool isXREF = deviceOne.Type == FileName.Type ? true : kvp.Value.CrossRefList.Count == 0;

                #region Add crosRrefList
                foreach (CrossReference_CrossREF crossref in kvp.Value.CrossRefList)
                {
                    // Compares against the target name without folder or extension, "dir\plc1.xml"
                    // giving "plc1", and appends one empty CrossReference element per matching
                    // reference.
                    if (crossref.TagFileName == System.IO.Path.GetFileNameWithoutExtension(FileName.Name))
                    {
                        crosReference = "\n<CrossReference>\n</CrossReference>";
                        deviceStart += crosReference;
                    }
                }
                #endregion

                xmlstring += deviceStart + "\n</Device>\n";
            }
            xmlstring += "</TagInfo>";
            Byte[] info = System.Text.Encoding.UTF8.GetBytes(xmlstring);

            string fPath = path + "\\" + FileName.Name;
            //// Delete the file if it exists.
            if (System.IO.File.Exists(fPath))
            {
                System.IO.File.Delete(fPath);
            }

            System.IO.FileStream file = new System.IO.FileStream(fPath, System.IO.FileMode.Create);
            file.Write(info, 0, info.Length);
            file.Close();

            return true;
        }

        /// <summary>
        /// Whether the existing file loads, is malformed or is missing, ByteWrite regenerates it,
        /// so the result is always true; only an exception from the ByteWrite in the catch reaches
        /// the caller.
        /// </summary>
        private bool Write(string path, TagFile FileName)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            try
            {
                document.Load(path + "\\" + FileName.Name);
                System.IO.File.Delete(path + "\\" + FileName.Name);
                this.ByteWrite(path, FileName);
                return true;
            }
            catch
            {
                this.ByteWrite(path, FileName);

                return true;
            }
        }

        /// <summary>
        /// The base ReadAssociatedTagFile only makes each name absolute, and each TagFile is
        /// changed in place.
        /// </summary>
        private void ReadAssociatedTagFiles()
		{
			foreach (TagFile tagFile in this.PrgFile.AssociatedTagFiles)
			{
				this.ReadAssociatedTagFile(tagFile);
			}
		}

		/// <summary>
		/// An existing entry gets only its Tag replaced; an unknown device goes through
		/// UpdateDevice, which adds it only if it has a tag, comment or use count.
		/// </summary>
		public virtual void UpdateTag(IDevice_CrossREF device)
		{
			IDevice_CrossREF xDevice = null;
			if (Devices.TryGetValue(device.AllocationNo.Replace(" ", ""), out xDevice))
			{
				xDevice.Tag = device.Tag;
			}
			else
			{
				this.UpdateDevice(device);
			}
		}

		/// <summary>
		/// Same as UpdateTag, but only the Comment is copied to an existing entry.
		/// </summary>
		public virtual void UpdateComment(IDevice_CrossREF device)
		{
			IDevice_CrossREF xdevice = null;
			if (Devices.TryGetValue(device.AllocationNo.Replace(" ", ""), out xdevice))
			{
				xdevice.Comment = device.Comment;
			}
			else
			{
				this.UpdateDevice(device);
			}
		}

		public virtual void UpdateTable(IDevice_CrossREF device)
		{
		}

		public virtual void UpdateTable()
		{
		}

		public virtual void AssociateTagFile(TagFile tagFile)
		{
			this.ReadAssociatedTagFile(tagFile);
		}

		/// <summary>
		/// Prefixes the working path unless there is none or the name already contains it anywhere:
		/// with "C:\w", "a.xml" becomes "C:\w\a.xml". The TagFile is changed in place, so a
		/// repeated call does not add the prefix twice, and Save strips it again.
		/// </summary>
		public virtual void ReadAssociatedTagFile(TagFile tagFile)
		{
			tagFile.Name = string.IsNullOrEmpty(this.DocMgr.WorkingPath) ? tagFile.Name :
				tagFile.Name.Contains(this.DocMgr.WorkingPath) ? tagFile.Name :
				this.DocMgr.WorkingPath + "\\" + tagFile.Name;
		}

		public DataTable AssociatedDataTables(string TableName)
		{
			DataTable dt = null;
			if (dataTables.TryGetValue(TableName, out dt))
			{
				return dt;
			}
			return null;
		}

		public virtual bool GenerateDevice(string DeviceType)
		{

			return false;
		}

		public virtual void ClearSavedData()
		{

		}

		public virtual void DisplayCRWInformation(IDevice_CrossREF device)
		{
		}

		public string oldTagName = String.Empty;
		public string newTagName = String.Empty;
		public List<string> checkTagNmaeList = new List<string>();

		/// <summary>
		/// The list is copied, so later changes to the caller's list do not affect
		/// CheckDuplicateTagName, which matches names case-sensitively.
		/// </summary>
		public void SetCheckTagNameList(List<string> list)
		{
			checkTagNmaeList = new List<string>(list);
		}
		public bool CheckDuplicateTagName(string tagname)
		{
			return checkTagNmaeList.Contains(tagname);
		}

		/// <summary>
		/// Returns the first property, in the dictionary's enumeration order, whose Symbol starts
		/// the device string, whose number parses, and whose address lies in a section and passes
		/// ValidateDeviceAddress. Any exception, including one from ValidateDeviceAddress, ends the
		/// search with null. The bit variable is declared outside the loop, so a value parsed while
		/// trying one property stays set for the next.
		/// </summary>
		public IDeviceProperty GetDeviceProperty(string device, bool isPDDevice = false)
		{
			try
			{
				ulong deviceAddress;
				long bit = -1;
				string Alloc = string.Empty;
				string tmp = string.Empty;
				char[] allign = { ' ', '-', '.' };
				string strIndex = string.Empty;
				int sPos = 0;
				Dictionary<string, IDeviceProperty> dic = this.DeviceProperties;

				if (isPDDevice)
				{
					dic = this.PDDeviceProperties;
				}
				foreach (KeyValuePair<string, IDeviceProperty> kvp in dic)
				{
					sPos = device.IndexOf(kvp.Value.Symbol);
					if (sPos == 0)
					{
                        try
                        {
							// With symbol T or C, a second character P or C skips this property,
							// so "TC5" is not taken as symbol T.
							if((kvp.Value.Symbol == "T" || kvp.Value.Symbol == "C"))
                            {
								if ((device.Substring(1, 1) == "P" || device.Substring(1, 1) == "C"))
								{
									continue;
								}
							}
								// The digits before any '.' or ':' must parse as a decimal uint,
								// as "10" in "D10.3". If not, the whole remainder is tried as hex,
								// so "1A" in "X1A" passes, and a remainder with '.' fails both and
								// the property is skipped.
								if (device.Contains("."))
                            {
								uint tryParse = uint.Parse(device.Substring(kvp.Value.Symbol.Length).Split('.').GetValue(0).ToString());
								double.Parse(tryParse.ToString());
                            }
                            else if (device.Contains(":"))
                            {
								uint tryParse = uint.Parse(device.Substring(kvp.Value.Symbol.Length).Split(':').GetValue(0).ToString());
								double.Parse(tryParse.ToString());
							}
                            else
                            {
								uint tryParse = uint.Parse(device.Substring(kvp.Value.Symbol.Length));
								double.Parse(tryParse.ToString());
							}
						}
                        catch
                        {
							try
							{
                                if (!device.Contains("."))
								{
									uint tryParse = UInt32.Parse(device.Substring(kvp.Value.Symbol.Length), System.Globalization.NumberStyles.HexNumber);
									double.Parse(tryParse.ToString());
								}
								else
                                {
									uint tryParse = UInt32.Parse(device.Substring(kvp.Value.Symbol.Length), System.Globalization.NumberStyles.HexNumber);
									double.Parse(tryParse.ToString());
								}
							}
							catch
                            {
								continue;
							}
                        }
						Alloc = device.Substring(sPos, kvp.Value.Symbol.Length);
						if (Alloc == kvp.Value.Symbol)
						{
							foreach (char c in allign)
							{
								Alloc = Alloc.Replace(c, ' ');
							}
							// Alloc becomes everything after the symbol, since sPos is always 0
							// here.
							Alloc = device.Substring(sPos + kvp.Value.Symbol.Length);
							int itmp = -1;
							// Only bit properties split off a bit: "10.3" gives bit 3 and address
							// "10". For other properties the dot stays, the parse below fails and
							// the property is skipped.
							if (kvp.Value.IsBit && Alloc.Contains("."))
							{
								bit = long.Parse(Alloc.Split('.').GetValue(1).ToString());
								Alloc = Alloc.Split('.').GetValue(0).ToString();
							}
							if (Alloc.Contains(":"))
							{
								// A ':' suffix is parsed into itmp, and an unparsable suffix
								// leaves 0, so "10:" counts as index 0.
								Int32.TryParse(Alloc.Split(':').GetValue(1).ToString(), out itmp);
								Alloc = Alloc.Split(':').GetValue(0).ToString();
							}
							try
							{
								// A gradual of 16 reads the address as hex, "1A" giving 26; any
								// other value reads it as decimal.
								int gradual = kvp.Value.GetGradual();
								if (gradual.ToString() != "16")
								{
									deviceAddress = ulong.Parse(Alloc);
								}
								else
								{
									deviceAddress = ulong.Parse(UInt32.Parse(Alloc, System.Globalization.NumberStyles.HexNumber).ToString());
								}
							}
							catch
							{
								continue;
							}
							// Sections are searched only when the property has device ranges, and
							// a bit or ':' index must lie from 0 to 15 before the address is
							// validated.
							if (kvp.Value.DeviceRanges.Count > 0)
							{
								foreach (Common.Section sec in kvp.Value.Sections)
								{

									if (deviceAddress >= sec.Min && deviceAddress <= sec.Max)
									{

										if (bit != -1)
										{
											if (bit >= 0 && bit <= 15)
											{
												if (ValidateDeviceAddress(kvp.Value, deviceAddress, sec.Min, sec.Max))
												{
													return kvp.Value;
												}
											}
										}
										else if (itmp != -1)
										{
											if (itmp >= 0 && itmp <= 15)
											{
												if (ValidateDeviceAddress(kvp.Value, deviceAddress, sec.Min, sec.Max))
												{
													return kvp.Value;
												}
											}
										}
										else
										{
											if (ValidateDeviceAddress(kvp.Value, deviceAddress, sec.Min, sec.Max))
											{
												return kvp.Value;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch
			{
			}
			return null;
		}


		/// <summary>
		/// Only accepted addresses are cached, under ID, symbol, address and host name joined
		/// together, so a rejected address is checked again on each call. A row in the table named
		/// by DisplayText whose localized operand-type column matches DisplayText and whose sort
		/// column equals the address is accepted without the gradual check.
		/// </summary>
		private bool ValidateDeviceAddress(IDeviceProperty devProp, ulong devAdd, ulong min, ulong max)
		{
			string deviceKey = devProp.ID + devProp.Symbol + devAdd.ToString() + this.PrgFile.HostPLCName;
			if (ValidatedDevices.ContainsKey(deviceKey))
			{
				return true;
			}

			DataTable dt = this.dsDevices.Tables[devProp.DisplayText];
			if (dt != null)
			{
				string selectByAllocationNo = string.Format("[{0}] LIKE '{1}' AND [{2}] = {3}",
											  Common.Multilang.ResourceManager.Instance.GetString("OPERAND_TYPE_0")
											, devProp.DisplayText
											, Common.Multilang.ResourceManager.Instance.GetString("ALLOCATION_NO_FOR_SORT")
											, devAdd);

				if (dt.Select(selectByAllocationNo).Length > 0)
				{
					ValidatedDevices.Add(deviceKey, deviceKey);
					return true;
				}
			}

			Gradual.Grad grad = Gradual.GradualFactory.GetGradual(devProp);
			uint addressValue;
			// For graduals other than 16, the decimal digits are reread as hex: address 17 becomes
			// 23, and min and max are converted the same way. A value too large for uint throws
			// here.
			if (devProp.GetGradual().ToString() != "16")
			{
				addressValue = uint.Parse(devAdd.ToString(), System.Globalization.NumberStyles.HexNumber);
				min = uint.Parse(min.ToString(), System.Globalization.NumberStyles.HexNumber);
				max = uint.Parse(max.ToString(), System.Globalization.NumberStyles.HexNumber);
			}
			else
			{
				// A gradual-16 address was already parsed from hex by GetDeviceProperty, so it and
				// the section bounds are used as they are.
				addressValue = (uint)devAdd;
			}

			grad.DevProp = devProp;
			bool IsValid = grad.ValidateDeviceAddress(addressValue, min, max);

			if (IsValid && !ValidatedDevices.ContainsKey(deviceKey))
			{
				ValidatedDevices.Add(deviceKey, deviceKey);
			}

			return IsValid;
		}

		/// <summary>
		/// Rebuilds the out-of-range table on every call: the old one is dropped by its localized
		/// name and a copy of the DeviceTable schema gets one row per device whose allocation
		/// number no property matches. The new table is added only when Devices is not empty, so an
		/// empty dictionary leaves no such table.
		/// </summary>
		public void ValidateDevice()
		{
			System.Data.DataTable dtDevice = AssociatedDataTables("DeviceTable");
			if (dtDevice == null)
			{
				return;
			}

			if (DsDevices.Tables.Contains(Common.Multilang.ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE")))
			{
				DsDevices.Tables.Remove(Common.Multilang.ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE"));
			}
			DataTable dtTemp = dtDevice.Clone();
			dtTemp.TableName = Common.Multilang.ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE");

			if (Devices.Count > 0)
			{
				DataRow newRow = null;
				foreach (KeyValuePair<string, IDevice_CrossREF> kvp in Devices)
				{
					// A null allocation number makes GetDeviceProperty return null from its catch,
					// and the emptiness check below then skips the device.
					IDeviceProperty devProp = this.GetDeviceProperty(kvp.Value.AllocationNo);
					if (!string.IsNullOrEmpty(kvp.Value.AllocationNo) && devProp == null)
					{
						newRow = dtTemp.NewRow();
						// Column 1 holds the localized out-of-range label, column 0 is zero, and
						// Used is the device's reference count rather than its stored Used value.
						newRow[1] = Common.Multilang.ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE");
						newRow[(int)ApplicationData.DeviceGrid.Allocationno] = kvp.Value.AllocationNo;
						newRow[(int)ApplicationData.DeviceGrid.Key] = kvp.Value.AllocationNo.Replace(" ", "");
						newRow[0] = 0;
						newRow[(int)ApplicationData.DeviceGrid.Tag] = kvp.Value.Tag;
						newRow[(int)ApplicationData.DeviceGrid.Comment] = kvp.Value.Comment;
						newRow[(int)ApplicationData.DeviceGrid.Used] = kvp.Value.CrossRefList.Count;
						dtTemp.Rows.Add(newRow);
					}
				}

				DsDevices.Tables.Add(dtTemp);
			}
		}
	}
}
