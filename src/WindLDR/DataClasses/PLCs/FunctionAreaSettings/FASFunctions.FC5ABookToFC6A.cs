/*
 * Converts a FAS_FC5A_Book settings object into the FAS_FC6A object passed in, one group of fields
 * at a time, and returns that object. ModifyFAS copies the plain options, remaps keep ranges and
 * special input codes, and then picks a port mapping from the global GlobalFunctions.PLCType.
 * Inside each mapping, goto labels skip ports whose settings are dropped. Any setting that cannot
 * be carried over adds a message through AddFASWarningToInfoWindow or
 * AddFASWarningToInfoHMIModule. Serial ports and client connections that end up as Modbus are
 * recorded in the shared isModbusConfigured table. Network, connection, e-mail and web server
 * blocks follow, and DataMembersToFAS writes the members into the byte image at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Text;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FASFunctions
    {
        #region Options
        /// <summary>
        /// The caller passes the target object, both PLCs and the ladder. oldPLC.GetPLCType()
        /// decides which source blocks are read; D12RS, D20RS and D20RSS1 are tested again and
        /// again. The port mapping switch uses GlobalFunctions.PLCType, while some checks inside it
        /// use newPLC.GetPLCType(), so the global must already match the target. The result is
        /// fasFC6ABrickNew itself, filled in place. Warnings are a side effect: they are posted,
        /// not returned, and the method never throws on purpose for lost settings.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC6A fasFC6ABrickNew, IPlc newPLC, FAS_FC5A_Book fasFC5ABookOld, IPlc oldPLC, ILadder ladder)
        {
            // Fetched once from the ladder and reused by every CheckModbusInfoCntFC5A call below,
            // each of which is given a port number. A false result only adds a warning. The port
            // is still recorded in isModbusConfigured afterwards, so the check never blocks the
            // conversion.
            Hashtable modbusInfo = ladder.GetModbusInfo();
            // isModbusConfigured is shared state that collects one entry per port or connection
            // set up as Modbus. It is cleared here so entries from an earlier conversion do not
            // remain. The key counter isMobusKeyValue is not reset in this method, so keys go on
            // counting from the value a previous call left.
            isModbusConfigured.Clear();
            // Must run before any field is copied, because every later assignment writes into the
            // freshly initialised object. Fields this method never touches keep whatever
            // InitializeFunctionAreaSetting gives them, and several port branches below rely on
            // those initial values when a setting is dropped.
            fasFC6ABrickNew.InitializeFunctionAreaSetting();

            // Stop input, reset input, run/stop selection at error and power-up, and both
            // operation switch options are copied one for one, with no range check or warning.
            fasFC6ABrickNew.StopInput = fasFC5ABookOld.StopInput;
            fasFC6ABrickNew.ResetInput = fasFC5ABookOld.ResetInput;

            fasFC6ABrickNew.RunStopSelectionAtError = fasFC5ABookOld.RunStopSelectionAtError;
            fasFC6ABrickNew.RunStopSelectionAtPowerUp = fasFC5ABookOld.RunStopSelectionAtPowerUp;

            fasFC6ABrickNew.OperationSwitchEnableDisable = fasFC5ABookOld.OperationSwitchEnableDisable;
            fasFC6ABrickNew.OperationSwitchRunStop = fasFC5ABookOld.OperationSwitchRunStop;


            // The watchdog timer setting is copied only from an EnumPLCTypes.FC5A_D12RS source.
            // For every other old type the new object keeps its initialised value, and no warning
            // is raised.
            if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                fasFC6ABrickNew.WatchdogTimerSetting = fasFC5ABookOld.WatchdogTimerSetting;

            // Each keep range is loaded into the two ushort locals and converted in place by
            // ConvertKeepClearAddress through ref, using both PLCs and the operand type. The
            // result is then written back to the new object. The same locals are reused for
            // internal relays, shift registers, data registers and counters, so each block must
            // load its own first and last operand before the call.
            ushort keepFirstOperand = fasFC5ABookOld.InternalRelayFirstOperand;
            ushort keepLastOperand = fasFC5ABookOld.InternalRelayLastOperand;
            // The operand type argument tells the conversion which address space the range belongs
            // to. Passing the wrong type would convert the numbers against another operand's
            // limits.
            ConvertKeepClearAddress(newPLC, oldPLC, ref keepFirstOperand, ref keepLastOperand, EnumOperandTypes.InternalRelay);
            fasFC6ABrickNew.InternalRelayFirstOperand = keepFirstOperand;
            fasFC6ABrickNew.InternalRelayLastOperand = keepLastOperand;

            keepFirstOperand = fasFC5ABookOld.ShiftRegisterFirstOperand;
            keepLastOperand = fasFC5ABookOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref keepFirstOperand, ref keepLastOperand, EnumOperandTypes.ShiftRegister);
            fasFC6ABrickNew.ShiftRegisterFirstOperand = keepFirstOperand;
            fasFC6ABrickNew.ShiftRegisterLastOperand = keepLastOperand;

            keepFirstOperand = fasFC5ABookOld.DataRegisterFirstOperand;
            keepLastOperand = fasFC5ABookOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref keepFirstOperand, ref keepLastOperand, EnumOperandTypes.DataRegister);
            fasFC6ABrickNew.DataRegisterFirstOperand = keepFirstOperand;
            fasFC6ABrickNew.DataRegisterLastOperand = keepLastOperand;

            keepFirstOperand = fasFC5ABookOld.CounterFirstOperand;
            keepLastOperand = fasFC5ABookOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref keepFirstOperand, ref keepLastOperand, EnumOperandTypes.Counter);
            fasFC6ABrickNew.CounterFirstOperand = keepFirstOperand;
            fasFC6ABrickNew.CounterLastOperand = keepLastOperand;

            // Only byte 0 of the BitConverter bytes is examined, so any higher bytes of
            // SpecialInputGroup1 are ignored. If bits 0xC0 are both set, a HSC_WARNING message
            // naming group 1 is posted. Otherwise a clear bit 0x80 gives 1. With 0x80 set and 0x40
            // clear, bit 0x04 and the exact byte value pick the code.
            byte[] m_SpecialInputGroup1 = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup1);
            byte m_tempByteSI = m_SpecialInputGroup1[0];
            // Starts at 1. The warning branch and any byte with bit 0x80 clear both leave it at 1
            // when it is assigned after the if chain.
            byte m_NewSpcInputGrp1 = 1;
            // Example: 0xC3 has both top bits set, so group 1 ends up at 1 and the special input
            // choice of the source is reported lost rather than mapped.
            if (((m_SpecialInputGroup1[0] & 0xC0) == 0xC0))
            {
                fasFC6ABrickNew.SpecialInputGroup1 = 1;
                AddFASWarningToInfoWindow(((string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "1"))));
            }
            else if ((m_tempByteSI & 0x80) == 0)
                m_NewSpcInputGrp1 = 1;
            else if ((m_tempByteSI & 0x40) == 0)
            {
                // Reached only when bit 0x80 is set and 0x40 is clear. With bit 0x04 also set, the
                // exact value decides: 134 (0x86) maps to 37, and any other such byte, for example
                // 133 (0x85), maps to 21.
                if ((m_tempByteSI & 0x04) != 0)
                    m_NewSpcInputGrp1 = (m_tempByteSI == 134) ? (byte)37 : (byte)21;
                else
                {
                    // Here bit 0x04 is clear. 130 (0x82) maps to 36 and 129 (0x81) maps to 20.
                    // Every remaining byte, for example 128 (0x80) or 0x88, maps to 52.
                    if (m_tempByteSI == 130)
                        m_NewSpcInputGrp1 = 36;
                    else
                        m_NewSpcInputGrp1 = (m_tempByteSI == 129) ? (byte)20 : (byte)52;
                }

            }

            // Assigned after the chain on every path. The 1 written inside the warning branch is
            // therefore overwritten, again with 1.
            fasFC6ABrickNew.SpecialInputGroup1 = m_NewSpcInputGrp1;

            // Group 2 repeats the group 1 mapping on byte 0 of SpecialInputGroup2. Its warning
            // passes 2 as the group number.
            byte[] m_SpecialInputGroup2 = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup2);
            m_tempByteSI = m_SpecialInputGroup2[0];
            byte m_NewSpcInputGrp2 = 1;
            if (((m_SpecialInputGroup2[0] & 0xC0) == 0xC0))
            {
                fasFC6ABrickNew.SpecialInputGroup2 = 1;
                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "2")));
            }
            else if ((m_tempByteSI & 0x80) == 0)
                m_NewSpcInputGrp2 = 1;
            else if ((m_tempByteSI & 0x40) == 0)
            {
                if ((m_tempByteSI & 0x04) != 0)
                    m_NewSpcInputGrp2 = (m_tempByteSI == 134) ? (byte)37 : (byte)21;
                else
                {
                    if (m_tempByteSI == 130)
                        m_NewSpcInputGrp2 = 36;
                    else
                        m_NewSpcInputGrp2 = (m_tempByteSI == 129) ? (byte)20 : (byte)52;
                }
            }
            fasFC6ABrickNew.SpecialInputGroup2 = m_NewSpcInputGrp2;

            // Group 3 uses the same byte mapping but a different warning branch. That branch sets
            // SpecialInputGroup3 to 0, and the mapped value is assigned only inside the else. A
            // byte with both top bits set therefore leaves group 3 at 0, while groups 1, 2 and 4
            // end at 1.
            byte[] m_SpecialInputGroup3 = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup3);
            m_tempByteSI = m_SpecialInputGroup3[0];
            byte m_NewSpcInputGrp3 = 1;
            if (((m_SpecialInputGroup3[0] & 0xC0) == 0xC0))
            {
                // This 0 stays: the assignment of m_NewSpcInputGrp3 further down is skipped on
                // this path.
                fasFC6ABrickNew.SpecialInputGroup3 = 0;
                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "3")));
            }
            else
            {
                if ((m_tempByteSI & 0x80) == 0)
                    m_NewSpcInputGrp3 = 1;
                else if ((m_tempByteSI & 0x40) == 0)
                {
                    if ((m_tempByteSI & 0x04) != 0)
                        m_NewSpcInputGrp3 = (m_tempByteSI == 134) ? (byte)37 : (byte)21;
                    else
                    {
                        if (m_tempByteSI == 130)
                            m_NewSpcInputGrp3 = 36;
                        else
                            m_NewSpcInputGrp3 = (m_tempByteSI == 129) ? (byte)20 : (byte)52;
                    }
                }

                // Only the non-warning path assigns the mapped value to group 3.
                fasFC6ABrickNew.SpecialInputGroup3 = m_NewSpcInputGrp3;
            }

            // Group 4 follows the layout of groups 1 and 2. The 1 set in the warning branch is
            // overwritten by the mapped value, which is also 1 there.
            byte[] m_SpecialInputGroup4 = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup4);
            m_tempByteSI = m_SpecialInputGroup4[0];
            byte m_NewSpcInputGrp4 = 1;
            if (((m_SpecialInputGroup4[0] & 0xC0) == 0xC0))
            {
                fasFC6ABrickNew.SpecialInputGroup4 = 1;
                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "4")));
            }
            else if ((m_tempByteSI & 0x80) == 0)
                m_NewSpcInputGrp4 = 1;
            else if ((m_tempByteSI & 0x40) == 0)
            {
                if ((m_tempByteSI & 0x04) != 0)
                    m_NewSpcInputGrp4 = (m_tempByteSI == 134) ? (byte)37 : (byte)21;
                else
                {
                    if (m_tempByteSI == 130)
                        m_NewSpcInputGrp4 = 36;
                    else
                        m_NewSpcInputGrp4 = (m_tempByteSI == 129) ? (byte)20 : (byte)52;
                }
            }

            fasFC6ABrickNew.SpecialInputGroup4 = m_NewSpcInputGrp4;

            // Four source filter groups are spread over eight target slots. Slot 0 gets group 1,
            // slot 1 gets group 2, slots 2 and 3 both get group 3, and slots 4 to 7 all get group
            // 4. InputFilters must have at least eight entries after initialisation, or these
            // writes throw.
            fasFC6ABrickNew.InputFilters[0] = fasFC5ABookOld.InputFilterGroup1;
            fasFC6ABrickNew.InputFilters[1] = fasFC5ABookOld.InputFilterGroup2;
            fasFC6ABrickNew.InputFilters[2] = fasFC5ABookOld.InputFilterGroup3;
            fasFC6ABrickNew.InputFilters[3] = fasFC5ABookOld.InputFilterGroup3;
            fasFC6ABrickNew.InputFilters[4] = fasFC5ABookOld.InputFilterGroup4;
            fasFC6ABrickNew.InputFilters[5] = fasFC5ABookOld.InputFilterGroup4;
            fasFC6ABrickNew.InputFilters[6] = fasFC5ABookOld.InputFilterGroup4;
            fasFC6ABrickNew.InputFilters[7] = fasFC5ABookOld.InputFilterGroup4;

            // Only the first entry of TimerInterruptIntervals receives the single source interval.
            // The other entries keep their initialised values.
            fasFC6ABrickNew.TimerInterruptIntervals[0] = fasFC5ABookOld.TimerInterruptInterval;
            // One scratch array is reused for every port in turn, and each block reloads it before
            // testing it. Byte 0 holds the mode selection value. The upper nibble of byte 3
            // selects the protocol, and the Modbus RTU slave test below checks it for 0x60.
            byte[] m_Port1Settings = null;

            // Five-byte default used to detect ports that were left untouched.
            // StructuralEqualityComparer compares length as well as every element, so arrays of
            // different lengths always count as unequal. The byte[] settings of ports 3 to 7 are
            // compared against this default.
            byte[] m_defCommSettings = new byte[5] { 0xFF, 0x32, 0x13, 0x00, 0x00 };
            // Used in place of the five-byte default for ports 1 and 2 of the C16RE3 group, and
            // for ports 2 and 3 of the C24R2 group.
            byte[] m_defModSlvCommSettings = new byte[4] { 0xFF, 0x32, 0x13, 0x00 }; // Default value of Modbus Slave communication setting is 3213 without mode selection input setting.
            // The case is picked from GlobalFunctions.PLCType, not from newPLC. A target type not
            // listed here copies no serial port settings at all and goes straight on to the
            // datalink settings after the switch.
            switch (GlobalFunctions.PLCType)
            {

                // First group. Ports 1 and 2 come from the uint parameters and ports 3 to 7 from
                // the byte[] settings. Each port has its own drop, warn or copy path, and the
                // paths are chained by goto labels so a drop can jump to the next port.
                case EnumPLCTypes.FC6A_D16RE3:
                case EnumPLCTypes.FC6A_C16R1CE3:
                case EnumPLCTypes.FC6A_C16R1CE3T1:
                    // Port 1 is read only when the source is not FC5A_D12RS. For that source, port
                    // 1 of the new object keeps its initial parameters and no warning is given.
                    if (oldPLC.GetPLCType() != EnumPLCTypes.FC5A_D12RS)
                    {
                        m_Port1Settings = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort1);
                        // Drop rule shared by every port. It applies when byte 3 has any
                        // low-nibble bit set, or when its upper nibble is 0x50, 0x70, 0x80 or
                        // 0x90. Example: 0x61 has low nibble 1 and is dropped. 0x60 passes and is
                        // then treated as a Modbus slave.
                        if ((m_Port1Settings[3] & 0x0F) != 0 || (m_Port1Settings[3] & 0xF0) == 0x50 || (m_Port1Settings[3] & 0xF0) == 0x70 ||
                            (m_Port1Settings[3] & 0xF0) == 0x80 || (m_Port1Settings[3] & 0xF0) == 0x90)
                        {
                            // When a port is dropped, the new port's own initial parameters are
                            // reloaded, bytes 3 and 0 are cleared, and the result is written back
                            // with a warning. No byte of the old port survives.
                            m_Port1Settings = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort1);
                            m_Port1Settings[3] = 0x00;
                            m_Port1Settings[0] = 0x00;   // [0] Contains Mode selection value. Set it to '00' as default value.
                            fasFC6ABrickNew.CommunicationParametersPort1 = BitConverter.ToUInt32(m_Port1Settings, 0);
                            // GetMLString receives a resource key and a fallback text, and the
                            // port number fills {0} in the message.
                            AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1)));
                        }
                        else
                        {
                            // This case covers a port with byte 3 equal to 0, a mode selection
                            // byte 0 other than 0xFF, and bytes that differ from the default. Such
                            // a port loses only its mode selection: byte 0 is zeroed and
                            // SetComOptionToFC6A is not applied. Every other port goes through
                            // SetComOptionToFC6A, which gets the array by ref and may change or
                            // replace it.
                            if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                m_Port1Settings[0] = 0x00;
                            }
                            //Set the default value to Port 3 , 4 , 5 
                            else
                            {
                                SetComOptionToFC6A(ref m_Port1Settings);
                            }
                            // ToUInt32 reads bytes 0 to 3 in the same machine byte order that
                            // GetBytes used. The round trip therefore keeps the layout, and only
                            // byte changes made above show up in the stored value.
                            fasFC6ABrickNew.CommunicationParametersPort1 = BitConverter.ToUInt32(m_Port1Settings, 0);

                            // Modbus bookkeeping runs after the parameters are stored, and only
                            // for the old types D20RS, D20RSS1 and D12RS. The port number string
                            // is the value stored in isModbusConfigured, and the key is the next
                            // counter value.
                            if ((m_Port1Settings[3] & 0xF0) == 0x60)//Modbus RTU Slave
                            {
                                if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                                {
                                    if (!CheckModbusInfoCntFC5A(modbusInfo, 1))
                                    {
                                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."), 1)));
                                    }
                                    isModbusConfigured.Add(isMobusKeyValue++, "1");
                                }
                            }
                        }
                    }
                    // Port 2 is handled for all three target types whatever the old type is, using
                    // the same drop and mode selection rules as port 1. The slave number is copied
                    // from CommunicationDeviceNoPort2 only when the port is not dropped.
                    m_Port1Settings = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort2);
                    if ((m_Port1Settings[3] & 0x0F) != 0 || (m_Port1Settings[3] & 0xF0) == 0x50 || (m_Port1Settings[3] & 0xF0) == 0x70 ||
                        (m_Port1Settings[3] & 0xF0) == 0x80 || (m_Port1Settings[3] & 0xF0) == 0x90)
                    {
                        m_Port1Settings = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort2);
                        m_Port1Settings[3] = 0x00;
                        m_Port1Settings[0] = 0x00;   // [0] Contains Mode selection value. Set it to '00' as default value.
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2)));
                    }
                    else
                    {
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            m_Port1Settings[0] = 0x00;
                        }
                        else //Set the default value to Port 3 , 4 , 5 
                        {
                            SetComOptionToFC6A(ref m_Port1Settings);
                        }
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        // The source calls this the device number; on the new side it becomes the
                        // port 2 slave number.
                        fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC5ABookOld.CommunicationDeviceNoPort2;

                        if ((m_Port1Settings[3] & 0xF0) == 0x60)//Modbus RTU Slave
                        {
                            if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                            {
                                if (!CheckModbusInfoCntFC5A(modbusInfo, 2))
                                {
                                    AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."), 1)));
                                }
                                isModbusConfigured.Add(isMobusKeyValue++, "2");
                            }
                        }
                    }

                    // From port 3 on, the source settings are byte[] properties, so no
                    // BitConverter step is needed on the way in. Reading [3] and [0] requires each
                    // of these arrays to hold at least four bytes.
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort3;
                    // For these new types, port 3 is always reported lost. The old port 3 bytes
                    // are still passed through SetComOptionToFC6A and stored, so the parameter
                    // comes from the old bytes rather than being cleared.
                    if (newPLC.GetPLCType() == EnumPLCTypes.FC6A_D16RE3 || newPLC.GetPLCType() == EnumPLCTypes.FC6A_C16R1CE3 || newPLC.GetPLCType() == EnumPLCTypes.FC6A_C40P2CE3 || newPLC.GetPLCType() == EnumPLCTypes.FC6A_C40R2CE3)
                    {
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3)));
                        m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort3;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort3 = BitConverter.ToUInt32(m_Port1Settings, 0);
                    }
                    else if ((m_Port1Settings[3] & 0x0F) != 0 || (m_Port1Settings[3] & 0xF0) == 0x50 || (m_Port1Settings[3] & 0xF0) == 0x70 ||
                        (m_Port1Settings[3] & 0xF0) == 0x80 || (m_Port1Settings[3] & 0xF0) == 0x90)
                    {
                        m_Port1Settings = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort3);
                        m_Port1Settings[3] = 0x00;
                        m_Port1Settings[0] = 0x00;   // [0] Contains Mode selection value. Set it to '00' as default value.
                        fasFC6ABrickNew.CommunicationParametersPort3 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3)));
                    }
                    else
                    {

                        // Here the Modbus slave test comes before the mode selection test. A
                        // Modbus slave port from D20RS, D20RSS1 or D12RS is recorded and then
                        // jumps to SkipCode. Its mode selection byte is kept and no mode warning
                        // is added.
                        if ((m_Port1Settings[3] & 0xF0) == 0x60)//Modbus RTU Slave
                        {
                            if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                            {
                                if (!CheckModbusInfoCntFC5A(modbusInfo, 3))
                                {
                                    AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."), 1)));
                                }
                                isModbusConfigured.Add(isMobusKeyValue++, "3");
                                // Jumps into the shared tail of this else block, so
                                // SetComOptionToFC6A and the slave number step still run for the
                                // Modbus port.
                                goto SkipCode;
                            }
                        }
                        // Unlike ports 1 and 2, port 3 goes through SetComOptionToFC6A after this
                        // test on every path, including after byte 0 has been zeroed.
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            m_Port1Settings[0] = 0x00;
                        }
                    // Shared tail for port 3. The options are converted, the slave number is taken
                    // from the bytes by SetCommSlaveNumberToFC6xPortX, and then the 32-bit
                    // parameter is built from bytes 0 to 3. Both reads use the array that
                    // SetComOptionToFC6A returned.
                    SkipCode:
                        //Set the default value to Port 3 , 4 , 5 
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationSlaveNoPort3 = SetCommSlaveNumberToFC6xPortX(m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort3 = BitConverter.ToUInt32(m_Port1Settings, 0);
                    }

                    // Port 4 is handled in tiers. A port that differs from the default is replaced
                    // by the default array, passed through SetComOptionToFC6A and stored with a
                    // warning. A port that equals the default goes through the old-type check and
                    // then the mode rules.
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort4;
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings))
                    {

                        // After this assignment, m_Port1Settings and m_defCommSettings refer to
                        // the same array object.
                        m_Port1Settings = m_defCommSettings;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4)));

                    }
                    else
                    {

                        // For D20RS, D20RSS1 and D12RS sources, a non-zero byte 3 drops the port.
                        // The new object's initial parameters are kept with bytes 3 and 0 cleared,
                        // and the code jumps to NextPort so the remaining port 4 tests are
                        // skipped.
                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                m_Port1Settings = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort4);
                                m_Port1Settings[3] = 0x00;
                                m_Port1Settings[0] = 0x00;   // [0] Contains Mode selection value. Set it to '00' as default value.
                                fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(m_Port1Settings, 0);
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4)));
                                goto NextPort;
                            }
                        }

                        // Second tier. A port that differs with byte 3 equal to 0 is reset to the
                        // new object's initial parameters, with byte 0 cleared and a warning.
                        // Otherwise the port 1 mode selection rule applies before the value is
                        // stored.
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00)
                        {
                            m_Port1Settings = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort4);
                            m_Port1Settings[3] = 0x00;
                            m_Port1Settings[0] = 0x00;
                            fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(m_Port1Settings, 0);
                            AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4)));
                        }
                        else
                        {
                            if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                m_Port1Settings[0] = 0x00;
                            }
                            else
                            {
                                //Set the default value to Port 3 , 4 , 5 
                                SetComOptionToFC6A(ref m_Port1Settings);
                            }
                            fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        }
                    }
                // Port 5 follows the port 4 pattern with two differences. The old-type drop only
                // warns and jumps to NextPort2, without writing CommunicationParametersPort5. The
                // second tier only warns, which also leaves the parameter as initialised.
                NextPort:
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort5;
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings))
                    {
                        m_Port1Settings = m_defCommSettings;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5)));
                    }
                    else
                    {

                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5)));
                                goto NextPort2;
                            }
                        }

                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00)
                        {
                            AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5)));
                        }
                        else
                        {
                            if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                m_Port1Settings[0] = 0x00;
                            }
                            else
                            {
                                //Set the default value to Port 3 , 4 , 5 
                                SetComOptionToFC6A(ref m_Port1Settings);
                            }
                            fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        }
                    }

                // Port 6 writes the raw old bytes to CommunicationParametersPort6 in the old-type
                // drop branch before it jumps. It also skips its warnings when every byte of the
                // port is zero.
                NextPort2:
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort6;
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings))
                    {
                        m_Port1Settings = m_defCommSettings;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort6 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 6)));
                    }
                    else
                    {
                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                // Stores the source bytes unchanged, including the non-zero byte
                                // 3, even though the lost warning is raised right after.
                                fasFC6ABrickNew.CommunicationParametersPort6 = BitConverter.ToUInt32(m_Port1Settings, 0);
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 6)));
                                goto NextPort3;
                            }

                        }
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00)
                        {
                            // Enumerable.All is true for an all-zero array, so a port that was
                            // never set raises no warning and keeps its initial parameter.
                            if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                            {
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 6)));
                            }
                        }
                        else
                        {
                            if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                            {
                                // Byte 0 is zeroed before the All test. A port such as
                                // {0x05,0,0,0,0}, whose only non-zero byte was the mode selection,
                                // therefore raises no mode selection warning.
                                m_Port1Settings[0] = 0x00;
                                if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                                {
                                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                }
                            }
                            else
                            {
                                //Set the default value to Port 3 , 4 , 5 
                                SetComOptionToFC6A(ref m_Port1Settings);
                            }
                            fasFC6ABrickNew.CommunicationParametersPort6 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        }
                    }

                // Port 7 has the same layout as port 6. Its old-type drop warns and jumps to
                // NextPort4 without storing anything. Its second tier warns without the all-zero
                // test.
                NextPort3:
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort7;
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings))
                    {
                        m_Port1Settings = m_defCommSettings;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort7 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 7)));
                    }
                    else
                    {
                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 7)));
                                goto NextPort4;
                            }

                        }
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00)
                        {
                            AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 7)));
                        }
                        else
                        {
                            if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                            {
                                m_Port1Settings[0] = 0x00;
                                if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                                {
                                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                }
                            }
                            else
                            {
                                //Set the default value to Port 3 , 4 , 5 
                                SetComOptionToFC6A(ref m_Port1Settings);
                            }
                            fasFC6ABrickNew.CommunicationParametersPort7 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        }
                    }
                // Every port goto lands before this point, so these device numbers are copied on
                // every path of the case. The port 1 slave number comes from
                // CommunicationDeviceNoPort1 even when port 1 was dropped or not read.
                NextPort4:

                    fasFC6ABrickNew.CommunicationSlaveNoPort1 = fasFC5ABookOld.CommunicationDeviceNoPort1;
                    fasFC6ABrickNew.CommunicationDeviceNoPort1 = fasFC5ABookOld.CommunicationDeviceNoPort1;
                    fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC5ABookOld.CommunicationDeviceNoPort2;
                    break;

                // Second group. Port 1 is not converted; a D20RS or D20RSS1 source only gets a
                // port 1 lost warning. Port 2 uses the shared rules, port 3 is always reported
                // lost, and ports 4 to 7 use the default tiers, with NextPort5 to NextPort7 as
                // jump targets.
                case EnumPLCTypes.FC6A_C24RE3:
                case EnumPLCTypes.FC6A_C24R2CE3:
                    if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1)
                    {
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1)));
                    }

                    // Copied before port 2 is examined, so the device number is kept even if port
                    // 2 is dropped.
                    fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC5ABookOld.CommunicationDeviceNoPort2;


                    m_Port1Settings = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort2);
                    if ((m_Port1Settings[3] & 0x0F) != 0 || (m_Port1Settings[3] & 0xF0) == 0x50 || (m_Port1Settings[3] & 0xF0) == 0x70 ||
                        (m_Port1Settings[3] & 0xF0) == 0x80 || (m_Port1Settings[3] & 0xF0) == 0x90)
                    {
                        m_Port1Settings = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort2);
                        m_Port1Settings[3] = 0x00;
                        m_Port1Settings[0] = 0x00;   // [0] Contains Mode selection value. Set it to '00' as default value.
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2)));
                    }
                    else
                    {
                        // Byte 0 is zeroed before the All check, so a port that is otherwise empty
                        // raises no mode selection warning. SetComOptionToFC6A is skipped for such
                        // a port.
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            m_Port1Settings[0] = 0x00;
                            if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            }
                        }
                        else
                        {
                            //Set the default value to Port 3 , 4 , 5 
                            SetComOptionToFC6A(ref m_Port1Settings);
                        }
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC5ABookOld.CommunicationDeviceNoPort2;

                        if ((m_Port1Settings[3] & 0xF0) == 0x60)//Modbus RTU Slave
                        {
                            if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                            {
                                if (!CheckModbusInfoCntFC5A(modbusInfo, 2))
                                {
                                    AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."), 2)));
                                }
                                isModbusConfigured.Add(isMobusKeyValue++, "2");
                            }
                        }
                    }

                    // Port 3 always gets the lost warning in this group. The old bytes still pass
                    // through SetComOptionToFC6A and are stored in CommunicationParametersPort3.
                    AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3)));


                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort3;
                    SetComOptionToFC6A(ref m_Port1Settings);
                    fasFC6ABrickNew.CommunicationParametersPort3 = BitConverter.ToUInt32(m_Port1Settings, 0);

                    // In the final else, port 4 is reloaded from the source before
                    // SetComOptionToFC6A. The stored value is therefore always derived from the
                    // old port 4 bytes, not from a scratch array changed earlier.
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort4;
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings))
                    {

                        m_Port1Settings = m_defCommSettings;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4)));

                    }
                    else
                    {

                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                m_Port1Settings = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort4);
                                m_Port1Settings[3] = 0x00;
                                m_Port1Settings[0] = 0x00;   // [0] Contains Mode selection value. Set it to '00' as default value.
                                fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(m_Port1Settings, 0);
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4)));
                                goto NextPort5;
                            }
                        }

                        // A port that differs with byte 3 equal to 0 only warns here.
                        // CommunicationParametersPort4 keeps its initial value.
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00)
                        {
                            AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4)));
                        }
                        else
                        {
                            m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort4;
                            SetComOptionToFC6A(ref m_Port1Settings);
                            fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        }
                    }
                // Port 5 raises the mode selection warning but never clears byte 0. The bytes are
                // reloaded from the source right after the warning and passed to
                // SetComOptionToFC6A unchanged.
                NextPort5:
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort5;
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings))
                    {
                        m_Port1Settings = m_defCommSettings;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5)));
                    }
                    else
                    {

                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5)));
                                goto NextPort6;
                            }
                        }

                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00)
                        {
                            AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5)));
                        }
                        else
                        {
                            if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                            {
                                if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                                {
                                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                }
                            }
                            m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort5;
                            SetComOptionToFC6A(ref m_Port1Settings);
                            fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        }

                    }
                // Port 6 mirrors port 5 and adds the all-zero suppression. Its old-type drop
                // stores the raw old bytes before jumping to NextPort7.
                NextPort6:
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort6;
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings))
                    {
                        m_Port1Settings = m_defCommSettings;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort6 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 6)));
                    }
                    else
                    {
                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                fasFC6ABrickNew.CommunicationParametersPort6 = BitConverter.ToUInt32(m_Port1Settings, 0);
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 6)));
                                goto NextPort7;
                            }
                        }

                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00)
                        {
                            if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                            {
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 6)));
                            }
                        }
                        else
                        {
                            if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                            {
                                if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                                {
                                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                }
                            }
                            m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort6;
                            SetComOptionToFC6A(ref m_Port1Settings);
                            fasFC6ABrickNew.CommunicationParametersPort6 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        }
                    }
                // Port 7 is the last port of this case, so its old-type drop can leave the switch
                // with break instead of jumping to a label.
                NextPort7:
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort7;
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings))
                    {
                        m_Port1Settings = m_defCommSettings;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort7 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 7)));
                    }
                    else
                    {

                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 7)));
                                // Leaves the switch with CommunicationParametersPort7 still
                                // holding its initial value.
                                break;
                            }
                        }

                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00)
                        {
                            AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 7)));
                        }
                        else
                        {
                            if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                            {
                                if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                                {
                                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                }
                            }
                            m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort7;
                            SetComOptionToFC6A(ref m_Port1Settings);
                            fasFC6ABrickNew.CommunicationParametersPort7 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        }
                    }
                    break;

                // Third group. Port 1 is not converted, and D20RS or D20RSS1 sources get a port 1
                // lost warning. Port 2 is compared with the four-byte Modbus slave default instead
                // of the five-byte one.
                case EnumPLCTypes.FC6A_C24R2:
                case EnumPLCTypes.FC6A_C24R2C:
                    fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC5ABookOld.CommunicationDeviceNoPort2;
                    m_Port1Settings = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort1);

                    if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1)
                    {
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1)));

                    }

                    m_Port1Settings = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort2);
                    if ((m_Port1Settings[3] & 0x0F) != 0 || (m_Port1Settings[3] & 0xF0) == 0x50 || (m_Port1Settings[3] & 0xF0) == 0x70 ||
                        (m_Port1Settings[3] & 0xF0) == 0x80 || (m_Port1Settings[3] & 0xF0) == 0x90)
                    {
                        m_Port1Settings = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort2);
                        m_Port1Settings[3] = 0x00;
                        m_Port1Settings[0] = 0x00;   // [0] Contains Mode selection value. Set it to '00' as default value.
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2)));
                    }
                    else
                    {
                        // The four-byte default has the same length as the GetBytes result, so a
                        // port 2 whose bytes are exactly 0xFF, 0x32, 0x13, 0x00 counts as
                        // unchanged and keeps its mode selection byte. For any other port, byte 0
                        // is zeroed first and the warning is skipped if the port is all zero.
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defModSlvCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            m_Port1Settings[0] = 0x00;
                            if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            }
                        }

                        // In this group the Modbus slave test runs before SetComOptionToFC6A, and
                        // the conversion is applied on every path that is not dropped.
                        if ((m_Port1Settings[3] & 0xF0) == 0x60)//Modbus RTU Slave
                        {
                            if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                            {
                                if (!CheckModbusInfoCntFC5A(modbusInfo, 2))
                                {
                                    AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."), 1)));
                                }
                                isModbusConfigured.Add(isMobusKeyValue++, "2");
                            }
                        }
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC5ABookOld.CommunicationDeviceNoPort2;
                    }

                    // The path for port 3 is chosen by newPLC.GetPLCType(). When newPLC reports
                    // C16R1CE3T1, C24R2 or C24R2C, the second path converts port 3. Any other
                    // reported type takes the first path, which only drops or warns and never
                    // copies the source bytes.
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort3;
                    if (newPLC.GetPLCType() != EnumPLCTypes.FC6A_C16R1CE3T1 && newPLC.GetPLCType() != EnumPLCTypes.FC6A_C24R2 && newPLC.GetPLCType() != EnumPLCTypes.FC6A_C24R2C)
                    {
                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                m_Port1Settings = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort3);
                                m_Port1Settings[3] = 0x00;
                                m_Port1Settings[0] = 0x00;   // [0] Contains Mode selection value. Set it to '00' as default value.
                                fasFC6ABrickNew.CommunicationParametersPort3 = BitConverter.ToUInt32(m_Port1Settings, 0);
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3)));
                                goto NextPort8;
                            }
                        }
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_Port1Settings, m_defModSlvCommSettings)) && m_Port1Settings[3] == 0x00)
                        {
                            AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3)));
                        }
                    }
                    else
                    {
                        // On this path the mode selection is only warned about. Byte 0 is left as
                        // read, and the bytes are stored after the Modbus test and the drop test.
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            }
                        }

                        // A Modbus slave port from the three old types jumps to SkipCode2,
                        // skipping both the drop rule and SetComOptionToFC6A, so its bytes are
                        // stored exactly as read.
                        if ((m_Port1Settings[3] & 0xF0) == 0x60)//Modbus RTU Slave
                        {
                            if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                            {
                                if (!CheckModbusInfoCntFC5A(modbusInfo, 3))
                                {
                                    AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."), 3)));
                                }
                                isModbusConfigured.Add(isMobusKeyValue++, "3");
                                goto SkipCode2;
                            }
                        }

                        // Drop rule applied after the Modbus test. A dropped port still falls into
                        // SkipCode2, which stores CommunicationParametersPort3 again from the
                        // cleared array and derives a slave number from it.
                        if ((m_Port1Settings[3] & 0x0F) != 0 || (m_Port1Settings[3] & 0xF0) == 0x50 || (m_Port1Settings[3] & 0xF0) == 0x70 ||
                            (m_Port1Settings[3] & 0xF0) == 0x80 || (m_Port1Settings[3] & 0xF0) == 0x90)
                        {
                            m_Port1Settings = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort3);
                            m_Port1Settings[3] = 0x00;
                            m_Port1Settings[0] = 0x00;   // [0] Contains Mode selection value. Set it to '00' as default value.
                            fasFC6ABrickNew.CommunicationParametersPort3 = BitConverter.ToUInt32(m_Port1Settings, 0);
                            AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3)));
                        }
                        else
                        {
                            SetComOptionToFC6A(ref m_Port1Settings);
                        }
                    // The slave number is read before the 32-bit parameter, both from the same
                    // array.
                    SkipCode2:
                        fasFC6ABrickNew.CommunicationSlaveNoPort3 = SetCommSlaveNumberToFC6xPortX(m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort3 = BitConverter.ToUInt32(m_Port1Settings, 0);
                    }
                // Ports 4 to 7 in this group share one pattern. A port that differs from the
                // default is replaced by the default. For the three old types, a non-zero byte 3
                // warns and jumps on. Otherwise the mode selection is warned about if needed, and
                // the source bytes are stored through SetComOptionToFC6A.
                NextPort8:
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort4;
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings))
                    {

                        m_Port1Settings = m_defCommSettings;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4)));

                    }
                    else
                    {

                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4)));
                                goto NextPort11;
                            }
                        }
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            }
                        }
                        // Reloaded from the source, so the value stored in the new object never
                        // depends on what the checks above did to the scratch array.
                        m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort4;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(m_Port1Settings, 0);
                    }
                NextPort11:
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort5;
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings))
                    {
                        m_Port1Settings = m_defCommSettings;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5)));
                    }
                    else
                    {

                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5)));
                                goto NextPort12;
                            }
                        }
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            }
                        }
                        m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort5;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(m_Port1Settings, 0);

                    }
                NextPort12:
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort6;
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings))
                    {
                        m_Port1Settings = m_defCommSettings;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort6 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 6)));
                    }
                    else
                    {
                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                fasFC6ABrickNew.CommunicationParametersPort6 = BitConverter.ToUInt32(m_Port1Settings, 0);
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 6)));
                                goto NextPort13;
                            }

                        }
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            }
                        }
                        m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort6;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort6 = BitConverter.ToUInt32(m_Port1Settings, 0);

                    }
                NextPort13:
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort7;
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings))
                    {
                        m_Port1Settings = m_defCommSettings;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort7 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 7)));
                    }
                    else
                    {

                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RS || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D20RSS1 || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
                        {
                            if (m_Port1Settings[3] != 0x00)
                            {
                                AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 7)));
                                // Leaves the switch from inside port 7; the case would end right
                                // after this block anyway.
                                break;
                            }
                        }
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            }
                        }
                        m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort7;
                        SetComOptionToFC6A(ref m_Port1Settings);
                        fasFC6ABrickNew.CommunicationParametersPort7 = BitConverter.ToUInt32(m_Port1Settings, 0);
                    }
                    break;

                // Fourth group. FC6A-PC1 cartridge modules are added through AddCartridgeModule,
                // and old ports 3 to 6 move to new ports 4 to 7, each with its own slave number.
                // The Modbus bookkeeping in this group does not check the old PLC type.
                case EnumPLCTypes.FC6A_C16RE3:
                case EnumPLCTypes.FC6A_C16R2:
                    if (oldPLC.GetPLCType() != EnumPLCTypes.FC5A_D12RS)
                    {
                        AddCartridgeModule(1, "FC6A-PC1", fasFC6ABrickNew, ladder);
                    }

                    // Slot 2 always receives a cartridge, even for a D12RS source. Slot 1 gets one
                    // only for other sources.
                    AddCartridgeModule(2, "FC6A-PC1", fasFC6ABrickNew, ladder);

                    if (oldPLC.GetPLCType() != EnumPLCTypes.FC5A_D12RS)
                    {
                        m_Port1Settings = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort1);
                        if ((m_Port1Settings[3] & 0x0F) != 0 || (m_Port1Settings[3] & 0xF0) == 0x50 || (m_Port1Settings[3] & 0xF0) == 0x70 ||
                            (m_Port1Settings[3] & 0xF0) == 0x80 || (m_Port1Settings[3] & 0xF0) == 0x90)
                        {
                            // In this group a dropped port only adds a warning. The parameter is
                            // not reset, so it keeps the value from InitializeFunctionAreaSetting.
                            AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1)));
                        }
                        else
                        {
                            // Port 1 is compared with the four-byte default. An unchanged default
                            // port skips the mode rule and goes through SetComOptionToFC6A.
                            if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defModSlvCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                m_Port1Settings[0] = 0x00;
                            }
                            else
                            {
                                //Set the default value to Port 3 , 4 , 5 
                                SetComOptionToFC6A(ref m_Port1Settings);
                            }
                            fasFC6ABrickNew.CommunicationParametersPort1 = BitConverter.ToUInt32(m_Port1Settings, 0);
                            fasFC6ABrickNew.CommunicationSlaveNoPort1 = fasFC5ABookOld.CommunicationDeviceNoPort1;

                            // Checked on the bytes after conversion, so a port that
                            // SetComOptionToFC6A turns into Modbus slave bytes is recorded as
                            // well.
                            if ((m_Port1Settings[3] & 0xF0) == 0x60)//Modbus RTU Slave
                            {
                                if (!CheckModbusInfoCntFC5A(modbusInfo, 1))
                                {
                                    AddFASWarningToInfoWindow((xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost.")));
                                }
                                isModbusConfigured.Add(isMobusKeyValue++, "1");
                            }
                        }
                    }

                    m_Port1Settings = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort2);
                    if ((m_Port1Settings[3] & 0x0F) != 0 || (m_Port1Settings[3] & 0xF0) == 0x50 || (m_Port1Settings[3] & 0xF0) == 0x70 ||
                        (m_Port1Settings[3] & 0xF0) == 0x80 || (m_Port1Settings[3] & 0xF0) == 0x90)
                    {
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2)));
                    }
                    else
                    {
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defModSlvCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            m_Port1Settings[0] = 0x00;
                        }
                        else
                        {
                            //Set the default value to Port 3 , 4 , 5 
                            SetComOptionToFC6A(ref m_Port1Settings);
                        }
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC5ABookOld.CommunicationDeviceNoPort2;

                        if ((m_Port1Settings[3] & 0xF0) == 0x60)//Modbus RTU Slave
                        {
                            if (!CheckModbusInfoCntFC5A(modbusInfo, 2))
                            {
                                AddFASWarningToInfoWindow((xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost.")));
                            }
                            isModbusConfigured.Add(isMobusKeyValue++, "2");
                        }
                    }

                    // Old port 3 is stored in new port 4, and its byte 4 becomes
                    // CommunicationSlaveNoPort4. ToUInt32 reads only bytes 0 to 3, so byte 4 is
                    // carried separately. The Modbus entry still records 3, the old port number.
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort3;
                    if ((m_Port1Settings[3] & 0x0F) != 0 || (m_Port1Settings[3] & 0xF0) == 0x50 || (m_Port1Settings[3] & 0xF0) == 0x70 ||
                        (m_Port1Settings[3] & 0xF0) == 0x80 || (m_Port1Settings[3] & 0xF0) == 0x90)
                    {
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3)));
                    }
                    else
                    {
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            m_Port1Settings[0] = 0x00;
                        }
                        else
                        {
                            //Set the default value to Port 3 , 4 , 5 
                            SetComOptionToFC6A(ref m_Port1Settings);
                        }

                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        fasFC6ABrickNew.CommunicationSlaveNoPort4 = m_Port1Settings[4];

                        if ((m_Port1Settings[3] & 0xF0) == 0x60)//Modbus RTU Slave
                        {
                            if (!CheckModbusInfoCntFC5A(modbusInfo, 3))
                            {
                                AddFASWarningToInfoWindow((xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost.")));
                            }
                            isModbusConfigured.Add(isMobusKeyValue++, "3");
                        }
                    }

                    // The same shift applies to the other ports: old port 4 goes to new port 5,
                    // old 5 to new 6 and old 6 to new 7. Each takes byte 4 as its slave number,
                    // and the old port number is recorded for Modbus.
                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort4;
                    if ((m_Port1Settings[3] & 0x0F) != 0 || (m_Port1Settings[3] & 0xF0) == 0x50 || (m_Port1Settings[3] & 0xF0) == 0x70 ||
                        (m_Port1Settings[3] & 0xF0) == 0x80 || (m_Port1Settings[3] & 0xF0) == 0x90)
                    {
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4)));
                    }
                    else
                    {
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            m_Port1Settings[0] = 0x00;

                        }
                        else
                        {
                            //Set the default value to Port 3 , 4 , 5 
                            SetComOptionToFC6A(ref m_Port1Settings);
                        }

                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        fasFC6ABrickNew.CommunicationSlaveNoPort5 = m_Port1Settings[4];

                        if ((m_Port1Settings[3] & 0xF0) == 0x60)//Modbus RTU Slave
                        {
                            if (!CheckModbusInfoCntFC5A(modbusInfo, 4))
                            {
                                AddFASWarningToInfoWindow((xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost.")));
                            }
                            isModbusConfigured.Add(isMobusKeyValue++, "4");
                        }
                    }

                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort5;
                    if ((m_Port1Settings[3] & 0x0F) != 0 || (m_Port1Settings[3] & 0xF0) == 0x50 || (m_Port1Settings[3] & 0xF0) == 0x70 ||
                        (m_Port1Settings[3] & 0xF0) == 0x80 || (m_Port1Settings[3] & 0xF0) == 0x90)
                    {
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5)));
                    }
                    else
                    {
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            m_Port1Settings[0] = 0x00;
                        }
                        else
                        {
                            //Set the default value to Port 3 , 4 , 5 
                            SetComOptionToFC6A(ref m_Port1Settings);
                        }
                        fasFC6ABrickNew.CommunicationParametersPort6 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        fasFC6ABrickNew.CommunicationSlaveNoPort6 = m_Port1Settings[4];

                        if ((m_Port1Settings[3] & 0xF0) == 0x60)//Modbus RTU Slave
                        {
                            if (!CheckModbusInfoCntFC5A(modbusInfo, 5))
                            {
                                AddFASWarningToInfoWindow((xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost.")));
                            }
                            isModbusConfigured.Add(isMobusKeyValue++, "5");
                        }
                    }

                    m_Port1Settings = fasFC5ABookOld.CommunicationSettingsPort6;
                    if ((m_Port1Settings[3] & 0x0F) != 0 || (m_Port1Settings[3] & 0xF0) == 0x50 || (m_Port1Settings[3] & 0xF0) == 0x70 ||
                        (m_Port1Settings[3] & 0xF0) == 0x80 || (m_Port1Settings[3] & 0xF0) == 0x90)
                    {
                        AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 6)));
                    }
                    else
                    {
                        if ((!StructuralComparisons.StructuralEqualityComparer.Equals(m_defCommSettings, m_Port1Settings)) && m_Port1Settings[3] == 0x00 && m_Port1Settings[0] != 0xFF)
                        {
                            // Only the old port 6 block clears byte 0 before the test and skips
                            // the warning for an all-zero port.
                            m_Port1Settings[0] = 0x00;
                            if (!(m_Port1Settings.All(singleByte => singleByte == 0)))
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            }
                        }
                        else
                        {
                            //Set the default value to Port 3 , 4 , 5 
                            SetComOptionToFC6A(ref m_Port1Settings);
                        }
                        fasFC6ABrickNew.CommunicationParametersPort7 = BitConverter.ToUInt32(m_Port1Settings, 0);
                        fasFC6ABrickNew.CommunicationSlaveNoPort7 = m_Port1Settings[4];

                        if ((m_Port1Settings[3] & 0xF0) == 0x60)//Modbus RTU Slave
                        {
                            if (!CheckModbusInfoCntFC5A(modbusInfo, 6))
                            {
                                AddFASWarningToInfoWindow((xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost.")));
                            }
                            isModbusConfigured.Add(isMobusKeyValue++, "6");
                        }
                    }
                    // After the shift, new port 7 has no source, so its lost warning is always
                    // raised.
                    AddFASWarningToInfoWindow((string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 7)));


                    // A notice that ports 3 to 6 moved to ports 4 to 7 is always posted for this
                    // group, whatever the ports held.
                    AddFASWarningToInfoWindow((xmlResourceManager.GetMLString("WARNING_MSG_COM_PORTS_FC4A5A_TO_FC6B_PLUS_0", "The communication settings for port 3 to 6 are copied to the communication settings for port 4 to 7.")));
                    fasFC6ABrickNew.CommunicationDeviceNoPort1 = fasFC5ABookOld.CommunicationDeviceNoPort1;
                    fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC5ABookOld.CommunicationDeviceNoPort2;

                    break;
            }

            // The options after the switch apply to every target type. The datalink settings are
            // copied as they are. The refresh and clear-DR flags are not carried over and only
            // cause warnings when they are set in the source.
            fasFC6ABrickNew.DatalinkCommunicationSettings = fasFC5ABookOld.DatalinkCommunicationSettings;
            if (fasFC5ABookOld.IsRefreshIn10msSelected)
            {
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_COMMUNICATION_REFRESH_LOST_0", "Communication Refresh setting has been lost."));
            }
            if (fasFC5ABookOld.IsClearDRsForSlaveAddresses)
            {
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_COMMUNICATION_OPTION_LOST_0", "Communication Option setting has been lost."));
            }
            // The new object always ends up with Is128kbEnabled false: a true source gives false
            // plus a warning, and a false source copies false.
            if (fasFC5ABookOld.Is128kbEnabled)
            {
                fasFC6ABrickNew.Is128kbEnabled = false;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_PROGRAM_CAPACITY_SELECTION_LOST_0", "Program Capacity Selection setting has been lost."));
            }
            else
                fasFC6ABrickNew.Is128kbEnabled = fasFC5ABookOld.Is128kbEnabled;

            // Writes a global flag that other code reads. The source's word order therefore takes
            // effect outside this object as soon as this statement runs, before the new settings
            // are returned.
            GlobalFunctions.IsEndianUpperWord = fasFC5ABookOld.IsEndianUpperWord;
            // Endian byte: upper word gives 0x00, otherwise 0x10. A source with Is128kbEnabled
            // then ORs in 0x20 for a standard brick or 0x40 for a CAN brick, judged by
            // GlobalFunctions.PLCType. Example: lower word, 128 kB and a standard brick give 0x10
            // | 0x20 = 0x30.
            fasFC6ABrickNew.Endian = (byte)(fasFC5ABookOld.IsEndianUpperWord ? 0x00 : 0x10);

            if (fasFC5ABookOld.Is128kbEnabled && GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType))
                fasFC6ABrickNew.Endian = (byte)(fasFC6ABrickNew.Endian | 0x20);
            else if (fasFC5ABookOld.Is128kbEnabled && GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
                fasFC6ABrickNew.Endian = (byte)(fasFC6ABrickNew.Endian | 0x40);

            // Clears bit 0x80 on the source object, not the new one, and posts a warning; for
            // example 0x85 becomes 0x05. ASInterfaceMaster is not copied to the new object in this
            // method.
            if ((fasFC5ABookOld.ASInterfaceMaster & 0x80) != 0)
            {
                fasFC5ABookOld.ASInterfaceMaster &= 0x7F;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("EXTRA_REGISTER_WARNING"));
            }

            // Protection mode and password are copied. When both bits of 0x06 are set in the mode,
            // bit 0x80 of the 64-bit password is cleared; for example 0x81 becomes 0x01.
            fasFC6ABrickNew.UserProgramProtectionMode = fasFC5ABookOld.UserProgramProtectionMode;
            fasFC6ABrickNew.UserProgramProtectionPassword = fasFC5ABookOld.UserProgramProtectionPassword;
            if ((fasFC6ABrickNew.UserProgramProtectionMode & 0x06) == 0x06)
            {
                fasFC6ABrickNew.UserProgramProtectionPassword = fasFC6ABrickNew.UserProgramProtectionPassword & (~(UInt64)0x80);
            }

            // Network settings are read only from a D12RS source. Other sources leave the network
            // fields as initialised.
            if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
            {
                #region Networking
                // The host name bytes are decoded with Encoding.Default and NUL characters are
                // removed, so a buffer of only zero bytes gives an empty string.
                string hostName = Encoding.Default.GetString(fasFC5ABookOld.NetworkHostName).Replace("\0", string.Empty);
                // Matches four dot-separated runs of digits and nothing else. Ranges are not
                // checked, so a part above 255 passes here and is rejected later by
                // IPAddress.TryParse.
                Regex ipFormatChecker = new Regex(@"^\d+\.\d+\.\d+\.\d+$");
                // For a cut-down target, book or brick, the Ethernet settings are dropped with a
                // warning and the code jumps to NextPort14. This happens only when
                // IsFC6ABrickCutDown is false for the old type. Otherwise the host name check
                // below still runs.
                if (GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()))
                {//ignore the all Ethernet related configuration if PLC Conversion is been triggered to FC6A-C16R1CE.,FC6A-C24R2CE.
                    if (!GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()))
                    {
                        AddFASWarningToInfoHMIModule((xmlResourceManager.GetMLString("WARNING_MSG_PLC_CONVERSION_NETWORK_LOST_0")));
                        goto NextPort14;
                    }
                }
                // A non-empty host name blocks the whole copy. Only a warning is added, and none
                // of the DHCP, IP, DNS, host name or SNTP values are transferred. The values are
                // copied only when the host name is empty.
                if (!string.IsNullOrEmpty(hostName))
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_HOST_NAME_LOST_0"));
                }
                else
                {
                    fasFC6ABrickNew.NetworkDhcpIp = fasFC5ABookOld.NetworkDhcpIp;
                    fasFC6ABrickNew.NetworkDhcpDns = fasFC5ABookOld.NetworkDhcpDns;
                    fasFC6ABrickNew.NetworkIpAddress = fasFC5ABookOld.NetworkIpAddress;
                    fasFC6ABrickNew.NetworkSubnetMask = fasFC5ABookOld.NetworkSubnetMask;
                    fasFC6ABrickNew.NetworkDefaultGateway = fasFC5ABookOld.NetworkDefaultGateway;
                    fasFC6ABrickNew.NetworkPrimaryDns = fasFC5ABookOld.NetworkPrimaryDns;
                    fasFC6ABrickNew.NetworkSecondaryDns = fasFC5ABookOld.NetworkSecondaryDns;
                    fasFC6ABrickNew.NetworkHostName = fasFC5ABookOld.NetworkHostName;
                    fasFC6ABrickNew.SntpSetting = fasFC5ABookOld.SntpSetting;
                    // The SNTP server address is turned into text. If the text parses as a dotted
                    // IPv4 address, SntpServerSetting becomes 0x00 and the four bytes from
                    // GetAddressBytes are stored. Anything else copies the old setting and address
                    // buffer as they are.
                    string _sntpIpAddr = GetStringFromByteArray(fasFC5ABookOld.SntpServerAddress);

                    if (ipFormatChecker.IsMatch(_sntpIpAddr.ToString()))
                    {
                        fasFC6ABrickNew.SntpServerSetting = 0x00;
                        if (IPAddress.TryParse(_sntpIpAddr.ToString(), out IPAddress address))
                        {
                            byte[] ipAddr = IPAddress.Parse(_sntpIpAddr.ToString()).GetAddressBytes();
                            fasFC6ABrickNew.SntpServerAddress = ipAddr;
                        }
                        else
                        {
                            fasFC6ABrickNew.SntpServerSetting = fasFC5ABookOld.SntpServerSetting;
                            fasFC6ABrickNew.SntpServerAddress = fasFC5ABookOld.SntpServerAddress;
                        }
                    }
                    else
                    {
                        fasFC6ABrickNew.SntpServerSetting = fasFC5ABookOld.SntpServerSetting;
                        fasFC6ABrickNew.SntpServerAddress = fasFC5ABookOld.SntpServerAddress;
                    }

                    // The calendar and clock option is always false in the new object, whatever
                    // the source held.
                    fasFC6ABrickNew.SntpUseTheSettingInCalendarAndClock = false;
                    fasFC6ABrickNew.SntpTimeZone = fasFC5ABookOld.SntpTimeZone;
                    fasFC6ABrickNew.SntpServerPort = fasFC5ABookOld.SntpServerPort;
                    // PingTimeout is multiplied by 100 before BitConverter turns it into bytes, so
                    // a source value of 3 becomes 300. The number of bytes follows the type of the
                    // product.
                    fasFC6ABrickNew.PingTimeout = BitConverter.GetBytes(fasFC5ABookOld.PingTimeout * 100);
                }
                #endregion
            }
        // Reached normally or from the cut-down jump. Key matrix settings are transferred for
        // every source type.
        NextPort14:

            #region Key Matrix
            TransferKeyMatrixSettings(newPLC, oldPLC);
            #endregion

            #region PLC Conversion
            // Connections follow the same cut-down rule as networking, but apply to every old
            // type, not only D12RS. A cut-down target whose old type is not a brick cut-down gets
            // a warning and skips to NextPort15.
            if (GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()))
            {//ignore the all Connection related configuration if PLC Conversion is been triggered to FC6A-C16R1CE.,FC6A-C24R2CE.
                if (!GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()))
                {
                    AddFASWarningToInfoHMIModule((xmlResourceManager.GetMLString("WARNING_MSG_PLC_CONVERSION_NETWORK_LOST_0")));
                    goto NextPort15;
                }
            }
            // rowcount is the target slot index and is shared by both loops. Servers fill slots 0
            // to 4, and clients continue in slots 5 to 7, so ConnectionSetting needs at least
            // eight slots.
            int rowcount = 0;

            //Transfer server connection
            ConnectionSettings[] conn = new ConnectionSettings[3];
            ConnectionSettings[] serverConnection = new ConnectionSettings[8];
            // Only indexes 0 to 4 of ServerConnections are read below, so it must hold at least
            // five entries.
            serverConnection = fasFC5ABookOld.ServerConnections;
            rowcount = 0;
            ConnectionSettings.CommunicationMode port4Status = ConnectionSettings.CommunicationMode.Maintenance;
            ConnectionSettings.CommunicationMode setsCommunicationMode;

            for (rowcount = 0; rowcount < 5; rowcount++)
            {
                // A null entry is skipped and leaves its target slot unchanged.
                if (serverConnection[rowcount] == null)
                    continue;

                setsCommunicationMode = serverConnection[rowcount].GetCommunicationMode();
                // The mode is passed as its enum name, with true marking the server side. The
                // mapped mode decides both the timeout handling and the mode stored on the
                // connection.
                port4Status  = GetConnectionCommunicationMode(setsCommunicationMode.ToString(), true);

                
                // A new mixed-host object is put in the slot first. It is replaced by the source
                // entry once the timeout has been adjusted, so the slot ends up holding that
                // source ConnectionSettings object.
                fasFC6ABrickNew.ConnectionSetting[rowcount] = new ConnectionSettings(rowcount, ConnectionSettings.HostType.ClientServerMix);
                if (port4Status == ConnectionSettings.CommunicationMode.Maintenance || port4Status == ConnectionSettings.CommunicationMode.UserServer)
                {
                    // Maintenance and UserServer timeouts are divided by 10 with integer division,
                    // so 123 becomes 12. Other modes store 0.
                    serverConnection[rowcount].Timeout = (byte)(Convert.ToInt32(serverConnection[rowcount].Timeout) / 10);

                    // After the division, any value outside 100 to 25500 ms in the new 100 ms unit is
                    // replaced by 200 / 10 = 20, with a warning that quotes 2000. For example, 5
                    // becomes 0, which is below 100 ms and is reset.
                    if (Convert.ToInt32(serverConnection[rowcount].Timeout) * 100 > 25500 || Convert.ToInt32(serverConnection[rowcount].Timeout) * 100 < 100)
                    {
                        // The warning shows the mode, the 1-based connection number (slot 0 shows
                        // as 1) and the text 2000.
                        AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("WARNING_MSG_RECEIVE_TIMEOUT_CHANGED_TO_DEFAULT_0"), port4Status, (rowcount + 1), "2000"));
                        serverConnection[rowcount].Timeout = Convert.ToByte(200 / 10);
                    }
                }
                else
                {
                    serverConnection[rowcount].Timeout = 0;
                }

                // Host type and CommunicationModePLC are set after the assignment, on the object
                // now in the slot.
                fasFC6ABrickNew.ConnectionSetting[rowcount] = serverConnection[rowcount];
                fasFC6ABrickNew.ConnectionSetting[rowcount].CommunicationModePLC = port4Status;
                fasFC6ABrickNew.ConnectionSetting[rowcount].SetHostType(ConnectionSettings.HostType.ClientServerMix);
            }
            // Client connections: three entries are read by serverindex and written to slot
            // rowcount, which is 5 when the server loop ends.
            conn = fasFC5ABookOld.ClientConnections;

            // Both counters advance even for null entries that are skipped. Client 0 therefore
            // always goes to slot 5, client 1 to slot 6 and client 2 to slot 7.
            for (int serverindex = 0; serverindex < 3; serverindex++, rowcount++)
            {
                if (conn[serverindex] == null)
                    continue;

                setsCommunicationMode = conn[serverindex].GetCommunicationMode();
                port4Status = GetConnectionCommunicationMode(setsCommunicationMode.ToString(), false);

                fasFC6ABrickNew.ConnectionSetting[rowcount] = new ConnectionSettings(rowcount, ConnectionSettings.HostType.ClientServerMix);

                // A Modbus client gets a new object filled field by field from the source. Timeout
                // is set to 0, and CommunicationModePLC is first copied and then set to the mapped
                // mode.
                if (port4Status == ConnectionSettings.CommunicationMode.ModbusClient)
                {
                    fasFC6ABrickNew.ConnectionSetting[rowcount].AccessControlEnabled = fasFC5ABookOld.ClientConnections[serverindex].AccessControlEnabled;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].AllowedIpAddress = fasFC5ABookOld.ClientConnections[serverindex].AllowedIpAddress;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].CommonDrEnabled = fasFC5ABookOld.ClientConnections[serverindex].CommonDrEnabled;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].CommonFailEnabled = fasFC5ABookOld.ClientConnections[serverindex].CommonFailEnabled;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].CommunicationModePLC = fasFC5ABookOld.ClientConnections[serverindex].CommunicationModePLC;

                    fasFC6ABrickNew.ConnectionSetting[rowcount].DisconnectTimeout = fasFC5ABookOld.ClientConnections[serverindex].DisconnectTimeout;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].MasterIpAddress = fasFC5ABookOld.ClientConnections[serverindex].MasterIpAddress;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].PortOpenAtStartUp = fasFC5ABookOld.ClientConnections[serverindex].PortOpenAtStartUp;

                    fasFC6ABrickNew.ConnectionSetting[rowcount].PTOverModbusRTUEnabled = fasFC5ABookOld.ClientConnections[serverindex].PTOverModbusRTUEnabled;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].RemoteHostId = fasFC5ABookOld.ClientConnections[serverindex].RemoteHostId;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].RemoteHostIdAddressFT1A = fasFC5ABookOld.ClientConnections[serverindex].RemoteHostIdAddressFT1A;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].SSLEnabled = fasFC5ABookOld.ClientConnections[serverindex].SSLEnabled;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].Timeout = 0;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].TimeoutPLC = fasFC5ABookOld.ClientConnections[serverindex].TimeoutPLC;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].TransmissionWaitTimeForTCPClient = fasFC5ABookOld.ClientConnections[serverindex].TransmissionWaitTimeForTCPClient;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].CommunicationModePLC = port4Status;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].SetHostType(ConnectionSettings.HostType.ClientServerMix);

                    // Recorded under the string rowcount + 3, so clients in slots 5, 6 and 7
                    // appear as 8, 9 and 10, numbered after the serial ports.
                    isModbusConfigured.Add(isMobusKeyValue++, (rowcount + 3).ToString());
                }
                else
                {
                    if (port4Status == ConnectionSettings.CommunicationMode.UserClient)
                    {
                        // A UserClient timeout is divided by 10 and range-checked as for servers,
                        // but its fallback is 1000 / 100 = 10 and the warning quotes 1000.
                        // Example: 57 becomes 5, which is 500 ms, inside 100 to 25500, and is
                        // kept.
                        conn[serverindex].Timeout = (byte)(Convert.ToInt32(conn[serverindex].Timeout) / 10);

                        if (Convert.ToInt32(conn[serverindex].Timeout) * 100 > 25500 || Convert.ToInt32(conn[serverindex].Timeout) * 100 < 100)
                        {
                            AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("WARNING_MSG_RECEIVE_TIMEOUT_CHANGED_TO_DEFAULT_0"), port4Status, (rowcount + 1), "1000"));
                            conn[serverindex].Timeout = Convert.ToByte(1000 / 100);
                        }
                    }
                    else
                    {
                        // Other client modes that are not Modbus store 0.
                        conn[serverindex].Timeout = 0;
                    }

                    // As for servers, the slot ends up holding the source client object, with the
                    // mode and host type set on it afterwards.
                    fasFC6ABrickNew.ConnectionSetting[rowcount] = conn[serverindex];
                    fasFC6ABrickNew.ConnectionSetting[rowcount].CommunicationModePLC = port4Status;
                    fasFC6ABrickNew.ConnectionSetting[rowcount].SetHostType(ConnectionSettings.HostType.ClientServerMix);
                }

            }

            // Posted whenever this block runs, however many connections were present, including
            // none.
            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_CONNECTION_COPY_FROM_FC5AD12_TO_FC6A_0"));
            #endregion
        NextPort15:

            #region Mail message
            if (GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()))
            {//ignore the all Mail Message settings related configuration if PLC Conversion is been triggered to FC6A-C16R1CE.,FC6A-C24R2CE.
                // E-mail settings are not copied when the target is cut-down and the old type is
                // not a brick cut-down. If every source e-mail field is at its default (server
                // setting 0x01, no DR, UTF8, Base64, period, port 25, no auth, all-zero buffers),
                // the new object gets those defaults with 40-byte zero buffers and no warning.
                // Otherwise the network lost warning is posted. Both paths jump to NextPort16
                // without writing FunctionAreaSettings.
                if (!GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()))
                {
                    if (fasFC5ABookOld.SmtpServerSetting == 0x01 && fasFC5ABookOld.IsUseDRToConfigureEmailSettingChecked == 0x00 &&
                        string.IsNullOrEmpty(fasFC5ABookOld.UseDRToConfigureEmailSetting) &&
                        fasFC5ABookOld.EmailTextCharSet == EmailCharacterSet.UTF8 &&
                        fasFC5ABookOld.EmailTextEncoding == EmailTextEncodingType.Base64 &&
                        fasFC5ABookOld.DecimalSymbol == EnumEmailDecimalSymbol.Period && fasFC5ABookOld.SmtpServerPort == 25 &&
                        fasFC5ABookOld.SmtpAuthSetting == 0x00 && (fasFC5ABookOld.SmtpServerAddress.All(singleByte => singleByte == 0x00)) &&
                        (fasFC5ABookOld.SenderEmailAddress.All(singleByte => singleByte == 0x00)) &&
                        (fasFC5ABookOld.SenderName.All(singleByte => singleByte == 0x00)) &&
                        (fasFC5ABookOld.SmtpAccountName.All(singleByte => singleByte == 0x00)) &&
                        (fasFC5ABookOld.SmtpAccountPassword.All(singleByte => singleByte == 0x00)))
                    {
                        fasFC6ABrickNew.SmtpServerSetting = 0x01;
                        fasFC6ABrickNew.SmtpServerAddress = new byte[40];
                        fasFC6ABrickNew.SenderEmailAddress = new byte[40];
                        fasFC6ABrickNew.SenderName = new byte[40];
                        fasFC6ABrickNew.SmtpAccountName = new byte[40];
                        fasFC6ABrickNew.SmtpAccountPassword = new byte[40];
                        fasFC6ABrickNew.IsUseDRToConfigureEmailSettingChecked = 0x00;
                        fasFC6ABrickNew.UseDRToConfigureEmailSetting = string.Empty;
                        fasFC6ABrickNew.EmailTextCharSet = EmailCharacterSet.UTF8;
                        fasFC6ABrickNew.EmailTextEncoding = EmailTextEncodingType.Base64;
                        fasFC6ABrickNew.DecimalSymbol = EnumEmailDecimalSymbol.Period;
                        fasFC6ABrickNew.SmtpServerPort = 25;
                        fasFC6ABrickNew.SmtpAuthSetting = 0x00;
                        goto NextPort16;

                    }

                    AddFASWarningToInfoHMIModule((xmlResourceManager.GetMLString("WARNING_MSG_PLC_CONVERSION_NETWORK_LOST_0")));
                    goto NextPort16;
                }
            }

            // The server setting is copied first and then replaced by one of the branches below.
            // An address text that parses as IPv4 forces setting 0x00 and stores its four bytes.
            fasFC6ABrickNew.SmtpServerSetting = fasFC5ABookOld.SmtpServerSetting;
            Regex ip = new Regex(@"^\d+\.\d+\.\d+\.\d+$");
            string ip_add = GetStringFromByteArray(fasFC5ABookOld.SmtpServerAddress);
            if (ip.IsMatch(ip_add.ToString()))
            {
                fasFC6ABrickNew.SmtpServerSetting = 0x00;
                if (IPAddress.TryParse(ip_add.ToString(), out IPAddress address))
                {
                    byte[] ipAddr = IPAddress.Parse(ip_add.ToString()).GetAddressBytes();
                    fasFC6ABrickNew.SmtpServerAddress = ipAddr;
                }
                else
                {
                    fasFC6ABrickNew.SntpServerSetting = fasFC5ABookOld.SntpServerSetting;
                    fasFC6ABrickNew.SntpServerAddress = fasFC5ABookOld.SntpServerAddress;
                }
            }
            else
            {
                // A text that is not a dotted IPv4 address keeps the source setting and the raw
                // buffer.
                fasFC6ABrickNew.SmtpServerSetting = fasFC5ABookOld.SmtpServerSetting;
                fasFC6ABrickNew.SmtpServerAddress = fasFC5ABookOld.SmtpServerAddress;
            }

            fasFC6ABrickNew.SenderEmailAddress = fasFC5ABookOld.SenderEmailAddress;
            fasFC6ABrickNew.SenderName = fasFC5ABookOld.SenderName;
            fasFC6ABrickNew.SmtpAccountName = fasFC5ABookOld.SmtpAccountName;
            fasFC6ABrickNew.SmtpAccountPassword = fasFC5ABookOld.SmtpAccountPassword;

            fasFC6ABrickNew.IsUseDRToConfigureEmailSettingChecked = fasFC5ABookOld.IsUseDRToConfigureEmailSettingChecked;
            fasFC6ABrickNew.UseDRToConfigureEmailSetting = fasFC5ABookOld.UseDRToConfigureEmailSetting;
            fasFC6ABrickNew.EmailTextCharSet = fasFC5ABookOld.EmailTextCharSet;
            fasFC6ABrickNew.EmailTextEncoding = fasFC5ABookOld.EmailTextEncoding;
            fasFC6ABrickNew.DecimalSymbol = fasFC5ABookOld.DecimalSymbol;
            fasFC6ABrickNew.Seperator = fasFC5ABookOld.Seperator;
            fasFC6ABrickNew.SmtpServerPort = fasFC5ABookOld.SmtpServerPort;
            fasFC6ABrickNew.SmtpAuthSetting = fasFC5ABookOld.SmtpAuthSetting;
            // Byte layout written by hand, starting at offset 3012 of FunctionAreaSettings. It
            // holds 1 byte for the server setting and 2 for the port, skips 1 byte, then lays out
            // the text fields, each followed by one spare byte. WriteToArray is called with the
            // array, offset, value and byte count.
            int count = 3012;

            fasFC6ABrickNew.WriteToArray(fasFC6ABrickNew.FunctionAreaSettings, count, fasFC6ABrickNew.SmtpServerSetting, 1);
            count++;

            fasFC6ABrickNew.WriteToArray(fasFC6ABrickNew.FunctionAreaSettings, count, fasFC6ABrickNew.SmtpServerPort, 2);
            count += 2;

            // Offset 3015 is left as it is, and the server address starts at 3016.
            count++;

            // Offsets after this point depend on the real array lengths. The server address
            // always takes at least a 40-byte field, so a 4-byte IP address is padded to it.
            Array.Copy(fasFC6ABrickNew.SmtpServerAddress, 0, fasFC6ABrickNew.FunctionAreaSettings, count, fasFC6ABrickNew.SmtpServerAddress.Length);
            // With a 4-byte IPv4 address, the next offset is 3016 + 40 + 1 = 3057. A 40-byte name
            // buffer gives the same 3057.
            count = count + Math.Max(fasFC6ABrickNew.SmtpServerAddress.Length, 40) + 1;

            Array.Copy(fasFC6ABrickNew.SenderEmailAddress, 0, fasFC6ABrickNew.FunctionAreaSettings, count, fasFC6ABrickNew.SenderEmailAddress.Length);
            // Each of the other fields advances by its own length plus 1. With the 40-byte buffers
            // of the default branch, the sender address starts at 3057, the sender name at 3098,
            // the account name at 3139, the password at 3180, and the auth setting lands at 3221.
            count = count + fasFC6ABrickNew.SenderEmailAddress.Length + 1;

            Array.Copy(fasFC6ABrickNew.SenderName, 0, fasFC6ABrickNew.FunctionAreaSettings, count, fasFC6ABrickNew.SenderName.Length);
            count = count + fasFC6ABrickNew.SenderName.Length + 1;

            Array.Copy(fasFC6ABrickNew.SmtpAccountName, 0, fasFC6ABrickNew.FunctionAreaSettings, count, fasFC6ABrickNew.SmtpAccountName.Length);
            count = count + fasFC6ABrickNew.SmtpAccountName.Length + 1;

            Array.Copy(fasFC6ABrickNew.SmtpAccountPassword, 0, fasFC6ABrickNew.FunctionAreaSettings, count, fasFC6ABrickNew.SmtpAccountPassword.Length);
            count = count + fasFC6ABrickNew.SmtpAccountPassword.Length + 1;

            fasFC6ABrickNew.WriteToArray(fasFC6ABrickNew.FunctionAreaSettings, count, fasFC6ABrickNew.SmtpAuthSetting, 1);
            count++;

            fasFC6ABrickNew.WriteToArray(fasFC6ABrickNew.FunctionAreaSettings, count, fasFC6ABrickNew.IsUseDRToConfigureEmailSettingChecked, 1);
            count++;

            // When the flag is 0x01, the first two bytes of the DR number from
            // GlobalFunctions.GetAllocationNumberValue are written. Any other flag value writes
            // two zero bytes. The offset grows by 2 either way.
            if (fasFC6ABrickNew.IsUseDRToConfigureEmailSettingChecked == 0x01)
            {
                Array.Copy(BitConverter.GetBytes(GlobalFunctions.GetAllocationNumberValue(fasFC6ABrickNew.UseDRToConfigureEmailSetting)), 0, fasFC6ABrickNew.FunctionAreaSettings, count, 0x02);
                count = count + 0x02;
            }
            else
            {
                UInt16 Reserved = 0;
                fasFC6ABrickNew.WriteToArray(fasFC6ABrickNew.FunctionAreaSettings, count, Reserved, 0x02);
                count += 0x02;
            }

            // The format byte has four parts. The character set code sits in the upper nibble,
            // from ASCII 0x10 to UTF8 0x50, and unknown sets fall back to 0x10. Any encoding other
            // than None adds 0x02, a comma decimal symbol adds 0x01, and EmailTextBitLength is
            // ORed in as it is.
            byte bit7, bit5, bit2;
            bit7 = 0x00;
            bit5 = 0x00;
            byte byt1;
            switch (fasFC6ABrickNew.EmailTextCharSet)
            {
                case EmailCharacterSet.ASCII:
                    bit7 = 0x10;
                    break;
                case EmailCharacterSet.HankakuKana:
                    bit7 = 0x20;
                    break;
                case EmailCharacterSet.ShiftJIS:
                    bit7 = 0x30;
                    break;
                case EmailCharacterSet.Kanji:
                    bit7 = 0x40;
                    break;
                case EmailCharacterSet.UTF8:
                    bit7 = 0x50;
                    break;
                default:
                    bit7 = 0x10;
                    break;
            }

            bit5 = 0x00;

            switch (fasFC6ABrickNew.EmailTextEncoding)
            {
                case EmailTextEncodingType.None:
                    bit5 = 0x00;
                    break;
                default:
                    bit5 = 0x02;
                    break;

            }


            bit2 = 0x00;
            switch (fasFC6ABrickNew.decimalSymbol)
            {
                case EnumEmailDecimalSymbol.Period:
                    bit2 = 0x00;
                    break;
                case EnumEmailDecimalSymbol.Comma:
                    bit2 = 0x01;
                    break;
                default:
                    bit2 = 0x00;
                    break;
            }

            // Example: UTF8, Base64, period and a bit length of 0 give 0x00 | 0x02 | 0x00 | 0x50 =
            // 0x52; with a comma the result is 0x53.
            byt1 = (byte)(bit2 | bit5 | fasFC6ABrickNew.EmailTextBitLength | bit7);

            // With 40-byte buffers this byte lands at 3225, just before the web server user name
            // offset 3228 used below.
            fasFC6ABrickNew.WriteToArray(fasFC6ABrickNew.FunctionAreaSettings, count, byt1, 0x01);
            count++;

            #endregion
        // The web server block again runs only for a D12RS source. A cut-down target gets the full
        // network lost warning. Any other target first gets a warning that the DR and trend
        // monitors for the user web page are lost, then has its monitoring and web server values
        // copied.
        NextPort16:

            if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D12RS)
            {
                if (GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()))
                {
                    AddFASWarningToInfoHMIModule((xmlResourceManager.GetMLString("WARNING_MSG_PLC_CONVERSION_NETWORK_LOST_0", "The Network, E-mail, Network Management, Connection, Web Server, and Remote Host List settings have been lost.")));
                }
                else
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_DR_AND_TREND_MONITOR_FOR_USER_WEB_LOST_0"));
                    #region Enable Data Register Monitoring
                    fasFC6ABrickNew.EnableDataRegisterMonitoring = fasFC5ABookOld.EnableDataRegisterMonitoring;
                    #endregion

                    #region Monitoring Interval
                    fasFC6ABrickNew.MonitoringInterval = fasFC5ABookOld.MonitoringInterval;
                    #endregion

                    #region Trend Monitoring
                    fasFC6ABrickNew.TrendMonitorInterval = fasFC5ABookOld.TrendMonitorInterval;
                    #endregion

                    #region Redirect Screen Setting
                    fasFC6ABrickNew.RedirectLocation = fasFC5ABookOld.RedirectLocation;
                    #endregion

                    #region Web Server Selected Language
                    fasFC6ABrickNew.WebServerSelectedLanguage = fasFC5ABookOld.WebServerSelectedLanguage;
                    #endregion

                    #region WebServerOptions
                    // Source value 2 maps to 0x01, and every other value, including 1, maps to
                    // 0x00.
                    fasFC6ABrickNew.EnableWSOptions = (byte)(fasFC5ABookOld.EnableWSOptions == 2 ? 0x01 : 0x00);
                    fasFC6ABrickNew.WebServerUserName = fasFC5ABookOld.WebServerUserName;
                    fasFC6ABrickNew.WebServerPassword = fasFC5ABookOld.WebServerPassword;
                    fasFC6ABrickNew.WebServerPortNumber = fasFC5ABookOld.WebServerPortNumber;
                    // Written at fixed offsets: user name at 3228, password at 3269, port at 3286
                    // and the options byte at 3288. Each copy uses the array's own length, so the
                    // arrays must fit the gaps of 41, 17 and 2 bytes.
                    Array.Copy(fasFC6ABrickNew.WebServerUserName, 0, fasFC6ABrickNew.FunctionAreaSettings, 3228, fasFC6ABrickNew.WebServerUserName.Length);
                    Array.Copy(fasFC6ABrickNew.WebServerPassword, 0, fasFC6ABrickNew.FunctionAreaSettings, 3269, fasFC6ABrickNew.WebServerPassword.Length);
                    Array.Copy(fasFC6ABrickNew.WebServerPortNumber, 0, fasFC6ABrickNew.FunctionAreaSettings, 3286, fasFC6ABrickNew.WebServerPortNumber.Length);
                    fasFC6ABrickNew.WriteToArray(fasFC6ABrickNew.FunctionAreaSettings, 3288, fasFC6ABrickNew.EnableWSOptions, 1);
                    #endregion
                }
            }
            //Conversion of FC5A to FC6A (AnalogSettings and PID)
            ConvertANSTtoFC6AExpansionModuleEditor(fasFC6ABrickNew, ladder);
            // Analog and PID modules in the ladder are converted for every source and target type,
            // after the settings above are in place.
            ConvertFC5APIDModuletoFC6AExpansionModuleEditor(fasFC6ABrickNew, ladder);
            // A book cut-down target gets two FC6A-SIF524 communication modules, added by two
            // identical calls.
            if (GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()))
            {//add the SIF card if PLC Conversion is been triggered to FC6A-C16R1CE.,FC6A-C24R2CE.
                AddCommunicationModule("FC6A-SIF524", fasFC6ABrickNew, ladder);
                AddCommunicationModule("FC6A-SIF524", fasFC6ABrickNew, ladder);
            }

            // DataMembersToFAS runs once with IsOpenedFromHMIModule true and once with it false.
            // This order leaves the flag false on the returned object.
            // WriteFC6AAnalogCartridgeToFASData runs last, after the member data has been written.
            fasFC6ABrickNew.IsOpenedFromHMIModule = true;
            fasFC6ABrickNew.DataMembersToFAS();
            fasFC6ABrickNew.IsOpenedFromHMIModule = false;
            fasFC6ABrickNew.DataMembersToFAS();
            fasFC6ABrickNew.WriteFC6AAnalogCartridgeToFASData();
            // The same instance the caller passed in, now filled.
            return fasFC6ABrickNew;
        }
        #endregion
    }
}
