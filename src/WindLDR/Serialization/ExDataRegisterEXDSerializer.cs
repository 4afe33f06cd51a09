/*
 * Saves and loads the expansion data register settings for two ranges as a standalone binary file.
 * WriteExDataRegSettingsToEXDFile builds the whole file in memory before writing it. The layout is
 * two length-prefixed text headers, a UInt16 total length, then for each range seven 32-bit fields
 * followed by a pair of 16-bit values per register. ReadExDataRegSettingsFromEXDFile walks the
 * same layout in the same order into a new settings object, skipping the headers and the length.
 * Any change to field order or width must be made in both methods together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;

namespace WindLDR.Serialization
{
	public class ExDataRegisterEXDSerializer
	{
		/// <summary>
		/// Writes to filePath with its extension replaced by .exd and overwrites any existing file;
		/// exceptions reach the caller.
		/// </summary>
		public void WriteExDataRegSettingsToEXDFile(string filePath, IExpansionDataRegisterSettings exDataRegisterSettings)
		{
			FileStream fs = null;

			try
			{
                filePath = Path.ChangeExtension(filePath, ".exd");

                // Clearing attributes such as read-only first lets FileMode.Create truncate an
                // existing file rather than fail with an access error.
                if (File.Exists(filePath))
                    File.SetAttributes(filePath, FileAttributes.Normal);

                fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);

                List<byte> listBytes = new List<byte>();
                
                string strUnicodeString = "WINDLDR";
                string strWinLDRVersion = "5.20";
                char[] arrChars;

                // Each header string is stored as an Int32 character count followed by only the
                // low byte of every char, one byte per character; the reader's ReadChars returns
                // the same text for plain ASCII characters like these.
                string strTemp = "Created With:";
                arrChars = strTemp.ToCharArray();
                listBytes.AddRange(BitConverter.GetBytes(arrChars.Length));
                foreach (char c in arrChars)
                    listBytes.Add(BitConverter.GetBytes(c)[0]);

                strTemp = strUnicodeString + " " + strWinLDRVersion;
                arrChars = strTemp.ToCharArray();
                listBytes.AddRange(BitConverter.GetBytes(arrChars.Length));
                foreach (char c in arrChars)
                    listBytes.Add(BitConverter.GetBytes(c)[0]);

                // Counts two bytes per register over both ranges plus 17, so 10 and 5 registers
                // give (10 + 5) * 2 + 17 = 47. The cast keeps only 16 bits, and the reader skips
                // this value.
                UInt16 expansionDataRegisterLength = (UInt16)((exDataRegisterSettings.QuantityRange1+ exDataRegisterSettings.QuantityRange2)* 2 + 17);
                listBytes.AddRange(BitConverter.GetBytes(expansionDataRegisterLength));

                // Booleans are stored as Int32 0 or 1, and the other settings are widened to
                // Int32, so each of the seven range fields takes four bytes.
                Int32 iValue = Convert.ToInt32(exDataRegisterSettings.UsePresetRange1);
                listBytes.AddRange(BitConverter.GetBytes(iValue));
                listBytes.AddRange(BitConverter.GetBytes((Int32)exDataRegisterSettings.DrNoRange1));
                listBytes.AddRange(BitConverter.GetBytes((Int32)exDataRegisterSettings.QuantityRange1));

                iValue = Convert.ToInt32(exDataRegisterSettings.UseInitializingRelayRange1);
                listBytes.AddRange(BitConverter.GetBytes(iValue));
                listBytes.AddRange(BitConverter.GetBytes((Int32)exDataRegisterSettings.InitializingRelayRange1));
                iValue = Convert.ToInt32(exDataRegisterSettings.UseBackupRelayRange1);
                listBytes.AddRange(BitConverter.GetBytes(iValue));
                listBytes.AddRange(BitConverter.GetBytes((Int32)exDataRegisterSettings.BackupRelayRange1));

                // The loop below indexes both register arrays up to QuantityRange1 - 1, so they
                // are set up for that quantity here first.
                exDataRegisterSettings.InitializeExDataRegisterRange1(exDataRegisterSettings.QuantityRange1);
                for (int i = 0;i<exDataRegisterSettings.QuantityRange1 ;i++)
                {
                    // Each register contributes its value and then its display value. The reader
                    // takes both as UInt16, so these elements must be two bytes wide to keep every
                    // later field in place.
                    listBytes.AddRange(BitConverter.GetBytes(exDataRegisterSettings.ArrExDataRegistersRange1[i]));
                    listBytes.AddRange(BitConverter.GetBytes(exDataRegisterSettings.ArrDisplayExDataRegistersRange1[i]));
                }

                // Range 2 repeats the range 1 layout field for field.
                iValue = Convert.ToInt32(exDataRegisterSettings.UsePresetRange2);
                listBytes.AddRange(BitConverter.GetBytes(iValue));
                listBytes.AddRange(BitConverter.GetBytes((Int32)exDataRegisterSettings.DrNoRange2));
                listBytes.AddRange(BitConverter.GetBytes((Int32)exDataRegisterSettings.QuantityRange2));

                iValue = Convert.ToInt32(exDataRegisterSettings.UseInitializingRelayRange2);
                listBytes.AddRange(BitConverter.GetBytes(iValue));
                listBytes.AddRange(BitConverter.GetBytes((Int32)exDataRegisterSettings.InitializingRelayRange2));
                iValue = Convert.ToInt32(exDataRegisterSettings.UseBackupRelayRange2);
                listBytes.AddRange(BitConverter.GetBytes(iValue));
                listBytes.AddRange(BitConverter.GetBytes((Int32)exDataRegisterSettings.BackupRelayRange2));

                exDataRegisterSettings.InitializeExDataRegisterRange2(exDataRegisterSettings.QuantityRange2);
                for (int i = 0; i < exDataRegisterSettings.QuantityRange2; i++)
                {
                    listBytes.AddRange(BitConverter.GetBytes(exDataRegisterSettings.ArrExDataRegistersRange2[i]));
                    listBytes.AddRange(BitConverter.GetBytes(exDataRegisterSettings.ArrDisplayExDataRegistersRange2[i]));
                }

                // Nothing reaches the file until every field has been gathered, so an exception
                // while collecting values leaves the freshly created file empty rather than half
                // written.
                byte[] byteArray = new byte[listBytes.Count];
                listBytes.CopyTo(byteArray);
                fs.Write(byteArray, 0, byteArray.Length);
                fs.Close();
			}
			catch(Exception e)
			{
				throw e;
			}
		}

        /// <summary>
        /// Reads a file in the layout written by WriteExDataRegSettingsToEXDFile, using the path
        /// exactly as given with no extension change. The using block closes the file on return or
        /// on error, and exceptions reach the caller.
        /// </summary>
        public IExpansionDataRegisterSettings ReadExDataRegSettingsFromEXDFile(string fileName)
        {
            ExpansionDataRegisterSettings exDataRegisterSettings = new ExpansionDataRegisterSettings();

            try
            {
                using (BinaryReader br = new BinaryReader(File.Open(fileName, FileMode.Open, FileAccess.Read)))
                {

                // The two header strings are length-prefixed and only consumed, so their contents
                // are never checked.
                int strLength = br.ReadInt32();

                br.ReadChars(strLength);

                strLength = br.ReadInt32();

                br.ReadChars(strLength);

                // The total length field is skipped because the quantities read below drive the
                // loops.
                br.ReadUInt16();

                // Any nonzero Int32 becomes true. Convert.ToInt16 throws OverflowException for
                // values outside the Int16 range, which aborts the read.
                exDataRegisterSettings.UsePresetRange1 = Convert.ToBoolean(br.ReadInt32());
                exDataRegisterSettings.DrNoRange1 = Convert.ToInt16(br.ReadInt32());
                exDataRegisterSettings.QuantityRange1 = Convert.ToInt16(br.ReadInt32());

                exDataRegisterSettings.UseInitializingRelayRange1 = Convert.ToBoolean(br.ReadInt32());
                exDataRegisterSettings.InitializingRelayRange1 = Convert.ToInt16(br.ReadInt32());
                exDataRegisterSettings.UseBackupRelayRange1 = Convert.ToBoolean(br.ReadInt32());
                exDataRegisterSettings.BackupRelayRange1 = Convert.ToInt16(br.ReadInt32());

                // The arrays are sized from the quantity just read before the loop fills them,
                // with two UInt16 values per register in the order they were written.
                exDataRegisterSettings.InitializeExDataRegisterRange1(exDataRegisterSettings.QuantityRange1);

                for (int i = 0; i < exDataRegisterSettings.QuantityRange1; i++)
                {
                    exDataRegisterSettings.ArrExDataRegistersRange1[i] = br.ReadUInt16();
                    exDataRegisterSettings.ArrDisplayExDataRegistersRange1[i] = br.ReadUInt16();
                }

                exDataRegisterSettings.UsePresetRange2 = Convert.ToBoolean(br.ReadInt32());
                exDataRegisterSettings.DrNoRange2 = Convert.ToInt16(br.ReadInt32());
                exDataRegisterSettings.QuantityRange2 = Convert.ToInt16(br.ReadInt32());

                exDataRegisterSettings.UseInitializingRelayRange2 = Convert.ToBoolean(br.ReadInt32());
                exDataRegisterSettings.InitializingRelayRange2 = Convert.ToInt16(br.ReadInt32());
                exDataRegisterSettings.UseBackupRelayRange2 = Convert.ToBoolean(br.ReadInt32());
                exDataRegisterSettings.BackupRelayRange2 = Convert.ToInt16(br.ReadInt32());

                exDataRegisterSettings.InitializeExDataRegisterRange2(exDataRegisterSettings.QuantityRange2);

                for (int i = 0; i < exDataRegisterSettings.QuantityRange2; i++)
                {
                    exDataRegisterSettings.ArrExDataRegistersRange2[i] = br.ReadUInt16();
                    exDataRegisterSettings.ArrDisplayExDataRegistersRange2[i] = br.ReadUInt16();
                }

                return exDataRegisterSettings;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
