/*
 * Converts the function area settings of an FC4A PLC into a freshly initialized FC6A settings
 * object, field by field, and returns that same object. Run/stop and selector settings, input
 * filters, the timer interval and protection values are copied. Keep/clear ranges are adjusted
 * through ConvertKeepClearAddress, and each special input group byte is mapped to an FC6A code.
 * Communication ports are split into bytes, tested, and then carried over, partly cleared or
 * discarded, depending on the new PLC model and in some cases the old one. Warnings about dropped
 * or changed settings go to AddFASWarningToInfoWindow with text from xmlResourceManager, and the
 * order is fixed: initialization first, then DataMembersToFAS, then the analog cartridge write
 * last.
 */
using System;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// This class is use to handle all the functions with respect to FAS for WindLDR.
    /// </summary>
    public partial class FASFunctions
    {
        /// <summary>
        /// Converts the function area settings of an FC4A PLC to the settings of an FC6A PLC.
        /// </summary>
        /// <param name="fasFC6ABrickNew">Function area settings of the new FC6A PLC.</param>
        /// <param name="newPLC">The new PLC.</param>
        /// <param name="fasFC4AOld">Function area settings of the old FC4A PLC.</param>
        /// <param name="oldPLC">The old PLC.</param>
        /// <param name="ladder">The ladder program.</param>
        /// <returns>The converted function area settings.</returns>
        public IFunctionAreaSettings ModifyFAS(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A fasFC6ABrickNew,
                                                     IPlc newPLC,
                                                     WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC4A fasFC4AOld,
                                                     IPlc oldPLC,
                                                     ILadder ladder)
        {
            // Initialization must come first. Every field not overwritten below keeps the value it
            // sets, and the port branches that discard an old setting read the new object's own
            // initialized port word back as their starting point.
            fasFC6ABrickNew.InitializeFunctionAreaSetting();

            // S5 STOP selector input and DR2 Reset Selector Input
            fasFC6ABrickNew.StopInput = fasFC4AOld.StopInput;
            fasFC6ABrickNew.ResetInput = fasFC4AOld.ResetInput;

            // Select mode when operation error or operation stop occurs
            fasFC6ABrickNew.RunStopSelectionAtError = fasFC4AOld.RunStopSelectionAtError;

            // select mode at POWER ON
            fasFC6ABrickNew.RunStopSelectionAtPowerUp = fasFC4AOld.RunStopSelectionAtPowerUp;

            // Operation switch enable
            fasFC6ABrickNew.OperationSwitchEnableDisable = fasFC4AOld.OperationSwitchEnableDisable;

            // Operation switch run/stop
            fasFC6ABrickNew.OperationSwitchRunStop = fasFC4AOld.OperationSwitchRunStop;

            // Keep/Clear Settings
            {
                // All four keep/clear ranges follow the same pattern: load the old first and last
                // operand into the shared locals, let ConvertKeepClearAddress adjust both by ref
                // for the given operand type and the two PLCs, then store them. Because the locals
                // are reused, each block must reload both values before its call, or the previous
                // type's converted range would carry into the next.
                ushort addressFrom = fasFC4AOld.InternalRelayFirstOperand;
                ushort addressTo = fasFC4AOld.InternalRelayLastOperand;
                EnumOperandTypes addressType = EnumOperandTypes.InternalRelay;

                ConvertKeepClearAddress(newPLC, oldPLC, ref addressFrom, ref addressTo, addressType);

                fasFC6ABrickNew.InternalRelayFirstOperand = addressFrom;
                fasFC6ABrickNew.InternalRelayLastOperand = addressTo;

                addressFrom = fasFC4AOld.ShiftRegisterFirstOperand;
                addressTo = fasFC4AOld.ShiftRegisterLastOperand;
                addressType = EnumOperandTypes.ShiftRegister;

                ConvertKeepClearAddress(newPLC, oldPLC, ref addressFrom, ref addressTo, addressType);

                fasFC6ABrickNew.ShiftRegisterFirstOperand = addressFrom;
                fasFC6ABrickNew.ShiftRegisterLastOperand = addressTo;

                addressFrom = fasFC4AOld.DataRegisterFirstOperand;
                addressTo = fasFC4AOld.DataRegisterLastOperand;
                addressType = EnumOperandTypes.DataRegister;

                ConvertKeepClearAddress(newPLC, oldPLC, ref addressFrom, ref addressTo, addressType);

                fasFC6ABrickNew.DataRegisterFirstOperand = addressFrom;
                fasFC6ABrickNew.DataRegisterLastOperand = addressTo;

                addressFrom = fasFC4AOld.CounterFirstOperand;
                addressTo = fasFC4AOld.CounterLastOperand;
                addressType = EnumOperandTypes.Counter;

                ConvertKeepClearAddress(newPLC, oldPLC, ref addressFrom, ref addressTo, addressType);

                fasFC6ABrickNew.CounterFirstOperand = addressFrom;
                fasFC6ABrickNew.CounterLastOperand = addressTo;
            }

            // input1
            {
                // Each of the four special input groups is mapped from an FC4A byte to an FC6A
                // code by one cascade of tests, checked in order. If bit 0x80 is clear the result
                // is 1. Otherwise, if 0x40 is set, the result is 1 plus a warning. Otherwise, if
                // 0x04 is set, exactly 0x86 gives 37 and anything else 21. Otherwise exactly 0x82
                // gives 36, exactly 0x81 gives 20, and anything else gives 52.
                byte fc4aItem, fc4aItemHSC;
                byte fc6aItem;
                fc4aItem = fasFC4AOld.SpecialInputGroup1;
                fc4aItemHSC = fasFC4AOld.HSCComparisonOutputGroup1;

                // mask specialInput settings.
                if ((fc4aItem & 0x80) == 0x00)
                {
                    fc6aItem = 1; // as normal input
                }
                else if ((fc4aItem & 0x40) != 0)
                {
                    fc6aItem = 1; // as normal input
                    // The warning text comes from the resource key HSC_WARNING with the group
                    // number filled into its placeholder, so each group reports its own number.
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "1"));
                }
                else if ((fc4aItem & 0x04) != 0) // if HSC enabled, then map according to the FC4A settings

                {
                    // 0x86 is the only byte in this branch that gets its own code; any other byte
                    // with 0x80 and 0x04 set and 0x40 clear maps to 21.
                    if (fc4aItem == 0x86) // Input response time of X0 is 5us
                        fc6aItem = 37;
                    else
                        fc6aItem = 21;    // Input response time of X0 is normal

                }
                else if (fc4aItem == 0x82)
                {
                    // This test is reached only after 0x04 was found clear, so it compares the
                    // whole byte rather than a single bit.
                    fc6aItem = 36; // Quadtate phase input response time of X1 is 5us.
                }
                else
                {
                    // Reached for every byte with 0x80 set and both 0x40 and 0x04 clear that is
                    // not 0x82; only 0x81 gets 20, and the rest fall back to 52.
                    if (fc4aItem == 0x81) // Input response time of X0 is 5us
                        fc6aItem = 20;
                    else
                        fc6aItem = 52;    // Input response time of X0 is normal

                }
                fasFC6ABrickNew.SpecialInputGroup1 = fc6aItem;

                // Group 2 repeats the group 1 cascade exactly, differing only in the group number
                // passed to the warning. Groups 3 and 4 below follow the same pattern, so a change
                // to the mapping must be made in all four places.
                fc4aItem = fasFC4AOld.SpecialInputGroup2;
                fc4aItemHSC = fasFC4AOld.HSCComparisonOutputGroup2;
                if ((fc4aItem & 0x80) == 0x00)
                {
                    fc6aItem = 1; // as normal input
                }
                else if ((fc4aItem & 0x40) != 0)
                {
                    fc6aItem = 1; // as normal input
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "2"));
                }
                else if ((fc4aItem & 0x04) != 0) // if HSC enabled, then map according to the FC4A settings

                {
                    if (fc4aItem == 0x86) // Input response time of X0 is 5us
                        fc6aItem = 37;
                    else
                        fc6aItem = 21;    // Input response time of X0 is normal

                }
                else if (fc4aItem == 0x82)
                {
                    fc6aItem = 36; // Quadtate phase input response time of X1 is 5us.
                }
                else
                {
                    if (fc4aItem == 0x81) // Input response time of X0 is 5us
                        fc6aItem = 20;
                    else
                        fc6aItem = 52;    // Input response time of X0 is normal

                }
                fasFC6ABrickNew.SpecialInputGroup2 = fc6aItem;

                // Group 3 uses the same cascade; a byte of 0x86 here still yields 37, and 0x40 set
                // still yields 1 with a warning naming group 3.
                fc4aItem = fasFC4AOld.SpecialInputGroup3;
                fc4aItemHSC = fasFC4AOld.HSCComparisonOutputGroup3;
                if ((fc4aItem & 0x80) == 0x00)
                {
                    fc6aItem = 1; // as normal input
                }
                else if ((fc4aItem & 0x40) != 0)
                {
                    fc6aItem = 1; // as normal input
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "3"));
                }
                else if ((fc4aItem & 0x04) != 0) // if HSC enabled, then map according to the FC4A settings

                {
                    if (fc4aItem == 0x86) // Input response time of X0 is 5us
                        fc6aItem = 37;
                    else
                        fc6aItem = 21;    // Input response time of X0 is normal

                }
                else if (fc4aItem == 0x82)
                {
                    fc6aItem = 36; // Quadtate phase input response time of X1 is 5us.
                }
                else
                {
                    if (fc4aItem == 0x81) // Input response time of X0 is 5us
                        fc6aItem = 20;
                    else
                        fc6aItem = 52;    // Input response time of X0 is normal

                }
                fasFC6ABrickNew.SpecialInputGroup3 = fc6aItem;

                // Group 4 is the last of the four cascades, and its result lands in
                // SpecialInputGroup4.
                fc4aItem = fasFC4AOld.SpecialInputGroup4;
                fc4aItemHSC = fasFC4AOld.HSCComparisonOutputGroup4;
                if ((fc4aItem & 0x80) == 0x00)
                {
                    fc6aItem = 1; // as normal input
                }
                else if ((fc4aItem & 0x40) != 0)
                {
                    fc6aItem = 1; // as normal input
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "4"));
                }
                else if ((fc4aItem & 0x04) != 0) // if HSC enabled, then map according to the FC4A settings

                {
                    if (fc4aItem == 0x86) // Input response time of X0 is 5us
                        fc6aItem = 37;
                    else
                        fc6aItem = 21;    // Input response time of X0 is normal

                }
                else if (fc4aItem == 0x82)
                {
                    fc6aItem = 36; // Quadtate phase input response time of X1 is 5us.
                }
                else
                {
                    if (fc4aItem == 0x81) // Input response time of X0 is 5us
                        fc6aItem = 20;
                    else
                        fc6aItem = 52;    // Input response time of X0 is normal

                }
                fasFC6ABrickNew.SpecialInputGroup4 = fc6aItem;
            }

            // The six FC6A input filter slots are filled from four FC4A groups. Groups 1 and 2
            // fill one slot each, group 3 fills slots 2 and 3, and group 4 fills slots 4 and 5.
            fasFC6ABrickNew.InputFilters[0] = fasFC4AOld.InputFilterGroup1;
            fasFC6ABrickNew.InputFilters[1] = fasFC4AOld.InputFilterGroup2;
            fasFC6ABrickNew.InputFilters[2] = fasFC4AOld.InputFilterGroup3;
            fasFC6ABrickNew.InputFilters[3] = fasFC4AOld.InputFilterGroup3;
            fasFC6ABrickNew.InputFilters[4] = fasFC4AOld.InputFilterGroup4;
            fasFC6ABrickNew.InputFilters[5] = fasFC4AOld.InputFilterGroup4;

            // Only the first timer interrupt interval slot takes the old single value; the other
            // slots keep what initialization set.
            fasFC6ABrickNew.TimerInterruptIntervals[0] = fasFC4AOld.TimerInterruptInterval;

            // first we have to strip any remnants of PLC or slave nos
            Byte[] commArray = null;
            // This is the reference pattern for an unchanged port word, compared byte for byte
            // with each old port's bytes below. The bytes are in the machine byte order that
            // BitConverter uses for both the split and the rebuild.
            Byte[] defaultCommArray = new Byte[4];
            defaultCommArray[0] = 255; //0xff;
            defaultCommArray[1] = 50; //baud rate of 115200 bps //0x32;
            defaultCommArray[2] = 19; //0x13;
            defaultCommArray[3] = 0; //0x00;
            // Which ports are carried over depends on the new model. A new PLC type not listed in
            // any case leaves all communication parameters, slave numbers and device numbers at
            // their initialized values.
            switch (newPLC.GetPLCType())
            {
                case EnumPLCTypes.FC6A_C24R1:
                case EnumPLCTypes.FC6A_C24R1_1:
                case EnumPLCTypes.FC6A_C24R1_2:
                    // The 32-bit port word is split into four bytes so byte 3 and byte 0 can be
                    // tested and edited on their own, then reassembled with ToUInt32 from offset
                    // 0.
                    commArray = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort1);
                    // The old port counts as not transferable when byte 3 has any low-nibble bit
                    // set or its high nibble is 5, 7, 8 or 9. For example, 0x23 fails on its low
                    // nibble 3, and 0x50 and 0x90 fail on the high nibble, while 0x10 and 0x00
                    // pass to the else branch.
                    if ((commArray[3] & 0x0f) > 0 ||
                        (commArray[3] & 0xf0) == 0x50 || (commArray[3] & 0xf0) == 0x70 ||
                         (commArray[3] & 0xf0) == 0x80 || (commArray[3] & 0xf0) == 0x90)
                    {
                        // Here the old bytes are dropped: the array is rebuilt from the new
                        // object's own initialized word with bytes 3 and 0 cleared, and no slave
                        // number is copied for this port.
                        commArray = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort1);
                        commArray[3] = 0x00;
                        commArray[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort1 = BitConverter.ToUInt32(commArray, 0);
                        AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));
                    }
                    else
                    {
                        // The byte arrays are compared element by element, not by reference. A
                        // non-default port with byte 3 = 0 and byte 0 not 0xFF keeps its other
                        // bytes, but byte 0 is cleared and a warning is shown. Otherwise SetComOptionToFC6A rewrites
                        // the array in place through ref.
                        if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(defaultCommArray, commArray) && commArray[3] == 0 && commArray[0] != 0xFF)
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            commArray[0] = 0x00;
                        }
                        else
                        {
                            this.SetComOptionToFC6A(ref commArray);
                        }
                        // Both inner branches end here, so the edited array becomes the port word
                        // and the old device number becomes this port's slave number. The array
                        // was either cleared at byte 0 or rewritten by SetComOptionToFC6A.
                        fasFC6ABrickNew.CommunicationParametersPort1 = BitConverter.ToUInt32(commArray, 0);
                        fasFC6ABrickNew.CommunicationSlaveNoPort1 = fasFC4AOld.CommunicationDeviceNoPort1;
                    }
                    // Port 2 goes through the same test and branches as port 1, with the number 2
                    // in its warnings.
                    commArray = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort2);
                    if ((commArray[3] & 0x0f) > 0 ||
                        (commArray[3] & 0xf0) == 0x50 || (commArray[3] & 0xf0) == 0x70 ||
                         (commArray[3] & 0xf0) == 0x80 || (commArray[3] & 0xf0) == 0x90)
                    {
                        commArray = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort2);
                        commArray[3] = 0x00;
                        commArray[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(commArray, 0);
                        AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2));
                    }
                    else
                    {
                        if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(defaultCommArray, commArray) && commArray[3] == 0 && commArray[0] != 0xFF)
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            commArray[0] = 0x00;
                        }
                        else
                        {
                            this.SetComOptionToFC6A(ref commArray);
                        }
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(commArray, 0);
                        fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC4AOld.CommunicationDeviceNoPort2;
                    }

                    // These device numbers are copied whichever branch each port took, including
                    // ports whose settings were discarded.
                    fasFC6ABrickNew.CommunicationDeviceNoPort1 = fasFC4AOld.CommunicationDeviceNoPort1;
                    fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC4AOld.CommunicationDeviceNoPort2;
                    break;
                case EnumPLCTypes.FC6A_C24R2_1:
                case EnumPLCTypes.FC6A_C24R2_2:
                    commArray = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort1);
                    // For these models port 1 is reset only when the old word differs from the
                    // default pattern and byte 3 is 0; otherwise nothing is written, and port 1
                    // keeps its initialized value. For example, bytes {0x00, 50, 19, 0} differ
                    // from the default at byte 0 with byte 3 = 0, so they are reset with a
                    // warning. Bytes with byte 3 = 0x10 are left out without a warning.
                    if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(defaultCommArray, commArray) && commArray[3] == 0)
                    {
                        commArray = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort1);
                        commArray[3] = 0x00;
                        commArray[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort1 = BitConverter.ToUInt32(commArray, 0);
                        AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));
                    }
                    // Port 2 uses the usual transfer test. Unlike the C24R1 models, no slave or
                    // device numbers are copied anywhere in this case.
                    commArray = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort2);
                    if ((commArray[3] & 0x0f) > 0 ||
                        (commArray[3] & 0xf0) == 0x50 || (commArray[3] & 0xf0) == 0x70 ||
                         (commArray[3] & 0xf0) == 0x80 || (commArray[3] & 0xf0) == 0x90)
                    {
                        commArray = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort2);
                        commArray[3] = 0x00;
                        commArray[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(commArray, 0);
                        AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2));
                    }
                    else
                    {
                        // When the old PLC is FC4A_C24R2, the mode-selection check is skipped and
                        // the port word always goes through SetComOptionToFC6A, even if byte 0 is
                        // not 0xFF.
                        if (oldPLC.GetPLCType() != EnumPLCTypes.FC4A_C24R2)
                        {
                            if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(defaultCommArray, commArray) && commArray[3] == 0 && commArray[0] != 0xFF)
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                commArray[0] = 0x00;
                            }
                            else
                            {
                                this.SetComOptionToFC6A(ref commArray);
                            }
                        }
                        else
                        {
                            this.SetComOptionToFC6A(ref commArray);
                        }
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(commArray, 0);
                    }

                    break;
                case EnumPLCTypes.FC6A_C40P1:
                case EnumPLCTypes.FC6A_C40P1_2:
                    // Only port 2 is carried over for these models. Its device number is copied
                    // before the test, so it is kept even when the port settings are discarded.
                    fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC4AOld.CommunicationDeviceNoPort2;
                    commArray = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort2);
                    if ((commArray[3] & 0x0f) > 0 ||
                        (commArray[3] & 0xf0) == 0x50 || (commArray[3] & 0xf0) == 0x70 ||
                         (commArray[3] & 0xf0) == 0x80 || (commArray[3] & 0xf0) == 0x90)
                    {
                        commArray = BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort2);
                        commArray[3] = 0x00;
                        commArray[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(commArray, 0);
                        AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2));
                    }
                    else
                    {
                        // The same old-model rule as above applies: an FC4A_C24R2 source always
                        // takes the SetComOptionToFC6A path.
                        if (oldPLC.GetPLCType() != EnumPLCTypes.FC4A_C24R2)
                        {
                            if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(defaultCommArray, commArray) && commArray[3] == 0 && commArray[0] != 0xFF)
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                commArray[0] = 0x00;
                            }
                            else
                            {
                                this.SetComOptionToFC6A(ref commArray);
                            }
                        }
                        else
                        {
                            this.SetComOptionToFC6A(ref commArray);
                        }
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(commArray, 0);
                        fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC4AOld.CommunicationDeviceNoPort2;
                    }

                    // The port 1 warning is added in every run of this case, after port 2 is
                    // handled, since port 1 is not converted here.
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));
                    break;
                case EnumPLCTypes.FC6A_R16C16B16:
                case EnumPLCTypes.FC6A_T16C16B16:
                    // Cartridge slot 1 is added with the module name FC6A-PC1 before port 1 is
                    // converted, and the ladder is passed along with the new settings.
                    this.AddCartridgeModule(1, "FC6A-PC1", fasFC6ABrickNew, ladder);
                    commArray = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort1);
                    if ((commArray[3] & 0x0f) > 0 ||
                        (commArray[3] & 0xf0) == 0x50 || (commArray[3] & 0xf0) == 0x70 ||
                         (commArray[3] & 0xf0) == 0x80 || (commArray[3] & 0xf0) == 0x90)
                    {
                        // Unlike the other cases, a failed transfer test here only warns; port 1's
                        // parameters and slave number stay at their initialized values.
                        AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));
                    }
                    else
                    {
                        if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(defaultCommArray, commArray) && commArray[3] == 0 && commArray[0] != 0xFF)
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            commArray[0] = 0x00;
                        }
                        else
                        {
                            this.SetComOptionToFC6A(ref commArray);
                        }
                        fasFC6ABrickNew.CommunicationParametersPort1 = BitConverter.ToUInt32(commArray, 0);
                        fasFC6ABrickNew.CommunicationSlaveNoPort1 = fasFC4AOld.CommunicationDeviceNoPort1;
                    }
                    // Port 2 and the second cartridge are handled only when the old PLC is not
                    // FC4A_C24R2. For that source, port 2 keeps its initialized settings and no
                    // warning is added for it.
                    if (oldPLC.GetPLCType() != EnumPLCTypes.FC4A_C24R2)
                    {
                        this.AddCartridgeModule(2, "FC6A-PC1", fasFC6ABrickNew, ladder);
                        commArray = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort2);
                        if ((commArray[3] & 0x0f) > 0 ||
                            (commArray[3] & 0xf0) == 0x50 || (commArray[3] & 0xf0) == 0x70 ||
                             (commArray[3] & 0xf0) == 0x80 || (commArray[3] & 0xf0) == 0x90)
                        {
                            AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2));
                        }
                        else
                        {
                            if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(defaultCommArray, commArray) && commArray[3] == 0 && commArray[0] != 0xFF)
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                commArray[0] = 0x00;
                            }
                            else
                            {
                                this.SetComOptionToFC6A(ref commArray);
                            }
                            fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(commArray, 0);
                            fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC4AOld.CommunicationDeviceNoPort2;
                        }
                    }
                    // Device numbers for both ports are copied in every run of this case, even
                    // when port 2 was skipped above.
                    fasFC6ABrickNew.CommunicationDeviceNoPort1 = fasFC4AOld.CommunicationDeviceNoPort1;
                    fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC4AOld.CommunicationDeviceNoPort2;

                    break;
            }


            // port2 is used as DLL
            fasFC6ABrickNew.DatalinkCommunicationSettings = fasFC4AOld.DatalinkCommunicationSettings;

            // Program Protection
            fasFC6ABrickNew.UserProgramProtectionMode = fasFC4AOld.UserProgramProtectionMode;
            // The mode and password are copied unchanged first, so the cartridge-download
            // adjustment below edits these copied values rather than being overwritten by them.
            fasFC6ABrickNew.UserProgramProtectionPassword = fasFC4AOld.UserProgramProtectionPassword;

            // Download Cartridge Data
            if ((fasFC4AOld.MemoryCatridgeDownload & 0x40) > 0)
            {
                // When bit 0x40 of the old download setting is set, bits 1 and 2 of the protection
                // mode are forced on and the other bits keep their values; for example, a mode of
                // 0x01 becomes 0x07.
                fasFC6ABrickNew.UserProgramProtectionMode |= 0x06; // mask bits 1 and 2:ON
                // The 64-bit mask clears only bit 7 of the lowest byte of the password value and
                // keeps every other bit; for example, a lowest byte of 0xFF becomes 0x7F.
                fasFC6ABrickNew.UserProgramProtectionPassword &= 0xFFFFFFFFFFFFFF7F; // mask bit 7:OFF
            }

            // This receives the new settings and the ladder. It runs after every field copy above
            // and before DataMembersToFAS.
            ConvertANSTtoFC6AExpansionModuleEditor(fasFC6ABrickNew, ladder);


            // Signal for OpenNet Controller
            fasFC6ABrickNew.IsOpenedFromHMIModule = true; // mask FAS_IsModified
            fasFC6ABrickNew.DataMembersToFAS();
            fasFC6ABrickNew.IsOpenedFromHMIModule = false;

            // This runs after DataMembersToFAS and the flag reset, as the last step before the
            // object is returned.
            fasFC6ABrickNew.WriteFC6AAnalogCartridgeToFASData();

            // The object passed in is changed in place and returned, so the caller's reference and
            // the return value are the same instance.
            return fasFC6ABrickNew;
        }
    }
}
