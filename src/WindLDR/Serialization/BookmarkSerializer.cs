/*
 * Stores program bookmarks in a binary file beside the ladder file, with the extension changed to
 * .bmk, and reads them back. The file is a 16-bit bookmark count followed by one record per
 * bookmark: index, rung number, X, Y, the UTF-8 byte length of the comment, two zero bytes and the
 * comment bytes. Read trusts the count in the header, skips X and keeps Y as the line number.
 * Write scans bookmark slots 0 to 256 and writes a record only for slots whose status is set.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;

using WindLDR.Globals;
using WindLDR.DataClasses;
using WindLDR.CommonInterfaces.RungManagement;
using System.Text;
using WindLDR.Globals.ResourceManagement;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// This class was created to read the stored bookmark data from the ladder file.
/// Later it can be extended to provide a method for saving the bookmark information. 
/// </summary>
namespace WindLDR.Serialization
{
    public class BookmarkSerializer
    {
        /// <summary>
		/// This method reads the bookmaks data from the current Ladder file.
		/// </summary>
		/// <param name="filePath">Path of the current ladder file.</param>
        public Collection<BookmarkData> Read(string filePath, bool isLadderFile)
        {
            filePath = Path.ChangeExtension(filePath, ".bmk");

            FileStream fileStream = null;
            BinaryReader binaryReader = null;
            // Write always stores UTF-8, so comments are decoded as UTF-8 too.
            Encoding encoding = Encoding.UTF8;

            Collection<BookmarkData> bookmarkArray = new Collection<BookmarkData>();

            try
            {
                // A missing file is not an error: Read returns an empty collection.
                if (!File.Exists(filePath))
                {
                    return bookmarkArray;
                }

                fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
                binaryReader = new BinaryReader(fileStream );

                int noOfBookmarks = binaryReader.ReadInt16();
                for (int count = 0; count < noOfBookmarks; count++)
                {
                    BookmarkData bookmarkData = new BookmarkData();

                    bookmarkData.BookmarkIndex = binaryReader.ReadUInt16();
                    bookmarkData.RungNumber = binaryReader.ReadUInt16();
                    // X position, which Write stores but Read does not keep.
                    binaryReader.ReadInt16();
                    bookmarkData.LineNumber = binaryReader.ReadUInt16();

                    int commentLength = binaryReader.ReadUInt16();

                    // Skips the two zero bytes Write puts between the length and the comment.
                    binaryReader.ReadBytes(2);
                    bookmarkData.Comment = encoding.GetString(binaryReader.ReadBytes(commentLength));

                    bookmarkArray.Add(bookmarkData);
                }

                return bookmarkArray;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                // Reader and stream are closed here whether reading succeeded or threw.
                if (binaryReader != null)
                {
                    binaryReader.Close();
                }

                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        public bool Write(string filePath, IProgram program)
        {
            DataBuffer buffer = new DataBuffer();

            // This header must equal the number of slots with status true below, since Read reads
            // exactly that many records.
            buffer.Add((ushort)program.BookmarkCount);

            // Bookmark slots run from 0 to 256 inclusive. Unset slots are skipped, so stored
            // indexes can have gaps.
            for (uint count = 0; count <= 256; count++)
			{
                if (program.GetBookmarkStatus(count) == false)
                {
                    continue;
                }

				buffer.Add((ushort)count);
				buffer.Add((ushort)program.GetBookmarkRungNumber(count));
                buffer.Add((ushort)program.GetBookmarkXYPosition(count).X);
                buffer.Add((ushort)program.GetBookmarkXYPosition(count).Y);

				string comment = program.GetBookmarkComment(count);
				buffer.Add((ushort)Encoding.UTF8.GetByteCount(comment));
				buffer.Add((ushort)0);
				buffer.Add(Encoding.UTF8.GetBytes(comment));
			}

            // The whole file is encoded into the buffer before the .bmk path is opened, so nothing
            // on disk changes until every record is built.
            filePath = Path.ChangeExtension(filePath, ".bmk");
            FileStream fileStream = null;

            try
            {
                if (File.Exists(filePath))
                {
                    // Resets attributes such as read-only so FileMode.Create can truncate and
                    // overwrite the existing file.
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }

                fileStream = File.Open(filePath, FileMode.Create, FileAccess.Write);
                byte[] dataBuffer = buffer.GetDataBuffer();
                fileStream.Write(dataBuffer, 0, dataBuffer.Length);

                fileStream.Close();

                return true;
            }
            catch (Exception exception)
            {
				string errMsg;

				// 112 is the Win32 disk-full code, which gets a localized message; any other
				// failure shows the exception's own message.
				if( Marshal.GetLastWin32Error() == 112 )
				{
					// Mem File Write Space error
					errMsg = XMLResourceManager.Default.GetMLString("IDS_DISK_OVER");
				}
				else
				{
					errMsg = exception.Message;
				}

                if (fileStream != null)
                {
                    fileStream.Close();
                }

                // The partly written file is deleted before the error is shown and rethrown, so a
                // failed write leaves no partial .bmk file.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

				MessageBox.Show(errMsg,
								"Error", 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Hand);

                throw exception;
            }
        }
    }
}
