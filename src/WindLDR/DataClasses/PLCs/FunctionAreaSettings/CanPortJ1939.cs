/*
 * Models one CAN port as a list of CAs plus an undesignated CA, and turns it into a single binary
 * block. The block starts with a 32-byte header, followed by one word offset per CA, the
 * undesignated CA, each CA, a two-byte trailer and zero padding to a multiple of four.
 * caculate_offset rebuilds the offset table from the CA lengths; AddCA, RemoveCA, Init and
 * GetBinaryCodes call it, so the offsets track the lists. Comments are kept in a separate stream
 * that is matched to CAs by index, so ReadFromBinaryCodes must fill CAList before
 * ReadCommentFromBinaryCodes runs. CopyFrom shares the source's CA and message objects, while
 * Clone clones each CA.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
	public class CanPortJ1939 : ICanPort, ICloneable
	{
		public ushort SpCode { get; set; }
		/// <summary>
		/// Total length in 4-byte words, minus the first two words (SpCode, JumpSize and
		/// Reserved0). Example: a Length of 104 gives 24.
		/// </summary>
		public uint JumpSize { get { return Length / 4 - 2; } }
		public ushort Reserved0 { get; set; }

		public byte PortNumber { get; set; }
		public byte CommunicationOptions { get; set; }
		public byte NumberOfCa
		{
			get { return (byte)CAList.Count(); }
		}
		public byte TypeOfBaudRate
		{
			get
			{
				// Bit 7 set means the baud rate comes from a data register; otherwise a fixed
				// value is used.
				return ((CommunicationOptions & MASK_TYPE_OF_BAUD_RATE) != 0) ? DATA_REGISTER : FIXED_VALUE;
			}
			set
			{
				if (value == FIXED_VALUE)
				{
					// Choosing a fixed value also zeroes the register address; any other value
					// selects the register and resets the fixed rate to 250 kbps.
					CommunicationOptions = (byte)(CommunicationOptions & ~MASK_TYPE_OF_BAUD_RATE);
					BaudRateRegister = 0;
				}
				else
				{
					CommunicationOptions |= MASK_TYPE_OF_BAUD_RATE;
					FixedValueOfBaudRate = BAUD_RATE_250KBPS;
				}
			}
		}
		public byte FixedValueOfBaudRate
		{
			get
			{
				return ((CommunicationOptions & MASK_FIXED_VALUE_OF_BAUD_RATE) != 0) ? BAUD_RATE_500KBPS : BAUD_RATE_250KBPS;
			}
			set
			{
				// Any value other than BAUD_RATE_250KBPS sets bit 6, which selects 500 kbps.
				if (value == BAUD_RATE_250KBPS)
				{
					CommunicationOptions = (byte)(CommunicationOptions & ~MASK_FIXED_VALUE_OF_BAUD_RATE);
				}
				else
				{
					CommunicationOptions |= MASK_FIXED_VALUE_OF_BAUD_RATE;
				}
			}
		}

		public byte Address { get; set; }
		public ulong DeviceName { get; set; }
		public UInt32 CAAddress { get; set; }
		public UInt32 BaudRateRegister { get; set; }
		public UInt32 OffsetOfUndeCa { get; set; }

		/// <summary>
		/// Holds one word offset per CA, kept at the same count as _caList; the add and remove
		/// methods refuse to act when the counts differ.
		/// </summary>
		private List<UInt32> _offsetList = new List<UInt32>();
		public List<UInt32> OffsetList
		{
			get
			{
				return this._offsetList;
			}
		}
		private ICAData _undeCa = new UndeCADataJ1939();
		public ICAData UndesignatedCA
		{
			get
			{
				return this._undeCa;
			}
			set
			{
				this._undeCa = value;
			}
		}
		private List<ICAData> _caList = new List<ICAData>();
		public List<ICAData> CAList
		{
			get { return this._caList; }
		}

		public ushort Reserved3 { get; set; }

		public static readonly byte FIXED_VALUE = 0;
		public static readonly byte DATA_REGISTER = 1;
		public static readonly byte BAUD_RATE_250KBPS = 0;
		public static readonly byte BAUD_RATE_500KBPS = 1;
		private static readonly byte MASK_TYPE_OF_BAUD_RATE = 1 << 7;
		private static readonly byte MASK_FIXED_VALUE_OF_BAUD_RATE = 1 << 6;
		
		public CanPortJ1939()
		{
			this.Init();
		}
		public void Init()
		{
			this.SpCode = 0x00A9;
			this.PortNumber = 1;
			this.Reserved0 = 0;
			this.CommunicationOptions = 0x00;
			this.Address = 0x00;
			this.DeviceName = 0x00;
			this.CAAddress = 0x00000000;
			this.BaudRateRegister = 0x00000000;
			this.Reserved3 = 0x0000;
			this.UndesignatedCA.Setting.Address = 0;
			this.UndesignatedCA.Setting.DeviceName = 0;
			this.UndesignatedCA.SendMsgList.Clear();
			this.UndesignatedCA.RecvMsgList.Clear();
			this.OffsetList.Clear();
			this.CAList.Clear();
			// Run last so that OffsetOfUndeCa matches the now-empty CA list.
			caculate_offset();
		}
		public void AddCA(ICAData ca)
		{
			if (this._offsetList.Count() != this._caList.Count()) return;
			if (ca == null) return;
			this._caList.Add(ca);
			// A placeholder 0 keeps the two lists the same length until caculate_offset fills in
			// the real value.
			this._offsetList.Add(0);
			caculate_offset();
		}

		public bool RemoveCA(byte idx)
		{
			if (this._offsetList.Count() != this._caList.Count()) return false;
			if (idx >= this.NumberOfCa) return false;
			this._caList.RemoveAt(idx);
			this._offsetList.RemoveAt(idx);
			caculate_offset();
			return true;
		}
		public bool RemoveCA(ICAData ca)
		{
			if (ca == null) return false;
			if (this._offsetList.Count() != this._caList.Count()) return false;
			int idx = this._caList.IndexOf(ca);
			if (idx < 0) return false;
			return RemoveCA((byte)idx);
		}
		private void caculate_offset()
		{
			UInt32 offset = (UInt32)((this._offsetList.Count() * 4) + 4);
			this.OffsetOfUndeCa = offset / 4;
			offset += this.UndesignatedCA.Length;
			for (int i = 0; i < this._offsetList.Count(); i++)
			{
				this._offsetList[i] = offset / 4;
				offset += this._caList[i].Length;
			}
		}
		public UInt32 Length
		{
			get
			{
				// The 32-byte header plus the offset table and every CA, then the 2-byte
				// Reserved3, rounded up to a multiple of 4. Example: 32+4+40+24+2 = 102, padded to
				// 104.
				UInt32 length = 32 + (UInt32)NumberOfCa * 4 + UndesignatedCA.Length;
				foreach (var item in CAList)
				{
					length += item.Length;
				}
				length += 2;
				while (((length) % 4) != 0)
				{
					length++;
				}
				return length;
			}
		}

		public byte[] GetBinaryCodes()
		{
			// Recomputes the offsets so the table written below matches the current CA lengths.
			this.caculate_offset();
			var memStream = new MemoryStream();
			using (var writer = new BinaryWriter(memStream))
			{
				writer.Write(this.SpCode);
				writer.Write(this.JumpSize);
				writer.Write(this.Reserved0);
				writer.Write(this.PortNumber);
				writer.Write(this.CommunicationOptions);
				writer.Write(this.NumberOfCa);
				writer.Write(this.Address);
				writer.Write(BitConverter.GetBytes(this.DeviceName));
				writer.Write(this.CAAddress);
				writer.Write(this.BaudRateRegister);
				writer.Write(this.OffsetOfUndeCa);

				foreach (UInt32 offset in this.OffsetList)
				{
					writer.Write(offset);
				}
				this.UndesignatedCA.WriteToBuffer(writer);
				foreach (var ca in this.CAList)
				{
					ca.WriteToBuffer(writer);
				}
				// The same trailer and rounding that Length applies, so the padding matches the
				// size JumpSize was derived from.
				writer.Write(this.Reserved3);
				byte nAppend = 0;
				while (((writer.BaseStream.Length) % 4) != 0)
				{
					writer.Write(nAppend);
				}

			}
			return memStream.ToArray();
		}

		public void CopyFrom(ICanPort canPort)
		{
			this.SpCode = canPort.SpCode;
			this.Reserved0 = canPort.Reserved0;
			this.PortNumber = canPort.PortNumber;
			this.Address = canPort.Address;
			this.DeviceName = canPort.DeviceName;
			this.CommunicationOptions = canPort.CommunicationOptions;
			this.CAAddress = canPort.CAAddress;
			this.BaudRateRegister = canPort.BaudRateRegister;
			this.OffsetOfUndeCa = canPort.OffsetOfUndeCa;
			this.OffsetList.Clear();
			this.OffsetList.AddRange(canPort.OffsetList);
			this.UndesignatedCA.RecvMsgList.Clear();
			this.UndesignatedCA.RecvMsgList.AddRange(canPort.UndesignatedCA.RecvMsgList);
			this.UndesignatedCA.SendMsgList.Clear();
			this.UndesignatedCA.SendMsgList.AddRange(canPort.UndesignatedCA.SendMsgList);
			this.CAList.Clear();
			this.CAList.AddRange(canPort.CAList);
			this.Reserved3 = canPort.Reserved3;
		}

		public void ReadFromBinaryCodes(byte[] codes)
		{
			OffsetList.Clear();
			CAList.Clear();
			MemoryStream memStream = new MemoryStream(codes);
			using (var reader = new BinaryReader(memStream))
			{
				SpCode = reader.ReadUInt16();
				// The jump size and Reserved0 are read only to advance; JumpSize is recomputed
				// from Length when the block is written.
				UInt32 jump_size = reader.ReadUInt32();//jumpsize not used
				ushort reserved0 = reader.ReadUInt16();//reserved0
				PortNumber = reader.ReadByte();
				CommunicationOptions = reader.ReadByte();
				byte numCa = reader.ReadByte();
				Address = reader.ReadByte();
				DeviceName = reader.ReadUInt64();
				CAAddress = reader.ReadUInt32();
				BaudRateRegister = reader.ReadUInt32();
				OffsetOfUndeCa = reader.ReadUInt32();

				// The offsets are stored as read and are not recomputed, and each CA is built as
				// CADataJ1939.
				for (byte i = 0; i < numCa; i++)
				{
					OffsetList.Add(reader.ReadUInt32());
				}

				UndesignatedCA.ReadFromBinaryCodes(reader);
				for (byte i = 0; i < numCa; i++)
				{
					ICAData ca = new CADataJ1939();
					ca.ReadFromBinaryCodes(reader);
					CAList.Add(ca);
				}

				// The reserved trailer is discarded; padding bytes after it are not read.
				reader.ReadUInt16();
			}
			memStream.Dispose();
		}

		public byte[] GetCommentBinaryCodes()
		{
			var memStream = new MemoryStream();
			using (var writer = new BinaryWriter(memStream))
			{
				UndesignatedCA.WriteCommentToBuffer(writer);
				writer.Write(NumberOfCa);
				for (byte i = 0; i < NumberOfCa; i++)
				{
					writer.Write(i);
					CAList[i].WriteCommentToBuffer(writer);
				}
			}
			return memStream.ToArray();
		}

		public void ReadCommentFromBinaryCodes(byte[] commentData, ref int index)
		{
			MemoryStream memStream = new MemoryStream(commentData);
			using (var reader = new BinaryReader(memStream))
			{
				// The index lets a caller parse several blocks from one array; on return it is set
				// to the position after this block.
				if (index > 0)
				{
					memStream.Seek(index, SeekOrigin.Begin);
				}
				UndesignatedCA.ReadCommentFromBinaryCodes(reader);
				byte CANumber = reader.ReadByte();
				for (byte i = 0; i < CANumber; i++)
				{
					byte CAIndex = reader.ReadByte();
					// Comments are assigned by index, so entries only reach CAs already present in
					// CAList.
					if (CAIndex < NumberOfCa)
					{
						CAList[CAIndex].ReadCommentFromBinaryCodes(reader);
					}
				}
				index = (int)memStream.Position;
			}
			memStream.Dispose();
		}

		public object Clone()
		{
			CanPortJ1939 canPort = new CanPortJ1939();
			canPort.SpCode = this.SpCode;
			canPort.PortNumber = this.PortNumber;
			canPort.Address = this.Address;
			canPort.DeviceName = this.DeviceName;
			canPort.CommunicationOptions = this.CommunicationOptions;
			canPort.CAAddress = this.CAAddress;
			canPort.BaudRateRegister = this.BaudRateRegister;
			canPort.OffsetOfUndeCa = this.OffsetOfUndeCa;
			// Unlike CopyFrom, Clone clones the undesignated CA and each CA, so the copy shares no
			// CA objects with the source.
			canPort.OffsetList.AddRange(this.OffsetList);
			canPort.UndesignatedCA = (ICAData)this.UndesignatedCA.Clone();
			foreach (ICAData caData in this.CAList)
			{
				canPort.CAList.Add((ICAData)caData.Clone());
			}
			return canPort;
		}
	}
}
