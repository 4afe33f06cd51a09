/*
 * Prepares the web page content of a PLC project and checks its size against limits that depend on
 * the PLC type. The class is a lazily created singleton. SetRequiredParameters copies settings and
 * folder paths from the function area settings into instance fields, and ConvertCustomHTML relies
 * on them: it extracts the system pages from SystemHtml.dll resources, rewrites index.html and
 * talvinia_config.js, inserts or checks the monitoring scripts in user pages, and then computes
 * the size. For EnumPLCTypes.FC5A the size is the difference between two images built by an
 * external converter, while the FC6A types estimate it from 4096-byte units plus directory entry
 * overhead. The result goes to a static field read through CustomHtmlFileSize, which reruns the
 * conversion while isModified is true. ConvertCustomHTML reports problems as messages in the
 * current message list and returns false, and the static helpers read settings back from the
 * generated files or delete generated content.
 */
namespace WindLDR.DataClasses {
  using Globals;
  using Globals.Enums;
  using Globals.Functions;
  using Globals.ResourceManagement;
  using MessageHandler;
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  using System.Runtime;
  using System.Text;
  using System.Text.RegularExpressions;
  using SystemHtml;

  /// <summary>
  /// Size class for maintaining custom html(usually referred as web page) compiled .bin file size
  /// </summary>
  public class CustomHtmlData {
    #region Constants

    /// <summary>
    /// Byte limits for the FC6A Brick types, chosen in ConvertCustomHTML from the web page editor
    /// and system web flags: both on gives 2,621,440 (2.5 MiB), editor only 3,145,728 (3 MiB),
    /// system web only 4,718,592 (4.5 MiB), neither 5,242,880 (5 MiB).
    /// </summary>
    private const int maxSizeWithSystemWebAndWebEditor = 2621440;
    private const int maxSizeWithSystemWeb = 4718592;
    private const int maxSizeWithWebEditor = 3145728;
    private const int maxSizeWithoutSystemWebAndWebEditor = 5242880;
    /// <summary>
    /// Limit used for the FC6A Book types, 4,294,967,296 bytes (4 GiB); it is declared long because
    /// it does not fit in an int.
    /// </summary>
    private const long maxSizeOfFC6ABook = 4294967296L;
    private const string SystemHtmlDLL = "SystemHtml.dll";
    private const string talviniaConfigFile = "talvinia_config.js";
    private const string Htm = "*.htm";
    private const string Mht = "*.mht";
    /// <summary>
    /// A line containing one of these markers is replaced by UpdateTalviniaConfigFileData and read
    /// back by ReadTalviniaConfigFile.
    /// </summary>
    private const string TalviniaConfTagUpdateInterval = "var TALVINIA_CONF_TAG_UPDATE_INTERVAL";
    private const string TalviniaConfWordOrder = "var TALVINIA_CONF_WORD_ORDER";
    private const string DrMonitor = "var DR_MONITOR";
    private const string customHTMLToMPFSExecutable = "MPFS2.exe";
    /// <summary>
    /// Language files among the embedded system files; CopySystemFilesToSystemFolder writes only
    /// the one matching selectedLanguage, under the name in TalviniaStringsActualFileName.
    /// </summary>
    private const string TalviniaStringsInEnglish = "talvinia_strings_en.js";
    private const string TalviniaStringsInJapanese = "talvinia_strings_jp.js";
    private const string TalviniaStringsInGerman = "talvinia_strings_de.js";
    private const string TalviniaStringsInSpanish = "talvinia_strings_sp.js";
    private const string TalviniaStringsInChinese = "talvinia_strings_ch.js";
    private const string TalviniaStringsActualFileName = "talvinia_strings.js";
    private const string TalviniaConfTrendInterval = "var TALVINIA_CONF_TREND_INTERVAL";
    private const string TalviniaConfReplacePoint = "var TALVINIA_CONF_REPLACE_POINT";
    private const string Period = ".";
    private const string Comma = ",";
    /// <summary>
    /// Codes include their double quotes because ReadTalviniaConfigFile compares them against the
    /// raw text after the equals sign of the talvinia.SYS_LANGUAGE line.
    /// </summary>
    private const string LaunguageCodeForEnglish = "\"EN\"";
    private const string LaunguageCodeForJapanese = "\"JP\"";
    private const string LaunguageCodeForChinese = "\"CH\"";
    private const string LaunguageCodeForGerman = "\"DE\"";
    private const string LaunguageCodeForSpanish = "\"SP\"";
    private const string TalviniaSysLanguage = "talvinia.SYS_LANGUAGE";
    private const string ContentAttribute = "content";
    private const string CharSet = "charset=";
    private const string Head = "head";
    private const string Body = "body";
    private const string Meta = "META";
    private const string Script = "script";
    private const string HRef = "href";
    private const string A_attribute = "a";
    private const string URL = "URL";
    private const string SystemHtmlNamespaceString = "SystemHtml.Resources";
    private const string SystemHtmlLibraryFolderName = "lib";
    /// <summary>
    /// Prefixes for the redirect target that UpdateIndexHtml writes into index.html and
    /// ReadIndexFileForRedirectLocation parses back.
    /// </summary>
    private const string RedirectToSystem = "./system/";
    private const string RedirectToUser = "./user";
    private const string RedirectToPage = "./viewer/view.htm?pagepath=";
    private const string AddDoubleQuote = "\"";
    private const char EqualToSign = '=';
    #endregion

    #region Declaration(s)
    /// <summary>
    /// Static, so the size is kept on the type and shared with the singleton; ConvertCustomHTML
    /// writes it and CustomHtmlFileSize returns it.
    /// </summary>
    private static long customHtmlFileSize;
    /// <summary>
    /// Backing field for Instance, created on first access.
    /// </summary>
    private static CustomHtmlData customHtmlDataInstance;
    /// <summary>
    /// Decides whether user pages are scanned for the monitoring script block, and whether
    /// DR_MONITOR is written as 1 or 0.
    /// </summary>
    private bool isDataRegisterMonitoring;
    /// <summary>
    /// Word order value written to TALVINIA_CONF_WORD_ORDER, either 0 or 1 as set in
    /// SetRequiredParameters.
    /// </summary>
    private int dataStorageIndex;
    /// <summary>
    /// Value written to TALVINIA_CONF_TAG_UPDATE_INTERVAL; it stays 1000 until
    /// SetRequiredParameters replaces it.
    /// </summary>
    private int monitoringInterval = 1000;
    private string applicationDirPath = string.Empty;
    /// <summary>
    /// Either the DisableRedirect or SystemWebTopPage constant, or a path relative to the user or
    /// viewer\setting folder that starts with a separator, such as \page1.htm.
    /// </summary>
    private string redirectLocation = string.Empty;
    /// <summary>
    /// Starts as the global CustomHTML root and is replaced by appDirPath\CustomHTML in
    /// SetRequiredParameters. The system, user and viewer paths stay empty until that call, so it
    /// must come before ConvertCustomHTML.
    /// </summary>
    private string customHTMLDirPath = GlobalFunctions.CustomHTMLRootFolderPath;
    private string systemHtmlDirPath = string.Empty;
    private string userHtmlDirPath = string.Empty;
    private string viewerHtmlDirPath = string.Empty;
    /// <summary>
    /// Full path of the whole-content image built for FC5A; the system-only image is written beside
    /// it with a temp~ prefix.
    /// </summary>
    private string customHTMLOutputFilePath = string.Empty;
    private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
    /// <summary>
    /// Public dirty flag that starts true. CustomHtmlFileSize runs ConvertCustomHTML while it is
    /// set, and ConvertCustomHTML clears it only once the system folder was generated without an
    /// exception.
    /// </summary>
    public bool isModified = true;
    /// <summary>
    /// Holds the name of a Languages value and is compared with Languages.X.ToString() to pick the
    /// language file.
    /// </summary>
    private string selectedLanguage = Languages.English.ToString();
    /// <summary>
    /// Written unchanged to TALVINIA_CONF_TREND_INTERVAL; it stays 3 until SetRequiredParameters
    /// replaces it.
    /// </summary>
    private int trendMonitorIntrval = 3;
    /// <summary>
    /// Either "." or ",", written quoted into TALVINIA_CONF_REPLACE_POINT.
    /// </summary>
    private string emailDecimalSymbolString = string.Empty;
    /// <summary>
    /// Together with useSystemWeb this selects the FC6A Brick size limit; useSystemWeb false also
    /// makes DeleteNotDownloadedFolder remove the system-only files.
    /// </summary>
    private bool useWebPageEditor;
    private bool useSystemWeb;
    /// <summary>
    /// Set only for FC6A Book. When it is false on an FC6A Book Standard type, UpdateIndexHtml
    /// prefixes the redirect target with /sd.
    /// </summary>
    bool isRedirectTargetCPU;
    /// <summary>
    /// This is the script block added to user pages when data register monitoring is on. The dedup
    /// check in ConvertCustomHTML depends on the order of these elements, so keep
    /// talvinia_tag_start.js as the last script.
    /// </summary>
    private string stringToParseAsNodeForUserHtml =
      "<script type=\"text/javascript\" src=\"/system/lib/jquery.js\"></script>" + Environment.NewLine +
      "<script type=\"text/javascript\" src=\"/system/lib/talvinia.js\"></script>" + Environment.NewLine +
      "<script type=\"text/javascript\" src=\"/system/lib/talvinia_glib.js\"></script>" + Environment.NewLine +
      "<script type=\"text/javascript\" src=\"/system/lib/talvinia_tag_start.js\"></script>" + Environment.NewLine;
    #endregion

    /// <summary>
    /// Constructor for the custom HTML Size class
    /// </summary>
    private CustomHtmlData() {
      // Only the decimal symbol is set here; the other fields have initializers.
      this.emailDecimalSymbolString = Period;
    }

    /// <summary>
    /// Finding Html Data Encoding type.
    /// </summary>
    /// <param name="headerNodes">Html header node collection</param>
    /// <param name="htmlDataEncoding">Encoded data</param>
    /// <returns>true, if encoded data is UTF8 otherwise false</returns>
    private bool IsHtmlDataEncodingEqualToUTF8(HtmlNodeCollection headerNodes, ref Encoding htmlDataEncoding) {
      // Looks only at META elements among the given head children and takes the first content
      // attribute containing charset=. If no such attribute exists, the result is true and
      // htmlDataEncoding keeps whatever the caller passed in.
      string htmlDataEncodingStr = string.Empty;
      bool bIsUTF8 = true;
      foreach (HtmlNode htmlRawNode in headerNodes.FindByName(CustomHtmlData.Meta)) {
        foreach (HtmlAttribute atribute in ((HtmlElement)htmlRawNode).Attributes) {
          if (atribute.Name == CustomHtmlData.ContentAttribute && atribute.Value.Contains(CustomHtmlData.CharSet)) {
            htmlDataEncodingStr = atribute.Value;
            break;
          }
        }
        if (!string.IsNullOrEmpty(htmlDataEncodingStr)) {
          break;
        }
      }
      if (!string.IsNullOrEmpty(htmlDataEncodingStr)) {
        // Keeps the text after charset=: content="text/html; charset=iso-8859-1" gives iso-8859-1,
        // which yields a non-UTF-8 encoding and a false result.
        htmlDataEncodingStr = htmlDataEncodingStr.Substring(htmlDataEncodingStr.IndexOf(CustomHtmlData.CharSet) + CustomHtmlData.CharSet.Length);
        try {
          // GetEncoding throws for a name it does not recognize. The catch only logs, so the
          // result stays true and htmlDataEncoding keeps its prior value.
          htmlDataEncoding = Encoding.GetEncoding(htmlDataEncodingStr);
          if (!htmlDataEncoding.Equals(Encoding.UTF8)) {
            bIsUTF8 = false;
          }
        } catch {
          Console.WriteLine("Error in creation of Encoding from name.");
        }
      }
      return bIsUTF8;
    }
    

    /// <summary>
    /// Giving error and warning messages if redirecting location not found in user webpage.
    /// And converting custom-HTML web page to BIN.
    /// </summary>
    /// <returns></returns>
    public bool ConvertCustomHTML() {
      // Runs the preparation in order: redirect check, system folder generation, user page script
      // handling, then the per-type size check. Each failure becomes a message in the current
      // message list, and the result is false when a fatal check fails or an exception is caught
      // here.
      bool returnValue = true;      
      try { 
        // A real redirect target must exist as a file under the user folder or under
        // viewer\setting. The two constants mean no redirect and the system top page, and neither
        // needs a file.
        if (redirectLocation!= Globals.Constants.Constant.DisableRedirect && redirectLocation!=Globals.Constants.Constant.SystemWebTopPage) {
          if (!File.Exists(userHtmlDirPath + redirectLocation) && !File.Exists(viewerHtmlDirPath + redirectLocation)) {
            string szErrorMessage = xmlResourceManager.GetMLString("REDIRECT_LOCATION_NOT_FOUND", "Redirect target file configured in Function Area Settings dialog box does not exist in user web page.");          
            WindLDR.CommonInterfaces.IError error = new Error();
            error.ProgramID = -1;
            error.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
            error.RungIndex = 0;
            error.ErrorPositionOnRung = new Point(0, 0);
            error.ErrorMessage = szErrorMessage;
            error.SeverityType = CommonExceptions.Severity.Fatal;
            error.RungElementID = 0;
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
            returnValue = false;
          }
        }
        // When the redirect check has failed, nothing is generated, no size is computed and
        // isModified stays true.
        if (returnValue && GenerateSystemHtmlFolder()) {
          // User pages are opened and rewritten only when data register monitoring is on and the
          // user folder exists.
          if (isDataRegisterMonitoring&&Directory.Exists(userHtmlDirPath)) {
            // On Windows a three-letter pattern such as *.htm can also return .html files, so one
            // path may be listed twice; Distinct removes the repeats.
            string[] patterns = { Htm, "*.html"};
            List<string> Tempfilenames = new List<string>();
            foreach (string pattern in patterns) {
              Tempfilenames.AddRange(Directory.GetFiles(userHtmlDirPath, pattern, SearchOption.AllDirectories));
            }
            string[] filenames = Tempfilenames.Distinct().ToArray();
  
            foreach (string filename in filenames) {
              string strUserFileData = string.Empty;
              // The block is parsed anew for each file, so each file gets its own node objects to
              // insert.
              HtmlDocument scriptNodesDoc = HtmlDocument.Create(stringToParseAsNodeForUserHtml);
              using (StreamReader userHtmlFileReader = File.OpenText(filename)) {
                // Check available memory when file size (length) is more than 1MB
                if (userHtmlFileReader.BaseStream.Length > 1024 * 1024) {
                  // For files over 1 MiB, a MemoryFailPoint for the size in whole megabytes is
                  // taken and released at once. For 3,500,000 bytes the request is 3 MB. If that
                  // much memory is not expected to be free it throws InsufficientMemoryException,
                  // which the outer catch turns into the conversion failed error.
                  using (MemoryFailPoint memFailCheck = new MemoryFailPoint((int)userHtmlFileReader.BaseStream.Length / 1024 / 1024)) {
                  }
                }
                strUserFileData = userHtmlFileReader.ReadToEnd();
              }
              // Empty files are left untouched.
              if (strUserFileData != string.Empty) {
                HtmlDocument userHtmlDoc = HtmlDocument.Create(strUserFileData, true);
                HtmlNodeCollection userRootNodes = userHtmlDoc.Nodes.FindByName(CustomHtmlData.Head);
                // Files without a head element are not rewritten.
                if (userRootNodes.Count > 0) {
                  HtmlNodeCollection userHeaderNodes = ((HtmlElement)userRootNodes[0]).Nodes;
                  Encoding htmlDataEncoding = Encoding.UTF8;
                  // Compare html data's encoding with UTF-8
                  if (!IsHtmlDataEncodingEqualToUTF8(userHeaderNodes, ref htmlDataEncoding)) {
                    // When the meta tag names another encoding, the file is read again with that
                    // encoding and reparsed. The same encoding is used when the file is written
                    // back.
                    using (StreamReader userHtmlFileReaderNew = new StreamReader(new FileStream(filename, System.IO.FileMode.Open), htmlDataEncoding)) {
                      strUserFileData = userHtmlFileReaderNew.ReadToEnd();
                    }
                    userHtmlDoc = HtmlDocument.Create(strUserFileData, true);
                    userRootNodes = userHtmlDoc.Nodes.FindByName(CustomHtmlData.Head);
                    userHeaderNodes = ((HtmlElement)userRootNodes[0]).Nodes;
                  }
                  // Stays null when the head has two or fewer child nodes. In that case the script
                  // block is appended directly and the checks below do nothing more.
                  HtmlNode lastUserNode = null;
                  // The second-to-last head node is compared with the second-to-last node of the
                  // inserted script block. That is where the inserted talvinia_tag_start.js
                  // element sits when the block was added earlier.
                  if (userHeaderNodes.Count > 2) {
                    lastUserNode = userHeaderNodes[userHeaderNodes.Count - 2];
                  } else {
                    for (int i = 0; i < scriptNodesDoc.Nodes.Count; i++) {
                      userHeaderNodes.Add(scriptNodesDoc.Nodes[i]);
                    }
                  }
                  if (isDataRegisterMonitoring) {
                    if (lastUserNode != null) {
                      // A match means the block was added on an earlier run, so continue moves to
                      // the next file without rewriting this one. Otherwise the whole block is
                      // appended after the existing head nodes.
                      if (lastUserNode.HTML.Equals(scriptNodesDoc.Nodes[scriptNodesDoc.Nodes.Count - 2].HTML)) {
                        continue;
                      }
                      for (int i = 0; i < scriptNodesDoc.Nodes.Count; i++) {
                        userHeaderNodes.Add(scriptNodesDoc.Nodes[i]);
                      }
                    }                   
                  } else {
                    // With monitoring off, a head whose second-to-last node matches the block's
                    // last script has the block removed.
                    if (lastUserNode != null && lastUserNode.HTML.Equals(scriptNodesDoc.Nodes[scriptNodesDoc.Nodes.Count - 2].HTML)) {
                      // There cannot be a case of using "talvinia_config.js" in only user web page so removing all talvinia files.
                      int index = lastUserNode.Index;
                      // Removes as many nodes as the parsed block holds. It starts at the matched
                      // node and walks backwards, so the head's final node after the match is
                      // kept.
                      for (int i = 0; i < scriptNodesDoc.Nodes.Count; i++) {
                        userHeaderNodes.RemoveAt(index);
                        index--;
                      }
                    }                    
                  }
                  // The file is deleted and recreated rather than overwritten, and it is written
                  // in the encoding that was used to read it.
                  File.Delete(filename);
                  using (StreamWriter customUserHtmlWriter = new StreamWriter(new FileStream(filename, System.IO.FileMode.OpenOrCreate), htmlDataEncoding)) {
                    customUserHtmlWriter.Flush();
                    customUserHtmlWriter.Write(userHtmlDoc.HTML);
                  }
                }
              }
            }
          }
          // Create .bin file
          if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC5A)) {
            // For FC5A two images are built: the whole CustomHTML tree into MPFSImg2.bin, and the
            // system folder alone into temp~MPFSImg2.bin beside it.
            CreateMPFS2BINFile(customHTMLOutputFilePath, customHTMLDirPath, applicationDirPath, "MPFSImg2.bin");
            string customHTMLOutputFilePathSysHtml = GlobalFunctions.AppendDirectorySeparator(applicationDirPath) + "temp~MPFSImg2.bin";
            CreateMPFS2BINFile(customHTMLOutputFilePathSysHtml, systemHtmlDirPath, applicationDirPath, "temp~MPFSImg2.bin");
            FileInfo customHTMLFileInfo = new FileInfo(customHTMLOutputFilePath);
            FileInfo sysHtmlFileInfo = new FileInfo(customHTMLOutputFilePathSysHtml);
            if (File.Exists(customHTMLOutputFilePath) && File.Exists(customHTMLOutputFilePathSysHtml)) {
              // The user share is the size difference: a 1,300,000-byte full image and a
              // 400,000-byte system image give 900,000 bytes.
              customHtmlFileSize = customHTMLFileInfo.Length - sysHtmlFileInfo.Length;
              int countUserFiles = 0;
              if (Directory.Exists(userHtmlDirPath)) {
                countUserFiles = Directory.GetFiles(userHtmlDirPath, "*.*", SearchOption.AllDirectories).Length;
              }
              // With redirect disabled and no files under user, the size is set to zero whatever
              // the difference of the images.
              if (redirectLocation==Globals.Constants.Constant.DisableRedirect && countUserFiles==0) {
                // When user html is disabled and redirection is off then html size is made zero.
                customHtmlFileSize = 0;
              }
              // The limit is 1,048,576 bytes, and a size of exactly that passes.
              if ((customHtmlFileSize) > 1024 * 1024) {
                string strErrorMessage = xmlResourceManager.GetMLString("CUSTOM_HTML_SIZE_EXCEED_0", "The user web page size ({0} bytes) exceeds the maximum size (1,048,575 bytes).");
                strErrorMessage = string.Format(strErrorMessage, (customHTMLFileInfo.Length - sysHtmlFileInfo.Length));
                CommonInterfaces.IError error = new Error();
                error.ProgramID = -1;
                error.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
                error.RungIndex = 0;
                error.ErrorPositionOnRung = new Point(0, 0);
                error.ErrorMessage = strErrorMessage;
                error.SeverityType = CommonExceptions.Severity.Fatal;
                error.RungElementID = 0;
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                returnValue = false;
              }                
              // The temporary system image is removed only when both images were produced; the
              // full image stays at customHTMLOutputFilePath.
              File.Delete(customHTMLOutputFilePathSysHtml);
            }
          } else if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType)) {
            // The result is stored in WebPageEditorSystemSize. It counts the viewer folder without
            // viewer\setting and the excluded scripts, plus the CustomHTML root's own entries.
            // Above 2 MiB (2,097,152 bytes) only a warning is added.
            this.WebPageEditorSystemSize = this.GetWebPageEditorSystemSize(this.customHTMLDirPath);
            if (this.WebPageEditorSystemSize > 2 * 1024 * 1024) {
              var warningInfo = new Error();
              warningInfo.ProgramName = this.xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_0");
              warningInfo.ErrorMessage = this.xmlResourceManager.GetMLString("DOWNLOAD_WARNING_WEB_PAGES_EDITOR_SYSTEM_EXCEEDS_2M_0");
              warningInfo.SeverityType = CommonExceptions.Severity.Warning;
              warningInfo.ModuleType = CommonExceptions.Facility.CustomHtmlFC6A;
              WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(warningInfo);
            }              
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType)) {
              // The limit is picked from the two flags, so editor on with system web off gives
              // 3,145,728 bytes.
              this.maxWebPageSize = this.useWebPageEditor && this.useSystemWeb
                ? maxSizeWithSystemWebAndWebEditor
                : this.useWebPageEditor && !this.useSystemWeb
                    ? maxSizeWithWebEditor
                    : !this.useWebPageEditor && this.useSystemWeb
                        ? maxSizeWithSystemWeb
                        : maxSizeWithoutSystemWebAndWebEditor;
              // A large editor system takes a further 1 MiB from the limit. With both flags on and
              // an editor system of 2,500,000 bytes, the limit is 2,621,440 − 1,048,576 =
              // 1,572,864 bytes.
              if (this.useWebPageEditor && this.WebPageEditorSystemSize > 2 * 1024 * 1024) {
                this.maxWebPageSize -= 1024 * 1024;
              }
            } else if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType)) {
              // Book types use the 4 GiB limit, with no change for the editor or system web flags.
              this.maxWebPageSize = maxSizeOfFC6ABook;
            }

            // Runs before the sizes are taken, so the system-only files deleted while system web
            // is off are no longer on disk.
            this.DeleteNotDownloadedFolder();
            var customHtmlDirectory = new DirectoryInfo(GlobalFunctions.AppendDirectorySeparator(this.customHTMLDirPath) + GlobalFunctions.AppendDirectorySeparator("viewer") + GlobalFunctions.AppendDirectorySeparator("setting"));
            var userFolder = new DirectoryInfo(GlobalFunctions.AppendDirectorySeparator(this.customHTMLDirPath) + "user");
            // The size is reset first and then built from viewer\setting and user only; the system
            // folder is not counted on this path.
            CustomHtmlData.customHtmlFileSize = 0;
            if (Directory.Exists(customHtmlDirectory.FullName)) {
              // Each folder adds its files rounded to 4096-byte units and its directory entry
              // overhead, both over the whole subtree.
              CustomHtmlData.customHtmlFileSize = GetFolderSizeInFC6AHmiModule(customHtmlDirectory);
              CustomHtmlData.customHtmlFileSize += GetManagementInfo(customHtmlDirectory);
            }

            if (Directory.Exists(userFolder.FullName)) {
              CustomHtmlData.customHtmlFileSize += GetFolderSizeInFC6AHmiModule(userFolder);
              CustomHtmlData.customHtmlFileSize += GetManagementInfo(userFolder, SearchOption.AllDirectories);
            }
            // The message shows the computed size as a plain number and the limit with group
            // separators in the invariant culture, for example 5,242,880.
            if (CustomHtmlData.customHtmlFileSize > this.maxWebPageSize) {
              string strErrorMessage = this.xmlResourceManager.GetMLString("CUSTOM_HTML_SIZE_EXCEED_1", "The web page size ({0} bytes) exceeds the maximum size ({1} bytes).");
              strErrorMessage = string.Format(strErrorMessage, CustomHtmlData.customHtmlFileSize, this.maxWebPageSize.ToString("#,#", System.Globalization.CultureInfo.InvariantCulture));
              var error = new Error();
              error.ProgramID = -1;
              error.ProgramName = this.xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
              error.RungIndex = 0;
              error.ErrorPositionOnRung = new Point(0, 0);
              error.ErrorMessage = strErrorMessage;
              error.SeverityType = CommonExceptions.Severity.Fatal;
              error.RungElementID = 0;
              WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
              returnValue = false;
            }
          }
          // Cleared even when a size limit was exceeded, so later CustomHtmlFileSize reads return
          // the stored size without converting again.
          isModified = false;
        }
      } catch {        
        // Exceptions not handled by the called methods, such as those from reading or rewriting
        // user pages, end up here as one fatal error. isModified keeps its value, so the next size
        // read converts again.
        WindLDR.CommonInterfaces.IError error = new Error();
        error.ProgramID = -1;
        error.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
        error.RungIndex = 0;
        error.ErrorPositionOnRung = new Point(0, 0);
        error.ErrorMessage = xmlResourceManager.GetMLString("CUSTOM_HTML_CONVERT_ERROR_0", "Html conversion failed.");
        error.SeverityType = CommonExceptions.Severity.Fatal;
        error.RungElementID = 0;
        WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        returnValue = false;
      }      
      return returnValue;
    }
    /// <summary>
    /// Delete files which are not use for GET/PUT
    /// </summary>
    private void DeleteNotDownloadedFolder() {
      // Only IOException is swallowed here; other exceptions reach the catch in ConvertCustomHTML.
      try {
        if (!this.useSystemWeb) {
          // Reads customHTMLDirPath from the singleton, which for the single instance is this
          // object's own field.
          this.DeleteFilesOnlyForSystemWebPage(CustomHtmlData.customHtmlDataInstance.customHTMLDirPath);
        }
      } catch(IOException) {
        
      }
    }
    /// <summary>
    /// Only when we do not allow system web page, then delete only-for-system-web-page not downloaded files as below.
    /// [[[ $(WL_PATH)\CustomHTML\system ]]]
    /// batch_monitor.html
    /// batchmonitor.js
    /// custom_monitor.html
    /// custommonitor.js
    /// talvinia_logo.gif
    /// indexmonitor.js
    /// lcd_monitor.html
    /// lcd_monitor.js
    /// [[[ Folder - $(WL_PATH)\CustomHTML\system\lib ]]]
    /// fc6a_ph1.jpg
    /// talvinia_lcd.js
    /// talvinia_lcd_style.css
    /// </summary>
    /// <param name="path">fully qualified path for the files to be delete.</param>
    public void DeleteFilesOnlyForSystemWebPage(string path) {
      // Looks only at files directly in system and in system\lib, comparing exact, case-sensitive
      // names; other files and subfolders are left alone. The path argument is the CustomHTML
      // root, not the system folder.
      string systemHtmlPath = GlobalFunctions.AppendDirectorySeparator(path) + "system";
      if (Directory.Exists(systemHtmlPath)) {
        string[] files = Directory.GetFiles(systemHtmlPath);
        foreach (string fileName in files) {
          FileInfo file = new FileInfo(fileName);
          if (file.Name.Equals("batch_monitor.html") ||
            file.Name.Equals("batchmonitor.js") ||
            file.Name.Equals("custom_monitor.html") ||
            file.Name.Equals("custommonitor.js") ||
            file.Name.Equals("talvinia_logo.gif") ||
            file.Name.Equals("indexmonitor.js") ||
            file.Name.Equals("lcd_monitor.html") ||
            file.Name.Equals("lcd_monitor.js")) {
            File.Delete(fileName);
          }
        }
      }
      string systemHtmlLibFolderPath = GlobalFunctions.AppendDirectorySeparator(systemHtmlPath) + SystemHtmlLibraryFolderName;
      if (Directory.Exists(systemHtmlLibFolderPath)) {
        string[] files = Directory.GetFiles(systemHtmlLibFolderPath);
        foreach (string fileName in files) {
          FileInfo file = new FileInfo(fileName);
          if (file.Name.Equals("fc6a_ph1.jpg") ||
            file.Name.Equals("talvinia_lcd.js") ||
            file.Name.Equals("talvinia_lcd_style.css")) {
            File.Delete(fileName);
          }
        }
      }
    }

    /// <summary>
    /// Copy system files required by CustomHTML
    /// </summary>
    private void CopySystemFilesToSystemFolder() {
      // Rebuilds the system folder from scratch. The folder is deleted with its contents,
      // recreated and filled from the SystemHtml.dll resources for the current PLC type, so edits
      // made inside it are lost on each run.
      DirectoryInfo systemDir = new DirectoryInfo(systemHtmlDirPath);
      if (systemDir.Exists) {
        systemDir.Delete(true);
      }
      // Create system folder at system folder path
      systemDir.Create();
      // Load SystemHtml.dll from the folder of the executing assembly
      string applicationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
      Assembly systemAssembly = null;
      // Loaded from the directory of the executing assembly. LoadFrom throws if the file is
      // missing, and GenerateSystemHtmlFolder reports that as a warning.
      systemAssembly = Assembly.LoadFrom(applicationPath + Path.DirectorySeparatorChar + SystemHtmlDLL);

      if (systemAssembly != null) {
        string[] resourceList = systemAssembly.GetManifestResourceNames();
        // Resource names carry a PLC folder segment: FC5A uses FC5A_D12, the FC6A Brick types use
        // FC6A_Brick, and every other type uses FC6A_Book.
        string plcFolder = GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC5A) ? "FC5A_D12" : GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) ? "FC6A_Brick" : "FC6A_Book";
        foreach (string resource in resourceList) {
          // The segment must appear after the start of the name, because the names begin with the
          // SystemHtml.Resources namespace.
          if (resource.IndexOf(plcFolder) > 0) {
            // Cuts the namespace and its dot, so SystemHtml.Resources.FC6A_Brick.lib.talvinia.js
            // becomes FC6A_Brick.lib.talvinia.js.
            string resourceName = resource.Substring(SystemHtmlNamespaceString.Length + 1);
            string outputFile = string.Empty;
            // Names with a lib segment go into system\lib under the rest of the name:
            // FC6A_Brick.lib.talvinia.js gives system\lib\talvinia.js.
            Match matchSystemLibFiles = GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC5A) ? (new Regex("^FC5A_D12.lib\\.(.+)")).Match(resourceName) : GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) ? (new Regex("^FC6A_Brick.lib\\.(.+)")).Match(resourceName) : (new Regex("^FC6A_Book.lib\\.(.+)")).Match(resourceName);
            if (matchSystemLibFiles.Success) {
              Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + SystemHtmlLibraryFolderName);
              resourceName = matchSystemLibFiles.Groups[1].Value;
              outputFile = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) +
                           GlobalFunctions.AppendDirectorySeparator(SystemHtmlLibraryFolderName) +
                           resourceName;
            } else {
              // Other names go straight into system with the PLC segment still in them. That
              // segment is stripped later, so FC6A_Brick.index.html ends as system\index.html.
              outputFile = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + resourceName;
            }

            using (Stream manifestResourceStream = systemAssembly.GetManifestResourceStream(resource)) {
              // Exactly one language file is kept and renamed to talvinia_strings.js. The continue
              // statements skip writing the other language files, and the break only leaves the
              // switch.
              switch (resourceName.Replace(plcFolder + Period, string.Empty)) {
                case TalviniaStringsInChinese:
                  if (selectedLanguage.Equals(Languages.Chinese.ToString())) {
                    outputFile = outputFile.Replace(resourceName, TalviniaStringsActualFileName);
                    break;
                  }
                  continue;
                case TalviniaStringsInEnglish:
                  if (selectedLanguage.Equals(Languages.English.ToString())) {
                    outputFile = outputFile.Replace(resourceName, TalviniaStringsActualFileName);
                    break;
                  }
                  continue;
                case TalviniaStringsInGerman:
                  if (selectedLanguage.Equals(Languages.German.ToString())) {
                    outputFile = outputFile.Replace(resourceName, TalviniaStringsActualFileName);
                    break;
                  }
                  continue;
                case TalviniaStringsInJapanese:
                  if (selectedLanguage.Equals(Languages.Japanese.ToString())) {
                    outputFile = outputFile.Replace(resourceName, TalviniaStringsActualFileName);
                    break;
                  }
                  continue;
                case TalviniaStringsInSpanish:
                  if (selectedLanguage.Equals(Languages.Spanish.ToString())) {
                    outputFile = outputFile.Replace(resourceName, TalviniaStringsActualFileName);
                    break;
                  }
                  continue;
              }

              // The whole resource is read into one buffer sized to the stream's length before it
              // is written.
              byte[] resourceFileBuffer = new byte[manifestResourceStream.Length];
              manifestResourceStream.Read(resourceFileBuffer, 0, resourceFileBuffer.Length);
              // Removes the PLC segment from the output path of files outside lib.
              outputFile = outputFile.Replace(plcFolder + Period, string.Empty);
              // Write data to file with non existing folder path as well.
              GlobalFunctions.WriteDataToFile(resourceFileBuffer, outputFile);
            }
          }
        }
      }
    }

    /// <summary>
    /// Update RedirectionLocation link in System-Html's index.html file to user/whatever-user-html-location-file 
    /// </summary>
    /// <param name="rootIndexFile">index.html file</param>
    private void UpdateIndexHtml(string rootIndexFile) {
      // Builds the redirect URL from redirectLocation and writes it into three places of
      // index.html: the first text/javascript script, the URL attribute of the Refresh meta tag,
      // and the href of the first anchor in the body. If one of these elements is missing, an
      // exception is raised and GenerateSystemHtmlFolder catches it.
      string strRootIndexData = string.Empty;
      bool indexFileExist = true;
      string redirectionLocation = string.Empty;
      // SystemWebTopPage gives ./system/. \page1.htm becomes /page1.htm and then ./user/page1.htm.
      // \main.page becomes ./viewer/view.htm?pagepath=main.page, with every slash removed from the
      // page path. The else branch also rewrites the redirectLocation field itself with forward
      // slashes.
      if (redirectLocation == Globals.Constants.Constant.SystemWebTopPage) {
        redirectionLocation = RedirectToSystem;
      } else if (redirectLocation == Globals.Constants.Constant.DisableRedirect) {
        // With redirect disabled, index.html is removed and not rewritten;
        // ReadIndexFileForRedirectLocation reads a missing index.html as DisableRedirect.
        File.Delete(rootIndexFile);
        indexFileExist = false;
      } else {
        // Fix the path separator to forward slash (/).
        redirectLocation = redirectLocation.Replace("\\", "/");
        // Set the output target name.
        if (Path.GetExtension(redirectLocation) == ".page") {
          // Convert output file name to use View.htm if file extension is ".page"
          redirectionLocation = redirectLocation.StartsWith("/") ? RedirectToPage + redirectLocation.Replace("/", string.Empty) : RedirectToPage + redirectLocation;
        } else {
          // Output URLed be pointed to Redirect Location
          redirectionLocation = RedirectToUser + redirectLocation;
        }
        // For FC6A Book Standard with a redirect target not on the CPU, the leading dot is
        // replaced by /sd, so ./user/page1.htm becomes /sd/user/page1.htm.
        if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) && !isRedirectTargetCPU && redirectionLocation != null && redirectionLocation[0] == '.') {
          redirectionLocation = redirectionLocation.Substring(1);
          redirectionLocation= redirectionLocation.Insert(0, "/sd");
        }
      }
      if (indexFileExist) {
        using (StreamReader robotSystemHtmlIndexReader = File.OpenText(rootIndexFile)) {
          strRootIndexData = robotSystemHtmlIndexReader.ReadToEnd();
        }
        if (strRootIndexData != string.Empty) {
          HtmlDocument htmlsys = HtmlDocument.Create(strRootIndexData, true);
          HtmlNodeCollection rootNodes = htmlsys.Nodes.FindByName(CustomHtmlData.Head);
          for (int i = 0; i < rootNodes.Count; i++) {
            HtmlNode node = rootNodes[i];
            if (node.IsElement()) {
              HtmlNodeCollection headerNodes = (node as HtmlElement).Nodes;
              // Only the first child of the script is replaced, and only when it is text; it
              // becomes location.replace('target').
              HtmlElement jQueryElement = (headerNodes.FindByName(CustomHtmlData.Script, false).FindByAttributeNameValue("type", "text/javascript")[0] as HtmlElement);
              if (jQueryElement.Nodes[0].IsText()) {
                (jQueryElement.Nodes[0] as HtmlText).Text = "location.replace('" + redirectionLocation + "')";
              }
              (headerNodes.FindByName(CustomHtmlData.Meta, false).FindByAttributeNameValue("http-equiv", "Refresh")[0] as HtmlElement).Attributes.FindByName(CustomHtmlData.URL).Value = redirectionLocation + '\"';
            }
          }

          HtmlNodeCollection bodyNodes = htmlsys.Nodes.FindByName(CustomHtmlData.Body);
          for (int i = 0; i < bodyNodes.Count; i++) {
            HtmlNode node = bodyNodes[i];
            if (node.IsElement()) {
              ((node as HtmlElement).Nodes.FindByName(CustomHtmlData.A_attribute)[0] as HtmlElement).Attributes.FindByName(CustomHtmlData.HRef).Value = '\"' + redirectionLocation + '\"';
            }
          }
          // The edited document overwrites index.html.
          using (StreamWriter sysHtmlWriter = File.CreateText(rootIndexFile)) {
            sysHtmlWriter.Write(htmlsys.HTML);
          }
        }
      }
    }

    /// <summary>
    /// Generates system webpage
    /// </summary>    
    private bool GenerateSystemHtmlFolder() {
      // When any step throws, this returns false and adds a warning rather than a fatal error; the
      // remaining steps in the try are skipped.
      bool returnValue = true;
      try {
        // Copy system-html library and files
        CopySystemFilesToSystemFolder();
        // The system template MainIndex.html is moved to the CustomHTML root as index.html,
        // replacing any earlier copy, before UpdateIndexHtml edits it. If the template is missing,
        // UpdateIndexHtml works on whatever index.html is already there.
        string rootSystemHtmlIndexFile = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + "MainIndex.html";
        string rootIndexFile = GlobalFunctions.AppendDirectorySeparator(customHTMLDirPath) + "index.html";
        if (File.Exists(rootSystemHtmlIndexFile)) {
          FileInfo rootHtmlFile = new FileInfo(rootSystemHtmlIndexFile);
          if (File.Exists(rootIndexFile)) {
            File.Delete(rootIndexFile);
          }
          rootHtmlFile.MoveTo(rootIndexFile);
        }
        UpdateIndexHtml(rootIndexFile);
        // FC6A Book resources include _Plus and _sd variants. One set is kept under the standard
        // names, depending on the target drive, and the rest are deleted. MoveTo throws when a
        // source file is missing, and the catch below reports that.
        if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType)) {
          string batchMonitorHtmlPath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + "batch_monitor.html";
          string customMonitorHtmlPath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + "custom_monitor.html";
          string rootSystemIndexHtmlPath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + "index.html";
          string lcdMonitorHtmlPath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + "lcd_monitor.html";
          string talviniaConfigJsPath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + talviniaConfigFile;
          string idectJsPath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + GlobalFunctions.AppendDirectorySeparator(SystemHtmlLibraryFolderName) + "talvinia.js";

          string batchMonitorPlusHtmlPath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + "batch_monitor_Plus.html";
          string customMonitorPlusHtmlPath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + "custom_monitor_Plus.html";
          string rootSystemIndexPlusHtmlPath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + "index_Plus.html";
          string talviniaConfigForMemoryPlusJsPath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + "talvinia_config_sd.js";
          string talviniaJsForMemoryPlusJsPath = GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + GlobalFunctions.AppendDirectorySeparator(SystemHtmlLibraryFolderName) + "talvinia_sd.js";

          // For PLUS or BOTH, the _Plus batch, custom and index pages replace the standard ones,
          // and lcd_monitor.html and the _sd scripts are removed.
          if (GlobalFunctions.WebPagesTargetDrive == ENUM_WEBPAGE_TARGET_DRIVE.PLUS || GlobalFunctions.WebPagesTargetDrive == ENUM_WEBPAGE_TARGET_DRIVE.BOTH) {
            if (File.Exists(batchMonitorHtmlPath)) {
              File.Delete(batchMonitorHtmlPath);
            }

            if (File.Exists(customMonitorHtmlPath)) {
              File.Delete(customMonitorHtmlPath);
            }

            if (File.Exists(rootSystemIndexHtmlPath)) {
              File.Delete(rootSystemIndexHtmlPath);
            }

            FileInfo fileInfoBatchMonitorHtm = new FileInfo(batchMonitorPlusHtmlPath);
            fileInfoBatchMonitorHtm.MoveTo(batchMonitorHtmlPath);

            FileInfo fileInfoCustomMonitorHtm = new FileInfo(customMonitorPlusHtmlPath);
            fileInfoCustomMonitorHtm.MoveTo(customMonitorHtmlPath);

            FileInfo fileInfoIndexHtm = new FileInfo(rootSystemIndexPlusHtmlPath);
            fileInfoIndexHtm.MoveTo(rootSystemIndexHtmlPath);

            if (File.Exists(lcdMonitorHtmlPath)) {
              File.Delete(lcdMonitorHtmlPath);
            }

            if (File.Exists(talviniaConfigForMemoryPlusJsPath)) {
              File.Delete(talviniaConfigForMemoryPlusJsPath);
            }

            if (File.Exists(talviniaJsForMemoryPlusJsPath)) {
              File.Delete(talviniaJsForMemoryPlusJsPath);
            }

          } else if (GlobalFunctions.WebPagesTargetDrive == ENUM_WEBPAGE_TARGET_DRIVE.CPU) {
            // For CPU, index_Plus.html, talvinia_config_sd.js and lib\talvinia_sd.js take the
            // standard names, and the remaining _Plus pages are removed.
            if (File.Exists(rootSystemIndexHtmlPath)) {
              File.Delete(rootSystemIndexHtmlPath);
            }

            if (File.Exists(talviniaConfigJsPath)) {
              File.Delete(talviniaConfigJsPath);
            }

            if (File.Exists(idectJsPath)) {
              File.Delete(idectJsPath);
            }

            FileInfo fileInfoIndexPlusHtm = new FileInfo(rootSystemIndexPlusHtmlPath);
            fileInfoIndexPlusHtm.MoveTo(rootSystemIndexHtmlPath);

            FileInfo fileInfoTalviniaConfigPlusJs = new FileInfo(talviniaConfigForMemoryPlusJsPath);
            fileInfoTalviniaConfigPlusJs.MoveTo(talviniaConfigJsPath);

            FileInfo fileInfoTalviniaPlusJs = new FileInfo(talviniaJsForMemoryPlusJsPath);
            fileInfoTalviniaPlusJs.MoveTo(idectJsPath);

            if (File.Exists(batchMonitorPlusHtmlPath)) {
              File.Delete(batchMonitorPlusHtmlPath);
            }

            if (File.Exists(customMonitorPlusHtmlPath)) {
              File.Delete(customMonitorPlusHtmlPath);
            }

          } else {
            // Any other target keeps the standard files and deletes each variant.
            if (File.Exists(batchMonitorPlusHtmlPath)) {
              File.Delete(batchMonitorPlusHtmlPath);
            }

            if (File.Exists(customMonitorPlusHtmlPath)) {
              File.Delete(customMonitorPlusHtmlPath);
            }

            if (File.Exists(rootSystemIndexPlusHtmlPath)) {
              File.Delete(rootSystemIndexPlusHtmlPath);
            }

            if (File.Exists(talviniaConfigForMemoryPlusJsPath)) {
              File.Delete(talviniaConfigForMemoryPlusJsPath);
            }

            if (File.Exists(talviniaJsForMemoryPlusJsPath)) {
              File.Delete(talviniaJsForMemoryPlusJsPath);
            }
          }
        }
        // This step must run after the file moves above. On a CPU target, talvinia_config.js is
        // the moved _sd file, and that is the one updated.
        UpdateTalviniaConfigFileData();
      }catch {
        // The message text is fixed rather than looked up in the resource manager.
        string strSystemHtmlProcessingFailedErrorMessage = "WindLDR failed to process the system web page.";
        CommonInterfaces.IError error = new Error();
        error.ProgramID = -1;
        error.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
        error.RungIndex = 0;
        error.ErrorPositionOnRung = new Point(0, 0);
        error.ErrorMessage = strSystemHtmlProcessingFailedErrorMessage;
        error.SeverityType = CommonExceptions.Severity.Warning;
        error.RungElementID = 0;
        WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        returnValue = false;
      }      
      return returnValue;
    }

    /// <summary>
    /// Updates talvinia_config.js in SystemHtmlPath/system/lib folder as per user settings. 
    /// Following tags are updated:
    /// 1. var TALVINIA_CONF_TAG_UPDATE_INTERVAL = 1000;  //* default 1 s, range 1-20 s
    /// 3. var TALVINIA_CONF_TREND_INTERVAL = 3000;       //* default 3 s, range 3, 10, 30, 60 s
    /// 5. var TALVINIA_CONF_WORD_ORDER = 0;      //* default 0, 2 word order
    /// 6. var DR_MONITOR = 0; //* default 0 range 0 to 1
    /// 7. TALVINIA_CONF_WORD_ORDER = 0; endianess
    /// 8. TALVINIA_CONF_REPLACE_POINT = "."; //replace point range: "." or "," 
    /// </summary>
    private void UpdateTalviniaConfigFileData() {      
      // Rewrites talvinia_config.js line by line. A line containing a known marker is replaced
      // whole by marker = value;, which drops any comment after it, and every other line is copied
      // unchanged. A missing file throws here, and GenerateSystemHtmlFolder catches it.
      string[] systemWebFileContent = File.ReadAllLines(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + talviniaConfigFile);
      string strTalviniaData = string.Empty;
      StringBuilder sb = new StringBuilder();
      foreach (string line in systemWebFileContent) {
        if (line.Contains(TalviniaConfTagUpdateInterval)) {
          // With monitoringInterval 1000 the line becomes var TALVINIA_CONF_TAG_UPDATE_INTERVAL =
          // 1000;.
          strTalviniaData = TalviniaConfTagUpdateInterval + " = " + monitoringInterval.ToString() + ";";
          sb.Append(strTalviniaData + Environment.NewLine);
        } else if (line.Contains(TalviniaConfWordOrder)) {
          strTalviniaData = TalviniaConfWordOrder + " = " + dataStorageIndex.ToString() + ";";
          sb.Append(strTalviniaData + Environment.NewLine);
        } else if (line.Contains(DrMonitor)) {
          strTalviniaData = DrMonitor + " = " + (isDataRegisterMonitoring ? 1 : 0).ToString() + ";";
          sb.Append(strTalviniaData + Environment.NewLine);
        } else if (line.Contains(TalviniaConfTrendInterval)) {
          strTalviniaData = TalviniaConfTrendInterval + " = " + trendMonitorIntrval.ToString() + ";";
          sb.Append(strTalviniaData + Environment.NewLine);
        } else if (line.Contains(TalviniaConfReplacePoint)) {
          // The symbol is written in quotes, so a comma gives var TALVINIA_CONF_REPLACE_POINT =
          // ",";.
          strTalviniaData = TalviniaConfReplacePoint + " = \"" +  emailDecimalSymbolString + "\";";
          sb.Append(strTalviniaData + Environment.NewLine);
        }
        else {
          sb.Append(line + Environment.NewLine);
        }
      }
      File.WriteAllText(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + talviniaConfigFile, sb.ToString(),Encoding.UTF8);
    }

    /// <summary>
    /// Running MPFS2.EXE to generate .bin file which can have user pages included.
    /// </summary>
    /// <param name="customHTMLOutputFilePath">Path and file name value.</param>
    /// <param name="sourceDirPath">Actual path to build MPFS .bin file.</param>
    /// <param name="destDirPath">Directory where the .bin file is generated.</param>
    /// <param name="customHTMLOutputFile">File name</param>
    private bool CreateMPFS2BINFile(string customHTMLOutputFilePath, string sourceDirPath, string destDirPath, string customHTMLOutputFile) {
      // Runs the converter named by customHTMLToMPFSExecutable with the source folder, output
      // folder and file name as quoted arguments, and waits for it to finish. Returns true if the
      // output file exists afterwards. It also returns true when the source folder is missing or
      // empty, in which case no file is made.
      bool returnvalue = true;
      Process prc = null;
      // The converter is expected beside the application's executable.
      string strMPFS2Executable = GlobalFunctions.AppendDirectorySeparator(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)) + customHTMLToMPFSExecutable;
      // An earlier image is removed first, so the existence check after the run reflects only this
      // run.
      if (File.Exists(customHTMLOutputFilePath)) {
        File.Delete(customHTMLOutputFilePath);
      }
      try {
        if (!string.IsNullOrEmpty(strMPFS2Executable) && File.Exists(strMPFS2Executable)) {
          if (Directory.Exists(sourceDirPath) && Directory.GetFiles(sourceDirPath, "*.*", SearchOption.AllDirectories).Length != 0) {
            ProcessStartInfo startInfo = new ProcessStartInfo(strMPFS2Executable);
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardError = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.UseShellExecute = false;
            startInfo.WorkingDirectory = Path.GetDirectoryName(strMPFS2Executable);
            startInfo.Arguments = "\"" + sourceDirPath + "\" \"" + destDirPath + "\" \"" + customHTMLOutputFile + "\"";
            prc = new Process();
            prc.StartInfo = startInfo;
            prc.Start();
            // Standard output is read to the end before WaitForExit, so the child process cannot
            // block on a full output pipe.
            prc.StandardOutput.ReadToEnd();
            prc.WaitForExit();
            FileInfo customHTMLFileInfo = new FileInfo(customHTMLOutputFilePath);
            // When the image exists, HTTPPrint.idx and HTTPPrint.h are deleted from the output
            // folder; File.Delete does nothing for files that are absent.
            if (File.Exists(customHTMLOutputFilePath)) {
              File.Delete(GlobalFunctions.AppendDirectorySeparator(destDirPath) + "HTTPPrint.idx");
              File.Delete(GlobalFunctions.AppendDirectorySeparator(destDirPath) + "HTTPPrint.h");
            } else {
              returnvalue = false;
            }
          }
        } else {
          // A missing converter is reported as a warning, not a fatal error.
          string strMPCFSErrorMessage = xmlResourceManager.GetMLString("CUSTOM_HTML_CONVERTER_NOT_PRESENT", "Custom HTML compiler not found.");
          CommonInterfaces.IError error = new Error();
          error.ProgramID = -1;
          error.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
          error.RungIndex = 0;
          error.ErrorPositionOnRung = new Point(0, 0);
          error.ErrorMessage = strMPCFSErrorMessage;
          error.SeverityType = CommonExceptions.Severity.Warning;
          error.RungElementID = 0;
          WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
          returnvalue = false;
        }
      } catch {
        // Any exception reports the same not-found warning text.
        string strMPCFSErrorMessage = xmlResourceManager.GetMLString("CUSTOM_HTML_CONVERTER_NOT_PRESENT", "Custom HTML compiler not found.");
        CommonInterfaces.IError error = new Error();
        error.ProgramID = -1;
        error.ProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
        error.RungIndex = 0;
        error.ErrorPositionOnRung = new Point(0, 0);
        error.ErrorMessage = strMPCFSErrorMessage;
        error.SeverityType = CommonExceptions.Severity.Warning;
        error.RungElementID = 0;
        WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        returnvalue = false;
      } finally {
        if (prc != null) {
          prc.Close();
        }
      }
      return returnvalue;
    }

    /// <summary>
    /// Set parameters required for custom HTML conversion from the function area settings.
    /// </summary>
    /// <param name="appDirPath">Application Directory Value</param>
    /// <param name="fas">FunctionAreaSetting instance</param>
    public void SetRequiredParameters(string appDirPath, CommonInterfaces.RungManagement.IFunctionAreaSettings fas) {
      // Upwards typecasting of IFunctionAreaSettings to appropriate interface.
      if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC5A)) {
        // fas is reassigned through as, so a settings object of another class becomes null here.
        fas = fas as PLCs.FunctionAreaSettings.FAS_FC5A_Book;
      } else if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType)) {
        fas = fas as PLCs.FunctionAreaSettings.FAS_FC6A;
      } else {
        // Other PLC types leave every field as it was.
        return;
      }
      applicationDirPath = appDirPath;
      // For FC6A Book with a target other than MEMORY, each setting comes from its CPU property;
      // otherwise it comes from the general getter. The same rule applies to the settings below
      // and in ReadTalviniaConfigFile.
      if (fas is PLCs.FunctionAreaSettings.FAS_FC6A_Book && GlobalFunctions.WebPagesTargetDrive != ENUM_WEBPAGE_TARGET_DRIVE.MEMORY) {
        redirectLocation = (fas as PLCs.FunctionAreaSettings.FAS_FC6A_Book).RedirectLocationCPU;
      } else {
        redirectLocation = fas.GetRedirectLocation();
      }
      
      if (fas is PLCs.FunctionAreaSettings.FAS_FC6A_Book && GlobalFunctions.WebPagesTargetDrive != ENUM_WEBPAGE_TARGET_DRIVE.MEMORY) {
        isDataRegisterMonitoring = (fas as PLCs.FunctionAreaSettings.FAS_FC6A_Book).EnableDataRegisterMonitoringCPU;
      } else {
        isDataRegisterMonitoring = fas.GetEnableDataRegisterMonitoring();
      }
      
      if (fas is PLCs.FunctionAreaSettings.FAS_FC6A_Book && GlobalFunctions.WebPagesTargetDrive != ENUM_WEBPAGE_TARGET_DRIVE.MEMORY) {
        monitoringInterval = (fas as PLCs.FunctionAreaSettings.FAS_FC6A_Book).MonitoringIntervalCPU;
      } else {
        monitoringInterval = Convert.ToInt32(fas.GetMonitoringInterval());
      }

      if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC5A)) {
        // Bit 4 of ASInterfaceMaster holds the word order: 0x13 & 0x10 = 0x10, and shifting right
        // by 4 gives 1, so dataStorageIndex is 1.
        byte wordorderbit = (byte)(((fas as PLCs.FunctionAreaSettings.FAS_FC5A_Book).ASInterfaceMaster & 0X10) >> 4);
        dataStorageIndex = (wordorderbit != 0) ? 1 : 0;
      } else if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType)) {
        // Upper word first gives 0, otherwise 1.
        dataStorageIndex = fas.IsEndianUpperWord ? 0 : 1;
      }

      if (fas is PLCs.FunctionAreaSettings.FAS_FC6A_Book && GlobalFunctions.WebPagesTargetDrive != ENUM_WEBPAGE_TARGET_DRIVE.MEMORY) {
        selectedLanguage = (fas as PLCs.FunctionAreaSettings.FAS_FC6A_Book).WebServerSelectedLanguageCPU;
      } else {
        selectedLanguage = fas.GetWebServerSelectedLanguage();
      }

      if (fas is PLCs.FunctionAreaSettings.FAS_FC6A_Book && GlobalFunctions.WebPagesTargetDrive != ENUM_WEBPAGE_TARGET_DRIVE.MEMORY) {
        trendMonitorIntrval=(fas as PLCs.FunctionAreaSettings.FAS_FC6A_Book).TrendMonitorIntervalCPU;
      }
      else {
        trendMonitorIntrval = Convert.ToInt32(fas.GetTrendMonitorInterval());
      }
      
      EnumEmailDecimalSymbol emailDecimalSymbol=fas.GetEmailDecimalSymbol();
      // Unknown values keep the previous symbol, which is "." for a new instance.
      switch (emailDecimalSymbol) {
        case EnumEmailDecimalSymbol.Period:
          emailDecimalSymbolString = Period;
          break;
        case EnumEmailDecimalSymbol.Comma:
          emailDecimalSymbolString = Comma;
          break;
        default:
          /* Do nothing */
          break;
      }
      
      // All paths derive from appDirPath: the FC5A image is appDirPath\MPFSImg2.bin, and the
      // system, user and viewer\setting folders sit under appDirPath\CustomHTML.
      customHTMLOutputFilePath = GlobalFunctions.AppendDirectorySeparator(applicationDirPath) + "MPFSImg2.bin";
      customHTMLDirPath = GlobalFunctions.AppendDirectorySeparator(applicationDirPath) + "CustomHTML";
      systemHtmlDirPath = GlobalFunctions.AppendDirectorySeparator(customHTMLDirPath) + "system";
      userHtmlDirPath = GlobalFunctions.AppendDirectorySeparator(customHTMLDirPath) + "user";
      viewerHtmlDirPath = GlobalFunctions.AppendDirectorySeparator(customHTMLDirPath) + GlobalFunctions.AppendDirectorySeparator("viewer") + "setting";
      // For FC6A Book on BOTH, PLUS and CPU targets, the editor and system web flags come from the
      // CPU variants.
      if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType)) {
        if (GlobalFunctions.WebPagesTargetDrive == ENUM_WEBPAGE_TARGET_DRIVE.BOTH ||
          GlobalFunctions.WebPagesTargetDrive == ENUM_WEBPAGE_TARGET_DRIVE.PLUS ||
          GlobalFunctions.WebPagesTargetDrive == ENUM_WEBPAGE_TARGET_DRIVE.CPU) {
          this.useWebPageEditor = (fas as PLCs.FunctionAreaSettings.FAS_FC6A_Book).IsWebPageEditorUsedCPU();
          this.useSystemWeb = (fas as PLCs.FunctionAreaSettings.FAS_FC6A_Book).IsSystemWebPageUsedCPU();
        } else {
          this.useWebPageEditor = fas.IsWebPageEditorUsed();
          this.useSystemWeb = fas.IsSystemWebPageUsed();
        }
        this.isRedirectTargetCPU = (fas as PLCs.FunctionAreaSettings.FAS_FC6A_Book).IsRedirectTargetCPU;
      } else {
        this.useWebPageEditor = fas.IsWebPageEditorUsed();
        this.useSystemWeb = fas.IsSystemWebPageUsed();
      }
    }
    #region PROPERTIES

    /// <summary>
    /// Singleton instance property
    /// </summary>
    public static CustomHtmlData Instance {
      // Created on first use, and every later call returns the same object, which holds the
      // settings from the last SetRequiredParameters call.
      get {
        if (CustomHtmlData.customHtmlDataInstance == null) {
          CustomHtmlData.customHtmlDataInstance = new CustomHtmlData();
        }
        return CustomHtmlData.customHtmlDataInstance;
      }
    }

    /// <summary>
    /// Application Setting.
    /// System web page and user html both considered during size computation.
    /// If system web page and user html both not present .bin file is not created, hence minimum size should consider as zero.
    /// </summary>
    public long CustomHtmlFileSize {
      get {
        // When isModified is true, reading the size runs the full conversion with its file changes
        // and messages; otherwise the stored value is returned.
        if (isModified) {
          ConvertCustomHTML();
        }
        return CustomHtmlData.customHtmlFileSize;
      }
    }

    /// <summary>
    /// Read settings maintained in talvinia_config.js for corresponding tags.
    /// 1. var TALVINIA_CONF_TAG_UPDATE_INTERVAL = 1000;  //* default 1 s, range 1-20 s
    /// 3. var TALVINIA_CONF_TREND_INTERVAL = 3000;       //* default 3 s, range 3, 10, 30, 60 s
    /// 6. var DR_MONITOR = 0; //* default 0 range 0 to 1
    /// The web server language is read from talvinia_strings.js.
    /// </summary>
    /// <param name="systemHtmlDirPath">Custom Html's system web content path</param>
    /// <param name="ladder">Ladder whose function area settings are updated</param>
    public static void ReadTalviniaConfigFile(string systemHtmlDirPath, CommonInterfaces.RungManagement.ILadder ladder) {
      // Reads talvinia_config.js and talvinia_strings.js from the given folder and stores their
      // values in the ladder's function area settings. This is the reverse of what
      // UpdateTalviniaConfigFileData and CopySystemFilesToSystemFolder write. Missing files are
      // skipped.
      EnumPLCTypes plcdata = ladder.GetPlc().GetPLCType();
      CommonInterfaces.RungManagement.IFunctionAreaSettings fas = null;
      
      if (GlobalFunctions.IsFC5ABook(plcdata)) {
        fas = ladder.GetPlc().GetFunctionAreaSettings() as PLCs.FunctionAreaSettings.FAS_FC5A_Book;
      }else if (GlobalFunctions.IsFC6ABrickStandard(plcdata) || GlobalFunctions.IsFC6ABrickCAN(plcdata) || GlobalFunctions.IsFC6ABookStandard(plcdata)) {
        fas = ladder.GetPlc().GetFunctionAreaSettings() as PLCs.FunctionAreaSettings.FAS_FC6A;
      } else {
        return;
      }

      if (File.Exists(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + talviniaConfigFile)) {
        string[] lines = File.ReadAllLines(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + talviniaConfigFile);
        foreach (string line in lines) {
          if (line.Contains(TalviniaConfTagUpdateInterval)) {
            // Takes the text after the first equals sign: var TALVINIA_CONF_TAG_UPDATE_INTERVAL =
            // 1000; gives 1000;, and removing the semicolon gives 1000.
            string value = line.Substring(line.IndexOf(CustomHtmlData.EqualToSign) + 1).Trim();
            int updateInterval = 1000;
            // When parsing fails, TryParse writes 0 to updateInterval, so the preset 1000 is not kept.
            int.TryParse(value.Replace(";", string.Empty), out updateInterval);
            if (fas is PLCs.FunctionAreaSettings.FAS_FC6A_Book && GlobalFunctions.WebPagesTargetDrive != ENUM_WEBPAGE_TARGET_DRIVE.MEMORY) {
              (fas as PLCs.FunctionAreaSettings.FAS_FC6A_Book).MonitoringIntervalCPU = updateInterval;
            } else {
              fas.SetMonitoringInterval(updateInterval);
            }
          } else if (line.Contains(DrMonitor)) {
            string value = line.Substring(line.IndexOf(CustomHtmlData.EqualToSign) + 1).Trim();
            // Any 1 in the text after the equals sign turns monitoring on, so = 1; gives true and
            // = 0; gives false.
            bool isDRregMonitoringEnabled = value.Contains("1") ? true : false;
            if (fas is PLCs.FunctionAreaSettings.FAS_FC6A_Book && GlobalFunctions.WebPagesTargetDrive != ENUM_WEBPAGE_TARGET_DRIVE.MEMORY) {
              (fas as PLCs.FunctionAreaSettings.FAS_FC6A_Book).EnableDataRegisterMonitoringCPU = isDRregMonitoringEnabled;
            } else {
              fas.SetEnableDataRegisterMonitoring(isDRregMonitoringEnabled);
            }
          } else if (line.Contains(TalviniaConfTrendInterval)){
            string value = line.Substring(line.IndexOf(CustomHtmlData.EqualToSign)+1).Trim();
            int trendInterval = 3;
            // When parsing fails, TryParse writes 0 to trendInterval, so the preset 3 is not kept.
            int.TryParse(value.Replace(";", string.Empty), out trendInterval);
            if (fas is PLCs.FunctionAreaSettings.FAS_FC6A_Book && GlobalFunctions.WebPagesTargetDrive != ENUM_WEBPAGE_TARGET_DRIVE.MEMORY) {
              (fas as PLCs.FunctionAreaSettings.FAS_FC6A_Book).TrendMonitorIntervalCPU = trendInterval;
            } else {
              fas.SetTrendMonitorInterval(trendInterval);
            }
          }
        }
      }      
      // Only the first line that contains talvinia.SYS_LANGUAGE is used.
      if (File.Exists(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + TalviniaStringsActualFileName)) {
        string[] lines = File.ReadAllLines(GlobalFunctions.AppendDirectorySeparator(systemHtmlDirPath) + TalviniaStringsActualFileName);
        foreach (string line in lines) {
          if (line.Contains(TalviniaSysLanguage)) {
            // talvinia.SYS_LANGUAGE = "JP"; yields "JP" with its quotes, which matches the
            // Japanese code.
            string language = line.Substring(line.IndexOf(CustomHtmlData.EqualToSign) + 1).Trim();
            language = language.Replace(";", string.Empty);
            string selectedLanguage = string.Empty;
            switch (language) {
              case CustomHtmlData.LaunguageCodeForEnglish:
                selectedLanguage = Languages.English.ToString();
                break;
              case CustomHtmlData.LaunguageCodeForChinese:
                selectedLanguage = Languages.Chinese.ToString();
                break;
              case CustomHtmlData.LaunguageCodeForJapanese:
                selectedLanguage = Languages.Japanese.ToString();
                break;
              case CustomHtmlData.LaunguageCodeForGerman:
                selectedLanguage = Languages.German.ToString();
                break;
              case CustomHtmlData.LaunguageCodeForSpanish:
                selectedLanguage = Languages.Spanish.ToString();
                break;
              default:
                /* Do nothing */
                break;
            }
            // An unknown code ends the scan and leaves the language setting unchanged.
            if (string.IsNullOrEmpty(selectedLanguage)) {
              break;
            }            
            if (fas is PLCs.FunctionAreaSettings.FAS_FC6A_Book && GlobalFunctions.WebPagesTargetDrive != ENUM_WEBPAGE_TARGET_DRIVE.MEMORY) {
              (fas as PLCs.FunctionAreaSettings.FAS_FC6A_Book).WebServerSelectedLanguageCPU = selectedLanguage;
            } else {
              fas.SetWebServerSelectedLanguage(selectedLanguage);
            }
            break;
          }
        }
      }   
    }

    /// <summary>
    /// Delete system data from the WL folder.
    /// </summary>
    public static void DeleteSystemHtmlData() {
      // Removes every file directly in the CustomHTML root, such as index.html, and everything
      // inside system while keeping the system folder itself. The user and viewer folders are not
      // touched.
      if (!string.IsNullOrEmpty(GlobalFunctions.CustomHTMLRootFolderPath)) {
        var rootFolderInfo = new DirectoryInfo(GlobalFunctions.CustomHTMLRootFolderPath);
        if (rootFolderInfo.Exists) {
          foreach (FileInfo rootFileInfo in rootFolderInfo.GetFiles()) {
            rootFileInfo.Delete();
          }
          var systemFolderInfo = new DirectoryInfo(GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "system");
          if (systemFolderInfo.Exists) {
            foreach (FileInfo fileInfo in systemFolderInfo.GetFiles()) {
              fileInfo.Delete();
            }
            foreach (DirectoryInfo subFolderInfo in systemFolderInfo.GetDirectories()) {
              subFolderInfo.Delete(true);
            }
          }
        }
      }
    }

    /// <summary>
    /// Delete web Page Editor system files.
    /// </summary>
    public static void DeleteWebPageEditorSystemFiles() {
      // Empties the viewer folder except its setting subfolder, which ConvertCustomHTML counts in
      // the size and checks for redirect targets.
      var webPageEditorSystemFolderInfo = new DirectoryInfo(GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "viewer");
      if (webPageEditorSystemFolderInfo.Exists) {
        foreach (FileInfo rootFileInfo in webPageEditorSystemFolderInfo.GetFiles()) {
          rootFileInfo.Delete();
        }
        foreach (DirectoryInfo subFolderInfo in webPageEditorSystemFolderInfo.GetDirectories()) {
          if (subFolderInfo.Name != "setting") {
            subFolderInfo.Delete(true);
          }
        }
      }
    }

    /// <summary>
    /// Get the folder size in the FC6A HMI Module.
    /// </summary>
    /// <param name="dirInfo">The directory informatioin.</param>
    /// <param name="excludeFiles">Files that will not count.</param>
    /// <param name="excludeFolders">Folders that will not count.</param>
    /// <returns>Folder size in the FC6A HMI Module.</returns>
    private static long GetFolderSizeInFC6AHmiModule(DirectoryInfo dirInfo, List<string> excludeFiles = null, List<string> excludeFolders = null) {
      // Sums the unit-rounded size of each file in the tree, skipping files and folders whose full
      // path is in the exclusion lists. An excluded folder is skipped with its whole subtree.
      long totalSize = 0;
      foreach (FileInfo fileInfo in dirInfo.GetFiles()) {
        if (excludeFiles == null || !excludeFiles.Contains(fileInfo.FullName)) {
          totalSize += GetFileSizeInUnit(fileInfo.Length);
        }
      }
      foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories()) {
        if (excludeFolders == null || !excludeFolders.Contains(subDirInfo.FullName)) {
          totalSize += GetFolderSizeInFC6AHmiModule(subDirInfo, excludeFiles, excludeFolders);
        }
      }
      return totalSize;
    }

    /// <summary>
    /// Get file size in the file system unit (4096 bytes).
    /// </summary>
    /// <param name="fileSize">The file size in bytes (0 bytes, ...).</param>
    /// <returns>The file size in the file system unit (4096 bytes, ...).</returns>
    private static long GetFileSizeInUnit(long fileSize) {
      // Rounds up to whole 4096-byte units: 0 gives 0, 1 gives 4096, and 5000 gives 2 × 4096 =
      // 8192.
      long unitSize = 0;
      if (fileSize <= 0) {
        unitSize = 0;
      } else if (0 < fileSize && fileSize <= 4096) {
        unitSize = 4096;
      } else {
        unitSize = Convert.ToInt64(Math.Ceiling((double)fileSize / 4096) * 4096);
      }
      return unitSize;
    }

    /// <summary>
    /// Get file management information size.
    /// </summary>
    /// <param name="dirInfo">The directory information.</param>
    /// <param name="searchOption">The directory search options.</param>
    /// <param name="excludeFiles">Files that will not count.</param>
    /// <param name="excludeFolders">Folders that will not count.</param>
    /// <returns>The file management informatioin size.</returns>
    private static long GetManagementInfo(DirectoryInfo dirInfo, SearchOption searchOption = SearchOption.AllDirectories, List<string> excludeFiles = null, List<string> excludeFolders = null) {
      // Estimates directory entry space: 32 bytes for an entry whose name fits the short form,
      // otherwise 32 bytes for each started 26 bytes of UTF-16 name plus 32. Each directory's
      // total is rounded up to 4096-byte units, and with AllDirectories each subdirectory's own
      // rounded total is added in turn.
      long totalEntrySize = 0;
      foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories()) {
        if (excludeFolders == null || !excludeFolders.Contains(subDirInfo.FullName)) {
          if (IsFolderShortEntry(subDirInfo.Name)) {
            totalEntrySize += 32;
          } else {
            // The folder name setting is lowercase and so not short: 7 characters × 2 = 14 bytes
            // is one 26-byte part, giving 32 + 32 = 64 bytes.
            int nameLengthInBytes = subDirInfo.Name.Length * Encoding.Unicode.GetByteCount("a");
            totalEntrySize += Convert.ToInt64(Math.Ceiling((double)nameLengthInBytes / 26) * 32) + 32;
          }
        }
      }
      foreach (FileInfo fileInfo in dirInfo.GetFiles()) {
        if (excludeFiles == null || !excludeFiles.Contains(fileInfo.FullName)) {
          if (IsFileNameShortEntry(fileInfo)) {
            totalEntrySize += 32;
          } else {
            string fileName = System.IO.Path.GetFileNameWithoutExtension(fileInfo.Name);
            string fileExt = fileInfo.Extension.Replace(".", string.Empty);
            // The dot is not counted. For "talvinia_strings.js" that is 16 + 2 = 18 characters, or
            // 36 bytes.
            int nameLengthInBytes = (fileName.Length + fileExt.Length) * Encoding.Unicode.GetByteCount("a");
            totalEntrySize += Convert.ToInt64(Math.Ceiling((double)nameLengthInBytes / 26) * 32) + 32;
          }
        }
      }
      // A directory with at least one counted entry takes at least 4096 bytes; 50 entries of 96
      // bytes make 4800, which rounds up to 8192.
      long unitTotalEntrySize = 0;
      if (totalEntrySize <= 0) {
        unitTotalEntrySize = 0;
      } else if (totalEntrySize > 4096) {
        unitTotalEntrySize = Convert.ToInt64(Math.Ceiling((double)totalEntrySize / 4096) * 4096);
      } else {
        unitTotalEntrySize = 4096;
      }
      // TopDirectoryOnly counts only this directory's own entries, which is how
      // GetWebPageEditorSystemSize counts the CustomHTML root.
      if (searchOption == SearchOption.TopDirectoryOnly) {
        return unitTotalEntrySize;
      }
      // add the directory entities from the sub-directory
      foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories()) {
        if (excludeFolders == null || !excludeFolders.Contains(subDirInfo.FullName)) {
          unitTotalEntrySize += GetManagementInfo(subDirInfo, searchOption, excludeFiles, excludeFolders);
        }
      }
      return unitTotalEntrySize;
    }

    /// <summary>
    /// Whether the folder name can be stored in a short entry.
    /// </summary>
    /// <param name="folderName">The folder name.</param>
    /// <returns>True, if the folder name can be stored in a short entry.</returns>
    private static bool IsFolderShortEntry(string folderName) {
      // Folder names allow up to 11 characters under the same character rules as file base names,
      // so a dot is not allowed.
      if (folderName.Length > 11) {
        return false;
      }
      return IsShortEntryString(folderName);
    }

    /// <summary>
    /// Whether the character can be stored in a short entry.
    /// </summary>
    /// <param name="symbol">The single character.</param>
    /// <returns>True, if the character can be stored in a short entry.</returns>
    private static bool IsShortEntrySymbol(char symbol) {
      // These eight characters rule out a short entry, and any other non-letter character is
      // accepted.
      if (symbol == '+' || symbol == ',' || symbol == ';' || symbol == '=' || symbol == '[' || symbol == ']' || symbol == '.' || symbol == ' ') {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Whether the string can be stored in a short entry.
    /// </summary>
    /// <param name="name">The string.</param>
    /// <returns>True, if the string can be stored in a short entry.</returns>
    private static bool IsShortEntryString(string name) {
      // A name qualifies when it has no lowercase letter and none of the symbols rejected by
      // IsShortEntrySymbol. DATA_1 and IMG qualify, while img and A B do not; an empty name
      // qualifies.
      bool isShortName = true;
      for (int i = 0; i < name.Length; i++) {
        if (char.IsLetter(name, i)) {
          if (char.IsLower(name, i)) {
            isShortName = false;
            break;
          } else {
            continue;
          }
        }
        if (char.IsNumber(name, i) || IsShortEntrySymbol(name[i])) {
          continue;
        }
        isShortName = false;
        break;
      }
      return isShortName;
    }

    /// <summary>
    /// Whether the file name in the FileInfo can be stored in a short entry.
    /// </summary>
    /// <param name="file">The file information.</param>
    /// <returns>True, if the file name in the FileInfo can be stored in a short entry.</returns>
    private static bool IsFileNameShortEntry(FileInfo file) {
      // The base name may have up to 8 characters and the extension up to 3, and only the base
      // name is checked for characters. LOGO.gif is short, but logo.gif and INDEX.html are not.
      string fileName = System.IO.Path.GetFileNameWithoutExtension(file.Name);
      string fileExt = file.Extension.Replace(".", string.Empty);
      if (fileName.Length > 8 || fileExt.Length > 3) {
        return false;
      }
      return IsShortEntryString(fileName);
    }

    /// <summary>
    /// Get the JavaScript set of the required files by the HMI.
    /// </summary>
    /// <param name="customHtmlPath">The custom HTML path.</param>
    /// <returns>The JavaScript set of the required files by the HMI.</returns>
    private static string[] GetRequiredJavaScript(string customHtmlPath) {
      // Runs the HttpIOServer executable from the application folder with /nosvc, the CustomHTML
      // root and its viewer\setting folder. Each non-empty output line is taken as a required file
      // name. The result is an empty array when no process starts or there is no output.
      var psinfo = new ProcessStartInfo();
      psinfo.FileName = GlobalFunctions.AppendDirectorySeparator(System.Windows.Forms.Application.StartupPath) + GlobalFunctions.AppendDirectorySeparator("HttpIOServer") + "HttpIOServer.exe";
      psinfo.Arguments =
        "/nosvc" + " " +
        string.Format("/rootdir:\"{0}\"", customHtmlPath) + " " +
        string.Format("/chktarget:\"{0}\"", GlobalFunctions.AppendDirectorySeparator(customHtmlPath) + GlobalFunctions.AppendDirectorySeparator("viewer") + "setting");
      psinfo.CreateNoWindow = true;
      psinfo.UseShellExecute = false;
      psinfo.RedirectStandardOutput = true;
      var prc = Process.Start(psinfo);
      if (prc == null) {
        return new string[0];
      }
      var result = prc.StandardOutput.ReadToEnd();
      if (string.IsNullOrEmpty(result)) {
        return new string[0];
      }
      return result.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Get the JavaScript set based on setting file.
    /// </summary>
    /// <param name="customHtmlPath">The custom HTML path.</param>
    /// <returns>The JavaScript set based on setting file.</returns>
    public static string[] GetNotRequiredJavaScript(string customHtmlPath) {
      var list = new List<string>();
      // A project without web page editor files has no viewer folder and so no viewer script.
      if (!Directory.Exists(GlobalFunctions.AppendDirectorySeparator(customHtmlPath) + "viewer")) {
        return list.ToArray();
      }
      var requiredSet = new List<string>(GetRequiredJavaScript(customHtmlPath));
      // add js files from the viewer folder
      var htmFiles = Directory.GetFiles(GlobalFunctions.AppendDirectorySeparator(customHtmlPath) + "viewer", "*.js", SearchOption.TopDirectoryOnly);
      foreach (var file in htmFiles) {
        var fileName = System.IO.Path.GetFileName(file);
        // Names are compared case-sensitively with the required list, and each unmatched top-level
        // viewer script is returned as /viewer/name.js.
        if (!requiredSet.Contains(fileName)) {
          list.Add("/viewer/" + fileName);
        }
      }
      return list.ToArray();
    }

    /// <summary>
    /// Get the web page editor system size.
    /// </summary>
    /// <param name="customHtmlPath">The custom HTML path.</param>
    /// <returns>Web page editor system size.</returns>
    private long GetWebPageEditorSystemSize(string customHtmlPath) {
      // Returns 0 when there is no viewer folder. Otherwise it excludes viewer\setting, the
      // scripts from GetNotRequiredJavaScript and the files from
      // GetWebPageEditorFilesNotCoveredByPLCDownload.
      DirectoryInfo customHtmlViewerDirectory = new DirectoryInfo(GlobalFunctions.AppendDirectorySeparator(customHtmlPath) + "viewer");
      if (!customHtmlViewerDirectory.Exists) {
        return 0;
      }
      List<string> excludeFolders = new List<string>(new string[] { GlobalFunctions.AppendDirectorySeparator(customHtmlViewerDirectory.FullName) + "setting" });
      List<string> excludeFiles = new List<string>();
      foreach (var p in GetNotRequiredJavaScript(customHtmlPath)) {
        // Exclusions are compared with FileInfo.FullName, so /viewer/x.js becomes customHtmlPath +
        // \viewer\x.js; customHtmlPath must have no trailing separator for the strings to match.
        excludeFiles.Add(customHtmlPath + p.Replace('/', System.IO.Path.DirectorySeparatorChar));
      }
      foreach (var p in GlobalFunctions.GetWebPageEditorFilesNotCoveredByPLCDownload()) {
        excludeFiles.Add(customHtmlPath + p.Replace('/', System.IO.Path.DirectorySeparatorChar));
      }
      // Adds the data units and entry overhead of the viewer tree to the entries directly in the
      // CustomHTML root.
      return
        CustomHtmlData.GetFolderSizeInFC6AHmiModule(customHtmlViewerDirectory, excludeFiles, excludeFolders) +
        CustomHtmlData.GetManagementInfo(customHtmlViewerDirectory, SearchOption.AllDirectories, excludeFiles, excludeFolders) +
        CustomHtmlData.GetManagementInfo(new DirectoryInfo(GlobalFunctions.AppendDirectorySeparator(customHtmlPath)), SearchOption.TopDirectoryOnly);
    }
    /// <summary>
    /// Get redirect location from User HTML.
    /// </summary>
    /// <param name="customHTMLDir">Custom HTML folder</param>
    /// <returns>Redirect location</returns>
    public static string ReadIndexFileForRedirectLocation(string customHTMLDir) {
      // Reverses UpdateIndexHtml: reads the first anchor in the first body element of index.html
      // and returns the redirect in settings form. A missing index.html gives DisableRedirect, and
      // an empty file gives an empty string.
      string rootIndexFile = GlobalFunctions.AppendDirectorySeparator(customHTMLDir) + "index.html";
      string strRootIndexData = string.Empty;
      string redirectLocation = string.Empty;

      if (File.Exists(rootIndexFile)) {
        using (StreamReader robotSystemHtmlIndexReader = File.OpenText(rootIndexFile)) {
          strRootIndexData = robotSystemHtmlIndexReader.ReadToEnd();
        }

        if (strRootIndexData != string.Empty) {
          HtmlNodeCollection bodyNodes = HtmlDocument.Create(strRootIndexData, true).Nodes.FindByName(Body);
          for (int i = 0; i < bodyNodes.Count; i++) {
            HtmlNode node = bodyNodes[i];
            if (node.IsElement()) {
              redirectLocation = (node as HtmlElement).Nodes.FindByName(CustomHtmlData.A_attribute)[0].ToString();
              if (redirectLocation.Contains(CustomHtmlData.HRef)) {
                // Keeps the anchor markup from the first quote up to >, so <a
                // href="./user/page1.htm"> gives "./user/page1.htm".
                redirectLocation = redirectLocation.Substring(redirectLocation.IndexOf("\""));
                redirectLocation = redirectLocation.Substring(0, redirectLocation.IndexOf(">"));
              }
              // Keeps what follows user, with backslashes: both ./user/page1.htm and
              // /sd/user/page1.htm give \page1.htm.
              if (redirectLocation.Contains("user")) {
                redirectLocation = redirectLocation.Replace("\"", "");
                redirectLocation=redirectLocation.Substring(redirectLocation.IndexOf("user")+4);
                redirectLocation = redirectLocation.Replace("/", @"\");
                break;
              }else if (redirectLocation.Contains("/viewer/view.htm?pagepath=")){
                redirectLocation = redirectLocation.Replace("\"", "");
                int indexAfterRemovingRedirectToPage = redirectLocation.IndexOf("/viewer/view.htm?pagepath=") + "/viewer/view.htm?pagepath=".Length;
                redirectLocation = redirectLocation.Substring(indexAfterRemovingRedirectToPage);
                redirectLocation = redirectLocation.Insert(0, @"\");
                break;
              }else {
                // Any other target, such as ./system/, is read as the system top page.
                redirectLocation = Globals.Constants.Constant.SystemWebTopPage;
                break;
              }
            }
          }
        }
      } else {
        redirectLocation = Globals.Constants.Constant.DisableRedirect;
      }
      return redirectLocation;
    }

    /// <summary>
    /// Returns the href of the first anchor in the body of index.html as written, without quotes,
    /// for example ./user/page1.htm. The loop does not stop at the first match, so with several
    /// body elements the last one wins. A missing or empty file gives an empty string.
    /// </summary>
    public static string ReadRedirectLocation(string customHTMLDir) {
      string rootIndexFile = GlobalFunctions.AppendDirectorySeparator(customHTMLDir) + "index.html";
      string strRootIndexData = string.Empty;
      string redirectLocation = string.Empty;

      if (File.Exists(rootIndexFile)) {
        using (StreamReader robotSystemHtmlIndexReader = File.OpenText(rootIndexFile)) {
          strRootIndexData = robotSystemHtmlIndexReader.ReadToEnd();
        }

        if (strRootIndexData != string.Empty) {
          HtmlNodeCollection bodyNodes = HtmlDocument.Create(strRootIndexData, true).Nodes.FindByName(Body);
          for (int i = 0; i < bodyNodes.Count; i++) {
            HtmlNode node = bodyNodes[i];
            if (node.IsElement()) {
              redirectLocation = (node as HtmlElement).Nodes.FindByName(CustomHtmlData.A_attribute)[0].ToString();
              if (redirectLocation.Contains(CustomHtmlData.HRef)) {
                redirectLocation = redirectLocation.Substring(redirectLocation.IndexOf("\""));
                redirectLocation = redirectLocation.Substring(0, redirectLocation.IndexOf(">"));
                redirectLocation = redirectLocation.Replace("\"", "");
              }
            }
          }
        } 
      }
      return redirectLocation;
    }

    /// <summary>
    /// Gets maximum allowed limit for web page size in bytes
    /// </summary>
    public long MaxWebPageSize {
      // Stays at 5,242,880 bytes until the FC6A branch of ConvertCustomHTML sets it.
      get { return this.maxWebPageSize; }
    }

    /// <summary>
    /// Gets the web page editor system files size.
    /// </summary>
    public long WebPageEditorSystemSize { get; private set; }

    /// <summary>
    /// Get set maximum size allocation for web page size.
    /// </summary>
    private long maxWebPageSize = 5 * 1024 * 1024;
    #endregion
  }
}
