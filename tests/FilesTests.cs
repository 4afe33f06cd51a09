using System;
using System.IO;
using System.Text;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Serialization;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Saving and opening: the settings files and the string fields of the ladder file. The tests
    /// change the static folders of LadderSerialiser, so they live in one class and put them back.
    /// </summary>
    public class FilesTests : IDisposable
    {
        private readonly string folder;

        public FilesTests()
        {
            folder = Path.Combine(Path.GetTempPath(), "FilesTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            LadderSerialiser.TempFolderPath = null;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ReadString_ReadsTheCountedUtf8BytesAndStopsAfterThem()
        {
            // A rung comment is stored as its UTF-8 byte count and the bytes; the next field follows.
            string comment = "Pump é start";
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(Encoding.UTF8.GetByteCount(comment));
            writer.Write(Encoding.UTF8.GetBytes(comment));
            writer.Write((ushort)1234);
            stream.Position = 0;

            BinaryReader reader = new BinaryReader(stream);
            int length = reader.ReadInt32();

            Assert.Equal(comment, LadderSerialiser.ReadString(reader, length));
            Assert.Equal(1234, reader.ReadUInt16());
        }

        [Fact]
        public void ReadString_ThrowsWhenTheFileEndsInsideTheString()
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(Encoding.UTF8.GetBytes("abc")));

            Assert.Throws<EndOfStreamException>(() => LadderSerialiser.ReadString(reader, 10));
        }

        [Fact]
        public void INIFilePath_StartsAsCopyOfTheApplicationsFileAndKeepsTheUsersChanges()
        {
            // The application's file is left as it is (other tests read it); the user's folder is a
            // fresh one.
            string applicationFile = LadderSerialiser.GetINIFilePath(true);
            string applicationText = File.Exists(applicationFile) ? File.ReadAllText(applicationFile) : string.Empty;
            LadderSerialiser.TempFolderPath = Path.Combine(folder, "user");

            string userFile = LadderSerialiser.INIFilePath;

            Assert.Equal(Path.Combine(folder, "user", "WINDLDR.ini"), userFile);
            Assert.Equal(applicationText, File.ReadAllText(userFile));

            File.WriteAllText(userFile, "[Serial]\r\nPassThroughBaudRate=19200\r\n");
            Assert.Contains("19200", File.ReadAllText(LadderSerialiser.INIFilePath));
        }

        [Fact]
        public void RungFontWithAStoredHeightOfZeroLoadsAtSizeTen()
        {
            LadderSerialiser.TempFolderPath = folder;
            File.WriteAllText(LadderSerialiser.INIFilePath, "[Font]\r\nHeight=0\r\n");
            LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
            System.Drawing.Font font = preferences.RungFont;
            try
            {
                new LadderSerialiser().ReadRungParamters();

                Assert.Equal(10f, preferences.RungFont.Size);
            }
            finally
            {
                preferences.RungFont = font;
            }
        }
    }
}
