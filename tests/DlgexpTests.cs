/*
 * Builds ZLD files with makeZldFileData for the current global controller type, writes them under
 * a random temporary name and splits them again with DivideZLDFile. Two round trips check that
 * code and comment data come back byte for byte for two controller types. A third checks that
 * flipping the last byte makes the split fail. The last test checks the channel registers analog
 * modules derive from each module's data register allocation.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using Xunit;

namespace Tests
{
    public class DlgexpTests
    {
        private static string WriteZld(List<ZLDFileInfo> files)
        {
            ArrayList data = new ArrayList();
            // The writer is picked by the global PLC type, so callers set GlobalFunctions.PLCType
            // first; the result is an ArrayList whose elements are unboxed here as bytes.
            new Zld().GetInterface(GlobalFunctions.PLCType).makeZldFileData(files, 120, ref data);
            byte[] bytes = new byte[data.Count];
            for (int i = 0; i < data.Count; i++)
            {
                bytes[i] = (byte)data[i];
            }
            // A random file name keeps tests from writing over each other's files.
            string path = Path.Combine(Path.GetTempPath(), "dlgexp" + Path.GetRandomFileName() + ".ZLD");
            File.WriteAllBytes(path, bytes);
            return path;
        }

        [Fact]
        public void ZldFileWrittenForAControllerIsReadBackIntoItsFiles()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_D16XXCEE;
            byte[] program = { 1, 2, 3, 4, 5, 6 };
            byte[] comments = { 9, 8, 7 };
            string path = WriteZld(new List<ZLDFileInfo>
            {
                new ZLDFileInfo(ZLDFileTypeID.codfile, "", program, ""),
                new ZLDFileInfo(ZLDFileTypeID.cmtfile, "", comments, "")
            });

            // This overload picks the reader from the file itself instead of the global type.
            IZld reader = new Zld().GetInterface(path);
            List<ZLDFileInfo> files = new List<ZLDFileInfo>();

            Assert.Equal(ZLDResultCode.Success, reader.DivideZLDFile(path, ref files));
            Assert.Equal(2, files.Count);
            Assert.Equal(ZLDFileTypeID.codfile, files[0].FiletypeID);
            // Arrays are compared element by element, so every byte must survive the round trip.
            Assert.Equal(program, files[0].FileBinaryData);
            Assert.Equal(comments, files[1].FileBinaryData);
        }

        [Fact]
        public void ZldFileOfABrickControllerKeepsItsProgramAndComments()
        {
            // The brick controllers write the version 2 layout (the SD memory card dialog's file).
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            byte[] program = { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] comments = { 9, 8, 7, 6 };
            string path = WriteZld(new List<ZLDFileInfo>
            {
                new ZLDFileInfo(ZLDFileTypeID.codfile, "0.00", program, ""),
                new ZLDFileInfo(ZLDFileTypeID.cmtfile, "0.00", comments, "")
            });

            List<ZLDFileInfo> files = new List<ZLDFileInfo>();
            Assert.Equal(ZLDResultCode.Success, new Zld().GetInterface(path).DivideZLDFile(path, ref files));
            // Entries are found by type, so this test does not depend on the order of the split
            // list.
            Assert.Equal(program, files.Find(f => f.FiletypeID == ZLDFileTypeID.codfile).FileBinaryData);
            Assert.Equal(comments, files.Find(f => f.FiletypeID == ZLDFileTypeID.cmtfile).FileBinaryData);
        }

        [Fact]
        public void ZldFileWithAChangedByteInAFileFailsItsCrcCheck()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_D16XXCEE;
            string path = WriteZld(new List<ZLDFileInfo> { new ZLDFileInfo(ZLDFileTypeID.codfile, "", new byte[] { 1, 2, 3 }, "") });
            byte[] bytes = File.ReadAllBytes(path);
            // XOR with 0xFF flips all eight bits of the last byte, so the data no longer matches
            // its stored CRC.
            bytes[bytes.Length - 1] ^= 0xFF;
            File.WriteAllBytes(path, bytes);

            List<ZLDFileInfo> files = new List<ZLDFileInfo>();
            Assert.Equal(ZLDResultCode.Failure, new Zld().GetInterface(path).DivideZLDFile(path, ref files));
        }

        [Fact]
        public void AnalogModuleChannelRegistersFollowTheModuleLayoutFromItsAllocation()
        {
            ValterenAnalogModules modules = new ValterenAnalogModules();
            modules.SetModuleType(0, ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1);
            modules.SetDRallocation(0, "D0760");
            modules.SetModuleType(1, ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1);
            modules.SetDRallocation(1, "D0780");

            // Input modules: eight data registers from the 46th, their status registers after them.
            Assert.Equal("D0809", modules.GetDataOperand(0, 3));
            Assert.Equal("D0817", modules.GetStatusOperand(0, 3));
            // Analog I/O modules: six registers a channel, data then status; channel 2 is the output.
            Assert.Equal("D0792", modules.GetDataOperand(1, 2));
            Assert.Equal("D0793", modules.GetStatusOperand(1, 2));
        }
    }
}
