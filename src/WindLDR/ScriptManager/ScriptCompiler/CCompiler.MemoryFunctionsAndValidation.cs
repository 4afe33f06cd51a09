/*
 * Turns the arguments of memory functions into script-engine instructions, and checks the devices,
 * literal values and counts those functions use; it is part of the partial CCompiler class.
 * ValidatateArgumetnsMemoryFunction resolves each argument's devices through
 * ValidateOffsetFunctionDevice, walks each device range for the requested count, and throws a
 * localized error on failure. GenerateCodeForMemoryFunctions emits the instructions for the same
 * two arguments and count. Device checks share IsDelValidateDeviceStringMap, which caches
 * delValidateDeviceString results by name, and most paths branch on whether launcher is WLR.
 * Temporary devices, written with '@', have their own check and successor helpers, limited to 16
 * under WNV and 32 otherwise.
 */
using System;
using ScriptManager.CommonClasses;
using System.Collections;
using System.Collections.Generic;

using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.ScriptClasses;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using TCE;
using Data.Core;


namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        #region Memory_Functions

        /*
       * Add device range check for memory function when count more than one
       */
        private void GenerateCodeForMemoryFunctions(ArgumentInfo a_Argument1, ArgumentInfo a_Argument2, Int32 a_iArgument3, Int32 a_bMemFuncType)
        {
            // One DeviceInfo is reused for every instruction emitted below. Each emission first
            // assigns m_sDevice, m_bReadWriteDevice and m_uiDeviceCount, so values left from the
            // previous instruction are replaced before the next GenerateCode call.
            DeviceInfo deviceInfo = new DeviceInfo();
            // The second argument is handled before the first, so its instructions come first in
            // the emitted sequence. An argument whose isInitialized is false produces no
            // instructions at all.
            if (a_Argument2.isInitialized == true)
            {
                // For an offset argument, device1 gets SCRN_OFFSET with the full count and device2
                // gets RVIN with a count of 1. SCNT then follows with the count.
                if (a_Argument2.isOffset == true)
                {
                    ExprInfo exprInfo = new ExprInfo(m_bSigned);
                    string tag_db_type = string.Empty;
                    // The first '[' and the last ']' are removed from each device name, so "D[10]"
                    // becomes "D10". A name holding only one of the two characters loses just that
                    // one.
                    if (tag_db_type.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
                    {
                        if (a_Argument2.device1.Contains("["))
                            a_Argument2.device1 = a_Argument2.device1.Remove(a_Argument2.device1.IndexOf('['), 1);

                        if (a_Argument2.device1.Contains("]"))
                            a_Argument2.device1 = a_Argument2.device1.Remove(a_Argument2.device1.LastIndexOf(']'), 1);

                        if (a_Argument2.device2.Contains("["))
                            a_Argument2.device2 = a_Argument2.device2.Remove(a_Argument2.device2.IndexOf('['), 1);

                        if (a_Argument2.device2.Contains("]"))
                            a_Argument2.device2 = a_Argument2.device2.Remove(a_Argument2.device2.LastIndexOf(']'), 1);
                    }
                    exprInfo.m_OffsetDevFuncDevices.Add(a_Argument2.device2);
                    exprInfo.m_OffsetDevFuncDevices.Add(a_Argument2.device1);
                    exprInfo.m_nAtribLValue = Atrib_Lvalue.E_TYPE_OFFSET_DEVICE;
                    deviceInfo.m_sDevice = a_Argument2.device1;
                    deviceInfo.m_bReadWriteDevice = 1;
                    // Casting to uint turns a negative count into a large value; for example, -1
                    // becomes 4294967295.
                    deviceInfo.m_uiDeviceCount = (uint)a_iArgument3;
                    fillDeviceInfo(a_Argument2.device1, 1);
                    m_pCode.GenerateCode(TPL_OPCODES.SCRN_OFFSET, 0, deviceInfo);
                    deviceInfo.m_sDevice = a_Argument2.device2;
                    deviceInfo.m_bReadWriteDevice = 1;
                    // The RVIN device is always a single element, whatever count the function was
                    // given.
                    deviceInfo.m_uiDeviceCount = 1;
                    fillDeviceInfo(a_Argument2.device2, 1);
                    m_pCode.GenerateCode(TPL_OPCODES.RVIN, 0, deviceInfo);
                    StackEntry entry = new StackEntry();
                    entry.m_nType = STACK.E_TYPE_INT32;
                    entry.m_Info = a_iArgument3;
                    // SCNT receives the count as an Int32 stack entry, not through deviceInfo.
                    GenerateCode(TPL_OPCODES.SCNT, ref entry); //to provide count to script engine 
                }
                else if (string.IsNullOrEmpty(a_Argument2.device1) != true)
                {
                    ExprInfo exprInfo = new ExprInfo(m_bSigned);

                    string tag_db_type = string.Empty;
                    if (tag_db_type.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
                    {
                        if (a_Argument2.device1.Contains("["))
                            a_Argument2.device1 = a_Argument2.device1.Remove(a_Argument2.device1.IndexOf('['), 1);

                        if (a_Argument2.device1.Contains("]"))
                            a_Argument2.device1 = a_Argument2.device1.Remove(a_Argument2.device1.LastIndexOf(']'), 1);
                    }
                    deviceInfo.m_sDevice = a_Argument2.device1;
                    deviceInfo.m_bReadWriteDevice = 1;
                    deviceInfo.m_uiDeviceCount = (uint)a_iArgument3;
                    fillDeviceInfo(a_Argument2.device1, 1);
                    m_pCode.GenerateCode(TPL_OPCODES.SCRN, 0, deviceInfo);
                    StackEntry entry = new StackEntry();
                    entry.m_nType = STACK.E_TYPE_INT32;
                    entry.m_Info = a_iArgument3;
                    GenerateCode(TPL_OPCODES.SCNT, ref entry); //to provide count to script engine 
                }
            }

            // The first argument chooses its opcodes by a_bMemFuncType. A value of 0 emits SBLK or
            // SBLK_OFFSET with m_bReadWriteDevice 0; any other value emits SCRN or SCRN_OFFSET
            // with m_bReadWriteDevice 1.
            if (a_Argument1.isInitialized == true)
            {
                if (a_Argument1.isOffset == true)
                {
                    ExprInfo exprInfo = new ExprInfo(m_bSigned);
                    string tag_db_type = string.Empty;
                    if (tag_db_type.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
                    {
                        if (a_Argument1.device1.Contains("["))
                            a_Argument1.device1 = a_Argument1.device1.Remove(a_Argument1.device1.IndexOf('['), 1);

                        if (a_Argument1.device1.Contains("]"))
                            a_Argument1.device1 = a_Argument1.device1.Remove(a_Argument1.device1.LastIndexOf(']'), 1);

                        if (a_Argument1.device2.Contains("["))
                            a_Argument1.device2 = a_Argument1.device2.Remove(a_Argument1.device2.IndexOf('['), 1);

                        if (a_Argument1.device2.Contains("]"))
                            a_Argument1.device2 = a_Argument1.device2.Remove(a_Argument1.device2.LastIndexOf(']'), 1);
                    }
                    exprInfo.m_OffsetDevFuncDevices.Add(a_Argument1.device2);
                    exprInfo.m_OffsetDevFuncDevices.Add(a_Argument1.device1);
                    exprInfo.m_nAtribLValue = Atrib_Lvalue.E_TYPE_OFFSET_DEVICE;
                    deviceInfo.m_sDevice = a_Argument1.device1;
                    deviceInfo.m_uiDeviceCount = (uint)a_iArgument3;
                    if (a_bMemFuncType == 0)
                    {
                        deviceInfo.m_bReadWriteDevice = 0;
                        m_pCode.GenerateCode(TPL_OPCODES.SBLK_OFFSET, 0, deviceInfo);
                    }
                    else
                    {
                        deviceInfo.m_bReadWriteDevice = 1;
                        m_pCode.GenerateCode(TPL_OPCODES.SCRN_OFFSET, 0, deviceInfo);
                    }
                    // Unlike the second-argument path, fillDeviceInfo runs here after the
                    // instruction is emitted, and it receives the read/write flag chosen by the
                    // branch above.
                    fillDeviceInfo(a_Argument1.device1, deviceInfo.m_bReadWriteDevice);
                    deviceInfo.m_sDevice = a_Argument1.device2;
                    deviceInfo.m_bReadWriteDevice = 1;
                    deviceInfo.m_uiDeviceCount = 1;
                    // The RVIN setup is filled from a_Argument1.device2, the same device that
                    // m_sDevice holds.
                    fillDeviceInfo(a_Argument1.device2, 1);
                    m_pCode.GenerateCode(TPL_OPCODES.RVIN, 0, deviceInfo);
                    StackEntry entry = new StackEntry();
                    entry.m_nType = STACK.E_TYPE_INT32;
                    entry.m_Info = a_iArgument3;
                    GenerateCode(TPL_OPCODES.SCNT, ref entry); //to provide count to script engine 

                    // One more SCRN, carrying the count on the stack, is emitted only when
                    // a_bMemFuncType is exactly 1. Values other than 0 and 1 take the SCRN_OFFSET
                    // branch above but skip this extra instruction.
                    if (a_bMemFuncType == 1)
                    {
                        StackEntry entry1 = new StackEntry();
                        entry1.m_nType = STACK.E_TYPE_INT32;
                        entry1.m_Info = a_iArgument3;
                        GenerateCode(TPL_OPCODES.SCRN, ref entry1); //to provide count to script engine 
                    }

                }
                else if (string.IsNullOrEmpty(a_Argument1.device1) != true)
                {
                    ExprInfo exprInfo = new ExprInfo(m_bSigned);
                    string tag_db_type = string.Empty;
                    if (tag_db_type.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
                    {
                        if (a_Argument1.device1.Contains("["))
                            a_Argument1.device1 = a_Argument1.device1.Remove(a_Argument1.device1.IndexOf('['), 1);
                        if (a_Argument1.device1.Contains("]"))
                            a_Argument1.device1 = a_Argument1.device1.Remove(a_Argument1.device1.LastIndexOf(']'), 1);
                    }
                    deviceInfo.m_sDevice = a_Argument1.device1;
                    deviceInfo.m_uiDeviceCount = (uint)a_iArgument3;

                    if (a_bMemFuncType == 0)
                    {
                        deviceInfo.m_bReadWriteDevice = 0;
                        m_pCode.GenerateCode(TPL_OPCODES.SBLK, 0, deviceInfo);
                    }
                    else
                    {
                        deviceInfo.m_bReadWriteDevice = 1;
                        m_pCode.GenerateCode(TPL_OPCODES.SCRN, 0, deviceInfo);
                    }
                    fillDeviceInfo(a_Argument1.device1, deviceInfo.m_bReadWriteDevice);
                    StackEntry entry = new StackEntry();
                    entry.m_nType = STACK.E_TYPE_INT32;
                    entry.m_Info = a_iArgument3;

                    GenerateCode(TPL_OPCODES.SCNT, ref entry); //to provide count to script engine 

                    if (a_bMemFuncType == 1)
                    {
                        StackEntry entry1 = new StackEntry();
                        entry1.m_nType = STACK.E_TYPE_INT32;
                        entry1.m_Info = a_iArgument3;
                        GenerateCode(TPL_OPCODES.SCRN, ref entry1);
                    }
                }
            }
        }
        #endregion

        // Add device data type range checking code.

        private Int32 AddDevice(string sDeviceName)
        {
            // Returns 1 when the name is accepted and 0 otherwise. Under WLR, a name that
            // delValidateDeviceString accepts is then checked against the current m_eDataType by
            // delValidateDevice. Every other case, including a WLR name that the string check
            // rejects, falls to the else branch, which accepts the name if any document in
            // TCEManager's document manager validates it.
            bool isDelValidateDevice;
            //To avoid unwanted call of “delValidateDeviceString” delegate when paste the code in new location without vailadating it.
            if (IsDelValidateDeviceStringMap.ContainsKey(sDeviceName))
            {
                isDelValidateDevice = IsDelValidateDeviceStringMap[sDeviceName];
            }
            else
            {
                // Each validation result is cached by name in the shared static map, so the
                // delegate runs once per distinct name in a compile; the map has to be created before the first
                // call, because ContainsKey on null throws.
                isDelValidateDevice = delValidateDeviceString(sDeviceName);
                IsDelValidateDeviceStringMap.Add(sDeviceName, isDelValidateDevice);
            }

            // For WLR
            if (launcher.Equals(ScriptLauncher.WLR) && isDelValidateDevice)
            {
                // If delValidateDevice rejects the name, the method falls through to return 0
                // without consulting the documents.
                if (delValidateDevice(sDeviceName, m_eDataType) == true)
                {
                    return 1;
                }
            }
            else
            {
                //This different approach is needed to check whether it has valid documents or not before generating the corresponding
                //message.For, WNV, in addition to Documents containg P and M based devices, user can create a separate document containg "AOI_" tags based
                //devices. In this case, previous validation gives the warning message even if the Function is Valid.
                string convertedDeviceName = string.Empty;
                // Documents are tried in the order of the dictionary's values, and the first one
                // whose ValidateDeviceAddress succeeds ends the search. With no documents, the
                // result is 0.
                foreach (Document document in TCEManager.Instance.DocMgr.Documents.Values)
                {
                    if (TCEManager.Instance.ValidateDeviceAddress(document, sDeviceName, ref convertedDeviceName))
                    {
                        sDeviceName = convertedDeviceName;
                        return 1;
                    }
                }
            }
            return 0;
        }

        // Add device data type range checking code.
        private bool ValidateDeviceAddress(string sDeviceName)
        {
            // Wraps AddDevice as a bool, so any nonzero result is true.
            if (AddDevice(sDeviceName) != 0)
            {
                return true;
            }
            return false;
        }

        private void ValidateWordFunctionValueAgainstDataType(int a_iValType)
        {
            string s_Error = string.Empty;
            // Only hex and float literal kinds are restricted; every other a_iValType passes
            // without a check. Failures throw error with Errors.StackError and a localized message
            // instead of returning a code.
            switch (a_iValType)
            {
                case TypeTable_Entries.E_TT_HEX_VALUE:
                    // Hex values are accepted only when m_pCode's data type is BIN16_PLUS, WORD,
                    // BIN32_PLUS or DOUBLE. Any other type, including signed, BCD and float types,
                    // throws.
                    if (m_pCode.m_eDataType == eDataType.E_DT_BIN16_PLUS
                       || eDataType.E_DT_WORD == m_pCode.m_eDataType
                       || eDataType.E_DT_BIN32_PLUS == m_pCode.m_eDataType
                       || eDataType.E_DT_DOUBLE == m_pCode.m_eDataType)
                    {
                        break;
                    }
                    else
                    {
                        s_Error = xmlResourceManager.GetMLString("HEXADECIMAL_VALUE_MUST_BE_NOT__0", "Hexadecimal value is not available when Data Type is not Word(W) or Double(D).");
                        throw new error(Errors.StackError, s_Error);
                    }
                case TypeTable_Entries.E_TT_FLOAT_VALUE:
                    // Float values are accepted only when the data type is FLOAT32 or FLOAT.
                    if (eDataType.E_DT_FLOAT32 == m_pCode.m_eDataType
                       || eDataType.E_DT_FLOAT == m_pCode.m_eDataType)
                    {
                        break;
                    }
                    else
                    {
                        s_Error = xmlResourceManager.GetMLString("DATA_TYPE_OF_VALUE_AND_SELECTE_0", "data type of value and selected data type are mismatch.");
                        throw new error(Errors.StackError, s_Error);
                    }
                default:
                    break;
            }
        }

        /*To revert back the compiler error checking for the r-value of SET/RST/REV functions to the state prior to an earlier change,
        * Compiler checks for SET x:R0001 instructions to allow use of hybrid devices such as a non-WX device x:R0000 to turn on a specific bit.Currently,
        * users are allowed to specify a non-WX device in a SET function and they are allowed to use hybrid devices without any errors
        */
        private bool ValidateDeviceForSET_RST_REV(string sDeviceName)
        {
            // Returns true when the name can be the target of SET, RST or REV. Under WLR it
            // accepts either a word device with a bit specifier whose word part passes
            // delValidateDeviceString, or a bit device that
            // GlobalFunctions.CheckForReadWriteBitDevice accepts. Under other launchers no device
            // check is made and false is returned without an exception.
            bool valid = false;

            CDeviceInfoCDC tempStruct = new CDeviceInfoCDC();

            // Tag names are resolved to their device string first, so every check below sees the
            // device form.
            sDeviceName = getDeviceStringFromTagName(sDeviceName);
            string tempDeviceStr = sDeviceName;
            string s_Error = string.Empty;

            // A tab anywhere in the name is rejected with a syntax error before any lookup.
            if (-1 != tempDeviceStr.IndexOf('\t'))
            {
                s_Error = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                throw new error(Errors.UserSyntaxError, s_Error);
            }

            //Check to ensure the device falls in the READ/WRITE Boundary 
            int posOfBitSpecifier;
            // IsBitDevice gives the position of the bit specifier, or -1 when there is none.
            // Everything from that position to the end is cut, leaving the word part.
            posOfBitSpecifier = IsBitDevice(tempDeviceStr);
            if (posOfBitSpecifier != -1)
                tempDeviceStr = tempDeviceStr.Remove(posOfBitSpecifier, tempDeviceStr.Length - posOfBitSpecifier);

            tempStruct.m_eDeviceFilter = eDeviceFilter.E_READWRITE_WORD_DEVICES;
            tempStruct.m_sDeviceString = tempDeviceStr;

            // For WLR
            if (launcher.Equals(ScriptLauncher.WLR))
            {
                bool isDelValidateDevice;
                // Results are cached in IsDelValidateDeviceStringMap under the word part, in the
                // same map that AddDevice fills under full names.
                if (IsDelValidateDeviceStringMap.ContainsKey(tempDeviceStr))
                {
                    isDelValidateDevice = IsDelValidateDeviceStringMap[tempDeviceStr];
                }
                else
                {
                    isDelValidateDevice = delValidateDeviceString(tempDeviceStr);
                    IsDelValidateDeviceStringMap.Add(tempDeviceStr, isDelValidateDevice);
                }

                // posOfBitSpecifier must be greater than 0. A specifier found at position 0 does
                // not count, and -1 (no specifier) also fails.
                if (isDelValidateDevice && posOfBitSpecifier > 0)
                {
                    valid = true;
                }
            }

            // The second try treats the full name as a bit device under the read/write bit filter.
            if (!valid)
            {
                tempDeviceStr = sDeviceName;
                tempStruct.m_eDeviceFilter = eDeviceFilter.E_READWRITE_BIT_DEVICES;
                tempStruct.m_sDeviceString = tempDeviceStr;

                if (launcher.Equals(ScriptLauncher.WLR))
                {
                    // Under WLR, every failure here throws "Bit Device expected" with StackError.
                    // So under WLR this method either returns true or throws, and it returns false
                    // only for other launchers.
                    if (-1 == IsBitDevice(tempDeviceStr))
                    {
                        valid = false;
                        s_Error = xmlResourceManager.GetMLString("BIT_DEVICE_EXPECTED", "Bit Device expected");
                        throw new error(Errors.StackError, s_Error);
                    }
                    else if (GlobalFunctions.CheckForReadWriteBitDevice(tempDeviceStr))
                    {
                        valid = true;
                    }
                    else // bit device outside the specified range given in "hardwareDevices.inp" file
                    {
                        valid = false;
                        s_Error = xmlResourceManager.GetMLString("BIT_DEVICE_EXPECTED", "Bit Device expected");
                        throw new error(Errors.StackError, s_Error);
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Resolves a_sDevice as a symbol and copies its type into type.m_nAtribTip. For
        /// device-select symbols it also checks the device itself and sets type.m_eDeviceType to
        /// word or bit. It throws for undeclared names, wrong symbol classes, malformed or invalid
        /// devices, and a stack deeper than 16. It returns Errors.InvalidDeviceType when a WLR
        /// device fails delValidateDeviceString or the filter, which lets callers retry the same
        /// device with another filter.
        /// </summary>
        private int ValidateOffsetFunctionDevice(string a_sDevice, ref ExprInfo type, eDeviceFilter a_eDeviceFilter)
        {
            string s_Device = a_sDevice;
            string s_Error = xmlResourceManager.GetMLString("INVALID_VARIABLE_:__0", "Invalid variable : ");

            Symbol symbol = null;

            // Because s_Device is passed by ref, the name used in the checks and messages below is
            // whatever RetreaveSymbol leaves in it.
            if (RetreaveSymbol(ref s_Device, ref symbol) == false)
            {
                s_Error = xmlResourceManager.GetMLString("UNDECLARED_VARIABLE:_0", "Undeclared variable:");
                throw new error(Errors.UnDeclaredVariable, s_Error + s_Device);
            }
            else
            {
                // Only variables, labels, devices, void variables and device selects are accepted.
                // Any other symbol class is reported as undeclared, with the name appended to the
                // message.
                if (symbol.m_nClass != (byte)Symbol_Class.E_TYPE_VARIABLE &&
                   symbol.m_nClass != (byte)Symbol_Class.E_TYPE_LABEL &&
                   symbol.m_nClass != (byte)Symbol_Class.E_TYPE_DEVICE &&
                   symbol.m_nClass != (byte)Symbol_Class.E_TYPE_VARIABLE_VOID &&
                   symbol.m_nClass != (byte)Symbol_Class.E_TYPE_DEVICE_SELECT)
                {
                    throw new error(Errors.UnDeclaredVariable, s_Error + s_Device);
                }
                else
                {
                    type.m_nAtribTip = symbol.m_nType;

                    if (symbol.m_nClass == (byte)Symbol_Class.E_TYPE_DEVICE_SELECT)
                    {
                        string delMemoryDevice = s_Device;
                        string tag_db_type = string.Empty;
                        bool delMemoryDeviceStartSubStringExists = false;
                        bool delMemoryDeviceEndSubStringExists = false;
                        // The bracket flags are recorded before stripping, so the check below
                        // knows whether the source name had both '[' and ']'.
                        if (tag_db_type.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
                        {
                            delMemoryDeviceStartSubStringExists = delMemoryDevice.Contains("[");
                            delMemoryDeviceEndSubStringExists = delMemoryDevice.Contains("]");

                            if (delMemoryDeviceStartSubStringExists)
                                delMemoryDevice = delMemoryDevice.Remove(delMemoryDevice.IndexOf('['), 1);

                            if (delMemoryDeviceEndSubStringExists)
                                delMemoryDevice = delMemoryDevice.Remove(delMemoryDevice.LastIndexOf(']'), 1);
                        }
                        // An '@' clears both flags, so a temporary device takes the
                        // temporary-device branch even when it is bracketed.
                        if (-1 != delMemoryDevice.IndexOf('@'))
                        {
                            delMemoryDeviceStartSubStringExists = false;
                            delMemoryDeviceEndSubStringExists = false;
                        }
                        // Both brackets must have been present for the device check to run. A name
                        // with only one bracket and no '@' passes this section unchecked.
                        if (delMemoryDeviceStartSubStringExists && delMemoryDeviceEndSubStringExists)
                        {
                            if (-1 != delMemoryDevice.IndexOf('\t'))
                            {
                                s_Error = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                                throw new error(Errors.UserSyntaxError, s_Error);
                            }
                            else
                            {
                                bool bValidDevice = false;
                                CDeviceInfoCDC tempStruct = new CDeviceInfoCDC();

                                tempStruct.m_eDeviceFilter = a_eDeviceFilter;
                                tempStruct.m_sDeviceString = delMemoryDevice;

                                // For WLR
                                if (launcher.Equals(ScriptLauncher.WLR))
                                {
                                    bool isDelValidateDevice;
                                    if (IsDelValidateDeviceStringMap.ContainsKey(delMemoryDevice))
                                    {
                                        isDelValidateDevice = IsDelValidateDeviceStringMap[delMemoryDevice];
                                    }
                                    else
                                    {
                                        isDelValidateDevice = delValidateDeviceString(delMemoryDevice);
                                        IsDelValidateDeviceStringMap.Add(delMemoryDevice, isDelValidateDevice);
                                    }

                                    if (isDelValidateDevice)
                                    {
                                        // CheckDeviceAgainstFilter's result is compared with
                                        // NOErrors cast to uint. Any other value returns instead
                                        // of throwing, which leaves room for the caller's filter
                                        // fallback.
                                        if ((uint)Errors.NOErrors == CheckDeviceAgainstFilter(a_eDeviceFilter, delMemoryDevice))
                                        {
                                            // AIO_, DIO_ device cannot pass the checking Data Type of these devices. 
                                            bValidDevice = ValidateDeviceAddress(delMemoryDevice);
                                            // An IsBitDevice result of -1 means there is no bit
                                            // specifier, so the device is typed as word; otherwise
                                            // it is typed as bit.
                                            type.m_eDeviceType = (-1 == IsBitDevice(delMemoryDevice))?eDeviceType.E_DEVICETYPE_WORD: eDeviceType.E_DEVICETYPE_BIT;
                                        }
                                        else
                                        {
                                            return Errors.InvalidDeviceType;
                                        }
                                    }
                                    else
                                    {
                                        return Errors.InvalidDeviceType;
                                    }
                                }


                                // AIO_, DIO_ device cannot pass the checking Data Type of these devices. 
                                if (!bValidDevice)
                                {
                                    // Reached whenever bValidDevice is still false, including when
                                    // ValidateDeviceAddress rejected a device that had passed the
                                    // filter.
                                    s_Error = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                                    throw new error(Errors.UserSyntaxError, s_Error);
                                }
                            }
                        }
                        // validate temporary devices
                        else
                        {
                            // The flag is reused here to mean the name contains '@'. A
                            // ValidateTemporaryDevice result of 0 throws; otherwise the temporary
                            // device is typed as word.
                            delMemoryDeviceStartSubStringExists = delMemoryDevice.Contains("@");
                            if (delMemoryDeviceStartSubStringExists)
                            {
                                CDeviceInfoCDC deviceInfo = new CDeviceInfoCDC();
                                deviceInfo.m_sDeviceString = delMemoryDevice;
                                if (0 == ValidateTemporaryDevice(delMemoryDevice))
                                {
                                    s_Error = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                                    throw new error(Errors.UserSyntaxError, s_Error);
                                }
                                else
                                {
                                    // AIO_, DIO_ device cannot pass the checking Data Type of these devices. 
                                    type.m_eDeviceType = eDeviceType.E_DEVICETYPE_WORD;
                                }
                            }
                        }
                    }


                    // This check runs for every accepted symbol class, not only device selects.
                    // More than 16 entries on m_pCode's stack throws Stack Size Overflow.
                    if (m_pCode.GetCurrentStackSize() > 16)
                    {
                        s_Error = xmlResourceManager.GetMLString("STACK_SIZE_OVERFLOW_0", "Stack Size Overflow");
                        throw new error(Errors.StackError, s_Error);
                    }
                }
                return Errors.NOErrors;
            }
        }

        /*
         * 1.Multi-Argument execution can now be for M0(2) - that means writing 2 consecutive devices of type M starting at M0.
	        2.Multi-Argument execution can now be for I1:R0000(2) - that means writing 2 consecutive devices of type A starting at I1:R0000   
        */
        private int ValidatateArgumetnsMemoryFunction(ArgumentInfo a_Argument1, ArgumentInfo a_Argument2, Int32 a_iArgument3)
        {
            // The three-argument form passes 0 as a_bMemFuncType.
            return ValidatateArgumetnsMemoryFunction(a_Argument1, a_Argument2, a_iArgument3, 0);
        }

        /// <summary>
        /// Validates both arguments and the count, and either returns Errors.NOErrors or throws.
        /// exprInfo1 and exprInfo2 receive the type of each argument's device1 and go to
        /// OffsetDevChecks at the end; exprInfo3 only collects the types of the device2 entries.
        /// </summary>
        private int ValidatateArgumetnsMemoryFunction(ArgumentInfo a_Argument1, ArgumentInfo a_Argument2, Int32 a_iArgument3, Int32 a_bMemFuncType)
        {
            int iReturn = Errors.NOErrors;
            string s_Error = string.Empty;

            ExprInfo exprInfo1 = new ExprInfo(m_bSigned);
            ExprInfo exprInfo2 = new ExprInfo(m_bSigned);
            ExprInfo exprInfo3 = new ExprInfo(m_bSigned);

            if (a_Argument1.isOffset == true)
            {
                // For an offset first argument, block-fill accepts device1 from all devices, while
                // other functions try read/write word first and fall back to read/write bit.
                // device2 must then pass the read/write word filter or, failing that, the read
                // word filter.
                if (MEMORY_FUNCTION.E_BLOCKFILL_FUNC == a_bMemFuncType)
                {
                    iReturn = ValidateOffsetFunctionDevice(a_Argument1.device1, ref exprInfo1, eDeviceFilter.E_ALL_DEVICES);
                }
                else
                {
                    iReturn = ValidateOffsetFunctionDevice(a_Argument1.device1, ref exprInfo1, eDeviceFilter.E_READWRITE_WORD_DEVICES);
                    // The fallback runs only on a returned error code. Failures that
                    // ValidateOffsetFunctionDevice throws end validation at once.
                    if (Errors.NOErrors != iReturn)
                    {
                        iReturn = ValidateOffsetFunctionDevice(a_Argument1.device1, ref exprInfo1, eDeviceFilter.E_READWRITE_BIT_DEVICES);
                    }
                }
                if (Errors.NOErrors == iReturn)
                {
                    iReturn = ValidateOffsetFunctionDevice(a_Argument1.device2, ref exprInfo3, eDeviceFilter.E_READWRITE_WORD_DEVICES);
                    if (Errors.NOErrors != iReturn)
                    {
                        iReturn = ValidateOffsetFunctionDevice(a_Argument1.device2, ref exprInfo3, eDeviceFilter.E_READ_WORD_DEVICES);
                    }
                }
            }
            else
            {
                if (MEMORY_FUNCTION.E_BLOCKFILL_FUNC == a_bMemFuncType)
                {
                    iReturn = ValidateOffsetFunctionDevice(a_Argument1.device1, ref exprInfo1, eDeviceFilter.E_ALL_DEVICES);
                }
                else
                {
                    // The non-offset first argument tries bit before word, the reverse of the
                    // offset case. The second call runs only if the first one returned an error.
                    iReturn = ValidateOffsetFunctionDevice(a_Argument1.device1, ref exprInfo1, eDeviceFilter.E_READWRITE_BIT_DEVICES);
                    iReturn = (Errors.NOErrors == iReturn) ? iReturn : ValidateOffsetFunctionDevice(a_Argument1.device1, ref exprInfo1, eDeviceFilter.E_READWRITE_WORD_DEVICES);
                }
                // special offsets need count checking
                if (launcher.Equals(ScriptLauncher.WLR))
                {
                    // Under WLR, input and output relays get an extra count check, and it runs
                    // whatever the device checks above returned. The start device is stepped by
                    // a_iArgument3 with IncrementOperand, and the result must resolve to the same
                    // operand type as the start, or Invalid device is thrown.
                    string s_Temp = a_Argument1.device1;
                    if (s_Temp.Contains("["))
                        s_Temp = s_Temp.Remove(s_Temp.IndexOf('['), 1);

                    if (s_Temp.Contains("]"))
                        s_Temp = s_Temp.Remove(s_Temp.LastIndexOf(']'), 1);

                    s_Temp = getDeviceStringFromTagName(s_Temp);
                    EnumOperandTypes en_OpType = GlobalFunctions.GetOperandTypeFromAllocationNumber(s_Temp);

                    if ((EnumOperandTypes.InputRelay == en_OpType) || (EnumOperandTypes.OutputRelay == en_OpType))
                    {
                        uint devAddr = (uint)GlobalFunctions.GetAllocationNumberValue(s_Temp);

                        string increment = GlobalFunctions.IncrementOperand(s_Temp, (uint)a_iArgument3);

                        uint endDevAddr = (uint)GlobalFunctions.GetAllocationNumberValue(increment);

                        EnumOperandTypes enStartAddrType = GlobalFunctions.GetOperandTypeFromAllocationNumber(s_Temp);
                        EnumOperandTypes enEndAddrType = GlobalFunctions.GetOperandTypeFromAllocationNumber(increment);

                        // Validate the start and end address types are same
                        if (enStartAddrType != enEndAddrType)
                        {
                            // A start and an end of different operand types mean the counted block
                            // does not stay within one operand type.
                            s_Error = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                            throw new error(Errors.UserSyntaxError, s_Error);
                        }
                    }
                }
            }
            // The second argument is checked only if the first one passed. Its device1 may be any
            // device, and an offset device2 must pass the read/write word filter or the read word
            // filter.
            if (Errors.NOErrors == iReturn)
            {
                if (a_Argument2.isOffset == true)
                {
                    iReturn = ValidateOffsetFunctionDevice(a_Argument2.device1, ref exprInfo2, eDeviceFilter.E_ALL_DEVICES);
                    if (Errors.NOErrors == iReturn)
                    {
                        iReturn = ValidateOffsetFunctionDevice(a_Argument2.device2, ref exprInfo3, eDeviceFilter.E_READWRITE_WORD_DEVICES);
                        if (Errors.NOErrors != iReturn)
                        {
                            iReturn = ValidateOffsetFunctionDevice(a_Argument2.device2, ref exprInfo3, eDeviceFilter.E_READ_WORD_DEVICES);
                        }
                    }
                }
                else
                {
                    iReturn = ValidateOffsetFunctionDevice(a_Argument2.device1, ref exprInfo2, eDeviceFilter.E_ALL_DEVICES);
                }

                // special offsets need count checking
                if (launcher.Equals(ScriptLauncher.WLR))
                {
                    // This is the same WLR relay count check as for the first argument, except
                    // that the start's operand type is taken from GlobalFunctions.GetOperandType
                    // instead of GetOperandTypeFromAllocationNumber.
                    string s_Temp = a_Argument2.device1;
                    if (s_Temp.Contains("["))
                        s_Temp = s_Temp.Remove(s_Temp.IndexOf('['), 1);

                    if (s_Temp.Contains("]"))
                        s_Temp = s_Temp.Remove(s_Temp.LastIndexOf(']'), 1);

                    s_Temp = getDeviceStringFromTagName(s_Temp);
                    EnumOperandTypes en_OpType = GlobalFunctions.GetOperandType(s_Temp);

                    if ((EnumOperandTypes.InputRelay == en_OpType) || (EnumOperandTypes.OutputRelay == en_OpType))
                    {
                        uint devAddr = (uint)GlobalFunctions.GetAllocationNumberValue(s_Temp);

                        string increment = GlobalFunctions.IncrementOperand(s_Temp, (uint)a_iArgument3);
                        uint endDevAddr = (uint)GlobalFunctions.GetAllocationNumberValue(increment);


                        EnumOperandTypes enStartAddrType = GlobalFunctions.GetOperandTypeFromAllocationNumber(s_Temp);
                        EnumOperandTypes enEndAddrType = GlobalFunctions.GetOperandTypeFromAllocationNumber(increment);

                        // Validate the start and end address types are same
                        if (enStartAddrType != enEndAddrType)
                        {
                            s_Error = xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device");
                            throw new error(Errors.UserSyntaxError, s_Error);
                        }
                    }
                }
            }

            // Each argument's device1 is range-checked against the count. Names with '@' go
            // through ValidateTempDeviceAddressRange, names without ':' go through
            // ValidateDeviceAddressRange, and names containing ':' are not range-checked.
            if (Errors.NOErrors == iReturn)
            {
                //should check count(args3) for 2nd argument of BLK
                //ValidateDeviceAddressRange function should be called for all device
                if (string.IsNullOrEmpty(a_Argument1.device1) != true)
                {
                    // Temporary devices are walked with their own successor rule, capped at the launcher's limit,
                    // rather than through delGetNextDevice.
                    if (-1 != a_Argument1.device1.IndexOf('@'))
                    {
                        // a_iArgument3 is the number of consecutive devices to reach. For example,
                        // outside WNV, "@30" with count 4 steps to "@31" and "@32", then gets
                        // "@32" again and fails.
                        iReturn = ValidateTempDeviceAddressRange(a_Argument1.device1, a_iArgument3);
                    }
                    else
                    {
                        if (-1 == a_Argument1.device1.IndexOf(':'))
                        {
                            iReturn = ValidateDeviceAddressRange(a_Argument1.device1, a_iArgument3);
                        }
                    }
                }

                // The second argument is range-checked only if the first one's check passed.
                if (Errors.NOErrors == iReturn)
                {
                    if (string.IsNullOrEmpty(a_Argument2.device1) != true)
                    {
                        if (-1 != a_Argument2.device1.IndexOf('@'))
                        {
                            iReturn = ValidateTempDeviceAddressRange(a_Argument2.device1, a_iArgument3);
                        }
                        else
                        {
                            if (-1 == a_Argument2.device1.IndexOf(':'))
                            {
                                iReturn = ValidateDeviceAddressRange(a_Argument2.device1, a_iArgument3);
                            }
                        }
                    }
                }
            }

            // Every nonzero iReturn, whether from a device check or a range walk, becomes one
            // Invalid device syntax error here. Callers therefore see either NOErrors or an
            // exception.
            if (Errors.NOErrors != iReturn)
            {
                s_Error = xmlResourceManager.GetMLString("IDS_UserSyntaxError_051", "Invalid device");
                throw new error(Errors.UserSyntaxError, s_Error);
            }

            // OffsetDevChecks receives the types collected for device1 of each argument.
            OffsetDevChecks(exprInfo1, exprInfo2);

            return iReturn;
        }

        // Validate the value in the function with the data type
        private int ValidateValueForDataType(eDataType a_eDataType, double a_dValue)
        {
            // Returns 1 when a_dValue fits the data type and 0 otherwise. Data types without a
            // case also return 0.
            int iRet = 0;

            switch (a_eDataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    // The bounds are inclusive, so for BIN16_PLUS 65535 passes and 65536 fails.
                    if ((a_dValue >= 0) && (a_dValue <= 65535))
                        iRet = 1;
                    break;

                case eDataType.E_DT_BIN16_PLUSMINUS:
                    if ((a_dValue >= -32768.0) && (a_dValue <= 32767.0))
                        iRet = 1;
                    break;

                case eDataType.E_DT_BIN32_PLUS:
                    if ((a_dValue >= 0) && (a_dValue <= 4294967295))
                        iRet = 1;
                    break;

                case eDataType.E_DT_BIN32_PLUSMINUS:
                    if ((a_dValue >= -2147483648) && (a_dValue <= 2147483647))
                        iRet = 1;
                    break;

                // BCD4 allows -999 through 9999, and BCD8 allows -9999999 through 99999999. In
                // both, the negative bound has one digit fewer than the positive one.
                case eDataType.E_DT_BCD4:
                    if ((a_dValue >= -999) && (a_dValue <= 9999))
                        iRet = 1;
                    break;

                case eDataType.E_DT_BCD8:
                    if ((a_dValue >= -9999999) && (a_dValue <= 99999999))
                        iRet = 1;
                    break;

                case eDataType.E_DT_FLOAT32:
                    // Float values are rejected when their magnitude exceeds 3.4E+38, or when they
                    // are nonzero with a magnitude below 1.18E-38. So 1E-40 fails while 0 and 1.0
                    // pass. A NaN fails every comparison and is therefore accepted.
                    if ((a_dValue < -3.4E+38) || ((a_dValue > -1.18E-38) && (a_dValue < 0)) || (a_dValue > 3.4E+38) || ((a_dValue < 1.18E-38) && (a_dValue > 0)))
                        iRet = 0;
                    else
                        iRet = 1;
                    break;

                case eDataType.E_DT_WORD:
                    if ((a_dValue >= 0) && (a_dValue <= 65535))
                        iRet = 1;
                    break;
                case eDataType.E_DT_FLOAT:
                    if ((a_dValue < -3.4E+38) || ((a_dValue > -1.18E-38) && (a_dValue < 0)) || (a_dValue > 3.4E+38) || ((a_dValue < 1.18E-38) && (a_dValue > 0)))
                        iRet = 0;
                    else
                        iRet = 1;
                    break;

                // DOUBLE uses the unsigned 32-bit range, the same as BIN32_PLUS. INTEGER and LONG
                // match the signed 16-bit and 32-bit ranges.
                case eDataType.E_DT_DOUBLE:
                    if ((a_dValue >= 0) && (a_dValue <= 4294967295))
                        iRet = 1;
                    break;

                case eDataType.E_DT_INTEGER:
                    if ((a_dValue >= -32768.0) && (a_dValue <= 32767.0))
                        iRet = 1;
                    break;

                case eDataType.E_DT_LONG:
                    if ((a_dValue >= -2147483648) && (a_dValue <= 2147483647))
                        iRet = 1;
                    break;
            }

            return iRet;
        }

        /// <summary>
        /// Walks a_iCount - 1 successors from the start device with delGetNextDevice. If a step
        /// leaves the name unchanged, the range is treated as running off the end and
        /// InvalidDeviceType is returned. A count of 1 or less checks nothing and returns NOErrors.
        /// </summary>
        private int ValidateDeviceAddressRange(string a_sDeviceString, int a_iCount)
        {
            string tag_db_type = string.Empty;
            // This is the same bracket stripping as in GenerateCodeForMemoryFunctions, applied to
            // the method's own copy of the name.
            if (tag_db_type.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
            {
                if (a_sDeviceString.Contains("["))
                    a_sDeviceString = a_sDeviceString.Remove(a_sDeviceString.IndexOf('['), 1);

                if (a_sDeviceString.Contains("]"))
                    a_sDeviceString = a_sDeviceString.Remove(a_sDeviceString.LastIndexOf(']'), 1);
            }
            int iRet = Errors.NOErrors;
            // Tag names are resolved after the brackets are removed, so the walk works on the
            // device form.
            a_sDeviceString = getDeviceStringFromTagName(a_sDeviceString);
            string sNextDevice = a_sDeviceString;
            string sCurrentDevice = a_sDeviceString;

            for (int iCount = 1; iCount < a_iCount; iCount++)
            {
                // delGetNextDevice updates sNextDevice in place, and the comparison with
                // sCurrentDevice detects a step that made no progress. For example, a count of 3
                // takes two steps, and if the second step returns the same name the result is
                // InvalidDeviceType.
                delGetNextDevice(ref sNextDevice);

                if (sCurrentDevice == sNextDevice)
                {
                    iRet = Errors.InvalidDeviceType;
                    break;
                }

                sCurrentDevice = sNextDevice;
            }
            return iRet;
        }

        private int ValidateTempDeviceAddressRange(string a_sDeviceString, int a_iCount)
        {
            string s_Error = string.Empty;
            string tag_db_type = string.Empty;
            if (tag_db_type.CompareTo("Ethernet/IP(Logix Native Tag)") != 0 || launcher.Equals(ScriptLauncher.WLR))
            {
                if (a_sDeviceString.Contains("["))
                    a_sDeviceString = a_sDeviceString.Remove(a_sDeviceString.IndexOf('['), 1);

                if (a_sDeviceString.Contains("]"))
                    a_sDeviceString = a_sDeviceString.Remove(a_sDeviceString.LastIndexOf(']'), 1);
            }
            int iRet = Errors.NOErrors;
            string sNextDevice = a_sDeviceString;
            string sCurrentDevice = a_sDeviceString;

            CDeviceInfoCDC tempStruct = new CDeviceInfoCDC();
            tempStruct.m_sDeviceString = a_sDeviceString;
            // Only a result of exactly 1 counts as valid here.
            if (1 != ValidateTemporaryDevice(a_sDeviceString))
            {
                s_Error = xmlResourceManager.GetMLString("INVALID_TEMPORARY_DEVICE_0", "Invalid Temporary Device");
                throw new error(Errors.UserSyntaxError, s_Error);
            }

            // transfer the old string
            for (int iCount = 1; iCount < a_iCount; iCount++)
            {
                GetNextTemporaryDeviceString(sCurrentDevice, ref sNextDevice);

                if (sCurrentDevice == sNextDevice)
                {
                    iRet = Errors.InvalidDeviceType;
                    break;
                }

                sCurrentDevice = sNextDevice;
            }
            
            return iRet;
        }

        private int ValidateTemporaryDevice(string deviceString)
        {
            int valid = 0;
            if (deviceString.Contains("@"))
            {
                sbyte ch;
                // Temporary devices are refused while m_pCode is changing the data type, with an
                // exception instead of a 0 result.
                if (m_pCode.IsChangingDataType)//not supported for WNV
                {
                    string err = xmlResourceManager.GetMLString("SCRIPT_ERROR_DATATYPEDESINGATION_USETEMPORARYDEVICE", "The processing inside the curly brackets \"{ }\" for the data type designation cannot use temporary devices.");
                    throw new error(Errors.UnDeclaredVariable, err);
                }
                // Only the first '@' is removed. A second '@' stays in the string and cannot pass
                // the digit checks.
                deviceString = deviceString.Remove(deviceString.IndexOf('@'), 1);

                if (!GlobalFunctions.IsInteger(deviceString))
                {
                    return 0;
                }
                // The range check sits inside the character loop, so it runs once per digit and
                // the last iteration's value decides the result. Any non-digit character returns 0
                // at once.
                for (int iCount = 0; iCount < deviceString.Length; iCount++)
                {
                    ch = Convert.ToSByte(deviceString[iCount]);
                    if (ch >= '0' && ch <= '9')
                    {
                        valid = 1;
                    }
                    else
                    {
                        return 0;
                    }
                    int tempVal = Convert.ToInt32(deviceString);
                    int maxVal;
                    if (ScriptLauncher.WNV == launcher)
                    {
                        maxVal = 16;
                    }
                    else
                    {
                        maxVal = 32;
                    }
                    if (tempVal <= maxVal && tempVal >= 1)
                    {
                        valid = 1;
                    }
                    else
                    {
                        valid = 0;
                    }
                }
            }
            return valid;
        }

        /*
         *This function gets next temporary device string while there is a mapped tree available. 
         *We are passing strings instead of temporary device structures. Moreover we return only the device string of it's next device in the parameter of method. 
        */
        private int GetNextTemporaryDeviceString(string a_sCurrentDevice, ref string a_sNextDevice)
        {
            // Returns 1 and writes the successor in "@n" form to a_sNextDevice, or returns 0 and
            // leaves a_sNextDevice untouched when a non-digit follows the removed '@'. The number
            // is incremented and clamped to the launcher's limit, so the last valid temporary
            // device maps to itself, which ValidateTempDeviceAddressRange reads as the end of the
            // range.
            int iRet = 1;

            if (a_sCurrentDevice.Contains("@"))
            {
                a_sCurrentDevice = a_sCurrentDevice.Remove(a_sCurrentDevice.IndexOf('@'), 1);
            }

            sbyte ch;
            for (int iCount = 0; iCount < a_sCurrentDevice.Length; iCount++)
            {
                // Convert.ToSByte throws OverflowException for a character above 127, so such a
                // name ends with an exception rather than a 0 result.
                ch = Convert.ToSByte(a_sCurrentDevice[iCount]);
                if (ch >= '0' && ch <= '9')
                {
                    iRet = 1;
                }
                else
                {
                    return 0;
                }
            }

            // An empty string left after removing '@' passes the loop and makes Convert.ToInt32
            // throw FormatException.
            int temp = Convert.ToInt32(a_sCurrentDevice);
            temp++;
            int maxVal = (ScriptLauncher.WNV == launcher) ? 16 : 32;
            // Results at or below 0 become 0, and results at or above the limit become the limit,
            // so the output runs from "@0" to "@16" under WNV or "@32" otherwise.
            if (temp <= 0)
            {
                temp = 0;
            }
            else if (temp >= maxVal)
            {
                temp = maxVal;
            }
            a_sNextDevice = string.Format("@{0}", temp);
            return iRet;
        }
    }
}
