/*
 * Imports a user-selected MQTT basic settings INI file into mqttTable.BasicSettings for the broker
 * type currently selected in the dialog, then refreshes that broker's settings control and
 * switches the dialog into download mode. The import reads the file's format version first, then
 * reads each section in a fixed order, using ReadValue for raw values and RevertIniFileString to
 * unquote string values. Structural or identifier errors show a message and stop the import; many
 * plain value errors are skipped quietly. TLS files are read from a TLS subfolder next to the INI,
 * where extra certificates sit in numbered files. The same naming scheme is used by
 * WriteCertificateFile and ReadCertificateFile. The file also holds the Configure button handler
 * and a filter that keeps the upload file name to a safe character set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using CommonClasses.DataClasses.ErrorLogHandler;
using WLRNV4CommonDialog.MQTT.Dialog;
using WLRNV4CommonDialog.MQTT.Interface;
using WLRNV4CommonDialog.Functions;

using static WLRNV4CommonDialog.MQTT.DataClasses.MQTTBasicSettings;
using static WLRNV4CommonDialog.Functions.CommonGlobalFunctions;
using WindLDR.Globals.INIFileHandler;
using System.Text.RegularExpressions;
using DevComponents.DotNetBar.Controls;
using System.Text;
using System.Windows.Forms.VisualStyles;
using WLRNV4CommonDialog.MQTT.DataClasses;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces;

namespace WindLDR.DialogManager
{
    public partial class SDMemoryCardConfigurationDialog : Form
    {
        /// <summary>
        /// Runs the whole import in a single pass over the INI file. It writes straight into
        /// mqttTable.BasicSettings, which is cleared early on, so any return after that clear
        /// leaves the table cleared or only partly filled, and the UI is not refreshed. The UI is
        /// updated only at the end, once every section has passed.
        /// </summary>
        private void ImportMQTTBasicSettingsIni()
        {
            // The dialog only narrows the view to .ini files. Any file name is accepted, and the
            // real checks happen after the file is chosen.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "mqtt_basic_settings.ini (*.ini)|*.ini";
            openFileDialog.FilterIndex = 1;

            // user confirm
            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                // Any exception during parsing or file reading is sent to the error log rather
                // than shown to the user. The finally block still runs when one of the early
                // returns below is taken.
                try
                {
                    // Check if BOM exists in the target file
                    Encoding fileEncoding = INIFile.GetFileEncoding(openFileDialog.FileName);

                    // The import goes ahead only when the detected encoding is exactly
                    // Encoding.Default. A null result or any other encoding is rejected before
                    // anything in mqttTable changes.
                    if (null == fileEncoding || fileEncoding != Encoding.Default)
                    {
                        MessageBox.Show(
                                    string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_0"), openFileDialog.FileName),
                                    GlobalFunctions.GetMessageBoxTitle(),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error
                                );

                        return;
                    }

                    // Parse the mqtt_basic_settings.ini file
                    mqttIniFile = iniCollection.GetINIFile(openFileDialog.FileName);

                    // Read with check
                    mqttIniFile.ReadSectionsWithCheck();
                    mqttIniFile.convertAscii(openFileDialog.FileName);

                    // Stores tetmp value of KeepAlive or PortNumber, initial it to 0
                    ushort currentValue = 0;

                    // Clear current data
                    mqttTable.BasicSettings.Clear();

                    // Check if this is a valid mqtt_basic_settings.ini file (relaxed check for V1.2.0)
                    if (!mqttIniFile.Sections.ContainsKey("MQTT_BROKER"))
                    {
                        // By this point BasicSettings has already been cleared, so rejecting a
                        // file without an MQTT_BROKER section still leaves the previous settings
                        // wiped.
                        MessageBox.Show(
                                    string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_0"), openFileDialog.FileName),
                                    GlobalFunctions.GetMessageBoxTitle(),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error
                                );
                        return;
                    }

                    // Check if the mamximum allowable version of format has been complied
                    int formatVersion = GetFormatVersion(ReadValue("COMMON_SETTING", "format_version", "", 3));
                    // GetFormatVersion maps a missing or non-numeric value to 1. For example, an
                    // empty value gives 1 and is accepted, "3" is accepted, and "4" is rejected
                    // here. A negative number passes this check and then follows the paths for
                    // versions below 2.
                    if (formatVersion > 3)
                    {

                        MessageBox.Show(
                                    string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_3"), openFileDialog.FileName),
                                    GlobalFunctions.GetMessageBoxTitle(),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error
                                );
                        return;
                    }

                    // Broker Type was added in v1.7.0
                    if (formatVersion >= 3)
                    {
                        // broker_type is parsed as hexadecimal, so "0A" gives 10. The value must
                        // also be a defined BrokerTypes member. For formats below 3 this block is
                        // skipped, and BrokerType keeps whatever value Clear left it with.
                        if (ushort.TryParse(ReadValue("MQTT_BROKER", "broker_type", "", formatVersion), NumberStyles.HexNumber, null, out currentValue) && Enum.IsDefined(typeof(BrokerTypes), (BrokerTypes)currentValue))
                            mqttTable.BasicSettings.BrokerType = (BrokerTypes)currentValue;
                        else
                        {
                            MessageBox.Show(
                                            xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_2"),
                                            GlobalFunctions.GetMessageBoxTitle(),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                            );
                            return;
                        }
                    }

                    // Current Selected BrokerType is different from the imported mqtt_basic_settins.ini file
                    if (BrokerType != mqttTable.BasicSettings.BrokerType)
                    {
                        // An imported file can only fill the broker type already selected in the
                        // dialog. A mismatch stops the import, and only a matching type has its
                        // broker details cleared.
                        MessageBox.Show(
                                    xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_4"),
                                    GlobalFunctions.GetMessageBoxTitle(),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error
                                );
                        return;
                    }
                    else
                    {
                        // Clear all broker details in the matched BrokerType
                        mqttTable.BasicSettings.ClearBrokerDetails(mqttTable.BasicSettings.BrokerType);
                    }

                    // V1.3.0 support operand format in hostname
                    string hostname = ReadValue("MQTT_BROKER", "hostname", "", formatVersion);
                    if (!string.IsNullOrEmpty(hostname))
                    {
                        // For an OPC UA publisher the hostname is a data register number. It must
                        // parse as int before the register prefix is added. A value that fails to
                        // parse, or one that ValidateHostName rejects after conversion, stops the
                        // whole import.
                        if (mqttTable.BasicSettings.BrokerType == BrokerTypes.OPCUAPublisher)
                        {
                            // OPC UA Publisher
                            if (!int.TryParse(hostname, out int test))
                            {
                                MessageBox.Show(
                                                string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_1"), hostname),
                                                GlobalFunctions.GetMessageBoxTitle(),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error
                                            );
                                return;
                            }

                            // The raw number is turned into a register operand by adding the
                            // REGISTER prefix and converting it to allocation number format. The
                            // resulting string is what gets validated and stored.
                            string hostname2 = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.REGISTER) + hostname);

                            if (MQTTBasicSettings.ValidateHostName(BrokerTypes.OPCUAPublisher, hostname2) != ResultCode.Success)
                            {
                                MessageBox.Show(
                                                string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_1"), hostname2),
                                                GlobalFunctions.GetMessageBoxTitle(),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error
                                            );
                                return;
                            }

                            mqttTable.BasicSettings.Hostname = hostname2;
                        }
                        else if (mqttTable.BasicSettings.BrokerType== BrokerTypes.GenericMQTT || mqttTable.BasicSettings.BrokerType == BrokerTypes.OPCUASubscriber)
                        {
                            // V1.4.0 support IP Address Format for generic MQTT Broker and OPCUA Subscriber
                            if (ValidateIPAddress(hostname)==ResultCode.Success)
                            {
                                // A value that passes ValidateIPAddress is stored as an IP
                                // address, and Hostname is left untouched. Any other value falls
                                // through to the quoted-hostname path in the else branch.
                                mqttTable.BasicSettings.Format = EndpointFormat.IPAddress;
                                mqttTable.BasicSettings.IPAddress = hostname;
                            }
                            else
                            {
                                // The format is set to Hostname even when unquoting fails or the
                                // character check rejects the value. In that case Hostname keeps
                                // its cleared value and no error is shown.
                                mqttTable.BasicSettings.Format = EndpointFormat.Hostname;
                                hostname = RevertIniFileString(hostname);
                                if (IsHalfAlphaNumericSymbolsString(hostname, true))
                                    mqttTable.BasicSettings.Hostname = hostname;
                            }
                        }
                        else
                        {
                            mqttTable.BasicSettings.Format = EndpointFormat.Hostname;
                            hostname = RevertIniFileString(hostname);
                            if (IsHalfAlphaNumericSymbolsString(hostname, true))
                                mqttTable.BasicSettings.Hostname = hostname;
                        }
                    }

                    // V1.4.0 Azure IoT Hub supports Connection String
                    string connectionString = RevertIniFileString(ReadValue("MQTT_AZURE", "connection_string", "", formatVersion));
                    // The connection string is read whatever the broker type. It is kept in a
                    // local variable because it is applied again to the Shared Access Signatures
                    // control after the UI is rebuilt.
                    if (!string.IsNullOrEmpty(connectionString) && IsHalfAlphaNumericSymbolsString(connectionString, true))
                        mqttTable.BasicSettings.SetConnectionString(connectionString);

                    // Port Number
                    if (ushort.TryParse(ReadValue("MQTT_BROKER", "port_number", "", formatVersion), out currentValue) && ValidatePortNumber(currentValue) == ResultCode.Success)
                        mqttTable.BasicSettings.PortNumber = currentValue;

                    // Keep Alive
                    if (ushort.TryParse(ReadValue("MQTT_KEEP_ALIVE", "keep_alive", "", formatVersion), out currentValue) && ValidateKeepAlive(currentValue) == ResultCode.Success)
                        mqttTable.BasicSettings.KeepAlive = currentValue;

                    // Client ID Type is removed in v1.5.0
                    if (formatVersion >= 2)
                    {
                        // Get client ID type
                        string clientIDType = ReadValue("MQTT_CLIENT_ID", "client_id_type", "", formatVersion);

                        // Only the exact lowercase values "mac", "dr" and "string" change
                        // ClientIDType. Any other value, including an empty one, leaves the type
                        // as Clear set it.
                        if (clientIDType == "mac")
                            mqttTable.BasicSettings.ClientIDType = ClientIDTypes.MacAddress;
                        else if (clientIDType == "dr")
                        {
                            mqttTable.BasicSettings.ClientIDType = ClientIDTypes.DataRegister;
                            string clientID = ReadValue("MQTT_CLIENT_ID", "client_id_dr", "", formatVersion);
                            if (!string.IsNullOrEmpty(clientID))
                            {
                                // The data register client ID follows the same steps as the
                                // publisher hostname: parse it as int, add the register prefix,
                                // convert it, then validate. A failure at either step stops the
                                // import.
                                if (!int.TryParse(clientID, out int test))
                                {
                                    MessageBox.Show(
                                                    string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_1"), clientID),
                                                    GlobalFunctions.GetMessageBoxTitle(),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error
                                                );
                                    return;
                                }

                                string clientID2 = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.REGISTER) + clientID);

                                if (ValidateClientID(ClientIDTypes.DataRegister, clientID2) != ResultCode.Success)
                                {
                                    MessageBox.Show(
                                                    string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_1"), clientID2),
                                                    GlobalFunctions.GetMessageBoxTitle(),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error
                                                );
                                    return;
                                }

                                mqttTable.BasicSettings.ClientID = clientID2;
                            }
                        }
                        else if (clientIDType == "string")
                        {
                            // For a fixed client ID, the second argument to
                            // IsHalfAlphaNumericSymbolsString is false, unlike the true passed for
                            // hostnames and credentials. An invalid value is dropped quietly while
                            // the type stays FixedValue.
                            mqttTable.BasicSettings.ClientIDType = ClientIDTypes.FixedValue;
                            string clientID = RevertIniFileString(ReadValue("MQTT_CLIENT_ID", "client_id", "", formatVersion));
                            if (!string.IsNullOrEmpty(clientID) && IsHalfAlphaNumericSymbolsString(clientID, false))
                                mqttTable.BasicSettings.ClientID = clientID;
                        }
                    }
                    else
                    {
                        // Formats below 2 have no client_id_type key. Here, a non-empty unquoted
                        // client_id is itself what selects FixedValue. An empty or unquoted value
                        // leaves the type untouched.
                        string clientID = RevertIniFileString(ReadValue("MQTT_CLIENT_ID", "client_id", "", formatVersion));
                        if (!string.IsNullOrEmpty(clientID))
                        {
                            mqttTable.BasicSettings.ClientIDType = ClientIDTypes.FixedValue;
                            if (IsHalfAlphaNumericSymbolsString(clientID, false))
                                mqttTable.BasicSettings.ClientID = clientID;
                        }
                    }

                    // V1.5.0 support DPSSetting
                    {
                        // The DPS values are read for every broker type and every format version.
                        // Missing keys simply leave the DPSSetting fields at their cleared values.
                        string dps_endpoint = RevertIniFileString(ReadValue("MQTT_AZURE", "dps_endpoint", "", formatVersion));
                        if (!string.IsNullOrEmpty(dps_endpoint) && IsHalfAlphaNumericSymbolsString(dps_endpoint, true))
                            mqttTable.BasicSettings.DPSSetting.Hostname = dps_endpoint;

                        // Like the broker port, the DPS port must parse as a decimal ushort (0 to
                        // 65535) and pass ValidatePortNumber. Otherwise the existing value is kept
                        // and no message is shown.
                        if (ushort.TryParse(ReadValue("MQTT_AZURE", "dps_port_number", "", formatVersion), out currentValue) && ValidatePortNumber(currentValue) == ResultCode.Success)
                            mqttTable.BasicSettings.DPSSetting.PortNumber = currentValue;

                        string dps_id_scope = RevertIniFileString(ReadValue("MQTT_AZURE", "dps_id_scope", "", formatVersion));
                        if (!string.IsNullOrEmpty(dps_id_scope) && IsHalfAlphaNumericSymbolsString(dps_id_scope, true))
                            mqttTable.BasicSettings.DPSSetting.IDScope = dps_id_scope;

                        string symmentricKey = RevertIniFileString(ReadValue("MQTT_AZURE", "dps_enrollment_group_symmetric_key", "", formatVersion));
                        if (!string.IsNullOrEmpty(symmentricKey) && IsHalfAlphaNumericSymbolsString(symmentricKey, true))
                            mqttTable.BasicSettings.DPSSetting.EnrollmentGroupSymmetricKey = symmentricKey;
                    }

                    // Authentication
                    string authentication = ReadValue("MQTT_AUTH", "authentication", "", formatVersion);

                    // Only the exact strings "true" and "false" are recognized. Any other value
                    // keeps the AuthenticationIsRequired value left by Clear, and that value then
                    // decides the branch below.
                    if ("true" == authentication)
                        mqttTable.BasicSettings.AuthenticationIsRequired = true;
                    else if ("false" == authentication)
                        mqttTable.BasicSettings.AuthenticationIsRequired = false;

                    // Account name and password are read only when authentication is required.
                    // Each is stored only if it is quoted in the file and passes the character
                    // check.
                    if (mqttTable.BasicSettings.AuthenticationIsRequired)
                    {
                        string accountName = RevertIniFileString(ReadValue("MQTT_AUTH", "accountname", "", formatVersion));
                        if (!string.IsNullOrEmpty(accountName) && IsHalfAlphaNumericSymbolsString(accountName, true))
                            mqttTable.BasicSettings.AccountName = accountName;

                        string password = RevertIniFileString(ReadValue("MQTT_AUTH", "password", "", formatVersion));
                        if (!string.IsNullOrEmpty(password) && IsHalfAlphaNumericSymbolsString(password, true))
                            mqttTable.BasicSettings.Password = password;
                    }
                    else
                    {
                        // When authentication is off, the credentials are blanked so that no stale
                        // values from earlier settings remain.
                        mqttTable.BasicSettings.AccountName = string.Empty;
                        mqttTable.BasicSettings.Password = string.Empty;
                    }

                    // TLS w/t along with related files
                    string useSecureConnection = ReadValue("MQTT_TLS", "use_secure_connection", "", formatVersion);

                    // use_secure_connection follows the same true/false/unchanged rule as
                    // authentication. The resulting flag decides whether the three TLS files are
                    // loaded or cleared.
                    if ("true" == useSecureConnection)
                        mqttTable.BasicSettings.UseSecureConnection = true;
                    else if ("false" == useSecureConnection)
                        mqttTable.BasicSettings.UseSecureConnection = false;

                    if (mqttTable.BasicSettings.UseSecureConnection)
                    {
                        // Each TLS entry is a flag in the INI. The binary data comes from a fixed
                        // file name in a TLS folder beside the chosen INI file. If the flag is
                        // "true" but the file is missing, Imported is left at its cleared value.
                        string rootCertificate = ReadValue("MQTT_TLS", "root_certificate", "", formatVersion);
                        if ("true" == rootCertificate)
                        {
                            // For example, an INI at D:\card\mqtt_basic_settings.ini looks for
                            // D:\card\TLS\mqtt_root_certificate.der. It also looks for
                            // mqtt_root_certificate_2.der and further numbered files when extra
                            // certificates are read.
                            string file = Path.GetDirectoryName(openFileDialog.FileName) + "\\TLS\\mqtt_root_certificate.der";
                            if (File.Exists(file))
                            {
                                // Versions before 3 only allow uploading one root certificate
                                if (formatVersion >= 3)
                                    mqttTable.BasicSettings.RootCertificate.Certificate = ReadCertificateFile(file);
                                else
                                    mqttTable.BasicSettings.RootCertificate.Certificate = ReadCertificateFile(file, 1);

                                // Imported is set only after a successful read, so it is true only
                                // when the base .der file existed.
                                mqttTable.BasicSettings.RootCertificate.Imported = true;
                            }
                        }
                        else if ("false" == rootCertificate)
                            mqttTable.BasicSettings.RootCertificate.Imported = false;

                        string clientCertificate = ReadValue("MQTT_TLS", "client_certificate", "", formatVersion);
                        if ("true" == clientCertificate)
                        {
                            string file = Path.GetDirectoryName(openFileDialog.FileName) + "\\TLS\\mqtt_client_certificate.der";
                            if (File.Exists(file))
                            {
                                // Client certificate and private key use the same numbered-file
                                // scheme as the root certificate, with no count limit for any
                                // format version.
                                mqttTable.BasicSettings.ClientCertificate.Certificate = ReadCertificateFile(file);
                                mqttTable.BasicSettings.ClientCertificate.Imported = true;
                            }
                        }
                        else if ("false" == clientCertificate)
                            mqttTable.BasicSettings.ClientCertificate.Imported = false;

                        string clientPrivateKey = ReadValue("MQTT_TLS", "client_private_key", "", formatVersion);
                        if ("true" == clientPrivateKey)
                        {
                            string file = Path.GetDirectoryName(openFileDialog.FileName) + "\\TLS\\mqtt_private_key.der";
                            if (File.Exists(file))
                            {
                                mqttTable.BasicSettings.ClientPrivateKey.Certificate = ReadCertificateFile(file);
                                mqttTable.BasicSettings.ClientPrivateKey.Imported = true;
                            }
                        }
                        else if ("false" == clientPrivateKey)
                            mqttTable.BasicSettings.ClientPrivateKey.Imported = false;
                    }
                    else
                    {
                        // With TLS off, both the flags and the stored certificate lists are
                        // cleared for all three entries. No stale certificate data is kept when
                        // the settings are refreshed later.
                        mqttTable.BasicSettings.RootCertificate.Imported = false;
                        mqttTable.BasicSettings.RootCertificate.Certificate.Clear();

                        mqttTable.BasicSettings.ClientCertificate.Imported = false;
                        mqttTable.BasicSettings.ClientCertificate.Certificate.Clear();

                        mqttTable.BasicSettings.ClientPrivateKey.Imported = false;
                        mqttTable.BasicSettings.ClientPrivateKey.Certificate.Clear();
                    }

                    // Delete Files
                    // Removed in v1.6.0
                    string deleteFiles = ReadValue("MQTT_DELETE_FILES", "delete_files", "", formatVersion);
                    // Unlike the other flags, any value other than "true", including a missing
                    // key, unchecks the Delete Files box. The box is a dialog control, not part of
                    // mqttTable.
                    if ("true" == deleteFiles)
                        chkDeleteFiles.Checked = true;
                    else
                        chkDeleteFiles.Checked = false;

                    // errorCode is shared by every ValidateGroupOrEdgeNode call below and is
                    // passed by ref. The fixed-value branches read it to choose a message: 1 for
                    // an invalid value, 2 for a value that is too long.
                    int errorCode = 0;
                    // Primary Host V1.7.0
                    {
                        string usePrimaryHost = ReadValue("MQTT_SPARKPLUGB", "use_primary_host", "", formatVersion);
                        if ("true" == usePrimaryHost)
                        {
                            mqttTable.BasicSettings.SetPrimaryHost = true;
                            string primaryHost = RevertIniFileString(ReadValue("MQTT_SPARKPLUGB", "primary_host_name", "", formatVersion));
                            if (!string.IsNullOrEmpty(primaryHost))
                            {
                                // The limit is counted in UTF-8 bytes, not characters. For
                                // example, 128 ASCII characters pass, but 43 characters that take
                                // 3 bytes each make 129 bytes and stop the import.
                                if (Encoding.UTF8.GetBytes(primaryHost).Length <= 128)
                                    mqttTable.BasicSettings.PrimaryHost = primaryHost;
                                else
                                {
                                    MessageBox.Show(
                                        xmlResourceManager.GetMLString("MQTT_SPARKPLUGB_PRIMARY_HOST_MAX_ERROR_0"),
                                        GlobalFunctions.GetMessageBoxTitle(),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error
                                    );
                                    return;
                                }
                            }
                        }
                        else if ("false" == usePrimaryHost)
                        {
                            mqttTable.BasicSettings.SetPrimaryHost = false;
                            mqttTable.BasicSettings.PrimaryHost = string.Empty;
                        }
                    }

                    // Group ID of Sparkplug B V1.7.0
                    {
                        // The group ID type follows the client ID pattern: "dr" means a data
                        // register number converted with the REGISTER prefix, and "string" means a
                        // quoted fixed value. Any other value leaves GroupType unchanged.
                        string groupType = ReadValue("MQTT_SPARKPLUGB", "group_id_type", "", formatVersion);
                        if (groupType == "dr")
                        {
                            mqttTable.BasicSettings.GroupType = GroupTypes.DataRegister;
                            string groupID = ReadValue("MQTT_SPARKPLUGB", "group_id_dr", "", formatVersion);
                            if (!string.IsNullOrEmpty(groupID))
                            {
                                if (!int.TryParse(groupID, out int test))
                                {
                                    MessageBox.Show(
                                                    string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_1"), groupID),
                                                    GlobalFunctions.GetMessageBoxTitle(),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error
                                                );
                                    return;
                                }

                                string groupID2 = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.REGISTER) + groupID);

                                // When a data register group ID fails validation, the import stops
                                // without a message of its own. Only the fixed-value branch shows
                                // text for error codes 1 and 2.
                                if (!MQTTBasicSettings.ValidateGroupOrEdgeNode(ClientIDTypes.DataRegister, groupID2, ref errorCode))
                                    return;

                                mqttTable.BasicSettings.GroupID = groupID2;

                            }
                        }
                        else if (groupType == "string")
                        {
                            mqttTable.BasicSettings.GroupType = GroupTypes.FixedValue;

                            string groupID = RevertIniFileString(ReadValue("MQTT_SPARKPLUGB", "group_id", "", formatVersion));
                            if (!string.IsNullOrEmpty(groupID))
                            {
                                if (!MQTTBasicSettings.ValidateGroupOrEdgeNode(ClientIDTypes.FixedValue, groupID, ref errorCode))
                                {
                                    // Error codes other than 1 and 2 still stop the import, but no
                                    // message is shown.
                                    if (errorCode == 1)
                                    {
                                        MessageBox.Show(
                                            string.Format(xmlResourceManager.GetMLString("MQTT_SPARKPLUGB_MESSAGE_INVALID_GROUP_0"), groupID),
                                            GlobalFunctions.GetMessageBoxTitle(),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                        );
                                    }
                                    else if (errorCode == 2)
                                    {
                                        MessageBox.Show(
                                            xmlResourceManager.GetMLString("MQTT_SPARKPLUGB_GROUP_MAX_ERROR_0"),
                                            GlobalFunctions.GetMessageBoxTitle(),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                        );
                                    }

                                    return;
                                }

                                mqttTable.BasicSettings.GroupID = groupID;
                            }
                        }
                    }

                    // Sparkplug B Edge Node Id V1.7.0
                    {
                        // Get edge node ID type
                        string edgeNodeType = ReadValue("MQTT_SPARKPLUGB", "edge_node_id_type", "", formatVersion);

                        // The edge node ID repeats the group ID steps and adds a "mac" option,
                        // which sets only the type and reads no value.
                        if (edgeNodeType == "mac")
                            mqttTable.BasicSettings.EdgeNodeType = EdgeNodeTypes.MacAddress;
                        else if (edgeNodeType == "dr")
                        {
                            mqttTable.BasicSettings.EdgeNodeType = EdgeNodeTypes.DataRegister;
                            string edgeNodeID = ReadValue("MQTT_SPARKPLUGB", "edge_node_id_dr", "", formatVersion);
                            if (!string.IsNullOrEmpty(edgeNodeID))
                            {
                                if (!int.TryParse(edgeNodeID, out int test))
                                {
                                    MessageBox.Show(
                                                    string.Format(xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_1"), edgeNodeID),
                                                    GlobalFunctions.GetMessageBoxTitle(),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error
                                                );
                                    return;
                                }

                                string edgeNodeID2 = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.REGISTER) + edgeNodeID);

                                // A data register edge node ID that fails validation also stops
                                // the import without a message.
                                if (!MQTTBasicSettings.ValidateGroupOrEdgeNode(ClientIDTypes.DataRegister, edgeNodeID2, ref errorCode))
                                    return;

                                mqttTable.BasicSettings.EdgeNodeID = edgeNodeID2;
                            }
                        }
                        else if (edgeNodeType == "string")
                        {
                            mqttTable.BasicSettings.EdgeNodeType = EdgeNodeTypes.FixedValue;
                            string edgeNodeID = RevertIniFileString(ReadValue("MQTT_SPARKPLUGB", "edge_node_id", "", formatVersion));
                            if (!string.IsNullOrEmpty(edgeNodeID))
                            {
                                if (!MQTTBasicSettings.ValidateGroupOrEdgeNode(ClientIDTypes.FixedValue, edgeNodeID, ref errorCode))
                                {
                                    if (errorCode == 1)
                                    {
                                        MessageBox.Show(
                                            string.Format(xmlResourceManager.GetMLString("MQTT_SPARKPLUGB_MESSAGE_INVALID_EDGENODE_0"), edgeNodeID),
                                            GlobalFunctions.GetMessageBoxTitle(),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                        );
                                    }
                                    else if (errorCode == 2)
                                    {
                                        MessageBox.Show(
                                            xmlResourceManager.GetMLString("MQTT_SPARKPLUGB_EDGE_NODE_MAX_ERROR_0"),
                                            GlobalFunctions.GetMessageBoxTitle(),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                        );
                                    }

                                    return;
                                }

                                mqttTable.BasicSettings.EdgeNodeID = edgeNodeID;
                            }
                        }
                    }

                    ((ISettingInitialize)GetMQTTBasicSettingsControl(BrokerType)).InitializeSettings(mqttTable);

                    // Update all controls
                    GetMQTTBasicSettingsControl(BrokerType).SetDataToUI();

                    // V1.4.0
                    // Azure IoT Hub Shared Access Signatures
                    // After the GetMQTTBasicSettingsControl function has been called with UI generated by it
                    // Reset the connection string since import ini does not change the broker type
                    if (BrokerType == BrokerTypes.AzureIoTHub)
                        uctrlSharedAccessSignatures.ConnectionString = connectionString;

                    // If upload mode was selected, the download target is set to MQTT basic
                    // settings. Otherwise, a target other than basic settings is widened to ALL.
                    // In both cases the dialog is then put into download mode so the imported
                    // settings can be sent.
                    if (rdoUpload.Checked)
                        cmbDownload.Text = XMLResourceManager.Default.GetMLString("MQTT_MQTT_BASIC_SETTINGS_0");
                    else if (cmbDownload.Text != XMLResourceManager.Default.GetMLString("MQTT_MQTT_BASIC_SETTINGS_0"))
                        cmbDownload.Text = XMLResourceManager.Default.GetMLString("ALL_0");

                    // This is reached only after every section has been accepted and the settings
                    // control has been refreshed.
                    rdoDownload.Checked = true;
                }
                catch (Exception ex)
                {
                    // The exception is only logged; the user sees no message. Settings already
                    // written to mqttTable before the failure are kept.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
                }
                finally
                {
                    // This runs on success, on every early return and after an exception, so the
                    // parsed INI object never outlives a single import.
                    mqttIniFile = null;
                }
            }
        }

        /// <summary>
        /// Writes the first certificate to filepath and each later one beside it with a number
        /// added, starting at _2. For example, three entries for C:\x\a.der produce a.der, a_2.der
        /// and a_3.der. An empty list writes nothing. ReadCertificateFile reads back this same
        /// naming.
        /// </summary>
        private void WriteCertificateFile(string filepath, List<byte[]> certificates)
        {
            // Write all certificates to disk
            for (int i = 0; i < certificates.Count; i++)
            {
                // Index 0 keeps the unnumbered name, so the numbering on later files starts at 2,
                // not 1.
                if (0 == i)
                    File.WriteAllBytes(filepath, certificates[0]);
                else
                    File.WriteAllBytes(Path.GetDirectoryName(filepath) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(filepath) + "_" + (i + 1).ToString() + Path.GetExtension(filepath), certificates[i]);
            }
        }

        /// <summary>
        /// Reads the base file and then its numbered siblings, up to count files in all. If the
        /// base file is missing, the result is an empty list and numbered files are never checked.
        /// With count 1, only the base file is read.
        /// </summary>
        private List<byte[]> ReadCertificateFile(string filename, int count = int.MaxValue)
        {
            // Read as many files as possible up to count
            List<byte[]> certificates = new List<byte[]>();

            // Check if the file exist
            if (!File.Exists(filename))
                return certificates;

            // Read the first certificate, this is a mandatory file
            certificates.Add(File.ReadAllBytes(filename));

            // Read as many extra certificate files as possible up to count
            int filecount = 2;
            // For example, if a.der, a_2.der and a_4.der exist, the loop reads a.der and a_2.der,
            // stops when a_3.der is missing, and returns two entries.
            while (certificates.Count < count)
            {
                string tempfilename = Path.GetDirectoryName(filename) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(filename) + "_" + filecount.ToString() + Path.GetExtension(filename);
                // The first missing number ends the search, so the numbered files must run on
                // without gaps to all be read.
                if (!File.Exists(tempfilename))
                    break;

                // Read extra certificates
                certificates.Add(File.ReadAllBytes(tempfilename));
                filecount++;
            }

            return certificates;
        }

        /// <summary>
        /// Deletes every .der file directly inside folderpath. Subfolders are not searched, because
        /// Directory.GetFiles without a SearchOption looks only at the top directory.
        /// </summary>
        private void DeleteCertificateFiles(string folderpath)
        {
            // Delete the cretificate files in the folder that is not part of downloading files
            string[] derfiles = Directory.GetFiles(folderpath, "*.der");
            // Each file is deleted in turn. If a delete throws, the remaining files are left in
            // place and the exception goes to the caller.
            foreach (string file in derfiles)
                File.Delete(file);
        }

        /// <summary>
        /// Any parsable integer is returned as it is, with no range check here. The caller rejects
        /// values above 3.
        /// </summary>
        private int GetFormatVersion(string version)
        {
            // version are not mandatory field
            // The most early version does not have it
            // If version text is vaild, convert it to int
            // else return 1 as the verion 
            // Version range: 1 ~ 3
            if (string.IsNullOrEmpty(version))
                return 1;

            // For example, "2" gives 2, " 2 " also gives 2 because int.TryParse allows surrounding
            // white space, and "v2" gives 1.
            if (int.TryParse(version, out int VersionNumber))
                return VersionNumber;
            else
                return 1;
        }

        /// <summary>
        /// Unquotes an INI string value. It first turns each \" back into ", then requires the
        /// result to start and end with a double quote. For example, "ab\"c" becomes ab"c. An
        /// unquoted value, or a quoted empty string "" (length 2), gives an empty string.
        /// </summary>
        private string RevertIniFileString(string value)
        {
            // \" -> "
            value = value.Replace("\\\"", "\"");

            // A length of 2 or less is rejected, so a quoted empty value cannot be told apart from
            // a missing or unquoted one. Callers treat all of these as "no value".
            if (value.Length <= 2 || (value[0] != '\"') || (value[value.Length - 1] != '\"'))
                return string.Empty;
            else
                return value.Substring(1, value.Length - 2);
        }

        /// <summary>
        /// This is the inverse of RevertIniFileString: each " is escaped as \" and the whole value
        /// is wrapped in quotes. For example, a"b becomes "a\"b", and reverting that gives a"b
        /// again.
        /// </summary>
        private string ConvertIniFileString(string value)
        {
            return "\"" + value.Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// Opens the PLC program configuration through dialogManager, passing this dialog's
        /// programEditor and symbolTable.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            dialogManager.ShowPLCProgramConfiguration(programEditor, symbolTable);
        }

        /// <summary>
        /// Keeps the upload file name to ASCII letters, digits, space, underscore and hyphen. Any
        /// other character is removed as soon as it is typed or pasted.
        /// </summary>
        private void txtUploadFilename_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached first because assigning Text below would raise
                // TextChanged again and run this handler recursively.
                txtUploadFilename.TextChanged -= txtUploadFilename_TextChanged;

                string textWithoutInvalidCharacters = string.Empty;
                // The pattern is tested against one character at a time, so it acts as a
                // per-character allow list. Full-width and other non-ASCII letters are removed,
                // because the ranges cover only ASCII.
                Regex r = new Regex("^[a-zA-Z0-9 _-]*$");
                for (int i = 0; i < txtUploadFilename.Text.Length; i++)
                {
                    if (r.IsMatch(txtUploadFilename.Text[i].ToString()))
                        textWithoutInvalidCharacters += txtUploadFilename.Text[i].ToString();
                }

                if (textWithoutInvalidCharacters != txtUploadFilename.Text)
                {
                    // The caret moves back by the number of removed characters. For example,
                    // typing * into ab to get ab* with the caret at 3 becomes ab with the caret at
                    // 2.
                    int cursorPosition = txtUploadFilename.SelectionStart - (txtUploadFilename.Text.Length - textWithoutInvalidCharacters.Length);
                    txtUploadFilename.Text = textWithoutInvalidCharacters;
                    txtUploadFilename.SelectionStart = cursorPosition;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
            }
            finally
            {
                // Reattaching in finally keeps the filter active even when an exception was logged
                // above.
                txtUploadFilename.TextChanged += txtUploadFilename_TextChanged;
            }
        }
    }
}
