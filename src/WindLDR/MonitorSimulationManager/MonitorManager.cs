/*
 * Adapts an IProtocol connection to the monitor and simulation interfaces. It reads and writes
 * controller operands, converting between the controller's byte and word order and the order the
 * monitor uses. It builds a PLC status snapshot from one operating-status buffer plus follow-up
 * reads, and forwards clear, start/stop, protection, force and error-log commands to the protocol.
 * The write helpers all funnel into WriteNWordOperand and then WriteNByteData.
 * ReadDoubleWordOperand relies on the byte swap in ReadNByteData. ReadPLCStatusData calls
 * ReadErrorStatus, ReadForceStatus and ReadCalendarClock in that order, sharing the status buffer
 * with the first two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using System.Threading;

namespace WindLDR.MonitorSimulationManager
{
    /// <summary>
    /// Monitor Manager
    /// </summary>
    public class MonitorManager : IMonitorHandler, IMonitorSimulationHandler
    {
        /// <summary>
        /// Variables
        /// </summary>
        private IProtocol m_Protocol;
        /// <summary>
        /// Lock object, used in this class only around the scan-time read in ReadPLCStatusData, so
        /// concurrent status refreshes on one instance do not interleave that protocol call.
        /// </summary>
        private object syncObj = new object();
        /// <summary>
        /// Constructor
        /// </summary>
        public MonitorManager(IProtocol protocol)
        {
            // The protocol is set only here and every operation in the class goes through it; a
            // null protocol fails on the first call, not at construction.
            m_Protocol = protocol;
        }

        /// <summary>
        /// Method to release user program protection
        /// </summary>
        public bool ReleaseUserProgramProtect(List<ushort> protectCode)
        {
            return m_Protocol.ReleaseUserProgramProtect(protectCode);
        }

        /// <summary>
        /// To check weather plc is connected
        /// </summary>
        public bool IsPLCConnceted()
        {
            // Answers by calling the protocol's connection routine with both flags true; no
            // connection state is cached in this class.
            return m_Protocol.MakeConnectionWithPLC(true, true);
        }

        /// <summary>
        /// Reads One Bit Data
        /// </summary>
        public bool ReadOneBitOperand(MonitorOperand a_MonitorOperand, ref bool l_bResult)
        {

            // The protocol wrapper reports failure only as -1; any other return value counts as
            // success, and the bit value comes back through the ref parameter.
            if (m_Protocol.ReadOneBitOperandWrapper(a_MonitorOperand, ref l_bResult)==-1)
                return false;
            return true;
        }

        /// <summary>
        /// Reads Timer Counter Values
        /// </summary>
        public List<uint> ReadTimerCounterValues(MonitorOperand a_monitorOperand, int a_iNoOfOperands)
        {
            // The protocol returns three entries per operand, so the list must hold at least 3 ×
            // a_iNoOfOperands values; a null list is handed back unchanged.
            List<uint> l_lstPresentPreviousValues = m_Protocol.ReadNTimerCounterValues(a_monitorOperand, a_iNoOfOperands);
            if (l_lstPresentPreviousValues == null)
            {
                return l_lstPresentPreviousValues;
            }
            for (int l_iIndex = 0; l_iIndex < a_iNoOfOperands; l_iIndex++)
            {
                // The first two entries of each triple are turned into 16-bit values with their
                // two low bytes swapped. On a little-endian host, 0x1234 gives bytes 34 12, which
                // are reordered to 12 34 and read back as 0x3412. Any bits above the low 16 are
                // dropped.
                var l_Obyte = BitConverter.GetBytes(l_lstPresentPreviousValues[l_iIndex * 3]);
                var l_ArryDestBuff = new byte[2];
                if (l_Obyte.Length != 0)
                {
                    l_ArryDestBuff[0] = l_Obyte[1];
                    l_ArryDestBuff[1] = l_Obyte[0];
                    l_lstPresentPreviousValues[l_iIndex * 3] = BitConverter.ToUInt16(l_ArryDestBuff, 0);
                }
                // The same swap is applied to the second entry of the triple, reusing the two-byte
                // buffer; the third entry is left as the protocol returned it.
                l_Obyte = BitConverter.GetBytes(l_lstPresentPreviousValues[l_iIndex * 3 + 1]);
                if (l_Obyte.Length != 0)
                {
                    l_ArryDestBuff[0] = l_Obyte[1];
                    l_ArryDestBuff[1] = l_Obyte[0];
                    l_lstPresentPreviousValues[l_iIndex * 3 + 1] = BitConverter.ToUInt16(l_ArryDestBuff, 0);
                }
            }
            return l_lstPresentPreviousValues;
        }

        /// <summary>
        /// Reads N Bytes Data
        /// </summary>
        public bool ReadNByteData(MonitorOperand a_MonitorOperand, int a_iDataSize, System.Collections.Generic.List<byte> a_lstData)
        {
            // A -1 from the wrapper means the read failed; the list is then returned as the
            // wrapper left it, with no swapping.
            if (m_Protocol.ReadNBytesWrapper(a_MonitorOperand, a_iDataSize, a_lstData) == -1)
                return false;
            // Word operands come from the controller high byte first; the monitor decodes each word
            // low byte first, as the simulator hands them. The force tables (ForceInputStatus to
            // ForceOutputSetting) are bits, in bytes as the inputs and outputs.
            if (!a_MonitorOperand.IsBitTypeOperand() && (a_MonitorOperand.OperandType < Globals.Enums.EnumOperandTypes.ForceInputStatus || a_MonitorOperand.OperandType > Globals.Enums.EnumOperandTypes.ForceOutputSetting))
            {
                // The loop swaps complete pairs only. For example, 12 34 56 becomes 34 12 56, so a
                // trailing odd byte stays in place.
                for (int i = 0; i + 1 < a_lstData.Count; i += 2)
                {
                    byte high = a_lstData[i];
                    a_lstData[i] = a_lstData[i + 1];
                    a_lstData[i + 1] = high;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads One Word Data
        /// </summary>
        public UInt16 ReadWordOperand(MonitorOperand monitorOperand)
        {
            // Reads two bytes without checking the wrapper's result, so a read that leaves the
            // list empty yields 0.
            List<byte> readData = new List<byte>();

            m_Protocol.ReadNBytesWrapper(monitorOperand, 2, readData);
            UInt16 word = 0;
            if (readData.Count > 0)
            {
                // Bit operands pass the bytes to MakeWord in received order and word operands in
                // reversed order, matching the byte orders that WriteNWordOperand writes.
                if (monitorOperand.IsBitTypeOperand())
                {
                    word = WindLDR.Globals.Functions.GlobalFunctions.MakeWord(readData[0], readData[1]);
                }
                else
                {
                    word = WindLDR.Globals.Functions.GlobalFunctions.MakeWord(readData[1], readData[0]);
                }
            }
            return word;
        }

        /// <summary>
        /// Reads N Word Data
        /// </summary>
        public bool ReadNWordData(MonitorOperand monitorOperand, int dataSize, List<UInt16> operandValue)
        {
            // The words are passed through as the protocol returns them; unlike ReadNByteData, no
            // byte swapping is done here.
            return m_Protocol.ReadNWordOperandWrapper(monitorOperand, dataSize, operandValue);
        }

        /// <summary>
        /// Reads Two Words of Data
        /// </summary>
        public UInt32 ReadDoubleWordOperand(MonitorOperand monitorOperand, int operandNumber)
        {
            List<byte> readData = new List<byte>();
            // Going through ReadNByteData means word operands arrive already swapped per word. For
            // example, controller bytes 12 34 56 78 become 34 12 78 56, and BitConverter on a
            // little-endian host yields 0x56781234, so the first word is the low half. A failed
            // read leaves the list empty and gives 0.
            ReadNByteData(monitorOperand, 4, readData);
            UInt32 result = 0;
            if (readData.Count > 0)
            {
                result = BitConverter.ToUInt32(readData.ToArray(), 0);
            }
            return result;  
        }

        #region WriteOperands

        /// <summary>
        /// Writes One Bit operand
        /// </summary>
        public void WriteOneBitOperand(MonitorOperand monitorOperand, bool data)
        {
            m_Protocol.WriteOneBitOperandWrapper(monitorOperand, data);
        }

        /// <summary>
        /// Writes N Byte Data
        /// </summary>
        public void WriteNByteData(MonitorOperand monitorOperand, int dataSize, System.Collections.Generic.List<byte> listData)
        {
            // The operand's AllocationNumber is passed as the address argument. A negative result
            // is raised as an exception, so the write methods report failure by throwing rather
            // than by return value.
            if (m_Protocol.WriteNBytesWrapper(monitorOperand, monitorOperand.AllocationNumber, listData.ToArray()) < 0)
                throw new Exception("Write Failed");
        }

        /// <summary>
        /// Writes One Word operand
        /// </summary>
        public void WriteWordOperand(MonitorOperand monitorOperand, UInt16 data)
        {
            // A single word goes through the same byte-ordering path as multi-word writes.
            List<UInt16> lstOperandValues = new List<UInt16>();
            lstOperandValues.Add(data);
            WriteNWordOperand(monitorOperand, lstOperandValues);
        }

        /// <summary>
        /// Writes Two Word operand
        /// </summary>
        public void WriteDoubleWordOperand(MonitorOperand monitorOperand, UInt32 data)
        {
            List<UInt16> lstOperandValues = new List<UInt16>();
            // Save relay operands always take the low word first; for example, 0x12345678 becomes
            // 0x5678, then 0x1234.
            if (monitorOperand.OperandType == Globals.Enums.EnumOperandTypes.SaveRelayOperand)
            {
                lstOperandValues.Add(Convert.ToUInt16(data & 0x0000FFFF));
                lstOperandValues.Add(Convert.ToUInt16((data & 0XFFFF0000) >> 16));
            }
            else
            {
                // For other operands, word order depends on the global endian flag, the display
                // model and the operand kind. With the upper-word flag on a non-display model, a
                // word operand gets 0x1234 then 0x5678 from 0x12345678, while a bit operand gets
                // low then high.
                if (GlobalFunctions.IsEndianUpperWord)
                {
                    // On the display model with the upper-word flag, both branches of each
                    // conditional pick the same word, so the low word is always sent first.
                    if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                    {
                        lstOperandValues.Add(monitorOperand.IsBitTypeOperand() ? GlobalFunctions.LOWWORD(data) : GlobalFunctions.LOWWORD(data));
                        lstOperandValues.Add(monitorOperand.IsBitTypeOperand() ? GlobalFunctions.HIWORD(data) : GlobalFunctions.HIWORD(data));
                    }
                    else
                    {
                        lstOperandValues.Add(monitorOperand.IsBitTypeOperand() ? GlobalFunctions.LOWWORD(data) : GlobalFunctions.HIWORD(data));
                        lstOperandValues.Add(monitorOperand.IsBitTypeOperand() ? GlobalFunctions.HIWORD(data) : GlobalFunctions.LOWWORD(data));
                    }
                }
                else
                {
                    // Without the upper-word flag, the display model puts the high word first for
                    // word operands, and other models always put the low word first.
                    if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                    {
                        lstOperandValues.Add(monitorOperand.IsBitTypeOperand() ? GlobalFunctions.LOWWORD(data) : GlobalFunctions.HIWORD(data));
                        lstOperandValues.Add(monitorOperand.IsBitTypeOperand() ? GlobalFunctions.HIWORD(data) : GlobalFunctions.LOWWORD(data));
                    }
                    else
                    {
                        lstOperandValues.Add(GlobalFunctions.LOWWORD(data));
                        lstOperandValues.Add(GlobalFunctions.HIWORD(data));
                    }
                }
            }
           
            WriteNWordOperand(monitorOperand, lstOperandValues);
        }

        /// <summary>
        /// Writes N Word operands
        /// </summary>
        public void WriteNWordOperand(MonitorOperand monitorOperand, System.Collections.Generic.List<UInt16> listData)
        {
            List<byte> lstByteData = new List<byte>();

            // The execute-for-force save relay entry under the special monitor type is written as
            // a single byte, the low byte of the first value; listData must hold at least one
            // value here.
            if (monitorOperand.MonitorType == (int)Globals.Enums.EnumMonitorDataType.SpecialMonitorDataType &&
                monitorOperand.OperandType == Globals.Enums.EnumOperandTypes.SaveRelayOperand &&
                monitorOperand.AllocationNumber == (int)Globals.Enums.EnumAllocationNumber.ExecuteForForceOperation)
            {
                lstByteData.Add((byte)listData[0]);
            }
            else
            {
                for (int i = 0; i < listData.Count; i++)
                {
                    // Bit operands are written low byte first and word operands high byte first;
                    // for example, 0x1234 becomes 34 12 or 12 34. ReadNByteData and
                    // ReadWordOperand undo this order when reading.
                    lstByteData.Add(monitorOperand.IsBitTypeOperand() ? (byte)listData[i] : (byte)((listData[i] >> 8) & 0xff));
                    lstByteData.Add(monitorOperand.IsBitTypeOperand() ? (byte)((listData[i] >> 8) & 0xff) : (byte)(listData[i] & 0xff));
                }
            }
            WriteNByteData(monitorOperand, lstByteData.Count, lstByteData);
        }

        #endregion

        #region Clear

        /// <summary>
        /// Data Clear
        /// </summary>
        public bool DataClear(char type)
        {
            return m_Protocol.DataClear(type);
        }

        /// <summary>
        /// To clear all operand data
        /// </summary>
        public bool ClearAllOperandData()
        {
            return m_Protocol.ClearAllData();
        }

        #endregion
        #region TransferPLC

        /// <summary>
        /// To read error data values
        /// </summary>
        public bool ReadErrorStatus(List<ushort> a_errorData, byte[] status)
        {
            bool result = true;
            // When the PLC model takes its error codes from the operating-status reply, they are
            // parsed from the buffer already read; otherwise a separate protocol request fetches
            // them.
            if(Globals.PLCTypeDependentFunctionalities.MaintenanceCommandsForAcquiringErrorCodes.ReadPLCOperatingStatus ==
                 Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetMaintenanceCommandUsedForReadingErrorCodes())
            {
                if (status != null && status.Length > 17)
                {
                    byte[] dataCodeAddr = new byte[4];
                    // Four ASCII hex characters starting at index 13 form the first code; for
                    // example, "1A2B" parses to 0x1A2B (6699). Text that is not hex makes
                    // ushort.Parse throw a FormatException, which is not caught here.
                    System.Array.Copy(status, 13, dataCodeAddr, 0, 4);
                    ushort dataCodeAddrData = ushort.Parse(System.Text.Encoding.ASCII.GetString(dataCodeAddr), NumberStyles.HexNumber);
                    a_errorData.Add(dataCodeAddrData);

                    byte[] dataExtPart = new byte[2];
                    // Two ASCII hex characters starting at index 17 form the second value; for
                    // example, "0F" gives 15.
                    System.Array.Copy(status, 17, dataExtPart, 0, 2);
                    ushort dataExtPartData = ushort.Parse(System.Text.Encoding.ASCII.GetString(dataExtPart), NumberStyles.HexNumber);
                    a_errorData.Add(dataExtPartData);
                }
                else
                {
                    // A null or short buffer is reported as failure, and nothing is added to the
                    // list.
                    result = false;
                }
            }
            else
            {
                return m_Protocol.ReadErrorStatusWrapper(a_errorData);
            }
            return result;
        }

        /// <summary>
        /// Clears The Error Data
        /// </summary>
        public bool ClearErrorData()
        {
            return m_Protocol.ClearError();
        }

        /// <summary>
        /// To start the PLC
        /// </summary>
        public bool StartPLC()
        {
            return m_Protocol.StartPLC(2000);
        }

        /// <summary>
        /// To stop the PLC
        /// </summary>
        public bool StopPLC()
        {
            return m_Protocol.StopPLC(2000);
        }

        /// <summary>
        /// To clear the timer counter changes
        /// </summary>
        public bool ClearTimCntChanges()
        {
            return m_Protocol.ClearTimerCounter();
        }

        /// <summary>
        /// to confirm timer counter changes.
        /// </summary>
        public bool ConfirmTimCntChanges()
        {
            return m_Protocol.ConfirmTimerCounterPresetValues();
        }

        #endregion
        /// <summary>
        /// To read the network connection setting data
        /// </summary>
        private bool ReadNetworkConnectionSettingData(global::CommonInterfaces.INetworkConnectionSettingData networkConnectionSettingData)
        {
            // The protocol's own result is not used, so this helper always reports true.
            m_Protocol.ReadNetworkConnectionSettingDataWrapper(networkConnectionSettingData);

            return true;
        }

        /// 
        /// Wrapper action to eventually call the delegate that stops the simulation and monitoring when the requested menu is a diagnostics menu
        /// such as Network parameter setttings that uses pass thru and disconnects the current connection if the connection is lost
        /// from the power of the pass-thru mode not having terminateation charcter implementation in the PLC implementation 
        /// which is expelled to the WL application
        /// 
        public Action DelegateForcedMonitorShutdown { protected get; set; }

        public bool ReadPLCStatusData(IPLCStatusData plcStatusData, bool forceSupported, global::CommonInterfaces.INetworkConnectionSettingData networkConnectionSettingData)
        {
            // RUN/STOP data is from the first byte so byte
            // Timer/counter change data is from the second byte.
            // PLC Version Data is from third byte
            // Error Result data is from 4thbyte to 11th byte and data must be expressed by ASCII code.
            // If no error has occurred, all 8 bytes are 00.Number of Bytes-9 byte fixed
            // After the PLC type data, there is 00 which is internal data that can be ignored.
            var status = new byte[50];
            bool result = false;
            // A positive return from the wrapper means status bytes were received; zero or
            // negative is failure.
            result = (m_Protocol.ReadPLCOperatingStatusWrapper(ref status) > 0);
 
           // On a failed read, the shutdown delegate runs only when pass-through is the default
           // for Ethernet settings (Item2), the pass-through port equals 2540, and a delegate has
           // been assigned.
           if (!result && Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.UsePassThroughForEthernetCommunicationSettingVisibleAndDefault().Item2 &&
                Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetPortNumberForPassThrough() == 2540 &&
                DelegateForcedMonitorShutdown != null)
            {
                DelegateForcedMonitorShutdown();
            }
            if (result)
            {
                // The status bytes are ASCII digits, so subtracting 48 (the code for '0') gives
                // the number. Digit 0 maps to state 1, 1 to 0 and 2 to 2, and any other digit
                // leaves the previous state unchanged.
                if (status[0] - 48 == 0)
                    plcStatusData.PreviousRunStopState = 1;
                else if (status[0] - 48 == 1)
                    plcStatusData.PreviousRunStopState = 0;
                else if (status[0] - 48 == 2)
                    plcStatusData.PreviousRunStopState = 2;

                plcStatusData.PreviousTimCntChangeState = (byte)(status[1] - 48);
                plcStatusData.PreviousProtectState = (byte)(status[2] - 48);
                // The position of the first zero byte selects the PLC-type layout. At index 8, two
                // hex characters at indexes 3–4 are read; for example, "1F" gives 31. Any other
                // position, including -1 when no zero byte exists, uses the single character at
                // index 3.
                var statusPlace = Array.IndexOf(status, (byte)0);
                uint parseValue = 0;
                if (statusPlace == 8)
                {
                    if (uint.TryParse(System.Text.Encoding.ASCII.GetString(status, 3, 2), NumberStyles.HexNumber, null, out parseValue))
                    {
                        plcStatusData.PreviousPlcType = parseValue;
                    }
                }
                else
                {
                    // For the listed model families, the character at index 3 is a type letter,
                    // mapped through the PLC enum to an extension type code; other models read it
                    // as one hex digit, so "A" gives 10.
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.CurrentConnectedPLC) || GlobalFunctions.IsFC6A(GlobalFunctions.CurrentConnectedPLC) || GlobalFunctions.IsFT2ATouch(GlobalFunctions.CurrentConnectedPLC) || GlobalFunctions.IsFT1J(GlobalFunctions.CurrentConnectedPLC))
                    {
                        int loc = 3;
                        Globals.Enums.EnumPLCTypes current = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(status[loc]);
                        plcStatusData.PreviousPlcType = ((uint)GlobalFunctions.GetPLCExtensionTypeCode(current));
                    }
                    else if (uint.TryParse(System.Text.Encoding.ASCII.GetString(status, 3, 1), NumberStyles.HexNumber, null, out parseValue))
                    {
                        plcStatusData.PreviousPlcType = parseValue;
                    }
                }
                List<UInt16> errorList = new List<ushort>();
                // Passing the same buffer lets ReadErrorStatus parse codes from it when the model
                // supports that. Any failure from here on returns early, leaving fields set by
                // earlier steps in place.
                result = ReadErrorStatus(errorList, status);
                if (result)
                {
                    plcStatusData.CurrentErrorCodes = errorList;
                }
                else
                {
                    return result;
                }

                if (forceSupported)
                {
                    // The force status is seeded from byte 0 and then overwritten by
                    // ReadForceStatus; only a return of exactly 1 counts as success.
                    char forceStatus = (char)status[0];
                    result = (ReadForceStatus(ref forceStatus, status) == 1);
                    if (result)
                    {
                        // The ASCII digit is converted to its number and stored both on the status
                        // object and in the global force status.
                        plcStatusData.ForceStatus = (char)(ushort)(forceStatus - 48);
                        GlobalObjects.ForceStatus = (char)(ushort)(forceStatus - 48);
                    }
                    else
                    {
                        return result;
                    }
                }

                // The steps below (scan time, clock, firmware, network settings, battery) run only
                // when a full refresh is requested.
                if (plcStatusData.RefreshPLCStatus)
                {
                    uint currentInt = 0;
                    uint currentDec = 0;
                    uint maximumInt = 0;
                    uint maximumDec = 0;

                    lock (syncObj)
                    {
                        result = m_Protocol.ReadScanTime(ref currentInt, ref currentDec, ref maximumInt, ref maximumDec);
                    }
                    if (result)
                    {
                        plcStatusData.PreviousCurrentInt = currentInt;
                        plcStatusData.PreviousCurrentDec = currentDec;
                        plcStatusData.PreviousMaximumInt = maximumInt;
                        plcStatusData.PreviousMaximumDec = maximumDec;
                    }
                    else
                    {
                        return result;
                    }

                    // This comes after the scan-time read, so a clock failure still leaves the new
                    // scan-time values stored.
                    string clock = ReadCalendarClock();
                    // A null or empty clock string means the word read failed and aborts the refresh with
                    // false; a parse failure still gives the default text and the refresh goes on.
                    if (!string.IsNullOrEmpty(clock))
                    {
                        plcStatusData.PreviousDateTime = clock;
                    }
                    else
                    {
                        return false;
                    }

                    // A negative firmware version ends the method early, before the network and
                    // battery reads.
                    int firmwareVer = m_Protocol.ReadPlcFirmwareVersionWrapper();
                    if (firmwareVer >= 0)
                    {
                        plcStatusData.PreviousFirmwareVersion = (uint)firmwareVer;
                    }
                    else
                    {
                        return result;
                    }
                    // Network connection settings are read only for the listed model families, and
                    // that step cannot fail the refresh.
                    if (GlobalFunctions.CurrentConnectedPLC.Equals(Globals.Enums.EnumPLCTypes.FC5A) || GlobalFunctions.IsFT1AController(GlobalFunctions.CurrentConnectedPLC) ||
                      GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.CurrentConnectedPLC) || GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.CurrentConnectedPLC) ||
                      GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.CurrentConnectedPLC))
                    {
                        ReadNetworkConnectionSettingData(networkConnectionSettingData);
                    }

                    if (GlobalFunctions.IsFC6A(GlobalFunctions.CurrentConnectedPLC))
                    {
                        //SM8056: Battery Voltage Data Value
                        //The measurement range is from 0 to 330 (x10mV).
                        List<ushort> li = new List<ushort>();
                        // The D operand number comes from the PlcBatteryVoltage enum value. An
                        // empty read leaves BatteryVoltage as it was.
                        m_Protocol.ReadNWordOperandWrapper(new MonitorOperand(string.Concat("D", ((int)Globals.Enums.EnumAllocationNumber.PlcBatteryVoltage).ToString())), 1, li);
                        if(li!=null && li.Count > 0)
                            plcStatusData.BatteryVoltage = li[0];
                    }
                }
            }
            else
            {
                return result;
            }
            // Reached only after every required step has succeeded.
            return true;
        }

        /// <summary>
        /// Data link Communication Initialized
        /// </summary>
        public bool InitializeDataLinkCommunication()
        {
            return m_Protocol.InitializeDataLinkCommunication();
        }

        /// <summary>
        /// To read the plc clock
        /// </summary>
        public string ReadCalendarClock()
        {
            string clock = null;
            string DefaultDateTime = "00/00/00 (Sun) 00:00:00";
            MonitorOperand monitorOperand = null;
            // Seven consecutive words are read from D8008 on the display model and from W0
            // otherwise.
            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                monitorOperand = new MonitorOperand("D8008");
            }
            else
            {
                monitorOperand = new MonitorOperand("W0"); 
            } 
            List<UInt16> operandValue = new List<ushort>();
            // If the read fails, clock stays null, which ReadPLCStatusData treats as an error.
            if (m_Protocol.ReadNWordOperandWrapper(monitorOperand, 7, operandValue))
            {
                try
                {
                    // Words 0–2 are the year, month and day, each padded to two digits, with the
                    // year prefixed by 20, so a year word of 9 becomes 2009's "09" after the
                    // prefix. Word 3 is not used, and words 4–6 give the hour, minute and second
                    // without padding. DateTime.Parse reads the text with the current culture.
                    var dt = DateTime.Parse(20.ToString() + operandValue[0].ToString("00") + "/" + operandValue[1].ToString("00")
                    + "/" + operandValue[2].ToString("00") + " " + operandValue[4].ToString() + ":" + operandValue[5].ToString() + ":"
                    + operandValue[6].ToString());
                    // The date and time parts are formatted separately, with the system formats
                    // from GlobalFunctions, and joined by a space.
                    var dateFormat = dt.ToString(GlobalFunctions.GetSystemDateFormat());
                    var timeFormat = dt.ToString(GlobalFunctions.SetSystemTimeFormat());
                    clock = dateFormat + " " + timeFormat;
                }
                catch
                {
                    //in cases of unset time, Format exeption occurs. to stop that showing a invalid date.
                    //as per above format doesnt pass paarse, default value is given.
                    clock = DefaultDateTime;
                }
            }
            return clock;
        }

        #region Protection Code

        /// <summary>
        /// Writes User Program Protection Code to PLC
        /// </summary>
        public bool WriteUserProgramProtectCode(byte protectType, List<ushort> protectCode)
        {
            // The third argument is always false from this path.
            return m_Protocol.WriteUserProgramProtectCode(protectType, protectCode,false);
        }

        #endregion

        #region Software version

        /// <summary>
        /// To get the plc firmware version
        /// </summary>
        public int ReadPlcFirmwareVersion()
        {
            // The version comes back as the protocol's integer, where a negative value means the
            // read failed, as ReadPLCStatusData treats it.
            return m_Protocol.ReadPlcFirmwareVersionWrapper();
        }

        #endregion

        #region Force

        /// <summary>
        /// To suspend the force or activate the force
        /// </summary>
        public int SuspendForce(bool suspend)
        {
            // The protocol's integer result is returned unchanged; this class does not interpret
            // it.
            return m_Protocol.SuspendForce(suspend);
        }

        /// <summary>
        /// To read the force status
        /// </summary>
        public int ReadForceStatus(ref char forceStatus, byte[] status)
        {
            int result = 1;
            // On FT1A models the force status is taken from byte 12 of the operating-status
            // buffer, with -1 for a null or short buffer; other models ask the protocol directly.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if (status != null && status.Length > 12)
                {
                    forceStatus = System.Convert.ToChar(status[12]);
                }
                else
                {
                    result = -1;
                }
            }
            else
            {
                return m_Protocol.ReadForceStatus(ref forceStatus);
            }
            return result;
        }

        #endregion

        public void AdjustCalendarClockForFT1ADisplay(List<UInt16> a_lstData)
        {
            // A false result from the protocol is raised as an exception, in the same way as
            // WriteNByteData.
            if (!m_Protocol.AdjustCalendarClock(a_lstData))
                throw new Exception("Write Failed");
        }

        /// <summary>
        /// To get the user program execution history from plc
        /// </summary>
        public bool ReadUserProgramExecutionErrorHistory(List<IUserProgramExecutionErrorHistoryData> historyList)
        {
            // The protocol fills the caller's list; this method adds no filtering or ordering.
            return m_Protocol.ReadUserProgramExecutionErrorLog(historyList);
        }

        public bool ClearUserProgramExecutionErrorHistory()
        {
            // The protocol's success flag is returned unchanged.
            return m_Protocol.ClearUserProgramExecutionErrorLog();
        }
    }
}
