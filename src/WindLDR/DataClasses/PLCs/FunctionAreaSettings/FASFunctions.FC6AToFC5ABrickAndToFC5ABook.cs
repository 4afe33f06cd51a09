/*
 * Converts the function area settings of a PLC project to an FC5A brick or book target, with one
 * ModifyFAS overload for each pair of new and old settings types, and each overload returns the
 * new settings object it was given. When the source is of type FAS_FC6A or FAS_FC6A_Book, nothing
 * carries across: the new object is reset to defaults and an HMI-module warning is raised. When
 * the source is FAS_FC4A, FAS_FC5A_Brick or FAS_FC5A_Book, values are copied or converted field by
 * field, and ports 1 and 2 are checked against a fixed byte pattern whenever newPLC is of type
 * FC5A. Each change the user should know about is reported through AddFASWarningToInfoWindow, with
 * text looked up by key from xmlResourceManager. Every overload ends by calling DataMembersToFAS
 * on the new object.
 */
using System;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings;

public partial class FASFunctions
{

    /// <summary>
    /// Used when an FAS_FC6A object is the source for an FAS_FC5A_Brick target; neither PLC
    /// argument is read, and none of the old values reach the result.
    /// </summary>
    public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Brick fasFC5ABrickNew, IPlc newPLC, FAS_FC6A fasFC6ABrickOld, IPlc oldPLC)
    {
        string strWarningMessage = string.Empty;

        // The old object's HMI settings are reinitialized before the warning is raised, so this
        // conversion changes the old object as well as reading it.
        fasFC6ABrickOld.InitializeHMISettings();

        // One fixed warning goes to the HMI module list, whatever the old HMI settings held.
        AddFASWarningToInfoHMIModule(xmlResourceManager.GetMLString("WARNING_MSG_HMI_MODULE_LOST_0"));

        // Resetting the new object to its defaults is what discards the old configuration; any
        // value set before this call would be overwritten.
        fasFC5ABrickNew.InitializeFunctionAreaSetting();

        // Runs last, so it works from the freshly initialized members.
        fasFC5ABrickNew.DataMembersToFAS();

        return fasFC5ABrickNew;
    }

    /// <summary>
    /// Same steps as the FAS_FC6A overload above, for an FAS_FC6A_Book source.
    /// </summary>
    public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Brick fasFC5ABrickNew, IPlc newPLC, FAS_FC6A_Book fasFC6ABookOld, IPlc oldPLC)
    {
        string strWarningMessage = string.Empty;

        fasFC6ABookOld.InitializeHMISettings();

        AddFASWarningToInfoHMIModule(xmlResourceManager.GetMLString("WARNING_MSG_HMI_MODULE_LOST_0"));

        fasFC5ABrickNew.InitializeFunctionAreaSetting();

        fasFC5ABrickNew.DataMembersToFAS();

        return fasFC5ABrickNew;
    }

    /// <summary>
    /// Converts an FAS_FC4A source into an FAS_FC5A_Book. Operand ranges go through
    /// ConvertKeepClearAddress, and the special-input and comparison-output groups go through
    /// ProcessSpecialInputHSCOutput. Ports 3 to 9 get a fixed pattern, while the port 1 and 2
    /// checks and the ASInterfaceMaster flag run only when newPLC is of type FC5A. Protection mode
    /// bits are derived from MemoryCatridgeDownload at the end.
    /// </summary>
    public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Book fasFC5ABookNew, IPlc newPLC, FAS_FC4A fasFC4AOld, IPlc oldPLC)
    {
        string strWarningMessage = string.Empty;

        // Shared fields are copied first, so the range and port assignments below take precedence
        // over anything ModifyCommonEntities writes to the same members.
        ModifyCommonEntities(ref fasFC5ABookNew, fasFC4AOld);

        // Each of the four operand kinds follows the same pattern: load the old first and last
        // operand into locals, let ConvertKeepClearAddress adjust both by ref for the given
        // operand type, then store the pair on the new object. The locals are reused, so each
        // block must load its own values before converting.
        ushort firstRelayValue = fasFC4AOld.InternalRelayFirstOperand;
        ushort lastRelayValue = fasFC4AOld.InternalRelayLastOperand;
        // Both newPLC and oldPLC are passed, so the conversion can depend on the pair of models;
        // the enum value selects which operand range is handled.
        ConvertKeepClearAddress(newPLC, oldPLC, ref firstRelayValue, ref lastRelayValue, EnumOperandTypes.InternalRelay);
        fasFC5ABookNew.InternalRelayFirstOperand = firstRelayValue;
        fasFC5ABookNew.InternalRelayLastOperand = lastRelayValue;

        firstRelayValue = fasFC4AOld.ShiftRegisterFirstOperand;
        lastRelayValue = fasFC4AOld.ShiftRegisterLastOperand;
        ConvertKeepClearAddress(newPLC, oldPLC, ref firstRelayValue, ref lastRelayValue, EnumOperandTypes.ShiftRegister);
        fasFC5ABookNew.ShiftRegisterFirstOperand = firstRelayValue;
        fasFC5ABookNew.ShiftRegisterLastOperand = lastRelayValue;

        firstRelayValue = fasFC4AOld.CounterFirstOperand;
        lastRelayValue = fasFC4AOld.CounterLastOperand;
        ConvertKeepClearAddress(newPLC, oldPLC, ref firstRelayValue, ref lastRelayValue, EnumOperandTypes.Counter);
        fasFC5ABookNew.CounterFirstOperand = firstRelayValue;
        fasFC5ABookNew.CounterLastOperand = lastRelayValue;

        firstRelayValue = fasFC4AOld.DataRegisterFirstOperand;
        lastRelayValue = fasFC4AOld.DataRegisterLastOperand;
        ConvertKeepClearAddress(newPLC, oldPLC, ref firstRelayValue, ref lastRelayValue, EnumOperandTypes.DataRegister);
        fasFC5ABookNew.DataRegisterFirstOperand = firstRelayValue;
        fasFC5ABookNew.DataRegisterLastOperand = lastRelayValue;

        // The two locals are shared by all four group calls; each result is stored on the new
        // object right after its call, before the next call reuses them.
        uint specialInput = 0;
        ulong hscComparisonOutput = 0;

        // A group's old HSC comparison output is stored in the new object's
        // OverflowUnderflowComparisonOutput property with the same group number.
        ProcessSpecialInputHSCOutput(fasFC4AOld.SpecialInputGroup1, fasFC4AOld.HSCComparisonOutputGroup1,
                                     ref specialInput, ref hscComparisonOutput);
        fasFC5ABookNew.SpecialInputGroup1 = specialInput;
        fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup1 = hscComparisonOutput;

        ProcessSpecialInputHSCOutput(fasFC4AOld.SpecialInputGroup2, fasFC4AOld.HSCComparisonOutputGroup2,
                                     ref specialInput, ref hscComparisonOutput);
        fasFC5ABookNew.SpecialInputGroup2 = specialInput;
        fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup2 = hscComparisonOutput;

        ProcessSpecialInputHSCOutput(fasFC4AOld.SpecialInputGroup3, fasFC4AOld.HSCComparisonOutputGroup3,
                                     ref specialInput, ref hscComparisonOutput);
        fasFC5ABookNew.SpecialInputGroup3 = specialInput;
        fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup3 = hscComparisonOutput;

        ProcessSpecialInputHSCOutput(fasFC4AOld.SpecialInputGroup4, fasFC4AOld.HSCComparisonOutputGroup4,
                                     ref specialInput, ref hscComparisonOutput);
        fasFC5ABookNew.SpecialInputGroup4 = specialInput;
        fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup4 = hscComparisonOutput;

        // Eight 0xFF bytes give ulong.MaxValue (18446744073709551615) regardless of byte order, so
        // every bit of ReservedInterruptCatchHSC is set and nothing from the old object is
        // carried.
        byte[] reservedInterruptCatchHSC = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        fasFC5ABookNew.ReservedInterruptCatchHSC = BitConverter.ToUInt64(reservedInterruptCatchHSC, 0);

        // Ports 3 to 9 do not take the old values; the same five-byte array instance is passed to
        // all seven setters.
        byte[] communicationSetting1 = new byte[] { 0xFF, 0x32, 0x13, 0x00, 0x00 };

        fasFC5ABookNew.CommunicationSettingsPort3 = communicationSetting1;
        fasFC5ABookNew.CommunicationSettingsPort4 = communicationSetting1;
        fasFC5ABookNew.CommunicationSettingsPort5 = communicationSetting1;
        fasFC5ABookNew.CommunicationSettingsPort6 = communicationSetting1;
        fasFC5ABookNew.CommunicationSettingsPort7 = communicationSetting1;
        fasFC5ABookNew.CommunicationSettingsPort8 = communicationSetting1;
        fasFC5ABookNew.CommunicationSettingsPort9 = communicationSetting1;

        // Options 3 to 7 are each set to two zero bytes rather than copied.
        fasFC5ABookNew.CommunicationOptions3 = new byte[2];
        fasFC5ABookNew.CommunicationOptions4 = new byte[2];
        fasFC5ABookNew.CommunicationOptions5 = new byte[2];
        fasFC5ABookNew.CommunicationOptions6 = new byte[2];
        fasFC5ABookNew.CommunicationOptions7 = new byte[2];

        // Copied unchanged from the old object.
        fasFC5ABookNew.IsRefreshIn10msSelected = fasFC4AOld.IsRefreshIn10msSelected;

        // Everything in this block runs only for an FC5A target; for other new PLC types, ports 1
        // and 2 and ASInterfaceMaster are not assigned in this method.
        if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A))
        {
            // BitConverter.GetBytes uses the machine byte order; on a little-endian machine index
            // 0 is the least significant byte, so a stored value of 0x001332FF splits into FF 32
            // 13 00.
            byte[] bCommunicationParametersPort1 = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort1);
            byte bCommunicationDeviceNoPort1 = fasFC4AOld.CommunicationDeviceNoPort1;

            // Port 1 is kept only if all four bytes match FF 32 13 00 and the device number is 0.
            // For example, bytes FF 32 13 00 with device number 3 fail the test, so port 1 is
            // rewritten and a warning is raised even though the parameters already matched.
            if (((bCommunicationParametersPort1[0] != 255 || bCommunicationParametersPort1[1] != 0x32 || bCommunicationParametersPort1[2] != 0x13 || bCommunicationParametersPort1[3] != 0x00) || (bCommunicationDeviceNoPort1 != 0x00)))
            {
                bCommunicationParametersPort1[0] = 255;
                bCommunicationParametersPort1[1] = 0x32;
                bCommunicationParametersPort1[2] = 0x13;
                bCommunicationParametersPort1[3] = 0x00;
                bCommunicationDeviceNoPort1 = 0;
                // Rebuilding the patched array with ToUInt32 gives 0x001332FF on a little-endian
                // machine, and the device number is forced to 0.
                fasFC5ABookNew.CommunicationParametersPort1 = BitConverter.ToUInt32(bCommunicationParametersPort1, 0);
                fasFC5ABookNew.CommunicationDeviceNoPort1 = bCommunicationDeviceNoPort1;
                // The port number is inserted into the localized text as the first format
                // argument.
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "1"));
            }
            else
            {
                fasFC5ABookNew.CommunicationParametersPort1 = fasFC4AOld.CommunicationParametersPort1;
                fasFC5ABookNew.CommunicationDeviceNoPort1 = fasFC4AOld.CommunicationDeviceNoPort1;
            }

            // When the old PLC is of type FC5A_D1_S1, port 2 is skipped entirely, so
            // CommunicationParametersPort2 and CommunicationDeviceNoPort2 keep whatever the new
            // object already held.
            if (oldPLC.GetPLCType() != EnumPLCTypes.FC5A_D1_S1)
            {
                byte[] bTemp = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort2);
                byte bTemp2 = fasFC4AOld.CommunicationDeviceNoPort2;

                // Port 2 is tested on byte index 3 only, the most significant byte on a
                // little-endian machine. Values 0x01, 0x80 and 0x90 force the default pattern;
                // anything else is copied. For example, 0x01000000 becomes 0x001332FF with a
                // warning, while 0x001332FF itself is copied as is.
                if (bTemp[3] == 0x01 || bTemp[3] == 0x80 || bTemp[3] == 0x90)
                {
                    bTemp[0] = 255;
                    bTemp[1] = 0x32;
                    bTemp[2] = 0x13;
                    bTemp[3] = 0x00;
                    bTemp2 = 0;
                    fasFC5ABookNew.CommunicationParametersPort2 = BitConverter.ToUInt32(bTemp, 0);
                    fasFC5ABookNew.CommunicationDeviceNoPort2 = bTemp2;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "2"));
                }
                else
                {
                    fasFC5ABookNew.CommunicationParametersPort2 = fasFC4AOld.CommunicationParametersPort2;
                    fasFC5ABookNew.CommunicationDeviceNoPort2 = fasFC4AOld.CommunicationDeviceNoPort2;
                }
            }

            // Bit 0x80 is set on top of the old value and the lower seven bits are kept; for
            // example, 0x05 becomes 0x85, and 0x85 stays 0x85.
            byte bTemp1 = fasFC4AOld.ASInterfaceMaster;
            fasFC5ABookNew.ASInterfaceMaster = (byte)(bTemp1 | 0x80);
        }

        // Reserved14 is replaced with fourteen zero bytes rather than copied.
        byte[] reserved14 = new byte[14];

        fasFC5ABookNew.Reserved14 = reserved14;

        // Bits are only ever set with |=, never cleared; bit 0x80 of MemoryCatridgeDownload maps
        // to bit 0x80 of UserProgramProtectionMode.
        if ((fasFC4AOld.MemoryCatridgeDownload & 0x80) > 0)
            fasFC5ABookNew.UserProgramProtectionMode |= 0x80;

        // Bit 0x40 maps to a different position, 0x04. For example, a MemoryCatridgeDownload of
        // 0xC0 ORs 0x84 into the protection mode, 0x40 alone ORs 0x04, and 0x00 leaves it
        // unchanged.
        if ((fasFC4AOld.MemoryCatridgeDownload & 0x40) > 0)
            fasFC5ABookNew.UserProgramProtectionMode |= 0x04;

        // Called after every property assignment, so it works from the final values.
        fasFC5ABookNew.DataMembersToFAS();

        return fasFC5ABookNew;
    }

    /// <summary>
    /// Converts an FAS_FC5A_Brick source into an FAS_FC5A_Book. It follows the FAS_FC4A overload,
    /// with these differences: ports 3 to 5 and their options are copied from the old object,
    /// IsClearDRsForSlaveAddresses is copied, and the port 2 test has no old-model exception. It
    /// also ends by transferring key matrix settings and has no MemoryCatridgeDownload step.
    /// </summary>
    public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Book fasFC5ABookNew, IPlc newPLC, FAS_FC5A_Brick fasFC5ABrickOld, IPlc oldPLC)
    {
        string strWarningMessage = string.Empty;

        ModifyCommonEntities(ref fasFC5ABookNew, fasFC5ABrickOld);

        ushort firstRelayValue = fasFC5ABrickOld.InternalRelayFirstOperand;
        ushort lastRelayValue = fasFC5ABrickOld.InternalRelayLastOperand;
        ConvertKeepClearAddress(newPLC, oldPLC, ref firstRelayValue, ref lastRelayValue, EnumOperandTypes.InternalRelay);
        fasFC5ABookNew.InternalRelayFirstOperand = firstRelayValue;
        fasFC5ABookNew.InternalRelayLastOperand = lastRelayValue;

        firstRelayValue = fasFC5ABrickOld.ShiftRegisterFirstOperand;
        lastRelayValue = fasFC5ABrickOld.ShiftRegisterLastOperand;
        ConvertKeepClearAddress(newPLC, oldPLC, ref firstRelayValue, ref lastRelayValue, EnumOperandTypes.ShiftRegister);
        fasFC5ABookNew.ShiftRegisterFirstOperand = firstRelayValue;
        fasFC5ABookNew.ShiftRegisterLastOperand = lastRelayValue;

        firstRelayValue = fasFC5ABrickOld.CounterFirstOperand;
        lastRelayValue = fasFC5ABrickOld.CounterLastOperand;
        ConvertKeepClearAddress(newPLC, oldPLC, ref firstRelayValue, ref lastRelayValue, EnumOperandTypes.Counter);
        fasFC5ABookNew.CounterFirstOperand = firstRelayValue;
        fasFC5ABookNew.CounterLastOperand = lastRelayValue;

        firstRelayValue = fasFC5ABrickOld.DataRegisterFirstOperand;
        lastRelayValue = fasFC5ABrickOld.DataRegisterLastOperand;
        ConvertKeepClearAddress(newPLC, oldPLC, ref firstRelayValue, ref lastRelayValue, EnumOperandTypes.DataRegister);
        fasFC5ABookNew.DataRegisterFirstOperand = firstRelayValue;
        fasFC5ABookNew.DataRegisterLastOperand = lastRelayValue;

        uint specialInput = 0;
        ulong hscComparisonOutput = 0;

        ProcessSpecialInputHSCOutput(fasFC5ABrickOld.SpecialInputGroup1, fasFC5ABrickOld.HSCComparisonOutputGroup1,
                                     ref specialInput, ref hscComparisonOutput);
        fasFC5ABookNew.SpecialInputGroup1 = specialInput;
        fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup1 = hscComparisonOutput;

        ProcessSpecialInputHSCOutput(fasFC5ABrickOld.SpecialInputGroup2, fasFC5ABrickOld.HSCComparisonOutputGroup2,
                                     ref specialInput, ref hscComparisonOutput);
        fasFC5ABookNew.SpecialInputGroup2 = specialInput;
        fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup2 = hscComparisonOutput;

        ProcessSpecialInputHSCOutput(fasFC5ABrickOld.SpecialInputGroup3, fasFC5ABrickOld.HSCComparisonOutputGroup3,
                                     ref specialInput, ref hscComparisonOutput);
        fasFC5ABookNew.SpecialInputGroup3 = specialInput;
        fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup3 = hscComparisonOutput;

        ProcessSpecialInputHSCOutput(fasFC5ABrickOld.SpecialInputGroup4, fasFC5ABrickOld.HSCComparisonOutputGroup4,
                                     ref specialInput, ref hscComparisonOutput);
        fasFC5ABookNew.SpecialInputGroup4 = specialInput;
        fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup4 = hscComparisonOutput;

        // As in the FAS_FC4A overload, all 64 bits are set rather than copied.
        byte[] reservedInterruptCatchHSC = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        fasFC5ABookNew.ReservedInterruptCatchHSC = BitConverter.ToUInt64(reservedInterruptCatchHSC, 0);

        // Only ports 3 to 5 and options 3 to 5 come from the old object; options 6 and 7 become
        // two zero bytes, and ports 6 to 9 are not assigned here.
        fasFC5ABookNew.CommunicationSettingsPort3 = fasFC5ABrickOld.CommunicationSettingsPort3;
        fasFC5ABookNew.CommunicationSettingsPort4 = fasFC5ABrickOld.CommunicationSettingsPort4;
        fasFC5ABookNew.CommunicationSettingsPort5 = fasFC5ABrickOld.CommunicationSettingsPort5;

        fasFC5ABookNew.CommunicationOptions3 = fasFC5ABrickOld.CommunicationOptions3;
        fasFC5ABookNew.CommunicationOptions4 = fasFC5ABrickOld.CommunicationOptions4;
        fasFC5ABookNew.CommunicationOptions5 = fasFC5ABrickOld.CommunicationOptions5;

        fasFC5ABookNew.CommunicationOptions6 = new byte[2];
        fasFC5ABookNew.CommunicationOptions7 = new byte[2];

        fasFC5ABookNew.IsRefreshIn10msSelected = fasFC5ABrickOld.IsRefreshIn10msSelected;

        // Copied unchanged from the old object.
        fasFC5ABookNew.IsClearDRsForSlaveAddresses = fasFC5ABrickOld.IsClearDRsForSlaveAddresses;

        if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A))
        {
            byte[] bCommunicationParametersPort1 = BitConverter.GetBytes(fasFC5ABrickOld.CommunicationParametersPort1);
            byte bCommunicationDeviceNoPort1 = fasFC5ABrickOld.CommunicationDeviceNoPort1;

            if (((bCommunicationParametersPort1[0] != 255 || bCommunicationParametersPort1[1] != 0x32 || bCommunicationParametersPort1[2] != 0x13 || bCommunicationParametersPort1[3] != 0x00) || (bCommunicationDeviceNoPort1 != 0x00)))
            {
                bCommunicationParametersPort1[0] = 255;
                bCommunicationParametersPort1[1] = 0x32;
                bCommunicationParametersPort1[2] = 0x13;
                bCommunicationParametersPort1[3] = 0x00;
                bCommunicationDeviceNoPort1 = 0;
                fasFC5ABookNew.CommunicationParametersPort1 = BitConverter.ToUInt32(bCommunicationParametersPort1, 0);
                fasFC5ABookNew.CommunicationDeviceNoPort1 = bCommunicationDeviceNoPort1;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "1"));
            }
            else
            {
                fasFC5ABookNew.CommunicationParametersPort1 = fasFC5ABrickOld.CommunicationParametersPort1;
                fasFC5ABookNew.CommunicationDeviceNoPort1 = fasFC5ABrickOld.CommunicationDeviceNoPort1;
            }

            // Unlike the FAS_FC4A overload, which skips FC5A_D1_S1, port 2 is tested here for
            // every old PLC type.
            byte[] aBytes = BitConverter.GetBytes(fasFC5ABrickOld.CommunicationParametersPort2);
            byte deviceNumber = fasFC5ABrickOld.CommunicationDeviceNoPort2;

            if (aBytes[3] == 0x01 || aBytes[3] == 0x80 || aBytes[3] == 0x90)
            {
                aBytes[0] = 255;
                aBytes[1] = 0x32;
                aBytes[2] = 0x13;
                aBytes[3] = 0x00;
                deviceNumber = 0;
                fasFC5ABookNew.CommunicationParametersPort2 = BitConverter.ToUInt32(aBytes, 0);
                fasFC5ABookNew.CommunicationDeviceNoPort2 = deviceNumber;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "2"));
            }
            else
            {
                fasFC5ABookNew.CommunicationParametersPort2 = fasFC5ABrickOld.CommunicationParametersPort2;
                fasFC5ABookNew.CommunicationDeviceNoPort2 = fasFC5ABrickOld.CommunicationDeviceNoPort2;
            }

            // Same rule as for FAS_FC4A: bit 0x80 is added and the low bits are kept.
            byte bTemp = fasFC5ABrickOld.ASInterfaceMaster;
            fasFC5ABookNew.ASInterfaceMaster = (byte)(bTemp | 0x80);
        }

        byte[] reserved14 = new byte[14];

        fasFC5ABookNew.Reserved14 = reserved14;

        // Runs after all direct assignments and before DataMembersToFAS; only the two PLC objects
        // are passed, not the settings objects.
        TransferKeyMatrixSettings(newPLC, oldPLC);

        fasFC5ABookNew.DataMembersToFAS();

        return fasFC5ABookNew;
    }

    /// <summary>
    /// Converts between two FAS_FC5A_Book objects. Operand ranges, special-input groups, and ports
    /// 3 to 7 with their options are copied as they stand. The branch that follows depends on the
    /// models. An FC5A target gets the port checks and forced values. An FC5A source going to
    /// another type gets a port 2 fix and a series of warnings about settings that do not carry
    /// over.
    /// </summary>
    public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Book fasFC5ABookNew, IPlc newPLC, FAS_FC5A_Book fasFC5ABookOld, IPlc oldPLC)
    {
        string strWarningMessage = string.Empty;

        ModifyCommonEntities(ref fasFC5ABookNew, fasFC5ABookOld);

        // There is no ConvertKeepClearAddress here: both sides use the same settings type, so
        // ranges are copied unchanged.
        fasFC5ABookNew.InternalRelayFirstOperand = fasFC5ABookOld.InternalRelayFirstOperand;
        fasFC5ABookNew.InternalRelayLastOperand = fasFC5ABookOld.InternalRelayLastOperand;

        fasFC5ABookNew.ShiftRegisterFirstOperand = fasFC5ABookOld.ShiftRegisterFirstOperand;
        fasFC5ABookNew.ShiftRegisterLastOperand = fasFC5ABookOld.ShiftRegisterLastOperand;

        fasFC5ABookNew.CounterFirstOperand = fasFC5ABookOld.CounterFirstOperand;
        fasFC5ABookNew.CounterLastOperand = fasFC5ABookOld.CounterLastOperand;

        fasFC5ABookNew.DataRegisterFirstOperand = fasFC5ABookOld.DataRegisterFirstOperand;
        fasFC5ABookNew.DataRegisterLastOperand = fasFC5ABookOld.DataRegisterLastOperand;

        fasFC5ABookNew.SpecialInputGroup1 = fasFC5ABookOld.SpecialInputGroup1;
        fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup1 = fasFC5ABookOld.OverflowUnderflowComparisonOutputGroup1;

        fasFC5ABookNew.SpecialInputGroup2 = fasFC5ABookOld.SpecialInputGroup2;
        fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup2 = fasFC5ABookOld.OverflowUnderflowComparisonOutputGroup2;

        fasFC5ABookNew.SpecialInputGroup3 = fasFC5ABookOld.SpecialInputGroup3;
        fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup3 = fasFC5ABookOld.OverflowUnderflowComparisonOutputGroup3;

        fasFC5ABookNew.SpecialInputGroup4 = fasFC5ABookOld.SpecialInputGroup4;
        fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup4 = fasFC5ABookOld.OverflowUnderflowComparisonOutputGroup4;

        // Unlike the other conversions, ReservedInterruptCatchHSC is copied rather than set to all
        // ones.
        fasFC5ABookNew.ReservedInterruptCatchHSC = fasFC5ABookOld.ReservedInterruptCatchHSC;

        fasFC5ABookNew.CommunicationSettingsPort3 = fasFC5ABookOld.CommunicationSettingsPort3;
        fasFC5ABookNew.CommunicationSettingsPort4 = fasFC5ABookOld.CommunicationSettingsPort4;
        fasFC5ABookNew.CommunicationSettingsPort5 = fasFC5ABookOld.CommunicationSettingsPort5;
        fasFC5ABookNew.CommunicationSettingsPort6 = fasFC5ABookOld.CommunicationSettingsPort6;
        fasFC5ABookNew.CommunicationSettingsPort7 = fasFC5ABookOld.CommunicationSettingsPort7;

        fasFC5ABookNew.CommunicationOptions3 = fasFC5ABookOld.CommunicationOptions3;
        fasFC5ABookNew.CommunicationOptions4 = fasFC5ABookOld.CommunicationOptions4;
        fasFC5ABookNew.CommunicationOptions5 = fasFC5ABookOld.CommunicationOptions5;
        fasFC5ABookNew.CommunicationOptions6 = fasFC5ABookOld.CommunicationOptions6;
        fasFC5ABookNew.CommunicationOptions7 = fasFC5ABookOld.CommunicationOptions7;

        fasFC5ABookNew.IsRefreshIn10msSelected = fasFC5ABookOld.IsRefreshIn10msSelected;

        fasFC5ABookNew.IsClearDRsForSlaveAddresses = fasFC5ABookOld.IsClearDRsForSlaveAddresses;

        // When the new PLC is FC5A, the else-if below is never reached, even if the old PLC is
        // FC5A too.
        if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A))
        {
            byte[] bCommunicationParametersPort1 = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort1);
            byte bCommunicationDeviceNoPort1 = fasFC5ABookOld.CommunicationDeviceNoPort1;

            if (((bCommunicationParametersPort1[0] != 255 || bCommunicationParametersPort1[1] != 0x32 || bCommunicationParametersPort1[2] != 0x13 || bCommunicationParametersPort1[3] != 0x00) || (bCommunicationDeviceNoPort1 != 0x00)))
            {
                bCommunicationParametersPort1[0] = 255;
                bCommunicationParametersPort1[1] = 0x32;
                bCommunicationParametersPort1[2] = 0x13;
                bCommunicationParametersPort1[3] = 0x00;
                bCommunicationDeviceNoPort1 = 0;
                fasFC5ABookNew.CommunicationParametersPort1 = BitConverter.ToUInt32(bCommunicationParametersPort1, 0);
                fasFC5ABookNew.CommunicationDeviceNoPort1 = bCommunicationDeviceNoPort1;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "1"));
            }
            else
            {
                fasFC5ABookNew.CommunicationParametersPort1 = fasFC5ABookOld.CommunicationParametersPort1;
                fasFC5ABookNew.CommunicationDeviceNoPort1 = fasFC5ABookOld.CommunicationDeviceNoPort1;
            }

            byte[] aBytes = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort2);
            byte deviceNumber = fasFC5ABookOld.CommunicationDeviceNoPort2;

            if (aBytes[3] == 0x01 || aBytes[3] == 0x80 || aBytes[3] == 0x90)
            {
                aBytes[0] = 255;
                aBytes[1] = 0x32;
                aBytes[2] = 0x13;
                aBytes[3] = 0x00;
                deviceNumber = 0;
                fasFC5ABookNew.CommunicationParametersPort2 = BitConverter.ToUInt32(aBytes, 0);
                fasFC5ABookNew.CommunicationDeviceNoPort2 = deviceNumber;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "2"));
            }
            else
            {
                fasFC5ABookNew.CommunicationParametersPort2 = fasFC5ABookOld.CommunicationParametersPort2;
                fasFC5ABookNew.CommunicationDeviceNoPort2 = fasFC5ABookOld.CommunicationDeviceNoPort2;
            }

            // ASInterfaceMaster is not taken from the old object here; 0x09 | 0x80 always gives
            // 0x89.
            byte bTemp = 0x09;
            fasFC5ABookNew.ASInterfaceMaster = (byte)(bTemp | 0x80);


            // Is128kbEnabled carries across only for an FC5A target; the other branch can only
            // clear it.
            fasFC5ABookNew.Is128kbEnabled = fasFC5ABookOld.Is128kbEnabled;
            fasFC5ABookNew.WatchdogTimerSetting = 4; // For FC5A: WDT is Enabled  
        }
        else if (oldPLC.GetPLCType().Equals(EnumPLCTypes.FC5A))
        {
            // This branch runs for an FC5A source when the target is some other type. If the
            // low-bit test below fails, the new object's CommunicationParametersPort2 is not
            // assigned in this branch.
            byte[] communicationSetting = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort2);

            // Modify 2nd channel Port Setting on conversion to FC6A. If Port Setting mode is NOPROTOCOL, then set port setting to default
            if ((communicationSetting[2] & 0x07) == 0x07)
            {
                // Only byte index 2 is replaced; the other three bytes and the device number stay
                // as they were. For example, 0x17 has low bits 0x07 and becomes 0x13, while 0x13
                // (low bits 0x03) is left alone and raises no warning.
                communicationSetting[2] = 0x13;
                fasFC5ABookNew.CommunicationParametersPort2 = BitConverter.ToUInt32(communicationSetting, 0);
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), 2));
            }

            // This warning is raised every time this branch runs, whatever the old Ethernet
            // settings held.
            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_FC5A_ALL_ETHERNET_SETTINGS_CONV"));

            // When the old object has Is128kbEnabled set, the new flag is cleared and a warning is
            // given; when it is clear, the new flag is not assigned here.
            if (fasFC5ABookOld.Is128kbEnabled)
            {
                fasFC5ABookNew.Is128kbEnabled = false;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_FC5A_FAS_128KB_CONV"));
            }

            // A value of 4 raises no warning and leaves the new setting unassigned here; any other
            // value, including 0, forces 0 and raises a warning.
            if (fasFC5ABookOld.WatchdogTimerSetting != 4)
            {
                // For WDT being 'Enabled' in FC5A, conversion to other platforms maintains existing setting. All the other settings (SuspendedInstruction/Halt) are resetted to 0
                fasFC5ABookNew.WatchdogTimerSetting = 0;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("FC5A_FAS_WDT_CONV"));
            }

            // Only the first eight ServerConnections are checked, so the collection must hold at
            // least eight entries. The break means the warning appears at most once, however many
            // connections have the flag.
            for (int i = 0; i < 8; i++)
            {
                if (fasFC5ABookOld.ServerConnections[i].PTOverModbusRTUEnabled)
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_FC5A_PT_OVER_MODBUS_RTU_CONV"));
                    break;
                }
            }
        }


        // Called for every target type, after the branch above.
        TransferKeyMatrixSettings(newPLC, oldPLC);

        fasFC5ABookNew.DataMembersToFAS();

        return fasFC5ABookNew;
    }

    /// <summary>
    /// Same as the FAS_FC6A-to-brick overload, but the defaults applied are those of an
    /// FAS_FC5A_Book target.
    /// </summary>
    public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Book fasFC5ABookNew, IPlc newPLC, FAS_FC6A fasFC6ABrickOld, IPlc oldPLC)
    {
        string strWarningMessage = string.Empty;

        fasFC6ABrickOld.InitializeHMISettings();

        AddFASWarningToInfoHMIModule(xmlResourceManager.GetMLString("WARNING_MSG_HMI_MODULE_LOST_0"));

        fasFC5ABookNew.InitializeFunctionAreaSetting();

        fasFC5ABookNew.DataMembersToFAS();

        return fasFC5ABookNew;
    }

    /// <summary>
    /// Same reset for an FAS_FC6A_Book source; the old HMI settings are reinitialized, and no old
    /// value reaches the book.
    /// </summary>
    public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Book fasFC5ABookNew, IPlc newPLC, FAS_FC6A_Book fasFC6ABookOld, IPlc oldPLC)
    {
        string strWarningMessage = string.Empty;

        fasFC6ABookOld.InitializeHMISettings();

        AddFASWarningToInfoHMIModule(xmlResourceManager.GetMLString("WARNING_MSG_HMI_MODULE_LOST_0"));

        fasFC5ABookNew.InitializeFunctionAreaSetting();

        fasFC5ABookNew.DataMembersToFAS();

        return fasFC5ABookNew;
    }
}
