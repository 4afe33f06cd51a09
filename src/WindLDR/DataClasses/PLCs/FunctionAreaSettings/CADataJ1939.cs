/*
 * Holds one controller application's setting, control fields and receive and send message lists,
 * and turns them into a fixed binary body plus a separate comment block. WriteToBuffer and
 * ReadFromBinaryCodes mirror each other field for field: the setting, the control fields, the two
 * counts, then the receive messages and the send messages. The comment block refers to messages
 * only by list position, so the body must be read first, because comments are attached only to
 * messages that already exist. Length is computed from constant sizes, and CanPortJ1939 relies on
 * it to place offsets. UndeCADataJ1939 changes which message types are created and leaves out the
 * application's own comment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
	/// <summary>
	/// One controller application: a 12-byte setting, 28 bytes of control fields and counts, then
	/// 16 bytes per receive message and 16 bytes per send message.
	/// </summary>
	public class CADataJ1939 : ICAData, ICloneable
	{
		/// <summary>
		/// Length uses these sizes instead of measuring the written bytes, so they must equal what
		/// the setting and each message actually write.
		/// </summary>
		public const ushort SEND_MSG_LENGTH = 16;
		public const ushort RECV_MSG_LENGTH = 16;
		public const ushort CA_SETTING_LENGTH = 12;

		/// <summary>
		/// A default setting object exists from construction, so WriteToBuffer and
		/// ReadFromBinaryCodes can call Setting at once unless a caller assigns null.
		/// </summary>
		private ICASetting _setting = new CASettingJ1939();
		public ICASetting Setting
		{
			get
			{
				return _setting;
			}
			set
			{
				_setting = value;
			}
		}

		/// <summary>
		/// These six fields take 4+2+2+4+2+2 = 16 bytes. With 8 for Reserved and 2+2 for the
		/// counts, that makes the 28 fixed bytes counted in Length.
		/// </summary>
		public UInt32 RecvControlRegister { get; set; }
		public UInt16 RecvAlartFlag { get; set; }
		public UInt16 RecvReqTrigger { get; set; }

		public UInt32 SendControlRegister { get; set; }
		public UInt16 SendTrigger { get; set; }
		public UInt16 SendFlag { get; set; }

		public UInt64 Reserved { get; set; }

		/// <summary>
		/// The counts have no backing field: they follow the lists, so adding or removing a message
		/// changes them at once.
		/// </summary>
		public UInt16 SendMsgNumber
		{
			get
			{
				return (ushort)this._sendMsgList.Count;
			}
		}
		public UInt16 RecvMsgNumber
		{
			get
			{
				return (ushort)this._recvMsgList.Count;
			}
		}
		/// <summary>
		/// The lists have no setter and are changed in place by callers. A message's position in
		/// the list is the index used in the comment block.
		/// </summary>
		private List<ICASendMessage> _sendMsgList = new List<ICASendMessage>();
		public List<ICASendMessage> SendMsgList
		{
			get { return this._sendMsgList; }
		}
		private List<ICARecvMessage> _recvMsgList = new List<ICARecvMessage>();
		public List<ICARecvMessage> RecvMsgList
		{
			get { return this._recvMsgList; }
		}

		public string Comment { get; set; }
		
		/// <summary>
		/// Comment starts empty rather than null, so a new instance writes a zero-length comment.
		/// </summary>
		public CADataJ1939()
		{
			Comment = string.Empty;
		}

		/// <summary>
		/// For example, 2 receive messages and 1 send message give 12 + 28 + 2*16 + 1*16 = 88
		/// bytes. The result is cast to ushort and wraps on very large message counts.
		/// </summary>
		public UInt16 Length
		{
			get
			{
				return (ushort)(CA_SETTING_LENGTH + 28 + SendMsgNumber * SEND_MSG_LENGTH + RecvMsgNumber * RECV_MSG_LENGTH);
			}
		}
		/// <summary>
		/// The field order here must match ReadFromBinaryCodes exactly, or every field after the
		/// first difference is misread.
		/// </summary>
		public void WriteToBuffer(BinaryWriter writer)
		{
			this.Setting.WriteToBuffer(writer);
			writer.Write(this.RecvControlRegister);
			writer.Write(this.RecvAlartFlag);
			writer.Write(this.RecvReqTrigger);
			writer.Write(this.SendControlRegister);
			writer.Write(this.SendTrigger);
			writer.Write(this.SendFlag);
			writer.Write(this.Reserved);
			// Receive messages are written before send messages, and ReadFromBinaryCodes expects
			// that same order.
			writer.Write(this.RecvMsgNumber);
			writer.Write(this.SendMsgNumber);

			// Messages are written in list order, so on reading they return at the same indices
			// that the comment block uses.
			foreach (ICARecvMessage msg in this.RecvMsgList)
			{
				msg.WriteToBuffer(writer);
			}
			foreach (var msg in this.SendMsgList)
			{
				msg.WriteToBuffer(writer);
			}
		}
		/// <summary>
		/// Both lists are cleared first, so reading into an existing object replaces its messages
		/// instead of appending to them. The setting is read into the existing Setting object.
		/// </summary>
		public virtual void ReadFromBinaryCodes(BinaryReader reader)
		{
			this.RecvMsgList.Clear();
			this.SendMsgList.Clear();

			this.Setting.ReadFromBinaryCodes(reader);
			this.RecvControlRegister = reader.ReadUInt32();
			this.RecvAlartFlag = reader.ReadUInt16();
			this.RecvReqTrigger = reader.ReadUInt16();
			this.SendControlRegister = reader.ReadUInt32();
			this.SendTrigger = reader.ReadUInt16();
			this.SendFlag = reader.ReadUInt16();
			// The reserved 8 bytes are skipped, so Reserved keeps its previous value.
			reader.ReadUInt64();
			// The counts are 16-bit here, while the comment block stores them as single bytes.
			UInt16 recvMsgCount = reader.ReadUInt16();
			UInt16 sendMsgCount = reader.ReadUInt16();

			// Each new message reads its own bytes, so the stream moves 16 bytes per message when
			// the sizes match the constants.
			for (UInt16 i = 0; i < recvMsgCount; i++)
			{
				ICARecvMessage recvMsg = new CARecvMessageJ1939();
				recvMsg.ReadFromBinaryCodes(reader);
				this.RecvMsgList.Add(recvMsg);
			}
			for (UInt16 i = 0; i < sendMsgCount; i++)
			{
				ICASendMessage sendMsg = new CASendMessageJ1939();
				sendMsg.ReadFromBinaryCodes(reader);
				this.SendMsgList.Add(sendMsg);
			}
		}

		/// <summary>
		/// Each comment is written as a 1-byte UTF-8 length followed by its bytes; a comment is cut
		/// to 255 bytes. Message counts and indices are also single bytes.
		/// </summary>
		public virtual void WriteCommentToBuffer(BinaryWriter writer)
		{
			// A null comment is written as length 0.
			byte length = Comment == null ? (byte)0 : (byte)Math.Min(Encoding.UTF8.GetByteCount(Comment), 255);
			writer.Write(length);
			if (length > 0)
			{
				// The whole string is encoded, but only the first length bytes are written, which
				// applies the 255-byte cap.
				writer.Write(Encoding.UTF8.GetBytes(Comment), 0, length);
			}
			// With 3 receive messages this writes 03, then for each message its index 00, 01 or
			// 02, a length byte and the text bytes.
			writer.Write((byte)this.RecvMsgNumber);
			for (int i = 0; i < RecvMsgNumber; i++)
			{
				writer.Write((byte)i);
				string msgComment = this.RecvMsgList[i].Comment;
				length = msgComment == null ? (byte)0 : (byte)Math.Min(Encoding.UTF8.GetByteCount(msgComment), 255);
				writer.Write(length);
				if (length > 0)
				{
					writer.Write(Encoding.UTF8.GetBytes(this.RecvMsgList[i].Comment), 0, length);
				}
			}
			writer.Write((byte)this.SendMsgNumber);
			for (int i = 0; i < SendMsgNumber; i++)
			{
				writer.Write((byte)i);
				string msgComment = this.SendMsgList[i].Comment;
				length = msgComment == null ? (byte)0 : (byte)Math.Min(Encoding.UTF8.GetByteCount(msgComment), 255);
				writer.Write(length);
				if (length > 0)
				{
					writer.Write(Encoding.UTF8.GetBytes(this.SendMsgList[i].Comment), 0, length);
				}
			}
		}
		/// <summary>
		/// Call this only after the message lists are filled, because it assigns comments to
		/// existing messages by index and never creates any.
		/// </summary>
		public virtual void ReadCommentFromBinaryCodes(BinaryReader reader)
		{
			byte length = reader.ReadByte();
			// With length 0 the existing Comment is kept, not cleared; message comments with
			// length 0 are set to empty.
			if (length > 0)
			{
				Comment = Encoding.UTF8.GetString(reader.ReadBytes(length));
			}
			byte recvMsgNumber = reader.ReadByte();
			byte index;
			string comment;
			for (byte i = 0; i < recvMsgNumber; i++)
			{
				index = reader.ReadByte();
				length = reader.ReadByte();
				comment = length > 0 ? Encoding.UTF8.GetString(reader.ReadBytes(length)) : string.Empty;
				// Comments whose index has no matching message are dropped, which keeps the reader
				// aligned on the data that follows.
				if (index < RecvMsgNumber) RecvMsgList[index].Comment = comment;
			}
			byte sendMsgNumber = reader.ReadByte();
			for (byte i = 0; i < sendMsgNumber; i++)
			{
				index = reader.ReadByte();
				length = reader.ReadByte();
				comment = length > 0 ? Encoding.UTF8.GetString(reader.ReadBytes(length)) : string.Empty;
				if (index < SendMsgNumber) SendMsgList[index].Comment = comment;
			}
		}

		/// <summary>
		/// This is a deep copy: the setting and each message are cloned into fresh lists, so
		/// editing the copy leaves the source unchanged.
		/// </summary>
		public virtual object Clone()
		{
			CADataJ1939 canData = new CADataJ1939();
			canData.Setting = (ICASetting)this.Setting.Clone();
			canData.RecvControlRegister = this.RecvControlRegister;
			canData.RecvAlartFlag = this.RecvAlartFlag;
			canData.RecvReqTrigger = this.RecvReqTrigger;
			canData.SendControlRegister = this.SendControlRegister;
			canData.SendTrigger = this.SendTrigger;
			canData.SendFlag = this.SendFlag;
			canData.Reserved = this.Reserved;
			// Strings are immutable, so Comment can be shared without being copied.
			canData.Comment = this.Comment;

			foreach (ICARecvMessage recvMsg in this.RecvMsgList)
			{
				canData.RecvMsgList.Add((ICARecvMessage)recvMsg.Clone());
			}
			foreach (ICASendMessage sendMsg in this.SendMsgList)
			{
				canData.SendMsgList.Add((ICASendMessage)sendMsg.Clone());
			}

			return canData;
		}
	}

	/// <summary>
	/// The undesignated CA has no comment of its own in the comment block, and it creates the Unde
	/// message types when reading.
	/// </summary>
	public class UndeCADataJ1939 : CADataJ1939
	{
		/// <summary>
		/// The byte layout is the same as in the base class. Only the created message types differ.
		/// </summary>
		public override void ReadFromBinaryCodes(BinaryReader reader)
		{
			this.RecvMsgList.Clear();
			this.SendMsgList.Clear();

			this.Setting.ReadFromBinaryCodes(reader);
			this.RecvControlRegister = reader.ReadUInt32();
			this.RecvAlartFlag = reader.ReadUInt16();
			this.RecvReqTrigger = reader.ReadUInt16();
			this.SendControlRegister = reader.ReadUInt32();
			this.SendTrigger = reader.ReadUInt16();
			this.SendFlag = reader.ReadUInt16();
			reader.ReadUInt64();
			UInt16 recvMsgCount = reader.ReadUInt16();
			UInt16 sendMsgCount = reader.ReadUInt16();

			for (UInt16 i = 0; i < recvMsgCount; i++)
			{
				ICARecvMessage recvMsg = new UndeCARecvMessageJ1939();
				recvMsg.ReadFromBinaryCodes(reader);
				this.RecvMsgList.Add(recvMsg);
			}
			for (UInt16 i = 0; i < sendMsgCount; i++)
			{
				ICASendMessage sendMsg = new UndeCASendMessageJ1939();
				sendMsg.ReadFromBinaryCodes(reader);
				this.SendMsgList.Add(sendMsg);
			}
		}
		/// <summary>
		/// Unlike the base class, this writes no leading CA comment field.
		/// </summary>
		public override void WriteCommentToBuffer(BinaryWriter writer)
		{
			writer.Write((byte)this.RecvMsgNumber);
			for (int i = 0; i < RecvMsgNumber; i++)
			{
				writer.Write((byte)i);
				string msgComment = this.RecvMsgList[i].Comment;
				byte length = msgComment == null ? (byte)0 : (byte)Math.Min(Encoding.UTF8.GetByteCount(msgComment), 255);
				writer.Write(length);
				if (length > 0)
				{
					writer.Write(Encoding.UTF8.GetBytes(this.RecvMsgList[i].Comment), 0, length);
				}
			}
			writer.Write((byte)this.SendMsgNumber);
			for (int i = 0; i < SendMsgNumber; i++)
			{
				writer.Write((byte)i);
				string msgComment = this.SendMsgList[i].Comment;
				byte length = msgComment == null ? (byte)0 : (byte)Math.Min(Encoding.UTF8.GetByteCount(msgComment), 255);
				writer.Write(length);
				if (length > 0)
				{
					writer.Write(Encoding.UTF8.GetBytes(this.SendMsgList[i].Comment), 0, length);
				}
			}
		}
		/// <summary>
		/// No leading comment length is read here. Pairing the base writer with this reader, or
		/// this writer with the base reader, shifts every following byte.
		/// </summary>
		public override void ReadCommentFromBinaryCodes(BinaryReader reader)
		{
			byte recvMsgNumber = reader.ReadByte();
			byte length, index;
			string comment;
			for (byte i = 0; i < recvMsgNumber; i++)
			{
				index = reader.ReadByte();
				length = reader.ReadByte();
				comment = length > 0 ? Encoding.UTF8.GetString(reader.ReadBytes(length)) : string.Empty;
				if (index < RecvMsgNumber) RecvMsgList[index].Comment = comment;
			}
			byte sendMsgNumber = reader.ReadByte();
			for (byte i = 0; i < sendMsgNumber; i++)
			{
				index = reader.ReadByte();
				length = reader.ReadByte();
				comment = length > 0 ? Encoding.UTF8.GetString(reader.ReadBytes(length)) : string.Empty;
				if (index < SendMsgNumber) SendMsgList[index].Comment = comment;
			}
		}
		/// <summary>
		/// This is overridden so that the copy stays an UndeCADataJ1939 and keeps its message types
		/// and comment layout.
		/// </summary>
		public override object Clone()
		{
			UndeCADataJ1939 canData = new UndeCADataJ1939();
			canData.Setting = (ICASetting)this.Setting.Clone();
			canData.RecvControlRegister = this.RecvControlRegister;
			canData.RecvAlartFlag = this.RecvAlartFlag;
			canData.RecvReqTrigger = this.RecvReqTrigger;
			canData.SendControlRegister = this.SendControlRegister;
			canData.SendTrigger = this.SendTrigger;
			canData.SendFlag = this.SendFlag;
			canData.Reserved = this.Reserved;
			canData.Comment = this.Comment;

			foreach (ICARecvMessage recvMsg in this.RecvMsgList)
			{
				canData.RecvMsgList.Add((ICARecvMessage)recvMsg.Clone());
			}
			foreach (ICASendMessage sendMsg in this.SendMsgList)
			{
				canData.SendMsgList.Add((ICASendMessage)sendMsg.Clone());
			}

			return canData;
		}
	}
}
