/*
 * Reads and writes two binary layouts: the header at the start of a ladder file, and the
 * PLC-specific block at the front of a code buffer. The ladder header is a fixed sequence of
 * Int32-length-prefixed ASCII strings (a prompt tag followed by its value) mixed with raw integers
 * and byte runs. WriteHeaderToLDRFile emits them from instance fields, and ReadHeaderFromLDRFile
 * checks each tag and refills the same fields, so the two must change together, field for field.
 * The code-buffer methods branch on the PLC family and move timer, counter and label tables
 * between a DataBuffer and the IPlc, and each read branch mirrors its write branch byte for byte.
 */
namespace WindLDR.Serialization
{
	using System;
	using System.IO;
	using System.Text;
	using System.Drawing;
	using System.Collections.Generic;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.DataClasses.PLCs;

	/// <summary>
	/// One instance holds the whole header state in fields, so it can write what it was constructed
	/// with, or be filled by a read and then queried, as GetWindLDRFileVersion does.
	/// </summary>
	public class LadderHeaderSerializer
	{
		#region Private Constants

		/// <summary>
		/// Each prompt is written verbatim as a tag and matched on read with an exact Equals, so
		/// changing any text makes earlier files fail to read. Most sections then throw, and a
		/// mismatched title page makes the read return false.
		/// </summary>
		const string m_sCreatedWithVersionPromt = "Created With:";
		const string m_sPLCTypePrompt			= "PLC Type:";
		const string m_sLastCompliedPrompt		= "Last Compiled:" ;
		const string m_sLastTransferedPrompt	= "Last Transferred:";
		const string m_sTransferredFilenamePrompt = "Transferred Filename:";
		const string m_sLastModifiedPrompt		= "Last Modified:";
		const string m_sTitlePagePrompt			= "Title Page";
		#endregion Private Constants
		#region Private Data Members
		private string m_sWindLDRVersion;
		/// <summary>
		/// Set by the constructor and by a read, but the writer takes the PLC name from
		/// GlobalFunctions.PLCType instead of this field.
		/// </summary>
		private string m_sPLCType;
		private int	 m_deviceNumber;
		private string m_sCommunicationPort;
		/// <summary>
		/// The three date fields and the file name default to empty, which the writer emits as a
		/// zero length prefix with no bytes after it.
		/// </summary>
		private string m_sLastCompiledDate;
		private string m_sLastTransferedDate;
		private string m_sTransferedFileName;
		private string m_sLastModifiedDate;
        #endregion Private Data Members
		 
		#region process attribs
		/// <summary>
		/// Written as raw integers in declaration order after the date strings and read back in the
		/// same order. The initial values are what a freshly constructed serializer writes, and any
		/// read overwrites them all.
		/// </summary>
		int m_Offset					= 0;
		/// <summary>
		/// A ushort, so it takes 2 bytes in the header rather than 4, and the reader uses
		/// ReadUInt16 to match; changing its type shifts every later field.
		/// </summary>
		ushort  m_RungIndexCursor		= 0;
		int m_RungIndexCursorPosX		= 0;
		int m_RungIndexCursorPosY		= 0;
		int m_MDIChildWindowStartPositionX = 68;
		int m_MDIChildWindowStartPositionY = 85;
		int m_MDIChildWindowEndPositionX = 102;
		int m_MDIChildWindowEndPositionY = 119;
		int	m_MDIChildWindowSizeLeft = 1;
		int m_MDIChildWindowSizeTop = 2;
		int m_MDIChildWindowSizeRight = 3;
		int m_MDIChildWindowSizeBottom = 4;
		int m_BasicToolBarDocStatus = 0;
		int m_BasicToolBarLocation = 34952;
		int m_BasicToolBarPositionX = 136;
		int m_BasicToolBarPositionY = 153;
		int m_AdvancedToolBarDocStatus = 1;
		int m_AdvancedToolBarLocation = 4369;
		int m_AdvancedToolBarPositionX = 238;
		int m_AdvancedToolBarPositionY = 255;
		/// <summary>
		/// Written raw and read back as exactly 4 bytes, so an array of any other length would
		/// misalign everything after it on the next read.
		/// </summary>
		byte[] m_HardwareSetting = new byte[4] { 0,0,0,0 };
		#endregion process attribs

		/// <summary>
		/// Byte count of the program header that starts the code buffer for every family except
		/// FC4A and FC5A brick; the writer pads it with zeros and the reader copies it into
		/// plc.ProgramHeader.
		/// </summary>
		private const int CODE_HEADER_SIZE = 48;

		/// <summary>
		/// Filled only when reading a file whose stored PLC name is FT1A, from the single byte the
		/// writer takes from GlobalFunctions.ProgramType.
		/// </summary>
		private int programType;

		/// <summary>
		/// Set by the ILadder read overload from its argument; the FT1A byte decision in the reader
		/// uses the PLC name stored in the file instead.
		/// </summary>
		private WindLDR.Globals.Enums.EnumPLCTypes plcTypeFromFile;
		
		#region Constructors
		public LadderHeaderSerializer()
		{
			XMLResourceManager resourceManager = XMLResourceManager.Default;

            m_sWindLDRVersion			= "WindLDR 9.5.0";
            // The PLC name starts as the currently selected PLC and is replaced by whatever name a
            // read finds in the file.
            m_sPLCType = GlobalFunctions.CurrentPLC;
			m_deviceNumber				= 0;
			m_sLastCompiledDate			= string.Empty;
			m_sLastTransferedDate		= string.Empty;
			m_sTransferedFileName		= string.Empty;
			m_sLastModifiedDate			= string.Empty;
			m_sCommunicationPort		= "COM1";
		}

        /// <summary>
        /// Captures the ladder's current rung index and start position so that a later write
        /// records where the cursor was. Convert.ToUInt16 throws OverflowException if the index
        /// falls outside 0 to 65535.
        /// </summary>
        public LadderHeaderSerializer(ILadder ladder)
            : this()
		{
            m_RungIndexCursor = Convert.ToUInt16(ladder.CurrentRungIndex);
            m_RungIndexCursorPosX = ladder.GetCurrentStartPostion().X;
            m_RungIndexCursorPosY = ladder.GetCurrentStartPostion().Y;
		}

		#endregion Constructors

		#region Public Methods
		/// <summary>
		/// Builds the whole header in memory and issues a single Write, so an exception while
		/// building leaves the stream untouched. Each string becomes its Int32 Length followed by
		/// its ASCII bytes, one byte per char, so the prefix equals the byte count. For example,
		/// "PLC Type:" is 9 chars and becomes a 4-byte length of 9 followed by 9 bytes.
		/// </summary>
		public void WriteHeaderToLDRFile( Stream l_fileStream, int a_LDRFileVersion  )
		{
			try
			{
				List<byte> bufferToWrite = new List<byte>();

				//headers intial bytes
				byte[] initialbytes ={58,1,1,0,0};
				// The reader skips exactly these 5 bytes without checking them, so their count
				// must not change.
				bufferToWrite.AddRange(initialbytes);

				bufferToWrite.AddRange(BitConverter.GetBytes(m_sCreatedWithVersionPromt.Length));
				bufferToWrite.AddRange(ConvertStringToByteArray(m_sCreatedWithVersionPromt));
				bufferToWrite.AddRange(BitConverter.GetBytes( m_sWindLDRVersion.Length));
				bufferToWrite.AddRange(ConvertStringToByteArray( m_sWindLDRVersion ));
				// The file version sits as a bare integer between the version string and the PLC
				// prompt; the reader hands it back through its ref parameter.
				bufferToWrite.AddRange(BitConverter.GetBytes(a_LDRFileVersion));
				bufferToWrite.AddRange(BitConverter.GetBytes( m_sPLCTypePrompt.Length ));
                bufferToWrite.AddRange(ConvertStringToByteArray(m_sPLCTypePrompt));
                // An unmapped PLC type yields an empty name, written with a zero length prefix; on
                // read, the empty name is what decides whether the FT1A byte is consumed.
                bufferToWrite.AddRange(BitConverter.GetBytes(GetPLCType(GlobalFunctions.PLCType).Length));
				bufferToWrite.AddRange(ConvertStringToByteArray(GetPLCType(GlobalFunctions.PLCType)));
                // This optional byte makes the header length depend on the PLC. The reader decides
                // whether to consume it from the PLC name stored just above, so a name in
                // GetPLCType for which IsFT1A disagrees would shift every field after it.
                if(GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    bufferToWrite.Add((byte)GlobalFunctions.ProgramType);
                }   
				bufferToWrite.AddRange(BitConverter.GetBytes(m_deviceNumber));
                // The port is the only string written without a prompt; the reader accepts it only
                // when it starts with "COM".
                bufferToWrite.AddRange(BitConverter.GetBytes(m_sCommunicationPort.Length));
                bufferToWrite.AddRange(ConvertStringToByteArray(m_sCommunicationPort));
				bufferToWrite.AddRange(m_HardwareSetting);
				bufferToWrite.AddRange(BitConverter.GetBytes(m_sLastCompliedPrompt.Length));
                bufferToWrite.AddRange(ConvertStringToByteArray(m_sLastCompliedPrompt));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_sLastCompiledDate.Length));
                bufferToWrite.AddRange(ConvertStringToByteArray(m_sLastCompiledDate));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_sLastTransferedPrompt.Length));
                bufferToWrite.AddRange(ConvertStringToByteArray(m_sLastTransferedPrompt));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_sLastTransferedDate.Length));
                bufferToWrite.AddRange(ConvertStringToByteArray( m_sLastTransferedDate ));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_sTransferredFilenamePrompt.Length));
                bufferToWrite.AddRange(ConvertStringToByteArray(m_sTransferredFilenamePrompt));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_sTransferedFileName.Length));
                bufferToWrite.AddRange(ConvertStringToByteArray( m_sTransferedFileName ));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_sLastModifiedPrompt.Length));
                bufferToWrite.AddRange(ConvertStringToByteArray(m_sLastModifiedPrompt));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_sLastModifiedDate.Length));
                bufferToWrite.AddRange(ConvertStringToByteArray( m_sLastModifiedDate ));
				// From here the rung cursor goes out as an int, then the ushort index (2 bytes),
				// then two ints.
				bufferToWrite.AddRange(BitConverter.GetBytes(m_Offset));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_RungIndexCursor));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_RungIndexCursorPosX));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_RungIndexCursorPosY));

				//added to allow reading the header on tatus bar.
				byte[] statusbytes ={11,11,0,0,22,22,0,0,33,33,0,0};
				// The reader skips these 12 bytes unchecked, so only their count matters to it.
				bufferToWrite.AddRange(statusbytes);

				// Sixteen window and toolbar integers, 64 bytes in all, which the reader assigns
				// back in exactly this order.
				bufferToWrite.AddRange(BitConverter.GetBytes(m_MDIChildWindowStartPositionX));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_MDIChildWindowStartPositionY));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_MDIChildWindowEndPositionX));         
                bufferToWrite.AddRange(BitConverter.GetBytes(m_MDIChildWindowEndPositionY));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_MDIChildWindowSizeLeft));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_MDIChildWindowSizeTop));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_MDIChildWindowSizeRight)); 
                bufferToWrite.AddRange(BitConverter.GetBytes(m_MDIChildWindowSizeBottom));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_BasicToolBarDocStatus));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_BasicToolBarLocation));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_BasicToolBarPositionX));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_BasicToolBarPositionY)); 
                bufferToWrite.AddRange(BitConverter.GetBytes(m_AdvancedToolBarDocStatus));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_AdvancedToolBarLocation));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_AdvancedToolBarPositionX));
                bufferToWrite.AddRange(BitConverter.GetBytes(m_AdvancedToolBarPositionY));
				// The title page tag closes the header; finding it is the only condition under
				// which ReadHeaderFromLDRFile returns true.
				bufferToWrite.AddRange(BitConverter.GetBytes(m_sTitlePagePrompt.Length));
				bufferToWrite.AddRange(ConvertStringToByteArray(m_sTitlePagePrompt));

                l_fileStream.Write(bufferToWrite.ToArray(), 0, bufferToWrite.Count);
			}
			catch(Exception)
			{
				throw;
			}	
		}

		/// <summary>
		/// Mirrors the writer field by field, advancing the stream as it goes. A mismatched prompt,
		/// or a port not starting with "COM", throws "File Format is Incorrect", while a mismatched
		/// final title tag returns false instead. Only OverflowException is rewrapped, so an
		/// EndOfStreamException from a truncated file reaches the caller unchanged. The
		/// BinaryReader is never disposed, which leaves the caller's stream open and positioned
		/// just past the title tag.
		/// </summary>
		public bool ReadHeaderFromLDRFile( Stream a_fileStream, ref int a_LDRFileVersion )
		{			
			BinaryReader reader = new BinaryReader( a_fileStream );

			try
			{
				Int32 fileHeaderLength = 0;
                string headerTag = string.Empty;
                // Consumes the 5 leading bytes that the writer emits first, without validating
                // them.
                reader.ReadBytes(5);

				fileHeaderLength = reader.ReadInt32();
				headerTag = ReadHeaderString( reader, fileHeaderLength );
				if(headerTag.Equals(m_sCreatedWithVersionPromt))
				{
					fileHeaderLength = reader.ReadInt32();
					m_sWindLDRVersion = ReadHeaderString( reader, fileHeaderLength );
				}
				else
				{
					throw new Exception("File Format is Incorrect");
				}

				// Assigned through ref before the later sections are checked, so a caller that
				// catches a later format exception still sees this value.
				a_LDRFileVersion = reader.ReadInt32();

				fileHeaderLength = reader.ReadInt32();
				headerTag = ReadHeaderString( reader, fileHeaderLength );
				if(headerTag.Equals(m_sPLCTypePrompt))
				{
					fileHeaderLength = reader.ReadInt32();
					m_sPLCType = ReadHeaderString( reader, fileHeaderLength );
				}
				else
				{
					throw new Exception("File Format is Incorrect");
				}
				
				// Uses the PLC name stored in the file, not the currently selected PLC. A file
				// written for FT1A therefore reads correctly while another PLC is selected, and a
				// non-FT1A file never has a byte consumed here.
				if(GlobalFunctions.IsFT1A(GlobalFunctions.GetEnumPLCTypeFromPLCName(m_sPLCType)))
                {
                    programType = reader.ReadByte();
                }

				m_deviceNumber = reader.ReadInt32();

				fileHeaderLength = reader.ReadInt32();
				headerTag = ReadHeaderString( reader, fileHeaderLength );
				if(headerTag.Substring(0,3).Equals("COM"))
				{
					m_sCommunicationPort = headerTag;
				}
				else
				{
					throw new Exception("File Format is Incorrect");
				}

				// Replaces the array with whatever ReadBytes returns; at the end of the stream
				// this can be shorter than 4 bytes.
				m_HardwareSetting = reader.ReadBytes(4);

				fileHeaderLength = reader.ReadInt32();
				headerTag = ReadHeaderString( reader, fileHeaderLength );
				if(headerTag.Equals(m_sLastCompliedPrompt))
				{
					fileHeaderLength = reader.ReadInt32();
					m_sLastCompiledDate = ReadHeaderString( reader, fileHeaderLength );
				}
				else
				{
					throw new Exception("File Format is Incorrect");
				}

				fileHeaderLength = reader.ReadInt32();
				headerTag = ReadHeaderString( reader, fileHeaderLength );
				if(headerTag.Equals(m_sLastTransferedPrompt))
				{
					fileHeaderLength = reader.ReadInt32();
					m_sLastTransferedDate = ReadHeaderString( reader, fileHeaderLength );
				}
				else
				{
					throw new Exception("File Format is Incorrect");
				}

				fileHeaderLength = reader.ReadInt32();
				headerTag = ReadHeaderString( reader, fileHeaderLength );
				if(headerTag.Equals(m_sTransferredFilenamePrompt))
				{
					fileHeaderLength = reader.ReadInt32();
					m_sTransferedFileName = ReadHeaderString( reader, fileHeaderLength );
				}
				else
				{
					throw new Exception("File Format is Incorrect");
				}

				fileHeaderLength = reader.ReadInt32();
				headerTag = ReadHeaderString( reader, fileHeaderLength );
				if(headerTag.Equals(m_sLastModifiedPrompt))
				{
					fileHeaderLength = reader.ReadInt32();
					m_sLastModifiedDate = ReadHeaderString( reader, fileHeaderLength );
				}
				else
				{
					throw new Exception("File Format is Incorrect");
				}

				m_Offset = reader.ReadInt32();
                // Two bytes, matching the ushort the writer emits for the rung index.
                m_RungIndexCursor = reader.ReadUInt16();
                m_RungIndexCursorPosX = reader.ReadInt32();
                m_RungIndexCursorPosY = reader.ReadInt32();

				// Discards the 12 status bytes the writer appends after the cursor fields.
				reader.ReadBytes(12);
					
				m_MDIChildWindowStartPositionX = reader.ReadInt32();
				m_MDIChildWindowStartPositionY = reader.ReadInt32();
				m_MDIChildWindowEndPositionX = reader.ReadInt32();
				m_MDIChildWindowEndPositionY = reader.ReadInt32();
				
				m_MDIChildWindowSizeLeft = reader.ReadInt32();
				m_MDIChildWindowSizeTop = reader.ReadInt32();
				m_MDIChildWindowSizeRight = reader.ReadInt32();
				m_MDIChildWindowSizeBottom = reader.ReadInt32();

				m_BasicToolBarDocStatus = reader.ReadInt32();
				m_BasicToolBarLocation = reader.ReadInt32();
				m_BasicToolBarPositionX = reader.ReadInt32();
				m_BasicToolBarPositionY = reader.ReadInt32();

				m_AdvancedToolBarDocStatus = reader.ReadInt32();
				m_AdvancedToolBarLocation = reader.ReadInt32();
				m_AdvancedToolBarPositionX = reader.ReadInt32();
				m_AdvancedToolBarPositionY = reader.ReadInt32();

				fileHeaderLength = reader.ReadInt32();
				headerTag = ReadHeaderString( reader, fileHeaderLength );

				// Reaching this point means every earlier tag matched and all fields are already
				// overwritten, even when this final check returns false.
				if(headerTag.Equals(m_sTitlePagePrompt))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(System.OverflowException)
			{
				// The replacement exception carries only a new message, not the original as an
				// inner exception.
				throw new System.OverflowException("Here might be some problem with file format");
			}
		}

		/// <summary>
		/// Records plcType, runs the stream-only read, then copies the saved rung index and cursor
		/// position onto the ladder. If the read throws, the ladder is not changed. If it returns
		/// false, the ladder still receives the cursor values read before the title check.
		/// </summary>
		public bool ReadHeaderFromLDRFile( Stream a_fileStream, ref int a_LDRFileVersion, ref ILadder ladder, EnumPLCTypes plcType )
		{			
			bool returnValue = false;
			try
			{
				plcTypeFromFile = plcType;
				returnValue = ReadHeaderFromLDRFile( a_fileStream, ref a_LDRFileVersion );
				ladder.SavedRungIndex = m_RungIndexCursor;
				ladder.SavedPosition = new Point( m_RungIndexCursorPosX, m_RungIndexCursorPosY );
			}
			catch(Exception exc)
			{
				returnValue = false;
				throw exc;
			}
			return returnValue;
		}

		/// <summary>
		/// Consumes the PLC-specific preamble from the front of the buffer, storing each byte in
		/// the matching plc table and removing it, so the buffer afterwards starts with what
		/// follows. The family checks are separate ifs, so every branch whose test matches runs, in
		/// order. An OpenNet PLC consumes nothing. Each branch must mirror the same branch of
		/// WriteHeaderToCodeFile.
		/// </summary>
		public void ReadHeaderFromCodeFile( DataBuffer buffer, IPlc plc)
		{
            if (plc.IsOpenNet())
			{
				return;
			}
			if (plc.IsFc4a() || plc.IsFc5aBrick())
			{
				// Reads repeatedly from index 0 and removes that byte each time, so the buffer
				// front advances through the timer, counter and label tables in order.
				for(int index=0;index<plc.GetTimerInformationSize();++index)
				{
					plc.TimerInformationData[index] = buffer[0];
					buffer.RemoveAt(0);
				}
				for(int index=0;index<plc.GetCounterInformationSize();++index)
				{
					plc.CounterInformationData[index] = buffer[0];
					buffer.RemoveAt(0);
				}
				for(int index=0;index<plc.GetLabelAdressInformationSize();++index)
				{
					plc.LabelInformationData[index]   = buffer[0];
					buffer.RemoveAt(0);
				}
				// The checksum bytes are removed and discarded rather than stored, although the
				// writer emits plc.SumCheckData here.
				for (int index = 0; index < plc.GetCheckSumSize(); ++index)
				{
					buffer.RemoveAt(0);
				}
			}
			// Stores the 48-byte program header, then the timer and counter tables; unlike FC4A,
			// no label table or checksum follows.
			if (plc.IsFc5aBook())
			{
				byte[] progHeader = new byte[CODE_HEADER_SIZE];
				for (int header = 0; header < CODE_HEADER_SIZE; header++)
				{
					progHeader[header] = buffer[0];
					buffer.RemoveAt(0);
				}
				plc.ProgramHeader = progHeader;
				for (int index=0;index<plc.GetTimerInformationSize();++index)
				{
					plc.TimerInformationData[index] = buffer[0];
					buffer.RemoveAt(0);
				}
				for (int index=0;index<plc.GetCounterInformationSize();++index)
				{
					plc.CounterInformationData[index] = buffer[0];
					buffer.RemoveAt(0);
				}
			}
            if (plc.IsFT1A())
            {
                byte[] progHeader = new byte[CODE_HEADER_SIZE];

                for (int header = 0; header < CODE_HEADER_SIZE; header++)
                {
                    progHeader[header] = buffer[0];
                    buffer.RemoveAt(0);
                }
                plc.ProgramHeader = progHeader;

                // The function area bytes stay in the buffer. The tables are taken from index
                // temp, just past that area, and each RemoveAt(temp) shifts the next byte into the
                // same slot. For example, with a 100-byte area, every timer, counter and label
                // byte is read at buffer[100] and the first 100 bytes remain at the front.
                int temp = plc.GetFunctionAreaSettingsSize();
                for (int index = 0; index < plc.GetTimerInformationSize(); ++index)
                {
                    plc.TimerInformationData[index] = buffer[temp];
                    buffer.RemoveAt(temp);
                }
                for (int index = 0; index < plc.GetCounterInformationSize(); ++index)
                {

                    plc.CounterInformationData[index] = buffer[temp];
                    buffer.RemoveAt(temp);
                }
                for (int index = 0; index < plc.GetLabelAdressInformationSize(); ++index)
                {
                    plc.LabelInformationData[index] = buffer[temp];
                    buffer.RemoveAt(temp);
                }
            }

            if (plc.IsFc6a())
            {
                byte[] progHeader = new byte[CODE_HEADER_SIZE];
                for (int header = 0; header < CODE_HEADER_SIZE; header++)
                {
                    progHeader[header] = buffer[0];
                    buffer.RemoveAt(0);
                }
                plc.ProgramHeader = progHeader;
                // Gets the function area size through the settings object's
                // FunctionAreaSettingsSize rather than GetFunctionAreaSettingsSize, then uses the
                // same fixed-offset scheme as FT1A, with no label table.
                int temp = plc.GetFunctionAreaSettings().FunctionAreaSettingsSize;
                for (int index = 0; index < plc.GetTimerInformationSize(); ++index)
                {
                    plc.TimerInformationData[index] = buffer[temp];
                    buffer.RemoveAt(temp);
                }
                for (int index = 0; index < plc.GetCounterInformationSize(); ++index)
                {

                    plc.CounterInformationData[index] = buffer[temp];
                    buffer.RemoveAt(temp);
                }
            }
            // Loads timer and counter bytes into the plc tables, although the writer emits zeros
            // for these ranges for this family.
            if (plc.IsHGxG_V())
            {
                byte[] progHeader = new byte[CODE_HEADER_SIZE];
                for (int header = 0; header < CODE_HEADER_SIZE; header++)
                {
                    progHeader[header] = buffer[0];
                    buffer.RemoveAt(0);
                }
                plc.ProgramHeader = progHeader;
                int temp = plc.GetFunctionAreaSettingsSize();
                for (int index = 0; index < plc.GetTimerInformationSize(); ++index)
                {
                    plc.TimerInformationData[index] = buffer[temp];
                    buffer.RemoveAt(temp);
                }
                for (int index = 0; index < plc.GetCounterInformationSize(); ++index)
                {

                    plc.CounterInformationData[index] = buffer[temp];
                    buffer.RemoveAt(temp);
                }
            }
            if (plc is PLCFT2ATouch)
            {
                byte[] progHeader = new byte[CODE_HEADER_SIZE];

                for (int header = 0; header < CODE_HEADER_SIZE; header++)
                {
                    progHeader[header] = buffer[0];
                    buffer.RemoveAt(0);
                }
                plc.ProgramHeader = progHeader;

                int temp = plc.GetFunctionAreaSettingsSize();
                for (int index = 0; index < plc.GetTimerInformationSize(); ++index)
                {
                    plc.TimerInformationData[index] = buffer[temp];
                    buffer.RemoveAt(temp);
                }
                // Removes 1648 bytes at the fixed offset without storing them, which matches the
                // 1648 zero bytes the writer puts after the timer table; the 624 removed after the
                // counters match likewise.
                for (int index = 0; index < 1648; ++index)
                {
                    buffer.RemoveAt(temp);
                }
                for (int index = 0; index < plc.GetCounterInformationSize(); ++index)
                {
                    
                    plc.CounterInformationData[index] = buffer[temp];
                    buffer.RemoveAt(temp);
                
                }
                for (int index = 0; index < 624; ++index)
                {
                    buffer.RemoveAt(temp);
                }

            }
            // Uses the same layout as FT2A Touch, including the 1648- and 624-byte gaps.
            if (plc is PLCFT1J)
            {
                byte[] progHeader = new byte[CODE_HEADER_SIZE];

                for (int header = 0; header < CODE_HEADER_SIZE; header++)
                {
                    progHeader[header] = buffer[0];
                    buffer.RemoveAt(0);
                }
                plc.ProgramHeader = progHeader;

                int temp = plc.GetFunctionAreaSettingsSize();
                for (int index = 0; index < plc.GetTimerInformationSize(); ++index)
                {
                    plc.TimerInformationData[index] = buffer[temp];
                    buffer.RemoveAt(temp);
                }
                for (int index = 0; index < 1648; ++index)
                {
                    buffer.RemoveAt(temp);
                }
                for (int index = 0; index < plc.GetCounterInformationSize(); ++index)
                {

                    plc.CounterInformationData[index] = buffer[temp];
                    buffer.RemoveAt(temp);

                }
                for (int index = 0; index < 624; ++index)
                {
                    buffer.RemoveAt(temp);
                }

            }
		}

		/// <summary>
		/// Appends the PLC-specific preamble to the end of the buffer in the exact order that
		/// ReadHeaderFromCodeFile consumes it, branch by branch. An OpenNet PLC writes nothing.
		/// Each table is copied up to the size its Get*Size method reports, so a data list shorter
		/// than that size throws.
		/// </summary>
		public void WriteHeaderToCodeFile(DataBuffer buffer, ILadder ladder)
		{
			IPlc plc = ladder.GetPlc();
			if (plc.IsOpenNet())
			{
				return;
			}
			if (plc.IsFc4a() || plc.IsFc5aBrick())
			{
				List<byte> timerAddress = plc.TimerInformationData;
				for(int index=0;index<plc.GetTimerInformationSize();++index)
				{
					buffer.Add(timerAddress[index]);
				}
				List<byte> counterAddress = plc.CounterInformationData;
				for(int index=0;index<plc.GetCounterInformationSize();++index)
				{
					buffer.Add(counterAddress[index]);
				}
				List<byte> labelAddress = plc.LabelInformationData;
				for(int index=0;index<plc.GetLabelAdressInformationSize();++index)
				{
					buffer.Add(labelAddress[index]);
				}
                List<byte> bufChecksum = plc.SumCheckData;
                for (int index = 0; index < plc.GetCheckSumSize(); ++index)
                {
                    buffer.Add(bufChecksum[index]);
                }
			}
			if (plc.IsFc5aBook())
			{
				//pad zeroes and write a successful head 
				for (int header = 0; header < CODE_HEADER_SIZE; header++)
				{
					buffer.Add((byte)0);
				}
				
				List<byte> timerAddress = plc.TimerInformationData;
				for (int index=0;index<plc.GetTimerInformationSize();++index)
				{
					buffer.Add(timerAddress[index]);
				}
				List<byte> counterAddress = plc.CounterInformationData;
				for (int index=0;index<plc.GetCounterInformationSize();++index)
				{
					buffer.Add(counterAddress[index]);
				}
			}
            if (plc.IsFT1A())
            {
                //pad zeroes and write a successful head 
                for (int header = 0; header < CODE_HEADER_SIZE; header++)
                {
                    buffer.Add((byte)0);
                }
                // The reader expects exactly GetFunctionAreaSettingsSize bytes here, so the array
                // returned must have that length or the tables after it are read at the wrong
                // offset.
                buffer.Add(plc.GetFunctionAreaSettings().GetFunctionAreaByteArray());

                List<byte> timerAddress = plc.TimerInformationData;
                for (int index = 0; index < plc.GetTimerInformationSize(); ++index)
                {
                    buffer.Add(timerAddress[index]);
                }
                List<byte> counterAddress = plc.CounterInformationData;
                for (int index = 0; index < plc.GetCounterInformationSize(); ++index)
                {
                    buffer.Add(counterAddress[index]);
                }
                List<byte> labelAddress = plc.LabelInformationData;
                for (int index = 0; index < plc.GetLabelAdressInformationSize(); ++index)
                {
                    buffer.Add(labelAddress[index]);
                }
               
            }
            if (plc.IsFc6a())
            {
                //pad zeroes and write a successful head 
                for (int header = 0; header < CODE_HEADER_SIZE; header++)
                {
                    buffer.Add((byte)0);
                }
                buffer.Add(plc.GetFunctionAreaSettings().GetFunctionAreaByteArray());

                List<byte> timerAddress = plc.TimerInformationData;
                for (int index = 0; index < plc.GetTimerInformationSize(); ++index)
                {
                    buffer.Add(timerAddress[index]);
                }
                List<byte> counterAddress = plc.CounterInformationData;
                for (int index = 0; index < plc.GetCounterInformationSize(); ++index)
                {
                    buffer.Add(counterAddress[index]);
                }

            }
            if (plc.IsHGxG_V())
            {
                for (int header = 0; header < CODE_HEADER_SIZE; header++)
                {
                    buffer.Add((byte)0);
                }
                buffer.Add(plc.GetFunctionAreaSettings().GetFunctionAreaByteArray());

                // Zeros stand in for the timer and counter ranges here, so their lengths still
                // match what the reader skips past.
                for (int index = 0; index < plc.GetTimerInformationSize(); ++index)
                {
                    buffer.Add((byte)0);
                }
                for (int index = 0; index < plc.GetCounterInformationSize(); ++index)
                {
                    buffer.Add((byte)0);
                }
            }
            if(plc is PLCFT2ATouch)
            {

                //pad zeroes and write a successful head 
                for (int header = 0; header < CODE_HEADER_SIZE; header++)
                {
                    buffer.Add((byte)0);
                }
                buffer.Add(plc.GetFunctionAreaSettings().GetFunctionAreaByteArray());

                List<byte> timerAddress = plc.TimerInformationData;
                for (int index = 0; index < plc.GetTimerInformationSize(); ++index)
                {
                    buffer.Add(timerAddress[index]);
                }
                // 1648 zero bytes after the timers and 624 after the counters keep the layout the
                // reader expects, since it removes exactly these counts.
                for (int index = 0; index < 1648; ++index)
                {
                    buffer.Add((byte)0);					
                }
                List<byte> counterAddress = plc.CounterInformationData;
                for (int index = 0; index < plc.GetCounterInformationSize(); ++index)
                {
                    buffer.Add(counterAddress[index]);
                }
                for (int index = 0; index < 624; ++index)
                {
                    buffer.Add((byte)0);
                }
            }
            if (plc is PLCFT1J)
            {

                //pad zeroes and write a successful head 
                for (int header = 0; header < CODE_HEADER_SIZE; header++)
                {
                    buffer.Add((byte)0);
                }
                buffer.Add(plc.GetFunctionAreaSettings().GetFunctionAreaByteArray());
              

                List<byte> timerAddress = plc.TimerInformationData;
                for (int index = 0; index < plc.GetTimerInformationSize(); ++index)
                {
                    buffer.Add(timerAddress[index]);
                }
                for (int index = 0; index < 1648; ++index)
                {
                    buffer.Add((byte)0);
                }
                List<byte> counterAddress = plc.CounterInformationData;
                for (int index = 0; index < plc.GetCounterInformationSize(); ++index)
                {
                    buffer.Add(counterAddress[index]);
                }
                for (int index = 0; index < 624; ++index)
                {
                    buffer.Add((byte)0);
                }
            }
		}
     
		/// <summary>
		/// Runs the full header read and returns the stored version string only when the title tag
		/// is found. It returns an empty string when the tag is missing or any exception occurs,
		/// printing a console message in the exception case. Either way the stream has been
		/// advanced and this instance's fields may be overwritten.
		/// </summary>
		public string GetWindLDRFileVersion( Stream ladderFileStream, ref int ladderFileVersion )
		{
			try
			{
				if (ReadHeaderFromLDRFile( ladderFileStream, ref ladderFileVersion ))
				{
					return m_sWindLDRVersion;
				}
				else
				{
					return string.Empty;
				}
			}
			catch(Exception)
			{
				Console.WriteLine("Exception occurred in GetWindLDRFileVersion(...)");
				return string.Empty;
			}
		}

		#endregion Public Methods

		#region Private Methods

		private byte[] ConvertStringToByteArray( string sVal  )
		{
           // ASCII gives one byte per char, which keeps the char-count length prefix equal to the
           // number of bytes written.
           return Encoding.ASCII.GetBytes(sVal);
		}

		/// <summary>
		/// Rejects a negative length, and on seekable streams a length larger than the bytes
		/// remaining, before reading. For example, with 10 bytes left, a length of 20 throws. The
		/// reader was built without an explicit encoding, so ReadChars decodes UTF-8, which for the
		/// ASCII bytes the writer produces yields one char per byte.
		/// </summary>
		private static string ReadHeaderString( BinaryReader reader, int length )
		{
			Stream stream = reader.BaseStream;
			if (length < 0 || (stream.CanSeek && length > stream.Length - stream.Position))
			{
				throw new Exception("File Format is Incorrect");
			}
			return new string( reader.ReadChars( length ) );
		}

		/// <summary>
		/// Maps the PLC enum to the name stored in the header; an unlisted type returns an empty
		/// string. The reader passes this stored name to GetEnumPLCTypeFromPLCName to decide on the
		/// FT1A byte, so renaming an FT1A entry here changes how files are parsed.
		/// </summary>
		internal static string GetPLCType(EnumPLCTypes plcType)
		{
			switch(plcType)
			{
				// These compact models all collapse to one name, so the exact model cannot be
				// recovered from the header string.
				case EnumPLCTypes.FC4A_S10RK  :
				case EnumPLCTypes.FC4A_C10R2  :
				case EnumPLCTypes.FC4A_C16R2  :
				case EnumPLCTypes.FC4A_C24R2  :
				case EnumPLCTypes.FC4A_S40RK  :
				case EnumPLCTypes.FC4A_C16RM1 :
				case EnumPLCTypes.FC4A_C16TM1 :
				case EnumPLCTypes.FC4A_C24RM1 :
				case EnumPLCTypes.FC4A_C24TM1 :

					return "MicroSmart";
				case EnumPLCTypes.FC4A_D20:
					return "FC4A-D20";
				case EnumPLCTypes.FC4A_D20R:
					return "FC4A-D20R";
				case EnumPLCTypes.FC4A_D40:
					return "FC4A-D40";
				case EnumPLCTypes.OpenNet	  :
					return "OpenNet";
				case EnumPLCTypes.FC5A_C10R2:
					return "FC5A-C10R2";
				case EnumPLCTypes.FC5A_C16R2:
					return "FC5A-C16R2";
				case EnumPLCTypes.FC5A_C24R2:
					return "FC5A-C24R2";
				case EnumPLCTypes.FC5A_D16R:
					return "FC5A-D16R";
				case EnumPLCTypes.FC5A_D32:
					return "FC5A-D32";
				case EnumPLCTypes.FC5A_D12:
					return "FC5A-D12X1E";
                case EnumPLCTypes.FT1A_X12:
                    return "FT1A-12";
                case EnumPLCTypes.FT1A_X24:
                    return "FT1A-24";
                case EnumPLCTypes.FT1A_X40:
                    return "FT1A-40";
                case EnumPLCTypes.FT1A_X48:
                    return "FT1A-48";
                case EnumPLCTypes.FT1A_TOUCH:
                    return "FT1A Touch";
                case EnumPLCTypes.FC6A_C16XXXE:
                    return "FC6A-C16XXXE";
                case EnumPLCTypes.FC6A_C24XXXE:
                    return "FC6A-C24XXXE";
                case EnumPLCTypes.FC6A_C40XXXE:
                    return "FC6A-C40XXXE";
                case EnumPLCTypes.FC6B_C16XXX:
                    return "FC6B-C16XXX";
                case EnumPLCTypes.FC6B_C24XXX:
                    return "FC6B-C24XXX";
                case EnumPLCTypes.FC6B_C40XXX:
                    return "FC6B-C40XXX";
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return "FC6A-C40XXXEJ";
                case EnumPLCTypes.FC6A_D16XXCEE:
                    return "FC6A-D16XXCEE";
                case EnumPLCTypes.FC6A_D32XXCEE:
                    return "FC6A-D32XXCEE";
                case EnumPLCTypes.FC6B_D16XXC:
                    return "FC6B-D16XXC";
                case EnumPLCTypes.FC6B_D32XXC:
                    return "FC6B-D32XXC";
                 
                case EnumPLCTypes.HGxG_V:
                    return "HG5G/4G/3G-V";
                case EnumPLCTypes.HG2G_V:
                    return "HG2G-V"; 
                case EnumPLCTypes.FT2A_TOUCH:
                    return "FT2A Touch";
                case EnumPLCTypes.FT1J:
                    return "FT1J";

				default :
					return string.Empty;					
			}
		}
		#endregion Private Methods
	}
}
