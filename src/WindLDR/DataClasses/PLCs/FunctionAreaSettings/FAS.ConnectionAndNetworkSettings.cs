/*
 * Builds a side-by-side comparison of network connection settings between the PLC open in the
 * editor and a settings object uploaded from a PLC. It also supplies base defaults for the rest of
 * the function area settings interface. CompareConnectionSetting reads each side through a cast to
 * FAS_FC5A_Book only when that side's PLC type is FCU, and turns every value into a display
 * string. It nests the resulting rows under one connection-settings row, which it appends to the
 * compare result as its last step. A side that is not FCU contributes empty cells, and when
 * neither side is FCU nothing is added. The other members return empty strings, false, true, null
 * or a fixed enum value, or discard their input, so a derived settings class overrides only what
 * its model supports.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using CommonInterfaces;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    ///<summary>
    ///Class for the Function Area Settings data common.
    ///</summary>
    public partial class FAS : IFunctionAreaSettings
    {
        /// <summary>
        /// Compares the connection setting.
        /// </summary>
        /// <param name="programEditor">The program editor.</param>
        /// <param name="htModbusInfo">Modbus master table uploaded from current PLC.</param>
        /// <param name="uploadedFAS">The uploaded FAS.</param>
        /// <param name="compareResult">The compare result.</param>
        public virtual void CompareConnectionSetting(IProgramEditor programEditor, Hashtable htModbusInfo, IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
            // The current side is read from the editor's PLC rather than from this instance. Every
            // later cast of the current side goes through this reference, while the uploaded side
            // is always read from the uploadedFAS argument.
            IFunctionAreaSettings currentFAS = programEditor.GetPlc().GetFunctionAreaSettings();

            // Get the flag for is FCX which do not have the settings.
            bool isCurrentFCXFlag = false;
            // A true flag means that side is not an FCU and has no connection settings. Each cast
            // to FAS_FC5A_Book below is guarded by the matching flag being false, so a non-FCU
            // side is never cast and its cells stay empty.
            bool isUploadedFCXFlag = false;
            // The current side's type comes from the editor's PLC object. The uploaded side's type
            // comes from the settings object itself through GetPLCTypeAsEnum.
            if (programEditor.GetPlc().GetPLCType() != EnumPLCTypes.FCU) isCurrentFCXFlag = true;
            if (uploadedFAS.GetPLCTypeAsEnum() != EnumPLCTypes.FCU) isUploadedFCXFlag = true;
            // If neither side is an FCU, the method returns before any row is built, so the
            // compare result gets no connection section at all. One FCU side is enough to produce
            // the full tree, with blanks on the other side.
            if (isUploadedFCXFlag && isCurrentFCXFlag) return;

            //// Connection Setting
            CommonInterfaces.ICompareResultRow connectionSettingResultRow = new CompareResultRow(LoadString("CONNECTION_SETTINGS_0"), string.Empty, string.Empty);

            // Check is connecting to external connections, if yes get the port name
            string strEnabled = LoadString("IDS_ENABLED");
            // These two localized strings are both display text and comparison values. The enabled
            // test below compares against strEnabled, so both sides must be set from these same
            // variables for that test to work.
            string strDisabled = LoadString("IDS_DISABLED");
            // An empty string means the side has no maintenance server data: it is not FCU or its
            // MaintenanceCommunicationServer is null. This is kept distinct from the Disabled
            // text, and later checks use that difference to tell whether the server object exists.
            string currentIsConnectToExSvr = string.Empty;
            string uploadedIsConnectToExSvr = string.Empty;
            if (!isCurrentFCXFlag && ((FAS_FC5A_Book)currentFAS).MaintenanceCommunicationServer != null)
            {
                // The server counts as enabled only when NumberOfConnections is greater than zero;
                // no separate enable flag is read. For example, 0 connections gives Disabled and 2
                // gives Enabled.
                currentIsConnectToExSvr = (((FAS_FC5A_Book)currentFAS).MaintenanceCommunicationServer.NumberOfConnections > 0) ? strEnabled : strDisabled;
            }
            // Same test for the uploaded side. It is needed separately because the two sides can
            // differ in PLC type and in whether a server object is present.
            if (!isUploadedFCXFlag && ((FAS_FC5A_Book)uploadedFAS).MaintenanceCommunicationServer != null)
            {
                uploadedIsConnectToExSvr = (((FAS_FC5A_Book)uploadedFAS).MaintenanceCommunicationServer.NumberOfConnections > 0) ? strEnabled : strDisabled;
            }

            // Connection: Maintenance Server
            CommonInterfaces.ICompareResultRow mainteCommSetting = new CompareResultRow(LoadString("MAINTENANCE_SERVER_0"), currentIsConnectToExSvr, uploadedIsConnectToExSvr);
            // The maintenance server row is always added, even when both cells are empty or
            // Disabled. Its detail rows are added only when at least one side is enabled.
            connectionSettingResultRow.AddChildNode(mainteCommSetting);

            // Check if the maintenance server is enabled on either side
            if (currentIsConnectToExSvr.Equals(strEnabled) || uploadedIsConnectToExSvr.Equals(strEnabled))
            {
                // Every detail cell starts empty, so a side whose server is disabled or absent
                // shows blanks beside the other side's values instead of stale or zero values.
                string sCurLPort = string.Empty;
                string sCurNoConnect = string.Empty;
                string sCurReceiveTimeOut = string.Empty;
                string sCurAccCtrlEnanled = string.Empty;
                string sUploadLPort = string.Empty;
                string sUploadNoConnect = string.Empty;
                string sUploadReceiveTimeOut = string.Empty;
                string sUploadAccCtrlEnanled = string.Empty;

                // get the value of the current and upload fas
                if (!currentIsConnectToExSvr.Equals(string.Empty) && (((FAS_FC5A_Book)currentFAS).MaintenanceCommunicationServer.NumberOfConnections > 0))
                {
                    // Port, connection count and timeout come from numeric members and are shown
                    // through ToString. Access control is rendered as the same Enabled or Disabled
                    // text used elsewhere.
                    sCurLPort = ((FAS_FC5A_Book)currentFAS).MaintenanceCommunicationServer.PortNumber.ToString();
                    sCurNoConnect = ((FAS_FC5A_Book)currentFAS).MaintenanceCommunicationServer.NumberOfConnections.ToString();
                    // The timeout is shown multiplied by 10, so a stored 5 appears as "50". The
                    // server and user client timeouts below use the same scaling, but the Modbus
                    // client row shows the raw Timeout value.
                    sCurReceiveTimeOut = (((FAS_FC5A_Book)currentFAS).MaintenanceCommunicationServer.Timeout * 10).ToString();
                    sCurAccCtrlEnanled = ((FAS_FC5A_Book)currentFAS).MaintenanceCommunicationServer.AccessControlEnabled ? strEnabled : strDisabled;
                }
                // Mirrors the current side's extraction. Each side is filled independently, so one
                // enabled side and one disabled side give a row with values on one side only.
                if (!uploadedIsConnectToExSvr.Equals(string.Empty) && (((FAS_FC5A_Book)uploadedFAS).MaintenanceCommunicationServer.NumberOfConnections > 0))
                {
                    sUploadLPort = ((FAS_FC5A_Book)uploadedFAS).MaintenanceCommunicationServer.PortNumber.ToString();
                    sUploadNoConnect = ((FAS_FC5A_Book)uploadedFAS).MaintenanceCommunicationServer.NumberOfConnections.ToString();
                    sUploadReceiveTimeOut = (((FAS_FC5A_Book)uploadedFAS).MaintenanceCommunicationServer.Timeout * 10).ToString();
                    sUploadAccCtrlEnanled = ((FAS_FC5A_Book)uploadedFAS).MaintenanceCommunicationServer.AccessControlEnabled ? strEnabled : strDisabled;
                }

                // Connection: Maintenance Server Local Host No/Use
                mainteCommSetting.AddChildNode(new CompareResultRow(LoadString("LOCAL_HOST_NO_0"), sCurLPort, sUploadLPort));

                // Connection Maintenance Server Number of connections
                mainteCommSetting.AddChildNode(new CompareResultRow(LoadString("NUMBER_CONNECTIONS_1"), sCurNoConnect, sUploadNoConnect));

                // Connection: Maintenance Server Receive Timeout
                mainteCommSetting.AddChildNode(new CompareResultRow(LoadString("RECEIVE_TIMEOUT_3"), sCurReceiveTimeOut, sUploadReceiveTimeOut));

                // Connection: Maintenance Server Access Control: Restricted Access via Network
                CommonInterfaces.ICompareResultRow mainteAccCtrl = new CompareResultRow(LoadString("NETWORK_RESTRICT_ACCESS_IP_1"), sCurAccCtrlEnanled, sUploadAccCtrlEnanled);
                // The access control row is kept in a variable so the allowed address rows below
                // can be nested under it rather than under the server row.
                mainteCommSetting.AddChildNode(mainteAccCtrl);

                //  Access Control Setting
                if ((!isCurrentFCXFlag &&
                    ((FAS_FC5A_Book)currentFAS).MaintenanceCommunicationServer.AccessControlEnabled) || (!isUploadedFCXFlag &&
                    ((FAS_FC5A_Book)uploadedFAS).MaintenanceCommunicationServer.AccessControlEnabled))
                {

                    // Three allowed-address rows are added when either side has access control on.
                    // They are labelled 1 to 3 through i + 1, while GetIpAddress is called with
                    // indexes 0 to 2.
                    for (int i = 0; i < 3; i++)
                    {
                        string sCurResult = string.Empty;
                        string sUploadResult = string.Empty;

                        // A side's addresses are filled when it has a server object and access
                        // control is on, whatever its connection count. So a server with zero
                        // connections can still show addresses in these rows even though its other
                        // detail cells are blank.
                        if (!currentIsConnectToExSvr.Equals(string.Empty) && ((FAS_FC5A_Book)currentFAS).MaintenanceCommunicationServer.AccessControlEnabled)
                        {
                            // GetIpAddress returns a byte array, which the global helper formats
                            // into the address text shown in the cell.
                            sCurResult = Globals.Functions.GlobalFunctions.ConvertByteArrayToIPAddressFormat(((FAS_FC5A_Book)currentFAS).MaintenanceCommunicationServer.GetIpAddress(i));
                        }

                        if (!uploadedIsConnectToExSvr.Equals(string.Empty) && ((FAS_FC5A_Book)uploadedFAS).MaintenanceCommunicationServer.AccessControlEnabled)
                        {
                            sUploadResult = Globals.Functions.GlobalFunctions.ConvertByteArrayToIPAddressFormat(((FAS_FC5A_Book)uploadedFAS).MaintenanceCommunicationServer.GetIpAddress(i));
                        }


                        // The label is a localized format string that takes the 1-based address
                        // number. It is fetched through xmlResourceManager.GetMLString, whereas
                        // the rows above use LoadString.
                        mainteAccCtrl.AddChildNode(new CompareResultRow(string.Format(this.xmlResourceManager.GetMLString("ALLOWED_IP_ADDRESS_1"), i + 1), sCurResult, sUploadResult));
                    }
                }
                // End Access Control Setting
            }
            // Connection Maintenance Server End
            // Server/Client connections
            for (int i = 0; i < 8; i++)
            {
                // Eight server connection rows are always added, labelled 1 to 8, even when a
                // connection is unused. Each row's value is the side's communication mode string,
                // and each FCU side needs at least eight ServerConnections entries for these index
                // accesses.
                CommonInterfaces.ICompareResultRow svrCliConn = new CompareResultRow(string.Format(this.xmlResourceManager.GetMLString("SERVER_CONNECTION_1"), i + 1),
                    isCurrentFCXFlag ? string.Empty : ((FAS_FC5A_Book)currentFAS).ServerConnections[i].GetCommunicationModeString(),
                    isUploadedFCXFlag ? string.Empty : ((FAS_FC5A_Book)uploadedFAS).ServerConnections[i].GetCommunicationModeString());

                // Current and upload settings for each server connection
                string sCurLHPort = string.Empty;
                // As in the maintenance block, each cell defaults to empty so that an unused
                // connection or a non-FCU side shows blanks.
                string sCurReceiveTimeOut = string.Empty;
                string sCurIPRestrictAccVia = string.Empty;
                string sCurEnablePTOverMB = string.Empty;

                string sUpLHPort = string.Empty;
                string sUpReceiveTimeOut = string.Empty;
                string sUpIPRestrictAccVia = string.Empty;
                string sUpEnablePTOverMB = string.Empty;

                // Get settings for each server connection for current fas
                if (!isCurrentFCXFlag && !((FAS_FC5A_Book)currentFAS).ServerConnections[i].GetCommunicationModeString().Equals(this.xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0")))
                {
                    // A connection counts as used when its mode string differs from the localized
                    // unused text. The test is on display strings, so it depends on
                    // GetCommunicationModeString returning exactly that resource text for an
                    // unused connection.
                    sCurLHPort = ((FAS_FC5A_Book)currentFAS).ServerConnections[i].LocalPortNumber.ToString();
                    // Shown with the same ×10 scaling as the maintenance server timeout; a stored
                    // 3 becomes "30".
                    sCurReceiveTimeOut = (((FAS_FC5A_Book)currentFAS).ServerConnections[i].Timeout * 10).ToString();

                    // A server connection holds a single allowed address, unlike the three kept by
                    // the maintenance server. The cell shows that address when access control is
                    // on and the Disabled text otherwise.
                    if (((FAS_FC5A_Book)currentFAS).ServerConnections[i].AccessControlEnabled)
                    {
                        sCurIPRestrictAccVia = Globals.Functions.GlobalFunctions.ConvertByteArrayToIPAddressFormat(((FAS_FC5A_Book)currentFAS).ServerConnections[i].AllowedIpAddress);
                    }
                    else
                        sCurIPRestrictAccVia = strDisabled;

                    // The pass-through cell is filled only for Maintenance mode. For any other
                    // mode it stays empty rather than showing Disabled, which keeps it blank if
                    // the row is added because of the other side.
                    if (((FAS_FC5A_Book)currentFAS).ServerConnections[i].GetCommunicationMode() == ConnectionSettings.CommunicationMode.Maintenance)
                    {
                        if (((FAS_FC5A_Book)currentFAS).ServerConnections[i].PTOverModbusRTUEnabled)
                        {
                            sCurEnablePTOverMB = strEnabled;
                        }
                        else
                            sCurEnablePTOverMB = strDisabled;

                    }
                }

                // Get settings for each server connection for upload fas
                if (!isUploadedFCXFlag && !((FAS_FC5A_Book)uploadedFAS).ServerConnections[i].GetCommunicationModeString().Equals(this.xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0")))
                {
                    // Same extraction for the uploaded side, reading the same connection index so
                    // the two cells of each row refer to the same connection number.
                    sUpLHPort = ((FAS_FC5A_Book)uploadedFAS).ServerConnections[i].LocalPortNumber.ToString();
                    sUpReceiveTimeOut = (((FAS_FC5A_Book)uploadedFAS).ServerConnections[i].Timeout * 10).ToString();

                    if (((FAS_FC5A_Book)uploadedFAS).ServerConnections[i].AccessControlEnabled)
                    {
                        sUpIPRestrictAccVia = Globals.Functions.GlobalFunctions.ConvertByteArrayToIPAddressFormat(((FAS_FC5A_Book)uploadedFAS).ServerConnections[i].AllowedIpAddress);
                    }
                    else
                        sUpIPRestrictAccVia = strDisabled;


                    // As on the current side, only a Maintenance-mode connection fills this cell.
                    if (((FAS_FC5A_Book)uploadedFAS).ServerConnections[i].GetCommunicationMode() == ConnectionSettings.CommunicationMode.Maintenance)
                    {
                        if (((FAS_FC5A_Book)uploadedFAS).ServerConnections[i].PTOverModbusRTUEnabled)
                        {
                            sUpEnablePTOverMB = strEnabled;
                        }
                        else
                            sUpEnablePTOverMB = strDisabled;
                    }
                }

                // Compare settings
                if ((!isCurrentFCXFlag && !((FAS_FC5A_Book)currentFAS).ServerConnections[i].GetCommunicationModeString().Equals(this.xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0"))) ||
                    (!isUploadedFCXFlag && !((FAS_FC5A_Book)uploadedFAS).ServerConnections[i].GetCommunicationModeString().Equals(this.xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0"))))
                {
                    // Detail rows are attached only when at least one side's connection is used.
                    // When both are unused, the connection row shows only the two mode strings.
                    svrCliConn.AddChildNode(new CompareResultRow(this.xmlResourceManager.GetMLString("NETWORK_LOCAL_HOST_PORT_1"), sCurLHPort, sUpLHPort));

                    // The receive timeout row depends on the current side's mode: it is skipped
                    // whenever the current side is Modbus, even if the uploaded side is not. It is
                    // shown when the current side is non-FCU or uses any other mode.
                    if (isCurrentFCXFlag || ((FAS_FC5A_Book)currentFAS).ServerConnections[i].GetCommunicationMode() !=
                        ConnectionSettings.CommunicationMode.Modbus)
                    {
                        // When the timeout row is shown but the uploaded side is Modbus, the
                        // uploaded timeout is blanked. For example, current Maintenance with
                        // Timeout 3 against uploaded Modbus gives "30" against an empty cell.
                        if (!isUploadedFCXFlag && ((FAS_FC5A_Book)uploadedFAS).ServerConnections[i].GetCommunicationMode() ==
                        ConnectionSettings.CommunicationMode.Modbus)
                        {
                            // This overwrites the value collected above; the uploaded timeout
                            // string is not used again afterwards in this iteration.
                            sUpReceiveTimeOut = string.Empty;
                        }

                        svrCliConn.AddChildNode(new CompareResultRow(this.xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3"), sCurReceiveTimeOut, sUpReceiveTimeOut));
                    }

                        // The allowed access row is added for every used connection, showing an
                        // address or Disabled on each used side and an empty cell on an unused or
                        // non-FCU side.
                        svrCliConn.AddChildNode(new CompareResultRow(this.xmlResourceManager.GetMLString("NETWORK_ALLOW_ACCESS_IP_1"), sCurIPRestrictAccVia, sUpIPRestrictAccVia));

                    // The pass-through row appears when either side is in Maintenance mode. The
                    // side not in that mode shows an empty cell because its value was never set.
                    if ((!isCurrentFCXFlag && ((FAS_FC5A_Book)currentFAS).ServerConnections[i].GetCommunicationMode() ==
                        ConnectionSettings.CommunicationMode.Maintenance) ||
                        (!isUploadedFCXFlag && ((FAS_FC5A_Book)uploadedFAS).ServerConnections[i].GetCommunicationMode() ==
                        ConnectionSettings.CommunicationMode.Maintenance))
                        svrCliConn.AddChildNode(new CompareResultRow(this.xmlResourceManager.GetMLString("ENABLE_PT_OVER_MODBUS_RTU_1"), sCurEnablePTOverMB, sUpEnablePTOverMB));
                }
                // Server connection rows follow the maintenance server row under the
                // connection-settings row, in connection order 1 to 8.
                connectionSettingResultRow.AddChildNode(svrCliConn);
            }
            // Server/Client connections End

            // Remote connections start
            for (int i = 0; i < 3; i++)
            {
                // Three client connections are compared, labelled 1 to 3. A non-FCU side leaves
                // its mode string empty, and these strings then drive which detail branch is
                // taken.
                string sCurControllerMode = string.Empty;
                string sUploadControllerMode = string.Empty;

                if (!isCurrentFCXFlag)
                {
                    sCurControllerMode = ((FAS_FC5A_Book)currentFAS).ClientConnections[i].GetCommunicationModeString();
                }

                if (!isUploadedFCXFlag)
                {
                    sUploadControllerMode = ((FAS_FC5A_Book)uploadedFAS).ClientConnections[i].GetCommunicationModeString();
                }
                // The client row is created with the mode strings before any details, so the
                // branches below only add child rows to it.
                CommonInterfaces.ICompareResultRow cliConn = new CompareResultRow(string.Format(this.xmlResourceManager.GetMLString("CLIENT_CONNECTION_1"), i + 1), sCurControllerMode, sUploadControllerMode);

                // Current and upload settings for user clients connection
                string sCurRemoteHostId = string.Empty;
                string sCurMakeConnection = string.Empty;
                string sCurReceiveTimeOut = string.Empty;

                string sUploadRemoteHostId = string.Empty;
                string sUploadMakeConnection = string.Empty;
                string sUploadReceiveTimeOut = string.Empty;

                // Get settings for user clients for current fas

                if ((!isCurrentFCXFlag && sCurControllerMode.Equals(this.xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0"))) ||
                    (!isUploadedFCXFlag && sUploadControllerMode.Equals(this.xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0"))))
                {
                    // This branch runs when either side is a user client. Only a side that is
                    // itself a user client fills its cells, so a user client compared against a
                    // Modbus client shows blanks for the Modbus side.
                    if (!isCurrentFCXFlag && sCurControllerMode.Equals(this.xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0")))
                    {
                        // Remote host number, start-up port opening and scaled timeout are read
                        // together, so for a user-client side all three cells are filled at once.
                        sCurRemoteHostId = ((FAS_FC5A_Book)currentFAS).ClientConnections[i].RemoteHostId.ToString();
                        // PortOpenAtStartUp is shown as Enabled or Disabled under the
                        // make-connection label.
                        sCurMakeConnection = ((FAS_FC5A_Book)currentFAS).ClientConnections[i].PortOpenAtStartUp ? strEnabled : strDisabled;
                        // Same ×10 display scaling as the server connection timeouts.
                        sCurReceiveTimeOut = (((FAS_FC5A_Book)currentFAS).ClientConnections[i].Timeout * 10).ToString();
                    }

                    // Get settings for user clients for upload fas
                    if (!isUploadedFCXFlag && sUploadControllerMode.Equals(this.xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0")))
                    {
                        sUploadRemoteHostId = ((FAS_FC5A_Book)uploadedFAS).ClientConnections[i].RemoteHostId.ToString();
                        sUploadMakeConnection = ((FAS_FC5A_Book)uploadedFAS).ClientConnections[i].PortOpenAtStartUp ? strEnabled : strDisabled;
                        sUploadReceiveTimeOut = (((FAS_FC5A_Book)uploadedFAS).ClientConnections[i].Timeout * 10).ToString();
                    }

                    // The remote host row is added only when at least one side has a non-empty
                    // host string, while the make-connection and timeout rows below are always
                    // added in this branch.
                    if (!sCurRemoteHostId.Equals(string.Empty) || !sUploadRemoteHostId.Equals(string.Empty))
                    {
                        cliConn.AddChildNode(new CompareResultRow(this.xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1"), sCurRemoteHostId, sUploadRemoteHostId));
                    }

                    cliConn.AddChildNode(new CompareResultRow(this.xmlResourceManager.GetMLString("NETWORK_MAKE_CONNECTION_0"), sCurMakeConnection, sUploadMakeConnection));
                    cliConn.AddChildNode(new CompareResultRow(this.xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3"), sCurReceiveTimeOut, sUploadReceiveTimeOut));
                }

                // Get settings for modbus clients for both fas
                else if (!isCurrentFCXFlag && !isUploadedFCXFlag)
                {
                    // Modbus client details need both sides to be FCU and both to be in Modbus
                    // client mode. Any other mix that reaches this branch, such as Modbus client
                    // against unused, leaves only the mode row for this connection.
                    if (sCurControllerMode.Equals(this.xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_0")) && sUploadControllerMode.Equals(this.xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_0")))
                    {
                        // The current side's Modbus data comes from the editor, and the uploaded
                        // side's comes from the htModbusInfo argument. Each table maps a key to a
                        // List<UInt16> of command rung steps, and the key is the client index plus
                        // 8, so client 1 reads key 8 and client 3 reads key 10.
                        Hashtable htCurrentRung = programEditor.GetModbusInfo();
                        Hashtable htUploadModbusRung = htModbusInfo;
                        List<UInt16> lstCurCommandRung = new List<ushort>();
                        List<string> lstCurDrOperation = new List<string>();
                        List<string> lstCurDrParameter = new List<string>();
                        int iCurCommandNo = 0;
                        List<UInt16> lstUploadCommandRung = new List<ushort>();
                        List<string> lstUploadDrOperation = new List<string>();
                        List<string> lstUploadDrParameter = new List<string>();
                        int iUploadCommandNo = 0;
                        // An empty table or a missing key leaves that side's lists empty and its
                        // command count at 0. The count row then shows the difference, and the
                        // per-command rows are skipped unless the other side also has 0 commands.
                        if (!htCurrentRung.Count.Equals(0) && htCurrentRung.ContainsKey(i + 8))
                        {
                            List<UInt16> cmdStepRung = (List<UInt16>)htCurrentRung[i + 8];
                            // GetRange over the whole list gives a new list with the same
                            // elements, so ModbusComSettingInfo receives its own list rather than
                            // the one held in the hashtable.
                            lstCurCommandRung = cmdStepRung.GetRange(0, cmdStepRung.Count);
                            // This instance is passed as the settings object for the current side,
                            // and uploadedFAS is passed for the uploaded side below.
                            ModbusComSettingInfo mbCom = new ModbusComSettingInfo(1, 1,
                                1, this, lstCurCommandRung, true, programEditor);
                            // ListCommandRequestData returns two parallel lists through out
                            // parameters, one with operation labels and one with parameter
                            // strings. It also receives that side's client connection
                            // CommonDrEnabled flag.
                            mbCom.ListCommandRequestData(out lstCurDrOperation, out lstCurDrParameter, ((FAS_FC5A_Book)currentFAS).ClientConnections[i].CommonDrEnabled);
                            // The command count taken here decides whether the per-command rows
                            // are built and how many entries of the parallel lists are read.
                            iCurCommandNo = mbCom.GetNumberofCommands();
                        }

                        if (!htUploadModbusRung.Count.Equals(0) && htUploadModbusRung.ContainsKey(i + 8))
                        {
                            List<UInt16> cmdStepRung = (List<UInt16>)htUploadModbusRung[i + 8];
                            lstUploadCommandRung = cmdStepRung.GetRange(0, cmdStepRung.Count);
                            ModbusComSettingInfo mbCom = new ModbusComSettingInfo(1, 1,
                                1, uploadedFAS, lstUploadCommandRung, true, programEditor);
                            // Same call for the uploaded side, using the uploaded client
                            // connection's CommonDrEnabled flag so each side's lists reflect its
                            // own setting.
                            mbCom.ListCommandRequestData(out lstUploadDrOperation, out lstUploadDrParameter, ((FAS_FC5A_Book)uploadedFAS).ClientConnections[i].CommonDrEnabled);
                            iUploadCommandNo = mbCom.GetNumberofCommands();
                        }

                        // Add rung
                        cliConn.AddChildNode(new CompareResultRow(this.xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_4", "Receive Timeout (100 ms):"),
                            ((FAS_FC5A_Book)currentFAS).ClientConnections[i].Timeout.ToString(), ((FAS_FC5A_Book)uploadedFAS).ClientConnections[i].Timeout.ToString()));

                        // The command count row is always added in this branch and is the only
                        // sign of a mismatch when the two counts differ.
                        cliConn.AddChildNode(new CompareResultRow(this.xmlResourceManager.GetMLString("IDS_NUMBER_OF_COMMAND", "Command Number"),
                                iCurCommandNo.ToString(), iUploadCommandNo.ToString()));

                        // Per-command rows are built only when both sides have the same number of
                        // commands. Otherwise the lists would not line up entry for entry.
                        if (iCurCommandNo == iUploadCommandNo)
                        {
                            // Each command takes 9 consecutive entries in the parallel lists: the
                            // first becomes the command row and the next eight become its
                            // children. For i1 = 1, the parent is entry 9 and the children are 10
                            // to 17. Both sides' lists therefore need at least 9 × the command
                            // count entries.
                            int iCmdStepRung = 9;
                            int iRequestNo = 0;
                            for (UInt16 i1 = 0; i1 < iCurCommandNo; i1++)
                            {
                                // Command Rung
                                CommonInterfaces.ICompareResultRow tempResult = new CompareResultRow(lstCurDrOperation[iRequestNo], lstCurDrParameter[iRequestNo], lstUploadDrParameter[iRequestNo]);
                                // The index moves past the parent entry, so the inner loop starts
                                // at the command's first child. The index is never reset, so each
                                // command continues where the previous one ended.
                                iRequestNo++;
                                // Add Rung
                                for (; iRequestNo < (iCmdStepRung) * (i1 + 1); iRequestNo++)
                                {
                                    // Row labels come from the current side's operation list only.
                                    // The uploaded side contributes just its parameter strings at
                                    // the same index.
                                    tempResult.AddChildNode(new CompareResultRow(lstCurDrOperation[iRequestNo], lstCurDrParameter[iRequestNo], lstUploadDrParameter[iRequestNo]));
                                }

                                cliConn.AddChildNode(tempResult);
                            }
                        }
                    }
                }
                // Client rows are appended after all server rows, in connection order 1 to 3.
                connectionSettingResultRow.AddChildNode(cliConn);
            }

            // Add to compare control
            compareResult.CompareFASResult.AddChildNode(connectionSettingResultRow);
        }

        /// <summary>
        /// Compares the ethernet port1.
        /// </summary>
        /// <param name="programEditor">The program editor.</param>
        /// <param name="uploadedFAS">The uploaded FAS.</param>
        /// <param name="compareResult">The compare result.</param>
        public virtual void CompareEthernetPort1(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Compares the ethernet port2.
        /// </summary>
        /// <param name="programEditor">The program editor.</param>
        /// <param name="uploadedFAS">The uploaded FAS.</param>
        /// <param name="compareResult">The compare result.</param>
        public virtual void CompareEthernetPort2(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Compares the access control.
        /// </summary>
        /// <param name="programEditor">The program editor.</param>
        /// <param name="uploadedFAS">The uploaded FAS.</param>
        /// <param name="compareResult">The compare result.</param>
        public virtual void CompareAccessControl(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Compares the module configuration.
        /// </summary>
        /// <param name="programEditor">The program editor.</param>
        /// <param name="uploadedFAS">The uploaded FAS.</param>
        /// <param name="compareResult">The compare result.</param>
        public virtual void CompareModuleConfiguration(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Compares the Analog/Digital Settings for FC6A_C40R1
        /// </summary>
        /// <param name="uploadedFAS">The uploaded FAS.</param>
        /// <param name="compareResult">The compare result.</param>
        public virtual void CompareAnalogDigitalSettings(IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Compares the Analog/Output Settings for FC6B.
        /// </summary>
        /// <param name="uploadedFAS">The uploaded FAS.</param>
        /// <param name="compareResult">The compare result.</param>
        public virtual void CompareAnalogOutputSettings(IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
        }

        #region Methods
        /// <summary>
        /// Gets the host name string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetHostNameAsString()
        {
            // The base class has no host name. The network address getters that follow also return
            // empty strings, which appear as blank cells until a derived class overrides them.
            return string.Empty;
        }

        /// <summary>
        /// Gets the IP address string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetIpAddressAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This HMI form is a separate virtual from GetIpAddressAsString. A derived class must
        /// override each form on its own for both to return data.
        /// </summary>
        public virtual string GetIpAddressAsStringHMI()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the subnet mask string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSubnetMaskAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Like the other HMI variants, this is independent of its non-HMI counterpart and returns
        /// empty in the base class.
        /// </summary>
        public virtual string GetSubnetMaskAsStringHMI()
        {
            return string.Empty;
        }
        /// <summary>
        /// Gets the default gateway string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetDefaultGatewayAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This base version returns empty for the HMI gateway just as it does for the plain
        /// gateway getter.
        /// </summary>
        public virtual string GetDefaultGatewayAsStringHMI()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the primary DNS server string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetPrimaryDnsServerAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This HMI DNS getter is separate from GetPrimaryDnsServerAsString and is empty in the
        /// base class.
        /// </summary>
        public virtual string GetPrimaryDnsServerAsStringHMI()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the secondary DNS server string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSecondaryDnsServerAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This getter is empty in the base class like the other HMI variants.
        /// </summary>
        public virtual string GetSecondaryDnsServerAsStringHMI()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the SMTP server string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSmtpServerAsString()
        {
            // The mail server getters in this region return empty strings in the base class, so a
            // model without mail settings shows blanks.
            return string.Empty;
        }

        /// <summary>
        /// Gets the SMTP server port string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSmtpServerPortAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the use SSL as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetUseSSLAsString()
        {
            // The string and bool forms of the SSL setting are independent virtuals. In the base
            // class this returns empty while GetUseSSL reports false.
            return string.Empty;
        }

        public virtual bool GetUseSSL()
        {
            // The base class reports SSL as off for mail. Overriding only the string form leaves
            // this at false.
            return false;
        }

        /// <summary>
        /// Gets the sender email address string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSenderEmailAddressAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the sender name as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSenderNameAsString()
        {
            return string.Empty;
        }

        public virtual bool GetSmtpAuthenticationEnabled()
        {
            // The base class reports mail authentication as off. The string form next to it
            // returns empty, not a Disabled text.
            return false;
        }

        /// <summary>
        /// Gets the SMTP authentication enabled as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSmtpAuthenticationEnabledAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the SMTP authentication method as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSmtpAuthenticationMethodAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the use data register for configuration email setting.
        /// </summary>
        /// <returns></returns>
        public virtual string GetUseDataRegisterForConfEmailSetting()
        {
            return string.Empty;
        }


        /// <summary>
        /// Gets the SMTP authentication user name as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSmtpAuthUserNameAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the SMTP authentication password as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSmtpAuthPasswordAsString()
        {
            // The base class has no stored authentication password and returns an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Gets the email text character set as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetEmailTextCharacterSetAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the email text encoding type as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetEmailTextEncodingTypeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the email decimal symbol as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetEmailDecimalSymbolAsString()
        {
            return string.Empty;
        }

        public virtual WindLDR.Globals.Enums.EnumEmailDecimalSymbol GetEmailDecimalSymbol()
        {
            // Unlike the string getters, the enum form gives a concrete value, Period, even though
            // GetEmailDecimalSymbolAsString returns empty.
            return WindLDR.Globals.Enums.EnumEmailDecimalSymbol.Period;
        }

        /// <summary>
        /// Gets the email seperating character as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetEmailSeperatingCharacterlAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the SNTP clock adjustment enabled as bool.
        /// </summary>
        /// <returns></returns>
        public virtual bool GetSntpClockAdjustmentEnabled()
        {
            // Clock adjustment is reported as off in the base class. The SNTP string getters below
            // are all empty to match.
            return false;
        }

        /// <summary>
        /// Gets the SNTP clock adjustment enabled as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSntpClockAdjustmentEnabledAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the SNTP server as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSntpServerAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the SNTP server port as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSntpServerPortAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the SNTP update date as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSntpUpdateDateAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the SNTP update time as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSntpUpdateTimeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the SNTP time zone as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSntpTimezoneAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the ping timeout as string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetPingTimeoutAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the web server port.
        /// </summary>
        /// <returns></returns>
        public virtual string GetWebServerPort()
        {
            // Web server getters return empty strings in the base class. The flags below mix true
            // and false defaults.
            return string.Empty;
        }

        /// <summary>
        /// Gets the web server user name.
        /// </summary>
        /// <returns></returns>
        public virtual string GetWebServerUserName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the web server password.
        /// </summary>
        /// <returns></returns>
        public virtual string GetWebServerPassword()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the actual web server password.
        /// </summary>
        /// <returns></returns>
        public virtual string GetActualWebServerPassword()
        {
            return string.Empty;
        }

        /// <summary>
        /// Determines whether [is enable web server].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is enable web server]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsEnableWebServer()
        {
            // The base class reports the web server as enabled, while most flags in this file
            // default to false.
            return true;
        }

        /// <summary>
        /// The base class reports no user settings for the web server.
        /// </summary>
        public virtual bool IsWSUserSettings()
        {
            return false;
        }

        public virtual bool IsSystemWebPageUsed()
        {
            // The base class reports the system web page as used, one of the few flags here that
            // default to true.
            return true;
        }

        public virtual bool IsEnableSSL()
        {
            // The base class reports SSL for the web server as off.
            return false;
        }

        public virtual bool IsEnableFTPServer()
        {
            // The base class reports the FTP server as off.
            return false;
        }

        public virtual string GetMonitoringInterval()
        {
            // The base class returns an empty string. Its paired setter discards the value, so a
            // set followed by a get does not round-trip here.
            return string.Empty;
        }

        /// <summary>
        /// The value is ignored in the base class. A derived class must override both this and
        /// GetMonitoringInterval to store and return it.
        /// </summary>
        public virtual void SetMonitoringInterval(int value)
        {
            
        }

        /// <summary>
        /// The base class returns empty, and its setter below ignores its input.
        /// </summary>
        public virtual string GetTrendMonitorInterval()
        {
            return string.Empty;
        }

        /// <summary>
        /// The value is discarded, so GetTrendMonitorInterval still returns empty afterwards in the
        /// base class.
        /// </summary>
        public virtual void SetTrendMonitorInterval(int value)
        {
            
        }

        public virtual string GetRedirectLocation()
        {
            // The base class has no redirect location and returns an empty string.
            return string.Empty; 
        }

        /// <summary>
        /// The base class returns empty no matter what was passed to SetWebServerSelectedLanguage.
        /// </summary>
        public virtual string GetWebServerSelectedLanguage()
        {
            return string.Empty;
        }

        /// <summary>
        /// The language value is discarded in the base class.
        /// </summary>
        public virtual void SetWebServerSelectedLanguage(string value)
        {
            
        }

        public virtual bool GetEnableDataRegisterMonitoring()
        {
            // The base class reports data register monitoring as off whatever value was set.
            return false;
        }

        /// <summary>
        /// The value is discarded, so GetEnableDataRegisterMonitoring keeps returning false in the
        /// base class.
        /// </summary>
        public virtual void SetEnableDataRegisterMonitoring(bool value)
        {
            
        }

        /// <summary>
        /// This is an auto-property, so it holds whatever is assigned and is null until then.
        /// Because it is virtual, a derived class may replace its storage.
        /// </summary>
        public virtual WindLDR.CommonInterfaces.ICanPort CanPort
        {
            get;
            set;
        }

        /// <summary>
        /// Same as CanPort: stored as assigned and null until set.
        /// </summary>
        public virtual WindLDR.CommonInterfaces.IPGNGroups PGNGroups
        {
            get;
            set;
        }

        /// <summary>
        /// Get the connection can setting string.
        /// </summary>
        /// <param name="printMode">Check if it is print mode.</param>
        /// <returns></returns>
        public virtual string GetConnectionCanSetting(WindLDR.Globals.Enums.EnumPrintMode printMode)
        {
            // The print mode argument is ignored in the base class, which always returns empty.
            return string.Empty;
        }

        /// <summary>
        /// Get the connection can baud rate string.
        /// </summary>
        /// <param name="ladder">The ladder.</param>
        /// <returns></returns>
        public virtual string GetConnectionCanBaudRate(WindLDR.CommonInterfaces.RungManagement.ILadder ladder)
        {
            // The ladder argument is ignored in the base class.
            return string.Empty;
        }

        /// <summary>
        /// Both arguments are ignored in the base class. This overload takes the port explicitly
        /// instead of using the CanPort property.
        /// </summary>
        public virtual string GetConnectionCanBaudRate(WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.CommonInterfaces.ICanPort argCanPort)
        {
            return string.Empty;
        }
        /// <summary>
        /// Get the connection can baud rate register string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetConnectionCanBaudRateRegister(WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.CommonInterfaces.ICanPort argCanPort)
        {
            // The base class returns empty whatever ladder and port are passed.
            return string.Empty;
        }

        /// <summary>
        /// An auto-property that starts at 0 until assigned.
        /// </summary>
        public virtual byte CommunicationCanSetting { get; set; }
        #endregion
        
        /// <summary>
        /// These explicit interface implementations are not virtual and are reachable only through
        /// an IFunctionAreaSettings reference. A derived class cannot override them and must
        /// re-implement the interface to change them. Here each one adds nothing to the compare
        /// result.
        /// </summary>
        void IFunctionAreaSettings.CompareInputFilterSettings(IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Explicit and empty: the compare result is left unchanged.
        /// </summary>
        void IFunctionAreaSettings.CompareCatchInputSettings(IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Explicit and empty: no data link rows are added to the compare result.
        /// </summary>
        void IFunctionAreaSettings.CompareDataLinkSettings(IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Explicit and empty: the compare result is left unchanged.
        /// </summary>
        void IFunctionAreaSettings.CompareModuleIDSettings(IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Explicit and empty: the compare result is left unchanged.
        /// </summary>
        void IFunctionAreaSettings.CompareOpenBusSettings(IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
        }

        public virtual bool IsWebPageEditorUsed()
        {
            // The base class reports the web page editor as used, which defaults to true like
            // IsEnableWebServer.
            return true;
        }

        public virtual bool IsEnableAccessCtrlSetting()
        {
            // The base class reports the access control setting as unavailable.
            return false;
        }

        /// <summary>
        /// Determines whether [is web page editor used in CPU] [the specified plc type].
        /// </summary>
        public virtual bool IsWebPageEditorUsedCPU()
        {
            // The CPU-specific web flags all default to false, unlike IsEnableWebServer and
            // IsSystemWebPageUsed, which default to true.
            return false;
        }

        public virtual bool IsEnableWebServerCPU()
        {
            // The base class reports false, independently of IsEnableWebServer.
            return false;
        }

        public virtual bool IsWSUserSettingsCPU()
        {
            // The base class reports false, like IsWSUserSettings.
            return false;
        }

        public virtual bool IsSystemWebPageUsedCPU()
        {
            // The base class reports false, although IsSystemWebPageUsed defaults to true.
            return false;
        }

        public virtual bool IsEnableBACnetIPSetting()
        {
            // The base class reports BACnet/IP settings as unavailable.
            return false;
        }

        public virtual bool IsEnableExtraDataRegister()
        {
            // The base class reports false.
            return false;
        }

        public virtual bool IsEnableEtherNetIPSetting()
        {
            // The base class reports EtherNet/IP settings as unavailable.
            return false;
        }

        /// <summary>
        /// Determines whether [is enabled recipe using internal memory of range 1or2].
        /// </summary>
        public virtual bool IsEnabledRecipeUsingInternalMemoryOfRange1or2(WindLDR.CommonInterfaces.RungManagement.ILadder ladder)
        {
            // The ladder argument is ignored, and the base class always reports false.
            return false;
        }

        public virtual bool IsEnableMQTTSettings()
        {
            // The base class reports MQTT settings as unavailable.
            return false;
        }

        public virtual bool IsMCProtocolClientUsed()
        {
            // The base class reports false.
            return false;
        }

        public virtual bool IsEnabledObfuscationOfUserPrograms()
        {
            // The base class reports false, and the support flag below is also false.
            return false;
        }

        public virtual bool IsSupportedObfuscationOfUserPrograms()
        {
            // The base class reports false.
            return false;
        }

        public virtual bool IsEnabledEnhancedModeSV2()
        {
            // The base class reports false.
            return false;
        }

        /// <summary>
        /// These explicit string getters return empty and cannot be overridden by a derived class
        /// without re-implementing the interface.
        /// </summary>
        string IFunctionAreaSettings.GetHscModeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetPresetInputAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetGateInputAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetHscUseComparisonOutputAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetHscUseClearPresetValueAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetUseDataLinkAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetDataLinkBaudRateAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetDataLinkRefreshOperationAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetDataLinkRecieveAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetUseKeyMatrixAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetKeyMatrixInputAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetKeyMatrixInputQuantityAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetKeyMatrixOutputAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetKeyMatrixOutputQuantityAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetCommunicationMasterModuleAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetCommunicationNodeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// The slave number is ignored, and the result is empty for any value.
        /// </summary>
        string IFunctionAreaSettings.GetSlaveStationTransmitAsString(int slave)
        {
            return string.Empty;
        }

        /// <summary>
        /// Explicit and returns empty in the base class.
        /// </summary>
        string IFunctionAreaSettings.GetModuleIDOperationSelectionAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// The module number is ignored, and the result is empty for any value.
        /// </summary>
        string IFunctionAreaSettings.GetModuleTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// The slave number is ignored, and the result is empty for any value.
        /// </summary>
        string IFunctionAreaSettings.GetSlaveStationReceiveAsString(int slave)
        {
            return string.Empty;
        }

        /// <summary>
        /// The module number is ignored by this and the other per-module getters below.
        /// </summary>
        string IFunctionAreaSettings.GetDigitalIOTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// The module number is ignored, and the result is empty.
        /// </summary>
        string IFunctionAreaSettings.GetDigitalIOSpecAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// The module number is ignored, and the result is empty.
        /// </summary>
        string IFunctionAreaSettings.GetDigitalIOPointAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// The module number is ignored, and the result is empty.
        /// </summary>
        string IFunctionAreaSettings.GetDigitalIOConnectorTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// The module number is ignored, and the result is empty.
        /// </summary>
        string IFunctionAreaSettings.GetFunctionalModuleTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// The module number is ignored, and the result is empty.
        /// </summary>
        string IFunctionAreaSettings.GetFunctionalModuleSpecAsString(int moduleNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// The slave number is ignored, and the result is empty.
        /// </summary>
        string IFunctionAreaSettings.GetDataLinkTransmitAsString(int slave)
        {
            return string.Empty;
        }

        /// <summary>
        /// The slave number is ignored, and the result is empty.
        /// </summary>
        string IFunctionAreaSettings.GetDataLinkReceiveAsString(int slave)
        {
            return string.Empty;
        }

        public virtual WindLDR.CommonInterfaces.RungManagement.ILCDSettings LCDSetting
        {
            // The getter always returns null in the base class, whatever was assigned.
            get { return null; }
            // The assigned value is discarded, so the getter above still returns null.
            set { }
        }

        public virtual string GetTurnOffInAsString()
        {
            // The base class returns empty.
            return string.Empty;
        }
    }
}
