/*
 * Builds the list of device addresses that the FC6A function area settings reserve, each as a
 * UsedDeviceAddress entry tagged with a localized setting caption. GetUsedDeviceAddress works in a
 * fixed order: run/stop inputs, high-speed counter comparison registers, each serial port's
 * communication mode, Modbus master request tables read from the program editor (serial ports
 * below 34, network connections from 34), Ethernet and HMI module DHCP, DNS and email register
 * blocks, and finally module and cartridge usage. The port helpers at the end decode the packed
 * per-port option word in _communicationOptionsPort. GetUsedDeviceAddress calls GetPortStatusDR
 * and GetPortSingleDrRequest to turn that word into status registers and per-request error
 * registers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        #region Get device usage information
        /// <summary>
        /// Get device address usage information
        /// </summary>
        /// <param name="program">program editor</param>
        /// <returns>collection of devices used</returns>
        public override List<UsedDeviceAddress> GetUsedDeviceAddress(IProgramEditor program)
        {
            // Entries are only appended and never de-duplicated. One address can appear more than
            // once if two settings claim it, such as two ports sharing a register block.
            List<UsedDeviceAddress> addressCollection =
                new List<UsedDeviceAddress>();
            string name = string.Empty;

            // A stop or reset input of 255 counts as unassigned and adds nothing. Otherwise the
            // input number is appended to "I" as is, and both inputs share the run/stop caption.
            if (this.StopInput != 255)
                addressCollection.Add(new UsedDeviceAddress(
                    xmlResourceManager.GetMLString("RUN_STOP_CONTROL_0"),
                    "I" + this.StopInput.ToString(),
                    EnumDataTypes.NoDataType,
                    "-")) ;
            if (this.ResetInput != 255)
                addressCollection.Add(new UsedDeviceAddress(
                    xmlResourceManager.GetMLString("RUN_STOP_CONTROL_0"),
                    "I" + this.ResetInput.ToString(),
                    EnumDataTypes.NoDataType,
                    "-"));

            // Six counter groups are checked. GetSpecialInputGroup and GetHSCCompartionAction take
            // 1-based group numbers, while _listHscParameters is indexed from 0.
            for (int i = 0; i < 6; ++i)
            {
                if (this.GetSpecialInputGroup(i + 1) == SpecialInput.HighSpeed_counter_valid ||
                    this.GetSpecialInputGroup(i + 1) == SpecialInput.HighSpeed_counter_valid_Z05)
                {
                    // Registers are listed only when a comparison action is configured. A counter
                    // with no action reserves nothing here, even if its input group is enabled.
                    if (this.GetHSCCompartionAction(i + 1) != (int)HscCompartionAction.NoAction)
                    {
                        // int.Parse throws a FormatException if the comparison count text is not
                        // an integer, so that text must always be numeric.
                        int number = int.Parse(this.GetHSCNumOfComparisonAsString(this._listHscParameters[i]));
                        // The block starts at the counter's configured register. It has four fixed
                        // registers at offsets 0 to 3, followed by two registers per comparison.
                        string startAddr = "D" + this.GetHSCDeviceAddressAsString(this._listHscParameters[i]);
                        addressCollection.Add(new UsedDeviceAddress(
                            xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"),
                            startAddr,
                            EnumDataTypes.NoDataType,
                            "-"));
                        addressCollection.Add(new UsedDeviceAddress(
                            xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"),
                            GlobalFunctions.IncrementOperand(startAddr, 1),
                            EnumDataTypes.NoDataType,
                            "-"));
                        addressCollection.Add(new UsedDeviceAddress(
                            xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"),
                            GlobalFunctions.IncrementOperand(startAddr, 2),
                            EnumDataTypes.NoDataType,
                            "-"));
                        addressCollection.Add(new UsedDeviceAddress(
                            xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"),
                            GlobalFunctions.IncrementOperand(startAddr, 3),
                            EnumDataTypes.NoDataType,
                            "-"));
                        // Comparison j uses offsets 4+2j and 5+2j. With two comparisons the block
                        // covers offsets 0 through 7. A count of zero or less adds only the four
                        // fixed registers.
                        for (uint j = 0; j < number; ++j)
                        {
                            addressCollection.Add(new UsedDeviceAddress(
                                xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"),
                                GlobalFunctions.IncrementOperand(startAddr, 4 + j * 2),
                                EnumDataTypes.NoDataType,
                                "-"));
                            addressCollection.Add(new UsedDeviceAddress(
                                xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_SETTINGS_0"),
                                GlobalFunctions.IncrementOperand(startAddr, 4 + j * 2 + 1),
                                EnumDataTypes.NoDataType,
                                "-"));
                        }
                    }
                }
            }

            // When set, hasSkip suppresses the status register and the Modbus slave enable block
            // of the next port only. It is set after a Modbus slave port whose option byte has
            // both 0x60 bits.
            bool hasSkip = false;
            // Port numbers passed to the Get* helpers are 1-based, so the loop passes i + 1
            // everywhere.
            for (int i = 0; i < MaxCommunicationSettingsPort; i++)
            {
                byte commParaOption = GetCommParametersOption(i + 1);
                byte commModePort = GetCommModePort(i + 1);

                switch (commModePort)
                {
                    case 0:
                    case 48:
                    case 64:   //DataLink Slave, Modbus Slave or Maintenance Port
                        // Bit 0x80 of the format byte decides whether the port reserves a fixed
                        // status register. The caption depends on the mode: 48 uses the data link
                        // slave caption, 0 the maintenance caption, and 64 the Modbus slave
                        // caption.
                        if ((GetCommFormat(i + 1) & 0x80) == 0x80)
                        {
                            if (GetCommModePort(i + 1) == 48)
                            {
                                name = xmlResourceManager.GetMLString("IDS_DATALINK_SLAVE_SETTINGS");
                            }
                            else if (GetCommModePort(i + 1) == 0)
                            {
                                name = xmlResourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL");
                            }
                            else
                            {
                                name = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE");
                            }

                            if (!hasSkip)
                            {
                                // Port 1 maps to D8100, port 2 to D8102 and port 3 to D8103. Ports
                                // 4 to 9 count up from D8040, so port 6 gives offset 2 from D8040.
                                // Ports 10 and above count up from D8735, so port 12 gives offset
                                // 2 from D8735.
                                switch (i + 1)
                                {
                                    case 1:
                                        addressCollection.Add(new UsedDeviceAddress(name, "D8100", EnumDataTypes.NoDataType, "-"));
                                        break;
                                    case 2:
                                        addressCollection.Add(new UsedDeviceAddress(name, "D8102", EnumDataTypes.NoDataType, "-"));
                                        break;
                                    case 3:
                                        addressCollection.Add(new UsedDeviceAddress(name, "D8103", EnumDataTypes.NoDataType, "-"));
                                        break;
                                    case int number when (number >= 4 && number <= 9):
                                        addressCollection.Add(new UsedDeviceAddress(name, GlobalFunctions.IncrementOperand("D8040", (uint)(number - 4)), EnumDataTypes.NoDataType, "-"));
                                        break;
                                    case int number when (number >= 10 && number <= MaxCommunicationSettingsPort):
                                        addressCollection.Add(new UsedDeviceAddress(name, GlobalFunctions.IncrementOperand("D8735", (uint)(number - 10)), EnumDataTypes.NoDataType, "-"));
                                        break;
                                }
                            }
                        }
                        // A data link slave port reserves its status register, when one is set,
                        // plus six transmit and six receive registers. These always come from
                        // SlaveStationDevice[0], whatever the port number.
                        if (GetCommModePort(i + 1) == (byte)EnumCommunicationMode._048_DataLinkSlave_Loop_CPU)
                        {
                            if (GetPortStatusDR(i + 1) != String.Empty)
                            {
                                addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATALINK_SLAVE_SETTINGS"),
                                    GetPortStatusDR(i + 1), EnumDataTypes.NoDataType, "-"));
                            }

                            for (int j = 0; j < 6; ++j)
                            {
                                addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATALINK_SLAVE_SETTINGS"),
                                    GlobalFunctions.IncrementOperand(SlaveStationDevice[0].TransmitData, (uint)(j)), EnumDataTypes.NoDataType, "-"));
                            }

                            for (int j = 0; j < 6; ++j)
                            {
                                addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("IDS_DATALINK_SLAVE_SETTINGS"),
                                    GlobalFunctions.IncrementOperand(SlaveStationDevice[0].ReceiveData, (uint)(j)), EnumDataTypes.NoDataType, "-"));
                            }
                        }

                        // A Modbus slave port with option bit 0x80 reserves eight consecutive
                        // registers from its enable-setting device number. The number is
                        // zero-padded to four digits, so 5 becomes D0005. This block is skipped
                        // when the previous port set hasSkip.
                        if (GetCommModePort(i + 1) == (byte)EnumCommunicationMode._064_ModbusSlave_CPU)
                        {
                            name = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE");
                            if (0x80 == (commParaOption & 0x80) && !hasSkip)
                            {
                                uint drNo = this.GetEnableSettingDeviseNumber(i + 1);
                                string operand = "D" + drNo.ToString("0000");
                                addressCollection.Add(new UsedDeviceAddress(name, operand, EnumDataTypes.NoDataType, "-"));

                                for (uint j = 1; j <= 7; ++j)
                                {
                                    addressCollection.Add(new UsedDeviceAddress(
                                        name, GlobalFunctions.IncrementOperand(operand, j), EnumDataTypes.NoDataType, "-"));
                                }
                            }
                        }
                        break;
                    // User communication (16) and Modbus master (96) reserve the same
                    // eight-register block as the Modbus slave. They ignore hasSkip and differ
                    // only in the caption.
                    case 16:
                    case 96:
                        if (GetCommModePort(i + 1) == (byte)EnumCommunicationMode._016_UserCommunication)
                        {
                            name = xmlResourceManager.GetMLString("IDS_USER_PROTOCOL");
                        }
                        else
                        {
                            name = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER");
                        }

                        if (0x80 == (commParaOption & 0x80))
                        {
                            uint drNo = this.GetEnableSettingDeviseNumber(i + 1);
                            string operand = "D" + drNo.ToString("0000");
                            addressCollection.Add(new UsedDeviceAddress(name, operand, EnumDataTypes.NoDataType, "-"));

                            for (uint j = 1; j <= 7; ++j)
                            {
                                addressCollection.Add(new UsedDeviceAddress(
                                    name, GlobalFunctions.IncrementOperand(operand, j), EnumDataTypes.NoDataType, "-"));
                            }
                        }

                        break;
                    // slaveNumber ends at the highest slave index whose setting byte is nonzero,
                    // so zero entries below it are still walked. For settings {0x21, 0, 0x03},
                    // slaveNumber is 3, and slave 2 still reserves its status register at offset
                    // 1.
                    case 32:
                        int slaveNumber = 0;
                        for (int j = 0; j < DatalinkCommunicationSettings.Length; j++)
                        {
                            if(DatalinkCommunicationSettings[j] != 0)
                            {
                                slaveNumber = j + 1;
                            }
                        }
                        for (int j = 0; j < slaveNumber; ++j)
                        {
                            // Each walked slave reserves one status register, counted up from the
                            // port's status register by the slave index.
                            addressCollection.Add(new UsedDeviceAddress(
                                xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"),
                                GlobalFunctions.IncrementOperand(GetPortStatusDR(i + 1), (uint)(j)),
                                EnumDataTypes.NoDataType,
                                "-"));
                            // The low nibble is the transmit register count and the high nibble
                            // the receive count. For 0x21, the code lists 1 transmit register and
                            // 2 receive registers.
                            int TD_Number = this.DatalinkCommunicationSettings[j] & 0xF;
                            for (int k = 0; k < TD_Number; ++k)
                            {
                                addressCollection.Add(new UsedDeviceAddress(
                                    xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"),
                                    GlobalFunctions.IncrementOperand(this.SlaveStationDevice[j].TransmitData, (uint)(k)),
                                    EnumDataTypes.NoDataType,
                                    "-"));
                            }
                            int RD_Number = (this.DatalinkCommunicationSettings[j] >> 4) & 0xF;
                            for (int k = 0; k < RD_Number; ++k)
                            {
                                addressCollection.Add(new UsedDeviceAddress(
                                    xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"),
                                    GlobalFunctions.IncrementOperand(this.SlaveStationDevice[j].ReceiveData, (uint)(k)),
                                    EnumDataTypes.NoDataType,
                                    "-"));
                            }
                            // The completion relay is listed only for slaves that exchange at
                            // least one register. A slave whose counts are both zero keeps only
                            // its status register.
                            if (TD_Number != 0 || RD_Number != 0) 
                            {
                                addressCollection.Add(new UsedDeviceAddress(
                                xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"),
                                this.SlaveStationDevice[j].CommunicationCompletionRelay,
                                EnumDataTypes.NoDataType,
                                "-"));
                            }
                        }
                        // M8117 is added once for each port in data link master mode, after all
                        // its slaves.
                        addressCollection.Add(new UsedDeviceAddress(
                            xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER_SETTINGS"),
                            "M8117",
                            EnumDataTypes.NoDataType,
                            "-"));

                        break;
                }
 
                // hasSkip stays set for exactly one following port. That port skips the check
                // below and clears the flag. For example, if port 2 is mode 64 with option bits
                // 0x60, port 3's status and enable entries are suppressed, and port 4 is handled
                // normally.
                if(hasSkip == false)
                {
                    if(commModePort == 64 && (commParaOption & 0x60) == 0x60)
                    {
                        hasSkip = true;
                    }
                }
                else
                {
                    hasSkip = false;
                }
            }

            // The table maps a port number key to a List<ushort> of Modbus settings. Keys below 34
            // are serial ports. Keys 34 and above select ConnectionSetting[key - 34] in the
            // network loop further down.
            Hashtable commInfo = program.GetModbusInfo();

            //modbus master
            name = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER");
            foreach (DictionaryEntry comInfo in commInfo)
            {
                int portNo = Convert.ToInt32(comInfo.Key);
                if (portNo >= 34)
                {
                    continue;
                }

                // A table exists for any port the program uses. Only ports currently set to Modbus
                // master contribute, and other modes are skipped without error.
                if (GetCommModePort(portNo) != (byte)EnumCommunicationMode._096_ModbusMaster)
                {
                    continue;
                }

                // Serial layout: words 0–1 hold the request address, words 2–3 the error code
                // register, and words 4–5 a register number used when words 0–1 equal 0xFFFFFFFE.
                // Request records start at word 7.
                List<ushort> settings = (List<ushort>)comInfo.Value;

                string addressStr = string.Empty;
                string errorCodeAddressStr = string.Empty;
                uint deviceNumber = 0;

                uint tempAddress = GlobalFunctions.MakeLong(settings[0], settings[1]);
                // The marker 0xFFFFFFFE means request flags are bits of the data register whose
                // number is in words 4–5. That register is kept in deviceNumber for the per-record
                // bit addressing below. uint.MaxValue means no request address at all. Any other
                // value is an internal relay number.
                if (0xFFFFFFFEu == tempAddress)
                {
                    deviceNumber = tempAddress = GlobalFunctions.MakeLong(settings[4], settings[5]);
                    addressStr = "D" + tempAddress.ToString();
 
                }
                else if (uint.MaxValue != tempAddress)
                {
                    addressStr = "M" + tempAddress.ToString();
                }

                // Only a data register request address reserves itself as a whole register here.
                // An internal relay request address is listed one relay per record inside the loop
                // instead.
                if (addressStr != string.Empty && addressStr.StartsWith("D"))
                {
                    addressCollection.Add(new UsedDeviceAddress(name,
                    addressStr, EnumDataTypes.NoDataType, "-"));
                }

                // uint.MaxValue means no error code register, and errorCodeAddressStr then stays
                // empty.
                tempAddress = GlobalFunctions.MakeLong(settings[2], settings[3]);
                if (uint.MaxValue != tempAddress)
                {
                    errorCodeAddressStr = "D" + tempAddress.ToString();
                }

                // Each record takes six words, and the loop runs only while at least six words
                // remain. With 19 words there are 12 words after the header, giving records 0 and
                // 1. With exactly 7 words there are none.
                int settingCount = settings.Count - 7;
                int index = 0;

                while (settingCount > 5)
                {
                    // Record words: type, count, and a two-word start address. Bit 0x80 of the
                    // type selects a data register over an internal relay, and the low nibble
                    // gives the data type. A zero type adds no data addresses, but its index still
                    // consumes a request and error slot below.
                    int settingType =  settings[index * 6 + 7];
                    if (settingType != 0)
                    {
                        int commandNo = settings[index * 6 + 8];
                        EnumDataTypes processDataType = ModbusComSettingInfo.GetDataType((byte)(settingType & 0xf));
                        tempAddress = GlobalFunctions.MakeLong(settings[index * 6 + 9], settings[index * 6 + 10]);

                        string devAddress;

                        if ((settingType & 0x80) == 0x80)
                        {
                            devAddress = "D" + tempAddress.ToString();

                            // When GetDataType returns 255, the start register itself is listed,
                            // and counting switches to bit addresses from bit .00 of that
                            // register. The count then steps through bits instead of whole
                            // registers.
                            if ((int)processDataType == 255)
                            {
                                addressCollection.Add(new UsedDeviceAddress(
                                  name, devAddress, EnumDataTypes.NoDataType, "-"));
                                       devAddress += ".00";
                            }
                        }
                        else
                        {
                            devAddress = "M" + tempAddress.ToString();

                            // For relay areas with Bit data type the count is multiplied by 16. A
                            // count of 2 reserves 32 consecutive relays.
                            if (processDataType == EnumDataTypes.Bit)
                            {
                                commandNo *= 16;
                            }

                        }

                        for (uint j = 0; j < commandNo; ++j)
                        {
                            addressCollection.Add(new UsedDeviceAddress(
                                name, GlobalFunctions.IncrementOperand(devAddress, j), EnumDataTypes.NoDataType, "-"));
                        }
                    }

                    // Each record, including an empty one, reserves one request flag. A relay
                    // request address advances by the record index. A data register request
                    // advances bit by bit from bit 0 of deviceNumber using IncrementBitAddress.
                    if (addressStr != string.Empty)
                    {
                        if (addressStr.StartsWith("M"))
                        {
                            addressCollection.Add(new UsedDeviceAddress(
                                name, GlobalFunctions.IncrementOperand(addressStr, (uint)index),
                                EnumDataTypes.NoDataType, "-"));

                        }
                        else
                        {
                            int deviceNum = (int)deviceNumber;
                            int bitAdd = 0;
                            GlobalFunctions.IncrementBitAddress(EnumOperandTypes.DataRegister, ref deviceNum, ref bitAdd, index);

                            addressCollection.Add(new UsedDeviceAddress(
                                name, "D" + deviceNum.ToString() + "." + bitAdd.ToString(),
                                EnumDataTypes.NoDataType, "-"));
                        }

                    }

                    // The port's single DR request flag (bit 15 of its option word) makes all
                    // records share one error register. Otherwise record n uses the error register
                    // plus n.
                    if (errorCodeAddressStr != string.Empty)
                    {
                        if (GetPortSingleDrRequest(portNo))
                        {
                            addressCollection.Add(new UsedDeviceAddress(
                            name, errorCodeAddressStr, EnumDataTypes.NoDataType, "-"));
                        }
                        else
                        {
                            addressCollection.Add(new UsedDeviceAddress(
                                name, GlobalFunctions.IncrementOperand(errorCodeAddressStr, (uint)index),
                                EnumDataTypes.NoDataType, "-"));
                        }    
                    }

                    // index and settingCount advance together. The word offset for each record is
                    // always index * 6 plus the header length.
                    ++index;
                    settingCount -= 6;
                }
            }

            // FC6A Ethernet
            if(this.NetworkDhcpIp == 2)
            {
                // DHCP IP mode 2 reserves twelve registers from D8304 on Ethernet port 1. Other
                // values reserve none.
                for (uint i = 0; i < 12; ++i)
                {
                    addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("ETHERNET_PORT_1_0"),
                      GlobalFunctions.IncrementOperand("D8304", i), EnumDataTypes.NoDataType, "-"));
                }
            }

            // DNS mode 2 reserves eight registers from D8316.
            if (this.NetworkDhcpDns == 2)
            {
                for (uint i = 0; i < 8; ++i)
                {
                    addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("ETHERNET_PORT_1_0"),
                      GlobalFunctions.IncrementOperand("D8316", i), EnumDataTypes.NoDataType, "-"));
                }
            }

            // Bit 0 of the network option byte reserves D8303 on its own.
            if ((this.NetworkOption & 1) == 1)
            {
                addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("ETHERNET_PORT_1_0"),
                      "D8303", EnumDataTypes.NoDataType, "-"));
            }

            // When email settings come from data registers, 9 * 12 = 108 consecutive registers are
            // listed from the configured start operand.
            if (this.IsUseDRToConfigureEmailSettingCheckedCPU == 1)
            {
                for (uint i = 0; i < 9 * 12; ++i)
                {
                    addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("ETHERNET_PORT_1_0"),
                      GlobalFunctions.IncrementOperand(this.UseDRToConfigureEmailSettingCPU, i), EnumDataTypes.NoDataType, "-"));
                }
            }



            // FC6A Ethernet2
            if (this.Network2DhcpIp == 2)
            {
                // Ethernet port 2 follows the same rules as port 1, with blocks at D8631 (12
                // registers), D8643 (8 registers) and D8630.
                for (uint i = 0; i < 12; ++i)
                {
                    addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("ETHERNET_PORT_2_0"),
                      GlobalFunctions.IncrementOperand("D8631", i), EnumDataTypes.NoDataType, "-"));
                }
            }

            if (this.Network2DhcpDns == 2)
            {
                for (uint i = 0; i < 8; ++i)
                {
                    addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("ETHERNET_PORT_2_0"),
                      GlobalFunctions.IncrementOperand("D8643", i), EnumDataTypes.NoDataType, "-"));
                }
            }

            if ((this.Network2Option & 1) == 1)
            {
                addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("ETHERNET_PORT_2_0"),
                      "D8630", EnumDataTypes.NoDataType, "-"));
            }
            //modbus master
            name = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_0");
            // The network Modbus client loop repeats the serial Modbus master logic for keys 34
            // and above. Its settings have one extra leading word, so every offset is shifted by
            // one and records start at word 8.
            foreach (DictionaryEntry comInfo in commInfo)
            {
                int portNo = Convert.ToInt32(comInfo.Key);
                if (portNo < 34)
                {
                    continue;
                }

                // Key 34 selects ConnectionSetting[0]. Connections not in Modbus client mode are
                // skipped, whatever their stored table holds.
                if (this.ConnectionSetting[portNo - 34].GetCommunicationMode() != ConnectionSettings.CommunicationMode.ModbusClient)
                {
                    continue;
                }

                List<ushort> settings = (List<ushort>)comInfo.Value;

                string addressStr = string.Empty;
                string errorCodeAddressStr = string.Empty;
                uint deviceNumber = 0;

                // Same markers as the serial case: 0xFFFFFFFE points to the data register number
                // in words 5–6, and uint.MaxValue means no request address.
                uint tempAddress = GlobalFunctions.MakeLong(settings[1], settings[2]);
                if (0xFFFFFFFEu == tempAddress)
                {
                    deviceNumber = tempAddress = GlobalFunctions.MakeLong(settings[5], settings[6]);
                    addressStr = "D" + tempAddress.ToString();
                }
                else if (uint.MaxValue != tempAddress)
                {
                    addressStr = "M" + tempAddress.ToString();
                }

                if (addressStr != string.Empty && addressStr.StartsWith("D"))
                {
                    addressCollection.Add(new UsedDeviceAddress(name,
                    addressStr, EnumDataTypes.NoDataType, "-"));
                }

                tempAddress = GlobalFunctions.MakeLong(settings[3], settings[4]);
                if (uint.MaxValue != tempAddress)
                {
                    errorCodeAddressStr = "D" + tempAddress.ToString();
                }

                // Eight header words precede the six-word records here, against seven in the
                // serial loop.
                int settingCount = settings.Count - 8;
                int index = 0;

                while (settingCount > 5)
                {
                    int settingType = settings[index * 6 + 8];
                    if (settingType != 0)
                    {
                        int commandNo = settings[index * 6 + 9];
                        EnumDataTypes processDataType = ModbusComSettingInfo.GetDataType((byte)(settingType & 0xf));
                        tempAddress = GlobalFunctions.MakeLong(settings[index * 6 + 10], settings[index * 6 + 11]);

                        string devAddress;

                        if ((settingType & 0x80) == 0x80)
                        {
                            devAddress = "D" + tempAddress.ToString();

                            if ((int)processDataType == 255)
                            {
                                addressCollection.Add(new UsedDeviceAddress(
                                  name, devAddress, EnumDataTypes.NoDataType, "-"));
                                devAddress += ".00";
                            }
                        }
                        else
                        {
                            devAddress = "M" + tempAddress.ToString();

                            if (processDataType == EnumDataTypes.Bit)
                            {
                                commandNo *= 16;
                            }

                        }

                        for (uint j = 0; j < commandNo; ++j)
                        {
                            addressCollection.Add(new UsedDeviceAddress(
                                name, GlobalFunctions.IncrementOperand(devAddress, j), EnumDataTypes.NoDataType, "-"));
                        }
                    }

                    if (addressStr != string.Empty)
                    {
                        if (addressStr.StartsWith("M"))
                        {
                            addressCollection.Add(new UsedDeviceAddress(
                                name, GlobalFunctions.IncrementOperand(addressStr, (uint)index),
                                EnumDataTypes.NoDataType, "-"));

                        }
                        else
                        {
                            int deviceNum = (int)deviceNumber;
                            int bitAdd = 0;
                            GlobalFunctions.IncrementBitAddress(EnumOperandTypes.DataRegister, ref deviceNum, ref bitAdd, index);

                            addressCollection.Add(new UsedDeviceAddress(
                                name, "D" + deviceNum.ToString() + "." + bitAdd.ToString(),
                                EnumDataTypes.NoDataType, "-"));
                        }

                    }

                    // The connection's CommonDrEnabled flag plays the role that the single DR
                    // request bit plays for serial ports. It selects one shared error register
                    // over one per record.
                    if (errorCodeAddressStr != string.Empty)
                    {
                        if (ConnectionSetting[portNo - 34].CommonDrEnabled)
                        {
                            addressCollection.Add(new UsedDeviceAddress(
                            name, errorCodeAddressStr, EnumDataTypes.NoDataType, "-"));
                        }
                        else
                        {
                            addressCollection.Add(new UsedDeviceAddress(
                                name, GlobalFunctions.IncrementOperand(errorCodeAddressStr, (uint)index),
                                EnumDataTypes.NoDataType, "-"));
                        }
                    }

                    ++index;
                    settingCount -= 6;
                }
            }

            // The HMI module uses the same DHCP and DNS rules with its own blocks: 12 registers
            // from D8437 and 8 from D8449.
            if (this.NetworkDhcpIpForHMIModule == 2)
            {
                for (uint i = 0; i < 12; ++i)
                {
                    addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HMI_MODULE_CONFIGURATION"),
                      GlobalFunctions.IncrementOperand("D8437", i), EnumDataTypes.NoDataType, "-"));
                }
            }

            if (this.NetworkDhcpDnsForHMIModule == 2)
            {
                for (uint i = 0; i < 8; ++i)
                {
                    addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HMI_MODULE_CONFIGURATION"),
                      GlobalFunctions.IncrementOperand("D8449", i), EnumDataTypes.NoDataType, "-"));
                }
            }

            // HMI email settings held in data registers reserve 108 registers from their own start
            // operand, separate from the CPU email block above.
            if (this.IsUseDRToConfigureEmailSettingChecked == 1)
            {
                for (uint i = 0; i < 9 * 12; ++i)
                {
                    addressCollection.Add(new UsedDeviceAddress(xmlResourceManager.GetMLString("HMI_MODULE_CONFIGURATION"),
                      GlobalFunctions.IncrementOperand(this.UseDRToConfigureEmailSetting, i), EnumDataTypes.NoDataType, "-"));
                }
            }
            // Module and cartridge addresses are appended last, after all CPU, port and network
            // entries.
            addressCollection.AddRange(GetUsedDeviceAddressModule());
            addressCollection.AddRange(GetUsedDeviceAddressCartridge());
            return addressCollection;
        }

        #endregion

        #region GetContent
        /// <summary>
        /// Reads four bytes at start as an unsigned register number in the machine's byte order and
        /// pads it to at least four digits, so 12 becomes D0012. BitConverter throws if fewer than
        /// four bytes remain from start.
        /// </summary>
        protected override string GetDataRegister(byte[] data, int start)
        {
            return "D" + BitConverter.ToUInt32(data, start).ToString("0000");
        }
        #endregion

        #region Communication
        /// <summary>
        /// Get number of port on configuration
        /// </summary>
        /// <returns>number of port</returns>
        public override int GetPlcComPortCount()
        {
            // The port count is fixed by MaxCommunicationSettingsPort. It equals the upper bound
            // the 1-based port helpers below accept.
            return MaxCommunicationSettingsPort;
        }

        /// <summary>
        /// Get communication setting
        /// </summary>
        /// <param name="portNo">port number</param>
        /// <param name="setting">setting</param>
        /// <returns>true if succeeded, false otherwise</returns>
        public override bool GetCommunicationSetting(int portNo, ref byte[] setting)
        {
            // Returns false without touching setting when the raw function area data is absent.
            if (arrFunctionAreaSettings == null)
            {
                return false;
            }
            
            // Layout: the bytes of the port's parameters value, three zero bytes, the slave byte,
            // then the bytes of the option word. Unlike the helpers below, portNo indexes the
            // arrays directly and is therefore 0-based here.
            List<byte> list = new List<byte>();

            list.AddRange(BitConverter.GetBytes(this.communicationParametersPort[portNo]));
            list.Add(0);
            list.Add(0);
            list.Add(0);
            list.Add(this._communicationSlavePort[portNo]);
            list.AddRange(BitConverter.GetBytes(this._communicationOptionsPort[portNo]));
            setting = list.ToArray();
            return true;
        }

        /// <summary>
        /// Get Port Status DR
        /// </summary>
        /// <param name="portNo">port number</param>
        /// <returns></returns>
        public override string GetPortStatusDR(int portNo)
        {
            // Port numbers are 1-based, and anything outside 1 to MaxCommunicationSettingsPort
            // yields an empty string. Callers such as the data link code treat empty as "no status
            // register".
            if (portNo < 1 || portNo > MaxCommunicationSettingsPort)
            {
                return string.Empty; ;
            }

            // The whole option word is used as the register number, prefixed by the localized data
            // register character and normalized by ConvertStringIntoAllocationNumberFormat.
            uint value = this._communicationOptionsPort[portNo - 1];
            return GlobalFunctions.ConvertStringIntoAllocationNumberFormat(
                xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + value.ToString());
        }

        public override string GetPortTransmissionWaitTime(int portNumber)
        {
            if (portNumber < 1 || portNumber > MaxCommunicationSettingsPort)
            {
                return string.Empty; ;
            }

            // The wait time is the low 13 bits of the option word, 0 to 8191. For word 0x8064 this
            // returns "100".
            ushort value = (ushort)(this._communicationOptionsPort[portNumber - 1] & 0x1FFF);
            return value.ToString();
        }

        /// <summary>
        /// Out-of-range port numbers report false, which sends the Modbus master loop to one error
        /// register per record.
        /// </summary>
        public override bool GetPortSingleDrRequest(int portNumber)
        {
            if (portNumber < 1 || portNumber > MaxCommunicationSettingsPort)
            {
                return false;
            }

            bool value = false;
            // Bit 15 of the option word carries the flag. Word 0x8064 reports true while its low
            // bits still encode a 100 wait time.
            if((this._communicationOptionsPort[portNumber - 1] & 0x8000) == 0x8000)
            {
                value = true;
            }
            return value;
        }
        #endregion
    }
}
