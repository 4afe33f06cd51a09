/*
 * Holds a CA's address and device name and serializes them as a 12-byte block: address, three
 * reserved bytes, then the eight-byte device name. Reading skips the reserved bytes, and Clone
 * copies only the address and the name.
 */
using System;
using System.IO;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
	public class CASettingJ1939 : ICASetting, ICloneable
	{
		public byte Address { get; set; }
		private byte[] _reserved = new byte[3];
		public byte[] Reserved
		{
			get { return _reserved; }
		}
		public ulong DeviceName { get; set; }

		public void WriteToBuffer(DataBuffer dataBuffer)
		{
			dataBuffer.Add(Address);
			dataBuffer.Add(Reserved);
			// BitConverter produces the machine's byte order, while the BinaryWriter overload
			// below always writes little-endian.
			dataBuffer.Add(BitConverter.GetBytes(DeviceName));
		}
		
		public void WriteToBuffer(BinaryWriter writer)
		{
			writer.Write(Address);
			writer.Write(Reserved);
			writer.Write(DeviceName);
		}
		public void ReadFromBinaryCodes(BinaryReader reader)
		{
			Address = reader.ReadByte();
			// The reserved bytes are consumed only to keep the reader aligned; the array keeps its
			// current contents.
			reader.ReadBytes(Reserved.Length);
			DeviceName = reader.ReadUInt64();
		}

		public object Clone()
		{
			CASettingJ1939 caSetting = new CASettingJ1939();
			caSetting.Address = this.Address;
			caSetting.DeviceName = this.DeviceName;
			return caSetting;
		}
	}
}
