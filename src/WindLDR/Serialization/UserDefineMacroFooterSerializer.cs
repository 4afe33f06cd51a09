/*
 * Saves and restores a user-defined macro footer's document size as two Int32 values, width then
 * height, at the stream's current position.
 */
using System;
using System.IO;

using System.Drawing;
using WindLDR.Globals;

namespace WindLDR.Serialization
{
	/// <summary>
	/// This class Serializes and Deserializes the document size of a user defined macro footer.
	/// </summary>

	public class UserDefineMacroFooterSerializer
	{
		#region Constructor
		public UserDefineMacroFooterSerializer()
		{
		}
		#endregion Constructor

		Size documentSize;
		public Size DocumentSize 
		{
			get
			{
				return documentSize;
			}
			set
			{
				this.documentSize = value;
			}

		}
		public void WriteUserDefineMacroFooter(FileStream fileStream)
		{
			try
			{
				DataBuffer dataBuffer = new DataBuffer();
				dataBuffer.Add(this.DocumentSize.Width);
				dataBuffer.Add(this.DocumentSize.Height);
				// Width and height reach the stream in a single write. Any failure is swallowed
				// and nothing is reported to the caller.
				fileStream.Write(dataBuffer.GetDataBuffer(),0,dataBuffer.Size);		
				dataBuffer.Close();
			}
			catch(Exception)
			{
			}
		}

		public void ReadUserDefineMacroFooter(FileStream fileStream)
		{
			try
			{	
				BinaryReader binaryReader = new BinaryReader(fileStream);
				Size docSize = new Size();
				docSize.Width = binaryReader.ReadInt32();
				docSize.Height = binaryReader.ReadInt32();
                // DocumentSize is replaced only after both values have been read, so a failed read
                // leaves the previous size in place.
                this.DocumentSize = docSize;
			}
			catch(Exception)
			{
			}
		}
	}
}
