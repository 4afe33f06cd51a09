/*
 * Packs a list of project files into one version-3 ZLD image, and splits such an image back into
 * files. makeZldFileData writes an 8-byte prefix (0xFFFF marker, version 3, header CRC, reserved),
 * a 12-byte header, one 24-byte entry per file, a 4-byte zero tail, then the files' raw bytes.
 * DivideZLDFile reads that layout back, checks the header CRC and each file's CRC, and writes
 * every file to the temp folder. It returns the .cod, .cmt and 0x0100-flagged types first.
 * IsIncludeSystemData reads only the entry table to see whether anything besides .cod and .cmt
 * files is packed. All three share the same entry layout and use CalculateCRCccitt for checksums.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using WindLDR.Globals;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using System.Text.RegularExpressions;
 
namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// Version-3 variant of Zld: overrides building, splitting and the system-data check for images
    /// whose version word at offset 2 is 0x0003.
    /// </summary>
    internal class ZldV3 : Zld
    {
        #region Public Methods

        /// <summary>
        /// This function will make the binary data of Project and return it
        /// in Array list object.
        /// </summary>
        /// <param name="fileList"></param>
        public override void makeZldFileData(List<WindLDR.CommonInterfaces.ZLDFileInfo> fileList, UInt16 systemVersion, ref System.Collections.ArrayList datalist)
        {
            // Reserved_PRJ and Version_PRJ fill the last and second words of the 8-byte prefix;
            // DivideZLDFile and IsIncludeSystemData reject anything whose second word is not 3.
            UInt16 Reserved_PRJ = 0x0000;
            UInt16 Version_PRJ = 0x0003;

            // Headersize is the 12 bytes read back as PLC type, system version, reserved, file
            // count (2 bytes each) and a 4-byte size. FileInfosize is the 24-byte entry: type,
            // offset and size (4 each), CRC and version (2 each), and 8 zero bytes.
            UInt16 Headersize = 0x000C;
            UInt16 FileInfosize = 0x0018;

            // Total payload length, used both to size the buffers and in the header's size field.
            Int32 totsizeofBinarydata = 0;
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo fileinfo = fileList[i];
                totsizeofBinarydata += fileinfo.FileBinaryData.Length;
            }

            bool bCODRegistered = false;
            bool bCmtRegistered = false;

            // Payloads are concatenated in fileList order, independent of the cod/cmt/other order
            // in which entries are written below.
            List<byte> Binary_Data = new List<byte>(totsizeofBinarydata);
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo fileinfo = fileList[i];
                Binary_Data.AddRange(fileinfo.FileBinaryData);
                if (fileinfo.FiletypeID == ZLDFileTypeID.codfile)
                {
                    bCODRegistered = true;
                }
                else if (fileinfo.FiletypeID == ZLDFileTypeID.cmtfile)
                {
                    bCmtRegistered = true;
                }
            }

            byte[] Binary_Data_Ar = Binary_Data.ToArray();

            // One placeholder entry is added for a missing .cod and one for a missing .cmt, so the
            // count matches the entries actually written. Example: one cod file and one other file
            // gives Count 2, no cmt, so totFiles is 3.
            UInt16 totFiles = (UInt16)fileList.Count;
            if (!bCODRegistered) totFiles++;
            if (!bCmtRegistered) totFiles++;

            List<byte> Header_Info = new List<byte>(Headersize + (totFiles * FileInfosize) + 4);
            Header_Info.AddRange(BitConverter.GetBytes(GetPlcType(GlobalFunctions.PLCType)));
            Header_Info.AddRange(BitConverter.GetBytes(systemVersion));
            Header_Info.AddRange(BitConverter.GetBytes((UInt16)0));
            Header_Info.AddRange(BitConverter.GetBytes(totFiles));
            // The size field counts entries, tail and payload, but not the 12-byte header or
            // 8-byte prefix. The product is an int, so 4 bytes are written. Example: 3 entries and
            // 100 payload bytes give 72 + 100 + 4 = 176.
            Header_Info.AddRange(BitConverter.GetBytes(totFiles * FileInfosize + totsizeofBinarydata + 4));

            // Absolute offset, from the start of the final output, where the first payload begins.
            // Example with 3 entries: 8 + 12 + 72 + 4 = 96. Each real entry advances it by its
            // payload length; placeholders do not.
            Int32 Currentjumpsize = 8 + Headersize + (totFiles * FileInfosize) + 4;

            // Reused here to record whether any cod entry was written in this pass.
            bCODRegistered = false;

            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo fileinfo = fileList[i];

                if (fileinfo.FiletypeID == ZLDFileTypeID.codfile)
                {
                    bCODRegistered = true;
                    Header_Info.AddRange(BitConverter.GetBytes((UInt32)fileinfo.FiletypeID));
                    Header_Info.AddRange(BitConverter.GetBytes(Currentjumpsize));
                    Header_Info.AddRange(BitConverter.GetBytes(fileinfo.FileBinaryData.Length));

                    UInt16 noCCITT = CalculateCRCccitt(fileinfo.FileBinaryData);
                    Header_Info.AddRange(BitConverter.GetBytes(noCCITT));

                    // Cod entries carry version 0, followed by the 8 reserved bytes written as two
                    // zero Int32 values.
                    Header_Info.AddRange(BitConverter.GetBytes(Convert.ToUInt16(0)));
                    Header_Info.AddRange(BitConverter.GetBytes(0));
                    Header_Info.AddRange(BitConverter.GetBytes(0));

                    Currentjumpsize += fileinfo.FileBinaryData.Length;
                }
            }

            // Placeholder cod entry with size 0 and CRC 0 at the current offset, so cod entries
            // always precede cmt entries, which precede every other type.
            if (!bCODRegistered)
            {
                Header_Info.AddRange(BitConverter.GetBytes((UInt32)ZLDFileTypeID.codfile));
                Header_Info.AddRange(BitConverter.GetBytes(Currentjumpsize));
                Header_Info.AddRange(BitConverter.GetBytes(0));

                UInt16 noCOD_CCITT = 0x0000;
                Header_Info.AddRange(BitConverter.GetBytes(noCOD_CCITT));

                Header_Info.AddRange(BitConverter.GetBytes(Convert.ToUInt16(0)));
                Header_Info.AddRange(BitConverter.GetBytes(0));
                Header_Info.AddRange(BitConverter.GetBytes(0));
            }

            // Same pass for cmt entries, placed after all cod entries.
            bCmtRegistered = false;
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo fileinfo = fileList[i];
                if (fileinfo.FiletypeID == ZLDFileTypeID.cmtfile)
                {
                    bCmtRegistered = true;
                    Header_Info.AddRange(BitConverter.GetBytes((UInt32)fileinfo.FiletypeID));
                    Header_Info.AddRange(BitConverter.GetBytes(Currentjumpsize));
                    Header_Info.AddRange(BitConverter.GetBytes(fileinfo.FileBinaryData.Length));

                    UInt16 noCmt_CCITT = CalculateCRCccitt(fileinfo.FileBinaryData);
                    Header_Info.AddRange(BitConverter.GetBytes(noCmt_CCITT));

                    Header_Info.AddRange(BitConverter.GetBytes(Convert.ToUInt16(0)));
                    Header_Info.AddRange(BitConverter.GetBytes(0));
                    Header_Info.AddRange(BitConverter.GetBytes(0));

                    Currentjumpsize += fileinfo.FileBinaryData.Length;
                }
            }

            if (!bCmtRegistered)
            {
                Header_Info.AddRange(BitConverter.GetBytes((UInt32)ZLDFileTypeID.cmtfile));
                Header_Info.AddRange(BitConverter.GetBytes(Currentjumpsize));
                Header_Info.AddRange(BitConverter.GetBytes(0));

                UInt16 noCmt_CCITT = 0x0000;
                Header_Info.AddRange(BitConverter.GetBytes(noCmt_CCITT));

                Header_Info.AddRange(BitConverter.GetBytes(Convert.ToUInt16(0)));
                Header_Info.AddRange(BitConverter.GetBytes(0));
                Header_Info.AddRange(BitConverter.GetBytes(0));
            }

            //additional file
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo fileinfo = fileList[i];
                // Every remaining type follows, in fileList order, and carries a numeric version
                // derived from its FileVersion string.
                if (fileinfo.FiletypeID != ZLDFileTypeID.codfile && fileinfo.FiletypeID != ZLDFileTypeID.cmtfile)
                {
                    Header_Info.AddRange(BitConverter.GetBytes((UInt32)fileinfo.FiletypeID));
                    Header_Info.AddRange(BitConverter.GetBytes(Currentjumpsize));
                    Header_Info.AddRange(BitConverter.GetBytes(fileinfo.FileBinaryData.Length));

                    UInt16 noFile_CCITT = CalculateCRCccitt(fileinfo.FileBinaryData);
                    Header_Info.AddRange(BitConverter.GetBytes(noFile_CCITT));
                    // Version string to number: keep text up to the second dot, then drop
                    // non-digits. Example: "2.10.5" becomes "2.10", then "210".
                    Regex r = new Regex("[^0-9]");
                    string strFileVersion = fileinfo.FileVersion;
                    int i1 = strFileVersion.IndexOf(".");
                    if (i1 != -1)
                    {
                        int i2 = strFileVersion.IndexOf(".", i1 + 1);
                        if (i2 != -1)
                        {
                            strFileVersion = strFileVersion.Substring(0, i2);
                        }
                    }
                    String ansVersion = r.Replace(strFileVersion, "");
                    // Capping at four digits keeps the value at most 9999, which fits a UInt16. A
                    // version with no digits leaves an empty string, and Convert.ToUInt16 then
                    // throws FormatException.
                    if (ansVersion.Length > 4)
                        ansVersion = ansVersion.Remove(4);
                    //Version
                    Header_Info.AddRange(BitConverter.GetBytes(Convert.ToUInt16(ansVersion)));
                    Header_Info.AddRange(BitConverter.GetBytes(0));
                    Header_Info.AddRange(BitConverter.GetBytes(0));

                    Currentjumpsize += fileinfo.FileBinaryData.Length;
                }
            }

            // Four zero bytes follow the entries. They are counted in the size field and in the
            // first payload offset, but are left out of the CRC.
            Header_Info.AddRange(BitConverter.GetBytes(0));//Tail Header

            byte[] Header_Info_Ar = Header_Info.ToArray();

            List<byte> DataBinaryBuf = new List<byte>(Headersize + (totFiles * FileInfosize) + 4 + totsizeofBinarydata);
            DataBinaryBuf.AddRange(Header_Info_Ar);
            DataBinaryBuf.AddRange(Binary_Data_Ar);

            // The CRC covers only the 12-byte header plus the entry table, the same range
            // DivideZLDFile checks starting at file offset 8.
            byte[] DatabinaryData = new byte[Headersize + (totFiles * FileInfosize)];
            System.Array.Copy(DataBinaryBuf.ToArray(), 0, DatabinaryData, 0, Headersize + (totFiles * FileInfosize));

            UInt16 ccittdata = CalculateCRCccitt(DatabinaryData);

            // The prefix is appended after whatever datalist already holds: marker, version,
            // header CRC, reserved word, then header, entries, tail and payload.
            datalist.AddRange(BitConverter.GetBytes((UInt16)0xFFFF));
            datalist.AddRange(BitConverter.GetBytes(Version_PRJ));
            datalist.AddRange(BitConverter.GetBytes(ccittdata));
            datalist.AddRange(BitConverter.GetBytes(Reserved_PRJ));
            datalist.AddRange(DataBinaryBuf.ToArray());
        }

        /// <summary>
        /// Divide Zld File 
        /// </summary>
        /// <param name="zldPath"></param>
        /// <param name="fileList"></param>
        /// <returns></returns>
        public override ZLDResultCode DivideZLDFile(string zldPath, ref System.Collections.Generic.List<WindLDR.CommonInterfaces.ZLDFileInfo> fileList)
        {
            // Any exception, such as an I/O error or a Convert failure, is turned into Failure by
            // the catch below.
            try
            {
                FileInfo fileinfo = new FileInfo(zldPath);

                if (!fileinfo.Exists)//nofile
                {
                    return ZLDResultCode.FileError;
                }

                // Full copy of the file used for the header CRC range. Offsets here and in buffer
                // below are absolute from the file start.
                byte[] zldBinary = new byte[fileinfo.Length];
                using (FileStream fs = new FileStream(zldPath, FileMode.Open, FileAccess.Read))
                using (BinaryReader br = new BinaryReader(fs))
                {
                    br.Read(zldBinary, 0, zldBinary.Length);
                }

                BinaryReader file = null;

                // A second full copy, buffer, is the source for payload extraction by entry
                // offset.
                FileStream myfileOpen = File.Open(zldPath, FileMode.Open, FileAccess.Read);
                file = new BinaryReader(myfileOpen);
                Int64 fileLength = myfileOpen.Length;
                byte[] buffer = new byte[fileLength];
                buffer = file.ReadBytes((Int32)fileLength);
                file.Close();

                using (FileStream fs = new FileStream(zldPath, FileMode.Open, FileAccess.Read))
                using (BinaryReader br = new BinaryReader(fs))
                {
                    // Skips the 2-byte marker without checking its value.
                    fs.Seek(2, SeekOrigin.Begin);
                    UInt16 version = br.ReadUInt16();
                    string tempPath = System.IO.Path.GetTempPath();
                    string fileName = System.IO.Path.GetFileName(zldPath);
                    // Extracted files go to the system temp folder under the ZLD's own file name,
                    // with the extension replaced per type.
                    string zldFilePath = tempPath + fileName;

                    if (version != 0x0003)//Check Version ( 0x0003 == version C)
                    {
                        return ZLDResultCode.Failure;
                    }

                    HEADERV3 Project_Header = new HEADERV3();

                    Project_Header.Reserved1 = 0;
                    Project_Header.FileVersion = version;
                    // Fields are read in the order makeZldFileData writes them, which leaves the
                    // stream at offset 20, the first entry.
                    Project_Header.CRC = br.ReadUInt16();
                    Project_Header.Reserved2 = br.ReadUInt16();
                    Project_Header.PLCType = br.ReadUInt16();
                    Project_Header.RequiredSystemVersion = br.ReadUInt16();
                    Project_Header.Reserved3 = br.ReadUInt16();
                    Project_Header.FilesCount = br.ReadUInt16();
                    Project_Header.BinaryDataSize = br.ReadUInt32();

                    // Header plus entries is 12 + count × 24 bytes. Example: 3 entries give 84, so
                    // the file must be at least 92 bytes long before copying.
                    int HeaderSize = (12 + Project_Header.FilesCount * 24);
                    if ((Int64)8 + HeaderSize > zldBinary.Length)
                    {
                        return ZLDResultCode.Failure;
                    }
                    byte[] HeaderBytes = new byte[HeaderSize];
                    Array.Copy(zldBinary, 8, HeaderBytes, 0, HeaderSize);
                    // A mismatch means the header or entry table was altered, so nothing is
                    // extracted.
                    if (Project_Header.CRC != CalculateCRCccitt(HeaderBytes))
                    {
                        return ZLDResultCode.Failure;
                    }

                    List<ZLDFileInfo> AllFileInfo = new List<ZLDFileInfo>();
                    for (int fileindex = 0; fileindex < Project_Header.FilesCount; fileindex++)
                    {
                        FILEDATAINFOV3 Project_File = new FILEDATAINFOV3();
                        Project_File.Reserved = new byte[8];

                        // Each 24-byte entry is read sequentially from the stream; the 8 reserved
                        // bytes are consumed but not used.
                        Project_File.FileType = br.ReadUInt32();
                        Project_File.Jumpsize = br.ReadUInt32();
                        Project_File.Size = br.ReadUInt32();
                        Project_File.CRC = br.ReadUInt16();
                        Project_File.FileVersion = br.ReadUInt16();
                        Project_File.Reserved = br.ReadBytes(8);

                        // Summing as UInt64 keeps a large offset plus size from wrapping before
                        // the bounds check against the file length.
                        if ((UInt64)Project_File.Jumpsize + (UInt64)Project_File.Size > (UInt64)buffer.Length)
                        {
                            return ZLDResultCode.Failure;
                        }

                        byte[] FileInfoBytes = new byte[Project_File.Size];
                        System.Array.Copy(buffer, Project_File.Jumpsize, FileInfoBytes, 0, Project_File.Size);
                        // A per-file CRC mismatch stops the split. Files from earlier entries have
                        // already been written to temp by then.
                        if (Project_File.CRC != CalculateCRCccitt(FileInfoBytes))
                        {
                            return ZLDResultCode.Failure;
                        }

                        ZLDFileInfo zldfileInfo = new ZLDFileInfo();
                        zldfileInfo.FiletypeID = (ZLDFileTypeID)Project_File.FileType;
                        zldfileInfo.FileVersion = Project_File.FileVersion.ToString();
                        zldfileInfo.FileBinaryData = FileInfoBytes;

                        string filePathTemp;
                        // The extension is .cod or .cmt, or otherwise the enum name, which is the
                        // numeric value when the type has no named member.
                        if (zldfileInfo.FiletypeID == ZLDFileTypeID.codfile)
                        {
                            filePathTemp = System.IO.Path.ChangeExtension(zldFilePath, ".cod");
                        }
                        else if (zldfileInfo.FiletypeID == ZLDFileTypeID.cmtfile)
                        {
                            filePathTemp = System.IO.Path.ChangeExtension(zldFilePath, ".cmt");
                        }
                        else
                        {
                            filePathTemp = System.IO.Path.ChangeExtension(zldFilePath, "." + zldfileInfo.FiletypeID.ToString());
                        }

                        zldfileInfo.FilePath = filePathTemp;

                        //Write File
                        BinaryWriter writer = new BinaryWriter(new FileStream(filePathTemp, FileMode.Create, FileAccess.Write));
                        // FileMode.Create overwrites any earlier temp file of the same name.
                        writer.Write(zldfileInfo.FileBinaryData);
                        writer.Close();

                        AllFileInfo.Add(zldfileInfo);
                    }

                    // First output pass: cod, cmt and types with bit 0x0100 set, each in their
                    // order within the image.
                    for (int i = 0; i < AllFileInfo.Count; i++)
                    {
                        ZLDFileInfo zldfileInfo = new ZLDFileInfo();
                        zldfileInfo = AllFileInfo[i];

                        if (zldfileInfo.FiletypeID == ZLDFileTypeID.codfile || zldfileInfo.FiletypeID == ZLDFileTypeID.cmtfile)
                        {
                            fileList.Add(zldfileInfo);
                        }
                        else if (((ushort)zldfileInfo.FiletypeID & (ushort)0x0100) == 0x0100)
                        {
                            fileList.Add(zldfileInfo);
                        }
                    }

                    // Second pass appends every remaining type, so each extracted file appears
                    // exactly once in fileList. Entries are only added after all CRC checks have
                    // passed.
                    for (int i = 0; i < AllFileInfo.Count; i++)
                    {
                        ZLDFileInfo zldfileInfo = new ZLDFileInfo();
                        zldfileInfo = AllFileInfo[i];

                        if (zldfileInfo.FiletypeID != ZLDFileTypeID.codfile && zldfileInfo.FiletypeID != ZLDFileTypeID.cmtfile && ((ushort)zldfileInfo.FiletypeID & (ushort)0x0100) != 0x0100)
                        {
                            fileList.Add(zldfileInfo);
                        }
                    }
                }
            }
            catch
            {
                return ZLDResultCode.Failure;
            }

            // Success is reached only after every entry passed its bounds and CRC checks.
            return ZLDResultCode.Success;
        }

        /// <summary>
        /// Returns true when a version-3 image contains an entry other than .cod or .cmt.
        /// Exceptions from opening or reading the file are not caught here.
        /// </summary>
        public override bool IsIncludeSystemData(string zldfilepath, ref bool bReqSysCheck)
        {
            bool retVal = false;
            // Defaults to true, so a non-version-3 file or one with only cod/cmt entries reports
            // false with bReqSysCheck true.
            bReqSysCheck = true;
            using (FileStream fs = new FileStream(zldfilepath, FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fs))
            {
                fs.Seek(2, SeekOrigin.Begin);
                UInt16 version = br.ReadUInt16();
                if (version == (UInt16)0x0003)
                {
                    HEADERV3 Project_Header = new HEADERV3();
                    Project_Header.Reserved1 = 0;
                    Project_Header.FileVersion = version;
                    Project_Header.CRC = br.ReadUInt16();
                    Project_Header.Reserved2 = br.ReadUInt16();
                    Project_Header.PLCType = br.ReadUInt16();
                    Project_Header.RequiredSystemVersion = br.ReadUInt16();
                    Project_Header.Reserved3 = br.ReadUInt16();
                    Project_Header.FilesCount = br.ReadUInt16();
                    Project_Header.BinaryDataSize = br.ReadUInt32();

                    // Only the entry table is read here; no CRC or bounds checks are made, unlike
                    // DivideZLDFile.
                    for (int fileindex = 0; fileindex < Project_Header.FilesCount; fileindex++)
                    {
                        FILEDATAINFOV3 Project_File = new FILEDATAINFOV3();
                        Project_File.Reserved = new byte[8];

                        Project_File.FileType = br.ReadUInt32();
                        Project_File.Jumpsize = br.ReadUInt32();
                        Project_File.Size = br.ReadUInt32();
                        Project_File.CRC = br.ReadUInt16();
                        Project_File.FileVersion = br.ReadUInt16();
                        Project_File.Reserved = br.ReadBytes(8);
                        // The first entry that is neither cod nor cmt decides the result, and the
                        // loop stops there.
                        if (Project_File.FileType != (UInt32)ZLDFileTypeID.codfile
                            && Project_File.FileType != (UInt32)ZLDFileTypeID.cmtfile)
                        {
                            // An entry version below the header's required system version clears
                            // bReqSysCheck. Example: entry version 120 with required 130 sets it
                            // false.
                            if (Project_File.FileVersion < Project_Header.RequiredSystemVersion)
                                bReqSysCheck = false;
                            retVal = true;
                            break;
                        }
                    }
                }
            }
            return retVal;
        }

        #endregion //public Methods
    }
}
