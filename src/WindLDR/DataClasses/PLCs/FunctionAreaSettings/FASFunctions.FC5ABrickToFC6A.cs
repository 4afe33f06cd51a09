/*
 * Converts the function-area settings of an older brick controller into the settings object of a
 * newer one, in one method of a partial class. Plain fields are copied, operand ranges go through
 * a shared keep/clear converter, and special-input and communication-port bytes are remapped with
 * bit tests. Anything that cannot be carried over is reported through AddFASWarningToInfoWindow,
 * and the conversion goes on. The port-conversion branch is picked by the globally selected PLC
 * type, while oldPLC and newPLC decide finer cases inside each branch. Along the way, shared state
 * changes: isModbusConfigured and isMobusKeyValue record ports, GlobalFunctions.IsEndianUpperWord
 * is overwritten, and modules are added through the ladder before the final push into the settings
 * data.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FASFunctions
    {
        /// <summary>
        /// Builds the new controller's function-area settings from the old ones and returns the
        /// same fasFC6ABrickNew instance it was given, now filled in. Each setting that cannot be
        /// carried over leaves a warning in the info window instead of stopping the conversion, so
        /// a single call can post many warnings.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC6A fasFC6ABrickNew, IPlc newPLC, FAS_FC5A_Brick fasFC5ABrickOld, IPlc oldPLC, ILadder ladder)
        {
            string fasDataCode = string.Empty;
            // Reset the target first. Any field that no branch below writes keeps its initialized
            // default rather than a value left over from an earlier conversion.
            fasFC6ABrickNew.InitializeFunctionAreaSetting();


            // These four values are copied unchanged, with no range or type check, so whatever the
            // old settings hold appears as is in the new ones.
            fasFC6ABrickNew.StopInput = fasFC5ABrickOld.StopInput;
            fasFC6ABrickNew.ResetInput = fasFC5ABrickOld.ResetInput;
            // The error and power-up run/stop selections keep the old encoding exactly; nothing in
            // this method reinterprets their bits.
            fasFC6ABrickNew.RunStopSelectionAtError = fasFC5ABrickOld.RunStopSelectionAtError;
            fasFC6ABrickNew.RunStopSelectionAtPowerUp = fasFC5ABrickOld.RunStopSelectionAtPowerUp;

            // When bit 0x08 of the old ASInterfaceMaster value is set, the user is only warned.
            // Nothing from that field is copied to the new settings.
            if ((fasFC5ABrickOld.ASInterfaceMaster & 0x08) != 0)
            {
                // GetMLString gets only the key here, with no English text as a second argument.
                // The communication warnings further down pass one.
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("FLASHING_MODE_SETTING_WARNING"));
            }


            // Keep/clear ranges go through ConvertKeepClearAddress by ref, because the first and
            // last operand may both be moved to fit the new controller's range. The same two
            // locals are reused for the next three operand types, so each pair must be read,
            // converted and stored before the next one starts.
            UInt16 firstOperand = fasFC5ABrickOld.InternalRelayFirstOperand;
            UInt16 lastOperand = fasFC5ABrickOld.InternalRelayLastOperand;
            // The operand type tells the converter which range to fit. The two stores below take
            // whatever it leaves in the locals, so an unchanged pair is written back as read.
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.InternalRelay);
            fasFC6ABrickNew.InternalRelayFirstOperand = firstOperand;
            fasFC6ABrickNew.InternalRelayLastOperand = lastOperand;

            // Both locals are reloaded from the old settings before each call, so the adjusted
            // internal relay range cannot leak into the shift register conversion.
            firstOperand = fasFC5ABrickOld.ShiftRegisterFirstOperand;
            lastOperand = fasFC5ABrickOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.ShiftRegister);
            fasFC6ABrickNew.ShiftRegisterFirstOperand = firstOperand;
            fasFC6ABrickNew.ShiftRegisterLastOperand = lastOperand;

            // The data register range follows the same read, convert and store pattern, with its
            // own operand type passed to the converter.
            firstOperand = fasFC5ABrickOld.DataRegisterFirstOperand;
            lastOperand = fasFC5ABrickOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.DataRegister);
            fasFC6ABrickNew.DataRegisterFirstOperand = firstOperand;
            fasFC6ABrickNew.DataRegisterLastOperand = lastOperand;

            // The counter range is the last of the four. After its store, the two locals are not
            // read again in this method.
            firstOperand = fasFC5ABrickOld.CounterFirstOperand;
            lastOperand = fasFC5ABrickOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.Counter);
            fasFC6ABrickNew.CounterFirstOperand = firstOperand;
            fasFC6ABrickNew.CounterLastOperand = lastOperand;

            // bits, setting and temp are scratch values shared by every special-input group and
            // every port below. Each block assigns them before reading, so no value carries from
            // one block into the next.
            byte bits;
            byte setting;
            byte[] temp;

            // High-speed counter group mapping. Bit 0x80 clear means the group is unused and gives
            // 0x01. If bit 0x40 is set, a warning is posted and 0x01 stays. If bit 0x04 is set,
            // exactly 0x86 gives 0x25 and anything else gives 0x15. Exactly 0x82 gives 0x24. Of
            // the rest, exactly 0x81 gives 0x14 and all other values give 0x34. Example: 0x83 has
            // 0x80 set, 0x40 and 0x04 clear, and is neither 0x82 nor 0x81, so it becomes 0x34. The
            // order of these tests matters: 0x86 also has 0x80 set, so the 0x04 test has to come
            // before the exact-value tests.
            setting = fasFC5ABrickOld.SpecialInputGroup1;
            // Preset to 0x01 so the warning branch, which assigns nothing, still stores a defined
            // value.
            bits = 0x01;
            // The 0x80 test comes first, so any byte with 0x80 clear maps to 0x01 whatever its
            // other bits are. For example, 0x46 gives 0x01 with no warning even though its 0x40
            // bit is set.
            if ((setting & 0x80) == 0)
            {
                // This repeats the preset value. The branch exists so that an unused group ends
                // the chain before the warning test is reached.
                bits = 0x01;
            }
            else if ((setting & 0x40) != 0)
            {
                // The group number is passed as a string and formatted into the resource text.
                // bits keeps its 0x01 preset. Example: 0xC6 has 0x80 and 0x40 set, so it warns and
                // gives 0x01 even though 0x04 is also set.
                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "1"));
            }
            else if ((setting & 0x04) != 0)
            {
                // Example: 0x86 gives 0x25. Both 0x84 and 0x87 have 0x04 set but are not 0x86, so
                // each gives 0x15.
                bits = setting == 0x86 ? (byte)0x25 : (byte)0x15;
            }
            else if (setting == 0x82)
            {
                // 0x82 reaches this test because 0x82 & 0x04 is zero. Equality is exact, so 0x92
                // and 0xA2, which also pass every earlier test, fall through to the last branch
                // and give 0x34.
                bits = 0x24;
            }
            else
            {
                // Values reaching this branch have 0x80 set, 0x40 and 0x04 clear, and are not
                // 0x82. For example, 0x81 gives 0x14, while 0x80 and 0x88 both give 0x34.
                bits = setting == 0x81 ? (byte)0x14 : (byte)0x34;
            }
            // The result is stored even when a warning was posted, so a group whose setting was
            // lost ends up as 0x01 in the new settings.
            fasFC6ABrickNew.SpecialInputGroup1 = bits;

            // Same mapping as group 1. Only the group number in the warning changes.
            setting = fasFC5ABrickOld.SpecialInputGroup2;
            // Each group resets bits before its own chain, so the result of the previous group
            // never carries over into this one.
            bits = 0x01;
            if ((setting & 0x80) == 0)
            {
                bits = 0x01;
            }
            else if ((setting & 0x40) != 0)
            {
                // This is the same warning key as group 1, with "2" formatted in. Warnings reach
                // the info window in group order.
                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "2"));
            }
            else if ((setting & 0x04) != 0)
            {
                bits = setting == 0x86 ? (byte)0x25 : (byte)0x15;
            }
            else if (setting == 0x82)
            {
                bits = 0x24;
            }
            else
            {
                bits = setting == 0x81 ? (byte)0x14 : (byte)0x34;
            }
            // The groups are independent. Running them in a different order would only change the
            // order of warnings, not the stored values.
            fasFC6ABrickNew.SpecialInputGroup2 = bits;

            // Same mapping as group 1. Only the group number in the warning changes.
            setting = fasFC5ABrickOld.SpecialInputGroup3;
            bits = 0x01;
            if ((setting & 0x80) == 0)
            {
                bits = 0x01;
            }
            else if ((setting & 0x40) != 0)
            {
                // Group 3 warns with "3". Its stored value is still 0x01 from the preset above.
                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "3"));
            }
            else if ((setting & 0x04) != 0)
            {
                bits = setting == 0x86 ? (byte)0x25 : (byte)0x15;
            }
            else if (setting == 0x82)
            {
                bits = 0x24;
            }
            else
            {
                bits = setting == 0x81 ? (byte)0x14 : (byte)0x34;
            }
            // Group 3's result goes only to SpecialInputGroup3 and does not affect the filter
            // slots set below.
            fasFC6ABrickNew.SpecialInputGroup3 = bits;

            // Same mapping as group 1. Only the group number in the warning changes.
            setting = fasFC5ABrickOld.SpecialInputGroup4;
            bits = 0x01;
            if ((setting & 0x80) == 0)
            {
                bits = 0x01;
            }
            else if ((setting & 0x40) != 0)
            {
                // Group 4 warns with "4" when its 0x80 and 0x40 bits are both set.
                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "4"));
            }
            else if ((setting & 0x04) != 0)
            {
                bits = setting == 0x86 ? (byte)0x25 : (byte)0x15;
            }
            else if (setting == 0x82)
            {
                bits = 0x24;
            }
            else
            {
                bits = setting == 0x81 ? (byte)0x14 : (byte)0x34;
            }
            // This is the last special-input store. From here on, setting and bits are not read
            // again.
            fasFC6ABrickNew.SpecialInputGroup4 = bits;

            // The old model has four filter groups and the new one has eight slots. Groups 1 and 2
            // fill slots 0 and 1, group 3 fills slots 2 and 3, and group 4 fills slots 4 to 7.
            fasFC6ABrickNew.InputFilters[0] = fasFC5ABrickOld.InputFilterGroup1;
            // Group 2 fills only slot 1, while groups 3 and 4 each fill several slots. A change to
            // one of those old values changes every slot it feeds.
            fasFC6ABrickNew.InputFilters[1] = fasFC5ABrickOld.InputFilterGroup2;
            fasFC6ABrickNew.InputFilters[2] = fasFC5ABrickOld.InputFilterGroup3;
            fasFC6ABrickNew.InputFilters[3] = fasFC5ABrickOld.InputFilterGroup3;
            fasFC6ABrickNew.InputFilters[4] = fasFC5ABrickOld.InputFilterGroup4;
            fasFC6ABrickNew.InputFilters[5] = fasFC5ABrickOld.InputFilterGroup4;
            fasFC6ABrickNew.InputFilters[6] = fasFC5ABrickOld.InputFilterGroup4;
            // Indexing up to slot 7 requires InputFilters to hold at least eight entries after
            // initialization, or the assignment throws.
            fasFC6ABrickNew.InputFilters[7] = fasFC5ABrickOld.InputFilterGroup4;

            // The old model has a single interval, so only slot 0 is written. The other slots keep
            // their initialized values.
            fasFC6ABrickNew.TimerInterruptIntervals[0] = fasFC5ABrickOld.TimerInterruptInterval;

            // These patterns are compared element by element with StructuralEqualityComparer, so
            // arrays of different lengths never match. A 4-byte port word taken from BitConverter
            // therefore always differs from this 5-byte array, and only the temp[3]/temp[0] test
            // decides. The 4-byte toolPortSettings can match a port word exactly.
            byte[] modbusSitoSettings = new byte[5] { 0xFF, 0x32, 0x13, 0x00, 0x00 };
            //{ 0xFF(input or setting), 0x32(115200), 0x13 (de,7e8,1,none), 0x00, 0x00};
            byte[] toolPortSettings = new byte[4] { 0xFF, 0x32, 0x13, 0x00 };
            // The type is read once before the switch. Inside the cases, oldPLC.GetPLCType() and
            // newPLC.GetPLCType() are queried separately for finer choices, so the three values
            // are tested independently.
            EnumPLCTypes plcType = GlobalFunctions.PLCType;
            // The branch depends on GlobalFunctions.PLCType, not on oldPLC or newPLC. For a type
            // not listed here, no communication port is converted at all.
            switch (plcType)
            {
                // These three types share one block. It converts ports 1 and 2 from 32-bit words
                // and, only when the old type is FC5A_D16RS4, ports 3 to 5 from byte arrays.
                case EnumPLCTypes.FC5A_C24R2C:
                case EnumPLCTypes.FC5A_C24R2CN:
                case EnumPLCTypes.FC5A_D16RS3:

                    // On little-endian Windows, temp[0] is the low byte of the port word and
                    // temp[3] is the high byte. All the masks below depend on that order.
                    temp = System.BitConverter.GetBytes(fasFC5ABrickOld.CommunicationParametersPort1);
                    // A port is dropped when the low nibble of byte 3 is nonzero or its high
                    // nibble is 5, 7, 8 or 9. The new port then keeps its own middle bytes, and
                    // only bytes 3 and 0 are cleared. Example: byte 3 = 0x61 is dropped because of
                    // the 1 in its low nibble; 0x60 passes.
                    if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                        || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                    {
                        // The dropped branch starts from the new port's current word, which
                        // nothing has written since InitializeFunctionAreaSetting, so no byte of
                        // the rejected old word is kept.
                        temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort1);
                        // With byte 3 cleared, its high nibble is 0, so a dropped port can never
                        // pass the 0x60 test that records ports in isModbusConfigured.
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort1 = BitConverter.ToUInt32(temp, 0);
                        // GetMLString receives the key and an English text. String.Format then
                        // fills the port number into the returned string.
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));
                    }
                    else
                    {
                        // Byte 3 equal to zero together with byte 0 other than 0xFF is reported as
                        // a lost mode selection input, and byte 0 is cleared. Any other value is
                        // adjusted by SetComOptionToFC6A.
                        if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                        {
                            // Example: byte 3 = 0x00 and byte 0 = 0x12 post this warning. With
                            // byte 0 = 0xFF, the port goes to SetComOptionToFC6A instead, and no
                            // warning is posted.
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            // Only byte 0 is cleared here. Bytes 1 and 2 of the old word are kept
                            // and packed into the new word below.
                            temp[0] = 0x00;
                        }
                        else
                        {
                            // temp is passed by ref, so SetComOptionToFC6A may change bytes in
                            // place or replace the array. The store below packs whatever temp
                            // refers to once the call returns.
                            SetComOptionToFC6A(ref temp);
                        }
                        // ToUInt32 reads bytes 0 to 3 in machine byte order, the same order
                        // GetBytes used, so any byte left unchanged lands in the same place in the
                        // new word.
                        fasFC6ABrickNew.CommunicationParametersPort1 = BitConverter.ToUInt32(temp, 0);
                        // A high nibble of 0x60 records this port in isModbusConfigured. The key
                        // is post-incremented, so each recorded port gets the next key, in the
                        // order the ports are processed here.
                        if ((temp[3] & 0xF0) == 0x60) {
                            // This test reads temp after SetComOptionToFC6A, so it sees the
                            // adjusted byte 3, not the old one. The key is the counter value
                            // before the increment.
                            isModbusConfigured.Add(isMobusKeyValue++, "1");
                        }
                    }
                    
                    // Port 2 uses the same rules as port 1, and its slave number is also taken
                    // from the old device number.
                    temp = System.BitConverter.GetBytes(fasFC5ABrickOld.CommunicationParametersPort2);
                    // The port 2 word gets the same five-way nibble test as port 1. For example,
                    // 0x20 and 0xA0 pass, while 0x50 or 0x62 are dropped.
                    if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                        || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                    {
                        // Like port 1, a dropped port 2 is rebuilt from its own new word, with
                        // bytes 3 and 0 then cleared.
                        temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort2);
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2));
                    }
                    else
                    {
                        if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            temp[0] = 0x00;
                        }
                        else
                        {
                            SetComOptionToFC6A(ref temp);
                        }
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(temp, 0);
                        // The slave number is written only when the port is kept. A dropped port 2
                        // keeps the slave number left by initialization.
                        fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC5ABrickOld.CommunicationDeviceNoPort2;
                        if ((temp[3] & 0xF0) == 0x60) {
                            // The value "2" names the old port. Its key depends on how many ports
                            // were recorded before it.
                            isModbusConfigured.Add(isMobusKeyValue++, "2");
                        }
                    }
                    

                        // Ports 3 to 5 are handled only when the old controller is FC5A_D16RS4.
                        // For any other old type, those ports keep their initialized values.
                        if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4)
                        {
                            // For these new types, port 3 is always cleared and reported as lost.
                            if (newPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RK1 || newPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4_C
                                || newPLC.GetPLCType() == EnumPLCTypes.FC5A_C24R2C || newPLC.GetPLCType() == EnumPLCTypes.FC5A_C24R2CN
                                || newPLC.GetPLCType() == EnumPLCTypes.FC5A_F16S7 || newPLC.GetPLCType() == EnumPLCTypes.FC5A_F16S7E
                                || newPLC.GetPLCType() == EnumPLCTypes.FC5A_D32K3 || newPLC.GetPLCType() == EnumPLCTypes.FC5A_D32S3)
                            {
                                // Here the warning comes before the rebuild. The rebuild itself
                                // posts nothing, so only the order of messages differs from the
                                // other dropped branches.
                                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3));
                                temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort3);
                                temp[3] = 0x00;
                                temp[0] = 0x00;
                                // Port 3 for these new types keeps the initialized middle bytes,
                                // with both ends zeroed.
                                fasFC6ABrickNew.CommunicationParametersPort3 = BitConverter.ToUInt32(temp, 0);
                            }
                            else
                            {
                                // Port 3 is stored as a byte array rather than a word, so it is
                                // used as it is without BitConverter.
                                temp = fasFC5ABrickOld.CommunicationSettingsPort3;
                                // Byte 3 is read straight from the stored array, so that array
                                // must hold at least four bytes, or the index throws.
                                if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                                    || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                                {
                                    temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort3);
                                    temp[3] = 0x00;
                                    temp[0] = 0x00;
                                    fasFC6ABrickNew.CommunicationParametersPort3 = BitConverter.ToUInt32(temp, 0);
                                    AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3));
                                }
                                else
                                {
                                    // As declared, modbusSitoSettings has 0xFF in byte 0, so an
                                    // array that matches it exactly would skip the warning in any
                                    // case and go to SetComOptionToFC6A.
                                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                                    {
                                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                        temp[0] = 0x00;
                                    }
                                    else
                                    {
                                        SetComOptionToFC6A(ref temp);
                                    }
                                    // The slave number is read from the array before it is packed.
                                    // ToUInt32 reads only bytes 0 to 3, so anything beyond them
                                    // reaches the new settings only through this call.
                                    fasFC6ABrickNew.CommunicationSlaveNoPort3 = SetCommSlaveNumberToFC6xPortX(temp);
                                    // Only the first four bytes become the port word, after the
                                    // slave number has been taken from the same array.
                                    fasFC6ABrickNew.CommunicationParametersPort3 = BitConverter.ToUInt32(temp, 0);
                                    if ((temp[3] & 0xF0) == 0x60) {
                                        // The enclosing block has already required FC5A_D16RS4 as
                                        // the old type, so inside it, the second part of this test
                                        // holds whenever the first does not.
                                        if (GlobalFunctions.IsFC5ABook(oldPLC.GetPLCType()) || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4) {
                                            isModbusConfigured.Add(isMobusKeyValue++, "3");
                                        }
                                    }
                                }
                            }

                            // Port 4 is reported lost on any mismatch with modbusSitoSettings,
                            // before the nibble tests run. That makes the later branches for this
                            // port reachable only when the array matches exactly.
                            temp = fasFC5ABrickOld.CommunicationSettingsPort4;
                            if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp))
                            {
                                temp = modbusSitoSettings;
                                temp[3] = 0x00;
                                temp[0] = 0x00;
                                // ToUInt32 packs bytes 0 to 3 of the 5-byte pattern. Byte 4 is not
                                // part of the word.
                                fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
                            }
                            else if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4 && temp[3] != 0x00)
                            {
                                // This branch rebuilds from the new port 4 word rather than from
                                // the old array.
                                temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort4);
                                temp[3] = 0x00;
                                temp[0] = 0x00;
                                fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
                            }
                            else if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                                || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                            {
                                // The nibble test rebuilds from the new port 4 word, the same way
                                // as the branch above.
                                temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort4);
                                temp[3] = 0x00;
                                temp[0] = 0x00;
                                fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
                            }
                            else if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && temp[3] == 0x00)
                            {
                                temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort4);
                                temp[3] = 0x00;
                                temp[0] = 0x00;
                                fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
                            }
                            else
                            {
                                // SetComOptionToFC6A is not called for port 4 in this block, so
                                // the old bytes pass through unchanged except for byte 0.
                                if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                                {
                                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                }
                                // This clear sits outside the if, so byte 0 becomes 0x00 whether
                                // or not the warning was posted, even when it was 0xFF.
                                temp[0] = 0x00;
                                fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                                if ((temp[3] & 0xF0) == 0x60) {
                                    // The value "4" names the old port. The entry is keyed by the
                                    // next counter value, as for the other ports.
                                    isModbusConfigured.Add(isMobusKeyValue++, "4");
                                }
                            }
                            
                            // Port 5 follows the same order of tests as port 4, but the first two
                            // tests also require FC5A_D16RS4 as the old type.
                            temp = fasFC5ABrickOld.CommunicationSettingsPort5;
                            if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4 && !StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp))
                            {
                                temp = modbusSitoSettings;
                                temp[3] = 0x00;
                                temp[0] = 0x00;
                                // For port 5, the word is built from the pattern's first four
                                // bytes, with its ends zeroed just before.
                                fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
                            }
                            else if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4 && temp[3] != 0x00)
                            {
                                // This rebuilds from the new port 5 word, which nothing has
                                // written since initialization.
                                temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort5);
                                temp[3] = 0x00;
                                temp[0] = 0x00;
                                fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
                            }
                            else if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                                || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                            {
                                temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort5);
                                temp[3] = 0x00;
                                temp[0] = 0x00;
                                fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
                            }
                            else if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && temp[3] == 0x00)
                            {
                                temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort5);
                                temp[3] = 0x00;
                                temp[0] = 0x00;
                                fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
                            }
                            else
                            {
                                // As for port 4, SetComOptionToFC6A is not called here, and byte 0
                                // is cleared whether or not the warning is posted.
                                if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                                {
                                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                }
                                temp[0] = 0x00;
                                // Port 5 records nothing in isModbusConfigured in this case,
                                // unlike ports 1 to 4.
                                fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                            }
                        }
                       
                        // The port 1 slave and device numbers and the port 2 device number are
                        // copied whatever happened to the port parameters above.
                        fasFC6ABrickNew.CommunicationSlaveNoPort1 = fasFC5ABrickOld.CommunicationDeviceNoPort1;
                        // Both port 1 number fields receive the same old value,
                        // CommunicationDeviceNoPort1, even when port 1's parameters were dropped.
                        fasFC6ABrickNew.CommunicationDeviceNoPort1 = fasFC5ABrickOld.CommunicationDeviceNoPort1;
                        // The port 2 device number is copied in every path, while the port 2 slave
                        // number was set only when port 2 was kept.
                        fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC5ABrickOld.CommunicationDeviceNoPort2;
                   
                    // The code after the switch runs for every PLC type, including types that
                    // match no case.
                    break;
                case EnumPLCTypes.FC5A_D16RK1:
                case EnumPLCTypes.FC5A_D16RS4_C:

                    // The port 2 device number is copied before the port is checked, so it is kept
                    // even when the port settings are dropped.
                    fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC5ABrickOld.CommunicationDeviceNoPort2;

                    // These models have no port 1 on the new side, so the warning is always
                    // posted.
                    AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));
                    // In this case, only ports 2, 4 and 5 are converted. Ports 1 and 3 only get
                    // warnings, and their words keep their initialized values.
                    temp = System.BitConverter.GetBytes(fasFC5ABrickOld.CommunicationParametersPort2);
                    if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                        || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                    {
                        temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort2);
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2));
                    }
                    else
                    {
                        if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            temp[0] = 0x00;
                        }
                        else
                        {
                            SetComOptionToFC6A(ref temp);
                        }
                        // Port 2 is packed after either the mode-selection clear or
                        // SetComOptionToFC6A, just as in the first case.
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(temp, 0);
                        if ((temp[3] & 0xF0) == 0x60) {
                            isModbusConfigured.Add(isMobusKeyValue++, "2");
                        }
                        // Here the slave number is copied after the isModbusConfigured test,
                        // inside the kept-port branch only.
                        fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC5ABrickOld.CommunicationDeviceNoPort2;
                    }
                    
                    // Port 3 is likewise always reported lost for these models and is not
                    // converted.
                    AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3));

                    // Port 4 uses the same test order as port 5 below. The first two tests require
                    // FC5A_D16RS4 as the old type, so for any other old type the nibble test is
                    // the first that can apply.
                    temp = fasFC5ABrickOld.CommunicationSettingsPort4;
                    if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4 && !StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp))
                    {
                        temp = modbusSitoSettings;
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        // The pattern's first four bytes, with both ends cleared, become the new
                        // port 4 word.
                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
                    }
                    else if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4 && temp[3] != 0x00)
                    {
                        // Port 4 is rebuilt from the new port 3 word, not the new port 4 word,
                        // before bytes 3 and 0 are cleared.
                        temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort3);
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
                    }
                    else if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                        || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                    {
                        // The source is the new port 3 word again. This case never writes that
                        // word, so it still holds its initialized value.
                        temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort3);
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
                    }
                    else
                    {
                        if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            temp[0] = 0x00;
                        }
                        else
                        {
                            SetComOptionToFC6A(ref temp);
                        }
                        // Unlike the first case, a kept port 4 goes through SetComOptionToFC6A
                        // here. Neither port 4 nor port 5 is recorded in isModbusConfigured in
                        // this case.
                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                    }

                    // Port 5 repeats the port 4 steps, but it rebuilds dropped values from the new
                    // port 5 word.
                    temp = fasFC5ABrickOld.CommunicationSettingsPort5;
                    if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4 && !StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp))
                    {
                        temp = modbusSitoSettings;
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
                    }
                    else if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4 && temp[3] != 0x00)
                    {
                        temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort5);
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
                    }
                    else if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                        || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                    {
                        temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort5);
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
                    }
                    else
                    {
                        if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            temp[0] = 0x00;
                        }
                        else
                        {
                            SetComOptionToFC6A(ref temp);
                        }
                        // A kept port 5 is packed from its first four bytes, and no slave number
                        // is set for it here.
                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                    }

                    // Ports 1 and 3 of the new settings are left as initialization set them.
                    break;
                case EnumPLCTypes.FC5A_F16RTC:
                case EnumPLCTypes.FC5A_F16RTC_C:

                    // For these models, port 1 is always reported lost.
                    AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));
                    // The port 2 device number is copied unconditionally. The port 2 slave number
                    // is set only when the port is kept.
                    fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC5ABrickOld.CommunicationDeviceNoPort2;
                    temp = System.BitConverter.GetBytes(fasFC5ABrickOld.CommunicationParametersPort2);
                    if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                        || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                    {
                        temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort2);
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2));
                    }
                    else
                    {
                        if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            temp[0] = 0x00;
                        }
                        else
                        {
                            SetComOptionToFC6A(ref temp);
                        }
                        // The same recording rule as port 2 in the earlier cases: byte 3 is tested
                        // after the adjustment.
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(temp, 0);
                        if ((temp[3] & 0xF0) == 0x60) {
                            isModbusConfigured.Add(isMobusKeyValue++, "2");
                        }
                        fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC5ABrickOld.CommunicationDeviceNoPort2;
                    }
                   
                    // Port 3 is converted without the old-type check used in the first case.
                    temp = fasFC5ABrickOld.CommunicationSettingsPort3;
                    // Port 3 here is read from its byte array, so, as in the first case, that
                    // array needs at least four bytes.
                    if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                        || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                    {
                        temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort3);
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort3 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3));
                    }
                    else
                    {
                        if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            temp[0] = 0x00;
                        }
                        else
                        {
                            SetComOptionToFC6A(ref temp);
                        }
                        // The slave number is read after the adjustment, from the same array that
                        // is packed on the next line.
                        fasFC6ABrickNew.CommunicationSlaveNoPort3 = SetCommSlaveNumberToFC6xPortX(temp);
                        fasFC6ABrickNew.CommunicationParametersPort3 = BitConverter.ToUInt32(temp, 0);
                    }
                    
                    // For old types other than FC5A_D16RS4, the first two tests cannot match, so
                    // port 4 goes straight to the nibble test.
                    temp = fasFC5ABrickOld.CommunicationSettingsPort4;
                    if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4 && !StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp))
                    {
                        temp = modbusSitoSettings;
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
                    }
                    else if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4 && temp[3] != 0x00)
                    {
                        temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort4);
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
                    }
                    else if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                        || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                    {
                        // Unlike the other dropped ports, the old bytes are reused here with only
                        // bytes 3 and 0 cleared.
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        // The packed word keeps the old bytes 1 and 2 between zeroed ends, so part
                        // of a rejected setting is stored along with the warning.
                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
                    }
                    else
                    {
                        if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            temp[0] = 0x00;
                        }
                        else
                        {
                            SetComOptionToFC6A(ref temp);
                        }
                        // A kept port 4 in this case is packed after SetComOptionToFC6A or the
                        // byte 0 clear. No slave number is set for it.
                        fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                    }

                    temp = fasFC5ABrickOld.CommunicationSettingsPort5;
                    if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4 && !StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp))
                    {
                        temp = modbusSitoSettings;
                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
                    }
                    else if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4 && temp[3] != 0x00)
                    {
                        // This rebuilds from the new port 5 word, which nothing has written since
                        // initialization.
                        temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort5);
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
                    }
                    else if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                        || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                    {
                        temp = System.BitConverter.GetBytes(fasFC6ABrickNew.CommunicationParametersPort5);
                        temp[3] = 0x00;
                        temp[0] = 0x00;
                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
                    }
                    else
                    {
                        if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            temp[0] = 0x00;
                        }
                        else
                        {
                            SetComOptionToFC6A(ref temp);
                        }
                        // Port 5 is stored with no isModbusConfigured entry, as in the other two
                        // cases that convert it.
                        fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                    }
                    // The endian, protection and module steps after the switch follow for these
                    // types as well.
                    break;

                case EnumPLCTypes.FC5A_F16S7:
                case EnumPLCTypes.FC5A_F16S7E:
                    
                    // Both cartridge slots get an FC6A-PC1 so that ports 1 and 2 have hardware on
                    // the new controller.
                    AddCartridgeModule(1, "FC6A-PC1", fasFC6ABrickNew, ladder);
                    // Both cartridges are added before any port is converted, so they are present
                    // even if ports 1 and 2 are then dropped.
                    AddCartridgeModule(2, "FC6A-PC1", fasFC6ABrickNew, ladder);
                    // Port 1 is read from the old 32-bit word and then follows the usual reject
                    // test.
                    temp = System.BitConverter.GetBytes(fasFC5ABrickOld.CommunicationParametersPort1);
                    if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                        || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                    {
                        // Unlike the other cases, a dropped port here only posts the warning. The
                        // new word is not rewritten, and the slave number is not copied.
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));
                    }
                    else
                    {
                        // This check compares against the 4-byte tool-port pattern, so an exact
                        // match skips the mode-selection warning.
                        if (!StructuralComparisons.StructuralEqualityComparer.Equals(toolPortSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            temp[0] = 0x00;
                        }
                        else
                        {
                            SetComOptionToFC6A(ref temp);
                        }
                        
                        // Both the word and the slave number are written only when the port is
                        // kept.
                        fasFC6ABrickNew.CommunicationParametersPort1 = BitConverter.ToUInt32(temp, 0);
                        fasFC6ABrickNew.CommunicationSlaveNoPort1 = fasFC5ABrickOld.CommunicationDeviceNoPort1;
                        if ((temp[3] & 0xF0) == 0x60) {
                            // Port 1 is recorded only if byte 3, after the adjustment, has a high
                            // nibble of 6.
                            isModbusConfigured.Add(isMobusKeyValue++, "1");
                        }
                    }
                    
                    // Port 2 is handled exactly like port 1, including the 4-byte pattern test.
                    temp = System.BitConverter.GetBytes(fasFC5ABrickOld.CommunicationParametersPort2);
                    if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                        || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                    {
                        // A dropped port 2 leaves the new word and slave number at their
                        // initialized values.
                        AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2));
                    }
                    else
                    {
                        // As with port 1, a word equal to toolPortSettings skips the warning and
                        // goes to SetComOptionToFC6A.
                        if (!StructuralComparisons.StructuralEqualityComparer.Equals(toolPortSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                        {
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                            temp[0] = 0x00;
                        }
                        else
                        {
                            SetComOptionToFC6A(ref temp);
                        }
                        
                        fasFC6ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(temp, 0);
                        // The slave number is copied from the old device number only for a kept
                        // port 2.
                        fasFC6ABrickNew.CommunicationSlaveNoPort2 = fasFC5ABrickOld.CommunicationDeviceNoPort2;
                        if ((temp[3] & 0xF0) == 0x60) {
                            isModbusConfigured.Add(isMobusKeyValue++, "2");
                        }
                    }

                    // The old ports 3 to 5 move to the new ports 4 to 6. Each slave number comes
                    // from byte 4 of the old array, which ToUInt32 does not pack.
                    if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4)
                    {
                        // The old port 3 array goes to new port 4. It is read here only because
                        // the old type is FC5A_D16RS4.
                        temp = fasFC5ABrickOld.CommunicationSettingsPort3;
                        if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                            || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                        {
                            // A dropped port leaves new port 4 untouched, so its word and slave
                            // number keep their initialized values.
                            AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3));
                        }
                        else
                        {
                            if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                temp[0] = 0x00;
                            }
                            else
                            {
                                SetComOptionToFC6A(ref temp);
                            }
                            // Old port 3 becomes new port 4, but the isModbusConfigured entry
                            // below still records "3", the old port number.
                            fasFC6ABrickNew.CommunicationParametersPort4 = BitConverter.ToUInt32(temp, 0);
                            // Reading index 4 requires at least five bytes in the array. ToUInt32
                            // above never reads that byte.
                            fasFC6ABrickNew.CommunicationSlaveNoPort4 = temp[4];
                            if ((temp[3] & 0xF0) == 0x60) {
                                isModbusConfigured.Add(isMobusKeyValue++, "3");
                            }
                        }
                        // Old port 4 goes to new port 5 with the same steps as old port 3.
                        temp = fasFC5ABrickOld.CommunicationSettingsPort4;
                        if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                            || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                        {
                            AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
                        }
                        else
                        {
                            if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                temp[0] = 0x00;
                            }
                            else
                            {
                                SetComOptionToFC6A(ref temp);
                            }
                            // Old port 4 is packed into the new port 5 word, while
                            // isModbusConfigured records "4".
                            fasFC6ABrickNew.CommunicationParametersPort5 = BitConverter.ToUInt32(temp, 0);
                            fasFC6ABrickNew.CommunicationSlaveNoPort5 = temp[4];
                            if ((temp[3] & 0xF0) == 0x60) {
                                isModbusConfigured.Add(isMobusKeyValue++, "4");
                            }
                        }

                        // Old port 5 goes to new port 6 with the same steps.
                        temp = fasFC5ABrickOld.CommunicationSettingsPort5;
                        if ((temp[3] & 0x0F) != 0 || (temp[3] & 0xF0) == 0x50 || (temp[3] & 0xF0) == 0x70
                            || (temp[3] & 0xF0) == 0x80 || (temp[3] & 0xF0) == 0x90)
                        {
                            AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
                        }
                        else
                        {
                            if (!StructuralComparisons.StructuralEqualityComparer.Equals(modbusSitoSettings, temp) && (temp[3] == 0x00 && temp[0] != 0xFF))
                            {
                                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                                temp[0] = 0x00;
                            }
                            else
                            {
                                SetComOptionToFC6A(ref temp);
                            }
                            // Old port 5 becomes new port 6. In this case, port 5 is the only one
                            // recorded in isModbusConfigured, as "5".
                            fasFC6ABrickNew.CommunicationParametersPort6 = BitConverter.ToUInt32(temp, 0);
                            fasFC6ABrickNew.CommunicationSlaveNoPort6 = temp[4];
                            if ((temp[3] & 0xF0) == 0x60) {
                                isModbusConfigured.Add(isMobusKeyValue++, "5");
                            }
                        }
                        // Tells the user about the port renumbering made in the block above.
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_COM_PORTS_FC4A5A_TO_FC6B_PLUS_1", "The communication settings for port 3 to 5 are copied to the communication settings for port 4 to 6."));
                    }

                    // Device numbers for both ports are copied whether or not the ports were kept.
                    // The slave numbers were set only for kept ports.
                    fasFC6ABrickNew.CommunicationDeviceNoPort1 = fasFC5ABrickOld.CommunicationDeviceNoPort1;
                    fasFC6ABrickNew.CommunicationDeviceNoPort2 = fasFC5ABrickOld.CommunicationDeviceNoPort2;
                    
                    // Ports 3 to 6 are left as initialized unless the old type was FC5A_D16RS4.
                    break;
            }


            // The datalink settings are copied as one value, without conversion.
            fasFC6ABrickNew.DatalinkCommunicationSettings = fasFC5ABrickOld.DatalinkCommunicationSettings;

            // These two options have no target on the new side, so they only produce warnings.
            if (fasFC5ABrickOld.IsRefreshIn10msSelected) { AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_COMMUNICATION_REFRESH_LOST_0", "Communication Refresh setting has been lost.")); }
            // Each flag is tested on its own, so one call can post both warnings.
            if (fasFC5ABrickOld.IsClearDRsForSlaveAddresses) { AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_COMMUNICATION_OPTION_LOST_0", "Communication Option setting has been lost.")); }
            // The flag is stored before Endian is built. The Endian bits below also read the old
            // settings' flag, not the stored one.
            fasFC6ABrickNew.Is128kbEnabled = fasFC5ABrickOld.Is128kbEnabled;

            // The global endian flag is set here as well as in the settings. The base byte is 0x00
            // for the upper word and 0x10 otherwise. With 128 KB enabled, a standard brick ORs in
            // 0x20 and a CAN brick ORs in 0x40. Example: lower word, 128 KB enabled, standard
            // brick gives 0x30.
            GlobalFunctions.IsEndianUpperWord = fasFC5ABrickOld.IsEndianUpperWord;
            // Endian is assigned with =, which replaces any value left by initialization before
            // the 128 KB bits are ORed in.
            fasFC6ABrickNew.Endian = fasFC5ABrickOld.IsEndianUpperWord ? (byte)0x00: (byte)0x10;
            // The standard-brick test comes first, so a type accepted by both helpers gets only
            // 0x20. If neither helper accepts the type, Endian stays 0x00 or 0x10 even with 128 KB
            // enabled.
            if (fasFC5ABrickOld.Is128kbEnabled && GlobalFunctions.IsFC6ABrickStandard(newPLC.GetPLCType()))
            {
                fasFC6ABrickNew.Endian |= (byte)0x20;
            }
            else if (fasFC5ABrickOld.Is128kbEnabled && GlobalFunctions.IsFC6ABrickCAN(newPLC.GetPLCType()))
            {
                // Example: upper word, 128 KB enabled, and a CAN brick give 0x00 | 0x40 = 0x40.
                fasFC6ABrickNew.Endian |= (byte)0x40;
            }

            // Key matrix settings are handled separately, using both controllers.
            TransferKeyMatrixSettings(newPLC, oldPLC);

            // Mode and password are copied as they are. The bit test below then reads the new
            // mode.
            fasFC6ABrickNew.UserProgramProtectionMode = fasFC5ABrickOld.UserProgramProtectionMode;
            fasFC6ABrickNew.UserProgramProtectionPassword = fasFC5ABrickOld.UserProgramProtectionPassword;
            // When both mode bits 0x02 and 0x04 are set, bit 7 of the password's lowest byte is
            // cleared. Example: a low byte of 0xA5 becomes 0x25.
            var firstByte = fasFC6ABrickNew.UserProgramProtectionMode & 6;
            // Mode & 6 equals 6 only when both bits are set, so 0x02 or 0x04 alone leaves the
            // password unchanged. Example: mode 0x07 & 6 = 6, so the mask applies.
            if (firstByte == 6) {
                // The mask has every bit set except 0x80 of the lowest byte, so only that one bit
                // can change. The other seven bytes are kept.
                fasFC6ABrickNew.UserProgramProtectionPassword &= 0xFFFFFFFFFFFFFF7F;
            }

            // Analog and PID modules are turned into expansion-module entries before any
            // communication modules are added below.
            ConvertANSTtoFC6AExpansionModuleEditor(fasFC6ABrickNew, ladder);
            // Both converters receive the new settings and the ladder, the same pair passed to the
            // communication-module step below.
            ConvertFC5APIDModuletoFC6AExpansionModuleEditor(fasFC6ABrickNew, ladder);

            // Fill in comm modules
            if (GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) && oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D16RS4) {
                // Two FC6A-SIF524 modules are added, one per call, only when the new type is a
                // cut-down book model and the old type is FC5A_D16RS4.
                AddCommunicationModule("FC6A-SIF524", fasFC6ABrickNew, ladder);
                AddCommunicationModule("FC6A-SIF524", fasFC6ABrickNew, ladder);
            }

            // The flag is true only while DataMembersToFAS runs and is set back to false right
            // after it.
            fasFC6ABrickNew.IsOpenedFromHMIModule = true;
            fasFC6ABrickNew.DataMembersToFAS();
            // The flag is reset right after the call, before the analog cartridge data is written.
            fasFC6ABrickNew.IsOpenedFromHMIModule = false;


            /* -----------For Analog Cartridge Memory Conversion------------ Keep this method at the very end of ModifyFAS() */
            fasFC6ABrickNew.WriteFC6AAnalogCartridgeToFASData();

            // This is the same object the caller passed in, now modified.
            return fasFC6ABrickNew;

        }
    }
}
