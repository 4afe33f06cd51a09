using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClasses;
using CommonClasses.Controls;
using CommonClasses.DataClasses.CardConfigurations.CardConfigurationDataClasses;
using CommonClasses.DataClasses.PLCDataClasses;
using CommonClasses.DataClasses.SettingData.FirmwareSettingData.MQSettingData.MQTT;
using Common.DataClasses;
using CommonDialog;
using GlobalPropertySheetManager;
using UnitPropertySheetManager;
using WebPageEditor.DataClasses;
using WLRNV4CommonDialog.MQTT.DataClasses;
using CommonInterfaces;
using CommonInterfaces.FWDMS;
using CommonInterfaces.SDCard;
using DevComponents.DotNetBar;
using ErrorHandler;
using Globals;
using MonitorSimulationManager;
using System.Net.NetworkInformation;
using CommonClasses.Controls.EditableListView;
using TagManager;
using ConfigurationManagement;
using EDS;
using CommonClasses.DataClasses.SettingData.FirmwareSettingData.ModBusSettingData;
using PLCCommunication;
using MessageBox = System.Windows.Forms.MessageBox;
using CommonClasses.DataClasses.SettingData.FirmwareSettingData.MQSettingData.MQTT.DataClasses;
using CommonClasses.DataClasses.LadderCommandData.CommandProperty;

namespace DialogManager
{
    public partial class SDMemoryCardConfigurationDialog : Form
    {
        private static readonly Dictionary<Tuple<MQTTBasicSettings.BrokerTypes, string>, bool> ValidKeysMQTT = new Dictionary<Tuple<MQTTBasicSettings.BrokerTypes, string>, bool>
        {
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "COMMON_SETTING_format_version"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_BROKER_broker_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_BROKER_hostname"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_BROKER_port_number"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_AZURE_connection_string"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_AZURE_dps_endpoint"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_AZURE_dps_port_number"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_AZURE_dps_id_scope"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_AZURE_dps_enrollment_group_symmetric_key"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_KEEP_ALIVE_keep_alive"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_CLIENT_ID_client_id"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_CLIENT_ID_client_id_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_CLIENT_ID_client_id_dr"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_AUTH_authentication"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_AUTH_accountname"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_AUTH_password"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_TLS_use_secure_connection"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_TLS_root_certificate"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_TLS_client_certificate"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_TLS_client_private_key"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_DELETE_FILES_delete_files"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_SPARKPLUGB_use_primary_host"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_SPARKPLUGB_primary_host_name"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_SPARKPLUGB_group_id"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_SPARKPLUGB_group_id_type"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_SPARKPLUGB_group_id_dr"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_SPARKPLUGB_edge_node_id"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_SPARKPLUGB_edge_node_id_type"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeNone, "MQTT_SPARKPLUGB_edge_node_id_dr"), false},

            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "COMMON_SETTING_format_version"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_BROKER_broker_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_BROKER_hostname"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_BROKER_port_number"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_AZURE_connection_string"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_AZURE_dps_endpoint"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_AZURE_dps_port_number"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_AZURE_dps_id_scope"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_AZURE_dps_enrollment_group_symmetric_key"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_KEEP_ALIVE_keep_alive"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_CLIENT_ID_client_id"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_CLIENT_ID_client_id_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_CLIENT_ID_client_id_dr"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_AUTH_authentication"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_AUTH_accountname"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_AUTH_password"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_TLS_use_secure_connection"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_TLS_root_certificate"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_TLS_client_certificate"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_TLS_client_private_key"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_DELETE_FILES_delete_files"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_SPARKPLUGB_use_primary_host"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_SPARKPLUGB_primary_host_name"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_SPARKPLUGB_group_id"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_SPARKPLUGB_group_id_type"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_SPARKPLUGB_group_id_dr"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_SPARKPLUGB_edge_node_id"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_SPARKPLUGB_edge_node_id_type"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeStandardIO, "MQTT_SPARKPLUGB_edge_node_id_dr"), false},

            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "COMMON_SETTING_format_version"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_BROKER_broker_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_BROKER_hostname"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_BROKER_port_number"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_AZURE_connection_string"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_AZURE_dps_endpoint"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_AZURE_dps_port_number"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_AZURE_dps_id_scope"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_AZURE_dps_enrollment_group_symmetric_key"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_KEEP_ALIVE_keep_alive"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_CLIENT_ID_client_id"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_CLIENT_ID_client_id_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_CLIENT_ID_client_id_dr"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_AUTH_authentication"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_AUTH_accountname"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_AUTH_password"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_TLS_use_secure_connection"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_TLS_root_certificate"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_TLS_client_certificate"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_TLS_client_private_key"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_DELETE_FILES_delete_files"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_SPARKPLUGB_use_primary_host"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_SPARKPLUGB_primary_host_name"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_SPARKPLUGB_group_id"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_SPARKPLUGB_group_id_type"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_SPARKPLUGB_group_id_dr"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_SPARKPLUGB_edge_node_id"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_SPARKPLUGB_edge_node_id_type"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AWSIoTCore, "MQTT_SPARKPLUGB_edge_node_id_dr"), false},

            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "COMMON_SETTING_format_version"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_BROKER_broker_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_BROKER_hostname"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_BROKER_port_number"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_AZURE_connection_string"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_AZURE_dps_endpoint"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_AZURE_dps_port_number"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_AZURE_dps_id_scope"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_AZURE_dps_enrollment_group_symmetric_key"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_KEEP_ALIVE_keep_alive"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_CLIENT_ID_client_id"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_CLIENT_ID_client_id_type"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_CLIENT_ID_client_id_dr"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_AUTH_authentication"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_AUTH_accountname"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_AUTH_password"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_TLS_use_secure_connection"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_TLS_root_certificate"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_TLS_client_certificate"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_TLS_client_private_key"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_DELETE_FILES_delete_files"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_SPARKPLUGB_use_primary_host"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_SPARKPLUGB_primary_host_name"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_SPARKPLUGB_group_id"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_SPARKPLUGB_group_id_type"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_SPARKPLUGB_group_id_dr"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_SPARKPLUGB_edge_node_id"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_SPARKPLUGB_edge_node_id_type"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHub, "MQTT_SPARKPLUGB_edge_node_id_dr"), false},

            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "COMMON_SETTING_format_version"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_BROKER_broker_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_BROKER_hostname"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_BROKER_port_number"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AZURE_connection_string"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AZURE_dps_endpoint"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AZURE_dps_port_number"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AZURE_dps_id_scope"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AZURE_dps_enrollment_group_symmetric_key"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_KEEP_ALIVE_keep_alive"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_CLIENT_ID_client_id"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_CLIENT_ID_client_id_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_CLIENT_ID_client_id_dr"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AUTH_authentication"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AUTH_accountname"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_AUTH_password"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_TLS_use_secure_connection"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_TLS_root_certificate"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_TLS_client_certificate"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_TLS_client_private_key"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_DELETE_FILES_delete_files"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_use_primary_host"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_primary_host_name"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_group_id"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_group_id_type"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_group_id_dr"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_edge_node_id"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_edge_node_id_type"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS, "MQTT_SPARKPLUGB_edge_node_id_dr"), false},

            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "COMMON_SETTING_format_version"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_BROKER_broker_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_BROKER_hostname"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_BROKER_port_number"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_AZURE_connection_string"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_AZURE_dps_endpoint"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_AZURE_dps_port_number"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_AZURE_dps_id_scope"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_AZURE_dps_enrollment_group_symmetric_key"), false},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_KEEP_ALIVE_keep_alive"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_CLIENT_ID_client_id"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_CLIENT_ID_client_id_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_CLIENT_ID_client_id_dr"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_AUTH_authentication"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_AUTH_accountname"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_AUTH_password"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_TLS_use_secure_connection"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_TLS_root_certificate"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_TLS_client_certificate"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_TLS_client_private_key"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_DELETE_FILES_delete_files"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_SPARKPLUGB_use_primary_host"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_SPARKPLUGB_primary_host_name"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_SPARKPLUGB_group_id"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_SPARKPLUGB_group_id_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_SPARKPLUGB_group_id_dr"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_SPARKPLUGB_edge_node_id"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_SPARKPLUGB_edge_node_id_type"), true},
            { new Tuple<MQTTBasicSettings.BrokerTypes, string>(MQTTBasicSettings.BrokerTypes.BrokerTypeAzureCustom, "MQTT_SPARKPLUGB_edge_node_id_dr"), true},
        };

        private static readonly Dictionary<string, int> ValidKeysVersionMQTT = new Dictionary<string, int>
        {
            { "COMMON_SETTING_format_version", 2},
            { "MQTT_BROKER_broker_type",3},
            { "MQTT_BROKER_hostname",1},
            { "MQTT_BROKER_port_number",1},
            { "MQTT_AZURE_connection_string",3},
            { "MQTT_AZURE_dps_endpoint",3},
            { "MQTT_AZURE_dps_port_number",3},
            { "MQTT_AZURE_dps_id_scope",3},
            { "MQTT_AZURE_dps_enrollment_group_symmetric_key",3},
            { "MQTT_KEEP_ALIVE_keep_alive",1},
            { "MQTT_CLIENT_ID_client_id",1},
            { "MQTT_CLIENT_ID_client_id_type",2},
            { "MQTT_CLIENT_ID_client_id_dr",2},
            { "MQTT_AUTH_authentication",1},
            { "MQTT_AUTH_accountname",1},
            { "MQTT_AUTH_password",1},
            { "MQTT_TLS_use_secure_connection",1},
            { "MQTT_TLS_root_certificate",1},
            { "MQTT_TLS_client_certificate",1},
            { "MQTT_TLS_client_private_key",1},
            { "MQTT_DELETE_FILES_delete_files",1},
            { "MQTT_SPARKPLUGB_use_primary_host",3},
            { "MQTT_SPARKPLUGB_primary_host_name",3},
            { "MQTT_SPARKPLUGB_group_id",3},
            { "MQTT_SPARKPLUGB_group_id_type",3},
            { "MQTT_SPARKPLUGB_group_id_dr",3},
            { "MQTT_SPARKPLUGB_edge_node_id",3},
            { "MQTT_SPARKPLUGB_edge_node_id_type",3},
            { "MQTT_SPARKPLUGB_edge_node_id_dr",3},
        };
    }
}
