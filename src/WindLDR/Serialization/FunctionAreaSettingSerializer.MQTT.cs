/*
 * Writes a project's MQTT configuration as an indented, localized text listing, one label/value
 * row at a time through ProcessValues into the shared streamWriter. The listing runs in four
 * sections: basic broker settings, the publish list, the subscribe list and the device tag
 * settings. The basic section branches on the broker type, and only the fields that type uses are
 * printed. The publish and subscribe lists repeat the same payload-row layout for each item.
 * Indentation depth comes from the str2Tabs to str6Tabs prefixes. Labels are looked up by resource
 * key, so the printed wording depends on the loaded language resources.
 */
using System;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;

using WLRNV4CommonDialog.MQTT.DataClasses;
using WLRNV4CommonDialog.Print;

namespace WindLDR.Serialization
{
	public partial class FunctionAreaSettingSerializer
	{
		/// <summary>
		/// Reads everything from the ladder's MQTT table and writes rows in a fixed order. Rows
		/// nest under earlier header rows that carry an empty value, so changing the order or a tab
		/// prefix changes the structure of the listing. The method returns nothing and writes only
		/// to streamWriter. It throws when the broker details are being listed and the broker type
		/// is not one of the handled cases.
		/// </summary>
		private void ListMQTT(ILadder ladder)
		{
			// English fallbacks passed to GetMLString along with the keys, so boolean rows still
			// read Enabled or Disabled if the lookup falls back to its default argument.
			const string boolStr1 = "Enabled", boolStr0 = "Disabled";
			string stringValue;
			// Kept in a local so every label in the method comes from the same manager instance.
			// The operation-mode text further down is the exception and reads from
			// XMLResourceManager.Default.
			var defResourceManager = xmlResourceManager;
			string boolStr1Ml = defResourceManager.GetMLString("IDS_ENABLED", boolStr1), boolStr0Ml = defResourceManager.GetMLString("IDS_DISABLED", boolStr0);
			// Certificates and keys are never printed; each one is reported only as one of these
			// two imported or not-imported strings.
			string certificateImported1 = defResourceManager.GetMLString("MQTT_IMPORTED_0");
			string certificateImported0 = defResourceManager.GetMLString("MQTT_NOT_IMPORTED_0");
			// A direct cast, so a ladder whose MQTT object is not an MQTTTable raises
			// InvalidCastException before anything is written.
			var mqttTable = (MQTTTable)ladder.MQTT;
			var basicSettings = mqttTable.BasicSettings;
			// The cloud service row is always the first row in the listing. Its text is derived
			// from the broker type alone.
			ProcessValues(str2Tabs + defResourceManager.GetMLString("MQTT_CLOUD_SERVICE_NAME_1"), FAS_FC6A_Book.CloudServiceNameAsString(basicSettings.BrokerType), streamWriter);
			// The connection method row is skipped when the broker type yields a null or empty
			// string. stringValue is reused as scratch space for several later rows.
			stringValue = FAS_FC6A_Book.MQTTConnectionMethodAsString(basicSettings.BrokerType);
			if (!String.IsNullOrEmpty(stringValue))
				ProcessValues(str2Tabs + defResourceManager.GetMLString("MQTT_MQTT_CONNECTION_METHOD_0"), stringValue, streamWriter);
			// A header row with an empty value; the rows below at three or more tabs read as its
			// children.
			ProcessValues(str2Tabs + defResourceManager.GetMLString("MQTT_MQTT_SETINGS_0"), String.Empty, streamWriter);
			// When broker details are saved to the SD card, the whole per-broker block below is
			// skipped. Only connection control and status follow in that case.
			ProcessValues(str3Tabs + defResourceManager.GetMLString("MQTT_SPECIFY_WITH_SD_CARD_0"), basicSettings.SaveLocationOfBrokerDetails ? boolStr1Ml : boolStr0Ml, streamWriter);
			// The switch is the only statement governed by this if, which is why the connection
			// control and status rows after it print in both cases.
			if (!basicSettings.SaveLocationOfBrokerDetails)
				switch (basicSettings.BrokerType)
				{
					// Generic broker: the host row shows either the host name or the IP address,
					// chosen by Format. For example, a Format other than Hostname prints IPAddress
					// under the host name label.
					case MQTTBasicSettings.BrokerTypes.GenericMQTT:
					{
						if (basicSettings.Format == MQTTBasicSettings.EndpointFormat.Hostname)
							stringValue = basicSettings.Hostname;
						else
							stringValue = basicSettings.IPAddress;
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_HOST_NAME_1"), stringValue, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_PORT_NUMBER_1"), basicSettings.PortNumber.ToString(), streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_KEEP_ALIVE_1"), basicSettings.KeepAlive.ToString(), streamWriter);
						// The client ID row names the source of the ID. MacAddress and FixedValue
						// get their own labels, and every other ClientIDType is labeled as a data
						// register. The two checks that follow add the actual ClientID as a deeper
						// row only for FixedValue or DataRegister; a MAC-address ID gets no
						// sub-row.
						if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.MacAddress)
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_ID_1"), defResourceManager.GetMLString("MQTT_MAC_ADDRESS_1"), streamWriter);
						else if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue)
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_ID_1"), defResourceManager.GetMLString("MQTT_FIXED_VALUE_1"), streamWriter);
						else
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_ID_1"), defResourceManager.GetMLString("MQTT_DATA_REGISTER_1"), streamWriter);
						if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue)
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_FIXED_VALUE_1"), basicSettings.ClientID, streamWriter);
						if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_DATA_REGISTER_1"), basicSettings.ClientID, streamWriter);
						// Account name and password are printed only when authentication is
						// required. The password is read through .Length with no null guard, so it
						// must be non-null whenever this flag is set.
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_AUTHENTICATION_0"), basicSettings.AuthenticationIsRequired ? boolStr1Ml : boolStr0Ml, streamWriter);
						if (basicSettings.AuthenticationIsRequired)
						{
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_ACCOUNT_NAME_1"), basicSettings.AccountName, streamWriter);
							// The password is replaced with one asterisk per character, so only
							// its length shows; a password "abc1" prints as "****".
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_PASSWORD_1"), new String('*', basicSettings.Password.Length), streamWriter);
						}
						// The three certificate rows appear one level deeper and only when a
						// secure connection is on.
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_USE_SECURE_CONNECTION_0"), basicSettings.UseSecureConnection ? boolStr1Ml : boolStr0Ml, streamWriter);
						if (basicSettings.UseSecureConnection)
						{
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_ROOT_CERTIFICATE_1"), basicSettings.RootCertificate.Imported ? certificateImported1 : certificateImported0, streamWriter);
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_CLIENT_CERTIFICATE_1"), basicSettings.ClientCertificate.Imported ? certificateImported1 : certificateImported0, streamWriter);
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_CLIENT_PRIVATE_KEY_1"), basicSettings.ClientPrivateKey.Imported ? certificateImported1 : certificateImported0, streamWriter);
						}
					}
					break;
					// Azure IoT Hub: the endpoint row shows Hostname regardless of Format. The
					// three certificate rows always print at four tabs, because this type has no
					// secure-connection switch.
					case MQTTBasicSettings.BrokerTypes.AzureIoTHub:
					{
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_ENDPOINT_1"), basicSettings.Hostname, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_PORT_NUMBER_1"), basicSettings.PortNumber.ToString(), streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_KEEP_ALIVE_1"), basicSettings.KeepAlive.ToString(), streamWriter);
						if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.MacAddress)
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_ID_1"), defResourceManager.GetMLString("MQTT_MAC_ADDRESS_1"), streamWriter);
						else if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue)
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_ID_1"), defResourceManager.GetMLString("MQTT_FIXED_VALUE_1"), streamWriter);
						else
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_ID_1"), defResourceManager.GetMLString("MQTT_DATA_REGISTER_1"), streamWriter);
						if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue)
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_FIXED_VALUE_1"), basicSettings.ClientID, streamWriter);
						if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_DATA_REGISTER_1"), basicSettings.ClientID, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_ROOT_CERTIFICATE_1"), basicSettings.RootCertificate.Imported ? certificateImported1 : certificateImported0, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_CERTIFICATE_1"), basicSettings.ClientCertificate.Imported ? certificateImported1 : certificateImported0, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_PRIVATE_KEY_1"), basicSettings.ClientPrivateKey.Imported ? certificateImported1 : certificateImported0, streamWriter);
					}
					break;
					// DPS-style Azure entry: the connection string is built by GetConnectionString
					// rather than read from a stored field. ClientID is printed directly as the
					// device ID, without the ID-source logic used by other types.
					case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CONNECTION_STRING_1"), basicSettings.GetConnectionString(), streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_HOST_NAME_1"), basicSettings.Hostname, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_PORT_NUMBER_1"), basicSettings.PortNumber.ToString(), streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_KEEP_ALIVE_1"), basicSettings.KeepAlive.ToString(), streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_DEVICE_ID_1"), basicSettings.ClientID, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_ROOT_CERTIFICATE_1"), basicSettings.RootCertificate.Imported ? certificateImported1 : certificateImported0, streamWriter);
						break;
					// This type lists the account name unconditionally and has no authentication
					// flag. It prints all three certificate rows.
					case MQTTBasicSettings.BrokerTypes.Non_AzureIoTHub:
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_HOST_NAME_1"), basicSettings.Hostname, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_PORT_NUMBER_1"), basicSettings.PortNumber.ToString(), streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_KEEP_ALIVE_1"), basicSettings.KeepAlive.ToString(), streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_DEVICE_ID_1"), basicSettings.ClientID, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_ACCOUNT_NAME_1"), basicSettings.AccountName, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_ROOT_CERTIFICATE_1"), basicSettings.RootCertificate.Imported ? certificateImported1 : certificateImported0, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_CERTIFICATE_1"), basicSettings.ClientCertificate.Imported ? certificateImported1 : certificateImported0, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_PRIVATE_KEY_1"), basicSettings.ClientPrivateKey.Imported ? certificateImported1 : certificateImported0, streamWriter);
						break;
					// This type has no top-level port row; the port printed below comes from
					// DPSSetting rather than from the basic settings.
					case MQTTBasicSettings.BrokerTypes.Non_AzureIoTHubDPS:
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_HOST_NAME_1"), basicSettings.Hostname, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_KEEP_ALIVE_1"), basicSettings.KeepAlive.ToString(), streamWriter);
						// Same three-way ID-source logic as the other types, but written under the
						// device ID label.
						if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.MacAddress)
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_DEVICE_ID_1"), defResourceManager.GetMLString("MQTT_MAC_ADDRESS_1"), streamWriter);
						else if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue)
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_DEVICE_ID_1"), defResourceManager.GetMLString("MQTT_FIXED_VALUE_1"), streamWriter);
						else
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_DEVICE_ID_1"), defResourceManager.GetMLString("MQTT_DATA_REGISTER_1"), streamWriter);
						if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue)
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_FIXED_VALUE_1"), basicSettings.ClientID, streamWriter);
						if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_DATA_REGISTER_1"), basicSettings.ClientID, streamWriter);
						// Service endpoint, ID scope, symmetric key and port all come from the
						// nested DPSSetting object, not from the basic settings.
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SERVICE_ENDPOINT_1"), basicSettings.DPSSetting.Hostname, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_ID_SCOPE_1"), basicSettings.DPSSetting.IDScope, streamWriter);
						// Masked like the password: one asterisk per character of the key.
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SYMMETRIC_KEY_1"), new String('*', (basicSettings.DPSSetting.EnrollmentGroupSymmetricKey ?? String.Empty).Length), streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_PORT_NUMBER_1"), basicSettings.DPSSetting.PortNumber.ToString(), streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_ROOT_CERTIFICATE_1"), basicSettings.RootCertificate.Imported ? certificateImported1 : certificateImported0, streamWriter);
						break;
					// Sparkplug B starts like the generic broker: host or IP by Format, then port,
					// keep-alive, client ID, authentication and the secure-connection block.
					case MQTTBasicSettings.BrokerTypes.SparkplugB:
						if (basicSettings.Format == MQTTBasicSettings.EndpointFormat.Hostname)
							stringValue = basicSettings.Hostname;
						else
							stringValue = basicSettings.IPAddress;
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_HOST_NAME_1"), stringValue, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_PORT_NUMBER_1"), basicSettings.PortNumber.ToString(), streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_KEEP_ALIVE_1"), basicSettings.KeepAlive.ToString(), streamWriter);
						if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.MacAddress)
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_ID_1"), defResourceManager.GetMLString("MQTT_MAC_ADDRESS_1"), streamWriter);
						else if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue)
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_ID_1"), defResourceManager.GetMLString("MQTT_FIXED_VALUE_1"), streamWriter);
						else
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_CLIENT_ID_1"), defResourceManager.GetMLString("MQTT_DATA_REGISTER_1"), streamWriter);
						if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue)
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_FIXED_VALUE_1"), basicSettings.ClientID, streamWriter);
						if (basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_DATA_REGISTER_1"), basicSettings.ClientID, streamWriter);
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_AUTHENTICATION_0"), basicSettings.AuthenticationIsRequired ? boolStr1Ml : boolStr0Ml, streamWriter);
						if (basicSettings.AuthenticationIsRequired)
						{
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_ACCOUNT_NAME_1"), basicSettings.AccountName, streamWriter);
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_PASSWORD_1"), new String('*', basicSettings.Password.Length), streamWriter);
						}
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_USE_SECURE_CONNECTION_0"), basicSettings.UseSecureConnection ? boolStr1Ml : boolStr0Ml, streamWriter);
						if (basicSettings.UseSecureConnection)
						{
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_ROOT_CERTIFICATE_1"), basicSettings.RootCertificate.Imported ? certificateImported1 : certificateImported0, streamWriter);
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_CLIENT_CERTIFICATE_1"), basicSettings.ClientCertificate.Imported ? certificateImported1 : certificateImported0, streamWriter);
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_CLIENT_PRIVATE_KEY_1"), basicSettings.ClientPrivateKey.Imported ? certificateImported1 : certificateImported0, streamWriter);
						}
						// The primary host flag and the PrimaryHost value are both printed
						// regardless of whether the flag is set.
						ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_PRIMARY_HOST_0"), basicSettings.SetPrimaryHost ? boolStr1Ml : boolStr0Ml, streamWriter);
						ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_PRIMARY_HOST_1"), basicSettings.PrimaryHost, streamWriter);
						// Group ID has only two sources. Any GroupType other than FixedValue is
						// labeled as a data register, and the GroupID sub-row prints for
						// FixedValue or DataRegister.
						if (basicSettings.GroupType == MQTTBasicSettings.GroupTypes.FixedValue)
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_GROUP_ID_1"), defResourceManager.GetMLString("MQTT_FIXED_VALUE_1"), streamWriter);
						else
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_GROUP_ID_1"), defResourceManager.GetMLString("MQTT_DATA_REGISTER_1"), streamWriter);
						if (basicSettings.GroupType == MQTTBasicSettings.GroupTypes.FixedValue)
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_FIXED_VALUE_1"), basicSettings.GroupID, streamWriter);
						if (basicSettings.GroupType == MQTTBasicSettings.GroupTypes.DataRegister)
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_DATA_REGISTER_1"), basicSettings.GroupID, streamWriter);
						// The edge node ID uses the same three-way pattern as the client ID; a
						// MAC-address edge node gets no value sub-row.
						if (basicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.MacAddress)
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_EDGE_NODE_ID_1"), defResourceManager.GetMLString("MQTT_MAC_ADDRESS_1"), streamWriter);
						else if (basicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.FixedValue)
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_EDGE_NODE_ID_1"), defResourceManager.GetMLString("MQTT_FIXED_VALUE_1"), streamWriter);
						else
							ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_EDGE_NODE_ID_1"), defResourceManager.GetMLString("MQTT_DATA_REGISTER_1"), streamWriter);
						if (basicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.FixedValue)
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_FIXED_VALUE_1"), basicSettings.EdgeNodeID, streamWriter);
						if (basicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.DataRegister)
							ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_DATA_REGISTER_1"), basicSettings.EdgeNodeID, streamWriter);
						break;
					// Any unlisted broker type aborts the whole listing here. Rows already written
					// stay in the stream.
					default:
						throw new Exception("Invalid Broker Type.");
				}
			// These two rows print for every broker type, and also when the details are on the SD
			// card.
			ProcessValues(str3Tabs + defResourceManager.GetMLString("MQTT_CONNECTION_CONTROL_1"), basicSettings.ConnectionControl, streamWriter);
			ProcessValues(str3Tabs + defResourceManager.GetMLString("MQTT_CONNECTION_STATUS_1"), basicSettings.ConnectionStatus, streamWriter);
			var publish = mqttTable.PublishList;
			// The publish header row is written even when the list is empty, in which case no item
			// rows follow it.
			ProcessValues(str2Tabs + defResourceManager.GetMLString("MQTT_PUBLISH_0"), String.Empty, streamWriter);
			for (Int32 i = 0; i < publish.PublishItems.Count; i++)
			{
				var publishData = publish.PublishItems[i];
				// Items are numbered from 1 in the output, so index 0 prints as "#1".
				ProcessValues(str3Tabs + $"#{i + 1}", String.Empty, streamWriter);
				// The topic text depends on the broker type, so the same topic data can print
				// differently under another broker.
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_TOPIC_0"), publishData.TopicData.GetTopic(basicSettings.BrokerType), streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_PAYLOAD_0"), String.Empty, streamWriter);
				for (Int32 j = 0; j < publishData.PayloadData.PayloadItems.Count; j++)
				{
					// Payload items are cast to MQTTPayloadItem; an item of another type throws
					// InvalidCastException partway through the listing.
					var payload = (MQTTPayloadItem)publishData.PayloadData.PayloadItems[j];
					// The ID label is a format string filled with the payload's identifier, and
					// the identifier is also the value, so it appears in both columns.
					ProcessValues(str5Tabs + String.Format(defResourceManager.GetMLString("MQTT_ID_1"), payload.Identifier), payload.Identifier.ToString(), streamWriter);
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_NAME_1"), payload.Name, streamWriter);
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_FORMAT_0"), PrintCommonManager.PayloadFromat(payload.Format), streamWriter);
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_DATATYPE_1"), FAS_FC6A_Book.PayloadDataType(payload.DataType), streamWriter);
					// The data text is produced from the data type, the fixed value or device, the
					// current local time and the PLC's configured time zone. The PLC settings are
					// fetched again for every payload row.
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_DATA_1"), FAS_FC6A_Book.PayloadData(payload.DataType, payload.FixedValueOrDevice, DateTime.Now, ladder.GetPlc().GetFunctionAreaSettings().TimeZone), streamWriter);
				}
				// Trigger execution prints a single label. Any other mode prints the fixed-period
				// label, the interval and a seconds unit; an Interval of 10 gives "<fixed period>,
				// 10 <sec>".
				if (publishData.OperationMode == MQTTPublishItem.PublishOperationMode.TriggerExecution)
					stringValue = XMLResourceManager.Default.GetMLString("MQTT_TRIGGER_EXECUTION_0");
				else
					stringValue = XMLResourceManager.Default.GetMLString("MQTT_OPERATION_MODE_FIXED_PERIOD_0") + ", " + publishData.Interval.ToString() + " " + XMLResourceManager.Default.GetMLString("MQTT_SEC_0");
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_OPERATION_MODE_1"), stringValue, streamWriter);
				// Control and status are printed as stored strings, with no lookup or formatting.
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_PUBLISH_CONTROL_0"), publishData.PublishControl, streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_PUBLISH_STATUS_0"), publishData.PublishStatus, streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_QOS_0"), publishData.QoS.ToString(), streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_RETAIN_0"), publishData.Retain ? boolStr1Ml : boolStr0Ml, streamWriter);
			}
			// The republish flag always prints. Its control, status and SD capacity limit print
			// only when it is enabled.
			ProcessValues(str3Tabs + defResourceManager.GetMLString("MQTT_REPUBLISH_0"), publish.RepublishEnable ? boolStr1Ml : boolStr0Ml, streamWriter);
			if (publish.RepublishEnable)
			{
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_REPUBLISH_CONTROL_1"), publish.RepublishControl, streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_REPUBLISH_STATUS_1"), publish.RepublishStatus, streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_REPUBLISH_SD_FREE_SIZE_1"), publish.SDCapacityLimit.ToString(), streamWriter);
			}
			// The subscribe section mirrors publish: header, numbered items, topic and the same
			// payload rows. It adds no operation mode or retain rows; it ends with an auto-ON flag
			// instead.
			var subscribe = mqttTable.SubscribeList;
			ProcessValues(str2Tabs + defResourceManager.GetMLString("MQTT_SUBSCRIBE_0"), String.Empty, streamWriter);
			for (Int32 i = 0; i < subscribe.SubscribeItems.Count; i++)
			{
				var subscribeData = subscribe.SubscribeItems[i];
				ProcessValues(str3Tabs + $"#{i + 1}", String.Empty, streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_TOPIC_0"), subscribeData.TopicData.GetTopic(basicSettings.BrokerType), streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_PAYLOAD_0"), String.Empty, streamWriter);
				for (Int32 j = 0; j < subscribeData.PayloadData.PayloadItems.Count; j++)
				{
					var payload = (MQTTPayloadItem)subscribeData.PayloadData.PayloadItems[j];
					ProcessValues(str5Tabs + String.Format(defResourceManager.GetMLString("MQTT_ID_1"), payload.Identifier), payload.Identifier.ToString(), streamWriter);
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_NAME_1"), payload.Name, streamWriter);
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_FORMAT_0"), PrintCommonManager.PayloadFromat(payload.Format), streamWriter);
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_DATATYPE_1"), FAS_FC6A_Book.PayloadDataType(payload.DataType), streamWriter);
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_DATA_1"), FAS_FC6A_Book.PayloadData(payload.DataType, payload.FixedValueOrDevice, DateTime.Now, ladder.GetPlc().GetFunctionAreaSettings().TimeZone), streamWriter);
				}
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SUBSCRIBE_CONTROL_0"), subscribeData.SubscribeControl, streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SUBSCRIBE_STATUS_0"), subscribeData.SubscribeStatus, streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_QOS_0"), subscribeData.QoS.ToString(), streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_AUTO_ON_0"), subscribeData.AutoON ? boolStr1Ml : boolStr0Ml, streamWriter);
			}
			// The device tag section is written for every broker type, not only for Sparkplug B,
			// so its header and alias flag always appear.
			var deviceTagSettings = mqttTable.DeviceTagSettings;
			// Collapses each doubled ampersand in the resource text to a single one, so "A && B"
			// prints as "A & B".
			ProcessValues(str2Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_DEVICE_TAG_SETTING_0").Replace("&&", "&"), String.Empty, streamWriter);
			ProcessValues(str3Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_USE_ALIAS_0"), deviceTagSettings.UseAlias ? boolStr1Ml : boolStr0Ml, streamWriter);
			for (Int32 i = 0; i < deviceTagSettings.DeviceTagSettingItems.Count; i++)
			{
				var deviceTagSetting = deviceTagSettings.DeviceTagSettingItems[i];
				ProcessValues(str3Tabs + $"#{i + 1}", String.Empty, streamWriter);
				// The first entry is labeled as the edge node ID and every later entry as a
				// device. Reordering DeviceTagSettingItems therefore changes which entry gets the
				// edge node label.
				ProcessValues(str4Tabs + (i == 0 ? defResourceManager.GetMLString("MQTT_SPARKPLUGB_EDGE_NODE_ID_1") : defResourceManager.GetMLString("MQTT_SPARKPLUGB_DEVICE_0")), deviceTagSetting.DeviceData.GetTopic(basicSettings.BrokerType), streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_METRICS_0"), String.Empty, streamWriter);
				for (Int32 j = 0; j < deviceTagSetting.MetricsData.PayloadItems.Count; j++)
				{
					// Metrics are cast to MQTTMetricItem, a different type from the publish and
					// subscribe payloads. Their format text comes from MetricFromat instead of
					// PayloadFromat.
					var payload = (MQTTMetricItem)deviceTagSetting.MetricsData.PayloadItems[j];
					ProcessValues(str5Tabs + String.Format(defResourceManager.GetMLString("MQTT_ID_1"), payload.Identifier), payload.Identifier.ToString(), streamWriter);
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_NAME_1"), payload.Name, streamWriter);
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_FORMAT_0"), FAS_FC6A_Book.MetricFromat(payload.Format), streamWriter);
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_DATATYPE_1"), FAS_FC6A_Book.PayloadDataType(payload.DataType), streamWriter);
					// The value comes from ItemValue.FixedDeviceData and is formatted with the
					// same time and time-zone inputs as the payload data rows.
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_FORMAT_VALUE_0"), FAS_FC6A_Book.PayloadData(payload.DataType, payload.ItemValue.FixedDeviceData, DateTime.Now, ladder.GetPlc().GetFunctionAreaSettings().TimeZone), streamWriter);
					// The send/receive row is always written but stays empty unless the metric's
					// format is MetricsTag. SendOnly maps to the send-only text, and any other
					// value maps to send-and-receive.
					String sendReciveStr = String.Empty;
					if (payload.Format == MQTTMetricItem.PayloadFormat.MetricsTag)
						sendReciveStr = payload.SendRecive == MQTTMetricItem.SendReciveType.SendOnly ? defResourceManager.GetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0") : defResourceManager.GetMLString("MQTT_SPARKPLUGB_SEND_AND_RECIVE_0");
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_SEND_RECIVE_0"), sendReciveStr, streamWriter);
					// Same rule as send/receive: the transient text is filled only for MetricsTag
					// metrics, and the row prints empty otherwise.
					String transientStr = String.Empty;
					if (payload.Format == MQTTMetricItem.PayloadFormat.MetricsTag)
						transientStr = payload.IsTransient == true ? defResourceManager.GetMLString("MQTT_SPARKPLUGB_TRANSIENT_TRUE_0") : defResourceManager.GetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0");
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_IS_TRANSIENT_0"), transientStr, streamWriter);
				}
				// The cycle rows belong to the metrics block and sit one level deeper than the
				// device row. The current-cycle value prints only when its use flag is set.
				ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_MINIMUM_CYCLE_1"), deviceTagSetting.MetricsData.MiniMonitorCycle.ToString(), streamWriter);
				ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_CURRENT_CYCLE_1"), deviceTagSetting.MetricsData.UseCurrMonitorCycle ? boolStr1Ml : boolStr0Ml, streamWriter);
				if (deviceTagSetting.MetricsData.UseCurrMonitorCycle)
					ProcessValues(str6Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_CURRENT_CYCLE_2"), deviceTagSetting.MetricsData.CurrMonitorCycle.ToString(), streamWriter);
				ProcessValues(str5Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_TRANS_DELAY_CYCLE_1"), deviceTagSetting.MetricsData.TransDelayCycle.ToString(), streamWriter);
				// Online control and status print as stored strings. Auto-ON prints as the
				// localized enabled or disabled text.
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_ONLINE_CONTROL_0"), deviceTagSetting.OnlineControl, streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_AUTO_ON_0"), deviceTagSetting.AutoOn ? boolStr1Ml : boolStr0Ml, streamWriter);
				ProcessValues(str4Tabs + defResourceManager.GetMLString("MQTT_SPARKPLUGB_STATUS_0"), deviceTagSetting.Status, streamWriter);
			}
		}
	}
}
