/*
 * Loads device tags, comments and cross references for a PLC program into a caller-owned
 * dictionary of IDevice_CrossREF objects, keyed mostly by the device address with spaces removed.
 * Read and ReadAssociatedTagData parse the XML tag file named by FileName. Each one walks every
 * /TagInfo/Device element, normalises its address with ProcessDeviceAddress, corrects it through
 * the DocumentManager, and fills each cross reference through SetCrossReferenceField. ReadXRef
 * works from DeviceInfoV2 records instead: either a list passed by the caller, or one read from
 * the binary XRefFileName by DerializeCRWLst under CrossReferenceBinder. From those records it
 * rebuilds the cross reference lists of the devices. DevType becomes the Type of every cross
 * reference made and the bits OR-ed into each device's ColorCode, and any failure is only written
 * to the console, so a partly filled dictionary can remain.
 */
#region Using Directives
using System.Collections.Generic;
using System.IO;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.XPath;
using System.Windows.Forms;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using Common.Defines;
using Data;
using Common;
using Config;
using Data.Core;
#endregion

namespace Data.Core
{
    /// <summary>
    /// Holds the file names and device type for one tag source. Read and ReadAssociatedTagData need
    /// FileName, while ReadXRef needs XRefFileName unless it is given a list, and uses FileName
    /// only for TagFileName.
    /// </summary>
    public class TagReader
    {
        #region Private Members
        /// <summary>
        /// Path of the XML tag file. Its name without extension is stored as TagFileName on every
        /// cross reference built from it.
        /// </summary>
        private string fileName;
        /// <summary>
        /// Path of the binary cross reference file that ReadXRef deserializes when it is not given
        /// a list.
        /// </summary>
        private string xReffileName;
        private TCE.ICore.Data.ProgramFile programFile;
        /// <summary>
        /// Each cross reference gets this as its Type. Read and ReadXRef set a device to InBit when
        /// it equals InBit, and to OutBit for any other value.
        /// </summary>
        private Common.Defines.DeviceType devicetype;
        /// <summary>
        /// These constants are node names of the FBD fields inside a CrossReference element.
        /// SetCrossReferenceField compares them exactly, case included, so their values must match
        /// the tag file's spelling as they stand.
        /// </summary>
        private const string blockType = "blockType";
        private const string parameterName = "parameterName";
        private const string fbdProgranName = "fbdPrgramName";
        private const string fbdDataType = "fbdDataType";
        private const string fbdDeviceAddress = "fbdDeviceAddress";
        #endregion

        #region Public Members
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string XRefFileName
        {
            get { return xReffileName; }
            set { xReffileName = value; }
        }

        private TCE.ICore.Data.ProgramFile PgmFile
        {
            get { return programFile; }
            set { programFile = value; }
        }

        public Common.Defines.DeviceType DevType
        {
            get { return devicetype; }
            set { devicetype = value; }
        }
        #endregion

        #region Constructor
        //Initialise the Instance variables in default constructor
        public TagReader()
        {
            Init();
        }

        /// <summary>
        /// Sets both file names, so one instance can serve Read, ReadAssociatedTagData and
        /// ReadXRef.
        /// </summary>
        public TagReader(string tagFileName, string xRefFileName, Common.Defines.DeviceType devtype)
        {
            this.fileName = tagFileName;
            this.XRefFileName = xRefFileName;
            this.DevType = devtype;
            Init();
        }

        //Initialise instance variable in overloaded constructor
        public TagReader(TCE.ICore.Data.TagFile tagFile)
        {
            // XRefFileName stays null here, so ReadXRef returns without change unless a list is
            // passed to it.
            this.fileName = tagFile.Name;
            this.DevType = (DeviceType)tagFile.Type;
            Init();
        }

        public TagReader(string xRefFileName, Common.Defines.DeviceType devtype)
        {
            // FileName stays null here, so Read returns at once because File.Exists is false for
            // null, and cross references made by ReadXRef get a null TagFileName.
            this.XRefFileName = xRefFileName;
            this.DevType = devtype;
            Init();
        }

        //Initialise instance variable in overloaded constructor
        public TagReader(TCE.ICore.Data.ProgramFile file)
        {
            this.PgmFile = file;
            this.fileName = file.Name;
            // The file's Type is cast straight to DeviceType, so its numeric value must match a
            // member of that enum.
            this.DevType = (DeviceType)file.Type;
            Init();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Initialiser Function
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// Normalises the sub-address part of a device address
        /// </summary>
        /// <param name="address"></param>
        private string ProcessDeviceAddress(string address)
        {
            // Dashes and dots are treated alike, then the part after the first dot is parsed as an
            // integer and padded to at least two digits. For example, "M10-3" becomes "M10.3" and
            // then "M10.03", "M10.005" becomes "M10.05", and "M10.123" keeps three digits. An
            // empty or non-numeric part, as in "M10." or "M10.1.2", makes Convert.ToInt32 throw,
            // and the caller's outer catch then ends the whole read.
            address = address.Replace("-", ".");

            if (address.Contains("."))
            {
                int nZvalue = Convert.ToInt32(address.Substring(address.IndexOf(".")+1));
                // Everything from the first dot on is dropped, and the dot and padded number are
                // appended back.
                address = address.Substring(0, address.IndexOf("."));
                address = address + "." + string.Format("{0:D2}", nZvalue);
            }

            return address;
        }

        /// <summary>
        /// Associated Tag Data read
        /// </summary>
        /// <param name="Devices"></param>
        /// <param name="updateCrossRef"></param>
        public void ReadAssociatedTagData(Dictionary<string, IDevice_CrossREF> Devices, bool updateCrossRef, DocumentManager ActiveDocManager, Document ActDoc)
        {
            try
            {
                // The whole file is loaded before any device is read. A missing file throws here
                // and ends in the catch below, whereas Read checks File.Exists first.
                XPathDocument document = new XPathDocument(fileName);
                XPathNavigator nav = document.CreateNavigator();
                XPathNodeIterator deviceInfoIterator = nav.Select("/TagInfo/Device"); //Getting devices information
                XPathNavigator deviceNav = null;
                string deviceAddress = string.Empty;

                while (deviceInfoIterator.MoveNext())
                {
                    deviceNav = deviceInfoIterator.Current;
                    // GetAttribute gives an empty string when the name attribute is absent, so
                    // ProcessDeviceAddress receives "" rather than null.
                    deviceAddress = ProcessDeviceAddress(deviceNav.GetAttribute(CONST.NAME, string.Empty));
                    deviceAddress = deviceAddress.Replace(" ", "");
                    // The DocumentManager may map the address to its correct form for the active
                    // document. When it finds no property, the normalised address is used as it
                    // is.
                    IDeviceProperty devProp = ActiveDocManager.GetDeviceProperty(ActDoc, deviceAddress, false);
                    if (devProp != null)
                    {
                        deviceAddress = ActiveDocManager.GetCorrectDeviceAddress(deviceAddress, devProp);
                    }

                    // A device whose address ends up empty is skipped entirely, together with its
                    // cross references.
                    if (!string.IsNullOrEmpty(deviceAddress))
                    {
                        IDevice_CrossREF iDevice = null;

                        // Lookups and new keys both use the address with spaces removed, so "M 10"
                        // and "M10" share one entry. A new device is added to the caller's
                        // dictionary at once.
                        if (!Devices.TryGetValue(deviceAddress.Replace(" ", ""), out iDevice))
                        {
                            iDevice = new Device_CrossREF(deviceAddress);
                            iDevice.Key = deviceAddress.Replace(" ", "");
                            Devices.Add(iDevice.Key, iDevice);
                        }

                        // Unlike Read, this overwrites a tag the device already has, so the last
                        // tag file read decides the tag.
                        iDevice.Tag = deviceNav.GetAttribute(CONST.TAG, string.Empty);
                        //to avoid crash when the xml file is old version which does not have COMMENT attribute
                        try
                        {
                            if (!string.IsNullOrEmpty(deviceNav.GetAttribute(CONST.COMMENT, string.Empty)))
                            {
                                iDevice.Comment = deviceNav.GetAttribute(CONST.COMMENT, string.Empty);
                                if (string.IsNullOrEmpty(iDevice.Comment))
                                {
                                    iDevice.Comment = deviceNav.GetAttribute("Comment", string.Empty);
                                }
                            }
                            // If Comment is still null at this point, Replace throws. The empty
                            // catch swallows that, so DeviceType and the cross references are
                            // still read for this device.
                            iDevice.Comment = iDevice.Comment.Replace("\r\n", "\n");
                        }
                        catch
                        {
                            //do nothing
                        }
                        iDevice.DeviceType = deviceNav.GetAttribute(CONST.TYPE, string.Empty);
                        // Existing cross references are not cleared here, so each call appends to
                        // what earlier tag files left, and Used counts the total over all calls.
                        XPathNodeIterator crossreferencelist = deviceNav.SelectChildren(CONST.CROSSREFERENCE, string.Empty);
                        while (crossreferencelist.MoveNext())
                        {
                            // Every descendant of the CrossReference element is visited, including
                            // nested ones. Each node's name selects the field it sets, and names
                            // that match no field change nothing.
                            XPathNodeIterator crossReferenceiterator = crossreferencelist.Current.SelectDescendants(string.Empty, string.Empty, false);
                            CrossReference_CrossREF crossReference = new CrossReference_CrossREF();
                            crossReference.Type = (uint)this.DevType;

                            while (crossReferenceiterator.MoveNext())
                            {
                                string value = string.Empty;
                                // A Value attribute takes priority, and the node's text is used
                                // only when that attribute is missing or empty. For example, <Rung
                                // Value="3">9</Rung> gives 3.
                                value = crossReferenceiterator.Current.GetAttribute("Value", String.Empty);
                                if (string.IsNullOrEmpty(value))
                                {
                                    value = crossReferenceiterator.Current.Value;
                                }
                                string nodeName = crossReferenceiterator.Current.Name;

                                SetCrossReferenceField(crossReference, nodeName, value);
                            }
                            // TagFileName keeps only the file name without folder or extension,
                            // for example "Main" for "C:\Tags\Main.xml".
                            crossReference.TagFileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
                            iDevice.CrossRefList.Add(crossReference);
                            // ColorCode collects, by bitwise OR, the DevType of every tag source
                            // that referenced this device.
                            iDevice.ColorCode |= crossReference.Type;
                            iDevice.Used++;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception stops the loop for all remaining devices, while devices and cross
                // references added before it stay in the dictionary.
                Console.WriteLine(exp.Message);
            }
        }

        /// <summary>
        /// Sets the field of a cross reference that a child node of the tag file holds.
        /// </summary>
        private static void SetCrossReferenceField(CrossReference_CrossREF crossReference, string nodeName, string value)
        {
            // Names are compared exactly and case-sensitively. If a node name appears twice, the
            // later value wins. Numeric fields go through
            // CrossReferenceGlobalFunctions.ConvertToInt.
            if (nodeName == "ProgramID")
            {
                crossReference.ProgramID = CrossReferenceGlobalFunctions.ConvertToInt(value);
            }
            else if (nodeName == "ProgramName")
            {
                crossReference.ProgramName = value;
            }
            else if (nodeName == "Rung")
            {
                crossReference.Rung = CrossReferenceGlobalFunctions.ConvertToInt(value);
            }
            else if (nodeName == "Line")
            {
                crossReference.Line = CrossReferenceGlobalFunctions.ConvertToInt(value);
            }
            else if (nodeName == "Symbol")
            {
                crossReference.Symbol = value;
            }
            else if (nodeName == "Operand")
            {
                crossReference.Operand = value;
            }
            else if (nodeName == "DataType")
            {
                crossReference.DataType = value;
            }
            else if (nodeName == "Rep")
            {
                crossReference.Rep = CrossReferenceGlobalFunctions.ConvertToInt(value);
            }
            else if (nodeName == "Commented")
            {
                crossReference.Commented = value;
            }
            else if (nodeName == "Point")
            {
                Int32 pointX, pointY;
                // The Point text is split into X and Y by the shared helper, and both fields take
                // whatever that helper puts into its out parameters.
                CrossReferenceGlobalFunctions.ConvertToPointFromString(value, out pointX, out pointY);
                crossReference.PointX = pointX;
                crossReference.PointY = pointY;
            }
            else if (nodeName == fbdProgranName)
            {
                crossReference.fbdPrgramName = value;
            }
            else if (nodeName == blockType)
            {
                crossReference.blockType = value;
            }
            else if (nodeName == fbdDeviceAddress)
            {
                crossReference.fbdDeviceAddress = value;
            }
            else if (nodeName == parameterName)
            {
                crossReference.parameterName = value;
            }
            else if (nodeName == fbdDataType)
            {
                crossReference.fbdDataType = value;
            }
        }

        /// <summary>
        /// Convert Instruction For Tag file
        /// </summary>
        /// <param name="inpString"></param>
        /// <returns></returns>
        private string ConvertInstructionForTagFile(string inpString)
        {
            // Decodes the five predefined XML entities; the Contains checks only skip a Replace
            // that would change nothing. A null input throws here, and in Read the catch around
            // the comment handling swallows that.
            if (inpString.Contains("&amp;"))
            {
                inpString = inpString.Replace("&amp;", "&");
            }
            if (inpString.Contains("&lt;"))
            {
                inpString = inpString.Replace("&lt;", "<");
            }
            if (inpString.Contains("&gt;"))
            {
                inpString = inpString.Replace("&gt;", ">");
            }
            if (inpString.Contains("&quot;"))
            {
                inpString = inpString.Replace("&quot;", "\"");
            }
            if (inpString.Contains("&apos;"))
            {
                inpString = inpString.Replace("&apos;", "'");
            }
            return inpString;
        }
        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Read the device & crossreference information from the Tag file.
        /// </summary>
        /// <param name="Devices"></param>
        /// <param name="ReadNew"></param>
        public void Read(Dictionary<string, IDevice_CrossREF> Devices, bool ReadNew, DocumentManager DocMgr, Document ActDoc)
        {
            // Unlike ReadAssociatedTagData, this replaces each device's cross reference list and
            // sets Used from the list count, so reading the same file twice does not double the
            // counts.
            try
            {
                // A missing tag file is not treated as an error, and the dictionary is left as it
                // is.
                if (!File.Exists(fileName))
                {
                    return;
                }

                XPathDocument document = new XPathDocument(fileName);
                XPathNavigator nav = document.CreateNavigator();
                XPathNodeIterator deviceInfoIterator = nav.Select("/TagInfo/Device"); //Getting devices information
                XPathNavigator deviceNav = null;
                XPathNavigator childNav = null;
                string deviceAddress = string.Empty;
                string deviceAddressOld = string.Empty;
                string deviceAddressKey = string.Empty;
                IDeviceProperty devProp = null;
                // Counts devices whose address ends up empty. They get the keys "1", "2", and so
                // on in file order, and the count restarts at 1 on each call.
                int deviceControlLine = 1;

                while (deviceInfoIterator.MoveNext())
                {
                    devProp = null;
                    IDevice_CrossREF iDevice;
                    deviceNav = deviceInfoIterator.Current;

                    deviceAddress = ProcessDeviceAddress(deviceNav.GetAttribute(CONST.NAME, string.Empty));
                    // Keeps the key as written in the file, before the "0:" strip and any
                    // correction, so that an entry stored under it can be removed at the end.
                    deviceAddressKey = deviceAddress.Replace(" ", "");
                    
                    // Replace drops every occurrence of "0:" in the address. For example,
                    // "0:M10.01" becomes "M10.01".
                    if (deviceAddress.StartsWith("0:"))
                    {
                        deviceAddress = deviceAddress.Replace("0:", "");
                    }

                    //Get Correct Device and Address
                    devProp = DocMgr.GetDeviceProperty(ActDoc, deviceAddress, false);
                    if (devProp != null)
                    {
                        deviceAddress = DocMgr.GetCorrectDeviceAddress(deviceAddress, devProp);
                    }
                    // Keeps the result of the first correction attempt as the fallback address.
                    deviceAddressOld = deviceAddress;
                    if (deviceAddress.Contains("X") || deviceAddress.Contains("Y") || deviceAddress.Contains("I") || deviceAddress.Contains("Q") )
                    {
                        if (devProp == null)
                        {
                            if (deviceAddress.Contains("I") || deviceAddress.Contains("Q"))
                            {
                                deviceAddress = deviceAddress.Replace("I", "X");
                                deviceAddress = deviceAddress.Replace("Q", "Y");
                            }
                            else
                            {
                                deviceAddress = deviceAddress.Replace("X", "I");
                                deviceAddress = deviceAddress.Replace("Y", "Q");
                            }
                        }
                    }

                    // Second lookup, on the address that may have been swapped. If the document
                    // still has no such device, the first result is restored, so a swap only stays
                    // when it leads to a known device.
                    devProp = DocMgr.GetDeviceProperty(ActDoc, deviceAddress, false); //Get Correct Device and Address
                    if (devProp != null)
                    {
                        deviceAddress = DocMgr.GetCorrectDeviceAddress(deviceAddress, devProp);
                    }
                    else
                    {
                        deviceAddress = deviceAddressOld;
                    }

                    // An existing device is reused as the same object. A new one is not added
                    // until its final key is settled at the end.
                    if (!Devices.TryGetValue(deviceAddress.Replace(" ", ""), out iDevice))
                    {
                        iDevice = new Device_CrossREF(deviceAddress);
                    }
                    iDevice.Type = this.DevType == DeviceType.InBit ? (uint)DeviceType.InBit : (uint)DeviceType.OutBit;
                    // Tag and comment are filled only when the device has none, so values already
                    // set, for example by an earlier call, are kept.
                    if (string.IsNullOrEmpty(iDevice.Tag))
                    {
                        iDevice.Tag = deviceNav.GetAttribute(CONST.TAG, string.Empty);
                    }

                    //to avoid crash when the xml file is old version which does not have COMMENT attribute
                    try
                    {
                        if (string.IsNullOrEmpty(iDevice.Comment))
                        {
                            iDevice.Comment = deviceNav.GetAttribute(CONST.COMMENT, string.Empty);
                        }
                        if (string.IsNullOrEmpty(iDevice.Comment))
                        {
                            iDevice.Comment = deviceNav.GetAttribute("Comment", string.Empty);
                        }
                        // Entities such as "&amp;" are turned back into characters before line
                        // endings are reduced to "\n". "&amp;" is done first, so "&amp;lt;"
                        // becomes "<" rather than "&lt;".
                        iDevice.Comment = ConvertInstructionForTagFile(iDevice.Comment);
                        iDevice.Comment = iDevice.Comment.Replace("\r\n", "\n");
                    }
                    catch
                    {
                        //do nothing
                    }
                    iDevice.DeviceType = deviceNav.GetAttribute(CONST.TYPE, string.Empty);
                    XPathNodeIterator dkeyiter = deviceNav.SelectChildren("Key", string.Empty);
                    dkeyiter.MoveNext();
                    childNav = dkeyiter.Current;

                    if (string.IsNullOrEmpty(deviceAddress))
                    {
                        iDevice.Key = deviceControlLine.ToString();
                        deviceControlLine++;
                    }
                    else
                    {
                        iDevice.Key = deviceAddress.Replace(" ", "");
                    }

                    // Each of these four children is read from its first occurrence. InnerXml
                    // returns the inner markup, so escaped characters such as &amp; stay escaped
                    // in DeviceID, DeviceAddress, PortNo and Bit.
                    XPathNodeIterator deviceIDiter = deviceNav.SelectChildren(CONST.DEVICEID, string.Empty);
                    deviceIDiter.MoveNext();
                    childNav = deviceIDiter.Current;
                    iDevice.DeviceID = childNav.InnerXml;

                    XPathNodeIterator deviceAddressIter = deviceNav.SelectChildren(CONST.DEVICEADDRESS, string.Empty);
                    deviceAddressIter.MoveNext();
                    childNav = deviceAddressIter.Current;
                    iDevice.DeviceAddress = childNav.InnerXml;

                    XPathNodeIterator portNoIter = deviceNav.SelectChildren(CONST.PORTNO, string.Empty);
                    portNoIter.MoveNext();
                    childNav = portNoIter.Current;
                    iDevice.PortNo = childNav.InnerXml;

                    XPathNodeIterator bitNoIter = deviceNav.SelectChildren(CONST.BIT, string.Empty);
                    bitNoIter.MoveNext();
                    childNav = bitNoIter.Current;
                    iDevice.Bit = childNav.InnerXml;

                    XPathNodeIterator crossreferencelist = deviceNav.SelectChildren(CONST.CROSSREFERENCE, string.Empty);
                    // Clearing first makes the cross references and ColorCode reflect only this
                    // file's CrossReference elements for the device.
                    iDevice.CrossRefList.Clear();
                    iDevice.ColorCode = 0;
                    while (crossreferencelist.MoveNext())
                    {
                        CrossReference_CrossREF crossReference = new CrossReference_CrossREF();
                        // Every cross reference from this file carries the same Type, taken from
                        // this reader's DevType.
                        crossReference.Type = (uint)this.DevType;
                        XPathNodeIterator crossReferenceiterator = crossreferencelist.Current.SelectDescendants(string.Empty, string.Empty, false);

                        while (crossReferenceiterator.MoveNext())
                        {
                            string value = string.Empty;
                            value = crossReferenceiterator.Current.GetAttribute("Value", String.Empty);
                            if (string.IsNullOrEmpty(value))
                            {
                                value = crossReferenceiterator.Current.Value;
                            }
                            string nodeName = crossReferenceiterator.Current.Name;

                            // Fields are set from each descendant exactly as ReadAssociatedTagData
                            // sets them.
                            SetCrossReferenceField(crossReference, nodeName, value);
                            try
                            {
                                // Each child value is then joined with its ID attribute; the
                                // joined result is not stored.
                                value = value + "~" + crossReferenceiterator.Current.GetAttribute("ID", String.Empty);
                            }
                            catch
                            {
                                value = value + "~" + string.Empty;
                            }
                            
                            // TagFileName is set only inside this descendant loop, so a
                            // CrossReference element with no child nodes is added without it being
                            // set here.
                            crossReference.TagFileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
                        }

                        iDevice.CrossRefList.Add(crossReference);
                        iDevice.ColorCode |= crossReference.Type;
                    }

                    //Added to fix FT1A Used count(During import and Export)
                    iDevice.Used = iDevice.CrossRefList.Count;
                    // A non-empty AllocationNo overrides the address as the dictionary key.
                    // Otherwise the key set above is kept, with spaces removed.
                    if (string.IsNullOrEmpty(iDevice.AllocationNo))
                    {
                        iDevice.Key = iDevice.Key.Replace(" ", "");
                    }
                    else
                    {
                        iDevice.Key = iDevice.AllocationNo.Replace(" ", "");
                    }
                    iDevice.Used = iDevice.CrossRefList.Count;

                    // The device-level TagFileName keeps the extension, unlike the cross-reference
                    // TagFileName, which drops it.
                    iDevice.TagFileName = Path.GetFileName(fileName);

                    // If the device ends up under a different key, for example "I0.01" in the file
                    // corrected to "X0.01", the entry stored under the file's own key is removed.
                    if (Devices.ContainsKey(deviceAddressKey))
                    {
                        if (iDevice.Key != deviceAddressKey)
                        {
                            Devices.Remove(deviceAddressKey);
                        }
                    }

                    // The device is added only when its key is free. A device reused under the
                    // same key is already present, and a new device whose key is held by another
                    // entry is not added.
                    if (!Devices.ContainsKey(iDevice.Key))
                    {
                        Devices.Add(iDevice.Key, iDevice);
                    }
                }
            }
            catch (Exception exp)
            {
                // As in ReadAssociatedTagData, devices read before a failure stay in the
                // dictionary, and the rest of the file is skipped.
                Console.WriteLine(exp.Message);
            }
        }

        /// <summary>
        /// Read the device & crossreference information from the Tag file.
        /// </summary>
        /// <param name="Devices"></param>
        /// <param name="ReadNew"></param>
        public void ReadXRef(Dictionary<string, IDevice_CrossREF> Devices, bool ReadNew, List<DeviceInfoV2> CrossReferenceDeviceInfoList, string hostPLCName)
        {
            try
            {
                // A list passed by the caller is used directly and takes priority over
                // XRefFileName. The file is read only when the list is null, and a missing file
                // leaves the dictionary untouched.
                List<DeviceInfoV2> lstCrosReference = CrossReferenceDeviceInfoList;
                if (CrossReferenceDeviceInfoList == null)
                {
                    if (!File.Exists(XRefFileName))
                    {
                        return;
                    }
                    lstCrosReference = DerializeCRWLst(XRefFileName);
                }

                string deviceAddress = string.Empty;
                IDevice_CrossREF iDevice;
                DeviceInfoV2 crossRefDev = null;
                CrossReferenceDataV2 crossRefData = null;

                // Every device in the dictionary, including ones no record mentions, loses its
                // cross references, use count and ColorCode before the records are applied.
                foreach (var dictVal in Devices)
                {
                    dictVal.Value.CrossRefList.Clear();
                    dictVal.Value.Used = 0;
                    dictVal.Value.ColorCode = 0;
                }

                for (int i = 0; i < lstCrosReference.Count; i++)
                {
                    crossRefDev = lstCrosReference[i];
                    bool isFound = false;
                    deviceAddress = crossRefDev.symbolName;
                    if (Path.GetFileNameWithoutExtension(Common.Multilang.ResourceManager.Instance.ResourceLocation) == "TCE_JP")
                    {
                        if (!hostPLCName.StartsWith("FT1A") && ConfigManager.Instance.IsIDECPLC(hostPLCName))
                        {
                            deviceAddress = deviceAddress.Replace("I", "X");
                            deviceAddress = deviceAddress.Replace("Q", "Y");
                        }

                        else if (hostPLCName.StartsWith("FT1A"))
                        {
                            deviceAddress = deviceAddress.Replace("X", "I");
                            deviceAddress = deviceAddress.Replace("Y", "Q");
                        }
                    }
                    //other language FT1A
                    else
                    {
                        deviceAddress = deviceAddress.Replace("X", "I");
                        deviceAddress = deviceAddress.Replace("Y", "Q");
                    }

                    // A device that is found keeps its object and gets its Type set. A device
                    // created here is keyed by its AllocationNo with spaces removed rather than by
                    // the looked-up address, and its Type is not set.
                    if (Devices.TryGetValue(deviceAddress.Replace(" ", ""), out iDevice))
                    {
                        iDevice.Type = this.DevType == DeviceType.InBit ? (uint)DeviceType.InBit : (uint)DeviceType.OutBit;
                        isFound = true;
                    }
                    else
                    {
                        isFound = false;
                        iDevice = new Device_CrossREF(deviceAddress);
                        Devices.Add(iDevice.AllocationNo.Replace(" ", ""), iDevice);
                    }

                    if (string.IsNullOrEmpty(iDevice.AllocationNo))
                    {
                        iDevice.Key = iDevice.Key.Replace(" ", "");
                    }
                    else
                    {
                        iDevice.Key = iDevice.AllocationNo.Replace(" ", "");
                    }

                    if (iDevice != null)
                    {
                        if (isFound)
                        {
                            // Because all counts were reset above, records with the same symbol
                            // add up on a found device. For example, records with usedCount 2 and
                            // 3 give Used 5. A device created here starts from its own record's
                            // count.
                            iDevice.Used += crossRefDev.usedCount;
                        }
                        else
                        {
                            iDevice.Used = crossRefDev.usedCount;
                        }
                    }

                    // A device created here gets an empty list before its cross references are
                    // appended, while found devices were already cleared at the start.
                    if (!isFound)
                    {
                        iDevice.CrossRefList.Clear();
                    }

                    // One cross reference is made per record entry and copied field by field.
                    // usedCount is taken as given and is not compared with this count.
                    for (int xCnt = 0; xCnt < crossRefDev.lstCrossReferenceData.Count; xCnt++)
                    {
                        crossRefData = crossRefDev.lstCrossReferenceData[xCnt];
                        CrossReference_CrossREF crossReference = new CrossReference_CrossREF();
                        crossReference.Type = (uint)this.DevType;
                        {
                            crossReference.ProgramID = crossRefData.programID;
                            crossReference.ProgramName = crossRefData.programName;
                            crossReference.Rung = crossRefData.rungNo;
                            crossReference.Line = crossRefData.lineNo;
                            // Entities are decoded in the order &lt;, &gt;, then &amp;, so
                            // "&amp;lt;" stays as "&lt;".
                            crossRefData.instName = ConvertInstruction(crossRefData.instName);
                            // ConvertInstruction wrote the decoded name back into crossRefData, so
                            // a list passed by the caller is changed in place. A second ReadXRef
                            // over the same list decodes again, turning an original "&amp;lt;"
                            // into "<".
                            crossReference.Symbol = crossRefData.instName;
                            crossReference.Operand = crossRefData.operandValue;
                            crossReference.DataType = crossRefData.dataType;
                            crossReference.Rep = crossRefData.repeatIndex;
                            crossReference.Commented = crossRefData.commentedValue;
                            crossReference.PointX = crossRefData.PointX;
                            crossReference.PointY = crossRefData.PointY;
                            crossReference.fbdPrgramName = crossRefData.FBDProgramName;
                            crossReference.blockType = crossRefData.BlockType;
                            crossReference.fbdDeviceAddress = crossRefData.DeviceAddress;
                            crossReference.parameterName = crossRefData.ParameterName;
                            crossReference.fbdDataType = crossRefData.FBDDataType;
                            // TagFileName comes from FileName, not from XRefFileName.
                            crossReference.TagFileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
                        }
                        iDevice.CrossRefList.Add(crossReference);
                        // As in the other readers, the device's ColorCode gathers this reader's
                        // DevType by bitwise OR.
                        iDevice.ColorCode |= crossReference.Type;
                    }
                }
            }
            catch (Exception exp)
            {
                // A failure on one record abandons all later records, and devices already reset or
                // filled stay as they are.
                Console.WriteLine(exp.Message);
            }
        }

        /// <summary>
        /// Convert Instruction For FBD Tag file
        /// </summary>
        /// <param name="inpString"></param>
        /// <returns></returns>
        private string ConvertInstruction(string inpString)
        {
            // Decodes only &lt;, &gt; and &amp;, leaving other entities such as &quot; unchanged.
            // A null name throws here and ends the whole ReadXRef in its catch.
            if (inpString.Contains("&lt;"))
            {
                inpString = inpString.Replace("&lt;", "<");
            }
            if (inpString.Contains("&gt;"))
            {
                inpString = inpString.Replace("&gt;", ">");
            }
            if (inpString.Contains("&amp;"))
            {
                inpString = inpString.Replace("&amp;", "&");
            }
            return inpString;
        }

        /// <summary>
        /// Deserializes a List&lt;DeviceInfoV2&gt; from the file and returns a fresh copy built
        /// field by field. The result holds only the symbol name, use count and the listed cross
        /// reference fields. Errors such as a missing file, wrong content or a type refused by
        /// CrossReferenceBinder propagate to the catch in ReadXRef.
        /// </summary>
        private List<DeviceInfoV2> DerializeCRWLst(string filePath)
        {
            List<DeviceInfoV2> lstret = null;
            List<DeviceInfoV2> lstDev = null;

            BinaryFormatter bformatter = new BinaryFormatter();
            // Every type named in the stream is resolved through CrossReferenceBinder, which
            // throws SerializationException for any type it does not accept.
            bformatter.Binder = new CrossReferenceBinder();

            // FileMode.Open throws FileNotFoundException if the file has gone since ReadXRef
            // checked File.Exists.
            FileStream filestr = new FileStream(filePath, FileMode.Open);
            // The cast requires the stream's root object to be a List<DeviceInfoV2>; any other
            // root throws InvalidCastException.
            lstDev = (List<DeviceInfoV2>)bformatter.Deserialize(filestr);
            filestr.Close();

            lstret = new List<DeviceInfoV2>();
            for (int i = 0; i < lstDev.Count; i++ )
            {
                DeviceInfoV2 di = lstDev[i];
                // New DeviceInfoV2 and CrossReferenceDataV2 objects are filled one by one, so
                // fields not listed here keep their defaults in the returned list.
                DeviceInfoV2 dinew = new DeviceInfoV2();
                dinew.symbolName = di.symbolName;
                dinew.usedCount = di.usedCount;
                List<CrossReferenceDataV2> lst = new List<CrossReferenceDataV2>();
                for (int j = 0; j < di.lstCrossReferenceData.Count; j++)
                {
                    CrossReferenceDataV2 data = di.lstCrossReferenceData[j];
                    CrossReferenceDataV2 datanew = new CrossReferenceDataV2();
                    datanew.programID = data.programID;
                    datanew.programName = data.programName;
                    datanew.rungNo = data.rungNo;
                    datanew.lineNo = data.lineNo;
                    datanew.instName = data.instName;
                    datanew.operandValue = data.operandValue;
                    datanew.dataType = data.dataType;
                    datanew.repeatIndex = data.repeatIndex;
                    datanew.commentedValue = data.commentedValue;
                    datanew.PointX = data.PointX;
                    datanew.PointY = data.PointY;
                    datanew.FBDProgramName = data.FBDProgramName;
                    datanew.BlockType = data.BlockType;
                    datanew.FBDDataType = data.FBDDataType;
                    datanew.ParameterName = data.ParameterName;
                    datanew.DeviceAddress = data.DeviceAddress;
                    lst.Add(datanew);
                }
                dinew.lstCrossReferenceData = lst;
                lstret.Add(dinew);
            }
            return lstret;
        }
        #endregion

        /// <summary>
        /// Restricts deserialization of cross reference files to the expected data types
        /// </summary>
        private sealed class CrossReferenceBinder : SerializationBinder
        {
            /// <summary>
            /// Builds an assembly-qualified name and resolves it with throwOnError set to false. An
            /// unknown type therefore comes back as null and is refused with
            /// SerializationException, just like a type that is resolved but not allowed, and this
            /// aborts Deserialize.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("Unexpected type in cross reference file: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// Accepts primitives and string, arrays and List&lt;T&gt; whose element type is
            /// accepted, and any type from the assembly that defines DeviceInfoV2. Other generic
            /// collections such as Dictionary, and non-primitive types from other assemblies such
            /// as System.DateTime, are refused. For example, int[] passes through the array and
            /// primitive checks.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsPrimitive || type == typeof(string))
                {
                    return true;
                }
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                {
                    return IsAllowed(type.GetGenericArguments()[0]);
                }
                return type.Assembly == typeof(DeviceInfoV2).Assembly;
            }
        }
    }
}
