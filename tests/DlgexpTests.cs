using System.Collections;
using System.Collections.Generic;
using System.IO;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement;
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
            new Zld().GetInterface(EnumPLCTypes.FC6A_D16XXCEE).makeZldFileData(files, 120, ref data);
            byte[] bytes = new byte[data.Count];
            for (int i = 0; i < data.Count; i++)
            {
                bytes[i] = (byte)data[i];
            }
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

            IZld reader = new Zld().GetInterface(path);
            List<ZLDFileInfo> files = new List<ZLDFileInfo>();

            Assert.Equal(ZLDResultCode.Success, reader.DivideZLDFile(path, ref files));
            Assert.Equal(2, files.Count);
            Assert.Equal(ZLDFileTypeID.codfile, files[0].FiletypeID);
            Assert.Equal(program, files[0].FileBinaryData);
            Assert.Equal(comments, files[1].FileBinaryData);
        }

        [Fact]
        public void ZldFileWithAChangedByteInAFileFailsItsCrcCheck()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_D16XXCEE;
            string path = WriteZld(new List<ZLDFileInfo> { new ZLDFileInfo(ZLDFileTypeID.codfile, "", new byte[] { 1, 2, 3 }, "") });
            byte[] bytes = File.ReadAllBytes(path);
            bytes[bytes.Length - 1] ^= 0xFF;
            File.WriteAllBytes(path, bytes);

            List<ZLDFileInfo> files = new List<ZLDFileInfo>();
            Assert.Equal(ZLDResultCode.Failure, new Zld().GetInterface(path).DivideZLDFile(path, ref files));
        }
    }
}
