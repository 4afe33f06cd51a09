/*
 * Builds the MQTT part of a side-by-side compare tree for two ladder programs by adding child rows
 * under the caller's node. The single method works in a fixed order. It covers the basic settings
 * first (cloud service, connection method, the SD-card setting with broker details chosen per
 * broker type, then connection control and status). It then adds the publish items with their
 * payloads and republish settings, the subscribe items with payloads, and the Sparkplug B device
 * tags with metrics and cycle settings. Lists on the two sides are paired by position up to the
 * longer list, and a missing side shows empty text. Nothing is returned: the only output is the
 * nodes added to compareResultRow, which a throw part-way through leaves partly filled.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WLRNV4CommonDialog.MQTT.DataClasses;
using WLRNV4CommonDialog.Print;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
	/// <summary>
	///  MR-FC6A Book setting
	/// </summary>
	public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
	{
		#region ICompare test

		#region MQTT
		/// <summary>
		/// Builds the MQTT branch of the compare tree. Left values come from
		/// compareResult.UserProgram, right values from compareResult.PLCProgram. Each row holds
		/// one label and the two sides' text, and a row with two empty sides acts as a group
		/// header. Rows are added in display order, so reordering the AddChildNode calls reorders
		/// the tree.
		/// </summary>
		public void CompareMQTT(ICompareResultRow compareResultRow, ICompareResult compareResult)
		{
			// aValue and bValue are scratch strings for the left and right cells of whichever row
			// is being built. Nearly every block below overwrites them, so their content only
			// means something just before the CompareResultRow that takes them.
			string aValue;
			string bValue;

			// Both casts assume that ILadder.MQTT holds an MQTTTable. Any other implementation
			// throws InvalidCastException here, before any row has been added.
			MQTTTable leftMQTTTable = (MQTTTable)((ILadder)compareResult.UserProgram).MQTT;
			MQTTTable rightMQTTTable = (MQTTTable)((ILadder)compareResult.PLCProgram).MQTT;

			// Almost every detail row below reads one of these two objects. Each side's basic
			// settings are fetched once here and then reused by the broker switch, the topic calls
			// in the publish and subscribe loops, and the connection rows.
			MQTTBasicSettings left_MQTTBasicSettings = leftMQTTTable.BasicSettings;
			MQTTBasicSettings right_MQTTBasicSettings = rightMQTTTable.BasicSettings;

			// CloudServiceNameAsString turns each side's BrokerType into display text. The row is
			// added unconditionally, before the SD-card flag or the broker-type comparison is
			// looked at.
			aValue = CloudServiceNameAsString(left_MQTTBasicSettings.BrokerType);
			bValue = CloudServiceNameAsString(right_MQTTBasicSettings.BrokerType);
			// This row is attached straight to compareResultRow, so it stays the first child of
			// the MQTT branch. It is already in the tree even if the default branch of the broker
			// switch throws later.
			compareResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_CLOUD_SERVICE_NAME_1"), aValue, bValue));

			// A connection-method row is added only when at least one side gives text. That way
			// broker types without a connection method add no empty row.
			aValue = MQTTConnectionMethodAsString(left_MQTTBasicSettings.BrokerType);
			bValue = MQTTConnectionMethodAsString(right_MQTTBasicSettings.BrokerType);
			if (!string.IsNullOrEmpty(aValue) || !string.IsNullOrEmpty(bValue))
			{
				compareResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_MQTT_CONNECTION_METHOD_0"), aValue, bValue));
			}
			// Header row with no values of its own. It collects the SD-card row, connection
			// control and connection status, and is attached to compareResultRow only after the
			// broker details are filled in.
			ICompareResultRow mqttKeeps = new CompareResultRow(LoadString("MQTT_MQTT_SETINGS_0"), string.Empty, string.Empty);

			// The row reads IDS_ENABLED when SaveLocationOfBrokerDetails is true. Here "enabled"
			// means the details are kept on the SD card, and the same flag decides below which
			// side's detail cells are blanked.
			aValue = left_MQTTBasicSettings.SaveLocationOfBrokerDetails ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
			bValue = right_MQTTBasicSettings.SaveLocationOfBrokerDetails ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
			// The SD-card row is built here but the broker-detail rows go under it as children.
			// That is why it is attached to mqttKeeps only after the switch.
			ICompareResultRow settingLocations = new CompareResultRow(LoadString("MQTT_SPECIFY_WITH_SD_CARD_0"), aValue, bValue);

			// Broker details are listed only if at least one side keeps them in the program rather
			// than on the SD card. When both sides use the SD card, only the enabled/disabled row
			// appears.
			if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails || !right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
			{
				// Details are listed only when both sides use the same broker type, because the
				// field set differs per type. If the types differ, only the cloud-service rows
				// above show the difference.
				if (left_MQTTBasicSettings.BrokerType == right_MQTTBasicSettings.BrokerType)
				{
					// Each broker type lists its own fields. A side with
					// SaveLocationOfBrokerDetails set shows empty text, so only the side that
					// holds the detail shows a value. The default branch throws for a broker type
					// not listed here.
					switch (left_MQTTBasicSettings.BrokerType)
					{
						// GenericMQTT and SparkplugB are the only cases where the endpoint depends
						// on Format. The other cases always read Hostname, whatever Format holds.
						case MQTTBasicSettings.BrokerTypes.GenericMQTT:
						{
							// Both sides are reset before each row. Otherwise a side whose details
							// are on the SD card would show the previous row's value.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								// The endpoint is shown as a host name or an IP address depending
								// on Format, under the same host-name label.
								aValue = left_MQTTBasicSettings.Format == MQTTBasicSettings.EndpointFormat.Hostname ? left_MQTTBasicSettings.Hostname : left_MQTTBasicSettings.IPAddress;
							}

							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.Format == MQTTBasicSettings.EndpointFormat.Hostname ? right_MQTTBasicSettings.Hostname : right_MQTTBasicSettings.IPAddress;
							}

							// Example: left keeps details in the program with Format set to
							// Hostname, and right keeps them on the SD card. This row then shows
							// the left host name against empty text on the right. If both used the
							// program, right would show its IPAddress when its Format is not
							// Hostname.
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_HOST_NAME_1"), aValue, bValue));

							// Port follows the same reset-then-fill pattern as the host row.
							// PortNumber is turned into text with ToString, so the two sides are
							// compared by their text form.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.PortNumber.ToString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.PortNumber.ToString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_PORT_NUMBER_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.KeepAlive.ToString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.KeepAlive.ToString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_KEEP_ALIVE_1"), aValue, bValue));

							// Unlike the other detail rows, the client ID type is always shown for
							// both sides, even one whose details are on the SD card. If
							// ClientIDType matches no case, aValue keeps the empty string from the
							// keep-alive step.
							switch (left_MQTTBasicSettings.ClientIDType)
							{
								// The type label comes from xmlResourceManager.GetMLString rather
								// than LoadString. The row therefore compares localized type
								// names, not the enum values themselves.
								case MQTTBasicSettings.ClientIDTypes.MacAddress:
									aValue = xmlResourceManager.GetMLString("MQTT_MAC_ADDRESS_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.FixedValue:
									aValue = xmlResourceManager.GetMLString("MQTT_FIXED_VALUE_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.DataRegister:
									aValue = xmlResourceManager.GetMLString("MQTT_DATA_REGISTER_1");
									break;

							}

							// The right side runs the same lookup on its own ClientIDType. A left
							// MacAddress against a right FixedValue shows two different type names
							// on one row.
							switch (right_MQTTBasicSettings.ClientIDType)
							{
								case MQTTBasicSettings.ClientIDTypes.MacAddress:
									bValue = xmlResourceManager.GetMLString("MQTT_MAC_ADDRESS_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.FixedValue:
									bValue = xmlResourceManager.GetMLString("MQTT_FIXED_VALUE_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.DataRegister:
									bValue = xmlResourceManager.GetMLString("MQTT_DATA_REGISTER_1");
									break;
							}

							// The client-ID row gets child rows holding the actual ID. A
							// fixed-value child appears if either side uses a fixed ID, and a
							// data-register child appears if either side uses a register. With one
							// side of each type, both children appear.
							CompareResultRow clientID = new CompareResultRow(LoadString("MQTT_CLIENT_ID_1"), aValue, bValue);
							// The check is made per side so that a side whose details are on the
							// SD card does not trigger the child row.
							if ((!left_MQTTBasicSettings.SaveLocationOfBrokerDetails && left_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue)
								|| (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails && right_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue))
							{
								// Both children read the same ClientID field, and only the label
								// differs. The fill step checks just the SD-card flag, not the
								// type. Example: left FixedValue and right DataRegister, both kept
								// in the program. Both children appear, and each shows left
								// ClientID against right ClientID.
								aValue = bValue = string.Empty;

								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.ClientID;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.ClientID;
								}
								clientID.AddChildNode(new CompareResultRow(LoadString("MQTT_FIXED_VALUE_1"), aValue, bValue));
							}
							if ((!left_MQTTBasicSettings.SaveLocationOfBrokerDetails && left_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
								|| (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails && right_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister))
							{
								aValue = bValue = string.Empty;

								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.ClientID;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.ClientID;
								}
								clientID.AddChildNode(new CompareResultRow(LoadString("MQTT_DATA_REGISTER_1"), aValue, bValue));
							}
							// clientID is attached only after its children are added, so the tree
							// shows the type row with its fixed-value or data-register child
							// beneath it. Authentication follows as the next sibling.
							settingLocations.AddChildNode(clientID);

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.AuthenticationIsRequired ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
							}

							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.AuthenticationIsRequired ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
							}

							ICompareResultRow authentication = new CompareResultRow(LoadString("MQTT_AUTHENTICATION_0"), aValue, bValue);
							// Account and password children appear when either side requires
							// authentication. A side that does not require it shows empty text.
							if (left_MQTTBasicSettings.AuthenticationIsRequired
								|| right_MQTTBasicSettings.AuthenticationIsRequired)
							{
								// The children are added when either side requires authentication,
								// even if that side keeps its details on the SD card. In that case
								// the SD-card check leaves that side's cells empty, and both cells
								// may end up empty.
								aValue = bValue = string.Empty;
								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.AuthenticationIsRequired ? left_MQTTBasicSettings.AccountName : string.Empty;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.AuthenticationIsRequired ? right_MQTTBasicSettings.AccountName : string.Empty;
								}
								authentication.AddChildNode(new CompareResultRow(LoadString("MQTT_ACCOUNT_NAME_1"), aValue, bValue));

								aValue = bValue = string.Empty;
								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									// The password is never shown; it appears as one asterisk per
									// character. More than 100 characters shows as 100 asterisks
									// plus "...", so a 150-character password displays as 103
									// characters and a 100-character one as exactly 100 asterisks.
									aValue =
										left_MQTTBasicSettings.AuthenticationIsRequired
										? left_MQTTBasicSettings.Password.Length > 100 ? new string('*', 100) + "..." : new string('*', left_MQTTBasicSettings.Password.Length) : string.Empty;
								}
								// The right password is masked the same way as the left. Two
								// passwords of equal length therefore look identical, so this row
								// can only show a difference in length, or in whether
								// authentication is required.
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue =
										right_MQTTBasicSettings.AuthenticationIsRequired
										? right_MQTTBasicSettings.Password.Length > 100 ? new string('*', 100) + "..." : new string('*', right_MQTTBasicSettings.Password.Length) : string.Empty;
								}
								authentication.AddChildNode(new CompareResultRow(LoadString("MQTT_PASSWORD_1"), aValue, bValue));
							}
							settingLocations.AddChildNode(authentication);

							// Secure connection uses the same layout as authentication: a toggle
							// row that shows enabled or disabled per side, with certificate and
							// key children attached beneath it.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.UseSecureConnection ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
							}

							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.UseSecureConnection ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
							}

							ICompareResultRow useSecureConnection = new CompareResultRow(LoadString("MQTT_USE_SECURE_CONNECTION_0"), aValue, bValue);
							// Certificate and key rows appear as children only when either side
							// uses a secure connection. Each shows only whether the item was
							// imported.
							if (left_MQTTBasicSettings.UseSecureConnection
								|| right_MQTTBasicSettings.UseSecureConnection)
							{
								// Each certificate cell is decided by three checks in order. The
								// SD-card flag blanks it first. Then UseSecureConnection being off
								// gives empty text. Only after that does Imported choose between
								// the imported and not-imported labels.
								aValue = bValue = string.Empty;
								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.RootCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.RootCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
								}
								useSecureConnection.AddChildNode(new CompareResultRow(LoadString("MQTT_ROOT_CERTIFICATE_1"), aValue, bValue));



								aValue = bValue = string.Empty;
								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.ClientCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.ClientCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
								}
								useSecureConnection.AddChildNode(new CompareResultRow(LoadString("MQTT_CLIENT_CERTIFICATE_1"), aValue, bValue));


								aValue = bValue = string.Empty;
								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.ClientPrivateKey.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.ClientPrivateKey.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
								}
								useSecureConnection.AddChildNode(new CompareResultRow(LoadString("MQTT_CLIENT_PRIVATE_KEY_1"), aValue, bValue));
							}

							// useSecureConnection is attached last. Within this case the order
							// under settingLocations is host, port, keep-alive, client ID,
							// authentication, secure connection.
							settingLocations.AddChildNode(useSecureConnection);
							break;
						}

						// This broker type has no authentication or secure-connection toggle rows.
						// The certificate rows are listed directly and stay empty on a side where
						// UseSecureConnection is off.
						case MQTTBasicSettings.BrokerTypes.AzureIoTHub:
						{
							// The endpoint row always uses Hostname, whatever Format holds. It
							// carries the endpoint label instead of the host-name label the other
							// cases use.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.Hostname;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.Hostname;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_ENDPOINT_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.PortNumber.ToString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.PortNumber.ToString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_PORT_NUMBER_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.KeepAlive.ToString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.KeepAlive.ToString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_KEEP_ALIVE_1"), aValue, bValue));

							// The client-ID type row and its fixed-value and data-register
							// children are built exactly as in the GenericMQTT case, including the
							// per-side SD-card checks on the children.
							switch (left_MQTTBasicSettings.ClientIDType)
							{
								case MQTTBasicSettings.ClientIDTypes.MacAddress:
									aValue = xmlResourceManager.GetMLString("MQTT_MAC_ADDRESS_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.FixedValue:
									aValue = xmlResourceManager.GetMLString("MQTT_FIXED_VALUE_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.DataRegister:
									aValue = xmlResourceManager.GetMLString("MQTT_DATA_REGISTER_1");
									break;

							}

							switch (right_MQTTBasicSettings.ClientIDType)
							{
								case MQTTBasicSettings.ClientIDTypes.MacAddress:
									bValue = xmlResourceManager.GetMLString("MQTT_MAC_ADDRESS_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.FixedValue:
									bValue = xmlResourceManager.GetMLString("MQTT_FIXED_VALUE_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.DataRegister:
									bValue = xmlResourceManager.GetMLString("MQTT_DATA_REGISTER_1");
									break;
							}

							CompareResultRow clientID = new CompareResultRow(LoadString("MQTT_CLIENT_ID_1"), aValue, bValue);
							if ((!left_MQTTBasicSettings.SaveLocationOfBrokerDetails && left_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue)
								|| (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails && right_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue))
							{
								aValue = bValue = string.Empty;

								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.ClientID;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.ClientID;
								}
								clientID.AddChildNode(new CompareResultRow(LoadString("MQTT_FIXED_VALUE_1"), aValue, bValue));
							}
							if ((!left_MQTTBasicSettings.SaveLocationOfBrokerDetails && left_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
								|| (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails && right_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister))
							{
								aValue = bValue = string.Empty;

								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.ClientID;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.ClientID;
								}
								clientID.AddChildNode(new CompareResultRow(LoadString("MQTT_DATA_REGISTER_1"), aValue, bValue));
							}
							settingLocations.AddChildNode(clientID);

							// The root certificate comes first, then the client certificate, then
							// the client private key. This matches the child order GenericMQTT
							// uses under its secure-connection row, but here the rows sit flat
							// under settingLocations.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.RootCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.RootCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_ROOT_CERTIFICATE_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.ClientCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.ClientCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_CLIENT_CERTIFICATE_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.ClientPrivateKey.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.ClientPrivateKey.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_CLIENT_PRIVATE_KEY_1"), aValue, bValue));
							break;
						}

						// The connection string and the host, port and device ID are all listed,
						// so a difference shows both in the full string and in the field it
						// affects.
						case MQTTBasicSettings.BrokerTypes.AzureIoTHubConnectionString:
						{
							// GetConnectionString is called only for a side that keeps its details
							// in the program. Its result goes into the cell as returned, with no
							// masking or shortening.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.GetConnectionString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.GetConnectionString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_CONNECTION_STRING_1"), aValue, bValue));

							// The host name here is the stored Hostname field, read separately
							// from the connection-string text above. A host change can therefore
							// show on two rows.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.Hostname;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.Hostname;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_HOST_NAME_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.PortNumber.ToString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.PortNumber.ToString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_PORT_NUMBER_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.KeepAlive.ToString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.KeepAlive.ToString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_KEEP_ALIVE_1"), aValue, bValue));

							// For this broker type the device ID is ClientID shown as a plain
							// value, with no client-ID type row.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.ClientID;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.ClientID;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_DEVICE_ID_1"), aValue, bValue));

							// Only the root certificate is listed for this broker type. No
							// client-certificate or private-key row is added, whatever
							// UseSecureConnection holds.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.RootCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.RootCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_ROOT_CERTIFICATE_1"), aValue, bValue));
							break;
						}

						// The account name appears only for a side that requires authentication,
						// and no password row is listed for this type.
						case MQTTBasicSettings.BrokerTypes.AWSIoTCore:
						{
							// Host, port, keep-alive and device ID come first and are read the
							// same way as in the connection-string case. Each cell is blanked for
							// a side on the SD card.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.Hostname;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.Hostname;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_HOST_NAME_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.PortNumber.ToString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.PortNumber.ToString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_PORT_NUMBER_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.KeepAlive.ToString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.KeepAlive.ToString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_KEEP_ALIVE_1"), aValue, bValue));

							// The device ID is the plain ClientID, with no client-ID type row and
							// no fixed-value or data-register children.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.ClientID;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.ClientID;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_DEVICE_ID_1"), aValue, bValue));

							// The account row is a direct child of settingLocations and is added
							// unconditionally. It exists even when neither side requires
							// authentication, and then shows empty text on both sides.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.AuthenticationIsRequired ? left_MQTTBasicSettings.AccountName : string.Empty;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.AuthenticationIsRequired ? right_MQTTBasicSettings.AccountName : string.Empty;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_ACCOUNT_NAME_1"), aValue, bValue));


							// All three certificate rows are listed flat, as in the AzureIoTHub
							// case. Each is blank on a side whose UseSecureConnection is off or
							// whose details are on the SD card.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.RootCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.RootCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_ROOT_CERTIFICATE_1"), aValue, bValue));


							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.ClientCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.ClientCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_CLIENT_CERTIFICATE_1"), aValue, bValue));


							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.ClientPrivateKey.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.ClientPrivateKey.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_CLIENT_PRIVATE_KEY_1"), aValue, bValue));
							break;
						}

						// DPS adds its own service endpoint, ID scope, symmetric key and port
						// after the device ID. The port under DPSSetting is a separate value from
						// PortNumber, which this case does not list.
						case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
						{
							// Hostname and KeepAlive come straight from the basic settings, as in
							// the other Azure cases. The fields specific to this type are read
							// later from DPSSetting.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.Hostname;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.Hostname;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_HOST_NAME_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.KeepAlive.ToString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.KeepAlive.ToString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_KEEP_ALIVE_1"), aValue, bValue));

							// The type switch and its children are the same as the client-ID rows
							// of GenericMQTT, but the parent row built from them carries the
							// device-ID label.
							switch (left_MQTTBasicSettings.ClientIDType)
							{
								case MQTTBasicSettings.ClientIDTypes.MacAddress:
									aValue = xmlResourceManager.GetMLString("MQTT_MAC_ADDRESS_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.FixedValue:
									aValue = xmlResourceManager.GetMLString("MQTT_FIXED_VALUE_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.DataRegister:
									aValue = xmlResourceManager.GetMLString("MQTT_DATA_REGISTER_1");
									break;

							}

							switch (right_MQTTBasicSettings.ClientIDType)
							{
								case MQTTBasicSettings.ClientIDTypes.MacAddress:
									bValue = xmlResourceManager.GetMLString("MQTT_MAC_ADDRESS_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.FixedValue:
									bValue = xmlResourceManager.GetMLString("MQTT_FIXED_VALUE_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.DataRegister:
									bValue = xmlResourceManager.GetMLString("MQTT_DATA_REGISTER_1");
									break;
							}

							CompareResultRow deviceID = new CompareResultRow(LoadString("MQTT_DEVICE_ID_1"), aValue, bValue);
							if ((!left_MQTTBasicSettings.SaveLocationOfBrokerDetails && left_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue)
								|| (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails && right_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue))
							{
								aValue = bValue = string.Empty;

								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.ClientID;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.ClientID;
								}
								deviceID.AddChildNode(new CompareResultRow(LoadString("MQTT_FIXED_VALUE_1"), aValue, bValue));
							}
							if ((!left_MQTTBasicSettings.SaveLocationOfBrokerDetails && left_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
								|| (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails && right_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister))
							{
								aValue = bValue = string.Empty;

								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.ClientID;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.ClientID;
								}
								deviceID.AddChildNode(new CompareResultRow(LoadString("MQTT_DATA_REGISTER_1"), aValue, bValue));
							}
							// deviceID is added before the DPS block. The order under
							// settingLocations is therefore host, keep-alive, device ID, service
							// endpoint, ID scope, symmetric key, DPS port, root certificate.
							settingLocations.AddChildNode(deviceID);

							#region DPS Setting
							// DPSSetting is read only for a side whose details are kept in the
							// program. A side on the SD card never touches DPSSetting, and its
							// four DPS rows show empty text.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.DPSSetting.Hostname;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.DPSSetting.Hostname;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_SERVICE_ENDPOINT_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.DPSSetting.IDScope;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.DPSSetting.IDScope;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_ID_SCOPE_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								// Unlike the password, the symmetric key is shown as stored,
								// without masking.
								aValue = left_MQTTBasicSettings.DPSSetting.EnrollmentGroupSymmetricKey;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.DPSSetting.EnrollmentGroupSymmetricKey;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_SYMMETRIC_KEY_1"), aValue, bValue));

							// DPSSetting.PortNumber goes under the same port label used by the
							// other cases, converted to text with ToString.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.DPSSetting.PortNumber.ToString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.DPSSetting.PortNumber.ToString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_PORT_NUMBER_1"), aValue, bValue));
							#endregion

							// Only the root certificate is listed for this type, after the DPS
							// fields and directly under settingLocations.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.RootCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.RootCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_ROOT_CERTIFICATE_1"), aValue, bValue));
							break;
						}

						// Sparkplug B lists the Regular broker fields plus primary host, group ID
						// and edge node ID. The group ID and edge node ID follow the same
						// type-plus-value pattern as the client ID.
						case MQTTBasicSettings.BrokerTypes.SparkplugB:
						{
							// The endpoint uses the same Format choice between Hostname and
							// IPAddress as GenericMQTT, under the host-name label.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.Format == MQTTBasicSettings.EndpointFormat.Hostname ? left_MQTTBasicSettings.Hostname : left_MQTTBasicSettings.IPAddress;
							}

							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.Format == MQTTBasicSettings.EndpointFormat.Hostname ? right_MQTTBasicSettings.Hostname : right_MQTTBasicSettings.IPAddress;
							}

							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_HOST_NAME_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.PortNumber.ToString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.PortNumber.ToString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_PORT_NUMBER_1"), aValue, bValue));

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.KeepAlive.ToString();
							}
							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.KeepAlive.ToString();
							}
							settingLocations.AddChildNode(new CompareResultRow(LoadString("MQTT_KEEP_ALIVE_1"), aValue, bValue));

							switch (left_MQTTBasicSettings.ClientIDType)
							{
								case MQTTBasicSettings.ClientIDTypes.MacAddress:
									aValue = xmlResourceManager.GetMLString("MQTT_MAC_ADDRESS_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.FixedValue:
									aValue = xmlResourceManager.GetMLString("MQTT_FIXED_VALUE_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.DataRegister:
									aValue = xmlResourceManager.GetMLString("MQTT_DATA_REGISTER_1");
									break;

							}

							switch (right_MQTTBasicSettings.ClientIDType)
							{
								case MQTTBasicSettings.ClientIDTypes.MacAddress:
									bValue = xmlResourceManager.GetMLString("MQTT_MAC_ADDRESS_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.FixedValue:
									bValue = xmlResourceManager.GetMLString("MQTT_FIXED_VALUE_1");
									break;
								case MQTTBasicSettings.ClientIDTypes.DataRegister:
									bValue = xmlResourceManager.GetMLString("MQTT_DATA_REGISTER_1");
									break;
							}

							CompareResultRow clientID = new CompareResultRow(LoadString("MQTT_CLIENT_ID_1"), aValue, bValue);
							if ((!left_MQTTBasicSettings.SaveLocationOfBrokerDetails && left_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue)
								|| (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails && right_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.FixedValue))
							{
								aValue = bValue = string.Empty;

								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.ClientID;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.ClientID;
								}
								clientID.AddChildNode(new CompareResultRow(LoadString("MQTT_FIXED_VALUE_1"), aValue, bValue));
							}
							if ((!left_MQTTBasicSettings.SaveLocationOfBrokerDetails && left_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
								|| (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails && right_MQTTBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister))
							{
								aValue = bValue = string.Empty;

								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.ClientID;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.ClientID;
								}
								clientID.AddChildNode(new CompareResultRow(LoadString("MQTT_DATA_REGISTER_1"), aValue, bValue));
							}
							settingLocations.AddChildNode(clientID);

							// Authentication and secure connection are built exactly as in
							// GenericMQTT, with the same child conditions, per-side SD-card
							// blanking and password masking.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.AuthenticationIsRequired ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
							}

							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.AuthenticationIsRequired ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
							}

							ICompareResultRow authentication = new CompareResultRow(LoadString("MQTT_AUTHENTICATION_0"), aValue, bValue);
							if (left_MQTTBasicSettings.AuthenticationIsRequired
								|| right_MQTTBasicSettings.AuthenticationIsRequired)
							{
								aValue = bValue = string.Empty;
								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.AuthenticationIsRequired ? left_MQTTBasicSettings.AccountName : string.Empty;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.AuthenticationIsRequired ? right_MQTTBasicSettings.AccountName : string.Empty;
								}
								authentication.AddChildNode(new CompareResultRow(LoadString("MQTT_ACCOUNT_NAME_1"), aValue, bValue));

								aValue = bValue = string.Empty;
								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue =
										left_MQTTBasicSettings.AuthenticationIsRequired
										? left_MQTTBasicSettings.Password.Length > 100 ? new string('*', 100) + "..." : new string('*', left_MQTTBasicSettings.Password.Length) : string.Empty;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue =
										right_MQTTBasicSettings.AuthenticationIsRequired
										? right_MQTTBasicSettings.Password.Length > 100 ? new string('*', 100) + "..." : new string('*', right_MQTTBasicSettings.Password.Length) : string.Empty;
								}
								authentication.AddChildNode(new CompareResultRow(LoadString("MQTT_PASSWORD_1"), aValue, bValue));
							}
							settingLocations.AddChildNode(authentication);

							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.UseSecureConnection ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
							}

							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.UseSecureConnection ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
							}

							ICompareResultRow useSecureConnection = new CompareResultRow(LoadString("MQTT_USE_SECURE_CONNECTION_0"), aValue, bValue);
							if (left_MQTTBasicSettings.UseSecureConnection
								|| right_MQTTBasicSettings.UseSecureConnection)
							{
								aValue = bValue = string.Empty;
								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.RootCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.RootCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
								}
								useSecureConnection.AddChildNode(new CompareResultRow(LoadString("MQTT_ROOT_CERTIFICATE_1"), aValue, bValue));



								aValue = bValue = string.Empty;
								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.ClientCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.ClientCertificate.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
								}
								useSecureConnection.AddChildNode(new CompareResultRow(LoadString("MQTT_CLIENT_CERTIFICATE_1"), aValue, bValue));


								aValue = bValue = string.Empty;
								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.UseSecureConnection ? (left_MQTTBasicSettings.ClientPrivateKey.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.UseSecureConnection ? (right_MQTTBasicSettings.ClientPrivateKey.Imported ? LoadString("MQTT_IMPORTED_0") : LoadString("MQTT_NOT_IMPORTED_0")) : string.Empty;
								}
								useSecureConnection.AddChildNode(new CompareResultRow(LoadString("MQTT_CLIENT_PRIVATE_KEY_1"), aValue, bValue));
							}

							settingLocations.AddChildNode(useSecureConnection);

							// The primary-host toggle exists only in this case. It reads
							// SetPrimaryHost and is blanked for a side on the SD card, like the
							// other toggles.
							aValue = bValue = string.Empty;
							if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								aValue = left_MQTTBasicSettings.SetPrimaryHost ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
							}

							if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
							{
								bValue = right_MQTTBasicSettings.SetPrimaryHost ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
							}

							ICompareResultRow setPrimaryHost = new CompareResultRow(LoadString("MQTT_SPARKPLUGB_PRIMARY_HOST_0"), aValue, bValue);
							if (left_MQTTBasicSettings.SetPrimaryHost
								|| right_MQTTBasicSettings.SetPrimaryHost)
							{
								// The child appears when either side has SetPrimaryHost set. A
								// side with it off, or with details on the SD card, shows empty
								// text, so only a side that sets it shows its PrimaryHost.
								aValue = bValue = string.Empty;
								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.SetPrimaryHost ? left_MQTTBasicSettings.PrimaryHost : string.Empty;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.SetPrimaryHost ? right_MQTTBasicSettings.PrimaryHost : string.Empty;
								}
								setPrimaryHost.AddChildNode(new CompareResultRow(LoadString("MQTT_SPARKPLUGB_PRIMARY_HOST_1"), aValue, bValue));
							}

							settingLocations.AddChildNode(setPrimaryHost);

							// If GroupType matches no case, aValue and bValue keep the client-ID
							// text from above. The same holds for the edge node switch.
							CompareResultRow groupID;

							switch (left_MQTTBasicSettings.GroupType)
							{
								case MQTTBasicSettings.GroupTypes.FixedValue:
									aValue = xmlResourceManager.GetMLString("MQTT_FIXED_VALUE_1");
									break;
								case MQTTBasicSettings.GroupTypes.DataRegister:
									aValue = xmlResourceManager.GetMLString("MQTT_DATA_REGISTER_1");
									break;

							}

							switch (right_MQTTBasicSettings.GroupType)
							{
								case MQTTBasicSettings.GroupTypes.FixedValue:
									bValue = xmlResourceManager.GetMLString("MQTT_FIXED_VALUE_1");
									break;
								case MQTTBasicSettings.GroupTypes.DataRegister:
									bValue = xmlResourceManager.GetMLString("MQTT_DATA_REGISTER_1");
									break;
							}

							groupID = new CompareResultRow(LoadString("MQTT_SPARKPLUGB_GROUP_ID_1"), aValue, bValue);
							// The group-ID children read GroupID with the same per-side checks as
							// the client-ID children. GroupTypes is matched only on FixedValue and
							// DataRegister, so those are the only two possible children.
							if ((!left_MQTTBasicSettings.SaveLocationOfBrokerDetails && left_MQTTBasicSettings.GroupType == MQTTBasicSettings.GroupTypes.FixedValue)
								|| (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails && right_MQTTBasicSettings.GroupType == MQTTBasicSettings.GroupTypes.FixedValue))
							{
								aValue = bValue = string.Empty;

								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.GroupID;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.GroupID;
								}
								groupID.AddChildNode(new CompareResultRow(LoadString("MQTT_FIXED_VALUE_1"), aValue, bValue));
							}
							if ((!left_MQTTBasicSettings.SaveLocationOfBrokerDetails && left_MQTTBasicSettings.GroupType == MQTTBasicSettings.GroupTypes.DataRegister)
								|| (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails && right_MQTTBasicSettings.GroupType == MQTTBasicSettings.GroupTypes.DataRegister))
							{
								aValue = bValue = string.Empty;

								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.GroupID;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.GroupID;
								}
								groupID.AddChildNode(new CompareResultRow(LoadString("MQTT_DATA_REGISTER_1"), aValue, bValue));
							}
							settingLocations.AddChildNode(groupID);


							// The edge-node type switch also handles MacAddress for the type
							// label. Only FixedValue and DataRegister, though, get a child row
							// holding EdgeNodeID.
							switch (left_MQTTBasicSettings.EdgeNodeType)
							{
								case MQTTBasicSettings.EdgeNodeTypes.MacAddress:
									aValue = xmlResourceManager.GetMLString("MQTT_MAC_ADDRESS_1");
									break;
								case MQTTBasicSettings.EdgeNodeTypes.FixedValue:
									aValue = xmlResourceManager.GetMLString("MQTT_FIXED_VALUE_1");
									break;
								case MQTTBasicSettings.EdgeNodeTypes.DataRegister:
									aValue = xmlResourceManager.GetMLString("MQTT_DATA_REGISTER_1");
									break;

							}

							switch (right_MQTTBasicSettings.EdgeNodeType)
							{
								case MQTTBasicSettings.EdgeNodeTypes.MacAddress:
									bValue = xmlResourceManager.GetMLString("MQTT_MAC_ADDRESS_1");
									break;
								case MQTTBasicSettings.EdgeNodeTypes.FixedValue:
									bValue = xmlResourceManager.GetMLString("MQTT_FIXED_VALUE_1");
									break;
								case MQTTBasicSettings.EdgeNodeTypes.DataRegister:
									bValue = xmlResourceManager.GetMLString("MQTT_DATA_REGISTER_1");
									break;
							}

							CompareResultRow edgeNodeID = new CompareResultRow(LoadString("MQTT_SPARKPLUGB_EDGE_NODE_ID_1"), aValue, bValue);
							if ((!left_MQTTBasicSettings.SaveLocationOfBrokerDetails && left_MQTTBasicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.FixedValue)
								|| (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails && right_MQTTBasicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.FixedValue))
							{
								aValue = bValue = string.Empty;

								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.EdgeNodeID;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.EdgeNodeID;
								}
								edgeNodeID.AddChildNode(new CompareResultRow(LoadString("MQTT_FIXED_VALUE_1"), aValue, bValue));
							}
							if ((!left_MQTTBasicSettings.SaveLocationOfBrokerDetails && left_MQTTBasicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.DataRegister)
								|| (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails && right_MQTTBasicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.DataRegister))
							{
								aValue = bValue = string.Empty;

								if (!left_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									aValue = left_MQTTBasicSettings.EdgeNodeID;
								}
								if (!right_MQTTBasicSettings.SaveLocationOfBrokerDetails)
								{
									bValue = right_MQTTBasicSettings.EdgeNodeID;
								}
								edgeNodeID.AddChildNode(new CompareResultRow(LoadString("MQTT_DATA_REGISTER_1"), aValue, bValue));
							}
							// edgeNodeID is the last row of this case. For Sparkplug B,
							// settingLocations ends after primary host, group ID and edge node ID.
							settingLocations.AddChildNode(edgeNodeID);

							break;
						}
						// Any BrokerType not matched above ends up here. By then the cloud-service
						// and connection-method rows are already on compareResultRow, but
						// mqttKeeps and the publish, subscribe and device-tag sections are never
						// added.
						default:
						{
							throw new Exception("Invalid Broker Type.");
						}
					}
				}
			}

			// These rows are added whether or not the switch ran. Connection control and status
			// are compared as stored strings, without regard to the SD-card setting.
			mqttKeeps.AddChildNode(settingLocations);
			mqttKeeps.AddChildNode(new CompareResultRow(LoadString("MQTT_CONNECTION_CONTROL_1"), left_MQTTBasicSettings.ConnectionControl, right_MQTTBasicSettings.ConnectionControl));
			mqttKeeps.AddChildNode(new CompareResultRow(LoadString("MQTT_CONNECTION_STATUS_1"), left_MQTTBasicSettings.ConnectionStatus, right_MQTTBasicSettings.ConnectionStatus));
			// mqttKeeps is attached to compareResultRow only here, after all its children. The
			// basic-settings group therefore follows the cloud-service and connection-method rows
			// in the tree.
			compareResultRow.AddChildNode(mqttKeeps);

			#region Publish
			// Both publish lists are read in full, whatever broker type or SD-card setting each
			// side has. Only the topic text depends on the broker type.
			MQTTPublishList leftPublishItems = leftMQTTTable.PublishList;
			MQTTPublishList rightPublishItems = rightMQTTTable.PublishList;

			// This is the header for the publish section. Each publish item becomes a numbered
			// child, and the republish row, when it is added, follows the last numbered item.
			ICompareResultRow mqttPublish = new CompareResultRow(LoadString("MQTT_PUBLISH_0"), string.Empty, string.Empty);

			// The rows are paired by index, and the loop runs to the longer list so that extra
			// entries on either side show against empty text. Example: with 3 left items and 5
			// right items, rows #4 and #5 have an empty left side.
			int maxCount = leftPublishItems.PublishItems.Count > rightPublishItems.PublishItems.Count
							? leftPublishItems.PublishItems.Count : rightPublishItems.PublishItems.Count;

			// When both lists are empty, maxCount is 0, so no numbered rows are added and the
			// publish header holds at most the republish row.
			for (int rowIdx = 0; rowIdx < maxCount; rowIdx++)
			{
				// These six strings are assigned on both branches below, either from the left item
				// or all set to empty. C# requires that before they are read at the row builders.
				string leftTopic;
				string leftOperationMode;
				string leftPublishControl;
				string leftPublishStatus;
				string leftQos;
				string leftRetain;

				// Payload data is read only for a side that has an item at rowIdx. A side
				// without one has no payload data, and its payload rows show empty text.
				MQTTPayloadData leftMQTTPayloadData = rowIdx < leftPublishItems.PublishItems.Count ? leftPublishItems.PublishItems[rowIdx].PayloadData : null;
				MQTTPayloadData rightMQTTPayloadData = rowIdx < rightPublishItems.PublishItems.Count ? rightPublishItems.PublishItems[rowIdx].PayloadData : null;

				// The label is one-based: rowIdx 0 gives "#1". It numbers the pairing position,
				// not any stored identifier.
				ICompareResultRow mqttPublishLine = new CompareResultRow(String.Format("#{0}", rowIdx + 1), string.Empty, string.Empty);

				if (rowIdx < leftPublishItems.PublishItems.Count)
				{
					// The topic is built for the same side's own broker type, so the same topic
					// data can render differently on each side.
					leftTopic = leftPublishItems.PublishItems[rowIdx].TopicData.GetTopic(left_MQTTBasicSettings.BrokerType);

					// Any OperationMode other than TriggerExecution takes the fixed-period branch
					// and includes Interval in the text.
					if (leftPublishItems.PublishItems[rowIdx].OperationMode == MQTTPublishItem.PublishOperationMode.TriggerExecution)
					{
						leftOperationMode = XMLResourceManager.Default.GetMLString("MQTT_TRIGGER_EXECUTION_0");
					}
					else
					{
						// Fixed-period mode is shown as label, interval and seconds unit in one
						// string. Example: an interval of 10 gives "<fixed period>, 10 <sec>".
						leftOperationMode = XMLResourceManager.Default.GetMLString("MQTT_OPERATION_MODE_FIXED_PERIOD_0")
								+ ", " + leftPublishItems.PublishItems[rowIdx].Interval.ToString() + " "
								+ XMLResourceManager.Default.GetMLString("MQTT_SEC_0");
					}

					// Control, status and QoS are shown through ToString, so their cells hold
					// whatever text those types produce. The comparison is on that text.
					leftPublishControl = leftPublishItems.PublishItems[rowIdx].PublishControl.ToString();
					leftPublishStatus = leftPublishItems.PublishItems[rowIdx].PublishStatus.ToString();
					leftQos = leftPublishItems.PublishItems[rowIdx].QoS.ToString();
					// Retain uses the shared IDS_ENABLED and IDS_DISABLED labels, like the toggles
					// in the basic settings.
					leftRetain = leftPublishItems.PublishItems[rowIdx].Retain ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");


				}
				else
				{
					// A chained assignment sets all six left values to empty in one statement when
					// the left list has no item at rowIdx.
					leftRetain = leftQos = leftPublishStatus = leftPublishControl = leftOperationMode = leftTopic = string.Empty;
				}

				string rightTopic;
				string rightOperationMode;
				string rightPublishControl;
				string rightPublishStatus;
				string rightQos;
				string rightRetain;

				if (rowIdx < rightPublishItems.PublishItems.Count)
				{
					// The right topic is built for the right side's own BrokerType, matching how
					// the left topic is built.
					rightTopic = rightPublishItems.PublishItems[rowIdx].TopicData.GetTopic(right_MQTTBasicSettings.BrokerType);

					if (rightPublishItems.PublishItems[rowIdx].OperationMode == MQTTPublishItem.PublishOperationMode.TriggerExecution)
					{
						rightOperationMode = XMLResourceManager.Default.GetMLString("MQTT_TRIGGER_EXECUTION_0");
					}
					else
					{
						rightOperationMode = XMLResourceManager.Default.GetMLString("MQTT_OPERATION_MODE_FIXED_PERIOD_0")
								+ ", " + rightPublishItems.PublishItems[rowIdx].Interval.ToString() + " "
								+ XMLResourceManager.Default.GetMLString("MQTT_SEC_0");
					}

					rightPublishControl = rightPublishItems.PublishItems[rowIdx].PublishControl.ToString();
					rightPublishStatus = rightPublishItems.PublishItems[rowIdx].PublishStatus.ToString();
					rightQos = rightPublishItems.PublishItems[rowIdx].QoS.ToString();
					rightRetain = rightPublishItems.PublishItems[rowIdx].Retain ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");

				}
				else
				{
					rightRetain = rightQos = rightPublishStatus = rightPublishControl = rightOperationMode = rightTopic = string.Empty;
				}

				// Topic is the first child of each numbered publish row. Payload, operation mode,
				// publish control, publish status, QoS and retain follow in that order.
				mqttPublishLine.AddChildNode(new CompareResultRow(LoadString("MQTT_TOPIC_0"), leftTopic, rightTopic));


				// Payload items are paired by index in the same way as publish rows, and the
				// nested rows are named "ID n" from 1.
				ICompareResultRow mqttPayload = new CompareResultRow(XMLResourceManager.Default.GetMLString("MQTT_PAYLOAD_0"), string.Empty, string.Empty);
				// A null payload object counts as zero items. Example: left has an item with 2
				// payload items, right has no item at this index. maxCountPayload is then 2, and
				// both ID rows show empty right cells.
				int leftPayloadCount = leftMQTTPayloadData != null ? leftMQTTPayloadData.PayloadItems.Count : 0;
				int rightPayloadCount = rightMQTTPayloadData != null ? rightMQTTPayloadData.PayloadItems.Count : 0;
				int maxCountPayload = leftPayloadCount > rightPayloadCount
															? leftPayloadCount : rightPayloadCount;
				// One timestamp is taken per publish row and passed to both sides. Any
				// time-dependent payload text is then rendered from the same moment on left and
				// right.
				DateTime systemDateTime = new DateTime(DateTime.Now.Ticks);
				for (int payloadIdx = 0; payloadIdx < maxCountPayload; payloadIdx++)
				{
					string leftPayloadId;
					string leftPayloadName;
					string leftPayloadFormat;
					string leftPayloadDataType;
					string leftPayload;

					if (payloadIdx < leftPayloadCount)
					{
						// Identifier becomes the cell text of the ID row itself. Name, format,
						// data type and data become that row's children.
						leftPayloadId = leftMQTTPayloadData.PayloadItems[payloadIdx].Identifier.ToString();
						leftPayloadName = leftMQTTPayloadData.PayloadItems[payloadIdx].Name;
						// PrintCommonManager.PayloadFromat and PayloadDataType convert each side's
						// stored Format and DataType the same way, so matching values give
						// matching text.
						leftPayloadFormat = PrintCommonManager.PayloadFromat(leftMQTTPayloadData.PayloadItems[payloadIdx].Format);
						leftPayloadDataType = PayloadDataType(leftMQTTPayloadData.PayloadItems[payloadIdx].DataType);
						// The publish payload uses this object's TimeZone for both sides. The
						// subscribe section instead reads each program's own time zone.
						leftPayload = PayloadData(leftMQTTPayloadData.PayloadItems[payloadIdx].DataType, leftMQTTPayloadData.PayloadItems[payloadIdx].FixedValueOrDevice, systemDateTime, TimeZone);
					}
					else
					{
						leftPayload = leftPayloadDataType = leftPayloadFormat = leftPayloadName = leftPayloadId = string.Empty;
					}

					string rightPayloadId;
					string rightPayloadName;
					string rightPayloadFormat;
					string rightPayloadDataType;
					string rightPayload;
					if (payloadIdx < rightPayloadCount)
					{
						rightPayloadId = rightMQTTPayloadData.PayloadItems[payloadIdx].Identifier.ToString();
						rightPayloadName = rightMQTTPayloadData.PayloadItems[payloadIdx].Name;
						rightPayloadFormat = PrintCommonManager.PayloadFromat(rightMQTTPayloadData.PayloadItems[payloadIdx].Format);
						rightPayloadDataType = PayloadDataType(rightMQTTPayloadData.PayloadItems[payloadIdx].DataType);
						rightPayload = PayloadData(rightMQTTPayloadData.PayloadItems[payloadIdx].DataType, rightMQTTPayloadData.PayloadItems[payloadIdx].FixedValueOrDevice, systemDateTime, TimeZone);
					}
					else
					{
						rightPayload = rightPayloadDataType = rightPayloadFormat = rightPayloadName = rightPayloadId = string.Empty;
					}

					// MQTT_ID_1 is used as a format string filled with the one-based pairing
					// index. The third pair is labelled with 3 whatever the items' own Identifier
					// values are, and those identifiers are compared in the cells.
					ICompareResultRow leftPayloadResultRow = new CompareResultRow(String.Format(XMLResourceManager.Default.GetMLString("MQTT_ID_1"), payloadIdx + 1), leftPayloadId, rightPayloadId);
					leftPayloadResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_NAME_1"), leftPayloadName, rightPayloadName));
					leftPayloadResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_FORMAT_0"), leftPayloadFormat, rightPayloadFormat));
					leftPayloadResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_DATATYPE_1"), leftPayloadDataType, rightPayloadDataType));
					leftPayloadResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_DATA_1"), leftPayload, rightPayload));

					mqttPayload.AddChildNode(leftPayloadResultRow);
				}
				// The payload header is attached even when it has no children, so every numbered
				// publish row shows a payload node.
				mqttPublishLine.AddChildNode(mqttPayload);

				mqttPublishLine.AddChildNode(new CompareResultRow(LoadString("MQTT_OPERATION_MODE_1"), leftOperationMode, rightOperationMode));
				mqttPublishLine.AddChildNode(new CompareResultRow(LoadString("MQTT_PUBLISH_CONTROL_0"), leftPublishControl, rightPublishControl));
				mqttPublishLine.AddChildNode(new CompareResultRow(LoadString("MQTT_PUBLISH_STATUS_0"), leftPublishStatus, rightPublishStatus));
				mqttPublishLine.AddChildNode(new CompareResultRow(LoadString("MQTT_QOS_0"), leftQos, rightQos));
				mqttPublishLine.AddChildNode(new CompareResultRow(LoadString("MQTT_RETAIN_0"), leftRetain, rightRetain));

				mqttPublish.AddChildNode(mqttPublishLine);
			}

			// The republish row is always shown. Control, status and SD-capacity children appear
			// only when either side enables republishing, and a side with it disabled shows empty
			// text.
			aValue = leftPublishItems.RepublishEnable ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
			bValue = rightPublishItems.RepublishEnable ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
			ICompareResultRow mqttPublishRepublish = new CompareResultRow(LoadString("MQTT_REPUBLISH_0"), aValue, bValue);
			if (leftPublishItems.RepublishEnable
				|| rightPublishItems.RepublishEnable)
			{
				string leftRepublishControl = string.Empty;
				string leftRepublishStatus = string.Empty;
				string leftSDCapacity = string.Empty;

				string rightRepublishControl = string.Empty;
				string rightRepublishStatus = string.Empty;
				string rightSDCapacity = string.Empty;

				if (leftPublishItems.RepublishEnable)
				{
					leftRepublishControl = leftPublishItems.RepublishControl;
					leftRepublishStatus = leftPublishItems.RepublishStatus;
					// SDCapacityLimit is shown through ToString, while RepublishControl and
					// RepublishStatus are used as the stored strings.
					leftSDCapacity = leftPublishItems.SDCapacityLimit.ToString();
				}

				if (rightPublishItems.RepublishEnable)
				{
					rightRepublishControl = rightPublishItems.RepublishControl;
					rightRepublishStatus = rightPublishItems.RepublishStatus;
					rightSDCapacity = rightPublishItems.SDCapacityLimit.ToString();
				}

				mqttPublishRepublish.AddChildNode(new CompareResultRow(LoadString("MQTT_REPUBLISH_CONTROL_1"), leftRepublishControl, rightRepublishControl));
				mqttPublishRepublish.AddChildNode(new CompareResultRow(LoadString("MQTT_REPUBLISH_STATUS_1"), leftRepublishStatus, rightRepublishStatus));
				mqttPublishRepublish.AddChildNode(new CompareResultRow(LoadString("MQTT_REPUBLISH_SD_FREE_SIZE_1"), leftSDCapacity, rightSDCapacity));
				// The republish row is added under the publish node only when either side enables
				// it, so with both disabled it does not appear at all.
				mqttPublish.AddChildNode(mqttPublishRepublish);
			}

			// The publish node is always added to compareResultRow, even when both lists are empty
			// and republishing is disabled on both sides.
			compareResultRow.AddChildNode(mqttPublish);
			#endregion

			#region Subscribe
			// The subscribe block follows the same layout as publish but has no operation mode and
			// no republish settings. AutoON takes the place of retain.
			MQTTSubscribeList leftSubscribeItems = leftMQTTTable.SubscribeList;
			MQTTSubscribeList rightSubscribeItems = rightMQTTTable.SubscribeList;

			ICompareResultRow mqttSubscribe = new CompareResultRow(LoadString("MQTT_SUBSCRIBE_0"), string.Empty, string.Empty);

			// Subscribe items are paired by index up to the longer list, as with publish.
			maxCount = leftSubscribeItems.SubscribeItems.Count > rightSubscribeItems.SubscribeItems.Count ?
											leftSubscribeItems.SubscribeItems.Count : rightSubscribeItems.SubscribeItems.Count;

			for (int rowIdx = 0; rowIdx < maxCount; rowIdx++)
			{
				string leftTopic;
				string leftSubscribeControl;
				string leftSubscribeStatus;
				string leftQos;
				string leftAutoON;

				// Read only for a side that has an item at rowIdx, just as in the publish loop.
				MQTTPayloadData leftMQTTPayloadData = rowIdx < leftSubscribeItems.SubscribeItems.Count ? leftSubscribeItems.SubscribeItems[rowIdx].PayloadData : null;
				MQTTPayloadData rightMQTTPayloadData = rowIdx < rightSubscribeItems.SubscribeItems.Count ? rightSubscribeItems.SubscribeItems[rowIdx].PayloadData : null;

				// The label uses the same one-based numbering as the publish rows.
				ICompareResultRow mqttSubscribeLine = new CompareResultRow(String.Format("#{0}", rowIdx + 1), string.Empty, string.Empty);

				if (rowIdx < leftSubscribeItems.SubscribeItems.Count)
				{
					// The topic is built for the side's own broker type, as in the publish loop.
					leftTopic = leftSubscribeItems.SubscribeItems[rowIdx].TopicData.GetTopic(left_MQTTBasicSettings.BrokerType);
					leftSubscribeControl = leftSubscribeItems.SubscribeItems[rowIdx].SubscribeControl.ToString();
					leftSubscribeStatus = leftSubscribeItems.SubscribeItems[rowIdx].SubscribeStatus.ToString();
					leftQos = leftSubscribeItems.SubscribeItems[rowIdx].QoS.ToString();
					leftAutoON = leftSubscribeItems.SubscribeItems[rowIdx].AutoON ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
				}
				else
				{
					leftAutoON = leftQos = leftSubscribeStatus = leftSubscribeControl = leftTopic = string.Empty;
				}

				string rightTopic;
				string rightSubscribeControl;
				string rightSubscribeStatus;
				string rightQos;
				string rightAutoON;

				if (rowIdx < rightSubscribeItems.SubscribeItems.Count)
				{
					rightTopic = rightSubscribeItems.SubscribeItems[rowIdx].TopicData.GetTopic(right_MQTTBasicSettings.BrokerType);
					rightSubscribeControl = rightSubscribeItems.SubscribeItems[rowIdx].SubscribeControl.ToString();
					rightSubscribeStatus = rightSubscribeItems.SubscribeItems[rowIdx].SubscribeStatus.ToString();
					rightQos = rightSubscribeItems.SubscribeItems[rowIdx].QoS.ToString();
					rightAutoON = rightSubscribeItems.SubscribeItems[rowIdx].AutoON ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
				}
				else
				{
					rightAutoON = rightQos = rightSubscribeStatus = rightSubscribeControl = rightTopic = string.Empty;
				}

				mqttSubscribeLine.AddChildNode(new CompareResultRow(LoadString("MQTT_TOPIC_0"), leftTopic, rightTopic));


				// This payload header is attached even when empty, as in the publish loop.
				ICompareResultRow compareResultPayloadRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("MQTT_PAYLOAD_0"), string.Empty, string.Empty);

				int leftPayloadCount = leftMQTTPayloadData != null ? leftMQTTPayloadData.PayloadItems.Count : 0;
				int rightPayloadCount = rightMQTTPayloadData != null ? rightMQTTPayloadData.PayloadItems.Count : 0;
				int maxCountPayload = leftPayloadCount > rightPayloadCount ?
											leftPayloadCount : rightPayloadCount;

				// A fresh timestamp is taken for each subscribe row and shared by both sides'
				// payload items within it.
				DateTime systemDateTime = new DateTime(DateTime.Now.Ticks);
				for (int payloadIdx = 0; payloadIdx < maxCountPayload; payloadIdx++)
				{
					string leftPayloadId;
					string leftPayloadName;
					string leftPayloadFormat;
					string leftPayloadDataType;
					string leftPayload;

					if (payloadIdx < leftPayloadCount)
					{
						leftPayloadId = leftMQTTPayloadData.PayloadItems[payloadIdx].Identifier.ToString();
						leftPayloadName = leftMQTTPayloadData.PayloadItems[payloadIdx].Name;
						leftPayloadFormat = PrintCommonManager.PayloadFromat(leftMQTTPayloadData.PayloadItems[payloadIdx].Format);
						leftPayloadDataType = PayloadDataType(leftMQTTPayloadData.PayloadItems[payloadIdx].DataType);
						// Each side's payload is rendered with the time zone of its own program's
						// function-area settings.
						leftPayload = PayloadData(leftMQTTPayloadData.PayloadItems[payloadIdx].DataType, leftMQTTPayloadData.PayloadItems[payloadIdx].FixedValueOrDevice, systemDateTime, ((ILadder)compareResult.UserProgram).GetPlc().GetFunctionAreaSettings().TimeZone);
					}
					else
					{
						leftPayload = leftPayloadDataType = leftPayloadFormat = leftPayloadName = leftPayloadId = string.Empty;
					}

					string rightPayloadId;
					string rightPayloadName;
					string rightPayloadFormat;
					string rightPayloadDataType;
					string rightPayload;
					if (payloadIdx < rightPayloadCount)
					{
						rightPayloadId = rightMQTTPayloadData.PayloadItems[payloadIdx].Identifier.ToString();
						rightPayloadName = rightMQTTPayloadData.PayloadItems[payloadIdx].Name;
						rightPayloadFormat = PrintCommonManager.PayloadFromat(rightMQTTPayloadData.PayloadItems[payloadIdx].Format);
						rightPayloadDataType = PayloadDataType(rightMQTTPayloadData.PayloadItems[payloadIdx].DataType);
						// The right time zone comes from the PLC program's function-area settings.
						// It is fetched again for each payload item rather than once per section.
						rightPayload = PayloadData(rightMQTTPayloadData.PayloadItems[payloadIdx].DataType, rightMQTTPayloadData.PayloadItems[payloadIdx].FixedValueOrDevice, systemDateTime, ((ILadder)compareResult.PLCProgram).GetPlc().GetFunctionAreaSettings().TimeZone);
					}
					else
					{
						rightPayload = rightPayloadDataType = rightPayloadFormat = rightPayloadName = rightPayloadId = string.Empty;
					}

					// The ID row has the same layout and child order as the publish payload rows:
					// name, format, data type, data.
					ICompareResultRow payloadDetailResultRow = new CompareResultRow(String.Format(XMLResourceManager.Default.GetMLString("MQTT_ID_1"), payloadIdx + 1), leftPayloadId, rightPayloadId);
					payloadDetailResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_NAME_1"), leftPayloadName, rightPayloadName));
					payloadDetailResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_FORMAT_0"), leftPayloadFormat, rightPayloadFormat));
					payloadDetailResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_DATATYPE_1"), leftPayloadDataType, rightPayloadDataType));
					payloadDetailResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_DATA_1"), leftPayload, rightPayload));

					compareResultPayloadRow.AddChildNode(payloadDetailResultRow);
				}
				mqttSubscribeLine.AddChildNode(compareResultPayloadRow);

				// Control, status and QoS come from ToString, and auto-on from the
				// enabled/disabled labels.
				mqttSubscribeLine.AddChildNode(new CompareResultRow(LoadString("MQTT_SUBSCRIBE_CONTROL_0"), leftSubscribeControl, rightSubscribeControl));
				mqttSubscribeLine.AddChildNode(new CompareResultRow(LoadString("MQTT_SUBSCRIBE_STATUS_0"), leftSubscribeStatus, rightSubscribeStatus));
				mqttSubscribeLine.AddChildNode(new CompareResultRow(LoadString("MQTT_QOS_0"), leftQos, rightQos));
				mqttSubscribeLine.AddChildNode(new CompareResultRow(LoadString("MQTT_AUTO_ON_0"), leftAutoON, rightAutoON));

				mqttSubscribe.AddChildNode(mqttSubscribeLine);
			}

			// The subscribe node is always added, even when both subscribe lists are empty.
			compareResultRow.AddChildNode(mqttSubscribe);
			#endregion

			#region SparkplugB Device Tag Setting
			// This block reads neither side's BrokerType nor its SD-card flag. Device tags are
			// compared the same way for every broker type.
			MQTTDeviceTagSettings leftDeviceTagSettings = leftMQTTTable.DeviceTagSettings;
			MQTTDeviceTagSettings rightDeviceTagSettings = rightMQTTTable.DeviceTagSettings;

			// The resource text doubles the ampersand, presumably so a menu label does not read it
			// as a mnemonic; here it is reduced to a single ampersand for tree display.
			ICompareResultRow sparkplugbDeviceTag = new CompareResultRow(LoadString("MQTT_SPARKPLUGB_DEVICE_TAG_SETTING_0").Replace("&&", "&"), string.Empty, string.Empty);

			aValue = bValue = string.Empty;

			// Overwrites the empty strings set just above. Use-alias is compared on every broker
			// type, not only Sparkplug B.
			aValue = leftDeviceTagSettings.UseAlias ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
			bValue = rightDeviceTagSettings.UseAlias ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");

			ICompareResultRow mqttSparkplugbUseAlias = new CompareResultRow(LoadString("MQTT_SPARKPLUGB_USE_ALIAS_0"), aValue, bValue);
			// Use-alias is the first child of the device-tag node, ahead of the numbered device
			// rows.
			sparkplugbDeviceTag.AddChildNode(mqttSparkplugbUseAlias);

			maxCount = leftDeviceTagSettings.DeviceTagSettingItems.Count > rightDeviceTagSettings.DeviceTagSettingItems.Count
							? leftDeviceTagSettings.DeviceTagSettingItems.Count
							: rightDeviceTagSettings.DeviceTagSettingItems.Count;

			// Device tag items are paired by index up to the longer list. Their metrics data is
			// read only for a side that has an item at that index, as in the sections above.
			for (int rowIdx = 0; rowIdx < maxCount; rowIdx++)
			{
				string leftDeviceTopic;
				string leftOnlineControl;
				string leftStatus;
				string leftAutoOn;

				MQTTMetricsData leftMetricsData = rowIdx < leftDeviceTagSettings.DeviceTagSettingItems.Count ? leftDeviceTagSettings.DeviceTagSettingItems[rowIdx].MetricsData : null;
				MQTTMetricsData rightMetricsData = rowIdx < rightDeviceTagSettings.DeviceTagSettingItems.Count ? rightDeviceTagSettings.DeviceTagSettingItems[rowIdx].MetricsData : null;

				// The label uses the same one-based numbering as the publish and subscribe rows.
				ICompareResultRow mqttSparkplugbDevice = new CompareResultRow(String.Format("#{0}", rowIdx + 1), string.Empty, string.Empty);

				if (rowIdx < leftDeviceTagSettings.DeviceTagSettingItems.Count)
				{
					// The device topic is always built as Sparkplug B, whatever broker type the
					// side uses.
					leftDeviceTopic = leftDeviceTagSettings.DeviceTagSettingItems[rowIdx].DeviceData.GetTopic(MQTTBasicSettings.BrokerTypes.SparkplugB);
					// Online control and status are shown through ToString, and auto-on through
					// the enabled/disabled labels.
					leftOnlineControl = leftDeviceTagSettings.DeviceTagSettingItems[rowIdx].OnlineControl.ToString();
					leftStatus = leftDeviceTagSettings.DeviceTagSettingItems[rowIdx].Status.ToString();
					leftAutoOn = leftDeviceTagSettings.DeviceTagSettingItems[rowIdx].AutoOn ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
				}
				else
				{
					leftAutoOn = leftStatus = leftOnlineControl = leftDeviceTopic = string.Empty;
				}

				string rightDeviceTopic;
				string rightOnlineControl;
				string rightStatus;
				string rightAutoOn;

				if (rowIdx < rightDeviceTagSettings.DeviceTagSettingItems.Count)
				{
					rightDeviceTopic = rightDeviceTagSettings.DeviceTagSettingItems[rowIdx].DeviceData.GetTopic(MQTTBasicSettings.BrokerTypes.SparkplugB);
					rightOnlineControl = rightDeviceTagSettings.DeviceTagSettingItems[rowIdx].OnlineControl.ToString();
					rightStatus = rightDeviceTagSettings.DeviceTagSettingItems[rowIdx].Status.ToString();
					rightAutoOn = rightDeviceTagSettings.DeviceTagSettingItems[rowIdx].AutoOn ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
				}
				else
				{
					rightAutoOn = rightStatus = rightOnlineControl = rightDeviceTopic = string.Empty;
				}

				// The device topic row comes first. Metrics, online control, auto-on and status
				// follow, which is a different order from the one the fields are read in above.
				mqttSparkplugbDevice.AddChildNode(new CompareResultRow(LoadString("MQTT_SPARKPLUGB_DEVICE_0"), leftDeviceTopic, rightDeviceTopic));

				ICompareResultRow mqttSparkplugbMetrics = new CompareResultRow(XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_METRICS_0"), string.Empty, string.Empty);
				// Counts come from the metrics data's PayloadItems, and a null metrics object
				// counts as zero. A device present on only one side lists that side's metrics
				// against empty text.
				int leftMetricCount = leftMetricsData != null ? leftMetricsData.PayloadItems.Count : 0;
				int rightMetricCount = rightMetricsData != null ? rightMetricsData.PayloadItems.Count : 0;
				int maxCountMetric = leftMetricCount > rightMetricCount
															? leftMetricCount : rightMetricCount;
				// As in the publish loop, one timestamp per device is shared by both sides' metric
				// values.
				DateTime systemDateTime = new DateTime(DateTime.Now.Ticks);
				for (int metricIdx = 0; metricIdx < maxCountMetric; metricIdx++)
				{
					string leftMetricId;
					string leftMetricName;
					string leftMetricFormat;
					string leftMetricDataType;
					string leftMetricPayload;
					string leftMetricSendAndRecive;
					string leftMetricIsTransient;

					if (metricIdx < leftMetricCount)
					{
						leftMetricId = leftMetricsData.PayloadItems[metricIdx].Identifier.ToString();
						leftMetricName = leftMetricsData.PayloadItems[metricIdx].Name;
						// The metric format goes through MetricFromat, not through
						// PrintCommonManager.PayloadFromat as in the publish and subscribe
						// payloads.
						leftMetricFormat = MetricFromat(leftMetricsData.PayloadItems[metricIdx].Format);
						leftMetricDataType = PayloadDataType(leftMetricsData.PayloadItems[metricIdx].DataType);
						// Every metric item is cast to MQTTMetricItem. An item of another payload
						// type throws InvalidCastException here.
						leftMetricPayload = PayloadData(leftMetricsData.PayloadItems[metricIdx].DataType, ((MQTTMetricItem)leftMetricsData.PayloadItems[metricIdx]).ItemValue.FixedDeviceData, systemDateTime, TimeZone);
						// Send/receive and transient apply only to items in MetricsTag format;
						// other formats show empty text.
						leftMetricSendAndRecive = leftMetricsData.PayloadItems[metricIdx].Format == MQTTPayloadItem.PayloadFormat.MetricsTag
													? ((MQTTMetricItem)leftMetricsData.PayloadItems[metricIdx]).SendRecive == MQTTMetricItem.SendReciveType.SendAndRecive ? XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_SEND_AND_RECIVE_0") : XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0")
													: string.Empty;
						leftMetricIsTransient = leftMetricsData.PayloadItems[metricIdx].Format == MQTTPayloadItem.PayloadFormat.MetricsTag
													? ((MQTTMetricItem)leftMetricsData.PayloadItems[metricIdx]).IsTransient ? XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_TRANSIENT_TRUE_0") : XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0")
													: string.Empty;

					}
					else
					{
						leftMetricIsTransient = leftMetricSendAndRecive = leftMetricPayload = leftMetricDataType = leftMetricFormat = leftMetricName = leftMetricId = string.Empty;
					}

					string rightMetricId;
					string rightMetricName;
					string rightMetricFormat;
					string rightMetricDataType;
					string rightMetricPayload;
					string rightMetricSendAndRecive;
					string rightMetricIsTransient;
					if (metricIdx < rightMetricCount)
					{
						rightMetricId = rightMetricsData.PayloadItems[metricIdx].Identifier.ToString();
						rightMetricName = rightMetricsData.PayloadItems[metricIdx].Name;
						rightMetricFormat = MetricFromat(rightMetricsData.PayloadItems[metricIdx].Format);
						rightMetricDataType = PayloadDataType(rightMetricsData.PayloadItems[metricIdx].DataType);
						// The right value is also rendered with this object's TimeZone, not with
						// the PLC program's, so both sides use the same zone here.
						rightMetricPayload = PayloadData(rightMetricsData.PayloadItems[metricIdx].DataType, ((MQTTMetricItem)rightMetricsData.PayloadItems[metricIdx]).ItemValue.FixedDeviceData, systemDateTime, TimeZone);
						rightMetricSendAndRecive = rightMetricsData.PayloadItems[metricIdx].Format == MQTTPayloadItem.PayloadFormat.MetricsTag
													? ((MQTTMetricItem)rightMetricsData.PayloadItems[metricIdx]).SendRecive == MQTTMetricItem.SendReciveType.SendAndRecive ? XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_SEND_AND_RECIVE_0") : XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0")
													: string.Empty;
						rightMetricIsTransient = rightMetricsData.PayloadItems[metricIdx].Format == MQTTPayloadItem.PayloadFormat.MetricsTag
													? ((MQTTMetricItem)rightMetricsData.PayloadItems[metricIdx]).IsTransient ? XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_TRANSIENT_TRUE_0") : XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0")
													: string.Empty;
					}
					else
					{
						rightMetricIsTransient = rightMetricSendAndRecive = rightMetricPayload = rightMetricDataType = rightMetricFormat = rightMetricName = rightMetricId = string.Empty;
					}

					// Under each metric ID row the children are name, format, data type, value,
					// send/receive and transient. The value row uses the VALUE_1 label instead of
					// the data label.
					ICompareResultRow metricDetailResultRow = new CompareResultRow(String.Format(XMLResourceManager.Default.GetMLString("MQTT_ID_1"), metricIdx + 1), leftMetricId, rightMetricId);
					metricDetailResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_NAME_1"), leftMetricName, rightMetricName));
					metricDetailResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_FORMAT_0"), leftMetricFormat, rightMetricFormat));
					metricDetailResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_DATATYPE_1"), leftMetricDataType, rightMetricDataType));
					metricDetailResultRow.AddChildNode(new CompareResultRow(LoadString("VALUE_1"), leftMetricPayload, rightMetricPayload));
					metricDetailResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_SPARKPLUGB_SEND_RECIVE_0"), leftMetricSendAndRecive, rightMetricSendAndRecive));
					metricDetailResultRow.AddChildNode(new CompareResultRow(LoadString("MQTT_SPARKPLUGB_IS_TRANSIENT_0"), leftMetricIsTransient, rightMetricIsTransient));

					mqttSparkplugbMetrics.AddChildNode(metricDetailResultRow);
				}

				// The cycle settings belong to the device's metrics data, not to a single metric.
				// They are added once per device after its metric rows, and a side with no item
				// at this index shows empty text.
				string leftMiniCycle;
				string rightMiniCycle;
				// Example: with a device only on the left, the minimum-cycle row shows the left
				// MiniMonitorCycle as text against empty text on the right.
				leftMiniCycle = leftMetricsData != null ? leftMetricsData.MiniMonitorCycle.ToString() : string.Empty;
				rightMiniCycle = rightMetricsData != null ? rightMetricsData.MiniMonitorCycle.ToString() : string.Empty;
				mqttSparkplugbMetrics.AddChildNode(new CompareResultRow(LoadString("MQTT_SPARKPLUGB_MINIMUM_CYCLE_1"), leftMiniCycle, rightMiniCycle));

				string leftUseCurrMonitorCycle;
				string rightUseCurrMonitorCycle;
				// Both the current-cycle toggle and the current-cycle value are added whatever
				// UseCurrMonitorCycle holds. The value is not blanked when the toggle is off.
				leftUseCurrMonitorCycle = leftMetricsData != null ? (leftMetricsData.UseCurrMonitorCycle ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED")) : string.Empty;
				rightUseCurrMonitorCycle = rightMetricsData != null ? (rightMetricsData.UseCurrMonitorCycle ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED")) : string.Empty;
				mqttSparkplugbMetrics.AddChildNode(new CompareResultRow(LoadString("MQTT_SPARKPLUGB_CURRENT_CYCLE_1"), leftUseCurrMonitorCycle, rightUseCurrMonitorCycle));

				string leftCurrCycle;
				string rightCurrCycle;
				leftCurrCycle = leftMetricsData != null ? leftMetricsData.CurrMonitorCycle.ToString() : string.Empty;
				rightCurrCycle = rightMetricsData != null ? rightMetricsData.CurrMonitorCycle.ToString() : string.Empty;
				mqttSparkplugbMetrics.AddChildNode(new CompareResultRow(LoadString("MQTT_SPARKPLUGB_CURRENT_CYCLE_2"), leftCurrCycle, rightCurrCycle));

				string leftTransDelayCycle;
				string rightTransDelayCycle;
				// TransDelayCycle is the last of the four cycle rows, all added after the metric
				// items of this device.
				leftTransDelayCycle = leftMetricsData != null ? leftMetricsData.TransDelayCycle.ToString() : string.Empty;
				rightTransDelayCycle = rightMetricsData != null ? rightMetricsData.TransDelayCycle.ToString() : string.Empty;
				mqttSparkplugbMetrics.AddChildNode(new CompareResultRow(LoadString("MQTT_SPARKPLUGB_TRANS_DELAY_CYCLE_1"), leftTransDelayCycle, rightTransDelayCycle));

				mqttSparkplugbDevice.AddChildNode(mqttSparkplugbMetrics);
				mqttSparkplugbDevice.AddChildNode(new CompareResultRow(LoadString("MQTT_SPARKPLUGB_ONLINE_CONTROL_0"), leftOnlineControl, rightOnlineControl));
				mqttSparkplugbDevice.AddChildNode(new CompareResultRow(LoadString("MQTT_SPARKPLUGB_AUTO_ON_0"), leftAutoOn, rightAutoOn));
				mqttSparkplugbDevice.AddChildNode(new CompareResultRow(LoadString("MQTT_SPARKPLUGB_STATUS_0"), leftStatus, rightStatus));

				sparkplugbDeviceTag.AddChildNode(mqttSparkplugbDevice);
			}
			// The device-tag node is added last and always. The MQTT branch therefore always ends
			// with it, holding at least the use-alias row.
			compareResultRow.AddChildNode(sparkplugbDeviceTag);
			#endregion
		}
		#endregion

		#endregion
	}
}
