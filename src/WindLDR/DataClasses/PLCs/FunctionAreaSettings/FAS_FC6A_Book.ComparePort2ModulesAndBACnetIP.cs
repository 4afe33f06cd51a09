/*
 * Builds side-by-side comparison trees for an FC6A book-type PLC. It compares the project's
 * settings with a second set of settings for Ethernet port 2, the expansion modules of each node,
 * and the BACnet/IP base settings and Device object. Every method creates CompareResultRow entries
 * that hold a label, a value for each side and, in some cases, an explicit match flag. Child rows
 * are nested under group rows, and each finished group is attached to a collection on
 * ICompareResult or to a caller-supplied row. CompareBACnetIP delegates the Device object to
 * CompareBACnetIPDeviceObject and the other object types to sibling comparers. Several BACnet rows
 * appear only when either side uses a nonzero protocol revision.
 */
using System;

using CommonInterfaces;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        /// <summary>
        /// 1つのノードが持つモジュールの数
        /// BOOKの場合は15個
        /// </summary>
        protected const int maxModuleNumOfOneNode = 15;


        /// <summary>
        /// The current side is read from the editor's PLC and the other side is uploadedFAS. Both
        /// are cast to FAS_FC6A_Book, so another settings type throws InvalidCastException before
        /// any row is built.
        /// </summary>
        public override void CompareEthernetPort2(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            Func<byte[], string> convert = delegate (byte[] array) 
            {
                return (array != null && array.Length == 4) ? string.Format("{0}.{1}.{2}.{3}", array[0], array[1], array[2], array[3]) : string.Empty;
            };
            var currentFAS = (FAS_FC6A_Book)programEditor.GetPlc().GetFunctionAreaSettings();
            var receivedFAS = (FAS_FC6A_Book)uploadedFAS;
            // A header row with empty value cells. It groups the network, management and
            // EtherNet/IP rows and is added to the result only at the end, after all its children
            // exist.
            var compareEthernetPortNode = new CompareResultRow(LoadString("ETHERNET_PORT_2_1"), string.Empty, string.Empty);

            // Ethernet Port 2 のネットワーク設定
            var networkSettingRow = new CompareResultRow(LoadString("NETWORK_SETTINGS_1"), string.Empty, string.Empty);
            {
                // Each address row passes the current side first and the received side second, the
                // same column order used throughout this file.
                networkSettingRow.AddChildNode(new CompareResultRow(LoadString("IP_ADDRESS_0"), convert(currentFAS.Network2IpAddress), convert(receivedFAS.Network2IpAddress)));
                networkSettingRow.AddChildNode(new CompareResultRow(LoadString("SUBNET_MASK_1"), convert(currentFAS.Network2SubnetMask), convert(receivedFAS.Network2SubnetMask)));
                networkSettingRow.AddChildNode(new CompareResultRow(LoadString("DEFAULT_GATEWAY_1"), convert(currentFAS.Network2DefaultGateway), convert(receivedFAS.Network2DefaultGateway)));
                networkSettingRow.AddChildNode(new CompareResultRow(LoadString("PRIMARY_DNS_SERVER_1"), convert(currentFAS.Network2PrimaryDns), convert(receivedFAS.Network2PrimaryDns)));
                networkSettingRow.AddChildNode(new CompareResultRow(LoadString("SECONDARY_DNS_SERVER_1"), convert(currentFAS.Network2SecondaryDns), convert(receivedFAS.Network2SecondaryDns)));
                // The D8630 option is compared as the string each side's getter returns, not as a
                // raw value.
                networkSettingRow.AddChildNode(new CompareResultRow(LoadString("ENABLE_D8630"), currentFAS.GetNetwork2OptionForD8630(), receivedFAS.GetNetwork2OptionForD8630()));
                compareEthernetPortNode.AddChildNode(networkSettingRow);
            }
            // Equipment Managementのタイムアウト            
            var equipmentManagementRow = new CompareResultRow(LoadString("NETWORK_MANAGEMENT_1"), string.Empty, string.Empty);
            {
                // The ping timeout is compared through its string form, so two values that format
                // the same show as equal.
                equipmentManagementRow.AddChildNode(new CompareResultRow(LoadString("PING_TIMEOUT_1"), currentFAS.GetPing2TimeoutAsString(), receivedFAS.GetPing2TimeoutAsString()));
                compareEthernetPortNode.AddChildNode(equipmentManagementRow);
            }
            // The EtherNet/IP row carries the enable strings as its own values. Detail rows are
            // nested under it only in the case below.
            var etherNetIPRow = new CompareResultRow(LoadString("IPSETTINGS_ETHERNET_IP_TITLE_0"), currentFAS.GetUseEtherNETIPAsString(), receivedFAS.GetUseEtherNETIPAsString());

            // Check to see if EtherNET/IP is enabled.  
            if (((currentFAS.EnableEtherNetIP & 0x01) == 0x01) && ((receivedFAS.EnableEtherNetIP & 0x01) == 0x01))
            {
                // Detail rows are added only when bit 0 of EnableEtherNetIP is set on both sides.
                // For example, 0x03 counts as enabled and 0x02 does not. If either side is
                // disabled, only the enable strings are compared.
                CompareEtherNETIP(etherNetIPRow, compareResult);
            }
            compareEthernetPortNode.AddChildNode(etherNetIPRow);

            // The finished port tree is attached last, so the result never holds a partly built
            // port node.
            compareResult.CompareFASResult.AddChildNode(compareEthernetPortNode);
        }

        /// <summary>
        /// Both sides are read from the PLCs of currentProgram and PLCcurrentProgram. Each node
        /// gets an optional slave-station row, an optional interface-module row, and then one row
        /// per unit from 1 to maxModuleNumOfOneNode.
        /// </summary>
        public override void CompareExpansionModule(IProgramEditor currentProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult, IProgramEditor PLCcurrentProgram)
        {
            currentProgram.GetPlc().GetFunctionAreaSettings();
            var currentProgramL = (ILadder)currentProgram;
            var PLCcurrentProgramL = (ILadder)PLCcurrentProgram;

            // Cut-down models have a single node and no per-node wrapper row. Other models get 11
            // nodes, with node 0 as the master and nodes 1 to 10 as slaves.
            bool isNodeCreate = true;
            if (Globals.Functions.GlobalFunctions.IsFC6ABookCutDown(Globals.Functions.GlobalFunctions.PLCType))
            {
                isNodeCreate = false;
            }

            // 節点数分（エラーチェック中でも固定節点を登録）
            int nodeNum = 11;
            // With one node the loop runs only for node 0, the master, so the slave-station branch
            // is never reached.
            if (isNodeCreate == false)
                nodeNum = 1;

            for (var node = 0; node < nodeNum; node++)
            {
                // Stays null on cut-down models. It is dereferenced only under the same
                // isNodeCreate test further down.
                ICompareResultRow oneNodeRow = null;
                if (isNodeCreate)
                {
                    // The localized format string receives the node index, so the node rows are
                    // numbered 0 through 10.
                    oneNodeRow = new CompareResultRow(string.Format(LoadString("PROJECT_WINDOW_NODE_0"), node), string.Empty, string.Empty);
                }
                // Collects every row for this node. It is attached either under oneNodeRow or
                // directly to the expansion-module result.
                var expansionModuleNode = new CompareResultRow(LoadString("PROJECT_WINDOW_EXPANSION_MODULE"), string.Empty, string.Empty);

                FAS_FC6A_Book fasData1 = (FAS_FC6A_Book)currentProgram.GetPlc().GetFunctionAreaSettings();
                FAS_FC6A_Book fasData2 = (FAS_FC6A_Book)PLCcurrentProgram.GetPlc().GetFunctionAreaSettings();

                // スレーブ局の指定        
                if (0 < node)
                {
                    // 1つのモジュールに以下の2つの情報が格納されている。                    
                    // 左：スレーブ局番号、右：ユニット番号

                    string slaveFirstModuleValue1 = string.Empty;
                    // Each getter fills its string through ref. An empty string on a side means no
                    // slave station is set there, and the row is skipped only when both sides are
                    // empty.
                    string slaveFirstModuleValue2 = string.Empty;
                    fasData1.GetExternalSlaveModule(node, ref slaveFirstModuleValue1);
                    fasData2.GetExternalSlaveModule(node, ref slaveFirstModuleValue2);


                    // 上位通信設定でスレーブ局番号がない場合はスキップ
                    if ((slaveFirstModuleValue1 != string.Empty) || (slaveFirstModuleValue2 != string.Empty))
                    {
                        // The row has an empty label and is marked mismatched on any text
                        // difference, including when one side is empty.
                        var isMatch = true;
                        if (slaveFirstModuleValue1 != slaveFirstModuleValue2)
                        {
                            isMatch = false;
                        }
                        expansionModuleNode.AddChildNode(new CompareResultRow(string.Empty, slaveFirstModuleValue1, slaveFirstModuleValue2, isMatch));
                    }
                }
                // Units are 1-based, so a type value of 0 can never equal unitNo.
                for (int unitNo = 1; unitNo <= maxModuleNumOfOneNode; ++unitNo)
                {
                    // A type stays 0 unless the getter sets it, which keeps the interface-module
                    // row from appearing for an unset side.
                    int type1 = 0;
                    int type2 = 0;

                    string moduleName1 = string.Empty;
                    string moduleName2 = string.Empty;

                    // マスター局
                    if (node == 0)
                    {
                        // The getter's arguments do not depend on unitNo, so it returns the same
                        // name and type on every iteration. Comparing the type with unitNo below
                        // places the interface-module row only at the unit whose number equals
                        // that type.
                        fasData1.GetExpansionInterfaceModuleOnExternalMasterSettings(ref moduleName1, ref type1);
                        if (moduleName1 == string.Empty)
                        {
                            // An empty module name forces type 0, which never matches any unitNo,
                            // so a side with no interface module adds no row.
                            type1 = 0;
                        }

                        fasData2.GetExpansionInterfaceModuleOnExternalMasterSettings(ref moduleName2, ref type2);
                        if (moduleName2 == string.Empty)
                        {
                            type2 = 0;
                        }
                    }
                    // スレーブ局
                    else
                    {
                        // The slave-side getter takes the node index, but like the master branch
                        // its result is independent of unitNo.
                        fasData1.GetExpansionInterfaceModuleOnExternalSlaveSettings(node, ref moduleName1, ref type1);
                        if (moduleName1 == string.Empty)
                        {
                            type1 = 0;
                        }

                        fasData2.GetExpansionInterfaceModuleOnExternalSlaveSettings(node, ref moduleName2, ref type2);
                        if (moduleName2 == string.Empty)
                        {
                            type2 = 0;
                        }
                    }
                    // If both types equal this unit, one row compares the names. For example,
                    // types 3 and 3 give a single row at unit 3, and types 3 and 5 give a
                    // current-only row at unit 3 and a received-only row at unit 5, both marked
                    // mismatched.
                    if ((unitNo == type1) && (unitNo == type2))
                    {
                        var isMatch = true;
                        if (moduleName1 != moduleName2)
                        {
                            isMatch = false;
                        }
                        expansionModuleNode.AddChildNode(new CompareResultRow(string.Empty, moduleName1, moduleName2, isMatch));
                    }
                    else if ((unitNo == type1) && (unitNo != type2))
                    {
                        expansionModuleNode.AddChildNode(new CompareResultRow(string.Empty, moduleName1, string.Empty, false));
                    }
                    else if ((unitNo != type1) && (unitNo == type2))
                    {
                        expansionModuleNode.AddChildNode(new CompareResultRow(string.Empty, string.Empty, moduleName2, false));
                    }

                    // Both names default to the localized "unused" text. A unit for which
                    // GetExpansionModuleDataFromFAS returns false therefore compares as unused.
                    string modulename1 = LoadString("IDS_UNUSED");
                    string modulename2 = LoadString("IDS_UNUSED");
                    byte[] values1;
                    byte[] values2;
                    int data1;

                    // data1 is shared by both calls. This works because each value is converted to
                    // a name right after its own call, before the next call overwrites it.
                    if (fasData1.GetExpansionModuleDataFromFAS(node, unitNo, out values1, out data1))
                    {
                        modulename1 = ConvertToModuleName(fasData1, data1);
                    }
                    if (fasData2.GetExpansionModuleDataFromFAS(node, unitNo, out values2, out data1))
                    {
                        modulename2 = ConvertToModuleName(fasData2, data1);
                    }
                    // Starts as a match. It turns false on a name difference, or when equal names
                    // carry different configuration bytes.
                    bool isMatch1 = true;

                    // compare Module names.
                    if (modulename1 != modulename2)
                    {
                        // Differing names decide the mismatch without comparing the configuration
                        // bytes.
                        isMatch1 = false;
                    }
                    // If modules are LoadString("IDS_UNUSED"), then don't check.
                    else if ((modulename1 == LoadString("IDS_UNUSED")) && (modulename1 == LoadString("IDS_UNUSED")))
                    {
                        // This branch is reached only when the names are equal, so both units are
                        // unused and their byte arrays are not inspected.
                        isMatch1 = true;
                    }
                    else
                    {
                        // Compare data.
                        for (int loop = 0; loop < values1.Length; loop++)
                        {
                            // Bytes are compared index by index up to values1.Length, stopping at
                            // the first difference. If values2 is shorter, the out-of-range read
                            // throws and is treated as a mismatch.
                            try
                            {
                                // Stop comparing if data values are not the same.
                                if (values2[loop] != values1[loop])
                                {
                                    isMatch1 = false;
                                    break;
                                }
                            }

                            // an exception will be caused if data's length is different.
                            catch (Exception)
                            {
                                isMatch1 = false;
                                break;
                            }
                        }
                    }

                    // Each unit gets this numbered row whether or not it is configured, so every
                    // node lists all 15 units.
                    expansionModuleNode.AddChildNode(new CompareResultRow(unitNo.ToString(), modulename1, modulename2, isMatch1));
                }

                // With per-node rows, the module group is nested under its node row before that
                // row is attached. On cut-down models the group is attached directly.
                if (isNodeCreate)
                {
                    oneNodeRow.AddChildNode(expansionModuleNode);
                    compareResult.CompareExpansionModuleSettingResult.AddChildNode(oneNodeRow);
                }
                else
                {
                    compareResult.CompareExpansionModuleSettingResult.AddChildNode(expansionModuleNode);
                }
            }
        }

        /// <summary>
        /// Adds the BACnet/IP base-setting rows and then an object list under compareResultRow. The
        /// table named dtUploaded comes from compareResult.UserProgram and fills the first value
        /// column, and dtPLC comes from PLCProgram and fills the second.
        /// </summary>
        public void CompareBACnetIP(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            ILadder currentProgram = (ILadder)compareResult.UserProgram;
            ILadder plcProgram = (ILadder)compareResult.PLCProgram;
            // Both program data tables are cast to BACnetIPDataTable. A different type throws
            // InvalidCastException.
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable dtUploaded = (WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable)currentProgram.BACnetIPDataTableData;
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable dtPLC = (WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable)plcProgram.BACnetIPDataTableData;

            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPBaseData baseUploaded = dtUploaded.GetBacnetIPBaseData();
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPBaseData basePLC = dtPLC.GetBacnetIPBaseData();
            string currentValue = "";
            string uploadValue = "";
            // The localized enabled and disabled texts are loaded once and reused for every flag
            // row below.
            string enable = LoadString("IDS_ENABLED");
            string disable = LoadString("IDS_DISABLED");

            //Select Standard
            if (baseUploaded.ProtocolRevision == 0)  // "ANSI/ASHRAE Standard 135-2012"
            {
                // Revision 0 maps to the 2012 standard text, and any other revision value maps to
                // the 2016 text.
                currentValue = "ANSI/ASHRAE Standard 135-2012";
            }
            else  // "ANSI/ASHRAE Standard 135-2016"
            {
                currentValue = "ANSI/ASHRAE Standard 135-2016";
            }

            if (basePLC.ProtocolRevision == 0)  // "ANSI/ASHRAE Standard 135-2012"
            {
                uploadValue = "ANSI/ASHRAE Standard 135-2012";
            }
            else  // "ANSI/ASHRAE Standard 135-2016"
            {
                uploadValue = "ANSI/ASHRAE Standard 135-2016";
            }

            compareResultRow.AddChildNode(new CompareResultRow(LoadString("BACNET_SELECT_STANDARD_1"), currentValue, uploadValue));

            // True only when either side's revision equals exactly 1. It gates the Network Number,
            // TimeSync, Network Port object and multi-state object rows. For example, revisions 0
            // and 1 give true, and the revision-0 side then shows empty cells in those rows.
            bool bACNetRev17 = (baseUploaded.ProtocolRevision == 1 || basePLC.ProtocolRevision == 1);

            //Device ID
            if (baseUploaded.DeviceIDType == 0)
            {
                // DeviceIDType 0 shows the fixed number, and 1 shows the data register text. Any
                // other type shows the literal "IP address", so two sides that both use that
                // source compare as equal.
                currentValue = baseUploaded.DeviceIDValue.ToString();
            }
            else if (baseUploaded.DeviceIDType == 1)
            {
                currentValue = baseUploaded.DeviceIDDataRegister;
            }
            else
            {
                currentValue = "IP address";
            }

            if (basePLC.DeviceIDType == 0)
            {
                uploadValue = basePLC.DeviceIDValue.ToString();
            }
            else if (basePLC.DeviceIDType == 1)
            {
                uploadValue = basePLC.DeviceIDDataRegister;
            }
            else
            {
                uploadValue = "IP address";
            }

            compareResultRow.AddChildNode(new CompareResultRow(LoadString("BACNET_DEVICE_ID_1"), currentValue, uploadValue));

            //Port Number
            if (baseUploaded.PortNoType == 0)
            {
                // PortNoType 0 shows the fixed port number, and any other type shows the data
                // register text.
                currentValue = baseUploaded.PortNoValue.ToString();
            }
            else
            {
                currentValue = baseUploaded.PortNoDataRegister;
            }

            if (basePLC.PortNoType == 0)
            {
                uploadValue = basePLC.PortNoValue.ToString();
            }
            else
            {
                uploadValue = basePLC.PortNoDataRegister;
            }

            compareResultRow.AddChildNode(new CompareResultRow(LoadString("BACNET_PORT_NUMBER_1"), currentValue, uploadValue));

            //Network Number
            if (bACNetRev17)
            {
                // Inside the gated block, a revision-0 side gets an empty cell, because only the
                // revision-1 path is considered to have a network number. The other side shows its
                // fixed value or register, chosen by NetworkNumberType.
                if (baseUploaded.ProtocolRevision == 0)
                {
                    currentValue = string.Empty;
                }
                else if (baseUploaded.NetworkNumberType == 0)
                {
                    currentValue = baseUploaded.NetworkNumberValue.ToString();
                }
                else
                {
                    currentValue = baseUploaded.NetworkNumberDataRegister;
                }


                if (basePLC.ProtocolRevision == 0)
                {
                    uploadValue = string.Empty;
                }
                else if (basePLC.NetworkNumberType == 0)
                {
                    uploadValue = basePLC.NetworkNumberValue.ToString();
                }
                else
                {
                    uploadValue = basePLC.NetworkNumberDataRegister;
                }

                compareResultRow.AddChildNode(new CompareResultRow(LoadString("BACNET_NETWORK_NUMBER_1"), currentValue, uploadValue));
            }

            //Use BACnet Function Start Bit
            if (baseUploaded.UseBACnetFunctionStartFlag)
            {
                // The start-flag row compares only the enabled or disabled texts, not any register
                // behind the flag.
                currentValue = enable;
            }
            else
            {
                currentValue = disable;
            }
            if (basePLC.UseBACnetFunctionStartFlag)
            {
                uploadValue = enable;
            }
            else
            {
                uploadValue = disable;
            }

            compareResultRow.AddChildNode(new CompareResultRow(LoadString("BACNET_USE_ENABLE_DISABLE_BIT_0"), currentValue, uploadValue));

            //Password
            currentValue = "";
            // The password is masked with one asterisk per character, so only the lengths can
            // differ. For example, "abcd" shows "****", and a side with UsePassword off shows an
            // empty cell.
            if (baseUploaded.UsePassword)
            {
                for (int i = 0; i < baseUploaded.Password.Length; i++)
                {
                    currentValue = currentValue + "*";
                }
            }

            uploadValue = "";
            if (basePLC.UsePassword)
            {
                for (int i = 0; i < basePLC.Password.Length; i++)
                {
                    uploadValue = uploadValue + "*";
                }
            }

            compareResultRow.AddChildNode(new CompareResultRow(LoadString("BACNET_PASSWORD_1"), currentValue, uploadValue));


            //Enable TimeSync(Broadcast)
            if (bACNetRev17)
            {
                // TimeSync is shown only for a nonzero-revision side. A revision-0 side gets an
                // empty cell, even when the gating condition is true because of the other side.
                if (baseUploaded.ProtocolRevision == 0)
                {
                    currentValue = string.Empty;
                }
                else
                {
                    currentValue = baseUploaded.EnableTimeSync ? enable : disable;
                }

                if (basePLC.ProtocolRevision == 0)
                {
                    uploadValue = string.Empty;
                }
                else
                {
                    uploadValue = basePLC.EnableTimeSync ? enable : disable;
                }

                compareResultRow.AddChildNode(new CompareResultRow(LoadString("BACNET_ENABLE_TIMESYNC_0"), currentValue, uploadValue));
            }

            //Unsubscribed COV Notification Frequency
            if (baseUploaded.UnsubscribedCOVFreqType == 0)
            {
                // UnsubscribedCOVFreqType 0 shows the fixed frequency, and any other type shows
                // the device text.
                currentValue = baseUploaded.UnsubscribedCOVFreq.ToString();
            }
            else
            {
                currentValue = baseUploaded.UnsubscribedCOVFreqDevice;
            }

            if (basePLC.UnsubscribedCOVFreqType == 0)
            {
                uploadValue = basePLC.UnsubscribedCOVFreq.ToString();
            }
            else
            {
                uploadValue = basePLC.UnsubscribedCOVFreqDevice;
            }
            compareResultRow.AddChildNode(new CompareResultRow(LoadString("BACNET_Unsubscribed_COV_FREQ_1"), currentValue, uploadValue));

            //Enable BBMD/Foreign Device
            if (baseUploaded.EnableForeignDevice)
            {
                // The foreign-device flag also decides, further down, whether each BBMD row shows
                // a value at all.
                currentValue = enable;
            }
            else
            {
                currentValue = disable;
            }
            if (basePLC.EnableForeignDevice)
            {
                uploadValue = enable;
            }
            else
            {
                uploadValue = disable;
            }
            compareResultRow.AddChildNode(new CompareResultRow(LoadString("BACNET_ENABLE_FOREIGN_DEVICE_0"), currentValue, uploadValue));

            //BBMD IP address
            var BBMDIPNode = new CompareResultRow(LoadString("BACNET_BBMD_IP_ADDRESS_1"), string.Empty, string.Empty);
            //IP Address
            if (baseUploaded.BBMDSettingType == WLRNV4CommonDialog.BACNet.EnumFixedValueDeviceDataTypes.FixedValue)
            {
                // The IP-address row shows a value only when the BBMD setting type is FixedValue.
                // Within it, data Type 0 shows the fixed text and any other type shows the device.
                // A side that uses a host name shows the disabled text instead.
                if (baseUploaded.BBMDIPAddressData.Type == 0)
                {
                    currentValue = baseUploaded.BBMDIPAddressData.FixedValue;
                }
                else
                {
                    currentValue = baseUploaded.BBMDIPAddressData.Device;
                }
            }
            else
            {
                currentValue = disable;
            }
            if (basePLC.BBMDSettingType == WLRNV4CommonDialog.BACNet.EnumFixedValueDeviceDataTypes.FixedValue)
            {
                if (basePLC.BBMDIPAddressData.Type == 0)
                {
                    uploadValue = basePLC.BBMDIPAddressData.FixedValue;
                }
                else
                {
                    uploadValue = basePLC.BBMDIPAddressData.Device;
                }
            }
            else
            {
                uploadValue = disable;
            }

            // A disabled foreign device blanks the cell whatever was chosen above, so the disabled
            // text appears only when the foreign device is enabled but set to the other BBMD kind.
            if (!baseUploaded.EnableForeignDevice)
            {
                currentValue = string.Empty;
            }
            if (!basePLC.EnableForeignDevice)
            {
                uploadValue = string.Empty;
            }

            BBMDIPNode.AddChildNode(new CompareResultRow(LoadString("IP_ADDRESS_0"), currentValue, uploadValue));

            //Host name
            if (baseUploaded.BBMDSettingType == WLRNV4CommonDialog.BACNet.EnumFixedValueDeviceDataTypes.Hostname)
            {
                // The host-name row mirrors the IP-address row: it shows a value only for the
                // Hostname setting type, then is blanked when the foreign device is disabled.
                if (baseUploaded.BBMDHostNameData.Type == 0)
                {
                    currentValue = baseUploaded.BBMDHostNameData.FixedValue;
                }
                else
                {
                    currentValue = baseUploaded.BBMDHostNameData.Device;
                }
            }
            else
            {
                currentValue = disable;
            }
            if (basePLC.BBMDSettingType == WLRNV4CommonDialog.BACNet.EnumFixedValueDeviceDataTypes.Hostname)
            {
                if (basePLC.BBMDHostNameData.Type == 0)
                {
                    uploadValue = basePLC.BBMDHostNameData.FixedValue;
                }
                else
                {
                    uploadValue = basePLC.BBMDHostNameData.Device;
                }
            }
            else
            {
                uploadValue = disable;
            }
            if (!baseUploaded.EnableForeignDevice)
            {
                currentValue = string.Empty;
            }
            if (!basePLC.EnableForeignDevice)
            {
                uploadValue = string.Empty;
            }
            BBMDIPNode.AddChildNode(new CompareResultRow(LoadString("HOST_NAME_1"), currentValue, uploadValue));

            // The IP-address and host-name rows are nested under one BBMD group row, and the port,
            // lifetime and trigger rows follow as siblings of that group.
            compareResultRow.AddChildNode(BBMDIPNode);


            //UDP Port Number
            if (baseUploaded.BBMDPortNoType == 0)
            {
                // BBMDPortNoType 0 shows the fixed port and any other type shows the device.
                // Either value is then blanked for a side whose foreign device is disabled.
                currentValue = baseUploaded.BBMDPortNoValue.ToString();
            }
            else
            {
                currentValue = baseUploaded.BBMDPortNoDevice;
            }
            if (basePLC.BBMDPortNoType == 0)
            {
                uploadValue = basePLC.BBMDPortNoValue.ToString();
            }
            else
            {
                uploadValue = basePLC.BBMDPortNoDevice;
            }
            if (!baseUploaded.EnableForeignDevice)
            {
                currentValue = string.Empty;
            }
            if (!basePLC.EnableForeignDevice)
            {
                uploadValue = string.Empty;
            }
            compareResultRow.AddChildNode(new CompareResultRow(LoadString("BACNET_BBMD_PORT_NUMBER_1"), currentValue, uploadValue));

            //Lifetime(FD)
            if (baseUploaded.EnableForeignDevice)
            {
                // Revision 0 always shows the fixed lifetime. Other revisions choose between the
                // fixed lifetime and the device text by LifetimeType. A disabled foreign device
                // gives an empty cell.
                if (baseUploaded.ProtocolRevision == 0)
                {
                    currentValue = baseUploaded.LifetimeForFD.ToString();
                }
                else
                {
                    currentValue = baseUploaded.LifetimeType == 0 ? baseUploaded.LifetimeForFD.ToString() : baseUploaded.LifetimeDevice;
                }
            }
            else
            {
                currentValue = string.Empty;
            }
            if (basePLC.EnableForeignDevice)
            {
                if (basePLC.ProtocolRevision == 0)
                {
                    uploadValue = basePLC.LifetimeForFD.ToString();
                }
                else
                {
                    uploadValue = basePLC.LifetimeType == 0 ? basePLC.LifetimeForFD.ToString() : basePLC.LifetimeDevice;
                }
            }
            else
            {
                uploadValue = string.Empty;
            }
            compareResultRow.AddChildNode(new CompareResultRow(LoadString("BACNET_LIFETIME_FD_1"), currentValue, uploadValue));

            //Registration trigger			
            currentValue = baseUploaded.RegTriggerDevice;
            // Only the trigger device text is compared, and it is blanked for a side whose foreign
            // device is disabled.
            uploadValue = basePLC.RegTriggerDevice;

            if (!baseUploaded.EnableForeignDevice)
            {
                currentValue = string.Empty;
            }
            if (!basePLC.EnableForeignDevice)
            {
                uploadValue = string.Empty;
            }
            compareResultRow.AddChildNode(new CompareResultRow(LoadString("BACNET_REGISTRATION_TRIGGER_1"), currentValue, uploadValue));

            //Object List
            var ObjectListNode = new CompareResultRow(LoadString("BACNET_OBJECT_LIST_0"), string.Empty, string.Empty);

            //Device Object
            var DeviceObjectNode = new CompareResultRow("Device Object", string.Empty, string.Empty);
            // The Device object gets its own group row filled by CompareBACnetIPDeviceObject. The
            // object comparers below receive ObjectListNode itself and add their rows to it.
            CompareBACnetIPDeviceObject(DeviceObjectNode, compareResult);
            ObjectListNode.AddChildNode(DeviceObjectNode);

            //Network Port Object
            if (bACNetRev17)
            {
                // The Network Port object is compared only under the same exact-revision-1
                // condition as the Network Number row.
                CompareBACnetIPNetworkPortObject(ObjectListNode, compareResult);
            }
            //Analog Input Object
            CompareBACnetIPAnalogInputObject(ObjectListNode, compareResult);

            //Analog Output Object
            CompareBACnetIPAnalogOutputObject(ObjectListNode, compareResult);

            //Analog Value Object
            CompareBACnetIPAnalogValueObject(ObjectListNode, compareResult);

            //Binary Input Object
            CompareBACnetIPBinaryInputObject(ObjectListNode, compareResult);

            //Binary Output Object
            CompareBACnetIPBinaryOutputObject(ObjectListNode, compareResult);

            //Binary Value Object
            CompareBACnetIPBinaryValueObject(ObjectListNode, compareResult);

            // The multi-state object types are compared only when either side's revision is
            // exactly 1.
            if (bACNetRev17)
            {
                //Multi-state Input Object
                CompareBACnetIPMultiStateInputObject(ObjectListNode, compareResult);

                //Multi-state Output Object
                CompareBACnetIPMultiStateOutputObject(ObjectListNode, compareResult);

                //Multi-state Value Object
                CompareBACnetIPMultiStateValueObject(ObjectListNode, compareResult);
            }

            // The object list is attached last, after every object comparer has filled it.
            compareResultRow.AddChildNode(ObjectListNode);

        }

        /// <summary>
        /// Adds one row per Device object property in a fixed order. Properties with no stored
        /// value get rows with empty or fixed texts on both sides, so they are listed but never
        /// differ. Revision-dependent rows use a test of revision not equal to 0, unlike the test
        /// for exactly 1 in CompareBACnetIP.
        /// </summary>
        public void CompareBACnetIPDeviceObject(ICompareResultRow compareResultRow, ICompareResult compareResult)
        {
            //IPDevice Object
            ILadder currentProgram = (ILadder)compareResult.UserProgram;
            ILadder plcProgram = (ILadder)compareResult.PLCProgram;
            // The data tables are re-read from compareResult here rather than passed in, so this
            // method can be called on its own with any parent row.
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable dtUploaded = (WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable)currentProgram.BACnetIPDataTableData;
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable dtPLC = (WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDataTable)plcProgram.BACnetIPDataTableData;

            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDeviceData DeviceObjectUploaded = dtUploaded.GetBACnetIPDeviceData();
            WLRNV4CommonDialog.BACNet.DataClasses.BACnetIPDeviceData DeviceObjectPLC = dtPLC.GetBACnetIPDeviceData();
            string currentValue = "";
            string uploadValue = "";

            // The base data is read again for each revision test below, so a side counts as the
            // newer revision for any nonzero ProtocolRevision.
            bool isProtocolRev17Uploaded = dtUploaded.GetBacnetIPBaseData().ProtocolRevision != 0;
            bool isProtocolRev17PLC = dtPLC.GetBacnetIPBaseData().ProtocolRevision != 0;

            //Object_Identifier
            currentValue = DeviceObjectUploaded.Object_Identifier;
            uploadValue = DeviceObjectPLC.Object_Identifier;

            compareResultRow.AddChildNode(new CompareResultRow("Object_Identifier", currentValue, uploadValue));

            //Object_Name
            currentValue = DeviceObjectUploaded.Object_Name;
            uploadValue = DeviceObjectPLC.Object_Name;

            compareResultRow.AddChildNode(new CompareResultRow("Object_Name", currentValue, uploadValue));

            //Object_Type
            currentValue = DeviceObjectUploaded.Object_Type;
            uploadValue = DeviceObjectPLC.Object_Type;

            compareResultRow.AddChildNode(new CompareResultRow("Object_Type", currentValue, uploadValue));

            //System_Status
            compareResultRow.AddChildNode(new CompareResultRow("System_Status", "OPERATIONAL", "OPERATIONAL"));

            //Vendor_Name
            currentValue = DeviceObjectUploaded.Vendor_Name;
            uploadValue = DeviceObjectPLC.Vendor_Name;

            compareResultRow.AddChildNode(new CompareResultRow("Vendor_Name", currentValue, uploadValue));

            //Vendor_Identifier
            currentValue = DeviceObjectUploaded.Vendor_Identifier.ToString();
            // Vendor_Identifier is numeric, so both sides are converted to strings before
            // comparison.
            uploadValue = DeviceObjectPLC.Vendor_Identifier.ToString();

            compareResultRow.AddChildNode(new CompareResultRow("Vendor_Identifier", currentValue, uploadValue));

            //Model_Name
            currentValue = DeviceObjectUploaded.Model_Name;
            uploadValue = DeviceObjectPLC.Model_Name;

            compareResultRow.AddChildNode(new CompareResultRow("Model_Name", currentValue, uploadValue));

            //Firmware_Revision
            currentValue = DeviceObjectUploaded.Firmware_Revision;
            uploadValue = DeviceObjectPLC.Firmware_Revision;

            compareResultRow.AddChildNode(new CompareResultRow("Firmware_Revision", currentValue, uploadValue));

            //Application_Software_Version
            currentValue = DeviceObjectUploaded.Application_Software_Version;
            uploadValue = DeviceObjectPLC.Application_Software_Version;

            compareResultRow.AddChildNode(new CompareResultRow("Application_Software_Version", currentValue, uploadValue));

            //Location
            currentValue = DeviceObjectUploaded.Location;
            uploadValue = DeviceObjectPLC.Location;

            compareResultRow.AddChildNode(new CompareResultRow("Location", currentValue, uploadValue));

            //Description
            currentValue = DeviceObjectUploaded.Description;
            uploadValue = DeviceObjectPLC.Description;

            compareResultRow.AddChildNode(new CompareResultRow("Description", currentValue, uploadValue));

            //Protocol_Version
            currentValue = string.Empty;
            // Protocol_Version and Protocol_Revision are listed with empty cells on both sides, so
            // they never show a difference.
            uploadValue = string.Empty;

            compareResultRow.AddChildNode(new CompareResultRow("Protocol_Version", currentValue, uploadValue));

            //Protocol_Revision
            currentValue = string.Empty;
            uploadValue = string.Empty;

            compareResultRow.AddChildNode(new CompareResultRow("Protocol_Revision", currentValue, uploadValue));

            //Protocol_Services_Supported
            compareResultRow.AddChildNode(new CompareResultRow("Protocol_Services_Supported", string.Empty, string.Empty));

            //Protocol_Object_Types_Supported
            compareResultRow.AddChildNode(new CompareResultRow("Protocol_Object_Types_Supported", string.Empty, string.Empty));

            //Object_List
            compareResultRow.AddChildNode(new CompareResultRow("Object_List", string.Empty, string.Empty));

            //Max_APDU_Length_Accepted
            currentValue = DeviceObjectUploaded.Max_APDU_Length_Accepted.ToString();
            // Max_APDU_Length_Accepted is one of the few numeric properties actually read from
            // each side's device data.
            uploadValue = DeviceObjectPLC.Max_APDU_Length_Accepted.ToString();

            compareResultRow.AddChildNode(new CompareResultRow("Max_APDU_Length_Accepted", currentValue, uploadValue));

            //Segmentation_Supported
            compareResultRow.AddChildNode(new CompareResultRow("Segmentation_Supported", string.Empty, string.Empty));

            //Max_Segments_Accepted
            if (isProtocolRev17Uploaded || isProtocolRev17PLC)
            {
                // The row appears when either side has a nonzero revision. Such a side shows the
                // fixed "8" and a revision-0 side shows an empty cell.
                currentValue = isProtocolRev17Uploaded ? "8" : string.Empty;
                uploadValue = isProtocolRev17PLC ? "8" : string.Empty;

                compareResultRow.AddChildNode(new CompareResultRow("Max_Segments_Accepted", currentValue, uploadValue));
            }

            //Local_Time
            //Local_Date
            compareResultRow.AddChildNode(new CompareResultRow("Local_Time", string.Empty, string.Empty));
            // Local_Time and Local_Date are listed with empty cells on both sides.
            compareResultRow.AddChildNode(new CompareResultRow("Local_Date", string.Empty, string.Empty));

            //APDU_Segment_Timeout
            if (isProtocolRev17Uploaded || isProtocolRev17PLC)
            {
                // Each side shows its stored segment timeout only if its own revision is nonzero.
                // Otherwise its cell is empty, which marks the revisions as different.
                currentValue = isProtocolRev17Uploaded ? DeviceObjectUploaded.APDU_Segment_Timeout.ToString() : string.Empty;
                uploadValue = isProtocolRev17PLC ? DeviceObjectPLC.APDU_Segment_Timeout.ToString() : string.Empty;

                compareResultRow.AddChildNode(new CompareResultRow("APDU_Segment_Timeout", currentValue, uploadValue));
            }

            //APDU_Timeout
            if (dtUploaded.GetBacnetIPBaseData().ProtocolRevision == 0)
            {
                // A revision-0 side shows the fixed "3000" instead of its stored APDU_Timeout, so
                // two revision-0 sides always match on this row.
                currentValue = "3000";
            }
            else
            {
                currentValue = DeviceObjectUploaded.APDU_Timeout.ToString();
            }

            if (dtPLC.GetBacnetIPBaseData().ProtocolRevision == 0)
            {
                uploadValue = "3000";
            }
            else
            {
                uploadValue = DeviceObjectPLC.APDU_Timeout.ToString();
            }

            compareResultRow.AddChildNode(new CompareResultRow("APDU_Timeout", currentValue, uploadValue));

            //Number_of_APDU_Retries
            if (dtUploaded.GetBacnetIPBaseData().ProtocolRevision == 0)
            {
                // A revision-0 side shows the fixed "3" retries instead of its stored count.
                currentValue = "3";
            }
            else
            {
                currentValue = DeviceObjectUploaded.Number_of_APDU_Retries.ToString();
            }

            if (dtPLC.GetBacnetIPBaseData().ProtocolRevision == 0)
            {
                uploadValue = "3";
            }
            else
            {
                uploadValue = DeviceObjectPLC.Number_of_APDU_Retries.ToString();
            }

            compareResultRow.AddChildNode(new CompareResultRow("Number_of_APDU_Retries", currentValue, uploadValue));

            //Device_Address_Binding
            compareResultRow.AddChildNode(new CompareResultRow("Device_Address_Binding", string.Empty, string.Empty));

            // Database_Revision has no comment marker like its neighbours but follows the same
            // pattern: listed with empty cells on both sides.
            compareResultRow.AddChildNode(new CompareResultRow("Database_Revision", string.Empty, string.Empty));

            //Active_COV_Subscriptions
            if (isProtocolRev17Uploaded || isProtocolRev17PLC)
            {
                // Active_COV_Subscriptions is listed, with empty cells on both sides, only when
                // either side has a nonzero revision.
                compareResultRow.AddChildNode(new CompareResultRow("Active_COV_Subscriptions", string.Empty, string.Empty));
            }

            //Profile_Name
            if (dtUploaded.GetBacnetIPBaseData().ProtocolRevision == 0)
            {
                // A revision-0 side shows an empty Profile_Name, so a stored name on that side is
                // not compared.
                currentValue = string.Empty;
            }
            else
            {
                currentValue = DeviceObjectUploaded.Profile_Name;
            }

            if (dtPLC.GetBacnetIPBaseData().ProtocolRevision == 0)
            {
                uploadValue = string.Empty;
            }
            else
            {
                uploadValue = DeviceObjectPLC.Profile_Name;
            }

            compareResultRow.AddChildNode(new CompareResultRow("Profile_Name", currentValue, uploadValue));
        }
    }
}
