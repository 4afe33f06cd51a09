/*
 * Keeps a document width and height and saves or loads them as the subroutine footer. Writing goes
 * through a DataBuffer, and reading takes two 32-bit integers, width then height. Any exception in
 * either direction is swallowed, so callers get no sign of failure.
 */
using System;
using System.Drawing;
using System.IO;

using WindLDR.Globals;
using WindLDR.Globals.Functions;

namespace WindLDR.Serialization
{
    public class SubroutineFooterSerializer
    {
        // Size of the Document.
        Size documentSize;

        public SubroutineFooterSerializer()
        {

        }

        public void WriteSubroutineFooter(FileStream fileStream)
        {
            try
            {
                DataBuffer buffer = new DataBuffer();
                // Width goes first, then Height, which is the order ReadSubroutineFooter reads
                // them back.
                buffer.Add(DocumentSize.Width);
                buffer.Add(DocumentSize.Height);
                fileStream.Write(buffer.GetDataBuffer(), 0, buffer.Size);
                buffer.Close();
            }
            catch (Exception ex)
            {
            }
        }

        public void ReadSubroutineFooter(FileStream fileStream)
        {
            try
            {
                BinaryReader binaryReader = new BinaryReader(fileStream);
                Size docSize = new Size();
                docSize.Width = binaryReader.ReadInt32();
                docSize.Height = binaryReader.ReadInt32();
                // This runs only after both reads succeed, so a truncated stream leaves the
                // previous size in place.
                DocumentSize = docSize;
            }
            catch (Exception ex)
            {
            }
        }

        public Size DocumentSize
        {
            get
            {
                return documentSize;
            }
            set
            {
                documentSize = value;
            }
        }

    }
}
