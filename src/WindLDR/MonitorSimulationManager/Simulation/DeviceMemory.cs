/*
 * Keeps the simulated PLC's operand memory: one Device per operand area, sized from built-in
 * defaults that the Tag configuration can only enlarge. Every read and write first goes through
 * GetDevice, which maps an operand type, including aliases, to its backing Device and may shift
 * the allocation number, for internal relays at 8000 and above and for SpecialDataRegisterWord.
 * Preset values live twice, in the live TimerPreset/CounterPreset devices and in
 * m_TimerCounterDevice; ConfirmTimCntChanges copies live presets into that table and
 * ClearTimCntChanges copies them back. Writes that touch presets set internal relay 8124, and both
 * of those methods clear it again. InputRefresh and OutputRefresh move bits between the real I/O
 * images and the program's relays, applying forced values unless the SimPLC reports forcing as
 * suspended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Owns all simulated device areas and routes typed operand access to them; it depends on the
    /// SimPLC passed in for forcing state, the PLC book check and error reporting.
    /// </summary>
    public class DeviceMemory
    {
        #region Initilize Device
        /// <summary>
        /// Real input image; ExternalInput and ExternalInputRelay also resolve here, and
        /// InputRefresh copies it into m_Input each refresh.
        /// </summary>
        private Device m_RealInput;
        private Device m_RealOutput;
        /// <summary>
        /// Input relays as the user program sees them, rewritten from m_RealInput (or the forced
        /// status) by InputRefresh.
        /// </summary>
        private Device m_Input;
        private Device m_Output;
        private Device m_InternalRelay;
        /// <summary>
        /// Special internal relays; GetDevice reaches them only through the internal relay types
        /// with allocation numbers of 8000 and up.
        /// </summary>
        private SpecialRelay m_SpecialInternalRelay;
        private Device m_ShiftRegister;
        private Device m_Timer;
        private Device m_TimerCurrent;
        private Device m_TimerPreset;
        private Device m_Counter;
        private Device m_CounterCurrent;
        private Device m_CounterPreset;
        private Device m_LinkRegister;
        private Device m_DataRegister;
        /// <summary>
        /// Backs both the BlockRelay and FunctionBlock operand types.
        /// </summary>
        private Device functionBlock;
        private Device anlaogInput;


        private Device indexRegister;
        private Device temporaryDevice;
        private Device temporaryInternalRelay;
        private Device temporaryOutputRelay;

        /// <summary>
        /// Force status and setting bits for inputs; a set setting bit makes InputRefresh take the
        /// status bit instead of the real input.
        /// </summary>
        private Device inputStatus;
        private Device inputSetting;

        /// <summary>
        /// Force status and setting bits for outputs; a set setting bit makes OutputRefresh write
        /// the status bit to the real output.
        /// </summary>
        private Device outputStatus;
        private Device outputSetting;

        /// <summary>Pulse output points, cleared with the keep data on initialization.</summary>
        private Device pulseOutput;

        /// <summary>
        /// Separate timer/counter table holding preset values, preset types and coil types; sized
        /// from the Timer and Counter max numbers and used to confirm or roll back preset edits.
        /// </summary>
        private TimerCounterDevice m_TimerCounterDevice;

        /// <summary>
        /// Assigned at the end of the constructor, so nothing in the constructor reads it; the
        /// special relay receives the constructor parameter directly.
        /// </summary>
        private SimPLC simPLC;

        /// <summary>
        /// Number of entries per operand type; filled with the constants below first, then raised
        /// by Tag values, and read again by the timer/counter copy loops.
        /// </summary>
        Dictionary<EnumOperandTypes, uint> m_DeviceMaxNumber;

        /// <summary>
        /// Builds every device area once; the sizes fixed here stay for the object's lifetime.
        /// </summary>
        public DeviceMemory(SimPLC simPLC)
        {
            // Defaults must be written before the Tag pass, because ReadDeviceMaxNumberFromTagXml
            // compares against existing entries with the indexer and would throw
            // KeyNotFoundException on a missing key.
            m_DeviceMaxNumber = new Dictionary<EnumOperandTypes, uint>();
            // initilize with default
            InitilizeDeviceMaxNumberWithDefault(m_DeviceMaxNumber);
            // Override default with Tag max number
            ReadDeviceMaxNumberFromTagXml(m_DeviceMaxNumber);
            // initialize with mat number
            m_Input = new Device(EnumOperandTypes.InputRelay, (int)m_DeviceMaxNumber[EnumOperandTypes.InputRelay]);
            // Real input is sized from the RealInputPoint entry, which the Tag pass keeps equal to
            // InputRelay.
            m_RealInput = new Device(EnumOperandTypes.RealInputPoint, (int)m_DeviceMaxNumber[EnumOperandTypes.RealInputPoint]);
            m_Output = new Device(EnumOperandTypes.OutputRelay, (int)m_DeviceMaxNumber[EnumOperandTypes.OutputRelay]);
            m_RealOutput = new Device(EnumOperandTypes.RealOutputPoint, (int)m_DeviceMaxNumber[EnumOperandTypes.OutputRelay]);
            m_InternalRelay = new Device(EnumOperandTypes.InternalRelay, (int)m_DeviceMaxNumber[EnumOperandTypes.InternalRelay]);
            // Receives simPLC from the parameter because the field is not yet assigned at this
            // point.
            m_SpecialInternalRelay = new SpecialRelay(EnumOperandTypes.SpecialInternalRelay, (int)m_DeviceMaxNumber[EnumOperandTypes.SpecialInternalRelay], simPLC);
            m_ShiftRegister = new Device(EnumOperandTypes.ShiftRegister, (int)m_DeviceMaxNumber[EnumOperandTypes.ShiftRegister]);
            m_Timer = new Device(EnumOperandTypes.Timer, (int)m_DeviceMaxNumber[EnumOperandTypes.Timer]);
            m_TimerCurrent = new Device(EnumOperandTypes.TimerCurrent, (int)m_DeviceMaxNumber[EnumOperandTypes.TimerCurrent]);
            m_TimerPreset = new Device(EnumOperandTypes.TimerPreset, (int)m_DeviceMaxNumber[EnumOperandTypes.TimerPreset]);
            m_Counter = new Device(EnumOperandTypes.Counter, (int)m_DeviceMaxNumber[EnumOperandTypes.Counter]);
            m_CounterCurrent = new Device(EnumOperandTypes.CounterCurrent, (int)m_DeviceMaxNumber[EnumOperandTypes.CounterCurrent]);
            m_CounterPreset = new Device(EnumOperandTypes.CounterPreset, (int)m_DeviceMaxNumber[EnumOperandTypes.CounterPreset]);
            m_LinkRegister = new Device(EnumOperandTypes.LinkRegister, (int)m_DeviceMaxNumber[EnumOperandTypes.LinkRegister]);
            m_DataRegister = new Device(EnumOperandTypes.DataRegister, (int)m_DeviceMaxNumber[EnumOperandTypes.DataRegister]);
            // The table is sized from the Timer and Counter counts, which the Tag pass keeps equal
            // to the preset counts used by the copy loops.
            m_TimerCounterDevice = new TimerCounterDevice((int)m_DeviceMaxNumber[EnumOperandTypes.Timer], (int)m_DeviceMaxNumber[EnumOperandTypes.Counter]);
            functionBlock = new Device(EnumOperandTypes.FunctionBlock, (int)m_DeviceMaxNumber[EnumOperandTypes.FunctionBlock]);
            anlaogInput = new Device(EnumOperandTypes.AnalogInput, (int)m_DeviceMaxNumber[EnumOperandTypes.AnalogInput]);
            temporaryDevice = new Device(EnumOperandTypes.TemporaryDevice, (int)m_DeviceMaxNumber[EnumOperandTypes.TemporaryDevice]);
            indexRegister = new Device(EnumOperandTypes.IndexRegister, (int)m_DeviceMaxNumber[EnumOperandTypes.IndexRegister]);
            temporaryInternalRelay = new Device(EnumOperandTypes.TemporaryInternalRelay, (int)m_DeviceMaxNumber[EnumOperandTypes.TemporaryInternalRelay]);
            temporaryOutputRelay = new Device(EnumOperandTypes.TemporaryOutputRelay, (int)m_DeviceMaxNumber[EnumOperandTypes.TemporaryOutputRelay]);

            // The force areas and pulse output use the fixed 640-point constants, not the
            // dictionary, so a Tag value above 640 enlarges the relays but not these areas.
            inputStatus = new Device(EnumOperandTypes.InputStatus, InputRelays);
            inputSetting = new Device(EnumOperandTypes.InputSetting, InputRelays);
            outputStatus = new Device(EnumOperandTypes.OutputStatus, OutputRelays);
            outputSetting = new Device(EnumOperandTypes.OutputSetting, OutputRelays);
            pulseOutput = new Device(EnumOperandTypes.PulseOutput, OutputRelays);

            this.simPLC = simPLC;
        }

        /// <summary>
        /// Default sizes; const fields can be used by the constructor above even though they are
        /// declared after it. The Tag configuration can raise these values but never lower them.
        /// </summary>
        private const int InputRelays = 640;
        private const int InputRelayReal = 640;
        private const int OutputRelays = 640;
        private const int OutputRelayReal = 640;
        private const int InternalRelay = 3000;
        private const int SpecialInternalRelay = 3000;
        private const int ShiftRegister = 300;
        private const int Timer = 1024;
        private const int TimerCurrent = 1024;
        private const int TimerPreset = 1024;
        private const int Counter = 512;
        private const int CounterCurrent = 512;
        private const int CounterPreset = 512;
        private const int LinkRegister = 1500;
        private const int DataRegister = 50000;
        private const int SpecialDataRegister = 50000;
        private const int BlockRelay = 1024;
        private const int AnalogInput = 32;
        private const int TemporaryDevice = 64;
        private const int TemporaryInternalRelay = 3000;
        private const int TemporaryOutputRelay = 640;
        private const int IndexRegister = 16;

        #endregion

        /// <summary>
        /// Returns the Device backing an operand type; the ref parameter lets it rebase the
        /// allocation number so callers index the returned device correctly. Any type not listed
        /// returns null, and the wrappers below dereference the result directly, so they accept
        /// only listed types.
        /// </summary>
        public Device GetDevice(EnumOperandTypes a_eOperandType, ref int a_iAllocationNumber)
        {
            switch (a_eOperandType)
            {
                // Three input type names share the single real input image.
                case EnumOperandTypes.RealInputPoint:
                case EnumOperandTypes.ExternalInput:
                case EnumOperandTypes.ExternalInputRelay:
                    return m_RealInput;
                case EnumOperandTypes.RealOutputPoint:
                    return m_RealOutput;
                case EnumOperandTypes.InputRelay:
                    return m_Input;
                case EnumOperandTypes.OutputRelay:
                    return m_Output;
                // The force areas, as the monitor's force operands (F, G, U, J) name them too.
                case EnumOperandTypes.InputStatus:
                case EnumOperandTypes.ForceInputStatus:
                    return inputStatus;
                case EnumOperandTypes.InputSetting:
                case EnumOperandTypes.ForceInputSetting:
                    return inputSetting;
                case EnumOperandTypes.OutputStatus:
                case EnumOperandTypes.ForceOutputStatus:
                    return outputStatus;
                case EnumOperandTypes.OutputSetting:
                case EnumOperandTypes.ForceOutputSetting:
                    return outputSetting;
                case EnumOperandTypes.PulseOutput:
                    return pulseOutput;
                case EnumOperandTypes.InternalRelay:
                case EnumOperandTypes.Special:
                case EnumOperandTypes.SpecialInternalRelay:
                case EnumOperandTypes.SpecialU:
                case EnumOperandTypes.SystemBit:
                case EnumOperandTypes.SystemRelay:
                    {
                        // Allocation numbers below 8000 address the ordinary internal relay; from
                        // 8000 up the number is rebased into the special relay, e.g. 8013 becomes
                        // 13. Callers must pass the number through this method before indexing.
                        if (a_iAllocationNumber < 8000)
                            return m_InternalRelay;
                        else
                        {
                            a_iAllocationNumber = a_iAllocationNumber - 8000;
                            return m_SpecialInternalRelay;
                        }
                    }
                case EnumOperandTypes.TimerCurrent:
                    return m_TimerCurrent;
                case EnumOperandTypes.TimerPreset:
                    return m_TimerPreset;
                case EnumOperandTypes.CounterCurrent:
                    return m_CounterCurrent;
                case EnumOperandTypes.CounterPreset:
                    return m_CounterPreset;
                // The data register device also backs the special and PC-to-PLC link data register
                // types, so those types share its numbering.
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.SpecialDataRegister:
                case EnumOperandTypes.LinkDataRegisterPcToPlc:
                    return m_DataRegister;
                case EnumOperandTypes.LinkRegister:
                case EnumOperandTypes.SpecialLinkRegister:
                    return m_LinkRegister;
                case EnumOperandTypes.Timer:
                    return m_Timer;
                case EnumOperandTypes.Counter:
                    return m_Counter;
                case EnumOperandTypes.SpecialDataRegisterWord:
                    // Word form of the special data register is shifted into the data register
                    // device, e.g. allocation 2 becomes index 8010.
                    a_iAllocationNumber = a_iAllocationNumber + 8008;
                    return m_DataRegister;
                case EnumOperandTypes.ShiftRegister:
                    return m_ShiftRegister;
                case EnumOperandTypes.BlockRelay:
                case EnumOperandTypes.FunctionBlock:
                    return functionBlock;

                case EnumOperandTypes.AnalogInput:
                    return anlaogInput;
                case EnumOperandTypes.TemporaryDevice:
                    return temporaryDevice;
                case EnumOperandTypes.TemporaryInternalRelay:
                    return temporaryInternalRelay;
                case EnumOperandTypes.TemporaryOutputRelay:
                    return temporaryOutputRelay;
                case EnumOperandTypes.IndexRegister:
                    return indexRegister;
            }
            return null;
        }

        /// <summary>
        /// Reports whether any force is configured by scanning the setting bits of the first 640
        /// inputs and then outputs; status bits are not consulted, and scanning stops at the first
        /// set bit.
        /// </summary>
        public bool IsIOForced()
        {
            bool forced = false;

            // check input offs
            for (int i = 0; i < InputRelays; i++)
            {
                if (forced)
                    break;
                if (ReadBit(EnumOperandTypes.InputSetting, i))
                {
                    forced = true;
                }
            }

            // check output offs
            for (int i = 0; i < OutputRelays; i++)
            {
                if (forced)
                    break;
                if (ReadBit(EnumOperandTypes.OutputSetting, i))
                {
                    forced = true;
                }
            }

            return forced;
        }

        /// <summary>
        /// Writes a 16-bit value after rebasing through GetDevice; preset writes are checked
        /// against the preset table first.
        /// </summary>
        public void WriteWord(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, uint a_uiData)
        {
            if (EnumOperandTypes.TimerPreset == a_eOperandType || EnumOperandTypes.CounterPreset == a_eOperandType)
            {
                // When the table marks this preset as a double-word value and IsFc5aBook is false,
                // an execution error is raised and nothing is written, not even relay 8124.
                if (m_TimerCounterDevice.GetPresetType(a_eOperandType, a_iAllocationNumber) ==
             Convert.ToInt16(EnumTimerCounterType.eDoubleWordValue) && !simPLC.IsFc5aBook() )
                {
                    simPLC.UserProgramExecutionEror((int)SOEErrorCode.ePresetValueExceedsAllOwableRange);
                    return;
                }
                // SD 8124 flag must be set
                WriteBit(EnumOperandTypes.InternalRelay, 8124, true);
            }
            // The allocation number is passed by ref, so the device is indexed with the rebased
            // value.
            GetDevice(a_eOperandType, ref a_iAllocationNumber).WriteWord(a_iAllocationNumber, a_uiData);
        }
        /// <summary>
        /// Single-bit write; the bool becomes 0 or 1 because Device.WriteBit takes a byte.
        /// </summary>
        public void WriteBit(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, bool a_bData)
        {
            Device device = GetDevice(a_eOperandType, ref a_iAllocationNumber);
            byte bData = (byte)((a_bData == false) ? 0 : 1);
            device.WriteBit(a_iAllocationNumber, bData);

        }

        public void WriteByte(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, byte a_byData)
        {
            GetDevice(a_eOperandType, ref a_iAllocationNumber).WriteByte(a_iAllocationNumber, a_byData);
        }

        /// <summary>
        /// Sets or clears one bit inside a word register by read-modify-write of the containing
        /// word; for operand types other than the four listed, nothing is written.
        /// </summary>
        public void WriteBit(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, bool a_bData, int a_iOffset)
        {
            Device device = GetDevice(a_eOperandType, ref a_iAllocationNumber);
            switch (a_eOperandType)
            {
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.SpecialDataRegister:
                case EnumOperandTypes.LinkRegister:
                case EnumOperandTypes.SpecialLinkRegister:
                    {
                        // The bit offset may exceed 15 and then reaches into following words, e.g.
                        // offset 20 on D100 gives index 1 and bit 4, so bit 4 of D101 is changed.
                        int index = a_iOffset / 16;
                        int offset = a_iOffset % 16;

                        // The word passes through GetWordValue with the operand prefix before the
                        // bit is changed and is stored back through WriteWord, so a preset-type
                        // word would also trigger its checks.
                        ushort usWord = ReadWord(a_eOperandType, a_iAllocationNumber + index);
                        ///Add the following code because of parameter change
                        usWord = GlobalFunctions.GetWordValue(usWord, GlobalFunctions.GetOperandTypePrefix(a_eOperandType));
                        if (a_bData)
                            usWord = (ushort)(usWord | (1 << offset));
                        else
                            usWord = (ushort)(usWord & (~(1 << offset)));

                        WriteWord(a_eOperandType, a_iAllocationNumber + index, usWord);
                        break;
                    }
            }
        }

        /// <summary>
        /// 32-bit write; unlike WriteWord, a double-word preset raises the error here without
        /// consulting IsFc5aBook.
        /// </summary>
        public void WriteDouble(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, uint a_uiData)
        {
            if (a_eOperandType == EnumOperandTypes.TimerPreset || a_eOperandType == EnumOperandTypes.CounterPreset)
            {
                if (m_TimerCounterDevice.GetPresetType(a_eOperandType, a_iAllocationNumber) ==
                    Convert.ToInt16(EnumTimerCounterType.eDoubleWordValue))
                {
                    simPLC.UserProgramExecutionEror((int)SOEErrorCode.ePresetValueExceedsAllOwableRange);
                    return;
                }
                // SD 8124 flag must be set
                WriteBit(EnumOperandTypes.InternalRelay, 8124, true);
            }

            if (a_eOperandType == EnumOperandTypes.TimerPreset || a_eOperandType == EnumOperandTypes.CounterPreset)
            {
                WriteBit(EnumOperandTypes.InternalRelay, 8124, true);
            }
            GetDevice(a_eOperandType, ref a_iAllocationNumber).WriteDouble(a_iAllocationNumber, a_uiData);
        }


        /// <summary>
        /// Writes a run of bytes; word operands are addressed in bytes, so allocation n starts at
        /// byte n*2 (D10 starts at byte 20), while bit operands pass the allocation number
        /// unchanged.
        /// </summary>
        public void WriteNByte(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, int a_iDataSize, List<byte> a_lstData)
        {
            // Preset writes through this path skip the double-word check and only set relay 8124.
            if ((a_eOperandType == EnumOperandTypes.TimerPreset) ||
                (a_eOperandType == EnumOperandTypes.CounterPreset))
            {
                WriteBit(EnumOperandTypes.InternalRelay, 8124, true);
            }
            Device device = GetDevice(a_eOperandType, ref a_iAllocationNumber);
            if (!GlobalFunctions.IsBitTypeOperand(a_eOperandType))
            {
                device.WriteNByte(a_iAllocationNumber * 2, a_iDataSize, a_lstData);
            }
            else
            {
                device.WriteNByte(a_iAllocationNumber, a_iDataSize, a_lstData);
            }
        }

        /// <summary>
        /// Same as the overload above, but the length is taken from the list's count.
        /// </summary>
        public void WriteNByte(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, List<byte> a_lstData)
        {
            if (a_eOperandType == EnumOperandTypes.TimerPreset || a_eOperandType == EnumOperandTypes.CounterPreset)
            {
                WriteBit(EnumOperandTypes.InternalRelay, 8124, true);
            }
            Device device = GetDevice(a_eOperandType, ref a_iAllocationNumber);
            if (!GlobalFunctions.IsBitTypeOperand(a_eOperandType))
            {
                device.WriteNByte(a_iAllocationNumber * 2, a_lstData.Count, a_lstData);
            }
            else
            {
                device.WriteNByte(a_iAllocationNumber, a_lstData.Count, a_lstData);
            }
        }

        /// <summary>
        /// Forwards to the timer/counter table, storing a 16-bit preset with its value type and
        /// coil type.
        /// </summary>
        public void WriteTimCntTableData(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, ushort a_uData, EnumTimerCounterType a_EnumTimerCounterType, int coilType)
        {
            m_TimerCounterDevice.WriteTimCntTableData(a_eOperandType, a_iAllocationNumber, a_uData, a_EnumTimerCounterType, coilType);

        }
        /// <summary>
        /// Added to reset tim/cnt tbl when online edit has been done
        /// </summary>
        public void ClearTimCntTableData()
        {
            m_TimerCounterDevice.ClearTimCntTableData();

        }

        /// <summary>
        /// Reads back the preset value, type and coil type for one timer or counter through the ref
        /// arguments.
        /// </summary>
        public void ReadTimCntTableData(EnumOperandTypes operandType, int allocationNumber, ref ushort presetVal, ref EnumTimerCounterType presetType, ref int coilType)
        {
            m_TimerCounterDevice.ReadTimCntTableData(operandType, allocationNumber, ref presetVal, ref presetType, ref coilType);
        }

        /// <summary>
        /// Forwards a 32-bit preset with its type and coil type to the table.
        /// </summary>
        public void WriteTimCntTable32BitData(EnumOperandTypes operandType, int allocationNumber, uint data, EnumTimerCounterType timerCounterType, int coilType)
        {
            m_TimerCounterDevice.WriteTimCntTable32BitData(operandType, allocationNumber, data, timerCounterType, coilType);

        }

        /// <summary>
        /// Single-bit read after GetDevice rebasing, so InternalRelay 8005 reads special relay bit
        /// 5.
        /// </summary>
        public bool ReadBit(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            return GetDevice(a_eOperandType, ref a_iAllocationNumber).ReadBit(a_iAllocationNumber);
        }

        /// <summary>
        /// Bit read that, for the four word register types, extracts a bit from a word; offset 17
        /// on D100 reads bit 1 of D101. Other types ignore the offset and read the allocated bit.
        /// </summary>
        public bool ReadBit(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, int a_iOffset)
        {
            bool bValue = false;
            Device device = GetDevice(a_eOperandType, ref a_iAllocationNumber);
            if ((a_eOperandType == EnumOperandTypes.SpecialDataRegister) ||
                (a_eOperandType == EnumOperandTypes.DataRegister) ||
                (a_eOperandType == EnumOperandTypes.LinkRegister) ||
                (a_eOperandType == EnumOperandTypes.SpecialLinkRegister))
            {
                int iIndex = a_iOffset / 16;
                int iOffset = a_iOffset % 16;

                ushort usWord = ReadWord(a_eOperandType, a_iAllocationNumber + iIndex);
   
                // The word passes through the same GetWordValue step as the bit write, so both
                // methods see a bit at the same position.
                usWord = GlobalFunctions.GetWordValue(usWord, GlobalFunctions.GetOperandTypePrefix(a_eOperandType));
           
                bValue = (((usWord >> iOffset) & 1) >= 1) ? true : false;
            }
            else
            {
                bValue = device.ReadBit(a_iAllocationNumber);
            }
            return bValue;
        }


        /// <summary>
        /// 16-bit read from the device chosen and rebased by GetDevice.
        /// </summary>
        public UInt16 ReadWord(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            return GetDevice(a_eOperandType, ref a_iAllocationNumber).ReadWord(a_iAllocationNumber);
        }

        /// <summary>
        /// 32-bit read from the device chosen and rebased by GetDevice.
        /// </summary>
        public uint ReadDouble(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            return GetDevice(a_eOperandType, ref a_iAllocationNumber).ReadDouble(a_iAllocationNumber);
        }

        /// <summary>
        /// Converts the allocation number to the device's byte address before reading; the return
        /// value is the device's success result.
        /// </summary>
        public bool ReadNByte(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, int a_iDataSize, List<byte> a_lstData)
        {
            Device device = GetDevice(a_eOperandType, ref a_iAllocationNumber);
            // Index register entries are four bytes apart, so entry 3 starts at byte 12.
            if (EnumOperandTypes.IndexRegister == a_eOperandType)
                return device.ReadNByte(a_iAllocationNumber * 4, a_iDataSize, a_lstData);
            // SpecialDataRegisterWord has already been shifted by 8008 in GetDevice, so allocation
            // 2 reads from byte 16020.
            if ((EnumOperandTypes.SpecialDataRegisterWord == a_eOperandType) || (!GlobalFunctions.IsBitTypeOperand(a_eOperandType)))
                return device.ReadNByte(a_iAllocationNumber * 2, a_iDataSize, a_lstData);
            else
                return device.ReadNByte(device.GetBitAddressFromOperandAddress(a_iAllocationNumber), a_iDataSize, a_lstData);
        }

        /// <summary>
        /// Reads a_iDataSize words as twice that many bytes, then appends one entry per word to
        /// a_lstData. On a failed read a_lstData is left untouched.
        /// </summary>
        public bool ReadNWord(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, int a_iDataSize, List<byte> a_lstData)
        {
            List<byte> lstData = new List<byte>();
            bool bRtn = ReadNByte(a_eOperandType, a_iAllocationNumber, a_iDataSize * 2, lstData);
            if (bRtn)
            {
                for (int i = 0; i < a_iDataSize; i++)
                {
                    // Each word is built from the odd-indexed byte passed first and the
                    // even-indexed byte passed second.
                    a_lstData.Add((byte)GlobalFunctions.MakeWord((lstData[(i * 2) + 1]), lstData[(i * 2)]));
                }
            }

            return bRtn;
        }


        /// <summary>
        /// Discards preset edits by copying every stored preset from the timer/counter table back
        /// into the live preset devices, then clears relay 8124 that preset writes set.
        /// </summary>
        public void ClearTimCntChanges()
        {
            //clears the operand memory. Copies the preset and current value to the old_presetValue array and old_currentValue respectively
            for (int i = 0; i < m_DeviceMaxNumber[EnumOperandTypes.TimerPreset]; i++)
            {
                //clears Timer Device
                ushort presetVal = GlobalFunctions.GetWordValue(m_TimerCounterDevice.ReadWord(EnumOperandTypes.TimerPreset, i), "T");
                // For TimerPreset, GetDevice leaves the loop counter unchanged, so passing i by
                // ref does not disturb the loop.
                GetDevice(EnumOperandTypes.TimerPreset, ref i).WriteWord(i, presetVal);//Timer CurrentValue
            }
            for (int i = 0; i < m_DeviceMaxNumber[EnumOperandTypes.CounterPreset]; i++)
            {
                //clears Counter Device
                ushort presetVal = GlobalFunctions.GetWordValue(m_TimerCounterDevice.ReadWord(EnumOperandTypes.CounterPreset, i), "C");
                GetDevice(EnumOperandTypes.CounterPreset, ref i).WriteWord(i, presetVal);//Counter CurrentValue
            }
            //Fix: SD8124=1 becomes SD8124=0 after Motion Scan in Simulation. Then after every  run
            WriteBit(EnumOperandTypes.InternalRelay, 8124, false);
        }

        /// <summary>
        /// Empties only the temporary device area; the temporary relays are untouched.
        /// </summary>
        public void ClearTemporaryDevice()
        {
            temporaryDevice.ClearData();
        }


        /// <summary>
        /// Commits preset edits: each live preset is normalised through GetWordValue, written back
        /// to the live device and copied into the timer/counter table, which ClearTimCntChanges
        /// later restores from.
        /// </summary>
        public void ConfirmTimCntChanges()
        {
            for (int i = 0; i < m_DeviceMaxNumber[EnumOperandTypes.TimerPreset]; i++)
            {
                ushort presetVal = GlobalFunctions.GetWordValue(GetDevice(EnumOperandTypes.TimerPreset, ref i).ReadWord(i), "T");

                GetDevice(EnumOperandTypes.TimerPreset, ref i).WriteWord(i, presetVal); //Timer CurrentValue

                m_TimerCounterDevice.WriteWord(EnumOperandTypes.TimerPreset, i, presetVal);//Device CurrentValue

            }
            for (int i = 0; i < m_DeviceMaxNumber[EnumOperandTypes.CounterPreset]; i++)
            {
                ushort presetVal = GlobalFunctions.GetWordValue(GetDevice(EnumOperandTypes.CounterPreset, ref i).ReadWord(i), "C");

                GetDevice(EnumOperandTypes.CounterPreset, ref i).WriteWord(i, presetVal);//Counter CurrentValue

                m_TimerCounterDevice.WriteWord(EnumOperandTypes.CounterPreset, i, presetVal);//Device CurrentValue

            }
            //Fix: SD8124=1 becomes SD8124=0 after Motion Scan in Simulation. Then after every  run
            WriteBit(EnumOperandTypes.InternalRelay, 8124, false);
        }

        /// <summary>
        /// Clears an entire area; the dummy allocation number 0 means internal relay types always
        /// resolve to the ordinary internal relay, never the special one.
        /// </summary>
        public void ClearOperandData(EnumOperandTypes a_eOperandType)
        {
            Int32 a = 0;
            GetDevice(a_eOperandType, ref a).ClearData();
        }

        /// <summary>
        /// Clears an inclusive range; both ends go through GetDevice so they are rebased alike,
        /// e.g. InternalRelay 8010 to 8020 clears special relay 10 to 20.
        /// </summary>
        public void ClearOperandData(EnumOperandTypes a_eOperandType, int a_iAllocationNumberFrom, int a_iAllocationNumberTo)
        {
            Device device1 = GetDevice(a_eOperandType, ref a_iAllocationNumberFrom);
            Device device2 = GetDevice(a_eOperandType, ref a_iAllocationNumberTo);
            device1.ClearData(a_iAllocationNumberFrom, a_iAllocationNumberTo);
        }

        /// <summary>
        /// Copies every real input bit into the input relays; when forcing is not suspended and a
        /// setting bit is on, the status bit replaces the value in both the input relay and the
        /// real input image.
        /// </summary>
        public void InputRefresh()
        {
            int a = 0;
            Device realInput = GetDevice(EnumOperandTypes.RealInputPoint, ref a);
            Device input = GetDevice(EnumOperandTypes.InputRelay, ref a);
            Device inputSetting = GetDevice(EnumOperandTypes.InputSetting, ref a);
            Device inputStatus = GetDevice(EnumOperandTypes.InputStatus, ref a);

            for (int i = 0; i < InputRelays; i++)
            {
                bool b = realInput.ReadBit(i);

                // The unforced value is written first so that, with forcing suspended or the point
                // unforced, the relay still tracks the real input.
                input.WriteBit(i, Convert.ToByte(b));
                if(false == simPLC.ForceSuspended)
                {
                    if (inputSetting.ReadBit(i))
                    {
                        b = inputStatus.ReadBit(i);
                        byte bData = Convert.ToByte(b);
                        input.WriteBit(i, bData);
                        realInput.WriteBit(i, bData);
                    }
                }
            }
        }

        /// <summary>
        /// Copies every output relay to the real output image; a forced point writes its status bit
        /// to the real output only, so the output relay keeps the value the program produced.
        /// </summary>
        public void OutputRefresh()
        {
            int a = 0;
            Device realOutput = GetDevice(EnumOperandTypes.RealOutputPoint, ref a);
            Device output = GetDevice(EnumOperandTypes.OutputRelay, ref a);
            Device outputSetting = GetDevice(EnumOperandTypes.OutputSetting, ref a);
            Device outputStatus = GetDevice(EnumOperandTypes.OutputStatus, ref a);

            for (int i = 0; i < OutputRelays; i++)
            {
                bool b = output.ReadBit(i);
                realOutput.WriteBit(i, Convert.ToByte(b));
                if(false == simPLC.ForceSuspended)
                {
                    if (outputSetting.ReadBit(i))
                    {
                        b = outputStatus.ReadBit(i);
                        realOutput.WriteBit(i, Convert.ToByte(b));
                    }
                }
            }
        }

        /// <summary>
        /// Resets the working areas; presets, the special relay, real I/O, force areas and data
        /// registers 8000 to 9999 are left as they are.
        /// </summary>
        public void ClearAllOperandData()
        {
            Int32 a = 0;
            GetDevice(EnumOperandTypes.InputRelay, ref a).ClearData();
            GetDevice(EnumOperandTypes.OutputRelay, ref a).ClearData();
            GetDevice(EnumOperandTypes.InternalRelay, ref a).ClearData();
            GetDevice(EnumOperandTypes.ShiftRegister, ref a).ClearData();
            GetDevice(EnumOperandTypes.Timer, ref a).ClearData();
            GetDevice(EnumOperandTypes.TimerCurrent, ref a).ClearData();
            GetDevice(EnumOperandTypes.Counter, ref a).ClearData();
            GetDevice(EnumOperandTypes.CounterCurrent, ref a).ClearData();
            ClearOperandData(EnumOperandTypes.DataRegister, 0, 7999);
            // The upper range assumes the data register area holds at least 50000 entries, which
            // the default guarantees.
            ClearOperandData(EnumOperandTypes.DataRegister, 10000, 49999);
            GetDevice(EnumOperandTypes.LinkRegister, ref a).ClearData();
            GetDevice(EnumOperandTypes.IndexRegister, ref a).ClearData();
        }


        /// <summary>
        /// Sets the device with min/max as default before reading from Tag so that devices 
        /// that do not have tag (DL,FB, CM,WM, ...etc) can have default values
        /// </summary>
        /// <param name="aDeviceMaxNumber"></param>
        private void InitilizeDeviceMaxNumberWithDefault(Dictionary<EnumOperandTypes, uint> aDeviceMaxNumber)
        {
            aDeviceMaxNumber[EnumOperandTypes.InputRelay] = InputRelays;
            aDeviceMaxNumber[EnumOperandTypes.RealInputPoint] = InputRelayReal;
            aDeviceMaxNumber[EnumOperandTypes.OutputRelay] = OutputRelays;
            aDeviceMaxNumber[EnumOperandTypes.RealOutputPoint] = OutputRelayReal;
            aDeviceMaxNumber[EnumOperandTypes.InternalRelay] = InternalRelay;
            aDeviceMaxNumber[EnumOperandTypes.SpecialInternalRelay] = SpecialInternalRelay;
            aDeviceMaxNumber[EnumOperandTypes.ShiftRegister] = ShiftRegister;
            aDeviceMaxNumber[EnumOperandTypes.Timer] = Timer;
            aDeviceMaxNumber[EnumOperandTypes.TimerCurrent] = TimerCurrent;
            aDeviceMaxNumber[EnumOperandTypes.TimerPreset] = TimerPreset;
            aDeviceMaxNumber[EnumOperandTypes.Counter] = Counter;
            aDeviceMaxNumber[EnumOperandTypes.CounterCurrent] = CounterCurrent;
            aDeviceMaxNumber[EnumOperandTypes.CounterPreset] = CounterPreset;
            aDeviceMaxNumber[EnumOperandTypes.LinkRegister] = LinkRegister;
            aDeviceMaxNumber[EnumOperandTypes.DataRegister] = DataRegister;
            aDeviceMaxNumber[EnumOperandTypes.SpecialDataRegisterBit] = SpecialDataRegister;
            aDeviceMaxNumber[EnumOperandTypes.FunctionBlock] = BlockRelay;
            aDeviceMaxNumber[EnumOperandTypes.AnalogInput] = AnalogInput;
            aDeviceMaxNumber[EnumOperandTypes.TemporaryDevice] = TemporaryDevice;
            aDeviceMaxNumber[EnumOperandTypes.TemporaryInternalRelay] = TemporaryInternalRelay;
            aDeviceMaxNumber[EnumOperandTypes.TemporaryOutputRelay] = TemporaryOutputRelay;
            aDeviceMaxNumber[EnumOperandTypes.IndexRegister] = IndexRegister;
        }

        /// <summary>
        /// populates dictionary using Tag's min/max value. Only overrides default value from InitilizeDeviceMaxNumberWithDefault()
        /// </summary>
        /// <param name="aDeviceMaxNumber"></param>
        private void ReadDeviceMaxNumberFromTagXml(Dictionary<EnumOperandTypes, uint> aDeviceMaxNumber)
        {
            // Each Tag entry's Max1 is the highest allocation number, so the size is Max1 + 1,
            // e.g. Max1 1023 gives 1024. A size only replaces the default when it is larger, and
            // names not listed here are ignored.
            foreach (var tag in ConfigurationManager.Instance.GetDevicePropertiesForPLC().Values)
            {
                // Max1's default value is 0 in Tag.xml so range always starts at 1 but it should start at 0 so increment 1 after reading from Tags
                uint deviceSize = tag.Max1 + 1;
                switch (tag.Name)
                {
                    // The input size is applied to both input relays and the real input image so
                    // the two stay equal.
                    case "Input":
                        if (aDeviceMaxNumber[EnumOperandTypes.InputRelay] < deviceSize)
                        {
                            aDeviceMaxNumber[EnumOperandTypes.InputRelay] = deviceSize;
                            aDeviceMaxNumber[EnumOperandTypes.RealInputPoint] = deviceSize;
                        }
                        break;
                    case "Output":
                        if (aDeviceMaxNumber[EnumOperandTypes.OutputRelay] < deviceSize)
                        {
                            aDeviceMaxNumber[EnumOperandTypes.OutputRelay] = deviceSize;
                            aDeviceMaxNumber[EnumOperandTypes.RealOutputPoint] = deviceSize;
                        }
                        break;
                    case "InternalRelay":
                        if (aDeviceMaxNumber[EnumOperandTypes.InternalRelay] < deviceSize)
                            aDeviceMaxNumber[EnumOperandTypes.InternalRelay] = deviceSize;
                        break;
                    case "SpecialInternalRelay":
                        if (aDeviceMaxNumber[EnumOperandTypes.SpecialInternalRelay] < deviceSize)
                            aDeviceMaxNumber[EnumOperandTypes.SpecialInternalRelay] = deviceSize;
                        break;
                    case "ShiftRegister":
                        if (aDeviceMaxNumber[EnumOperandTypes.ShiftRegister] < deviceSize)
                            aDeviceMaxNumber[EnumOperandTypes.ShiftRegister] = deviceSize;
                        break;
                    // The timer size is applied to the timer, current and preset entries together,
                    // so the preset copy loops match the table size.
                    case "Timer":
                        if (aDeviceMaxNumber[EnumOperandTypes.Timer] < deviceSize)
                        {
                            aDeviceMaxNumber[EnumOperandTypes.Timer] = deviceSize;
                            aDeviceMaxNumber[EnumOperandTypes.TimerCurrent] = deviceSize;
                            aDeviceMaxNumber[EnumOperandTypes.TimerPreset] = deviceSize;
                        }
                        break;
                    // The counter size is likewise applied to the counter, current and preset
                    // entries together.
                    case "Counter":
                        if (aDeviceMaxNumber[EnumOperandTypes.Counter] < deviceSize)
                        {
                            aDeviceMaxNumber[EnumOperandTypes.Counter] = deviceSize;
                            aDeviceMaxNumber[EnumOperandTypes.CounterCurrent] = deviceSize;
                            aDeviceMaxNumber[EnumOperandTypes.CounterPreset] = deviceSize;
                        }
                        break;
                    case "DataRegister":
                        if (aDeviceMaxNumber[EnumOperandTypes.DataRegister] < deviceSize)
                            aDeviceMaxNumber[EnumOperandTypes.DataRegister] = deviceSize;
                        break;
                    // Stored under SpecialDataRegisterBit, which the constructor does not read, so
                    // this value changes no device size.
                    case "SpecialDataRegister":
                        if (aDeviceMaxNumber[EnumOperandTypes.SpecialDataRegisterBit] < deviceSize)
                            aDeviceMaxNumber[EnumOperandTypes.SpecialDataRegisterBit] = deviceSize;
                        break;
                    case "LinkRegister":
                        if (aDeviceMaxNumber[EnumOperandTypes.LinkRegister] < deviceSize)
                            aDeviceMaxNumber[EnumOperandTypes.LinkRegister] = deviceSize;
                        break;
                    case "AnalogInput":
                        if (aDeviceMaxNumber[EnumOperandTypes.AnalogInput] < deviceSize)
                            aDeviceMaxNumber[EnumOperandTypes.AnalogInput] = deviceSize;
                        break;
                    case "IndexRegister":
                        // was using = prior to any NV5 change and it was overriden by default value whcih was incorrect hence modifying based on requirmnet
                        if (aDeviceMaxNumber[EnumOperandTypes.IndexRegister] < deviceSize)
                            aDeviceMaxNumber[EnumOperandTypes.IndexRegister] = deviceSize;
                        break;
                }
            }

        }

    }
}
