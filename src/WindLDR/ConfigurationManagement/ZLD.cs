/*
 * Handles the version-independent parts of ZLD files: translating PLC types to and from the 16-bit
 * codes stored in files, picking an IZld implementation by the version word at byte offset 2 or by
 * PLC type, computing a 16-bit CRC, and loading the raw bytes that go into a file. Program and
 * comment data come straight from a named file. System and subsystem software are located through
 * an INI file in the PLC folder next to the executable and are matched by version string. The
 * virtual build, split and inspect members only return defaults here, and HEADERV2 and
 * FILEDATAINFOV2 are plain field holders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement.Helper;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.SystemUpdateInfo;
using System.Globalization;

namespace WindLDR.ConfigurationManagement
{
    public class Zld : IZld
    {           
        public Zld()
        {
        }
        /// <summary>
        /// Encodes only the FC6A and FC6B types, as 18 to 28. Every other type yields 0, which
        /// GetPlcTypeFromZLD rejects, and that includes the older types it can decode. For FC6
        /// types the two methods are inverses: FC6B_D16XXC encodes to 27, and 27 decodes back to
        /// FC6B_D16XXC.
        /// </summary>
        public ushort GetPlcType(EnumPLCTypes enumPLCTypes)
        {
            ushort plcType = 0;
            switch (enumPLCTypes)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                    plcType = 18;
                    break;
                case EnumPLCTypes.FC6A_C24XXXE:
                    plcType = 19;
                    break;
                case EnumPLCTypes.FC6A_C40XXXE:
                    plcType = 20;
                    break;
                case EnumPLCTypes.FC6B_C16XXX:
                    plcType = 21;
                    break;
                case EnumPLCTypes.FC6B_C24XXX:
                    plcType = 22;
                    break;
                case EnumPLCTypes.FC6B_C40XXX:
                    plcType = 23;
                    break;
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    plcType = 24;
                    break;
                case EnumPLCTypes.FC6A_D16XXCEE:
                    plcType = 25;
                    break;
                case EnumPLCTypes.FC6A_D32XXCEE:
                    plcType = 26;
                    break;
                case EnumPLCTypes.FC6B_D16XXC:
                    plcType = 27;
                    break;
                case EnumPLCTypes.FC6B_D32XXC:
                    plcType = 28;
                    break;


            }
            return plcType;
        }

        /// <summary>
        /// Decodes codes 1 through 28; any other value, including 0, throws an ArgumentException
        /// whose message is the text "plcType". Cases 25 to 28 are listed out of order, but each
        /// still maps one to one.
        /// </summary>
        public EnumPLCTypes GetPlcTypeFromZLD(ushort plcType)
        {
            switch (plcType)
            {
                case 1:
                    return EnumPLCTypes.FC4A;
                case 2:
                    return EnumPLCTypes.FC4AH;
                case 3:
                    return EnumPLCTypes.FC5A;
                case 4:
                    return EnumPLCTypes.FC5AH;
                case 5:
                    return EnumPLCTypes.FC4AXS1;

                case 6:
                    return EnumPLCTypes.FC4AH_XS;
                case 7:
                    return EnumPLCTypes.FC5AH_XS;
                case 8:
                    return EnumPLCTypes.FC5AH_XH;
                case 9:
                    return EnumPLCTypes.FC5AD_XH;
                case 10:
                    return EnumPLCTypes.FC5AX_XH;
                case 11:
                    return EnumPLCTypes.FC4AL;
                case 12:
                    return EnumPLCTypes.FC4AL_XS;
                case 13:
                    return EnumPLCTypes.FT1A;
                case 14:
                    return EnumPLCTypes.FT1A_XH;
                case 15:
                    return EnumPLCTypes.FC4A_XH;
                case 16:
                    return EnumPLCTypes.FT1A_XH_XHCB;
                case 17:
                    return EnumPLCTypes.FC4A_XH_XHCB;
                case 18:
                    return EnumPLCTypes.FC6A_C16XXXE;
                case 19:
                    return EnumPLCTypes.FC6A_C24XXXE;
                case 20:
                    return EnumPLCTypes.FC6A_C40XXXE;
                case 21:
                    return EnumPLCTypes.FC6B_C16XXX;
                case 22:
                    return EnumPLCTypes.FC6B_C24XXX;
                case 23:
                    return EnumPLCTypes.FC6B_C40XXX;
                case 24:
                    return EnumPLCTypes.FC6A_C40XXXEJ;
                case 27:
                    return EnumPLCTypes.FC6B_D16XXC;
                case 28:
                    return EnumPLCTypes.FC6B_D32XXC;
                case 25:
                    return EnumPLCTypes.FC6A_D16XXCEE;
                case 26:
                    return EnumPLCTypes.FC6A_D32XXCEE;
                default:
                    throw new ArgumentException("plcType");
            }
        }
        /// <summary>
        /// version is set to 1 before the file is opened, so the caller sees 1 if opening or
        /// reading throws; these errors are not caught and reach the caller.
        /// </summary>
        protected void GetZLDFileVersion(string zldfilepath, ref ushort version)
        {
            version = 1;
            using (FileStream zldStream = new FileStream(zldfilepath, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader zldReader = new BinaryReader(zldStream))
                {
                    // Skips the first two bytes, then BinaryReader reads the next two as a
                    // little-endian ushort, so bytes 0x02 0x00 at offsets 2 and 3 give version 2.
                    // A file shorter than four bytes makes ReadUInt16 throw EndOfStreamException.
                    zldStream.Seek(2, SeekOrigin.Begin);
                    version = zldReader.ReadUInt16();
                }
            }
        }
        /// <summary>
        /// Chooses the handler from the stored version: 3 gives ZldV3, 2 gives ZldV2, and any other
        /// value, such as 1, gives a base Zld whose virtual members only return defaults.
        /// </summary>
        public IZld GetInterface(string zldfilepath)
        {
            ushort vvv = 1;
            GetZLDFileVersion(zldfilepath, ref vvv);
            if (vvv == 3)
                return new ZldV3();
            if (vvv == 2)
                return new ZldV2();
            return new Zld();
        }
        /// <summary>
        /// For a PLC type, only FC6A_D16XXCEE and FC6A_D32XXCEE get ZldV3; every other type, older
        /// families included, gets ZldV2.
        /// </summary>
        public IZld GetInterface(EnumPLCTypes enumPLCTypes)
        {
            if ((enumPLCTypes == EnumPLCTypes.FC6A_D16XXCEE) || (enumPLCTypes == EnumPLCTypes.FC6A_D32XXCEE))
            {
                return new ZldV3();
            }
            return new ZldV2();
        }

        /// <summary>
        /// A bitwise reflected CRC-16 with polynomial 0x8408 (0x1021 bit-reversed), initial value 0
        /// and no final XOR; each byte is XORed into the low byte and then shifted out one bit at a
        /// time, and an empty array returns 0. For example, {0x01} gives 0x0001, then eight shifts
        /// give 0x8408, 0x4204, 0x2102, 0x1081, 0x8C48, 0x4624, 0x2312 and 0x1189, so the result is
        /// 0x1189.
        /// </summary>
        public ushort CalculateCRCccitt(byte[] byteArray)           
        {
            ushort crc = 0;
            uint tam = (uint)byteArray.Length;
            for (uint i = 0; i < tam; i++)
            {
                byte data = (i < tam) ? byteArray[i] : (byte)0xFF;
                crc ^= data;
                for (int j = 0; j < 8; j++)
                {
                    // The ushort cast is needed because C# shifts and XORs on int; the value still
                    // fits in 16 bits because crc starts within 16 bits.
                    crc = (ushort)((crc & 1)>0 ? ((crc >> 1) ^ 0x8408) : (crc >> 1));
                }
            }
            return crc;
        }
        /// <summary>
        /// Fills data with the bytes for the requested file kind and returns true. It returns false
        /// when the INI section lists no systems, when an exception occurs while reading the system
        /// entries, or when filetype is not a handled value. reffileversion starts as "0.00" and
        /// changes only when a system or subsystem entry matches.
        /// </summary>
        public bool GetFileData(ref byte[] data, fileType filetype, string fileName, string selectedSystem, ref string reffileversion)
        {
            reffileversion = "0.00";

            switch (filetype)
            {
                case fileType.programData:
                case fileType.commentData:
                    {
                        // Reads the whole file into data, resizing the caller's array to the file
                        // length; this code sits outside any try, so open errors here reach the
                        // caller.
                        FileStream fs = File.OpenRead(fileName);
                        int length = (int)fs.Length;
                        Array.Resize(ref data, length);
                        fs.Read(data, 0, length);
                        fs.Close();
                    }  
                    break;
                case fileType.systemData:
                case fileType.subsystemData:
                    {

                        SystemProgramInfo info = new SystemProgramInfo();
                        Globals.SystemUpdateInfo.SystemUpdateInfo systemupdateinfo = Globals.SystemUpdateInfo.SystemUpdateInfo.Instance;
                        // If this INI file is missing, nothing is read, data stays as it was
                        // passed in, and the method still returns true.
                        string filepath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar.ToString() +
                                            "PLC" + Path.DirectorySeparatorChar.ToString() + systemupdateinfo.GetSystemSoftwareIniFileName();
                        if (File.Exists(filepath))
                        {
                            INIFile inifile = new INIFile(filepath);
                            inifile.ReadSections();

                            try
                            {
                                string plcHeaderString = "";
                                // Selects the INI section for the PLC family; FC6A_C40XXXEJ reads
                                // its own FC6ABrickCAN section instead of the FC6ABrick section
                                // shared by the other FC6A brick models.
                                switch (GlobalFunctions.PLCType)
                                {
                                    case EnumPLCTypes.FC6A_C40XXXEJ:
                                        plcHeaderString = "FC6ABrickCAN";
                                        break;
                                    case EnumPLCTypes.FC6B_C16XXX:
                                    case EnumPLCTypes.FC6B_C24XXX:
                                    case EnumPLCTypes.FC6B_C40XXX:
                                        plcHeaderString = "FC6BBrick";
                                        break;
                                    case EnumPLCTypes.FC6A_C16XXXE:
                                    case EnumPLCTypes.FC6A_C24XXXE:
                                    case EnumPLCTypes.FC6A_C40XXXE:
                                        plcHeaderString = "FC6ABrick";
                                        break;
                                    case EnumPLCTypes.FC6A_D16XXCEE:
                                    case EnumPLCTypes.FC6A_D32XXCEE:
                                        plcHeaderString = "FC6ABook";
                                        break;
                                    case EnumPLCTypes.FC6B_D16XXC:
                                    case EnumPLCTypes.FC6B_D32XXC:
                                        plcHeaderString = "FC6BBook";
                                        break;
                                }
                                // Number gives how many systems the section lists, and entries are
                                // numbered from 1, so with Number=2 the keys read are
                                // <section>System1 and <section>System2.
                                int systemnum = inifile.ReadValue(plcHeaderString, "Number", 0);
                                if (systemnum == 0)
                                {
                                    return false;
                                }
                                for (int i = 0; i < systemnum; ++i)
                                {
                                    // The Pic version and Pic file keys always use the
                                    // BookEthernetSystem prefix, whichever section is being read.
                                    string keyVersion = "BookEthernetSystem" + (i + 1).ToString() + "PicVersion";
                                    string version = inifile.ReadValue(plcHeaderString, keyVersion, "");
                                    info.PicVersion = version;
                                    string keyName = "BookEthernetSystem" + (i + 1).ToString() + "PicFile";
                                    info.PicFileName = inifile.ReadValue(plcHeaderString, keyName, "");
                                    string keyString = plcHeaderString + "System" + (i + 1).ToString();
                                    string value = inifile.ReadValue(plcHeaderString, keyString, string.Empty);

                                    // Dots in the stored version are replaced by the current
                                    // culture's decimal separator, so "1.20" becomes "1,20" under
                                    // a comma culture; selectedSystem must use the same form for
                                    // the comparison below to match.
                                    string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                                    value = value.Replace(".", decimalSeparator);
                                    // Entries with an empty version string are skipped without
                                    // filling the remaining fields.
                                    if (string.Empty != value)
                                    {
                                        info.Version = value;

                                        info.Filename = plcHeaderString + "SystemContents" + (i + 1).ToString();

                                        keyString = plcHeaderString + "System" + (i + 1).ToString() + "SubFile";
                                        info.SubFile = inifile.ReadValue(plcHeaderString, keyString, string.Empty);

                                        keyString = plcHeaderString + "System" + (i + 1).ToString() + "SubVersion";
                                        info.SubVersion = inifile.ReadValue(plcHeaderString, keyString, string.Empty);
                                        info.SubVersion = info.SubVersion.Replace(".", decimalSeparator);

                                        keyString = plcHeaderString + "System" + (i + 1).ToString() + "ContentsLineNumber";
                                        int num = inifile.ReadValue(plcHeaderString, keyString, 0);
                                        string strValue = string.Empty;
                                        // Description lines ContentsLine1..N are joined with a
                                        // CRLF between each pair and none after the last; with num
                                        // 0 the description is empty.
                                        for (int j = 0; j < num; ++j)
                                        {
                                            keyString = plcHeaderString + "System" + (i + 1).ToString() + "ContentsLine" + (j + 1).ToString();
                                            string strContent = inifile.ReadValue(plcHeaderString, keyString, string.Empty);
                                            if (j != 0)
                                            {
                                                strValue += "\r\n";
                                            }
                                            strValue += strContent;
                                        }
                                        info.Description = strValue;
                                        // On the first entry whose version equals selectedSystem,
                                        // the system case loads <section>SystemContents<i>.bin and
                                        // reports Version, while the subsystem case loads the
                                        // SubFile name and reports SubVersion.
                                        if (selectedSystem == value)
                                        {
                                            string strFilePath;
                                            if (filetype == fileType.systemData)
                                            {
                                                strFilePath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar.ToString() +
                                                            "PLC" + Path.DirectorySeparatorChar.ToString() + info.Filename + ".bin";
                                                reffileversion = info.Version;
                                            }
                                            else
                                            {
                                                strFilePath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar.ToString() +
                                                            "PLC" + Path.DirectorySeparatorChar.ToString() + info.SubFile;
                                                reffileversion = info.SubVersion;
                                            }
                                            // A missing file ends the search without loading
                                            // anything, yet reffileversion is already set and the
                                            // method returns true.
                                            if (!File.Exists(strFilePath))
                                            {
                                                break;
                                            }
                                             FileStream fs = File.OpenRead(strFilePath);
                                            int length = (int)fs.Length;
                                            Array.Resize(ref data, length);
                                            fs.Read(data, 0, length);
                                            fs.Close();
                                            // Leaves the loop at the first match, so later entries
                                            // with the same version are never read.
                                            break;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Any exception from reading the INI entries or loading the file
                                // inside the loop becomes a false result instead of reaching the
                                // caller.
                                return false;
                            }
                        }
                    }
                    break;
                // Unhandled file kinds return false, while INVALID returns true without touching
                // data.
                default:
                    return false;

                case fileType.INVALID:
                    break;
            }

            return true;
        }
        /// <summary>
        /// The base version ignores the path, leaves bReqSysCheck unchanged and reports no system
        /// data.
        /// </summary>
        public virtual bool IsIncludeSystemData(string zldfilepath, ref bool bReqSysCheck)
        {
            return false;
        }

        /// <summary>
        /// Both build overloads are empty here, so datalist comes back unchanged from a base Zld.
        /// </summary>
        public virtual void makeZldFileData(byte[] binaryData, byte[] cmtFileData, byte[] systemSoftwareData, ushort systemVersion, string selectedSystem, int cmtFileInclude, ref ArrayList datalist)
        {
        }
        public virtual void makeZldFileData(List<ZLDFileInfo> fileList, ushort systemVersion, ref ArrayList datalist)
        {

        }
        /// <summary>
        /// Reports Success without reading zldPath or filling fileList, so the result alone does
        /// not show whether anything was split.
        /// </summary>
        public virtual ZLDResultCode DivideZLDFile(string zldPath, ref List<ZLDFileInfo> fileList)
        {
            return (ZLDResultCode.Success);
        }
    }
    /// <summary>
    /// GetZLDFileVersion reads the version at byte offset 2, which is where FileVersion falls when
    /// Reserved1 is written first as two bytes.
    /// </summary>
    public class HEADERV2
    {
        public ushort Reserved1;
        public ushort FileVersion;
        public ushort CRC;
        public ushort Reserved2;
        public ushort PLCType;
        public ushort RequiredSystemVersion;
        public UInt32 Reserved3;
        public UInt32 BinaryDataSize;
    }
    /// <summary>
    /// CRC has the same 16-bit width that CalculateCRCccitt returns, and Reserved has no length set
    /// here.
    /// </summary>
    public class FILEDATAINFOV2
    {
        public UInt32 includedornot;
        public UInt32 Jumpsize;
        public UInt32 Size;
        public ushort CRC;
        public byte[] Reserved;
    }
}
