/*
 * Exports the dialog's settings as an SD memory card image under FCDATA01 in a folder the user
 * picks, then saves the dialog choices in the WindLDR ini file. btnOK_Click drives the whole path.
 * It validates the inputs, converts the ladder when a ZLD project is needed, asks for the target
 * folder, and confirms and clears earlier output. It then builds the folder tree and calls the
 * make methods that write autoexec.ini, the MQTT ini with its certificate files, the server TLS
 * ini with the PLC certificate and key, the ZLD file and the web pages. makeIniFileMQTT shares the
 * mqttIniFile field with WriteValue and ReadValue, which filter each key by format version and the
 * dialog's BrokerType. Every early return in btnOK_Click comes before the saved settings are
 * written, so those stay unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.Globals.ResourceManagement;
using WindLDR.UserControls;
using WindLDR.CommonInterfaces;
using WindLDR.PLCCommunication;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using DevComponents.DotNetBar;
using DevComponents.Editors.DateTimeAdv;
using System.IO;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonClasses;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WLRNV4CommonDialog.MQTT.DataClasses;
using WLRNV4CommonDialog.MQTT.Dialog;
using System.IO.Ports;

namespace WindLDR.DialogManager
{
    public partial class SDMemoryCardConfigurationDialog : Form
    {
        /// <summary>
        /// The checks run in a fixed order and each failure returns before the folder dialog opens.
        /// Nothing is written to disk until all inputs pass, the ladder converts and the user
        /// accepts any certificate warning.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            #region validate user inputs
            // A download always needs a file name. An upload needs one only when the specific-name
            // option is chosen, because with the serial-number option autoexec.ini gets
            // filename_option "sn" instead of a dst_file name.
            if (IsEnableGeneralTab() && rdoDownload.Checked && string.IsNullOrEmpty(txtDownloadFilename.Text))
            {
                MessageBox.Show(xmlResourceManager.GetMLString("SD_CARD_CONFIG_ERROR_BLANK_FILENAME_0"),
                    GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtDownloadFilename.Focus();
                return;
            }
            if (IsEnableGeneralTab() && rdoUpload.Checked && rdoSpecifiFileName.Checked && string.IsNullOrEmpty(txtUploadFilename.Text))
            {
                MessageBox.Show(xmlResourceManager.GetMLString("SD_CARD_CONFIG_ERROR_BLANK_FILENAME_0"),
                    GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtUploadFilename.Focus();
                return;
            }
            // The MQTT tab is switched to before FocusError, so the control holding the invalid
            // setting is on the visible tab when it receives focus.
            if (IsEnableMQTTTab() && !GetMQTTBasicSettingsControl(BrokerType).ValidateUISettings())
            {
                ChangeMQTTTab();
                GetMQTTBasicSettingsControl(BrokerType).FocusError();
                return;
            }
            #endregion
            // Derives the comment file name by swapping the extension, so "prog.cod" becomes
            // "prog.cmt". Replace changes every ".cod" in the string, not only the final
            // extension.
            makeCmtFileName = makeCodFileName.Replace(".cod", ".cmt");
            if (IsMakeZLDProject())
            {
                // A false result from ConvertLadder ends the click without any message from this
                // method.
                if (!ConvertLadder(programEditor.GetDownloadCommentStatus()))
                {
                    return;
                }
                // A true result from checkCommentSize is treated as a comment size error and stops
                // the export before the folder is chosen.
                if (checkCommentSize())
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("SD_CARD_CONFIG_ZLD_COMMENT_SIZE_ERROR_0"),
                    GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The private key is checked only when the certificate is present, so the warning
            // names the first missing item. Choosing OK continues the export without it.
            if (IsEnableServerFunctionTab())
            {
                string messageCertAndKeyMissing = string.Empty;
                if(!certificateInfoForServerFunction.CheckForDataExisting(CertificateInfo.EnumCertificateType.PLCCertificate))
                {
                    messageCertAndKeyMissing = xmlResourceManager.GetMLString("ERROR_CERTIFICATE_IS_NOT_IMPORTED_0", "Certificate is not imported.");
                }
                else if (!certificateInfoForServerFunction.CheckForDataExisting(CertificateInfo.EnumCertificateType.PLCPrivateKey))
                {
                    messageCertAndKeyMissing = xmlResourceManager.GetMLString("ERROR_PRIVATE_KEY_IS_NOT_IMPORTED_0", "Private key is not imported.");
                }
                if (!string.IsNullOrEmpty(messageCertAndKeyMissing))
                {
                    string message = string.Format(xmlResourceManager.GetMLString("WARNING_CERTIFICATE_AND_PRIVATEKEY_ARE_REQUIRED_0", 
                        "{0}\r\nBoth certificate and private key are required when you allow only secure connection (SSL/TLS). Do you continue?"), messageCertAndKeyMissing);
                    if (DialogResult.Cancel == MessageBox.Show(message, GlobalFunctions.GetMessageBoxTitle(),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        return;
                    }
                }
            }

            #region Make Folder
            string downloadFolder = string.Empty;
            string fileNameAutoexec = "";
            string fileNameUserWebPage = "";
            string fileNameViewerWebPage = "";
            string fileNameSystemWebPage = "";
            string fileNameZld = "";
            string fileWebPageIndex = "";
            string fileNameMqttSettings = "";
            string fileNameServerTLS = "";
            string fileNamePLCCertificate = "";
            bool isCodOverWrite = false;
            bool isAutoexecOverWrite = false;
            bool isMQTTSettingOverWrite = false;
            bool isUserWebPageOverWrite = false;
            bool isServerTLSOverWrite = false;
            FolderBrowserDialog dlg = new FolderBrowserDialog
            {
                ShowNewFolderButton = true,
                Description = xmlResourceManager.GetMLString("EXPORT_TO", "Export To"),
                RootFolder = Environment.SpecialFolder.Desktop
            };
            // Cancelling the folder dialog returns with nothing created or deleted.
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                downloadFolder = dlg.SelectedPath;
                // All targets are fixed paths inside FCDATA01 under the chosen folder. For
                // example, folder C:\Out and name MAIN give C:\Out\FCDATA01\PROGRAM\MAIN.zld. The
                // ZLD path is built from the download name even in upload mode, but it is used
                // only when IsMakeZLDProject is true.
                fileNameZld = downloadFolder + @"\FCDATA01\PROGRAM\" + txtDownloadFilename.Text + ".zld";
                fileNameAutoexec = downloadFolder + @"\FCDATA01\autoexec.ini";
                fileNameMqttSettings = downloadFolder + @"\FCDATA01\mqtt_basic_settings.ini";
                fileNameServerTLS = Path.Combine(downloadFolder, "FCDATA01", "server_tls.ini");
                fileNamePLCCertificate = downloadFolder + @"\FCDATA01\TLS";
                fileNameUserWebPage = downloadFolder + @"\FCDATA01\WEBPAGE\user";
                fileNameViewerWebPage = downloadFolder + @"\FCDATA01\WEBPAGE\viewer";
                fileNameSystemWebPage = downloadFolder + @"\FCDATA01\WEBPAGE\system";
                fileWebPageIndex = downloadFolder + @"\FCDATA01\WEBPAGE\index.html";
            }
            else
            {
                return;
            }
            // The presence of each earlier output is recorded first. These flags decide both
            // whether the overwrite prompt appears and which files are deleted after the user
            // confirms.
            if (File.Exists(fileNameAutoexec))
            {
                isAutoexecOverWrite = true;
            }
            if (File.Exists(fileNameMqttSettings))
            {
                isMQTTSettingOverWrite = true;
            }
            if (File.Exists(fileNameServerTLS))
            {
                isServerTLSOverWrite = true;
            }
            if (IsMakeZLDProject() && File.Exists(fileNameZld))
            {
                isCodOverWrite = true;
            }
            if (Directory.Exists(fileNameUserWebPage) ||
                Directory.Exists(fileNameViewerWebPage) ||
                Directory.Exists(fileNameSystemWebPage) || File.Exists(fileWebPageIndex))
            {
                isUserWebPageOverWrite = true;
            }
            // An existing FCDATA01 folder alone also triggers the prompt. This covers the MQTT and
            // server TLS files: they live inside FCDATA01, so whenever they exist the prompt is
            // shown, even though their own flags are not in the condition below.
            if (Directory.Exists(downloadFolder + @"\FCDATA01"))
            {
                isUserWebPageOverWrite = true;
            }
            //confirm overwrite
            if (isAutoexecOverWrite || isCodOverWrite || isUserWebPageOverWrite)
            {
                // The prompt shows the chosen folder. Anything other than OK returns before any
                // file is touched.
                string OverwriteMessage = string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_WARNING_OVERWRITE_0"), downloadFolder);
                if (DialogResult.OK != MessageBox.Show(OverwriteMessage, GlobalFunctions.GetMessageBoxTitle(),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return;
                }
                // Earlier outputs are deleted before new ones are written, so certificates or web
                // files from an earlier export do not stay beside the new ones. Any exception
                // during deletion shows a generic failure and aborts before folders are created.
                try
                {
                    if (isAutoexecOverWrite)
                    {
                        File.Delete(fileNameAutoexec);
                    }
                    // The three MQTT certificate files are removed along with
                    // mqtt_basic_settings.ini, whatever the new settings import. File.Delete
                    // ignores a missing file but throws when the TLS directory itself is missing.
                    if (isMQTTSettingOverWrite)
                    {
                        File.Delete(fileNameMqttSettings);
                        File.Delete(fileNamePLCCertificate + @"\mqtt_root_certificate.der");
                        File.Delete(fileNamePLCCertificate + @"\mqtt_client_certificate.der");
                        File.Delete(fileNamePLCCertificate + @"\mqtt_private_key.der");
                    }
                    if (isServerTLSOverWrite)
                    {
                        File.Delete(fileNameServerTLS);
                        File.Delete(Path.Combine(fileNamePLCCertificate, "server_certificate.der"));
                        File.Delete(Path.Combine(fileNamePLCCertificate, "server_private_key.der"));
                    }
                    if (isCodOverWrite)
                    {
                        File.Delete(fileNameZld);
                    }
                    //delete files and folders in Webpage folders
                    DirectoryInfo d = new DirectoryInfo(fileNameUserWebPage);
                    if (d.Exists)
                    {
                        FileInfo[] fileinfos = d.GetFiles();
                        foreach (FileInfo fileinfo in fileinfos)
                        {
                            fileinfo.Delete();
                        }
                        DirectoryInfo[] directoryinfos = d.GetDirectories();
                        foreach (DirectoryInfo directoryinfo in directoryinfos)
                        {
                            directoryinfo.Delete(true);
                        }
                    }
                    d = new DirectoryInfo(fileNameViewerWebPage);
                    if (d.Exists)
                    {
                        FileInfo[] fileinfos = d.GetFiles();
                        foreach (FileInfo fileinfo in fileinfos)
                        {
                            fileinfo.Delete();
                        }
                        DirectoryInfo[] directoryinfos = d.GetDirectories();
                        foreach (DirectoryInfo directoryinfo in directoryinfos)
                        {
                            directoryinfo.Delete(true);
                        }
                    }
                    d = new DirectoryInfo(fileNameSystemWebPage);
                    if (d.Exists)
                    {
                        FileInfo[] fileinfos = d.GetFiles();
                        foreach (FileInfo fileinfo in fileinfos)
                        {
                            fileinfo.Delete();
                        }
                        DirectoryInfo[] directoryinfos = d.GetDirectories();
                        foreach (DirectoryInfo directoryinfo in directoryinfos)
                        {
                            directoryinfo.Delete(true);
                        }

                    }
                    if (File.Exists(fileWebPageIndex))
                    {
                        File.Delete(fileWebPageIndex);
                    }

                }
                catch (Exception)
                {
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("IDS_MODEMERROR_OPERATION_FAILED")), WindLDR.Globals.Functions.GlobalFunctions.GetMessageBoxTitle(),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }
            // The standard subfolders are checked on every export. CreateDirectory also creates
            // FCDATA01 when it does not exist yet.
            if (!Directory.Exists(downloadFolder + @"\FCDATA01\DATALOG"))
            {
                Directory.CreateDirectory(downloadFolder + @"\FCDATA01\DATALOG");
            }
            if (!Directory.Exists(downloadFolder + @"\FCDATA01\PROGRAM"))
            {
                Directory.CreateDirectory(downloadFolder + @"\FCDATA01\PROGRAM");
            }
            if (!Directory.Exists(downloadFolder + @"\FCDATA01\RECIPE"))
            {
                Directory.CreateDirectory(downloadFolder + @"\FCDATA01\RECIPE");
            }
            if (!Directory.Exists(downloadFolder + @"\FCDATA01\TRACE"))
            {
                Directory.CreateDirectory(downloadFolder + @"\FCDATA01\TRACE");
            }
            // TLS is created only when MQTT or the server function is enabled, and only those
            // branches below write into it.
            if (IsEnableMQTTTab() || IsEnableServerFunctionTab())
            {
                if (!Directory.Exists(downloadFolder + @"\FCDATA01\TLS"))
                {
                    Directory.CreateDirectory(downloadFolder + @"\FCDATA01\TLS");
                }
            }
            // The web page folder tree is built only when IsFC6ABookStandard holds for the current
            // PLC type.
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                if (!Directory.Exists(downloadFolder + @"\FCDATA01\WEBPAGE"))
                {
                    Directory.CreateDirectory(downloadFolder + @"\FCDATA01\WEBPAGE");
                }
                if (!Directory.Exists(fileNameUserWebPage))
                {
                    Directory.CreateDirectory(fileNameUserWebPage);
                }
                if (!Directory.Exists(fileNameViewerWebPage))
                {
                    Directory.CreateDirectory(fileNameViewerWebPage);
                }
                if (!Directory.Exists(fileNameSystemWebPage))
                {
                    Directory.CreateDirectory(fileNameSystemWebPage);
                }
            }
            #endregion

            #region Make File
            // autoexec.ini is written for every upload. For a download it is written only when the
            // combo shows the PLC program item or the All item, so other download choices leave no
            // autoexec.ini, even if one was deleted above.
            if (IsEnableGeneralTab())
            {
                if ((rdoDownload.Checked && (cmbDownload.Text ==
                    XMLResourceManager.Default.GetMLString("SD_CARD_CONFIG_PLC_PROGRAM_0") ||
                    cmbDownload.Text == XMLResourceManager.Default.GetMLString("ALL_0"))) ||
                    rdoUpload.Checked)
                {
                    makeIniFileAutoexec(fileNameAutoexec);
                }                
            }
            if (IsEnableMQTTTab())
            {
                // GetDataFormUI runs before makeIniFileMQTT, which takes every value it writes
                // from mqttTable.BasicSettings.
                GetMQTTBasicSettingsControl(BrokerType).GetDataFormUI();
                makeIniFileMQTT(fileNameMqttSettings,fileNamePLCCertificate);
                // EdgeNodeStr is set only here: to the SparkplugB edge node name, or to empty for
                // other broker types. It keeps its earlier value when the MQTT tab is disabled.
                EdgeNodeStr = (BrokerType == MQTTBasicSettings.BrokerTypes.SparkplugB) ? uctrlSparkPlugB.GetEdgeNodeName() : string.Empty;
            }
            if (IsEnableServerFunctionTab())
            {
                // GetData runs before the server TLS files are made. The TLS folder they write
                // into already exists, because this tab being enabled created it above.
                uctrlWebServerSSLCertificate.GetData();
                makeIniFileOfServerTLS(fileNameServerTLS);
                makePLCCertificateAndPrivateKey(fileNamePLCCertificate);
            }
            if (IsMakeZLDProject())
            {
                makeZLDFile(fileNameZld);
            }
            // Web pages are copied only for a download on that PLC type with the save option both
            // enabled and checked.
            bool canOutputHTMLSystemFiles = 
            IsEnableGeneralTab() && GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) && rdoDownload.Checked && chkSaveUserWebPages.Enabled && chkSaveUserWebPages.Checked;
            if (canOutputHTMLSystemFiles)
            {
                string copyIndexHtmlFile = GlobalFunctions.CustomHTMLRootFolderPath + @"\index.html";
                if (File.Exists(copyIndexHtmlFile))
                {
                    // index.html is copied only if it exists in the custom HTML root and
                    // overwrites any file at the target. Each of the three source folders is
                    // likewise copied only if it exists.
                    File.Copy(copyIndexHtmlFile, fileWebPageIndex, true);
                }
                string customHTMLRootFolderPath = GlobalFunctions.CustomHTMLRootFolderPath;
                string customHTMLUserFolderPath = customHTMLRootFolderPath + @"\user";
                string customHTMLViewerFolderPath = customHTMLRootFolderPath + @"\viewer";
                string customHTMLSystemFolderPath = customHTMLRootFolderPath + @"\system";
                if (Directory.Exists(customHTMLUserFolderPath))
                {
                    CopyDirectory(customHTMLUserFolderPath, fileNameUserWebPage);
                }
                if (Directory.Exists(customHTMLViewerFolderPath))
                {
                    // The viewer copy skips the files reported as not covered by a PLC download,
                    // plus the JavaScript that CustomHtmlData lists as not required for this root
                    // folder.
                    List<string> noOutputFileList = new List<string>(GlobalFunctions.GetWebPageEditorFilesNotCoveredByPLCDownload());
                    noOutputFileList.AddRange(CustomHtmlData.GetNotRequiredJavaScript(customHTMLRootFolderPath));
                    CopyDirectory(customHTMLViewerFolderPath, fileNameViewerWebPage, noOutputFileList);
                }
                if (Directory.Exists(customHTMLSystemFolderPath))
                {
                    CopyDirectory(customHTMLSystemFolderPath, fileNameSystemWebPage);
                }
            }
            #endregion

            #region write changed data back to the ini file
            // Dialog choices are stored as "1" or "0" only after every file has been written. The
            // web page flag is stored only for that PLC type.
            windLDRIniFile.WriteValue("SD Card Configuration", "Action", rdoDownload.Checked == true ? "1" : "0");
            windLDRIniFile.WriteValue("SD Card Configuration", "Enable 1-time upload", rdoUploadFromPLC1timeUpload.Checked == true ? "1" : "0");
            windLDRIniFile.WriteValue("SD Card Configuration", "Auto start", chkAutomaticStartAfterDownload.Checked == true ? "1" : "0");
            windLDRIniFile.WriteValue("SD Card Configuration", "Keep output", chkKeepOutputDuringDownload.Checked == true ? "1" : "0");
            windLDRIniFile.WriteValue("SD Card Configuration", "Clear device values", chkClearDeviceValuesAfterDownload.Checked == true ? "1" : "0");
            windLDRIniFile.WriteValue("SD Card Configuration", "Clear Error", chkClearErrorAfterDownload.Checked == true ? "1" : "0");
            windLDRIniFile.WriteValue("SD Card Configuration", "Use serial number as filename", rdoUseSerialNumberAsFileName.Checked == true ? "1" : "0");
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                windLDRIniFile.WriteValue("SD Card Configuration", "Web page", chkSaveUserWebPages.Checked == true ? "1" : "0");
            }
            DialogResult = DialogResult.OK;
            Close();
            #endregion
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form without setting DialogResult or writing anything.
            Close();
        }
        //make ini file for autoexec
        private void makeIniFileAutoexec(string makeIniFilePath)
        {
            // The INIFile is taken from iniCollection for this path and convertAscii runs before
            // any key is written. A download writes loading_direction "download" and src_file as
            // the name plus ".zld" through ConvertIniFileString, so MAIN becomes MAIN.zld, with
            // each option as "true" or "false". An upload writes filename_option "sn", or "none"
            // with a dst_file built the same way.
            INIFile iniAutoexec = iniCollection.GetINIFile(makeIniFilePath);
            iniAutoexec.convertAscii(makeIniFilePath);
            if (rdoDownload.Checked)
            {
                iniAutoexec.WriteValue("COMMON_SETTING", "loading_direction", "download");
                iniAutoexec.WriteValue("PROGRAM_DOWNLOAD", "src_file", ConvertIniFileString(txtDownloadFilename.Text + ".zld"));
                iniAutoexec.WriteValue("PROGRAM_DOWNLOAD", "onetime_upload", rdoUploadFromPLC1timeUpload.Checked ? "true" : "false");
                iniAutoexec.WriteValue("PROGRAM_DOWNLOAD", "auto_start", chkAutomaticStartAfterDownload.Checked ? "true" : "false");
                iniAutoexec.WriteValue("PROGRAM_DOWNLOAD", "keep_output", chkKeepOutputDuringDownload.Checked ? "true" : "false");
                iniAutoexec.WriteValue("PROGRAM_DOWNLOAD", "clear_data", chkClearDeviceValuesAfterDownload.Checked ? "true" : "false");
                iniAutoexec.WriteValue("PROGRAM_DOWNLOAD", "clear_error", chkClearErrorAfterDownload.Checked ? "true" : "false");
            }
            else
            {
                iniAutoexec.WriteValue("COMMON_SETTING", "loading_direction", "upload");
                if (rdoUseSerialNumberAsFileName.Checked)
                {
                    iniAutoexec.WriteValue("PROGRAM_UPLOAD", "filename_option", "sn");
                }
                else
                {
                    iniAutoexec.WriteValue("PROGRAM_UPLOAD", "dst_file", ConvertIniFileString(txtUploadFilename.Text + ".zld"));
                    iniAutoexec.WriteValue("PROGRAM_UPLOAD", "filename_option", "none");
                }
            }
        }

        #region MQTT.
        /// <summary>
        /// Writes mqtt_basic_settings.ini through WriteValue, which drops any key that the chosen
        /// format version or BrokerType does not allow. Each imported certificate or key is written
        /// as a .der file in tlsFolder. mqttIniFile is set at the start and set to null at the end,
        /// so WriteValue and ReadValue depend on it being assigned while they run.
        /// </summary>
        private void makeIniFileMQTT(string iniPath,string tlsFolder)
        {
            // DeleteCertificateFiles runs before the ini is opened and before any certificate file
            // below is written.
            DeleteCertificateFiles(tlsFolder);
            mqttIniFile = iniCollection.GetINIFile(iniPath);
            mqttIniFile.convertAscii(iniPath);
            // Version 1 is used for a fixed client ID and 2 for any other client ID type. Version
            // 3 is used for any broker other than OriginalServer, or for an imported root
            // certificate with more than one entry. Example: OriginalServer with a MAC client ID
            // and one root certificate gives 2.
            int version = 1;
            if (mqttTable.BasicSettings.ClientIDType != MQTTBasicSettings.ClientIDTypes.FixedValue)
            {
                version = 2;
            }
            if(mqttTable.BasicSettings.BrokerType != MQTTBasicSettings.BrokerTypes.OriginalServer
                || (mqttTable.BasicSettings.RootCertificate.Imported && mqttTable.BasicSettings.RootCertificate.Certificate.Count>1))
            {
                version = 3;
            }
            // The broker type is written as its enum value in hexadecimal, so a value of 10 would
            // be written as "A".
            WriteValue("MQTT_BROKER", "broker_type", ((int)mqttTable.BasicSettings.BrokerType).ToString("X"),version);
            // The Hostname format passes the name through ConvertIniFileString. AllocationNumber
            // writes the numeric value from GetAllocationNumberValue, and any other format writes
            // IPAddress unchanged.
            if (mqttTable.BasicSettings.Format == MQTTBasicSettings.EndpointFormat.Hostname)
            {
                WriteValue("MQTT_BROKER", "hostname", ConvertIniFileString(mqttTable.BasicSettings.Hostname),version);
            }
            else if (mqttTable.BasicSettings.Format == MQTTBasicSettings.EndpointFormat.AllocationNumber)
            {
                WriteValue("MQTT_BROKER", "hostname", GlobalFunctions.GetAllocationNumberValue(mqttTable.BasicSettings.Hostname).ToString(),version);
            }
            else
            {
                WriteValue("MQTT_BROKER", "hostname", mqttTable.BasicSettings.IPAddress,version);
            }
            WriteValue("MQTT_BROKER", "port_number", mqttTable.BasicSettings.PortNumber.ToString(),version);
            // Azure keys are written only for the two Azure broker types. The custom type writes
            // one connection string, while DPS writes the endpoint, port, ID scope and group key.
            if (mqttTable.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.AzureIoTCustom)
            {
                WriteValue("MQTT_AZURE", "connection_string", ConvertIniFileString(mqttTable.BasicSettings.GetConnectionString()),version);
            }
            else if (mqttTable.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS)
            {
                WriteValue("MQTT_AZURE", "dps_endpoint", ConvertIniFileString(mqttTable.BasicSettings.DPSSetting.Hostname),version);
                WriteValue("MQTT_AZURE", "dps_port_number", mqttTable.BasicSettings.DPSSetting.PortNumber.ToString(),version);
                WriteValue("MQTT_AZURE", "dps_id_scope", ConvertIniFileString(mqttTable.BasicSettings.DPSSetting.IDScope),version);
                WriteValue("MQTT_AZURE", "dps_enrollment_group_symmetric_key", ConvertIniFileString(mqttTable.BasicSettings.DPSSetting.EnrollmentGroupSymmetricKey),version);
            }
            WriteValue("MQTT_KEEP_ALIVE", "keep_alive", mqttTable.BasicSettings.KeepAlive.ToString(),version);
            if (mqttTable.BasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.MacAddress)
            {
                WriteValue("MQTT_CLIENT_ID", "client_id_type", "mac",version);
            }
            else if (mqttTable.BasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
            {
                WriteValue("MQTT_CLIENT_ID", "client_id_type", "dr",version);
                WriteValue("MQTT_CLIENT_ID", "client_id_dr", GlobalFunctions.GetAllocationNumberValue(mqttTable.BasicSettings.ClientID).ToString(),version);
            }
            else
            {
                WriteValue("MQTT_CLIENT_ID", "client_id_type", "string",version);
                WriteValue("MQTT_CLIENT_ID", "client_id", ConvertIniFileString(mqttTable.BasicSettings.ClientID),version);
            }
            // Booleans are written as lowercase "true" or "false" through ToLowerInvariant.
            WriteValue("MQTT_AUTH", "authentication", mqttTable.BasicSettings.AuthenticationIsRequired.ToString().ToLowerInvariant(),version);
            WriteValue("MQTT_AUTH", "accountname", ConvertIniFileString(mqttTable.BasicSettings.AccountName),version);
            WriteValue("MQTT_AUTH", "password", ConvertIniFileString(mqttTable.BasicSettings.Password),version);

            WriteValue("MQTT_TLS", "use_secure_connection", mqttTable.BasicSettings.UseSecureConnection.ToString().ToLowerInvariant(),version);

            WriteValue("MQTT_TLS", "root_certificate", mqttTable.BasicSettings.RootCertificate.Imported.ToString().ToLowerInvariant(),version);
            // Each flag key is written whether or not the item is imported, although WriteValue
            // may still skip it. The .der file is written only when the item is imported.
            if(mqttTable.BasicSettings.RootCertificate.Imported)
            {
                WriteCertificateFile(tlsFolder + @"\mqtt_root_certificate.der", mqttTable.BasicSettings.RootCertificate.Certificate);
            }

            WriteValue("MQTT_TLS", "client_certificate", mqttTable.BasicSettings.ClientCertificate.Imported.ToString().ToLowerInvariant(),version);
            if (mqttTable.BasicSettings.ClientCertificate.Imported)
            {
                WriteCertificateFile(tlsFolder + @"\mqtt_client_certificate.der", mqttTable.BasicSettings.ClientCertificate.Certificate);
            }

            WriteValue("MQTT_TLS", "client_private_key", mqttTable.BasicSettings.ClientPrivateKey.Imported.ToString().ToLowerInvariant(),version);
            if (mqttTable.BasicSettings.ClientPrivateKey.Imported)
            {
                WriteCertificateFile(tlsFolder + @"\mqtt_private_key.der", mqttTable.BasicSettings.ClientPrivateKey.Certificate);
            }

            WriteValue("MQTT_DELETE_FILES", "delete_files", chkDeleteFiles.Checked.ToString().ToLowerInvariant(), version);

            // SparkplugB IDs follow the client ID pattern. A data-register choice writes the
            // numeric value from GetAllocationNumberValue, and a string choice writes the
            // converted text.
            if (mqttTable.BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.SparkplugB)
            {
                WriteValue("MQTT_SPARKPLUGB", "use_primary_host", mqttTable.BasicSettings.SetPrimaryHost.ToString().ToLowerInvariant(),version);
                WriteValue("MQTT_SPARKPLUGB", "primary_host_name", ConvertIniFileString(mqttTable.BasicSettings.PrimaryHost),version);
                if (mqttTable.BasicSettings.GroupType == MQTTBasicSettings.GroupTypes.DataRegister)
                {
                    WriteValue("MQTT_SPARKPLUGB", "group_id_type", "dr",version);
                    WriteValue("MQTT_SPARKPLUGB", "group_id_dr", GlobalFunctions.GetAllocationNumberValue(mqttTable.BasicSettings.GroupID).ToString(),version);
                }
                else
                {
                    WriteValue("MQTT_SPARKPLUGB", "group_id_type", "string",version);
                    WriteValue("MQTT_SPARKPLUGB", "group_id", ConvertIniFileString(mqttTable.BasicSettings.GroupID),version);
                }
                if (mqttTable.BasicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.MacAddress)
                {
                    WriteValue("MQTT_SPARKPLUGB", "edge_node_id_type", "mac",version);
                }
                else if (mqttTable.BasicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.DataRegister)
                {
                    WriteValue("MQTT_SPARKPLUGB", "edge_node_id_type", "dr",version);
                    WriteValue("MQTT_SPARKPLUGB", "edge_node_id_dr", GlobalFunctions.GetAllocationNumberValue(mqttTable.BasicSettings.EdgeNodeID).ToString(),version);
                }
                else
                {
                    WriteValue("MQTT_SPARKPLUGB", "edge_node_id_type", "string",version);
                    WriteValue("MQTT_SPARKPLUGB", "edge_node_id", ConvertIniFileString(mqttTable.BasicSettings.EdgeNodeID),version);
                }
            }
            // format_version is written last and also passes through the key filter, so it appears
            // only if the tables allow it for this version and broker type.
            WriteValue("COMMON_SETTING", "format_version", version.ToString(), version);
            mqttIniFile = null;
        }
        //Same as INIFile.ReadValue(), but returns the default value for a key that is not valid for the version and broker type.
        public string ReadValue(string section, string key, string defaultValue,int version)
        {
            // An invalid key returns defaultValue without reading mqttIniFile.
            if (!IsValidKeyIniFileMQTT(section, key,version))
            {
                return defaultValue;
            }
            return mqttIniFile.ReadValue(section, key, defaultValue);
        }
        //Same as INIFile.WriteValue() on mqttIniFile, but skips a key that is not valid for the version and broker type.
        public void  WriteValue(string section, string key, string value,int version)
        {
            // A skipped key leaves any value already in the file as it was.
            if (!IsValidKeyIniFileMQTT(section, key,version))
            {
                return ;
            }
            mqttIniFile.WriteValue(section, key, value);
        }

        //Returns whether the combination of keys and sections is a valid combination.
        //Returns false if it is an invalid combination.
        private bool IsValidKeyIniFileMQTT(string section, string key,int version)
        {
            // Both tables are looked up by section + "_" + key, so "MQTT_BROKER" and "hostname"
            // give "MQTT_BROKER_hostname". The key must meet its minimum version and be allowed
            // for the dialog's BrokerType property, not the broker type stored in mqttTable.
            return version>=ValidKeysVersionMQTT[section + "_" + key]&&ValidKeysMQTT[new Tuple<MQTTBasicSettings.BrokerTypes, string>(BrokerType, section + "_" + key)];
        }



        #endregion
        #region ServerTLS
        private void makeIniFileOfServerTLS(string iniPath)
        {
            // Writes a single key, delete_files, as "true" or "false" taken from the checkbox.
            INIFile iniServerTLS = iniCollection.GetINIFile(iniPath);
            iniServerTLS.convertAscii(iniPath);
            string deleteFiles = chkDeleteCertificateAndPriveteKeyAfterDL.Checked ? @"true" : @"false";
            iniServerTLS.WriteValue("DELETE_FILES", "delete_files", deleteFiles);
        }
        private void makePLCCertificateAndPrivateKey(string tlsFolder)
        {
            // Each part is written only if it has data, so after the warning in btnOK_Click the
            // export can finish with one file or neither. WriteAllBytes replaces any existing file
            // of the same name.
            if(certificateInfoForServerFunction.CheckForDataExisting(CertificateInfo.EnumCertificateType.PLCCertificate))
            {
                File.WriteAllBytes(Path.Combine(tlsFolder, "server_certificate.der"),
                    certificateInfoForServerFunction.GetArray(CertificateInfo.EnumCertificateType.PLCCertificate));
            }
            if (certificateInfoForServerFunction.CheckForDataExisting(CertificateInfo.EnumCertificateType.PLCPrivateKey))
            {
                File.WriteAllBytes(Path.Combine(tlsFolder, "server_private_key.der"),
                    certificateInfoForServerFunction.GetArray(CertificateInfo.EnumCertificateType.PLCPrivateKey));
            }
        }

        #endregion
    }
}
