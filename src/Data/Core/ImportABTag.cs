/*
 * Imports tag definitions from an L5K or CSV controller export and merges them into an XML tag
 * file made of /TagInfo/Scopes/Scope/Device elements. The constructor loads a map of known data
 * types from a configuration profile and shares it with the document. Read picks a parser, either
 * from the file dialog's filter index or from the file extension. The L5K path first collects
 * DATATYPE blocks into UserDataTypes, then writes CONTROLLER and PROGRAM scopes and their TAG
 * blocks through WriteTagElements; the CSV path writes each scope block through WriteCSVFile. Both
 * end in WriteTagInformation, which validates a tag and recursively expands arrays and structured
 * types into nested Device elements, using shared fields such as activeScope, DimInfo and
 * pendingTagNode, and the skip checkbox of one shared message box.
 */
using Common.ConfigurationReader;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using TCE.ICore;
using ConfigurationReader = Common.ConfigurationReader;
using Multilang = Common.Multilang;

namespace Data.Core
{
    /// <summary>
    /// Fields persist across calls to Read, so UserDataTypes keeps every type gathered by earlier
    /// L5K imports on the same instance, and activeScope keeps the last scope seen.
    /// </summary>
    public class ImportABTag
    {
        #region Class Variables

        /// <summary>
        /// Set only when the constructor receives a TCEDocument; it receives the member map, the
        /// user types, the imported file name and every save.
        /// </summary>
        private Document ActiveDocument;

        /// <summary>
        /// Supplies WorkingPath, which is joined with TagFileName to locate the XML tag file that
        /// is loaded and saved.
        /// </summary>
        private DocumentManager ActiveDocumentManager;

        /// <summary>
        /// Passed as the owner window to every CustomMessageBox dialog shown during an import.
        /// </summary>
        private IWin32Window dummyWindow;

        #endregion Class Variables

        #region "User Types"

        /// <summary>
        /// Exposes the map of L5K DATATYPE names to their members; a value assigned here replaces
        /// the map that WriteTagInformation and ValidateTagInformation consult.
        /// </summary>
        public Dictionary<string, List<MemberUserDataTypes>> UserDataTypesList
        {
            get { return UserDataTypes; }
            set { UserDataTypes = value; }
        }

        #endregion "User Types"

        #region DLL Import

        /// <summary>
        /// Returns the system ANSI code page; both parsers read the import file with that encoding,
        /// so non-ASCII text decodes according to the machine's locale.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern int GetACP();

        #endregion "DLL Import"

        #region Variables

        /// <summary>
        /// Maps each section name of the data type configuration file to that section's key/value
        /// pairs. A section name counts as a known data type, its entries describe members (key as
        /// member name, value as member type), and the values of the section named CUSTOM list the
        /// types that get special handling.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> MemberType =
            new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Scratch target for TryGetValue on MemberType and overwritten by every lookup, including
        /// lookups in recursive calls; a foreach over it keeps its own reference to the dictionary
        /// it started with, so reassignment during recursion does not change the set being
        /// iterated.
        /// </summary>
        private Dictionary<string, string> Level1MemberType = new Dictionary<string, string>();
        /// <summary>
        /// Scratch target for the second-level lookup of CUSTOM types; overwritten the same way as
        /// Level1MemberType.
        /// </summary>
        private Dictionary<string, string> Level2MemberType = new Dictionary<string, string>();
        /// <summary>
        /// Filled by the first pass of the L5K import; when a type name appears in more than one
        /// DATATYPE block, only the first block is kept.
        /// </summary>
        private Dictionary<string, List<MemberUserDataTypes>> UserDataTypes =
            new Dictionary<string, List<MemberUserDataTypes>>();

        /// <summary>
        /// Scratch target for TryGetValue on UserDataTypes.
        /// </summary>
        private List<MemberUserDataTypes> mDataTypeList = new List<MemberUserDataTypes>();
        /// <summary>
        /// Either "CONTROLLER" or the current program or CSV scope name; ValidateTagNameLength
        /// measures names against it and the L5K exception handler uses it to find the scope to
        /// clean up.
        /// </summary>
        private string activeScope = string.Empty;
        /// <summary>
        /// File name relative to the document manager's working path; the two are joined without a
        /// separator, so WorkingPath must already end with one.
        /// </summary>
        private string TagFileName = string.Empty;
        private string WorkingPath = string.Empty;
        /// <summary>
        /// Index text such as "[3]" given to the Dim attribute of element nodes while an array is
        /// expanded; it stays set while that element's own members are written, so they carry the
        /// same text, and it is reset to empty after each element.
        /// </summary>
        private string DimInfo = string.Empty;
        /// <summary>
        /// One shared box, so that once its chkSkip checkbox is checked, later error dialogs in the
        /// same import are suppressed.
        /// </summary>
        private CustomMessageBox customMsgBox = new CustomMessageBox();
        /// <summary>
        /// The top-level Device appended by WriteTagInformation whose subtree is still being
        /// written; it is cleared once the subtree is complete, so a non-null value after an
        /// exception marks a partly written tag.
        /// </summary>
        private XmlNode pendingTagNode = null;

        #endregion Variables

        #region  Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="document"></param>
        /// <param name="documentManager"></param>
        /// <param name="tagFileName"></param>
        public ImportABTag(Document document, DocumentManager documentManager, string tagFileName)
        {
            // Any other document type leaves every field that depends on the document unset.
            if (document is TCEDocument)
            {
                this.ActiveDocument = document;
                this.TagFileName = tagFileName;
                // Fills MemberType, which is the same dictionary instance handed to the document
                // next, so the document and this importer share one map.
                this.LoadABTagMemberInfo();
                this.ActiveDocument.MemberTypeCollection = this.MemberType;
                // Registers this instance on the document so the document can reach the importer.
                this.ActiveDocument.ABTagInstance = this;
                this.ActiveDocumentManager = documentManager;
            }
        }

        #endregion Constructor

        #region

        /// <summary>
        /// Collecting the Member Data Type Information
        /// </summary>
        private void LoadABTagMemberInfo()
        {
            // Reads the data type configuration file name from the TCE.ini profile, section
            // DATATYPE, key AB_TAG; an empty result leaves MemberType empty, and every data type
            // is then unknown to the validation.
            string fileName = ConfigurationReader.Configuration.Default.Profiles[Multilang.ResourceManager.Instance.GetString("TCE.ini")]
                                                 .GetValue("DATATYPE", "AB_TAG", string.Empty);
            if (!string.IsNullOrEmpty(fileName))
            {
                // When the profile cannot be registered, nothing is loaded and MemberType stays
                // empty.
                if (ConfigurationReader.Configuration.Default.SetProfileInfo(ConfigType.Cfg, fileName))
                {
                    // Resolves the file under the application's startup folder, for example a name
                    // N becomes StartupPath\TCE.Config\Cfg\N.
                    ConfigurationReader.Configuration.Default.Profiles[fileName].Name =
                        string.Format("{0}\\TCE.Config\\Cfg\\{1}", Application.StartupPath, fileName);
                    if (File.Exists(ConfigurationReader.Configuration.Default.Profiles[fileName].Name))
                    {
                        // Sections are cleared before Read so that entries from an earlier read of
                        // the same profile are not mixed in.
                        ConfigurationReader.Configuration.Default.Profiles[fileName].Sections.Clear();
                        ConfigurationReader.Configuration.Default.Profiles[fileName].Read();
                        foreach (KeyValuePair<string, Section> item in ConfigurationReader.Configuration.Default.Profiles[fileName].Sections)
                        {
                            Dictionary<string, string> sectionContent = new Dictionary<string, string>();
                            foreach (var sectionItem in item.Value.KeyValueItem)
                            {
                                sectionContent.Add(sectionItem.Key, sectionItem.Value);
                            }

                            // Each section becomes one MemberType entry holding a fresh copy of
                            // its key/value pairs.
                            this.MemberType.Add(item.Key, sectionContent);
                        }
                    }
                }
            }
        }

        #endregion "Load"

        #region "ImportTags - CSV and L5k"

        /// <summary>
        /// Method to Read FileName
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool Read(string fileName)
        {
            // With no file name the user chooses one in a dialog; otherwise the extension alone
            // decides the parser.
            if (string.IsNullOrEmpty(fileName))
            {
                // A new box resets the skip checkbox for dialog-driven imports; when a file name
                // is passed in, the existing box and its skip state are kept.
                customMsgBox = new CustomMessageBox();
                OpenFileDialog importDialog = new OpenFileDialog();
                importDialog.Title = Multilang.ResourceManager.Instance.GetString("IMPORT_TITLE_0");
                importDialog.Filter = Multilang.ResourceManager.Instance.GetString("IMPORT_ABFILTER_0");
                importDialog.FilterIndex = 1;
                importDialog.RestoreDirectory = true;
                // Cancelling returns false. Filter index 1 selects the L5K parser and 2 the CSV
                // parser; any other index parses nothing but still returns true.
                if (importDialog.ShowDialog() == DialogResult.OK)
                {
                    if (importDialog.FilterIndex == 1)
                    {
                        this.ParseL5kFileAndWriteABTagFile(importDialog.FileName);
                    }
                    else if (importDialog.FilterIndex == 2)
                    {
                        this.ParseCSVFileAndWriteABTagFile(importDialog.FileName);
                    }
                    return true;
                }
            }
            else
            {
                // The comparison is case-insensitive, and every extension other than .L5K,
                // including none, goes to the CSV parser.
                if (Path.GetExtension(fileName).ToUpperInvariant() == ".L5K")
                {
                    this.ParseL5kFileAndWriteABTagFile(fileName);
                }
                else
                {
                    this.ParseCSVFileAndWriteABTagFile(fileName);
                }
                // True only means a parser ran: both parsers catch their own exceptions and report
                // failures in a dialog.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parsing L5K file
        /// </summary>
        /// <param name="FileName"></param>
        private void ParseL5kFileAndWriteABTagFile(string FileName)
        {
            XmlDocument writer = new XmlDocument();
            // The existing tag file is loaded first so that new scopes and tags are merged into
            // it; a failure here happens outside the try and reaches the caller.
            writer.Load(this.ActiveDocumentManager.WorkingPath + this.TagFileName);
            try
            {
                // Getting UserDataTypes
                using (StreamReader reader = new StreamReader(FileName, Encoding.GetEncoding(GetACP())))
                {
                    string line;
                    string scopeName = string.Empty;
                    string familyType = string.Empty;
                    string[] szInfo;
                    MemberUserDataTypes memUser = new MemberUserDataTypes();
                    List<MemberUserDataTypes> memberUserList = new List<MemberUserDataTypes>();
                    while ((line = reader.ReadLine()) != null)
                    {
                        // The keyword must be the first space-separated token, so an indented
                        // DATATYPE line yields an empty first token and does not match; the same
                        // holds for every keyword test below.
                        if (line.Split(' ').GetValue(0).ToString().Trim() == "DATATYPE")
                        {
                            if (line.Contains("FamilyType"))
                            {
                                // Takes the fifth token and strips a trailing bracket: "DATATYPE T
                                // (FamilyType := StringFamily)" gives "StringFamily". When a
                                // DATATYPE line has no FamilyType, the value from the previous
                                // block remains.
                                familyType = line.Split(' ').GetValue(4).ToString().Trim();
                                if (familyType.EndsWith(")"))
                                {
                                    familyType = familyType.Remove(familyType.Length - 1);
                                }
                            }

                            // The second token is the type name and becomes the key in
                            // UserDataTypes.
                            scopeName = line.Split(' ').GetValue(1).ToString().Trim();
                            memberUserList = new List<MemberUserDataTypes>();
                            // Reads member lines until END_DATATYPE or the end of the file.
                            while ((line = reader.ReadLine()) != null)
                            {
                                if (line.ToString().Trim() == "END_DATATYPE")
                                {
                                    break;
                                }

                                // Every line containing "Hidden" anywhere is left out of the
                                // member list.
                                if (!line.Contains("Hidden"))
                                {
                                    memUser = new MemberUserDataTypes();
                                    // A line ending in ";" is a complete member declaration;
                                    // anything else is either an attribute line or the start of a
                                    // declaration spread over several lines.
                                    if (line.EndsWith(";"))
                                    {
                                        szInfo = line.Split(' ');
                                    }
                                    else
                                    {
                                        if (line.Contains("FamilyType"))
                                        {
                                            // An attribute line holding FamilyType is read for its
                                            // fifteenth token, so the result depends on the exact
                                            // indentation of that line; the line is then skipped
                                            // as a member.
                                            familyType = line.Split(' ').GetValue(14).ToString().Trim();
                                            if (familyType.EndsWith(")"))
                                            {
                                                familyType = familyType.Remove(familyType.Length - 1);
                                            }

                                            continue;
                                        }

                                        // Joins following lines until one ends in ";" before
                                        // splitting into tokens.
                                        szInfo = GetMultilineText(line, reader, ";").Split(' ');
                                    }

                                    // Token 0 is treated as the member type and token 1 as the
                                    // member name, possibly with an array suffix.
                                    if (szInfo[1].Contains("["))
                                    {
                                        memUser.TagName = szInfo[1].Split('[').GetValue(0).ToString().Trim();
                                        if (szInfo[1].EndsWith(";"))
                                        {
                                            // Moves the bracket suffix from the name to the type
                                            // after dropping the ";": tokens "DINT" and
                                            // "Values[10];" give TagName "Values" and DataType
                                            // "DINT[10]".
                                            memUser.DataType = szInfo[0].Trim() + szInfo[1].Remove(szInfo[1].LastIndexOf(";")).Substring(
                                                                                      szInfo[1].Remove(szInfo[1].LastIndexOf(";")).IndexOf("["), szInfo[1].Remove(szInfo[1].LastIndexOf(";")).Length - szInfo[1].Remove(szInfo[1].LastIndexOf(";")).IndexOf("[")).ToString().Trim();
                                        }
                                        else
                                        {
                                            if (familyType == "StringFamily")
                                            {
                                                // Members of a StringFamily type get the type
                                                // "SINT(STRING)", which WriteTagInformation expands
                                                // with a step of two per index.
                                                szInfo[0] = "SINT(STRING)";
                                            }

                                            // Same move without a ";" to drop: with StringFamily,
                                            // "DATA[82]" gives TagName "DATA" and DataType
                                            // "SINT(STRING)[82]".
                                            memUser.DataType = szInfo[0].Trim() + szInfo[1].Substring(szInfo[1].IndexOf("["), szInfo[1].Length - szInfo[1].IndexOf("[")).ToString().Trim();
                                        }
                                    }
                                    else
                                    {
                                        if (szInfo[1].EndsWith(";"))
                                        {
                                            // Drops the trailing ";" from a scalar member, so
                                            // "DINT Count;" gives TagName "Count" and DataType
                                            // "DINT".
                                            memUser.TagName = szInfo[1].Remove(szInfo[1].LastIndexOf(";"));
                                        }
                                        else
                                        {
                                            memUser.TagName = szInfo[1].Trim();
                                        }

                                        memUser.DataType = szInfo[0].Trim();
                                    }

                                    memberUserList.Add(memUser);
                                }
                            }
                            // A later block with an already known type name is read but discarded.
                            if (!this.UserDataTypes.ContainsKey(scopeName))
                            {
                                this.UserDataTypes.Add(scopeName, memberUserList);
                            }
                        }
                    }
                    // Published before the second pass starts; WriteTagElements uses the same map
                    // to mark user-defined tags.
                    ActiveDocument.UserDataTypes = UserDataTypes;
                }

                // Writing Tag Information
                using (StreamReader reader = new StreamReader(FileName, Encoding.GetEncoding(GetACP())))
                {
                    string line;
                    XmlNode rootNode = writer.CreateElement("Scopes");
                    // Creates the Scopes element at the end of the root when none exists; with an
                    // empty root, LastChild is null and InsertAfter places the node as the first
                    // child.
                    if (writer.DocumentElement.SelectSingleNode("/TagInfo/Scopes") == null)
                    {
                        writer.DocumentElement.InsertAfter(rootNode, writer.DocumentElement.LastChild);
                    }
                    else
                    {
                        rootNode = writer.DocumentElement.SelectSingleNode("/TagInfo/Scopes");
                    }

                    // Set by CONTROLLER and PROGRAM lines and reused by the TAG blocks that follow
                    // them.
                    XmlNode scopeNode = null;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Split(' ').GetValue(0).ToString().Trim() == "CONTROLLER")
                        {
                            // Controller tags all go into one scope whose id is "CONTROLLER",
                            // created on first sight and reused afterwards.
                            this.activeScope = "CONTROLLER";
                            string exp = "/TagInfo/Scopes/Scope[@id='{0}']";
                            exp = string.Format(exp, this.activeScope);
                            if (writer.SelectSingleNode(exp) == null)
                            {
                                scopeNode = writer.CreateElement("Scope");
                                XmlAttribute scopeAttribute = writer.CreateAttribute("id");
                                scopeAttribute.Value = "CONTROLLER";
                                scopeNode.Attributes.Append(scopeAttribute);
                                rootNode.AppendChild(scopeNode);
                            }
                            else
                            {
                                scopeNode = writer.SelectSingleNode(exp);
                            }
                        }
                        else if (line.Split(' ').GetValue(0).ToString().Trim() == "PROGRAM")
                        {
                            string exp = "/TagInfo/Scopes/Scope[@id='{0}']";
                            exp = string.Format(exp, line.Split(' ').GetValue(1).ToString().Trim());
                            // The second token is the program name, used both as the scope id and
                            // as activeScope for the length check.
                            this.activeScope = line.Split(' ').GetValue(1).ToString().Trim();
                            if (writer.SelectSingleNode(exp) == null)
                            {
                                scopeNode = writer.CreateElement("Scope");
                                XmlAttribute scopeAttribute = writer.CreateAttribute("id");
                                scopeAttribute.Value = line.Split(' ').GetValue(1).ToString().Trim();
                                scopeNode.Attributes.Append(scopeAttribute);
                                rootNode.AppendChild(scopeNode);
                            }
                            else
                            {
                                scopeNode = writer.SelectSingleNode(exp);
                            }

                            // Inside a program, only TAG blocks are processed, until END_PROGRAM;
                            // other lines are skipped.
                            while ((line = reader.ReadLine()) != null)
                            {
                                if (line.Split(' ').GetValue(0).ToString().Trim() == "END_PROGRAM")
                                {
                                    break;
                                }
                                if (line.Split(' ').GetValue(0).ToString().Trim() == "TAG")
                                {
                                    while ((line = reader.ReadLine()) != null)
                                    {
                                        if (line.Split(' ').GetValue(0).ToString().Trim() == "END_TAG")
                                        {
                                            break;
                                        }
                                        // A line whose second token is "OF" is an alias
                                        // declaration; aliases are not imported, and the message
                                        // shows the text before the first ':' or space.
                                        if (line.Split(' ').GetValue(1).ToString().Trim() == "OF")
                                        {
                                            if (!this.customMsgBox.chkSkip.Checked)
                                            {
                                                this.customMsgBox.ShowDialog(this.dummyWindow, string.Format(Multilang.ResourceManager.Instance.GetString("INVALID_ALIAS_0"), line.Split(new char[] { ':', ' ' }).GetValue(0).ToString().Trim()), Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), SystemIcons.Error);
                                            }
                                        }
                                        else
                                        {
                                            if (line.EndsWith(";"))
                                            {
                                                // A declaration ending in ";" is complete on this
                                                // line and is written directly.
                                                this.WriteTagElements(line, writer, scopeNode);
                                            }
                                            else
                                            {
                                                // The declaration continues on the next lines, which
                                                // are joined up to the closing ";".
                                                string mTempLine = this.GetMultilineText(line, reader, ";");
                                                if (line != null)
                                                {
                                                    this.WriteTagElements(mTempLine, writer, scopeNode);
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        else if (line.Split(' ').GetValue(0).ToString().Trim() == "TAG")
                        {
                            // A TAG block outside any PROGRAM block is written into the most
                            // recent scope node, normally the controller scope.
                            while ((line = reader.ReadLine()) != null)
                            {
                                if (line.Split(' ').GetValue(0).ToString().Trim() == "END_TAG")
                                {
                                    break;
                                }
                                if (line.Split(' ').GetValue(1).ToString().Trim() == "OF")
                                {
                                    if (!this.customMsgBox.chkSkip.Checked)
                                    {
                                        this.customMsgBox.ShowDialog(this.dummyWindow, string.Format(Multilang.ResourceManager.Instance.GetString("INVALID_ALIAS_0"), line.Split(new char[] { ':', ' ' }).GetValue(0).ToString().Trim()), Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), SystemIcons.Error);
                                    }
                                }
                                else
                                {
                                    if (line.EndsWith(";"))
                                    {
                                        this.WriteTagElements(line, writer, scopeNode);
                                    }
                                    else
                                    {
                                        string mTempLine = this.GetMultilineText(line, reader, ";");
                                        this.WriteTagElements(mTempLine, writer, scopeNode);
                                    }
                                }
                            }
                        }
                        else if (line.Split(' ').GetValue(0).ToString().Trim() == "MODULE")
                        {
                            // Modules other than Local are reported as unsupported, using their
                            // CatalogNumber entry; Local modules are skipped line by line.
                            if (line.Split(' ').GetValue(1).ToString().ToUpperInvariant().Trim() != "LOCAL")
                            {
                                string moduleName = line.Split(' ').GetValue(1).ToString().Trim();
                                // Consumes lines up to the one ending in ")" and splits the joined
                                // text at commas into its attribute entries.
                                string[] moduleDescription = GetMultilineText(line, reader, ")").Split(',');
                                foreach (var item in moduleDescription)
                                {
                                    if (item.Contains("CatalogNumber"))
                                    {
                                        if (this.customMsgBox.chkSkip.Checked)
                                        {
                                            break;
                                        }

                                        // The catalog value is the third piece after splitting on
                                        // ':' and '=', with quotes removed: CatalogNumber := "ABC"
                                        // gives "ABC".
                                        this.customMsgBox.ShowDialog(this.dummyWindow, string.Format(Multilang.ResourceManager.Instance.GetString("INVALID_MODULE_0"),
                                                                                     moduleName, item.Split(new char[] { ':', '=' }).GetValue(2).ToString().Trim().Replace("\"", "")),
                                                                                     Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), SystemIcons.Error);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                //Save File
                ActiveDocument.ABTagImportedFile = Path.GetFileName(FileName);
                // The name is stored without its directory before the merged XML is written back
                // over the tag file.
                ActiveDocument.SaveABTagFile(writer, this.ActiveDocumentManager.WorkingPath + this.TagFileName, false);
            }
            catch (InvalidTagNameLengthException)
            {
                // On a name that is too long, the tag being written is removed from the active
                // scope before saving. The tags written before it are kept.
                XmlNode activeScopeNode = writer.SelectSingleNode(string.Format("/TagInfo/Scopes/Scope[@id='{0}']", this.activeScope));
                // Removes the last child only if it is the tag whose expansion failed; its partly
                // written elements go with it as descendants. When the over-long name belongs to
                // the top-level tag itself, that tag was never appended and pendingTagNode is
                // null, so nothing is removed. Reading stops at this point.
                if (activeScopeNode != null && activeScopeNode.LastChild != null && activeScopeNode.LastChild == this.pendingTagNode)
                {
                    activeScopeNode.RemoveChild(activeScopeNode.LastChild);
                }
                this.pendingTagNode = null;
                ActiveDocument.SaveABTagFile(writer, this.ActiveDocumentManager.WorkingPath + this.TagFileName, false);
            }
            catch (Exception)
            {
                // Any other failure still saves whatever was merged before it and then reports the
                // file as invalid.
                ActiveDocument.SaveABTagFile(writer, this.ActiveDocumentManager.WorkingPath + this.TagFileName, false);
                DevComponents.DotNetBar.MessageBoxEx.Show(Multilang.ResourceManager.Instance.GetString("INVALID_FILE_0"), Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Multiline
        /// </summary>
        /// <param name="line"></param>
        /// <param name="reader"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        private string GetMultilineText(string line, TextReader reader, string condition)
        {
            // Starts with the given line, so a line that already ends with the condition is
            // returned unchanged.
            StringBuilder sb = new StringBuilder();
            sb.Append(line);
            while (!line.EndsWith(condition))
            {
                line = reader.ReadLine();
                if (line == null)
                {
                    break;
                }

                // Lines are joined with no separator: "DINT Values" followed by "[4];" gives "DINT
                // Values[4];". At the end of the file, what was gathered so far is returned.
                sb.Append(line);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Parsing CSV file
        /// </summary>
        /// <param name="FileName"></param>
        private void ParseCSVFileAndWriteABTagFile(string FileName)
        {
            XmlDocument writer = new XmlDocument();
            // As in the L5K path, the existing tag file is loaded outside the try and merged into.
            writer.Load(this.ActiveDocumentManager.WorkingPath + this.TagFileName);
            try
            {
                // Writing Tag Information
                using (StreamReader reader = new StreamReader(FileName, Encoding.GetEncoding(GetACP())))
                {
                    string line;
                    XmlNode rootNode = writer.CreateElement("Scopes");
                    if (writer.DocumentElement.SelectSingleNode("/TagInfo/Scopes") == null)
                    {
                        writer.DocumentElement.InsertAfter(rootNode, writer.DocumentElement.LastChild);
                    }
                    else
                    {
                        rootNode = writer.DocumentElement.SelectSingleNode("/TagInfo/Scopes");
                    }
                    // WriteCSVFile reads further lines from the same reader, so this loop only
                    // sees lines that no scope block has consumed; lines outside a block are
                    // ignored.
                    while ((line = reader.ReadLine()) != null)
                    {
                        this.WriteCSVFile(line, reader, writer, rootNode);
                    }
                }
                ActiveDocument.SaveABTagFile(writer, this.ActiveDocumentManager.WorkingPath + this.TagFileName, false);
            }
            catch (Exception)
            {
                ActiveDocument.SaveABTagFile(writer, this.ActiveDocumentManager.WorkingPath + this.TagFileName, false);
                DevComponents.DotNetBar.MessageBoxEx.Show(Multilang.ResourceManager.Instance.GetString("INVALID_FILE_0"), Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writing File
        /// </summary>
        /// <param name="line"></param>
        /// <param name="reader"></param>
        /// <param name="w"></param>
        /// <param name="rootNode"></param>
        private void WriteCSVFile(string line, TextReader reader, XmlDocument w, XmlNode rootNode)
        {
            // The header row is the one whose second field is exactly SCOPE, compared with its
            // quotes in place. Each row after it is used as kind in column 0, scope in 1, name in
            // 2, description in 3 and data type in 4.
            string[] data = line.Split(',');
            bool dataCasted = false;
            XmlNode scopeNode = null;
            if (data.Length > 2 && data[1] == "SCOPE")
            {
                // The first row after the header is both the source of the scope and the first tag
                // row handled by the loop below.
                line = reader.ReadLine();
                data = line.Split(',');
                // An empty or quote-only scope column means controller scope: "" gives
                // "CONTROLLER", "Main" gives "Main".
                this.activeScope = data[1].Replace("\"", string.Empty).Trim() == string.Empty ? "CONTROLLER" : data[1].Replace("\"", string.Empty).Trim();
                string exp = "/TagInfo/Scopes/Scope[@id='{0}']";
                exp = string.Format(exp, this.activeScope);
                if (w.SelectSingleNode(exp) == null)
                {
                    scopeNode = w.CreateElement("Scope");
                    XmlAttribute scopeAttribute = w.CreateAttribute("id");
                    scopeAttribute.Value = this.activeScope;
                    scopeNode.Attributes.Append(scopeAttribute);
                    rootNode.AppendChild(scopeNode);
                }
                else
                {
                    scopeNode = w.SelectSingleNode(exp);
                }
                // Processes rows until the next header row or a row with two fields or fewer.
                while (data.Length > 2 && data[1] != "SCOPE")
                {
                    dataCasted = false;
                    // When column 4 is not a known type, a comma inside the description is assumed
                    // to have shifted the columns. The first column holding a known type becomes
                    // column 4, and the columns between 3 and it are joined into column 3 without
                    // their commas: TAG,"",Pump,"a,b",DINT splits so that column 5 is DINT, and
                    // the row is rebuilt with column 3 "a b" joined as "ab" and column 4 DINT.
                    if (!this.MemberType.TryGetValue(data[4].Contains("[") ? data[4].Substring(0, data[4].IndexOf("[")).Replace("\"", string.Empty).Trim() : data[4].Replace("\"", string.Empty).Trim(), out this.Level1MemberType))
                    {
                        for (int index = 0; index < data.Length; index++)
                        {
                            if (this.MemberType.TryGetValue((data[index].Contains("[") ? data[index].Substring(0, data[index].IndexOf("[")).Replace("\"", string.Empty).Trim() : data[index].Replace("\"", string.Empty).Trim()), out this.Level1MemberType))
                            {
                                string[] tempLine = new string[data.Length];
                                tempLine[0] = data[0];
                                tempLine[1] = data[1];
                                tempLine[2] = data[2];
                                for (int tempindex = 3; tempindex < index; tempindex++)
                                {
                                    tempLine[3] = tempLine[3] + data[tempindex];
                                }
                                int tempCount = 4;
                                while (index < data.Length)
                                {
                                    tempLine[tempCount] = data[index];
                                    index++;
                                    tempCount++;
                                }
                                data = tempLine;
                                break;
                            }
                        }
                    }
                    // An array type with commas in its dimensions is split across columns;
                    // "DINT[2,3]" arrives as "DINT[2" and "3]" and is joined back into column 4.
                    // Three dimensions join columns 4 to 6, and the rebuilt row keeps only seven
                    // columns.
                    if (data[4].Contains("[") && !data[4].Contains("]"))
                    {
                        string[] tempLine = new string[7];
                        tempLine[0] = data[0];
                        tempLine[1] = data[1];
                        tempLine[2] = data[2];
                        tempLine[3] = data[3];
                        if (data[4].Contains("[") && data[5].Contains("]"))
                        {
                            tempLine[4] = data[4] + "," + data[5];
                        }
                        else if (data[4].Contains("[") && data[6].Contains("]"))
                        {
                            tempLine[4] = data[4] + "," + data[5] + "," + data[6];
                        }
                        data = tempLine;
                    }
                    // Only types in MemberType are accepted here, and UserDataTypes is not
                    // consulted. CUSTOM types are written with includeParent true; other types
                    // with false, which writes array types as a single node without element nodes.
                    if (this.MemberType.TryGetValue(data[4].Contains("[") ? data[4].Substring(0, data[4].IndexOf("[")).Replace("\"", string.Empty).Trim() : data[4].Replace("\"", string.Empty).Trim(), out this.Level1MemberType))
                    {
                        if (this.MemberType["CUSTOM"].ContainsValue(data[4].Replace("\"", string.Empty).Trim().Contains("[") ? data[4].Replace("\"", string.Empty).Trim().Substring(0, data[4].Replace("\"", string.Empty).Trim().IndexOf("[")) : data[4].Replace("\"", string.Empty).Trim()))
                        {
                            this.WriteTagInformation(data[2].Replace("\"", string.Empty).Trim(), data[4].Replace("\"", string.Empty).Trim(), "N", w, scopeNode, true, true);
                        }
                        else
                        {
                            this.WriteTagInformation(data[2].Replace("\"", string.Empty).Trim(), data[4].Replace("\"", string.Empty).Trim(), "N", w, scopeNode, true, false);
                        }
                    }
                    else if (data[0].Contains("TAG") && !this.customMsgBox.chkSkip.Checked)
                    {
                        this.customMsgBox.ShowDialog(this.dummyWindow, string.Format(Multilang.ResourceManager.Instance.GetString("INVALID_DATATYPE_0"),  data[4].Replace("\"", string.Empty).Trim(),  data[2].Replace("\"", string.Empty).Trim(), data[4].Replace("\"", string.Empty).Trim()), Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), SystemIcons.Error);
                    }

                    if (!dataCasted)
                    {
                        line = reader.ReadLine();
                    }

                    // The end of the file ends the block and the import.
                    if (line == null)
                    {
                        break;
                    }

                    data = line.Split(',');
                }

                if (data.Length > 2 && data[1] == "SCOPE")
                {
                    // The next header starts a new scope in a recursive call, so each further
                    // scope block adds one level of nesting.
                    this.WriteCSVFile(line, reader, w, rootNode);
                }
            }
        }

        /// <summary>
        /// Write the information to XML File
        /// </summary>
        /// <param name="line"></param>
        /// <param name="w"></param>
        /// <param name="scopeNode"></param>
        private void WriteTagElements(string line, XmlDocument w, XmlNode scopeNode)
        {
            // A declaration is read as "Name : Type ...", so token 0 is the name and token 2 the
            // type, for example "Buf : DINT[10] (Radix := Decimal) := ..." gives "Buf" and
            // "DINT[10]". An indented line has an empty first token and is skipped.
            string[] data = line.Split(" ".ToCharArray());
            if (data.Length >= 3 && !string.IsNullOrEmpty(data[0].Trim()))
            {
                string localName = data[0].Trim();
                string localType = data[2].Trim();
                // Names containing a dot are rejected before any validation or writing.
                if (localName.Contains("."))
                {
                    if (!this.customMsgBox.chkSkip.Checked)
                    {
                        this.customMsgBox.ShowDialog(this.dummyWindow, string.Format(Multilang.ResourceManager.Instance.GetString("INVALID_TAG_NAME_2"), localName), Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), SystemIcons.Error);
                    }
                    return;
                }
                // Types from the L5K DATATYPE blocks are marked IsUserDefined "Y". CUSTOM types
                // are "N" and expanded. Every other type is "N" with includeParent false, so its
                // array elements are not written.
                if (this.UserDataTypes.ContainsKey(localType.Contains("[") ? localType.Substring(0, localType.IndexOf("[")) : localType))
                {
                    this.WriteTagInformation(localName, localType, "Y", w, scopeNode, true, true);
                }
                else if (this.MemberType["CUSTOM"].ContainsValue(localType.Contains("[") ? localType.Substring(0, localType.IndexOf("[")) : localType))
                {
                    this.WriteTagInformation(localName, localType, "N", w, scopeNode, true, true);
                }
                else
                {
                    this.WriteTagInformation(localName, localType, "N", w, scopeNode, true, false);
                }

            }
        }

        /// <summary>
        ///  Write the information to XML File
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="dataType"></param>
        /// <param name="category"></param>
        /// <param name="w"></param>
        /// <param name="scopeNode"></param>
        /// <param name="CheckForDucplicate"></param>
        /// <param name="includeParent"></param>
        /// <returns></returns>
        public bool WriteTagInformation(string tagName, string dataType, string category, XmlDocument w, XmlNode scopeNode, bool CheckForDucplicate, bool includeParent)
        {
            // "BIT" in any case is stored and validated as "BOOL".
            if (dataType.ToUpperInvariant() == "BIT")
            {
                dataType = "BOOL";
            }

            // A validation message means nothing is written and false is returned, with the
            // message shown unless skipping is on.
            string msgResult = this.ValidateTagInformation(tagName, dataType);
            if (!string.IsNullOrEmpty(msgResult))
            {
                if (!this.customMsgBox.chkSkip.Checked)
                {
                    this.customMsgBox.ShowDialog(this.dummyWindow, msgResult, Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), SystemIcons.Error);
                }
                return false;
            }

            // ValidateTagNameLength shows its own message; the exception then ends the whole L5K
            // import, while the CSV import handles it in its general catch.
            if (!this.ValidateTagNameLength(tagName, this.activeScope))
            {
                throw new InvalidTagNameLengthException();
            }

            // The Device element gets the attributes Tag, DataType, IsUserDefined, Used and Dim,
            // in that order; the duplicate check below relies on Tag being the first attribute.
            XmlNode childDescriptorNode = w.CreateElement("Device");
            XmlAttribute childDescriptorAttribute = w.CreateAttribute("Tag");
            childDescriptorAttribute.Value = tagName;
            childDescriptorNode.Attributes.Append(childDescriptorAttribute);

            childDescriptorAttribute = w.CreateAttribute("DataType");
            childDescriptorAttribute.Value = dataType;
            childDescriptorNode.Attributes.Append(childDescriptorAttribute);

            childDescriptorAttribute = w.CreateAttribute("IsUserDefined");
            childDescriptorAttribute.Value = category;
            childDescriptorNode.Attributes.Append(childDescriptorAttribute);

            childDescriptorAttribute = w.CreateAttribute("Used");
            childDescriptorAttribute.Value = "0";
            childDescriptorNode.Attributes.Append(childDescriptorAttribute);

            childDescriptorAttribute = w.CreateAttribute("Dim");
            // An array type's Dim is its bracket text, for example "DINT[4,2]" gives "[4,2]";
            // other nodes take DimInfo, which is empty for top-level scalars.
            if (dataType.Contains("["))
            {
                childDescriptorAttribute.Value = dataType.Substring(dataType.IndexOf("["), dataType.IndexOf("]") + 1 - dataType.IndexOf("["));
            }
            else
            {
                childDescriptorAttribute.Value = this.DimInfo;
            }
            childDescriptorNode.Attributes.Append(childDescriptorAttribute);

            // Only top-level calls check for duplicates: a case-insensitive match on the Tag of an
            // existing child in the scope shows a warning, returns false and appends nothing.
            // Element and member nodes pass false.
            if (CheckForDucplicate)
            {
                foreach (XmlNode item in scopeNode)
                {
                    if (item.Attributes[0].Value.ToUpperInvariant() == tagName.ToUpperInvariant())
                    {
                        if (!this.customMsgBox.chkSkip.Checked)
                        {
                            this.customMsgBox.ShowDialog(this.dummyWindow, Multilang.ResourceManager.Instance.GetString("INVALID_TAG_NAME_4"), Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), SystemIcons.Warning);
                        }
                        return false;
                    }
                }
            }

            // The node is appended before its children are built, so a failure partway through
            // leaves a partial subtree in the XML.
            scopeNode.AppendChild(childDescriptorNode);
            if (CheckForDucplicate)
            {
                this.pendingTagNode = childDescriptorNode;
            }

            //Check for Dim
            if (dataType.Contains("[") & includeParent)
            {
                int[] validDim;
                // The number of dimensions is the count of comma-separated parts of the type, and
                // the sizes are not range checked here because ValidateTagInformation already
                // checked them.
                this.ValidateDimension(dataType.Split(',').Length, dataType, true, out validDim);
                // Elements use the base type without the brackets: "DINT[3]" writes "Tag[0]" to
                // "Tag[2]" as DINT children of the array node, and structured element types are
                // expanded further in turn.
                dataType = dataType.Substring(0, dataType.IndexOf("["));
                for (int dim0 = 0; dim0 < validDim[0]; dim0++)
                {
                    if (validDim.Length == 1)
                    {
                        w.CreateElement("Device");
                        this.DimInfo = "[" + dim0 + "]";
                        this.WriteTagInformation(tagName + "[" + dim0 + "]", dataType, category, w, childDescriptorNode, false, includeParent);
                        //Incrementing Count cause in pcomm each index is having two elements(Total and value). For STRING individual elements can be ignored
                        if (dataType.Equals("SINT(STRING)"))
                        {
                            // Together with the loop's own increment, indexes step by two: a size
                            // of 4 writes only [0] and [2].
                            dim0++;
                        }
                        this.DimInfo = string.Empty;
                    }
                    else
                    {
                        // Two dimensions are written row by row with the last index fastest: [2,3]
                        // writes [0,0], [0,1], [0,2], [1,0], [1,1] and [1,2].
                        for (int dim1 = 0; dim1 < validDim[1]; dim1++)
                        {
                            if (validDim.Length == 2)
                            {
                                w.CreateElement("Device");
                                this.DimInfo = "[" + dim0 + "," + dim1 + "]";
                                this.WriteTagInformation(tagName + "[" + dim0 + "," + dim1 + "]", dataType, category, w, childDescriptorNode, false, includeParent);
                                this.DimInfo = string.Empty;
                            }
                            else
                            {
                                // Three dimensions follow the same order, with the third index
                                // running fastest.
                                for (int dim2 = 0; dim2 < validDim[2]; dim2++)
                                {
                                    if (validDim.Length == 3)
                                    {
                                        w.CreateElement("Device");
                                        this.DimInfo = "[" + dim0 + "," + dim1 + "," + dim2 + "]";
                                        this.WriteTagInformation(tagName + "[" + dim0 + "," + dim1 + "," + dim2 + "]", dataType, category, w, childDescriptorNode, false, includeParent);
                                        this.DimInfo = string.Empty;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //Basic and User defined data types
                if (this.MemberType.TryGetValue(dataType, out this.Level1MemberType))
                {
                    // For a type listed in CUSTOM, each entry's value names another section; a
                    // member named after that value is written once for each entry of that
                    // section, typed by the entry's value.
                    if (this.MemberType["CUSTOM"].ContainsValue(dataType))
                    {
                        foreach (var item in this.Level1MemberType)
                        {
                            if (this.MemberType.TryGetValue(item.Value, out this.Level2MemberType))
                            {
                                foreach (var subitem in this.Level2MemberType)
                                {
                                    this.WriteTagInformation(tagName + "." + item.Value, subitem.Value, category, w, childDescriptorNode, false, includeParent);
                                }
                            }
                        }
                    }
                    else
                    {
                        // For any other configured type, each entry is one member: key as member
                        // name, value as member type, so an entry PRE=DINT under a type given to
                        // tag T writes "T.PRE" of type DINT.
                        foreach (var item in this.Level1MemberType)
                        {
                            this.WriteTagInformation(tagName + "." + item.Key, item.Value, category, w, childDescriptorNode, false, includeParent);
                        }
                    }
                }
                else if (this.UserDataTypes.TryGetValue(dataType, out this.mDataTypeList))
                {
                    foreach (MemberUserDataTypes item in this.mDataTypeList)
                    {
                        this.WriteTagInformation(tagName + "." + item.TagName, item.DataType, category, w, childDescriptorNode, false, includeParent);
                    }
                }
            }
            // Cleared only after the whole subtree is written, so an exception during the
            // expansion leaves it pointing at this node.
            if (CheckForDucplicate)
            {
                this.pendingTagNode = null;
            }
            // True means the node was appended; its children may still have been rejected one by
            // one with their own messages.
            return true;
        }

        #endregion

        #region "Validation"

        /// <summary>
        /// Validating Tag Information
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public string ValidateTagInformation(string tagName, string dataType)
        {
            // Checking for Bool type tag cannot have a dimension
            if (dataType.Contains("[") && dataType.Substring(0, dataType.IndexOf("[")).ToUpperInvariant() == "BOOL")
            {
                return string.Format(Multilang.ResourceManager.Instance.GetString("INVALID_BOOL_DATATYPE_0"), dataType, tagName);
            }

            //Checking for valid data type
            if (!this.MemberType.ContainsKey(dataType.Contains("[") ? dataType.Substring(0, dataType.IndexOf("[")) : dataType))
            {
                if (!this.UserDataTypes.ContainsKey(dataType.Contains("[") ? dataType.Substring(0, dataType.IndexOf("[")) : dataType))
                {
                    return string.Format(Multilang.ResourceManager.Instance.GetString("INVALID_DATATYPE_0"), dataType, tagName);
                }
            }

            // Validating the dimension
            int[] dimData;
            // Every dimension size must be between 1 and 65535.
            if (dataType.Contains("[") && !this.ValidateDimension(dataType.Split(',').Length, dataType, false, out dimData))
            {
                return string.Format(Multilang.ResourceManager.Instance.GetString("INVALID_ELEMENTS_0"), tagName);
            }

            //Validating tagname not starting with number, not ending with '_' and not containing '__' or '-'
            if (char.IsNumber(tagName[0]) || tagName.EndsWith("_") || tagName.Contains("__") || tagName.Contains("-"))
            {
                return string.Format(Multilang.ResourceManager.Instance.GetString("INVALID_TAG_NAME_2"), tagName);
            }

            // Rejects any name that contains one of the characters listed inside the brackets of
            // the pattern.
            if (Regex.IsMatch(tagName, @"([#|!|$|%|&|'|(|)|+|=|-|~|^|'|@|{|+|;|*|:|}|<|>|?|/|\\])"))
            {
                return string.Format(Multilang.ResourceManager.Instance.GetString("INVALID_TAG_NAME_2"), tagName);
            }

            // A name needs at least one ASCII letter somewhere: "_1" fails here while "_a1"
            // passes.
            if (!Regex.IsMatch(tagName, @"([a-z])|([A-Z])"))
            {
                return string.Format(Multilang.ResourceManager.Instance.GetString("INVALID_TAG_NAME_2"), tagName);
            }

            return string.Empty;
        }

        /// <summary>
        /// Validating Dimensions
        /// </summary>
        /// <param name="length"></param>
        /// <param name="dataType"></param>
        /// <param name="OnlyDim"></param>
        /// <param name="DimArray"></param>
        /// <returns></returns>
        public bool ValidateDimension(int length, string dataType, bool OnlyDim, out int[] DimArray)
        {
            // The array size comes from the caller's count of comma-separated parts, and the sizes
            // are read between the first '[' and the first ']': "DINT[2,3]" with length 2 gives
            // {2, 3}. A non-numeric size makes Convert.ToInt32 throw.
            DimArray = new int[length];
            for (int i = 0; i < length; i++)
            {
                DimArray[i] = Convert.ToInt32(dataType.Substring(dataType.IndexOf("[") + 1, dataType.IndexOf("]") - 1 - dataType.IndexOf("[")).Split(',').GetValue(i));
            }

            // Callers that only need the sizes skip the range check.
            if (OnlyDim)
            {
                return true;
            }

            foreach (int item in DimArray)
            {
                // A zero, negative or too large size fails the whole check.
                if (item <= 0 || item >= 65536)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validate Tag Name Length
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="scope"></param>
        /// <returns></returns>
        public bool ValidateTagNameLength(string tagName, string scope)
        {
            // Ref with Scope and Program and Double quotes around the Scope
            if ((scope == "CONTROLLER" && (tagName.Length > 256)) || (scope != "CONTROLLER" && ("Program:" + scope + "." + tagName).Length > 248))
            {
                if (!this.customMsgBox.chkSkip.Checked)
                {
                    this.customMsgBox.ShowDialog(this.dummyWindow, string.Format(Multilang.ResourceManager.Instance.GetString("INVALID_TAG_NAME_1"), tagName), Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), SystemIcons.Error);
                }
                // False makes WriteTagInformation throw InvalidTagNameLengthException.
                return false;
            }
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Thrown when a tag name is too long. The L5K import catches it to stop reading, drop the tag
    /// being written and save.
    /// </summary>
    public class InvalidTagNameLengthException : Exception
    {
        public InvalidTagNameLengthException()
        {
        }
    }

    /// <summary>
    /// One member of an L5K DATATYPE block: its name and its type text, which may carry an array
    /// suffix such as "DINT[10]" or "SINT(STRING)[82]".
    /// </summary>
    public class MemberUserDataTypes
    {
        public string TagName = string.Empty;
        public string DataType = string.Empty;
    }
}
