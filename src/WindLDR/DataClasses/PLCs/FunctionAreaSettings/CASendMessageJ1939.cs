/*
 * Defines the 16-byte send and receive message records that a CA entry is written as. The enable
 * flag, the message type and, for send records only, the priority are bits of the one Options
 * byte, and their properties mask and shift those bits. WriteToBuffer and ReadFromBinaryCodes use
 * the same field order, so a written record reads back, except that reserved fields are skipped on
 * read and keep their current values. Clone copies every stored field, including Comment, which is
 * not part of the binary record. The two empty subclasses inherit this behaviour unchanged.
 */
using System;
using System.IO;
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
	public class CASendMessageJ1939 : ICASendMessage, ICloneable
	{
		private const byte STANDARD_MESSAGE = 0;
		private const byte CYCLIC_MESSAGE = 1;
		/// <summary>
		/// Options layout used by the properties below: bit 7 is enable, bit 3 is type, and bits
		/// 0–2 are priority.
		/// </summary>
		private const byte MASK_ENABLE_SEND_MESSAGE = 0x80;
		private const byte MASK_TYPE_OF_CYCLE_TO_SEND = 0x08;

		public ushort PGN { get; set; }
		public byte Options { get; set; }
		public byte Reserved0 { get; set; }
		public UInt16 MaxLength { get; set; }
		public UInt16 CycleToSend { get; set; }
		public UInt32 DataStorage { get; set; }
		public UInt32 Reserved1 { get; set; }
		public string Comment { get; set; }

		public CASendMessageJ1939()
		{
			// Starting from Options 0, these setters give 0x80, then 0x80 & 0x87 = 0x80, and
			// priority 6 then makes 0x86.
			Enabled = true;
			Type = STANDARD_MESSAGE;
			Priority = 6;
			Reserved0 = 0;
			Reserved1 = 0;
			MaxLength = 8;
			CycleToSend = 100;
			Comment = string.Empty;
		}
		public bool Enabled
		{
			get
			{
				return ((this.Options & MASK_ENABLE_SEND_MESSAGE) == MASK_ENABLE_SEND_MESSAGE);
			}
			set
			{
				if (value)
				{
					this.Options |= MASK_ENABLE_SEND_MESSAGE;
				}
				else
				{
					// Masking with 0x0F drops the enable bit and bits 4–6, but keeps the type and
					// priority bits.
					this.Options &= 0x0F;
				}
			}
		}
		public byte Type
		{
			get
			{
				// Returns 0 or 1, matching STANDARD_MESSAGE and CYCLIC_MESSAGE.
				return (byte)((this.Options & MASK_TYPE_OF_CYCLE_TO_SEND) >> 3);
			}
			set
			{
				// Any value other than 0 or 1 leaves Options unchanged; 0x87 clears the type bit
				// together with bits 4–6.
				if (value == STANDARD_MESSAGE)
				{
					this.Options &= 0x87;
					return;
				}
				else if (value == CYCLIC_MESSAGE)
				{
					this.Options |= MASK_TYPE_OF_CYCLE_TO_SEND;
				}
			}
		}
		public byte Priority
		{
			get
			{
				return (byte)(this.Options & 0x07);
			}
			set
			{
				// Only the low three bits are stored, so 9 becomes 1, and 0x88 keeps enable and
				// type. Example: Options 0x88 with priority 6 becomes 0x8E.
				byte newPriority = (byte)(value & 0x07);
				this.Options = (byte)((this.Options & 0x88) | newPriority);
			}
		}
		
		public void WriteToBuffer(BinaryWriter writer)
		{
			// A standard message is written with cycle 0, and that 0 stays in CycleToSend
			// afterwards.
			if (this.Type == STANDARD_MESSAGE)
			{
				this.CycleToSend = 0;
			}
			// Layout, little-endian: PGN 2, Options 1, Reserved0 1, MaxLength 2, CycleToSend 2,
			// DataStorage 4, Reserved1 4, which is 16 bytes.
			writer.Write(this.PGN);
			writer.Write(this.Options);
			writer.Write(this.Reserved0);
			writer.Write(this.MaxLength);
			writer.Write(this.CycleToSend);
			writer.Write(this.DataStorage);
			writer.Write(this.Reserved1);
		}
		public void ReadFromBinaryCodes(BinaryReader reader)
		{
			this.PGN = reader.ReadUInt16();
			this.Options = reader.ReadByte();
			// The reserved byte and the trailing UInt32 are consumed only to stay aligned;
			// Reserved0 and Reserved1 keep their current values.
			reader.ReadByte();
			this.MaxLength = reader.ReadUInt16();
			this.CycleToSend = reader.ReadUInt16();
			this.DataStorage = reader.ReadUInt32();
			reader.ReadUInt32();
		}

		public object Clone()
		{
			CASendMessageJ1939 msg = new CASendMessageJ1939();
			msg.CycleToSend = this.CycleToSend;
			msg.DataStorage = this.DataStorage;
			msg.MaxLength = this.MaxLength;
			msg.Options = this.Options;
			msg.PGN = this.PGN;
			msg.Reserved0 = this.Reserved0;
			msg.Reserved1 = this.Reserved1;
			msg.Comment = this.Comment;
			return msg;
		}
	}

	public class CARecvMessageJ1939 : ICARecvMessage, ICloneable
	{
		private const byte STANDARD_MESSAGE = 0;
		private const byte REQUEST_MESSAGE = 1;
		private const byte MASK_ENABLE_RECV_MESSAGE = 0x80;
		private const byte MASK_REQUEST_MESSAGE = 0x08;

		public ushort PGN { get; set; }
		public byte Options { get; set; }
		public byte Reserved0 { get; set; }
		public UInt16 MaxLength { get; set; }
		public UInt32 DataStorage { get; set; }
		public UInt16 Timeout { get; set; }
		public UInt32 Reserved1 { get; set; }
		public string Comment { get; set; }
		
		public CARecvMessageJ1939()
		{
			Enabled = true;
			Type = STANDARD_MESSAGE;
			Timeout = 0;
			MaxLength = 8;
			Reserved0 = 0;
			Reserved1 = 0;
			Comment = string.Empty;
		}
		public byte Type
		{
			get
			{
				return (byte)((this.Options & MASK_REQUEST_MESSAGE) >> 3);
			}
			set
			{
				if (value == STANDARD_MESSAGE)
				{
					// Masking with 0x80 keeps only the enable bit, so every other Options bit is
					// cleared along with the type bit.
					this.Options &= MASK_ENABLE_RECV_MESSAGE;
					return;
				}
				else if (value == REQUEST_MESSAGE)
				{
					this.Options |= MASK_REQUEST_MESSAGE;
				}
			}
		}
		public bool Enabled
		{
			get
			{
				return ((this.Options & MASK_ENABLE_RECV_MESSAGE) == MASK_ENABLE_RECV_MESSAGE);
			}
			set
			{
				if (value)
				{
					this.Options = MASK_ENABLE_RECV_MESSAGE;
				}
				else
				{
					this.Options = 0;
				}
			}
		}
		
		/// <summary>
		/// Uses the same 16-byte layout as the send record, with Timeout in the slot that holds
		/// CycleToSend there.
		/// </summary>
		public void WriteToBuffer(BinaryWriter writer)
		{
			writer.Write(this.PGN);
			writer.Write(this.Options);
			writer.Write(this.Reserved0);
			writer.Write(this.MaxLength);
			writer.Write(this.Timeout);
			writer.Write(this.DataStorage);
			writer.Write(this.Reserved1);
		}
		public void ReadFromBinaryCodes(BinaryReader reader)
		{
			this.PGN = reader.ReadUInt16();
			this.Options = reader.ReadByte();
			reader.ReadByte();
			this.MaxLength = reader.ReadUInt16();
			this.Timeout = reader.ReadUInt16();
			this.DataStorage = reader.ReadUInt32();
			reader.ReadUInt32();
		}

		public object Clone()
		{
			CARecvMessageJ1939 msg = new CARecvMessageJ1939();
			msg.DataStorage = this.DataStorage;
			msg.MaxLength = this.MaxLength;
			msg.Options = this.Options;
			msg.PGN = this.PGN;
			msg.Reserved0 = this.Reserved0;
			msg.Reserved1 = this.Reserved1;
			msg.Timeout = this.Timeout;
			msg.Comment = this.Comment;
			return msg;
		}
	}

	public class UndeCARecvMessageJ1939 : CARecvMessageJ1939 { }

	public class UndeCASendMessageJ1939 : CASendMessageJ1939 { }
}
