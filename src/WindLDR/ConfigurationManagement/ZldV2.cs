/*
 * Packs a program image, a comment image and optional system software into one ZLD container, and
 * unpacks it again. Both makeZldFileData overloads build the same layout: an 8-byte prefix (0xFFFF
 * check code, format version, header CRC-CCITT, reserved word), a header with PLC type, required
 * system version, a zero int and the size of everything after it, then 24-byte entries holding a
 * kind or version, an absolute offset, a size and a CRC, a 4-byte zero trailer, and finally the
 * payloads back to back. DivideZLDFile checks those CRCs at fixed offsets and writes each payload
 * to the temp folder. IsIncludeSystemData reads only the entry table to judge whether system
 * software is present and recent enough. The reader's offsets presume exactly three entries, with
 * the first payload at offset 96.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using System.Text.RegularExpressions;

namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// Ver2 container format: it writes the three-slot table and reads it back by fixed offsets.
    /// </summary>
    class ZldV2 : Zld
    {
        /// <summary>
        /// Cast to ZLDFileTypeID to tag the system software entry that DivideZLDFile returns.
        /// </summary>
        private const uint SystemSoftwareFileType = 0x1012;

        public ZldV2(){}
        /// <summary>
        /// Builds the prefix and a three-slot entry table (program, comment, system software) and
        /// appends them to datalist. Payload bytes are joined only to size the header and are not
        /// appended here, so the caller must write binaryData, cmtFileData and systemSoftwareData
        /// after it, in that order, for the stored offsets to hold. All three arrays must be
        /// non-null. An empty comment or system array gets offset 0.
        /// </summary>
        public override void makeZldFileData(byte[] binaryData, byte[] cmtFileData, byte[] systemSoftwareData, UInt16 systemVersion, string selectedSystem, int cmtFileInclude, ref ArrayList datalist)
        {
            // Type word of the program slot; the comment slot stores cmtFileInclude here instead,
            // and the system slot stores a version number.
            int fileType = 1;


            UInt16 reserved = 0;

            // Written into the prefix at offset 2, where DivideZLDFile and IsIncludeSystemData
            // check it before reading anything else.
            UInt16 version = (UInt16)eZldFileVersion.Ver2;

            // Each payload gets its own CRC-CCITT, stored in its entry and recomputed by
            // DivideZLDFile on read.
            UInt16 binaryDataCRC = CalculateCRCccitt(binaryData);
            UInt16 cmtFileCRC = CalculateCRCccitt(cmtFileData);

            UInt16 systemSoftwareCRC = CalculateCRCccitt(systemSoftwareData);

            List<Byte> binDataList = new List<byte>(binaryData.Length + cmtFileData.Length + systemSoftwareData.Length);

            binDataList.AddRange(binaryData);
            binDataList.AddRange(cmtFileData);
            binDataList.AddRange(systemSoftwareData);

            // Only the length of this array affects the output, through the size field below.
            Byte[] totalFileData = binDataList.ToArray();

            List<Byte> zldHeaderDataList = new List<byte>(binaryData.Length + cmtFileData.Length + systemSoftwareData.Length);

            // Header fields in order: PLC type, required system version, a zero int, and the byte
            // count that follows the header.
            zldHeaderDataList.AddRange(BitConverter.GetBytes(GetPlcType(GlobalFunctions.PLCType)));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(systemVersion));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
            // 76 is three 24-byte entries plus the 4-byte trailer, so 1000 bytes of payload give
            // 1076.
            zldHeaderDataList.AddRange(BitConverter.GetBytes(totalFileData.Length + 76));

            // Absolute offset of the first payload: 8-byte prefix + 12-byte header + 72 bytes of
            // entries + 4-byte trailer = 96. DivideZLDFile reads the program from this same fixed
            // start.
            int nextPosition = 96;

            // Binary File data.
            zldHeaderDataList.AddRange(BitConverter.GetBytes(fileType));
            // Every entry is 24 bytes: a 4-byte kind, offset and size, a 2-byte CRC, two zero ints
            // and the 2-byte reserved word.
            zldHeaderDataList.AddRange(BitConverter.GetBytes(nextPosition));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(binaryData.Length));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(binaryDataCRC));       // CRC
            zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(reserved));

            // Offsets accumulate, so a 500-byte program puts the comment at 596 and anything after
            // it further on.
            nextPosition += binaryData.Length;

            // Comment File Data
            zldHeaderDataList.AddRange(BitConverter.GetBytes(cmtFileInclude));
            // An empty comment is marked with offset 0 rather than the running position, but its
            // size and CRC are still written.
            if (cmtFileData.Length == 0)
            {
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
            }
            else
            {
                zldHeaderDataList.AddRange(BitConverter.GetBytes(nextPosition));
            }

            zldHeaderDataList.AddRange(BitConverter.GetBytes(cmtFileData.Length));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(cmtFileCRC));          // CRC
            zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(reserved));

            nextPosition += cmtFileData.Length;

            // System Software Data
            if (systemSoftwareData.Length == 0)
            {
                // With no system software, both the version field and the offset are zero.
                // IsIncludeSystemData treats the slot as absent only when version, offset, size
                // and CRC are all zero.
                zldHeaderDataList.AddRange(BitConverter.GetBytes(Convert.ToInt32(0)));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
            }
            else
            {
                // The version field is the digits of selectedSystem up to its second dot, capped
                // at three. For example, "1.20.5" is cut to "1.20", stripped to "120" and stored
                // as 120, while "2.345" has no second dot and becomes "234".
                Regex objAlphaPattern = new Regex("[^0-9]");
                string finalSysVersion;
                string finalVersion = selectedSystem;
                int position = finalVersion.IndexOf(".");

                if (position != -1)
                {
                    int revPosition = finalVersion.IndexOf(".", (position + 1));

                    if (revPosition != -1)
                    {
                        finalVersion = finalVersion.Substring(0, revPosition);
                    }
                }

                // If selectedSystem has no digits, the result is empty and Convert.ToInt32 throws
                // FormatException, which this method does not catch.
                finalSysVersion = objAlphaPattern.Replace(finalVersion, "");

                if (finalSysVersion.Length > 3)
                {
                    finalSysVersion = finalSysVersion.Remove(3);
                }

                // This int fills the slot's first field, which IsIncludeSystemData reads back as
                // includedornot and compares with the required system version.
                zldHeaderDataList.AddRange(BitConverter.GetBytes(Convert.ToInt32(finalSysVersion))); // FileVersion
                zldHeaderDataList.AddRange(BitConverter.GetBytes(nextPosition));
            }

            zldHeaderDataList.AddRange(BitConverter.GetBytes(systemSoftwareData.Length));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(systemSoftwareCRC));   // CRC
            zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(reserved));
            // 4-byte zero trailer closing the table; it lies outside the CRC range.
            zldHeaderDataList.AddRange(BitConverter.GetBytes(0));

            byte[] finalzldHeaderData = zldHeaderDataList.ToArray();
            List<Byte> zldDataList = new List<byte>(binaryData.Length + cmtFileData.Length + systemSoftwareData.Length);

            zldDataList.AddRange(finalzldHeaderData);
            zldDataList.AddRange(totalFileData);

            // The header CRC covers the 84 bytes after the prefix (header plus three entries, not
            // the trailer). DivideZLDFile recomputes it over file offsets 8 to 91.
            Byte[] CRCNeedfulData = new Byte[84];
            Array.Copy(zldDataList.ToArray(), 0, CRCNeedfulData, 0, 84);
            UInt16 finalCRC = CalculateCRCccitt(CRCNeedfulData);

            // Prefix: check code 0xFFFF, format version at offset 2, header CRC at offset 4, then
            // a reserved word.
            datalist.AddRange(BitConverter.GetBytes((UInt16)0xFFFF) /*system check code*/);
            datalist.AddRange(BitConverter.GetBytes(version));
            datalist.AddRange(BitConverter.GetBytes(finalCRC));
            datalist.AddRange(BitConverter.GetBytes(reserved));
            // Only the header is appended, without the trailer-following payloads.
            datalist.AddRange(finalzldHeaderData);
        }
        /// <summary>
        /// Builds a complete container (prefix, header, entries and payloads) from a variable file
        /// list. Entries are emitted grouped by kind: every codfile, then every cmtfile, then every
        /// other type. A zero placeholder entry is added for any kind that is absent, so the table
        /// has at least three entries. Payloads are appended in list order while offsets are
        /// assigned in group order, so fileList must already be ordered program, comment, other.
        /// </summary>
        public override void makeZldFileData(List<ZLDFileInfo> fileList, UInt16 systemVersion, ref ArrayList datalist)
        {
            UInt16 reserved = 0;
            UInt16 version = (UInt16)eZldFileVersion.Ver2;
            // Header is 12 bytes and each entry 24, the same sizes the other overload writes.
            UInt16 FILEHEADERSIZEV3 = 12;
            UInt16 FILEDATAHEADERSIZEV3 =24;
            int totalDataSize = 0;
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo fileInfo = fileList[i];
                totalDataSize += fileInfo.FileBinaryData.Length;
            }

            bool bIncludeBinary = false;
            bool bIncludeCmt = false;
            bool bIncludeInfo = false;
            List<Byte> binDataList = new List<byte>(totalDataSize);
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo fileInfo = fileList[i];
                binDataList.AddRange(fileInfo.FileBinaryData);

                // Any type other than codfile or cmtfile counts as info, which here means system
                // software or similar versioned data.
                if (fileInfo.FiletypeID == ZLDFileTypeID.codfile)
                    bIncludeBinary = true;
                else if (fileInfo.FiletypeID == ZLDFileTypeID.cmtfile)
                    bIncludeCmt = true;
                else
                    bIncludeInfo = true;
            }

            Byte[] totalFileData = binDataList.ToArray();

            // One placeholder entry per missing kind: a list holding only a program and a comment
            // gives FileCount 3, the same table size as the other overload.
            UInt16 FileCount = (UInt16)fileList.Count;
            if (!bIncludeBinary)
                ++FileCount;
            if (!bIncludeCmt)
                ++FileCount;
            if (!bIncludeInfo)
                ++FileCount;

            List<Byte> zldHeaderDataList = new List<byte>(FILEHEADERSIZEV3 + FileCount * FILEDATAHEADERSIZEV3 + 4);

            zldHeaderDataList.AddRange(BitConverter.GetBytes(GetPlcType(GlobalFunctions.PLCType)));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(systemVersion));
            zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
            // Size of everything after the header: entries + payloads + 4-byte trailer. With
            // FileCount 3 and payloads of 100 and 50 bytes, that is 72 + 150 + 4 = 226.
            zldHeaderDataList.AddRange(BitConverter.GetBytes(FileCount * FILEDATAHEADERSIZEV3 + totalDataSize + 4));

            // First payload offset: prefix 8 + header 12 + entries + trailer 4. With FileCount 3
            // this is 96.
            int nextPosition = 8 + FILEHEADERSIZEV3 + FileCount * FILEDATAHEADERSIZEV3 + 4;

            // Binary File data.
            bIncludeBinary = false;
            // Several codfiles each get their own type-1 entry with consecutive offsets.
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo fileInfo = fileList[i];
                if (fileInfo.FiletypeID == ZLDFileTypeID.codfile)
                {
                    bIncludeBinary = true;
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(1));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(nextPosition));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(fileInfo.FileBinaryData.Length));
                    // Each entry's CRC is computed from its own payload only.
                    UInt16 CRC = CalculateCRCccitt(fileInfo.FileBinaryData);
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(CRC));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(reserved));
                    nextPosition += fileInfo.FileBinaryData.Length;
                }
            }

            // The placeholder for a missing program keeps the running offset, whereas the comment
            // and info placeholders store offset 0.
            if (!bIncludeBinary)
            {
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(nextPosition));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                UInt16 CRC = 0;
                zldHeaderDataList.AddRange(BitConverter.GetBytes(CRC));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(reserved));
            }

            // Comment File Data
            bIncludeCmt = false;
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo fileInfo = fileList[i];
                if (fileInfo.FiletypeID == ZLDFileTypeID.cmtfile)
                {
                    bIncludeCmt = true;
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(1));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(nextPosition));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(fileInfo.FileBinaryData.Length));
                    UInt16 CRC = CalculateCRCccitt(fileInfo.FileBinaryData);
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(CRC));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(reserved));
                    nextPosition += fileInfo.FileBinaryData.Length;
                }
            }

            // The all-zero comment placeholder is distinct from the other overload, which keeps
            // cmtFileInclude and the CRC of the empty array.
            if (!bIncludeCmt)
            {
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                UInt16 CRC = 0;
                zldHeaderDataList.AddRange(BitConverter.GetBytes(CRC));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(reserved));
            }

            bIncludeInfo = false;
            // Entries of these other types put a version number in their first field instead of a
            // type flag.
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo fileInfo = fileList[i];
                if ( (fileInfo.FiletypeID != ZLDFileTypeID.codfile)
                    && (fileInfo.FiletypeID != ZLDFileTypeID.cmtfile) )
                {
                    bIncludeInfo = true;
                    // Same digit extraction as the other overload but capped at four digits:
                    // "1.2345.6" becomes "1234". An empty result makes Convert.ToUInt32 throw, and
                    // a null FileVersion throws at IndexOf.
                    Regex objAlphaPattern = new Regex("[^0-9]");
                    string finalSysVersion;
                    string finalVersion = fileInfo.FileVersion;
                    int position = finalVersion.IndexOf(".");

                    if (position != -1)
                    {
                        int revPosition = finalVersion.IndexOf(".", (position + 1));

                        if (revPosition != -1)
                        {
                            finalVersion = finalVersion.Substring(0, revPosition);
                        }
                    }

                    finalSysVersion = objAlphaPattern.Replace(finalVersion, "");

                    if (finalSysVersion.Length > 4)
                    {
                        finalSysVersion = finalSysVersion.Remove(4);
                    }
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(Convert.ToUInt32(finalSysVersion)));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(nextPosition));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(fileInfo.FileBinaryData.Length));
                    UInt16 CRC = CalculateCRCccitt(fileInfo.FileBinaryData);
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(CRC));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                    zldHeaderDataList.AddRange(BitConverter.GetBytes(reserved));
                    nextPosition += fileInfo.FileBinaryData.Length;
                }
            }

            // An all-zero info slot is what IsIncludeSystemData reads as "no system data".
            if (!bIncludeInfo)
            {
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                UInt16 CRC = 0;
                zldHeaderDataList.AddRange(BitConverter.GetBytes(CRC));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(0));
                zldHeaderDataList.AddRange(BitConverter.GetBytes(reserved));
            }
            // 4-byte trailer; it is counted in nextPosition but excluded from the CRC.
            zldHeaderDataList.AddRange(BitConverter.GetBytes(0));

            byte[] finalzldHeaderData = zldHeaderDataList.ToArray();
            List<Byte> zldDataList = new List<byte>(FILEHEADERSIZEV3 + FileCount * FILEDATAHEADERSIZEV3 + 4 + totalDataSize);
            zldDataList.AddRange(finalzldHeaderData);
            zldDataList.AddRange(totalFileData);

            // The header CRC covers the 12-byte header and all entries, but not the trailer or
            // payloads. With FileCount 3 that is the 84 bytes DivideZLDFile checks.
            Byte[] CRCNeedfulData = new Byte[FILEHEADERSIZEV3 + FileCount * FILEDATAHEADERSIZEV3];
            Array.Copy(zldDataList.ToArray(), 0, CRCNeedfulData, 0, FILEHEADERSIZEV3 + FileCount * FILEDATAHEADERSIZEV3);
            UInt16 finalCRC = CalculateCRCccitt(CRCNeedfulData);

            datalist.AddRange(BitConverter.GetBytes((UInt16)0xFFFF) /*system check code*/);
            datalist.AddRange(BitConverter.GetBytes(version));
            datalist.AddRange(BitConverter.GetBytes(finalCRC));
            datalist.AddRange(BitConverter.GetBytes(reserved));
            // This overload appends header and payloads together, so the datalist it produces is a
            // whole file.
            datalist.AddRange(zldDataList.ToArray());
        }

        /// <summary>
        /// Reads a Ver2 container and returns its payloads in fileList, writing each one to the
        /// temp folder as .cod, .cmt and, when present, .bin. Sizes, CRCs and the system version
        /// are read from fixed offsets of a three-entry table; the stored offsets are ignored, and
        /// payloads are taken back to back from 96. Any exception, such as a truncated file making
        /// Array.Copy fail, becomes Failure. Entries added before a CRC mismatch stay in fileList,
        /// and their temp files remain.
        /// </summary>
        public override ZLDResultCode DivideZLDFile(string zldPath, ref List<ZLDFileInfo> fileList)
        {
            try
            {
                FileInfo fInfo = new FileInfo(zldPath);

                if (!fInfo.Exists)
                    return ZLDResultCode.FileError;

                // The whole file is loaded into fs, and all checks below index into this buffer;
                // the second stream only reads the version word.
                Byte[] fs = new Byte[fInfo.Length];
                using (FileStream fileStream = new FileStream(zldPath, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader r = new BinaryReader(fileStream))
                    {
                        r.Read(fs, 0, fs.Length);
                    }
                }

                using (System.IO.FileStream _fs = new System.IO.FileStream(zldPath, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader _binReader = new BinaryReader(_fs))
                    {
                        _fs.Seek(2, SeekOrigin.Begin);
                        UInt16 fileVersion = _binReader.ReadUInt16();

                        // Temp names reuse the container's file name with a new extension, so two
                        // containers with the same name write to the same temp files.
                        string tmpFolder = Path.GetTempPath();
                        string tmpZldName = Path.GetFileName(zldPath);
                        string StrTemp = tmpFolder + tmpZldName;

                        if (fileVersion != (UInt16)eZldFileVersion.Ver2)         // when version is not 2, not divide.
                            return ZLDResultCode.Failure;

                        // CRC Check
                        UInt16 headerCRC = BitConverter.ToUInt16(fs, 4);
                        // Recomputes the header CRC over the 84 bytes after the prefix and
                        // compares it with the value at offset 4.
                        Byte[] CRCTempData1 = new Byte[84];
                        Array.Copy(fs, 8, CRCTempData1, 0, 84);

                        if (headerCRC != CalculateCRCccitt(CRCTempData1))
                            return ZLDResultCode.Failure;


                        // Binary File Check & Save
                        Byte[] binFileData = new Byte[BitConverter.ToInt32(fs, 28)];
                        // Program size comes from offset 28 (third field of the first entry) and
                        // its CRC from offset 32.
                        Array.Copy(fs, 96, binFileData, 0, binFileData.Length);
                        UInt16 binFileCRC = BitConverter.ToUInt16(fs, 32);

                        if (binFileCRC != CalculateCRCccitt(binFileData))
                            return ZLDResultCode.Failure;

                        ZLDFileInfo finfo = new ZLDFileInfo();
                        finfo.FiletypeID = ZLDFileTypeID.codfile;
                        // Program and comment payloads carry no version field, so a fixed "000"
                        // string is stored.
                        finfo.FileVersion = "000";
                        finfo.FileBinaryData = binFileData;
                        string binPath = Path.ChangeExtension(StrTemp, ".cod");
                        BinaryWriter bw = new BinaryWriter(new FileStream(binPath, FileMode.Create, FileAccess.Write));
                        bw.Write(finfo.FileBinaryData);
                        bw.Close();
                        finfo.FilePath = binPath;
                        fileList.Add(finfo);


                        // Comment File.
                        Byte[] cmtFileRealData = new Byte[BitConverter.ToInt32(fs, 52)];
                        // The comment is taken directly after the program, with its size at offset
                        // 52 and its CRC at 56.
                        Array.Copy(fs, (96 + binFileData.Length), cmtFileRealData, 0, cmtFileRealData.Length);
                        UInt16 cmtFileCRC = BitConverter.ToUInt16(fs, 56);

                        if (cmtFileCRC != CalculateCRCccitt(cmtFileRealData))
                            return ZLDResultCode.Failure;

                        // The comment is always returned, even when its size is 0; in that case an
                        // empty .cmt file is written.
                        finfo = new ZLDFileInfo();
                        finfo.FiletypeID = ZLDFileTypeID.cmtfile;
                        finfo.FileVersion = "000";
                        finfo.FileBinaryData = cmtFileRealData;
                        string cmtPath = Path.ChangeExtension(StrTemp, ".cmt");
                        BinaryWriter cbw = new BinaryWriter(new FileStream(cmtPath, FileMode.Create, FileAccess.Write));
                        cbw.Write(finfo.FileBinaryData);
                        cbw.Close();
                        finfo.FilePath = cmtPath;
                        fileList.Add(finfo);


                        // System Software File.
                        int sysSoftwareSize = BitConverter.ToInt32(fs, 76);
                        // System software is optional: a zero size at offset 76 skips it, leaving
                        // two entries in fileList.
                        if (sysSoftwareSize != 0)
                        {
                            Byte[] sysSoftwareRealData = new Byte[sysSoftwareSize];
                            // System software is taken after program and comment, with its CRC at
                            // offset 80.
                            Array.Copy(fs, (96 + (binFileData.Length + cmtFileRealData.Length)), sysSoftwareRealData, 0, sysSoftwareRealData.Length);
                            UInt16 sysSoftwareCRC = BitConverter.ToUInt16(fs, 80);

                            if (sysSoftwareCRC != CalculateCRCccitt(sysSoftwareRealData))
                                return ZLDResultCode.Failure;

                            // Offset 68 is the system slot's first field, where the writer stored
                            // the version digits. It is returned as a decimal string, so 120
                            // becomes "120".
                            uint sysType = BitConverter.ToUInt32(fs, 68);

                            finfo = new ZLDFileInfo();
                            finfo.FiletypeID = (ZLDFileTypeID)SystemSoftwareFileType;
                            finfo.FileVersion = sysType.ToString();
                            finfo.FileBinaryData = sysSoftwareRealData;
                            string swPath = Path.ChangeExtension(StrTemp, ".bin");
                            BinaryWriter swBw = new BinaryWriter(new FileStream(swPath, FileMode.Create, FileAccess.Write));
                            swBw.Write(finfo.FileBinaryData);
                            swBw.Close();
                            finfo.FilePath = swPath;
                            fileList.Add(finfo);
                        }
                    }
                }
            }
            catch
            {
                return ZLDResultCode.Failure;
            }
            return ZLDResultCode.Success;
        }

        /// <summary>
        /// Reports whether a Ver2 file's third slot describes system software. Through
        /// bReqSysCheck, it also reports whether that software's version is at least the header's
        /// required system version. bReqSysCheck starts true and turns false only when system data
        /// exists with a lower version. For other format versions the method returns false and
        /// leaves it true. File and read exceptions are not caught here.
        /// </summary>
        public override bool IsIncludeSystemData(string zldfilepath, ref bool bReqSysCheck)
        {
            bool bIsIncludeSystemData = false;
            bReqSysCheck = true;

            using (FileStream fileStream = new FileStream(zldfilepath, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                {
                    fileStream.Seek(2, SeekOrigin.Begin);
                    UInt16 fileVersion = binaryReader.ReadUInt16();
                    if (fileVersion == (UInt16)eZldFileVersion.Ver2)
                    {
                        // Fields are read in file order after the version word: CRC, reserved, PLC
                        // type, required system version, a 4-byte reserved and the size field.
                        // They end at offset 20, where the entry table starts.
                        HEADERV2 header = new HEADERV2();
                        header.Reserved1 = 0;
                        header.FileVersion = fileVersion;
                        header.CRC = binaryReader.ReadUInt16();
                        header.Reserved2 = binaryReader.ReadUInt16();
                        header.PLCType = binaryReader.ReadUInt16();
                        header.RequiredSystemVersion = binaryReader.ReadUInt16();
                        header.Reserved3 = binaryReader.ReadUInt32();
                        header.BinaryDataSize = binaryReader.ReadUInt32();

                        // Data Info Header Part
                        FILEDATAINFOV2 binaryFileHeader = new FILEDATAINFOV2();
                        // Each entry read consumes 24 bytes: three 4-byte values, a 2-byte CRC and
                        // 10 reserved bytes covering the writer's two zero ints and reserved word.
                        binaryFileHeader.Reserved = new byte[10];

                        binaryFileHeader.includedornot = binaryReader.ReadUInt32();
                        binaryFileHeader.Jumpsize = binaryReader.ReadUInt32();
                        binaryFileHeader.Size = binaryReader.ReadUInt32();
                        binaryFileHeader.CRC = binaryReader.ReadUInt16();
                        binaryFileHeader.Reserved = binaryReader.ReadBytes(10);

                        FILEDATAINFOV2 commentFileHeader = new FILEDATAINFOV2();
                        commentFileHeader.Reserved = new byte[10];

                        commentFileHeader.includedornot = binaryReader.ReadUInt32();
                        commentFileHeader.Jumpsize = binaryReader.ReadUInt32();
                        commentFileHeader.Size = binaryReader.ReadUInt32();
                        commentFileHeader.CRC = binaryReader.ReadUInt16();
                        commentFileHeader.Reserved = binaryReader.ReadBytes(10);

                        FILEDATAINFOV2 systemSoftwareHeader = new FILEDATAINFOV2();
                        systemSoftwareHeader.Reserved = new byte[10];

                        systemSoftwareHeader.includedornot = binaryReader.ReadUInt32();
                        systemSoftwareHeader.Jumpsize = binaryReader.ReadUInt32();
                        systemSoftwareHeader.Size = binaryReader.ReadUInt32();
                        systemSoftwareHeader.CRC = binaryReader.ReadUInt16();
                        systemSoftwareHeader.Reserved = binaryReader.ReadBytes(10);

                        // The slot counts as present if any of these four fields is non-zero,
                        // which matches the all-zero slot the writer emits without system
                        // software.
                        if ((systemSoftwareHeader.includedornot != 0)
                            || (systemSoftwareHeader.Jumpsize != 0)
                            || (systemSoftwareHeader.Size != 0)
                            || (systemSoftwareHeader.CRC != 0))
                        {
                            // includedornot holds the version digits the writer stored. For
                            // example, 120 against a RequiredSystemVersion of 130 clears
                            // bReqSysCheck.
                            if (systemSoftwareHeader.includedornot < header.RequiredSystemVersion)
                                bReqSysCheck = false;
                            bIsIncludeSystemData = true;
                        }
                    }
                }
            }
            return bIsIncludeSystemData;
        }
    }

    /// <summary>
    /// Header layout with a file count. The trailing comments give each field's width, and
    /// FilesCount adds 2 more bytes, for 20 in total.
    /// </summary>
    public class HEADERV3

    {
        public UInt16 Reserved1;      // 2bytes
        public UInt16 FileVersion;    // 2bytes
        public UInt16 CRC;            // 2bytes
        public UInt16 Reserved2;      // 2bytes
        public UInt16 PLCType;        // 2bytes
        public UInt16 RequiredSystemVersion;  // 2bytes
        public UInt16 Reserved3;      // 2bytes
        public UInt16 FilesCount;
        public UInt32 BinaryDataSize;     //4byte

    }

    /// <summary>
    /// Per-file entry layout with a FileType and a separate 2-byte FileVersion; Reserved has no
    /// length set here.
    /// </summary>
    public class FILEDATAINFOV3
    {
        public uint FileType;   // 4bytes
        public uint Jumpsize;   // 4bytes
        public uint Size;   // 4bytes
        public ushort CRC;   // 2bytes
        public ushort FileVersion;
        public byte[] Reserved;
    }
}
