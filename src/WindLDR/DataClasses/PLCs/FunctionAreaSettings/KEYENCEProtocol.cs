/*
 * Holds one protocol setting (command, device symbol, data form, address and data size) and
 * converts it to and from an 18-byte record. GenerateBinaryCodes rebuilds binaryData from the
 * properties, and ProtocolSettingBinaryData exposes that list. ReadFromBinaryCodes resets through
 * Clear and then parses the same layout back into the properties. Both directions must keep the
 * same field order and widths: 3 command bytes, a zero byte, 3 symbol bytes, a form byte, six
 * ASCII digits, two zero bytes and a two-byte size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    internal class KEYENCEProtocol : IProtocolSetting, ICloneable
    {
        /// <summary>
        /// Rebuilt from scratch on each GenerateBinaryCodes call, and callers get this same list
        /// instance through ProtocolSettingBinaryData.
        /// </summary>
        protected List<byte> binaryData = new List<byte>();

        public KEYENCEProtocol()
        {
        }

        public void Clear()
        {
            this.command = KEYENCEProtocol.Command.RDS;
            this.symbol = KEYENCEProtocol.Symbol.Relay;
            this.symbolDataFrom = KEYENCEProtocol.SymbolDataForm.Bit;
            this.Address = 0;
            this.DataSize = 0;
        }

        //
        //     Creates a new System.Object that is a copy of the current instance.
        //
        // Returns:
        //     A new System.Object that is a copy of this instance.
        public object Clone()
        {
            // MemberwiseClone makes a shallow copy: enum and number properties are copied by
            // value, but the clone and the original share the same binaryData list.
            return MemberwiseClone();
        }

        public void ReadFromBinaryCodes(byte[] codes)
        {
            using (BinaryReader reader = new BinaryReader(new MemoryStream(codes)))
            {
                ReadFromBinaryCodes(reader);
            }
        }

        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            // Resets to defaults first, so if parsing throws partway, the fields not yet read hold
            // the Clear values rather than old ones.
            this.Clear();
            // RDS
            uint command = BitConverter.ToUInt32(reader.ReadBytes(3).Concat(new byte[] { 0x00 }).ToArray(), 0);
            // The three bytes are padded with a zero fourth byte so BitConverter can read a uint.
            // Enum.ToObject does not check that the value names a member, so an unknown code
            // becomes an unnamed enum value without error.
            this.command = (KEYENCEProtocol.Command)Enum.ToObject(typeof(KEYENCEProtocol.Command), command);

            // MC Command
            reader.ReadByte();
            // Device C
            uint symbol = BitConverter.ToUInt32(reader.ReadBytes(3).Concat(new byte[] { 0x00 }).ToArray(), 0);
            this.symbol = (KEYENCEProtocol.Symbol)Enum.ToObject(typeof(KEYENCEProtocol.Symbol), symbol);
            // Device Number D
            this.symbolDataFrom = (KEYENCEProtocol.SymbolDataForm)Enum.ToObject(typeof(KEYENCEProtocol.SymbolDataForm), reader.ReadByte());
            // Exactly six ASCII bytes are parsed as decimal, and UInt32.Parse throws
            // FormatException if they hold anything but digits.
            this.Address = UInt32.Parse(Encoding.ASCII.GetString(reader.ReadBytes(6)));
            // Packing
            reader.ReadBytes(2);
            // Except transfer specification
            this.DataSize = reader.ReadUInt16();
        }

        /// <summary>
        /// Each enum goes out as the low three bytes of BitConverter's output, the same bytes the
        /// reader pads back. Address is zero-padded to six digits (42 becomes "000042"), which
        /// matches the six-byte read for values 0 to 999999.
        /// </summary>
        public void GenerateBinaryCodes()
        {
            // Protocol Setting Selection
            binaryData.Clear();
            // Command
            binaryData.AddRange(BitConverter.GetBytes((uint)this.command).Take(3));
            // MC Command
            binaryData.AddRange(Enumerable.Repeat((byte)0, 1));
            // Device C
            binaryData.AddRange(BitConverter.GetBytes((uint)this.symbol).Take(3));
            // Device F
            binaryData.Add((byte)this.symbolDataFrom);
            // Device D
            binaryData.AddRange(Encoding.ASCII.GetBytes(this.Address.ToString("000000")));
            // Packing
            binaryData.AddRange(Enumerable.Repeat((byte)0, 2));
            // Data Size
            binaryData.AddRange(BitConverter.GetBytes(this.DataSize));
        }

        /// <summary>
        /// Returns a new empty list on every call, so this setting reports no device addresses.
        /// </summary>
        public List<UsedDeviceAddress> GetUsedDeviceAddress()
        {
            return new List<UsedDeviceAddress>();
        }

        // Protocol setting selection
        public enum Command
        {
            RDS = 5391443,
            WRS = 5722707,
        };

        public enum Symbol
        {
            Relay = 82,
            DataMemory = 17485,
        }

        public enum SymbolDataForm
        {
            Bit = 0,
            Decimal16BitUnsigned = 85,
            Decimal16BitSigned = 83,
            Decimal32BitUnsigned = 68,
            Decimal32BitSigned = 76,
            Decimal16BitHexadecimal = 72,
        }

        public List<byte> ProtocolSettingBinaryData
        {
            get
            {
                return binaryData;
            }
        }

        public Command command { get; set; }
        public Symbol symbol { get; set; }
        public SymbolDataForm symbolDataFrom { get; set; }
        public UInt32 Address { get; set; }
        public UInt16 DataSize { get; set; }
    }
}
