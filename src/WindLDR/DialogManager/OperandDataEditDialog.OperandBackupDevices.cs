/*
 * Keeps an in-memory byte image of each PLC operand area and reads or writes bits, bytes, words
 * and double words in it. OperandBackupDeviceMemory maps an operand type to one
 * OperandBackupDevice through GetDevice, which may shift the address, and then hands the call to
 * that device. Each device turns an allocation number into a byte index and bit position, using a
 * divisor set by its device type and a byte order set by its endian type. Word and double accesses
 * are built from byte accesses. Timer and counter preset writes also consult a TimerCounterDevice
 * and set internal relay 8124. The memory constructor reads the PLC device properties from
 * ConfigurationManager, so that configuration must be loaded first.
 */
namespace WindLDR.DialogManager
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.SuperGrid;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WindLDR.CommonClasses;
    using WindLDR.ConfigurationManagement;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.MonitorSimulationManager;
    using WindLDR.MonitorSimulationManager.Simulation;
    using WindLDR.PLCCommunication;
    using WindLDR.TagManager;


    public partial class OperandDataEditDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// One operand area stored as a flat byte list. Bit-type areas are addressed by allocation
        /// numbers that GetByteAddressFactor splits into a byte index and a bit. Register areas
        /// (eLINKREG) are addressed by byte, and word n occupies bytes 2n and 2n+1.
        /// </summary>
        private class OperandBackupDevice
        {
            /// <summary>
            /// Length of lstData in bytes. ReadBit and WriteBit treat any byte index at or past
            /// this count as out of range; for register types it is the requested count times 16.
            /// </summary>
            int numberOfPoints;
            EnumOperandTypes operandType;

            /// <summary>
            /// Backing bytes; every read and write goes through GetData and PutData.
            /// </summary>
            List<byte> lstData;
            /// <summary>
            /// Selects the address divisor and bits-per-device used by all address arithmetic
            /// below.
            /// </summary>
            EnumDeviceType deviceType;
            /// <summary>
            /// Byte and word order used by the word and double accessors; BIG, LITTLE and LOWWORD
            /// are the values handled here.
            /// </summary>
            EnumEndianType endianType;

            /// <summary>
            /// Leaves the list empty and numberOfPoints at zero, so ReadBit and WriteBit do nothing
            /// and any GetData call throws.
            /// </summary>
            public OperandBackupDevice()
            {
                lstData = new List<byte>();
            }

            /// <summary>
            /// Picks addressing and byte order from the operand type and fills the list with zeros.
            /// For example, Timer with 300 gives eBIT8, big endian and 300 bytes, while
            /// DataRegister with 300 gives eLINKREG, big endian and 4800 bytes.
            /// </summary>
            public OperandBackupDevice(EnumOperandTypes opeType, int noOfPoints)
            {
                switch (opeType)
                {
                    case EnumOperandTypes.InputRelay:
                    case EnumOperandTypes.OutputRelay:
                    case EnumOperandTypes.InternalRelay:
                    case EnumOperandTypes.INPUT_REAL_TIME:
                    case EnumOperandTypes.OUTPUT_REAL_TIME:
                        deviceType = EnumDeviceType.eBIT16;
                        endianType = EnumEndianType.ENDIAN_LITTLE;
                        break;
                    case EnumOperandTypes.SHIFT_REGISTRATION:
                        deviceType = EnumDeviceType.eBIT8;
                        endianType = EnumEndianType.ENDIAN_LITTLE;
                        break;
                    case EnumOperandTypes.Timer:
                    case EnumOperandTypes.Counter:
                        deviceType = EnumDeviceType.eBIT8;
                        endianType = EnumEndianType.ENDIAN_BIG;
                        break;
                    case EnumOperandTypes.LinkRelay:
                        deviceType = EnumDeviceType.eLINKREG;
                        endianType = EnumEndianType.ENDIAN_LOWWORD;
                        // The count is scaled to bytes, so 1500 link relay points become 24000
                        // bytes.
                        noOfPoints = noOfPoints * 16;
                        break;
                    case EnumOperandTypes.DATA_REGISTER_1:
                    case EnumOperandTypes.DATA_REGISTER_2:
                    case EnumOperandTypes.TimerCurrent:
                    case EnumOperandTypes.TimerPreset:
                    case EnumOperandTypes.CounterCurrent:
                    case EnumOperandTypes.CounterPreset:
                    case EnumOperandTypes.DataRegister:
                    case EnumOperandTypes.SpecialDataRegister:
                    case EnumOperandTypes.DATA_REGISTER_4:
                    case EnumOperandTypes.COUPLER_DATA_EDDR:
                    case EnumOperandTypes.DATA_REGISTER_5:
                        deviceType = EnumDeviceType.eLINKREG;
                        endianType = EnumEndianType.ENDIAN_BIG;
                        noOfPoints = noOfPoints * 16;
                        break;
                    // Unlisted types keep the default enum values for device and endian type, and
                    // the count is used unscaled.
                    default:
                        break;
                }
                operandType = opeType;
                numberOfPoints = noOfPoints;
                // The list is filled with zeros because PutData uses the indexer, which cannot
                // grow the list; writes are only possible within this preallocated length.
                lstData = new List<byte>(numberOfPoints);
                for (int i = 0; i < numberOfPoints; i++)
                {
                    lstData.Add(0x00);
                }
            }
            /// <summary>
            /// Read by the word and double accessors on every call, so a change here affects how
            /// existing bytes are interpreted, not how they are stored.
            /// </summary>
            public EnumEndianType EndianType
            {
                get
                {
                    return endianType;
                }
                set
                {
                    endianType = value;
                }
            }

            /// <summary>
            /// //Byte address factor
            /// </summary>
            public int GetByteAddressFactor()
            {
                if (deviceType == EnumDeviceType.eBIT16)
                    return 10;
                if (EnumDeviceType.eLINKREG == deviceType)
                    return 1;
                return 8;
            }

            /// <summary>
            /// //To get the value
            /// </summary>
            public int GetNumberOfBitsInDevice()
            {
                if (EnumDeviceType.eLINKREG == deviceType)
                    return 16;
                return 1;
            }
            /// <summary>
            /// Changes only the addressing mode. The byte list keeps its size and contents, so
            /// later accesses read the same bytes with a different divisor.
            /// </summary>
            public void SetDeviceType(EnumDeviceType devType)
            {
                deviceType = devType;
            }

            /// <summary>
            /// For LinkRelay, the decimal-coded address is regrouped by tens into groups of eight.
            /// For example, 123 becomes 12*8+3 = 99, then 99*16 = 1584. For any other operand type,
            /// the number is multiplied by GetNumberOfBitsInDevice.
            /// </summary>
            public int GetBitAddressFromOperandAddress(int allocationNumber)
            {
                int nAllocationnumber;
                if (operandType == EnumOperandTypes.LinkRelay)     // (/10 -> *8)
                    nAllocationnumber = ((allocationNumber / 10) * 8) + (allocationNumber % 10);
                else
                    nAllocationnumber = allocationNumber;
                return nAllocationnumber * GetNumberOfBitsInDevice();
            }

            /// <summary>
            /// The List indexer throws ArgumentOutOfRangeException for an index outside the
            /// preallocated length.
            /// </summary>
            public virtual byte GetData(int byteAddress)
            {
                return lstData[byteAddress];
            }
            public void PutData(int byteAddress, byte byData)
            {
                lstData[byteAddress] = byData;
            }

            /// <summary>
            /// Zeroes every stored byte without changing the list length.
            /// </summary>
            public void ClearData()
            {
                for (int i = 0; i < lstData.Count; i++)
                {
                    PutData(i, 0x00);
                }
            }

            /// <summary>
            /// Clears an inclusive range of allocation numbers: bit-type operands one bit at a
            /// time, and word-type operands one word at a time. Other types are left untouched. For
            /// example, 0 to 2 on a data register clears bytes 0 to 5.
            /// </summary>
            public void ClearData(int allocationNumberFrom, int allocationNumberTo)
            {
                switch (operandType)
                {
                    case EnumOperandTypes.InputRelay:
                    case EnumOperandTypes.OutputRelay:
                    case EnumOperandTypes.InternalRelay:
                    case EnumOperandTypes.SpecialInternalRelay:
                    case EnumOperandTypes.SHIFT_REGISTRATION:
                    case EnumOperandTypes.Timer:
                    case EnumOperandTypes.Counter:
                        for (int index = allocationNumberFrom; index <= allocationNumberTo; index++)
                            WriteBit(index, 0x00);
                        break;

                    case EnumOperandTypes.DATA_REGISTER_1:
                    case EnumOperandTypes.LinkRelay:
                    case EnumOperandTypes.COUPLER_DATA_EDLR:
                    case EnumOperandTypes.TimerCurrent:
                    case EnumOperandTypes.TimerPreset:
                    case EnumOperandTypes.CounterCurrent:
                    case EnumOperandTypes.CounterPreset:
                    case EnumOperandTypes.DATA_REGISTER_2:
                    case EnumOperandTypes.DATA_REGISTER_3:
                    case EnumOperandTypes.DATA_REGISTER_4:
                    case EnumOperandTypes.DATA_REGISTER_5:
                    case EnumOperandTypes.COUPLER_DATA_EDDR:
                    case EnumOperandTypes.DataRegister:
                        for (int index = allocationNumberFrom; index <= allocationNumberTo; index++)
                            WriteWord(index, 0x00);
                        break;

                    default:
                        break;
                }
            }

            /// <summary>
            /// Pure helper that leaves storage unchanged. For example, 0x05 with bit 1 set gives
            /// 0x07, and 0x05 with bit 0 cleared gives 0x04.
            /// </summary>
            public virtual byte ChangeBitData(byte byData, int bitAddress, bool newValue)
            {
                if (newValue)
                {
                    byData = (byte)(byData | (1 << bitAddress));
                }
                else
                {
                    byData = (byte)(byData & ~(1 << bitAddress));
                }
                return byData;
            }
            /// <summary>
            /// For the inputRelay device (divisor 10), allocation 15 reads byte 1, bit 5. An index
            /// past numberOfPoints returns false instead of throwing.
            /// </summary>
            public bool ReadBit(int allocationNumber)
            {
                int dataIndex = allocationNumber / GetByteAddressFactor();
                int bitAddress = allocationNumber % GetByteAddressFactor();

                if (dataIndex < numberOfPoints)
                {
                    byte byData = GetData(dataIndex);
                    // The masked value is nonzero only when the addressed bit is set.
                    return ((byData & (1 << bitAddress)) < 1) ? false : true;
                }
                return false;

            }
            /// <summary>
            /// Despite its name, this overload writes: it sets or clears the addressed bit in
            /// storage, using the same silent bounds check as the reading overload.
            /// </summary>
            public void ReadBit(int allocationNumber, bool bitValue)
            {
                int dataIndex = allocationNumber / GetByteAddressFactor();
                int bitAddress = allocationNumber % GetByteAddressFactor();

                if (dataIndex < numberOfPoints)
                {
                    byte byData = GetData(dataIndex);
                    if (bitValue)
                        PutData(dataIndex, (byte)(byData | (1 << bitAddress)));
                    else
                        PutData(dataIndex, (byte)(byData & ~(1 << bitAddress)));
                }
            }
            /// <summary>
            /// Bit-type devices assemble the word from two eight-bit reads that may straddle stored
            /// bytes. Register devices read the two bytes of word n at byte 2n.
            /// </summary>
            public ushort ReadWord(int allocationNumber)
            {
                ushort usResult = 0;
                if (deviceType == EnumDeviceType.eBIT16 || (EnumDeviceType.eBIT8 == deviceType))
                {
                    // For eBIT16 and eBIT8 devices this returns the number unchanged, because they
                    // have one bit per device and LinkRelay is created as eLINKREG. It only
                    // differs after SetDeviceType.
                    allocationNumber = GetBitAddressFromOperandAddress(allocationNumber);

                    byte byLowOrder, byHighOrder;
                    if (EndianType == EnumEndianType.ENDIAN_LITTLE)//ENDIAN_LITTLE 
                    {
                        byLowOrder = ReadByte(allocationNumber);
                        // Adding the divisor moves to the next stored byte at the same bit offset,
                        // so the word is read from two consecutive byte positions.
                        byHighOrder = ReadByte(allocationNumber + GetByteAddressFactor());
                    }
                    else
                    {
                        byHighOrder = ReadByte(allocationNumber);
                        byLowOrder = ReadByte(allocationNumber + GetByteAddressFactor());
                    }
                    // Places the high byte in bits 8 to 15 and the low byte in bits 0 to 7.
                    usResult = (ushort)((byHighOrder << 8) & 0xff00 | byLowOrder);
                }
                else
                {
                    // This local list shadows the field; it only collects the two bytes read here.
                    byte[] aBytes = new byte[2];
                    List<byte> lstData = new List<byte>();

                    // Shifting left by one turns word n into byte address 2n. For example, word 5
                    // reads bytes 10 and 11.
                    ReadNByte((allocationNumber << 1), 2, lstData);

                    // WriteWord stores the high byte first unless the device is little endian.
                    if (EndianType != EnumEndianType.ENDIAN_LITTLE)
                    {
                        aBytes[0] = lstData[1];
                        aBytes[1] = lstData[0];
                    }
                    else
                    {
                        lstData.CopyTo(aBytes);
                    }
                    // For example, stored bytes 0x12, 0x34 in a big-endian area are swapped to
                    // {0x34, 0x12}, which gives 0x1234 on a little-endian host.
                    usResult = BitConverter.ToUInt16(aBytes, 0);
                }
                return usResult;
            }

            /// <summary>
            /// Reads eight bits starting at an arbitrary bit position, taking the upper part of one
            /// stored byte and the lower part of the next. For eBIT8 allocation 4, the result's low
            /// nibble is byte 0's high nibble and its high nibble is byte 1's low nibble. Byte
            /// dataIndex+1 is always read, even at bit 0, so it must exist.
            /// </summary>
            public byte ReadByte(int allocationNumber)
            {
                int dataIndex = allocationNumber / this.GetByteAddressFactor();
                int bitAddress = allocationNumber % GetByteAddressFactor();
                byte cFirst = this.GetData(dataIndex);
                byte cSecond = this.GetData(dataIndex + 1);
                return (byte)((cFirst >> bitAddress) | (cSecond << (8 - bitAddress)));
            }
            /// <summary>
            /// Builds a 32-bit value from two words. For bit devices, LITTLE and LOWWORD put the
            /// low word first; other orders put the high word first.
            /// </summary>
            public uint ReadDouble(int allocationNumber)
            {
                uint uiData = 0;
                if (deviceType == EnumDeviceType.eBIT16 || (EnumDeviceType.eBIT8 == deviceType))
                {
                    ushort usHighOrder, usLowOrder;
                    if (EndianType == EnumEndianType.ENDIAN_LITTLE
                        || EndianType == EnumEndianType.ENDIAN_LOWWORD)
                    {
                        usLowOrder = ReadWord(allocationNumber);
                        // The second word starts two stored bytes further on, which is twice the
                        // divisor in allocation units.
                        usHighOrder = ReadWord(allocationNumber + GetByteAddressFactor() * 2);
                    }
                    else
                    {
                        usHighOrder = ReadWord(allocationNumber);
                        usLowOrder = ReadWord(allocationNumber + GetByteAddressFactor() * 2);
                    }

                    uiData = (uint)((usHighOrder << 16) & 0xffff0000 | usLowOrder);
                }
                else
                {
                    byte[] aBytes = new byte[4];
                    List<byte> lstData = new List<byte>();
                    // Four bytes from byte 2n cover words n and n+1. They are passed to
                    // BitConverter in storage order with no reordering by EndianType.
                    ReadNByte((allocationNumber << 1), 4, lstData);
                    lstData.CopyTo(aBytes);
                    uiData = BitConverter.ToUInt32(aBytes, 0);
                }
                return uiData;
            }

            /// <summary>
            /// Appends the bytes to the caller's list without clearing it first, spacing reads one
            /// stored byte apart. Always returns true.
            /// </summary>
            public bool ReadNByte(int allocationNumber, int noOfBytes, List<byte> data)
            {
                for (int nIndex = 0; nIndex < noOfBytes; nIndex++)
                {
                    data.Add(ReadByte(allocationNumber + GetByteAddressFactor() * nIndex));
                }
                return true;
            }

            /// <summary>
            /// Bit-type devices write two straddling bytes in endian order. Register devices write
            /// the two bytes of word n at byte 2n, with the high byte first unless the area is
            /// little endian.
            /// </summary>
            public void WriteWord(int allocationNumber, uint data)
            {
                byte byLowOrderData, byHighOrderData;

                if (deviceType == EnumDeviceType.eBIT16 || (EnumDeviceType.eBIT8 == deviceType))
                {
                    allocationNumber = GetBitAddressFromOperandAddress(allocationNumber);
                    // Only the low 16 bits of data are kept; the masks drop the rest.
                    byLowOrderData = (byte)((0x00FF) & data);
                    byHighOrderData = (byte)((0xFF00 & data) >> 8);

                    if (endianType == EnumEndianType.ENDIAN_LITTLE) //LITTLE_ENDIAN 
                    {
                        WriteByte(allocationNumber, byLowOrderData);
                        WriteByte(allocationNumber + GetByteAddressFactor(), byHighOrderData);
                    }
                    else
                    {
                        WriteByte(allocationNumber, byHighOrderData);
                        WriteByte(allocationNumber + GetByteAddressFactor(), byLowOrderData);
                    }
                }
                else
                {
                    // The cast drops the upper 16 bits. GetBytes uses host order, so on a
                    // little-endian host aBytes[0] is the low byte.
                    byte[] aBytes = BitConverter.GetBytes((ushort)data);
                    List<byte> lstData = new List<byte>();
                    if (EndianType == EnumEndianType.ENDIAN_LITTLE)
                    {
                        lstData.Add(aBytes[0]);
                        lstData.Add(aBytes[1]);
                        WriteNByte((allocationNumber << 1), lstData.Count, lstData);
                    }
                    else
                    {
                        lstData.Add(aBytes[1]);
                        lstData.Add(aBytes[0]);
                        WriteNByte((allocationNumber << 1), lstData.Count, lstData);
                    }
                }
            }

            /// <summary>
            /// Writes eight bits starting at a bit offset, keeping the surrounding bits of both
            /// affected bytes. At offset 3, bits 0 to 2 of the first byte survive and bits 3 to 7
            /// take the value's bits 0 to 4. In the next byte, bits 3 to 7 survive and bits 0 to 2
            /// take the value's bits 5 to 7.
            /// </summary>
            public void WriteByte(int allocationNumber, byte byData)
            {
                int cActAddr = allocationNumber / GetByteAddressFactor();
                int cBitAddr = allocationNumber % GetByteAddressFactor();
                byte cData = 0xFF;
                byte cRepeatData = 0;
                // The mask 0xFF >> (8 - offset) keeps the bits below the offset; at offset 0 it
                // keeps nothing, and the whole byte is replaced.
                cRepeatData = (byte)((GetData(cActAddr) & (cData >> (8 - cBitAddr))) | (byData << cBitAddr));
                PutData(cActAddr, cRepeatData);
                cRepeatData = 0;
                // The mask keeps the bits at and above the offset. At offset 0 the next byte is
                // rewritten with its own value, but that index is still accessed and must exist.
                cRepeatData = (byte)((GetData(cActAddr + 1) & (cData << cBitAddr)) | (byData >> (8 - cBitAddr)));
                PutData(cActAddr + 1, cRepeatData);
            }

            /// <summary>
            /// Any nonzero byData sets the bit; zero clears it.
            /// </summary>
            public void WriteBit(int allocationNumber, byte byData)
            {
                int dataIndex = allocationNumber / GetByteAddressFactor();
                int bitAddress = allocationNumber % GetByteAddressFactor();


                // Addresses past the stored length are ignored without error.
                if (dataIndex < numberOfPoints)
                {
                    byte byRefData = GetData(dataIndex);

                    if (byData >= 0x01)
                        PutData(dataIndex, (byte)(byRefData | (1 << bitAddress)));
                    else
                        PutData(dataIndex, (byte)(byRefData & ~(1 << bitAddress)));
                }
            }
            /// <summary>
            /// Splits the value into two words for bit devices. Register devices write four bytes
            /// from byte 2n, arranged according to EndianType.
            /// </summary>
            public void WriteDouble(int allocationNumber, uint newValue)
            {
                ushort usHighOrderData, usLowOrderData;

                if (deviceType == EnumDeviceType.eBIT16 || (EnumDeviceType.eBIT8 == deviceType))
                {
                    usLowOrderData = (ushort)((0x0000FFFF) & newValue);
                    usHighOrderData = (ushort)((0xFFFF0000 & newValue) >> 16);

                    if (EndianType == EnumEndianType.ENDIAN_LITTLE
                        || EndianType == EnumEndianType.ENDIAN_LOWWORD)       //ENDIAN_LITTLE 
                    {
                        WriteWord(allocationNumber, usLowOrderData);
                        // The second word starts two stored bytes after the first.
                        WriteWord(allocationNumber + GetByteAddressFactor() * 2, usHighOrderData);

                    }
                    else
                    {
                        WriteWord(allocationNumber, usHighOrderData);
                        WriteWord(allocationNumber + GetByteAddressFactor() * 2, usLowOrderData);
                    }
                }
                else
                {
                    // For example, 0x11223344 on a little-endian host gives aBytes 44 33 22 11.
                    byte[] aBytes = BitConverter.GetBytes(newValue);
                    List<byte> lstData = new List<byte>();
                    switch (EndianType)
                    {
                        // High word first, each word low byte first: 22 11 44 33 in the example.
                        case EnumEndianType.ENDIAN_LITTLE:
                            lstData.Add(aBytes[2]);
                            lstData.Add(aBytes[3]);
                            lstData.Add(aBytes[0]);
                            lstData.Add(aBytes[1]);
                            WriteNByte((allocationNumber << 1), lstData.Count, lstData);
                            break;
                        // Low word first, each word high byte first: 33 44 11 22.
                        case EnumEndianType.ENDIAN_LOWWORD:
                            lstData.Add(aBytes[1]);
                            lstData.Add(aBytes[0]);
                            lstData.Add(aBytes[3]);
                            lstData.Add(aBytes[2]);
                            WriteNByte((allocationNumber << 1), lstData.Count, lstData);
                            break;
                        case EnumEndianType.ENDIAN_BIG:
                            // The global flag chooses between the LOWWORD layout (33 44 11 22) and
                            // fully big-endian order (11 22 33 44).
                            if (!GlobalFunctions.IsEndianUpperWord)
                            {
                                lstData.Add(aBytes[1]);
                                lstData.Add(aBytes[0]);
                                lstData.Add(aBytes[3]);
                                lstData.Add(aBytes[2]);
                            }
                            else
                            {
                                lstData.Add(aBytes[3]);
                                lstData.Add(aBytes[2]);
                                lstData.Add(aBytes[1]);
                                lstData.Add(aBytes[0]);
                            }
                            WriteNByte((allocationNumber << 1), lstData.Count, lstData);
                            break;
                        // Any other endian value leaves storage unchanged.
                        default:
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes data[0..noOfBytes) one stored byte apart. The indexer throws if data holds
            /// fewer than noOfBytes items.
            /// </summary>
            public void WriteNByte(int allocationNumber, int noOfBytes, List<byte> data)
            {
                for (int nIndex = 0; nIndex < noOfBytes; nIndex++)
                {
                    WriteByte(allocationNumber + GetByteAddressFactor() * nIndex, data[nIndex]);
                }
            }
        }

        private partial class OperandBackupDeviceMemory
        {
            /// <summary>
            /// One device per operand area; several operand types share a device, as chosen in
            /// GetDevice.
            /// </summary>
            OperandBackupDevice realInput = null;
            OperandBackupDevice realOutput = null;
            OperandBackupDevice inputRelay = null;
            OperandBackupDevice outputRelay = null;
            OperandBackupDevice internalRelay = null;
            OperandBackupDevice shiftRegister = null;
            OperandBackupDevice timer = null;
            OperandBackupDevice timerCurrent = null;
            OperandBackupDevice timerPreset = null;
            OperandBackupDevice counter = null;
            OperandBackupDevice counterCurrent = null;
            OperandBackupDevice counterPreset = null;
            /// <summary>
            /// Backs both LinkRelay and COUPLER_DATA_EDLR.
            /// </summary>
            OperandBackupDevice linkRegister = null;        // LINK REGISTORY
            /// <summary>
            /// Backs every data-register-style type, including COUPLER_MESSAGE_DATA_EDDR at an
            /// offset address.
            /// </summary>
            OperandBackupDevice dataRegister = null;        // DATA REGISTOR
            /// <summary>
            /// Keeps timer and counter preset types and values; the preset write methods check it
            /// to skip double-word presets.
            /// </summary>
            TimerCounterDevice timerCounterDevice;
            /// <summary>
            /// Byte counts for the input and output areas; with divisor 10, each byte holds the
            /// bits for ten allocation numbers.
            /// </summary>
            private const int InputRelays = 640;
            private const int OutputRelays = 640;

            /// <summary>
            /// Reads the PLC device property table before building the devices. The sizes below are
            /// fixed counts that the device constructor scales to bytes.
            /// </summary>
            public OperandBackupDeviceMemory()
            {
                UInt32 noDWI = 0;
                UInt32 noDWO = 0;

                // Each count is Max1 plus one from the property with that ID; if no property has
                // the ID, the count stays 0.
                foreach (TCE.ICore.Interfaces.IDeviceProperty objDevProp in WindLDR.ConfigurationManagement.ConfigurationManager.Instance.GetDevicePropertiesForPLC().Values)
                {
                    if (objDevProp.ID == "0A")
                    {
                        noDWI = objDevProp.Max1 + 1;
                    }
                    else if (objDevProp.ID == "0C")
                    {
                        noDWO = objDevProp.Max1 + 1;
                    }
                }

                realInput = new OperandBackupDevice();
                realOutput = new OperandBackupDevice();
                inputRelay = new OperandBackupDevice(EnumOperandTypes.InputRelay, InputRelays);
                outputRelay = new OperandBackupDevice(EnumOperandTypes.OutputRelay, OutputRelays);
                internalRelay = new OperandBackupDevice(EnumOperandTypes.InternalRelay, 3000);
                shiftRegister = new OperandBackupDevice(EnumOperandTypes.SHIFT_REGISTRATION, 300);
                timer = new OperandBackupDevice(EnumOperandTypes.Timer, 300);
                timerCurrent = new OperandBackupDevice(EnumOperandTypes.TimerCurrent, 300);
                timerPreset = new OperandBackupDevice(EnumOperandTypes.TimerPreset, 300);
                counter = new OperandBackupDevice(EnumOperandTypes.Counter, 300);
                counterCurrent = new OperandBackupDevice(EnumOperandTypes.CounterCurrent, 300);
                counterPreset = new OperandBackupDevice(EnumOperandTypes.CounterPreset, 300);
                // Scaled by 16 in the device constructor, giving 24000 bytes.
                linkRegister = new OperandBackupDevice(EnumOperandTypes.LinkRelay, 1500);
                // Scaled by 16 in the device constructor, giving 800000 bytes.
                dataRegister = new OperandBackupDevice(EnumOperandTypes.DataRegister, 50000);
                timerCounterDevice = new TimerCounterDevice((int)noDWI, (int)noDWO);

                // These replace the empty devices created above with sized ones.
                realInput = new OperandBackupDevice(EnumOperandTypes.INPUT_REAL_TIME, InputRelays);
                realOutput = new OperandBackupDevice(EnumOperandTypes.OUTPUT_REAL_TIME, OutputRelays);
            }

            /// <summary>
            /// Resolves the backing device. The address is passed by ref because one type shifts
            /// it, and the caller must use the returned address.
            /// </summary>
            public OperandBackupDevice GetDevice(EnumOperandTypes operandType, ref int allocationNumber)
            {
                switch (operandType)
                {
                    case EnumOperandTypes.INPUT_REAL_TIME:
                        return realInput;

                    case EnumOperandTypes.OUTPUT_REAL_TIME:
                        return realOutput;

                    case EnumOperandTypes.InputRelay:
                        return inputRelay;

                    case EnumOperandTypes.OutputRelay:
                        return outputRelay;

                    case EnumOperandTypes.InternalRelay:
                        return internalRelay;

                    case EnumOperandTypes.TimerCurrent:
                        return timerCurrent;

                    case EnumOperandTypes.TimerPreset:
                        return timerPreset;

                    case EnumOperandTypes.CounterCurrent:
                        return counterCurrent;

                    case EnumOperandTypes.CounterPreset:
                        return counterPreset;

                    case EnumOperandTypes.DATA_REGISTER_1:
                    case EnumOperandTypes.DATA_REGISTER_2:
                    case EnumOperandTypes.DATA_REGISTER_3:
                    case EnumOperandTypes.DATA_REGISTER_4:
                    case EnumOperandTypes.DATA_REGISTER_5:
                    case EnumOperandTypes.DataRegister:
                    case EnumOperandTypes.COUPLER_DATA_EDDR:
                        return dataRegister;

                    case EnumOperandTypes.LinkRelay:
                    case EnumOperandTypes.COUPLER_DATA_EDLR:
                        return linkRegister;

                    case EnumOperandTypes.Timer:
                        return timer;

                    case EnumOperandTypes.Counter:
                        return counter;

                    case EnumOperandTypes.COUPLER_MESSAGE_DATA_EDDR:
                        // The offset is written back to the caller. For example, message register
                        // 10 is stored at data register 8018.
                        allocationNumber = allocationNumber + 8008;
                        return dataRegister;

                    case EnumOperandTypes.SHIFT_REGISTRATION:
                        return shiftRegister;

                    default:
                        break;
                }
                // Returns null for unmapped types. The accessors in this class use the result
                // without a check, so such a type raises NullReferenceException.
                return null;
            }

            /// <summary>
            /// Preset writes whose table entry is a double-word type are skipped unless
            /// GlobalFunctions.IsFC5ABook reports true for the current PLCType. Otherwise a preset
            /// write first sets internal relay 8124.
            /// </summary>
            public void WriteWord(EnumOperandTypes operandType, int allocationNumber, uint data)
            {
                if (EnumOperandTypes.TimerPreset == operandType || EnumOperandTypes.CounterPreset == operandType)
                {
                    if (!GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
                    {
                        if (timerCounterDevice.GetPresetType(operandType, allocationNumber) == Convert.ToInt16(EnumTimerCounterType.eDoubleWordValue))
                        {
                            return;
                        }
                    }
                    // With divisor 10, allocation 8124 is byte 812, bit 4 of internalRelay.
                    WriteBit(EnumOperandTypes.InternalRelay, 8124, true);

                }
                // GetDevice runs after the preset check, so the check sees the address before any
                // shift.
                OperandBackupDevice dev = GetDevice(operandType, ref allocationNumber);
                dev.WriteWord(allocationNumber, data);
            }

            /// <summary>
            /// Converts the flag to 1 or 0 for the device's WriteBit.
            /// </summary>
            public void WriteBit(EnumOperandTypes operandType, int allocationNumber, bool value)
            {
                OperandBackupDevice dev = GetDevice(operandType, ref allocationNumber);
                byte data = (byte)(value ? 1 : 0);
                dev.WriteBit(allocationNumber, data);
            }

            public void WriteByte(EnumOperandTypes operandType, int allocationNumber, byte byData)
            {
                OperandBackupDevice dev = GetDevice(operandType, ref allocationNumber);
                dev.WriteByte(allocationNumber, byData);
            }

            /// <summary>
            /// Changes one bit inside a word for register-style types only; other types are left
            /// unchanged. Offset 37 selects word +2, bit 5.
            /// </summary>
            public void WriteBit(EnumOperandTypes operandType, int allocationNumber, bool data, int offset)
            {
                OperandBackupDevice dev = GetDevice(operandType, ref allocationNumber);
                if (EnumOperandTypes.DATA_REGISTER_1 == operandType || EnumOperandTypes.DATA_REGISTER_2 == operandType ||
                    EnumOperandTypes.DataRegister == operandType || EnumOperandTypes.COUPLER_DATA_EDDR == operandType ||
                    EnumOperandTypes.DATA_REGISTER_4 == operandType || EnumOperandTypes.DATA_REGISTER_3 == operandType ||
                    EnumOperandTypes.DATA_REGISTER_5 == operandType ||
                    EnumOperandTypes.LinkRelay == operandType || EnumOperandTypes.COUPLER_DATA_EDLR == operandType)
                {
                    int wordOffset = offset / 16;
                    int bitOffset = offset % 16;

                    ushort usData = ReadWord(operandType, allocationNumber + wordOffset);
                    // The word passes through GlobalFunctions.GetWordValue with the operand's
                    // prefix before the bit changes. The result is stored through this class's
                    // WriteWord.
                    usData = GlobalFunctions.GetWordValue(usData, GlobalFunctions.GetOperandTypePrefix(operandType));
                    if (data)
                    {
                        usData = (ushort)(usData | (1 << bitOffset));
                    }
                    else
                    {
                        usData = (ushort)(usData & ~(1 << bitOffset));
                    }

                    WriteWord(operandType, allocationNumber + wordOffset, usData);
                }
            }

            /// <summary>
            /// Unlike WriteWord, this preset check has no FC5A exception: a double-word preset
            /// entry always blocks the write.
            /// </summary>
            public void WriteDouble(EnumOperandTypes operandType, int allocationNumber, uint data)
            {
                if ((operandType == EnumOperandTypes.TimerPreset) || (operandType == EnumOperandTypes.CounterPreset))
                {
                    if (timerCounterDevice.GetPresetType(operandType, allocationNumber) == Convert.ToInt16(EnumTimerCounterType.eDoubleWordValue))
                    {
                        return;
                    }
                    WriteBit(EnumOperandTypes.InternalRelay, 8124, true);
                }

                if ((operandType == EnumOperandTypes.TimerPreset) || (operandType == EnumOperandTypes.CounterPreset))
                {
                    WriteBit(EnumOperandTypes.InternalRelay, 8124, true);
                }
                OperandBackupDevice dev = GetDevice(operandType, ref allocationNumber);
                dev.WriteDouble(allocationNumber, data);
            }

            /// <summary>
            /// Preset targets set internal relay 8124 with no preset-type check.
            /// </summary>
            public void WriteNByte(EnumOperandTypes operandType, int allocationNumber, int dataSize, List<byte> lstData)
            {
                if ((EnumOperandTypes.TimerPreset == operandType) || (EnumOperandTypes.CounterPreset == operandType))
                {
                    WriteBit(EnumOperandTypes.InternalRelay, 8124, true);
                }

                OperandBackupDevice dev = GetDevice(operandType, ref allocationNumber);

                if (GlobalFunctions.IsBitTypeOperand(operandType))
                {
                    dev.WriteNByte(allocationNumber, dataSize, lstData);
                }
                else
                {
                    // Word-type operands turn word n into byte address 2n. Bit-type operands use
                    // the allocation number as given.
                    dev.WriteNByte((allocationNumber << 1), dataSize, lstData);
                }
            }

            /// <summary>
            /// Write Timer and Counter Table Data
            /// </summary>
            public void WriteTimCntTableData(EnumOperandTypes operandType, int allocationNumber, ushort data, EnumTimerCounterType enumTimerCounterType, int coilType)
            {
                //Write Timer/Counter Table Data
                timerCounterDevice.WriteTimCntTableData(operandType, allocationNumber, data, enumTimerCounterType, coilType);
            }

            /// <summary>
            /// Read Timer/ Counter Table Data
            /// </summary>
            public void ReadTimCntTableData(EnumOperandTypes operandType, int allocationNumber, ref ushort presetVal, ref
                    EnumTimerCounterType presetType, ref int coilType)
            {
                // Fills the three ref outputs from the timer/counter table.
                timerCounterDevice.ReadTimCntTableData(operandType, allocationNumber, ref presetVal, ref presetType, ref
                  coilType);
            }

            /// <summary>
            /// for 32 bit
            /// </summary>
            public void WriteTimCntTable32BitData(EnumOperandTypes operandType, int allocationNumber, uint data, EnumTimerCounterType timerCounterType, int coilType)
            {
                // Passes the full 32-bit value and type to the table.
                timerCounterDevice.WriteTimCntTable32BitData(operandType, allocationNumber, data, timerCounterType, coilType);
            }

            /// <summary>
            /// Uses the address as possibly shifted by GetDevice.
            /// </summary>
            public bool ReadBit(EnumOperandTypes operandType, int allocationNumber)
            {
                OperandBackupDevice dev = GetDevice(operandType, ref allocationNumber);

                return dev.ReadBit(allocationNumber);
            }

            /// <summary>
            /// Register-style types read bit offset%16 of word offset/16, after GetWordValue, so it
            /// mirrors the offset WriteBit.
            /// </summary>
            public bool ReadBit(EnumOperandTypes operandType, int allocationNumber, int offset)
            {
                bool data = false;
                OperandBackupDevice dev = GetDevice(operandType, ref allocationNumber);
                if ((operandType == EnumOperandTypes.DATA_REGISTER_3) ||
                    (operandType == EnumOperandTypes.DataRegister) ||
                    (operandType == EnumOperandTypes.DATA_REGISTER_1) ||
                    (operandType == EnumOperandTypes.COUPLER_DATA_EDDR) ||
                    (operandType == EnumOperandTypes.DATA_REGISTER_2) ||
                    (operandType == EnumOperandTypes.DATA_REGISTER_5) ||
                    (operandType == EnumOperandTypes.DATA_REGISTER_4) ||
                    (operandType == EnumOperandTypes.LinkRelay) ||
                    (operandType == EnumOperandTypes.COUPLER_DATA_EDLR))
                {
                    int wordOffset = offset / 16;
                    int bitOffset = offset % 16;

                    data = ((GlobalFunctions.GetWordValue(ReadWord(operandType, allocationNumber + wordOffset),
                                       GlobalFunctions.GetOperandTypePrefix(operandType))
                                     >> bitOffset) & 0x01) >= 1 ? true : false;
                }
                else
                {
                    // For other types the offset is ignored and the plain bit is read.
                    data = dev.ReadBit(allocationNumber);
                }
                return data;

            }

            /// <summary>
            /// Returns the device's word decoding for the possibly shifted address.
            /// </summary>
            public ushort ReadWord(EnumOperandTypes operandType, int allocationNumber)
            {
                OperandBackupDevice dev = GetDevice(operandType, ref allocationNumber);

                return dev.ReadWord(allocationNumber);
            }

            /// <summary>
            /// Returns the device's 32-bit decoding for the possibly shifted address.
            /// </summary>
            public uint ReadDouble(EnumOperandTypes operandType, int allocationNumber)
            {
                OperandBackupDevice dev = GetDevice(operandType, ref allocationNumber);
                return dev.ReadDouble(allocationNumber);
            }
        }
    }

}
