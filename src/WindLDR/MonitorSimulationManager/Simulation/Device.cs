using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// One block of simulated device memory. Bits are packed eight to a byte (bit n in byte n / 8);
    /// a word n takes bytes 2n and 2n + 1, low byte first; a double word keeps its high word at the
    /// lower address. Relays numbered with a last digit 0 to 7 are turned into bit positions first.
    /// </summary>
    public class Device
    {
        private EnumOperandTypes m_eOperandType;
        private byte[] m_Data;

        public Device(EnumOperandTypes a_eOperandType, int a_iNumberOfPoints)
        {
            m_eOperandType = a_eOperandType;
            // Room for 32-bit registers of every point, plus a double word read past the end.
            m_Data = new byte[(a_iNumberOfPoints * 4) + 8];
        }

        private bool IsBitDevice
        {
            get { return GlobalFunctions.IsBitTypeOperand(m_eOperandType); }
        }

        /// <summary>
        /// Bit position of an operand number: "X10" is bit 8, "M8121" (as 121) is bit 97. The force
        /// areas hold inputs and outputs by their numbers, in bytes as the controller's force tables.
        /// </summary>
        public int GetBitAddressFromOperandAddress(int a_iAllocationNumber)
        {
            if (GlobalFunctions.ShouldBeInTalviniaOctalFormat(m_eOperandType) || m_eOperandType == EnumOperandTypes.InputStatus || m_eOperandType == EnumOperandTypes.InputSetting
                || m_eOperandType == EnumOperandTypes.OutputStatus || m_eOperandType == EnumOperandTypes.OutputSetting)
            {
                return (int)GlobalFunctions.TalviniaOctalToInteger((uint)a_iAllocationNumber);
            }
            return a_iAllocationNumber;
        }

        public virtual byte GetData(int byteAddress)
        {
            return m_Data[byteAddress];
        }

        protected static byte ChangeBitData(byte a_byData, int a_iBit, bool a_bValue)
        {
            return a_bValue ? (byte)(a_byData | (1 << a_iBit)) : (byte)(a_byData & ~(1 << a_iBit));
        }

        private bool GetBit(int bitAddress)
        {
            return (GetData(bitAddress / 8) & (1 << (bitAddress % 8))) != 0;
        }

        private void SetBit(int bitAddress, bool value)
        {
            m_Data[bitAddress / 8] = ChangeBitData(m_Data[bitAddress / 8], bitAddress % 8, value);
        }

        public bool ReadBit(int a_iAllocationNumber)
        {
            return GetBit(GetBitAddressFromOperandAddress(a_iAllocationNumber));
        }

        public void WriteBit(int a_iAllocationNumber, byte a_byData)
        {
            SetBit(GetBitAddressFromOperandAddress(a_iAllocationNumber), a_byData != 0);
        }

        /// <summary>
        /// On a bit device, the eight bits from the operand on; otherwise the byte at that address.
        /// </summary>
        public void WriteByte(int a_iAllocationNumber, byte a_byData)
        {
            if (IsBitDevice)
            {
                int bitAddress = GetBitAddressFromOperandAddress(a_iAllocationNumber);
                for (int i = 0; i < 8; i++)
                {
                    SetBit(bitAddress + i, ((a_byData >> i) & 1) != 0);
                }
            }
            else
            {
                m_Data[a_iAllocationNumber] = a_byData;
            }
        }

        /// <summary>
        /// Byte address of a word: on a bit device the word that holds the operand's bit (callers
        /// shift the value down with GlobalFunctions.GetWordValue).
        /// </summary>
        private int GetWordByteAddress(int a_iAllocationNumber)
        {
            return IsBitDevice ? (GetBitAddressFromOperandAddress(a_iAllocationNumber) / 16) * 2 : a_iAllocationNumber * 2;
        }

        public ushort ReadWord(int a_iAllocationNumber)
        {
            int address = GetWordByteAddress(a_iAllocationNumber);
            return GlobalFunctions.MakeWord(GetData(address), GetData(address + 1));
        }

        public uint ReadDouble(int a_iAllocationNumber)
        {
            int address = GetWordByteAddress(a_iAllocationNumber);
            uint high = GlobalFunctions.MakeWord(GetData(address), GetData(address + 1));
            uint low = GlobalFunctions.MakeWord(GetData(address + 2), GetData(address + 3));
            return (high << 16) | low;
        }

        /// <summary>
        /// On a bit device the 16 bits from the operand's own bit on are written.
        /// </summary>
        public void WriteWord(int a_iAllocationNumber, uint a_uiData)
        {
            if (IsBitDevice)
            {
                WriteBits(GetBitAddressFromOperandAddress(a_iAllocationNumber), a_uiData, 16);
            }
            else
            {
                m_Data[a_iAllocationNumber * 2] = (byte)(a_uiData & 0xFF);
                m_Data[(a_iAllocationNumber * 2) + 1] = (byte)((a_uiData >> 8) & 0xFF);
            }
        }

        public void WriteDouble(int a_iAllocationNumber, uint a_uiData)
        {
            if (IsBitDevice)
            {
                WriteBits(GetBitAddressFromOperandAddress(a_iAllocationNumber), (a_uiData << 16) | (a_uiData >> 16), 32);
            }
            else
            {
                WriteWord(a_iAllocationNumber, a_uiData >> 16);
                WriteWord(a_iAllocationNumber + 1, a_uiData & 0xFFFF);
            }
        }

        private void WriteBits(int bitAddress, uint data, int count)
        {
            for (int i = 0; i < count; i++)
            {
                SetBit(bitAddress + i, ((data >> i) & 1) != 0);
            }
        }

        /// <summary>
        /// Reads a_iDataSize bytes into a_lstData. On a bit device the address is a bit position
        /// and each byte packs the eight bits from there on. False when the range lies outside
        /// the device.
        /// </summary>
        public bool ReadNByte(int a_iAddress, int a_iDataSize, List<byte> a_lstData)
        {
            if (a_iAddress < 0)
            {
                return false;
            }
            if (IsBitDevice)
            {
                if ((a_iAddress + (a_iDataSize * 8)) > (m_Data.Length * 8))
                {
                    return false;
                }
                for (int i = 0; i < a_iDataSize; i++)
                {
                    byte value = 0;
                    for (int bit = 0; bit < 8; bit++)
                    {
                        value = ChangeBitData(value, bit, GetBit(a_iAddress + (i * 8) + bit));
                    }
                    a_lstData.Add(value);
                }
                return true;
            }
            if ((a_iAddress + a_iDataSize) > m_Data.Length)
            {
                return false;
            }
            for (int i = 0; i < a_iDataSize; i++)
            {
                a_lstData.Add(GetData(a_iAddress + i));
            }
            return true;
        }

        /// <summary>
        /// Writes a_iDataSize bytes. On a bit device the address is the operand number and each
        /// byte fills the eight bits from there on.
        /// </summary>
        public void WriteNByte(int a_iAddress, int a_iDataSize, List<byte> a_lstData)
        {
            if (IsBitDevice)
            {
                int bitAddress = GetBitAddressFromOperandAddress(a_iAddress);
                for (int i = 0; i < a_iDataSize && i < a_lstData.Count; i++)
                {
                    WriteBits(bitAddress + (i * 8), a_lstData[i], 8);
                }
                return;
            }
            for (int i = 0; i < a_iDataSize && i < a_lstData.Count; i++)
            {
                m_Data[a_iAddress + i] = a_lstData[i];
            }
        }

        public void ClearData()
        {
            System.Array.Clear(m_Data, 0, m_Data.Length);
        }

        /// <summary>
        /// Clears the operands a_iFrom to a_iTo, both included.
        /// </summary>
        public void ClearData(int a_iFrom, int a_iTo)
        {
            if (IsBitDevice)
            {
                for (int bit = GetBitAddressFromOperandAddress(a_iFrom); bit <= GetBitAddressFromOperandAddress(a_iTo); bit++)
                {
                    SetBit(bit, false);
                }
            }
            else
            {
                System.Array.Clear(m_Data, a_iFrom * 2, ((a_iTo - a_iFrom) + 1) * 2);
            }
        }
    }
}
