using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Xml.XPath;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.PLCTypeDependentFunctionalities;


using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using TCE.ICore.Interfaces;
using TCE.ICore;
using TCE.ICore.Data;
using WindLDR.CommonInterfaces.Serialization;


namespace WindLDR.TagManager
{
	/// <summary>
	/// Serializes and deserializes WindLDR Symbols to a file.
	/// </summary>
	public class TagFileSerializer : ISymbolSerializer
	{
		
		private const string TAG = "Tag";
		private const string COMMENT = "Com";
		private const string NAME = "Name";
		private const string KEY = "Key";
		private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

       public bool Write(string filePath, ISymbolTable symbolTable)
        {
            XmlDocument xmlDoc = new XmlDocument();
            filePath = Path.ChangeExtension(filePath, ".tag");
            try
            {
                if (File.Exists(filePath))
                    File.Delete(filePath);
                ByteWrite(filePath, symbolTable, new List<DeviceInfoV2>());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        public bool Write(string filePath, ISymbolTable symbolTable, List<DeviceInfoV2> crwData)
        {
            XmlDocument xmlDoc = new XmlDocument();
            filePath = Path.ChangeExtension(filePath, ".tag");
            try
            {
                if (File.Exists(filePath))
                    File.Delete(filePath);
                ByteWrite(filePath, symbolTable, crwData);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        public ISymbolTable Read(string filePath, ISymbolTable symbolTable)
        {
            try
            {
                if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV_WindLDR)
                {
                    string workingFolder = Path.GetDirectoryName(filePath);
                    string fileName = Path.GetFileName(filePath);
                    fileName = Path.ChangeExtension(fileName, ".tag");
                    UpdateTagFileForNV2TagsInfo(workingFolder, fileName);
                    ReadSymbolFromTagFile(Path.ChangeExtension(filePath, ".tag"), symbolTable);
                }
                else
                {
                    filePath = Path.ChangeExtension(filePath, ".tag");
                    ReadSymbolFromTagFile(filePath, symbolTable);
                    if (!File.Exists(filePath))
                    {
                        return symbolTable;
                    }

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return symbolTable;

        }

        private void ReadSymbolFromTagFile(string filePath, ISymbolTable symbolTable)
        {
            XmlDocument document = new XmlDocument();
            document.Load(filePath);
            // The file's tags take the place of the table's: a device it names no more keeps no tag.
            foreach (ISymbol symbol in symbolTable.GetSymbolList(false))
            {
                if (symbol.GetSymbolType() == EnumOperandFieldType.eDevice)
                {
                    symbol.SetSymbol(symbol.GetAllocationNumber(), string.Empty);
                }
            }
            foreach (XmlNode node in document.GetElementsByTagName("Device"))
            {
                XmlElement deviceRoot = node as XmlElement;
                string tag = deviceRoot.Attributes[TAG].InnerText;
                String comment = ConvertCommentTextForTagFile(deviceRoot.Attributes[COMMENT].InnerText);
                String allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(deviceRoot.Attributes[NAME].InnerText);
            
                ISymbol symbol = new Symbol(string.IsNullOrEmpty(tag) ? allocationNumber : tag, comment, allocationNumber,true,-1);

                symbolTable.Add(symbol);
            }
        }

        /// <summary>
        /// This function converts the escaped XML entities in comments back to the characters they stand for.
        /// This is done so that the comments in the .tag file appear exact as entered by the user in the LDR.
        /// </summary>
        private string ConvertCommentTextForTagFile(string inpString)
        {
            if (inpString.Contains("&amp;"))
                inpString = inpString.Replace("&amp;", "&");
            if (inpString.Contains("&lt;"))
                inpString = inpString.Replace("&lt;", "<");
            if (inpString.Contains("&gt;"))
                inpString = inpString.Replace("&gt;", ">");
            if (inpString.Contains("&quot;"))
                inpString = inpString.Replace("&quot;", "\"");
            if (inpString.Contains("&apos;"))
                inpString = inpString.Replace("&apos;", "'");

            return inpString;
        }

        public List<DeviceInfoV2> WriteCrossReferenceFile(string filePath, ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList)
        {
            XmlDocument xmlDoc = new XmlDocument();
            filePath = Path.ChangeExtension(filePath, ".XRF");
            List<DeviceInfoV2> CRWDeviceList = null;
            try
            {
                if (File.Exists(filePath))
                    File.Delete(filePath);
                CRWDeviceList = ByteWrite(filePath, symbolTable, crossReferenceDataInfoList);
            }
            catch (Exception e)
            {
                throw e;
            }
            return CRWDeviceList;
        }

        private bool ByteWrite(string filePath, ISymbolTable symbolTable, List<DeviceInfoV2> crwData)
        {
            byte[] data;
            StringBuilder strData = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n<TagInfo>\n");
            string strXML = string.Empty;
            StringBuilder allocationNo = new StringBuilder(string.Empty);
            StringBuilder keyOfAllocationNo = new StringBuilder(string.Empty);
            IList<ISymbol> symbolTblListTemp = symbolTable.GetSymbolList(false);
          
            for (int i = 0; i < symbolTblListTemp.Count; i++)
            {
                ISymbol symbol = symbolTblListTemp[i];

                if (symbol.GetSymbolType() == EnumOperandFieldType.eDevice)
                {
                    string tagName = symbol.GetLanguageIndependentTagName();
                    string allocNumber = symbol.GetLanguageIndependentAllocationNumber();
                    string comment = symbol.GetComment();
                    //Tag data checking wheather SymbolList contain only unallocated symbolic data
                    if (PLCTypeDependentFunctionality.Instance.SupportsTagSymbolFile() != EnumSupportsTagSymbol.UnallocatedSymbolic || allocNumber.StartsWith("U") || GlobalFunctions.GetOperandType(allocNumber) == EnumOperandTypes.FBInst || GlobalFunctions.GetOperandType(allocNumber) == EnumOperandTypes.FCInst)
                    {
                        comment = System.Security.SecurityElement.Escape(comment);
                        if (crwData.Count == 0 && ((tagName.Equals(allocNumber) && string.IsNullOrEmpty(comment)) || (string.IsNullOrEmpty(tagName) && string.IsNullOrEmpty(comment))))
                            continue;

                        //Tag data writing into .TAG file
                        string tagDataFormatToBeAppended = "<Device Name=\"{0}\" Tag=\"{1}\" Com=\"{2}\">\n<Key>{3}</Key>\n<ChangedTag>\n</ChangedTag>";

                        allocationNo = this.FormatAllocationNoForUnallocated(allocNumber);
                        keyOfAllocationNo = GetKeyFromAllocationNo(allocNumber);

                        if (!tagName.Equals(allocNumber))
                        {
                            strXML = string.Format(tagDataFormatToBeAppended, new object[] { allocationNo, EscapeXMLChars(tagName), comment, keyOfAllocationNo });
                        }
                        else
                        {
                            strXML = string.Format(tagDataFormatToBeAppended, new object[] { allocationNo, string.Empty, comment, keyOfAllocationNo });
                        }
                        strData.Append(strXML + "\n</Device>\n"); 
                    }
                }
            }            
            strData.Append("</TagInfo>");
            
            data = Encoding.UTF8.GetBytes(strData.ToString());
            if (File.Exists(filePath))
                File.Delete(filePath);
            FileStream b_file = new FileStream(filePath, FileMode.Create);
            b_file.Write(data, 0, data.Length);
            b_file.Close();

            return true;
        }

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

        private StringBuilder GetKeyFromAllocationNo(string allocationNumber)
        {
            if (allocationNumber.StartsWith("U"))
            {
                return new StringBuilder(allocationNumber.Substring(1, allocationNumber.Length - 1));
            }
            else
            {
                return new StringBuilder(allocationNumber);
            }
        }

        private StringBuilder FormatAllocationNoForUnallocated(string allocationNumber)
        {
            if (allocationNumber.StartsWith("U"))
            {
                return new StringBuilder(string.Empty);
            }
            else
            {
                return new StringBuilder(allocationNumber);
            }
        }

        #region/* Serialization of Cross reference data to binary file *
        public void SerializeCRWLst(string filePath, List<DeviceInfoV2> dt)
        {
            if (dt != null)
            {
                if (File.Exists(filePath))
                    File.Delete(filePath);

                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter b_formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                FileStream file_stream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                b_formatter.Serialize(file_stream, dt);
                file_stream.Flush();
                file_stream.Close();
            }
        }

        private List<DeviceInfoV2> DerializeCRWLst(string filePath)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter b_formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            b_formatter.Binder = new CrossReferenceBinder();
            FileStream file_stream = new FileStream(filePath, FileMode.Open);
            
            List<DeviceInfoV2> dt = (List<DeviceInfoV2>)b_formatter.Deserialize(file_stream);
            file_stream.Close();
            return dt;
        }

        /// <summary>
        /// Restricts deserialization to the cross reference data types.
        /// </summary>
        private sealed class CrossReferenceBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null && IsAllowed(type))
                    return type;
                throw new System.Runtime.Serialization.SerializationException("Unexpected type in cross reference file: " + typeName);
            }

            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                    return IsAllowed(type.GetGenericArguments()[0]);
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type.Assembly == typeof(DeviceInfoV2).Assembly;
            }
        }
        #endregion
        private List<DeviceInfoV2> ByteWrite(string filePath, ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList)
        {
            List<DeviceInfoV2> crossReferenceObjectDataLst = new List<DeviceInfoV2>();
            foreach (ICrossReferenceInformation symbol in crossReferenceDataInfoList)
            {
                string symbolName = string.Empty;
                symbol.SortBySymbolName();
                int iTotalCount = 0;
                ICrossReferenceData tempSymbolInfo = null;
                StringBuilder locations = new StringBuilder();
                DeviceInfoV2 objDeviceInfo = new DeviceInfoV2();
                List<CrossReferenceDataV2> lstCrossData = new List<CrossReferenceDataV2>();
                objDeviceInfo.lstCrossReferenceData = lstCrossData;
                try
                {
                    int numberoOfSymbolSearched = symbol.Count;
                    for (int symbolList = 0; symbolList < numberoOfSymbolSearched; symbolList++)
                    {
                        tempSymbolInfo = symbol[symbolList];
                        symbolName = tempSymbolInfo.SymbolName.Trim();
                        CrossReferenceDataV2 objCRWData = new CrossReferenceDataV2();
                        objCRWData.rungNo = tempSymbolInfo.RungIndex == -1 ? CrossReferenceGlobalFunctions.UnsetValueInt : tempSymbolInfo.RungIndex;
                        objCRWData.lineNo = CrossReferenceGlobalFunctions.ConvertToInt(tempSymbolInfo.LineNumber);
                        objCRWData.instName = this.FormatSymbolForXMLTags(tempSymbolInfo.Symbol);
                        objCRWData.operandValue = tempSymbolInfo.OperandPrompt;
                        objCRWData.dataType = tempSymbolInfo.DataType;
                        objCRWData.repeatIndex = CrossReferenceGlobalFunctions.ConvertToInt(tempSymbolInfo.RepeatCount);
                        objCRWData.commentedValue = tempSymbolInfo.Commented;
                        int iXPoint;
                        int iYPoint;
                        CrossReferenceGlobalFunctions.ConvertToPointFromString(tempSymbolInfo.Location, out iXPoint, out iYPoint);
                        objCRWData.PointY = iYPoint;
                        objCRWData.PointX = iXPoint;
                        objCRWData.programID = tempSymbolInfo.ProgramID;
                        objCRWData.programName = tempSymbolInfo.ProgramName;
                        objCRWData.FBDProgramName = tempSymbolInfo.FBDProgramName;
                        objCRWData.BlockType = tempSymbolInfo.BlockType;
                        objCRWData.DeviceAddress = tempSymbolInfo.DeviceAddress;
                        objCRWData.FBDDataType = tempSymbolInfo.FBDDataType;
                        objCRWData.ParameterName = tempSymbolInfo.Parameter;

                        lstCrossData.Add(objCRWData);
                        iTotalCount++;
                        if (symbolList + 1 < numberoOfSymbolSearched)
                        {
                            if (!symbolName.Equals(symbol[symbolList + 1].SymbolName))
                            {
                                if (symbolName.StartsWith("U"))
                                {
                                    symbolName = symbolName.Substring(1);
                                }

                                objDeviceInfo = new DeviceInfoV2();
                                objDeviceInfo.symbolName = GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(symbolName);
                                objDeviceInfo.usedCount = iTotalCount;
                                objDeviceInfo.lstCrossReferenceData = lstCrossData;
                                crossReferenceObjectDataLst.Add(objDeviceInfo);
                                lstCrossData = new List<CrossReferenceDataV2>();
                                iTotalCount = 0;
                                locations = new StringBuilder();
                                continue;
                            }
                        }
                        else
                        {
                            if (symbolName.StartsWith("U"))
                            {
                                symbolName = symbolName.Substring(1);
                            }

                            objDeviceInfo = new DeviceInfoV2();
                            objDeviceInfo.symbolName = GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(symbolName);
                            objDeviceInfo.usedCount = iTotalCount;
                            objDeviceInfo.lstCrossReferenceData = lstCrossData;
                            crossReferenceObjectDataLst.Add(objDeviceInfo);
                            lstCrossData = new List<CrossReferenceDataV2>();
                        }

                    }
                    for (int t = 0; t < numberoOfSymbolSearched; t++)
                    {
                        int x = symbol.Count;
                        symbol.RemoveAt(x - 1);
                    }
                    symbol.Clear();                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return crossReferenceObjectDataLst;
        }

        private string FormatSymbolForXMLTags(string symbol)
        {
            StringBuilder formatedSymbol = new StringBuilder(symbol);
            formatedSymbol.Replace("<", "&lt;");
            formatedSymbol.Replace(">", "&gt;");
            return formatedSymbol.ToString();
        }

        private void UpdateTagFileForNV2TagsInfo(string workingFolder, string fileName)
        {
            try
            {
                string tagFilePathFromConfigFile = GlobalFunctions.TagFileNameForNV2;
                if (!File.Exists(tagFilePathFromConfigFile))
                {
                    return;
                }

                byte[] data;
                string strData = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n<TagInfo>\n";

                string tagFileName = Path.ChangeExtension(fileName, ".tag");
                string tagFile = workingFolder + "\\" + Path.GetFileName(tagFileName);
                strData += ReadDataFromTagFile(tagFile, COMMENT);

                File.Copy(tagFilePathFromConfigFile, tagFile, true);
                string tagTextFile = tagFile;
                strData += ReadDataFromTagFile(tagTextFile, "Comment");

                strData += "</TagInfo>";

                data = Encoding.UTF8.GetBytes(strData);
                if (File.Exists(tagTextFile))
                    File.Delete(tagTextFile);
                FileStream b_file = new FileStream(tagTextFile, FileMode.Create);
                b_file.Write(data, 0, data.Length);
                b_file.Close();                
            }
            catch (Exception)
            {                
            }
        }

        private string ReadDataFromTagFile(string filePath, string commentText)
        {
            try
            {
                StringBuilder keyOfAllocNumber = new StringBuilder(string.Empty);
                XmlDocument document = new XmlDocument();
                document.Load(filePath);
                XmlNodeList deviceRootList = document.GetElementsByTagName("Device");        

                StringBuilder allmergedDevice = new StringBuilder();
                foreach (XmlNode node in deviceRootList )
                {
                    XmlElement deviceRoot = node as XmlElement;
                    string strRoot = string.Empty;
                    
                    string tagvalue = deviceRoot.Attributes[TAG].InnerText;
                    string namevalue = deviceRoot.Attributes[NAME].InnerText;
                    if (namevalue != string.Empty && namevalue[0] == '#')
                    {
                        namevalue = namevalue.Remove(0, 1);
                        string[] char_no = namevalue.Split(' ');

                        namevalue = string.Empty;
                        for (int i = 0; i < char_no.Length; i++)
                            namevalue += char_no[i];
                    }
                    else if (namevalue == string.Empty && commentText == COMMENT)
                        namevalue = "U";

                    string comvalue = ConvertCommentTextForTagFile(deviceRoot.Attributes[commentText].InnerText);
                    comvalue = System.Security.SecurityElement.Escape(comvalue);
                    string formatDevice = "<Device Name=\"{0}\" Tag=\"{1}\" Com=\"{2}\">\n<Key>{3}</Key>\n<ChangedTag>\n</ChangedTag>\n<USED>0</USED>";

                    if (namevalue.StartsWith("U")  || GlobalFunctions.IsValidAllocationNumber(namevalue))//for unallocated only
                    {
                        namevalue = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(this.FormatAllocationNoForUnallocated(namevalue).ToString());

                        if (!namevalue.Equals("0"))
                        {
                            keyOfAllocNumber = GetKeyFromAllocationNo(namevalue);

                            if (!tagvalue.Equals(namevalue))
                            {
                                strRoot = string.Format(formatDevice, new object[] { namevalue, EscapeXMLChars(tagvalue), comvalue, keyOfAllocNumber });
                            }
                            else
                            {
                                strRoot = string.Format(formatDevice, new object[] { namevalue, string.Empty, comvalue, keyOfAllocNumber });
                            } 
                            strRoot += "\n</Device>\n";
                            allmergedDevice.Append(strRoot);
	                    }
                    }
                }
                return allmergedDevice.ToString();
            }
            catch(Exception)
            {
                return string.Empty;
            }
        }


        public List<IDevice> ReadHostAndHGTagFiles(string tempFolderPath)
        {
            string wnvDisplaySpecialProgram = XMLResourceManager.Default.GetMLString("WNV_DISPLAY_FUNCTION_50");

            string wnvHost = XMLResourceManager.Default.GetMLString("WNV_HOST_50");

            List<IDevice> listOfDeviceFromTagFile = new List<IDevice>();
            foreach (global::Data.Core.Document doc in TCE.TCEManager.Instance.DocMgr.Documents.Values)
            {
                if (doc.PrgFileName == wnvDisplaySpecialProgram)
                {
                    wnvDisplaySpecialProgram = tempFolderPath + "\\" + doc.TagFileName;
                    ReadWNVTagFile(wnvDisplaySpecialProgram, doc.PrgFileName, doc.TagFileName, listOfDeviceFromTagFile);
                }
                else if (doc.PrgFileName == wnvHost)
                {
                    wnvHost = tempFolderPath + "\\" + doc.TagFileName;
                    ReadWNVTagFile(wnvHost, doc.PrgFileName, doc.TagFileName, listOfDeviceFromTagFile);
                }
            }
            return listOfDeviceFromTagFile;
        }

        private void ReadWNVTagFile(string filePath, string programFileName, string tagFileName, List<IDevice> listOfDeviceFromTagFile)
        {
            XmlDocument document = new XmlDocument();            
            document.Load(filePath);
            foreach (XmlNode node in document.GetElementsByTagName("Device"))
            {
                XmlElement deviceRoot = node as XmlElement;
                string tag = deviceRoot.Attributes[TAG].InnerText;
                string comment = ConvertCommentTextForTagFile(deviceRoot.Attributes[COMMENT].InnerText);
               
                TCE.ICore.Data.Device symbol = new TCE.ICore.Data.Device(deviceRoot.Attributes[NAME].InnerText,tag,comment);

                symbol.TagFileName = tagFileName;
                symbol.ProgramFileName = programFileName;
                
                listOfDeviceFromTagFile.Add(symbol);
            }
        }
    }
}
