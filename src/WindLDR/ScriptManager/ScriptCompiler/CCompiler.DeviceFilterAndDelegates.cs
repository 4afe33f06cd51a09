/*
 * Decides whether a device string passes a device filter, giving 1 for a match and 0 otherwise,
 * and declares the delegate types the compiler uses to report errors, resolve tag names, validate
 * devices, step to the next device and list script devices. Only the read-write bit filter
 * resolves a tag name and checks both bit kind and read-write access.
 */
using System;
using ScriptManager.CommonClasses;
using System.Collections.Generic;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.ScriptClasses;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        #region CheckDevice

        /// <summary>
        /// A filter value not handled by the switch leaves the result at 0, so such a device is
        /// rejected.
        /// </summary>
        int CheckDeviceAgainstFilter(eDeviceFilter filter, string device)
        {
            int returnValue = 0;
            switch (filter)
            {
                // These three filters accept any device without inspecting the string.
                case eDeviceFilter.E_ALL_DEVICES:
                case eDeviceFilter.E_READ_BIT_DEVICES:
                case eDeviceFilter.E_ALL_BIT_DEVICES:
                    returnValue = 1;
                    break;

                case eDeviceFilter.E_READWRITE_BIT_DEVICES:
                    {
                        // The tag name is turned into its device string first, so both checks
                        // below see the resolved device; the word cases test the string as passed.
                        device = this.getDeviceStringFromTagName(device);
                        returnValue = (IsBitDeviceForWLR(device) != -1 && WindLDR.Globals.Functions.GlobalFunctions.CheckForReadWriteBitDevice(device)) ? 1 : 0;
                    }
                    break;

                case eDeviceFilter.E_READ_WORD_DEVICES:
                case eDeviceFilter.E_READWRITE_WORD_DEVICES:
                case eDeviceFilter.E_ALL_WORD_DEVICES:
                    // A result of -1 means the device is not a bit device, so all three word
                    // filters accept any such device alike.
                    returnValue = (IsBitDeviceForWLR(device) == -1) ? 1 : 0;
                    break;
            }
            return returnValue;
        }

        #endregion
        #region Delegate

        public delegate void DelOnCompileError(ScriptCompilationError error);
        public delegate string DelGetDeviceStringFromTagName(string deviceString);

        #endregion
        #region Delegate

        public delegate bool DelValidateDevice(string deviceString, eDataType dataType);
        public delegate bool DelValidateDeviceString(string deviceString);
        public delegate void DelGetNextDevice(ref string deviceString);
        public delegate List<DeviceInfo> DelGetScriptDevices();
        

        #endregion
    }
}
