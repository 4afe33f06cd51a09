/*
 * Repairs inconsistent settings in the open program, with each repair gated by the current PLC
 * type. Fix runs three separate passes. It zeroes one entry in two setting blocks of certain
 * temperature modules, rewrites the option byte of each FC6A communication port through
 * FixOptionForAnyPort, and sets remote hosts whose Ethernet port number is 0 to port 1.
 * FixOptionForAnyPort decodes the option byte with the Get helpers below: bit 7 is the settings
 * source, bits 5–6 the interface, bit 4 the error-update option and bits 0–3 the retry cycle. For
 * Bluetooth it asks GetCommunicationPortType and IsBluetoothCartridgeInserted which cartridge slot
 * serves the port. Changes are written into the objects reached from the program editor, so the
 * open program is edited in place.
 */
#region Using directives
using System;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using static WindLDR.Globals.Functions.GlobalFunctions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

#endregion

namespace WINDLDR
{
    public static class FixProblematicData
    {
        #region Method

        /// <summary>
        /// The three passes test the PLC type separately, so a type that matches more than one test
        /// gets every matching repair.
        /// </summary>
        public static void Fix(CommonInterfaces.IProgramEditor programEditor)
        {
            if (IsFC5ABook(PLCType))
            {
                FAS_FC5A_Book faS = (FAS_FC5A_Book)programEditor.GetPlc().GetFunctionAreaSettings();
                IExpansionModulesInfo expansionModulesInfo = ((ILadder)programEditor).ExpansionModulesInfo;
                for (int moduleIndex = 0; moduleIndex < expansionModulesInfo.QuantityOfModules; moduleIndex++)
                {
                    MicroSmartExpansionModuleType moduleType = expansionModulesInfo.GetModuleType(moduleIndex);
                    // Only the three module types in the switch are changed; other temperature
                    // control modules pass through untouched.
                    if (ExpansionModulesInfo.IsTemperatureControlModule(moduleType))
                    {
                        ITemperatureModuleBlocks settings = expansionModulesInfo.GetModuleSettings(moduleIndex);
                        switch (moduleType)
                        {
                            case MicroSmartExpansionModuleType.THM2W_14:
                            case MicroSmartExpansionModuleType.THM2E_14:
                            case MicroSmartExpansionModuleType.THM4W_14:
                                // Only entry 46 of Block4 and Block5 is forced to 0; every other
                                // entry keeps its value.
                                if (settings.Block4[46] != 0)
                                {
                                    settings.Block4[46] = 0;
                                }
                                if (settings.Block5[46] != 0)
                                {
                                    settings.Block5[46] = 0;
                                }
                                break;
                        }
                    }
                }
            }

            if (IsFC6A(PLCType))
            {
                FAS_FC6A fas = (FAS_FC6A)programEditor.GetPlc().GetFunctionAreaSettings();

                // Book standard types rewrite 33 ports and others 9. Ports the PLC does not
                // support still get an option byte of 0 from FixOptionForAnyPort.
                int defaultPortCount = IsFC6ABookStandard(PLCType) ? 33 : 9;

                for (int portIndex = 0; portIndex < defaultPortCount; portIndex++)
                {
                    // A fresh 4-byte buffer is filled per port, and only byte 0, the option, is
                    // read back.
                    byte[] commParameters = new byte[4];
                    // The getter takes a 1-origin port number while the setter below takes the
                    // 0-origin index, so this +1 offset must stay in step with the loop.
                    fas.GetCommParametersPort(portIndex + 1, ref commParameters);
                    byte option = commParameters[0];
                    byte fixedOption = FixOptionForAnyPort(option, portIndex, fas);
                    fas.SetOptionOfCommunicationParameterToFASArray(portIndex, fixedOption);
                }

                // fix the user program protection value when it it is invalid.
                if ((fas.UserProgramProtectionPassword & 128ul) == 128ul)
                {
                    // Both branches OR 6 into the mode, which sets bits 1 and 2 and keeps the
                    // rest; for example, mode 1 becomes 7.
                    if (IsFC6ABook(PLCType))
                    {
                        fas.UserProgramProtectionMode |= 6;
                    }
                    else
                    {
                        fas.UserProgramProtectionMode |= 6;
                    }

                    // The mode is stored as a data member, so it has to be copied back into the
                    // FAS array here, as the password is at the end of this block.
                    fas.DataMemberToProtectionMode();

                    // Clears bit 7 only; for example, 0x85 becomes 0x05.
                    fas.UserProgramProtectionPassword &= ~128ul;
                    fas.DataMemberToFASPassword();
                }
            }

            if (IsEnableRemoteHost(PLCType))
            {
                IRemoteHostList remoteHostList = programEditor.RemoteHostList;
                if (remoteHostList != null)
                {
                    // Ports are 1-based, so 0 is replaced with 1 and any other value is kept.
                    for (int num = 0; num < remoteHostList.GetNumberOfRemoteHosts(); num++)
                    {
                        IRemoteHost remoteHost = remoteHostList.GetRemoteHost(num);
                        if (remoteHost.EthernetPortNumber == 0)
                        {
                            remoteHost.EthernetPortNumber = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Kind of connection behind a port, as decided by GetCommunicationPortType for the current
        /// PLC type.
        /// </summary>
        public enum EnumCommunicationPortType
        {
            Unsupported,
            BuiltIn,
            Cartridge,
            Module,
        }

        /// <summary>
        /// Decoded from bit 7 of the option byte: 0 is Constant, 1 is DataRegister.
        /// </summary>
        public enum EnumCommunicationSettings
        {
            Constant,
            DataRegister
        }

        /// <summary>
        /// Member order matters because GetInterface casts the 2-bit code straight to this enum,
        /// giving 0 rs232c, 1 rs485, 2 bluetooth and 3 reserved.
        /// </summary>
        public enum EnumInterface
        {
            rs232c,
            rs485,
            bluetooth,
            reserved,
        }

        /// <summary>
        /// Decoded from bit 4 of the option byte: 0 is Checked, 1 is Unchecked.
        /// </summary>
        public enum EnumModbusMasterErrorUpdateOption
        {
            Checked,
            Unchecked,
        }

        /// <summary>
        /// Returns the option unchanged, 0, or the option with its retry bits cleared. The checks
        /// run in order and the first one that matches decides the result. portNo0origin is 0-based
        /// and gets +1 wherever a port number is expected.
        /// </summary>
        public static byte FixOptionForAnyPort(
            byte option,
            int portNo0origin,
            FAS_FC6A fas)
        {
            if (!PLCTypeDependentFunctionality.Instance.SupportsCommunicationPort(portNo0origin + 1))
            {
                return 0;
            }

            // A retry cycle above 10 is rejected; for example, option 0x0B has retry nibble 11 and
            // becomes 0.
            if (!IsValidModbusMasterRetryCycle(option))
            {
                return 0;
            }

            // The data register source is kept only for the three communication modes listed in
            // SupportsDataRegisterForCommunicationMode.
            if (GetCommunicationSettings(option) == EnumCommunicationSettings.DataRegister
                && !SupportsDataRegisterForCommunicationMode(fas.GetCommunicationPrt(portNo0origin + 1)))
            {
                return 0;
            }

            // A constant Bluetooth setting is dropped unless the port maps to a cartridge slot
            // holding the cartridge type checked by IsBluetoothCartridgeInserted.
            if (GetCommunicationSettings(option) == EnumCommunicationSettings.Constant
                && GetInterface(option) == EnumInterface.bluetooth
                && !IsBluetoothCartridgeInserted(portNo0origin, fas))
            {
                return 0;
            }

            // An RS232C option with Unchecked error update survives only on a port running Modbus
            // RTU master.
            if (GetCommunicationSettings(option) == EnumCommunicationSettings.Constant
                && GetInterface(option) == EnumInterface.rs232c
                && GetModbusMasterErrorUpdateOption(option) == EnumModbusMasterErrorUpdateOption.Unchecked
                && fas.GetCommunicationPrt(portNo0origin + 1) != Communication.ModbusRTUMaster)
            {
                return 0;
            }

            if (GetCommunicationSettings(option) == EnumCommunicationSettings.Constant
                && GetInterface(option) == EnumInterface.rs232c
                && GetModbusMasterErrorUpdateOption(option) == EnumModbusMasterErrorUpdateOption.Checked
                && fas.GetCommunicationPrt(portNo0origin + 1) != Communication.ModbusRTUMaster)
            {
                // byte.MaxValue >> 4 is 0x0F, so the mask keeps only the upper nibble. Here bits
                // 4–7 are all 0, so for example 0x05 becomes 0x00.
                return (byte)(option & (~(byte.MaxValue >> 4)));
            }

            // Reached by RS485 and reserved interfaces, and by RS232C on a Modbus RTU master port,
            // once the earlier checks pass.
            return option;
        }

        public static bool IsValidModbusMasterRetryCycle(byte option)
        {
            // The low nibble holds the retry cycle, so the value is 0–15 and only 0–10 counts as
            // valid.
            byte retryCycle = (byte)(0x0F & option);
            return 0 <= retryCycle && retryCycle <= 10;
        }

        public static EnumCommunicationSettings GetCommunicationSettings(byte option)
        {
            if ((option & 0x80) == 0)
            {
                return EnumCommunicationSettings.Constant;
            }

            return EnumCommunicationSettings.DataRegister;
        }

        public static bool SupportsDataRegisterForCommunicationMode(Communication communication)
        {
            switch (communication)
            {
                case Communication.PLC_PROTOCOL_ETHER:
                case Communication.ModbusTCPMaster:
                case Communication.ModbusRTUMaster:
                    return true;
            }

            return false;
        }

        public static EnumInterface GetInterface(int option)
        {
            // 0x03 << 5 is 0x60, which selects bits 5 and 6; for example, option 0x40 gives code
            // 2, bluetooth.
            const byte InterfaceBits = 0x03 << 5;
            int interfaceCode = (option & InterfaceBits) >> 5;

            if (!Enum.IsDefined(typeof(EnumInterface), interfaceCode))
            {
                return EnumInterface.reserved;
            }

            return (EnumInterface)interfaceCode;
        }

        /// <summary>
        /// Maps the 1-origin port number to its kind for each FC6A type. cartridgeSlotNo is
        /// non-null only when Cartridge is returned. Types not listed are Unsupported.
        /// </summary>
        public static EnumCommunicationPortType GetCommunicationPortType(FAS_FC6A fas, int portNo0Origin, out int? cartridgeSlotNo)
        {
            // Upper bound for expansion module ports. It is the PLC's port count, replaced by 2
            // for FC6A_CLADATO_RXX_.
            int GetMaxUsedCommunicationPortNumber()
            {
                int portCount = fas.GetPlcComPortCount();
                if (PLCType == EnumPLCTypes.FC6A_CLADATO_RXX_)
                {
                    portCount = 2;
                }
                return portCount;
            }

            int portNo = portNo0Origin + 1;
            cartridgeSlotNo = null;

            switch (PLCType)
            {
                case EnumPLCTypes.FC6A_DIXX_AX_XX:
                case EnumPLCTypes.FC6A_DIXX_YXX:
                    {
                        switch (portNo)
                        {
                            case 1:
                                return EnumCommunicationPortType.BuiltIn;
                            case 2:
                                cartridgeSlotNo = 1;
                                return EnumCommunicationPortType.Cartridge;
                            case 3:
                                return EnumCommunicationPortType.Unsupported;
                            default:
                                // Ports above 3 count as module ports up to the port count; for
                                // example, with a count of 6, port 6 is Module and port 7 is
                                // Unsupported.
                                if (portNo <= GetMaxUsedCommunicationPortNumber())
                                {
                                    return EnumCommunicationPortType.Module;
                                }
                                return EnumCommunicationPortType.Unsupported;
                        }
                    }
                case EnumPLCTypes.FC6A_DIXX_RXX_:
                    {
                        switch (portNo)
                        {
                            case 1:
                                return EnumCommunicationPortType.BuiltIn;
                            case 2:
                                cartridgeSlotNo = 1;
                                return EnumCommunicationPortType.Cartridge;
                            case 3:
                                cartridgeSlotNo = 2;
                                return EnumCommunicationPortType.Cartridge;
                            default:
                                if (portNo <= GetMaxUsedCommunicationPortNumber())
                                {
                                    return EnumCommunicationPortType.Module;
                                }
                                return EnumCommunicationPortType.Unsupported;
                        }
                    }
                case EnumPLCTypes.FC6A_CLADATO_AX_YXX:
                    {
                        switch (portNo)
                        {
                            case 1:
                                return EnumCommunicationPortType.Unsupported;
                            case 2:
                                cartridgeSlotNo = 1;
                                return EnumCommunicationPortType.Cartridge;
                            case 3:
                                cartridgeSlotNo = 2;
                                return EnumCommunicationPortType.Cartridge;
                            default:
                                if (portNo <= GetMaxUsedCommunicationPortNumber())
                                {
                                    return EnumCommunicationPortType.Module;
                                }
                                return EnumCommunicationPortType.Unsupported;
                        }
                    }
                // Only port 2, cartridge slot 1, is usable on this type.
                case EnumPLCTypes.FC6A_CLADATO_RXX_:
                    {
                        if (portNo == 2)
                        {
                            cartridgeSlotNo = 1;
                            return EnumCommunicationPortType.Cartridge;
                        }
                        return EnumCommunicationPortType.Unsupported;
                    }
                case EnumPLCTypes.FC6A_MEDULLADONGATO_AX_YXX:
                    {
                        switch (portNo)
                        {
                            case 1:
                                return EnumCommunicationPortType.Unsupported;
                            case 2:
                                cartridgeSlotNo = 1;
                                return EnumCommunicationPortType.Cartridge;
                            case 3:
                                return EnumCommunicationPortType.Unsupported;
                            default:
                                if (portNo <= GetMaxUsedCommunicationPortNumber())
                                {
                                    return EnumCommunicationPortType.Module;
                                }
                                return EnumCommunicationPortType.Unsupported;
                        }
                    }
                case EnumPLCTypes.FC6A_MEDULLADONGATO_RXX_:
                    {
                        switch (portNo)
                        {
                            case 1:
                                return EnumCommunicationPortType.Unsupported;
                            case 2:
                                cartridgeSlotNo = 1;
                                return EnumCommunicationPortType.Cartridge;
                            case 3:
                                cartridgeSlotNo = 2;
                                return EnumCommunicationPortType.Cartridge;
                            default:
                                if (portNo <= GetMaxUsedCommunicationPortNumber())
                                {
                                    return EnumCommunicationPortType.Module;
                                }
                                return EnumCommunicationPortType.Unsupported;
                        }
                    }
                case EnumPLCTypes.FC6A_MIDI_DIXX_AX_YXX:
                case EnumPLCTypes.FC6A_MIDI_DIXX_YXX:
                    {
                        switch (portNo)
                        {
                            case 1:
                                cartridgeSlotNo = 1;
                                return EnumCommunicationPortType.Cartridge;
                            case 2:
                                cartridgeSlotNo = 2;
                                return EnumCommunicationPortType.Cartridge;
                            case 3:
                                cartridgeSlotNo = 3;
                                return EnumCommunicationPortType.Cartridge;
                            default:
                                if (portNo <= GetMaxUsedCommunicationPortNumber())
                                {
                                    return EnumCommunicationPortType.Module;
                                }
                                return EnumCommunicationPortType.Unsupported;
                        }
                    }
                case EnumPLCTypes.FC6A_MIDI_DIXX_RXX:
                    {
                        switch (portNo)
                        {
                            case 1:
                                cartridgeSlotNo = 1;
                                return EnumCommunicationPortType.Cartridge;
                            case 2:
                                cartridgeSlotNo = 2;
                                return EnumCommunicationPortType.Cartridge;
                            case 3:
                                return EnumCommunicationPortType.BuiltIn;
                            default:
                                if (portNo <= GetMaxUsedCommunicationPortNumber())
                                {
                                    return EnumCommunicationPortType.Module;
                                }
                                return EnumCommunicationPortType.Unsupported;
                        }
                    }
                default:
                    return EnumCommunicationPortType.Unsupported;
            }
        }

        /// <summary>
        /// Looks up the slot behind the port and compares byte 0 of that slot's cartridge settings
        /// with FC6A_PC4. Ports that are not cartridge ports give false.
        /// </summary>
        public static bool IsBluetoothCartridgeInserted(int portNo0origin, FAS_FC6A fas)
        {
            if (GetCommunicationPortType(fas, portNo0origin, out int? cartridgeSlotNo) != EnumCommunicationPortType.Cartridge)
            {
                return false;
            }

            int cartridgeNo = cartridgeSlotNo.Value;

            // 0xFF stays in place only when the slot number is outside 1–3.
            const int NotCartridge = 0xFF;
            byte acSettings = NotCartridge;
            switch (cartridgeNo)
            {
                case 1:
                    acSettings = fas.AnalogCartridgesSettings1[0];
                    break;
                case 2:
                    acSettings = fas.AnalogCartridgesSettings2[0];
                    break;
                case 3:
                    acSettings = fas.AnalogCartridgesSettings3[0];
                    break;
            }

            // A byte that is not a defined FC6ACartridgeType gives false before the type
            // comparison.
            if (!Enum.IsDefined(typeof(FC6ACartridgeType), (int)acSettings))
            {
                return false;
            }

            return acSettings == (byte)FC6ACartridgeType.FC6A_PC4;
        }

        public static EnumModbusMasterErrorUpdateOption GetModbusMasterErrorUpdateOption(byte option)
        {
            // A clear bit 4 means Checked; for example, 0x10 gives Unchecked and 0x05 gives
            // Checked.
            if ((option & 0x10) == 0)
            {
                return EnumModbusMasterErrorUpdateOption.Checked;
            }

            return EnumModbusMasterErrorUpdateOption.Unchecked;
        }

        #endregion
    }
}
