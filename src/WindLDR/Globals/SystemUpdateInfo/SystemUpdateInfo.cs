using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;

namespace WindLDR.Globals.SystemUpdateInfo
{
    /// <summary>
    /// The catalogue of system software (controller firmware) that comes with the program: the
    /// file PLC\SystemSoftware.ini beside the program lists, for each controller family and for
    /// each kind of expansion module, the versions that can be downloaded with their file name,
    /// description, sub firmware and PIC firmware. A family's section is named by its header
    /// (for example [FC6ABrick]); an expansion module's by the header and module type
    /// ([FC6ABookDigital]).
    /// In a section, Number gives the count of entries and entry n has the keys
    /// &lt;Header&gt;System{n} (version, written with '.'), &lt;Header&gt;System{n}SubFile and
    /// SubVersion, &lt;Header&gt;System{n}ContentsLineNumber and ContentsLine{1..}, and
    /// BookEthernetSystem{n}PicVersion and PicFile. Its firmware file is
    /// PLC\&lt;Header&gt;SystemContents{n}.bin.
    /// </summary>
    public class SystemUpdateInfo
    {
        private const string iniFileName = "SystemSoftware.ini";

        private static SystemUpdateInfo instance;
        private static readonly object instanceLock = new object();

        private readonly INIFile iniFile;

        private SystemUpdateInfo()
        {
            string path = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "PLC"), iniFileName);
            iniFile = new INIFile(path);
            try
            {
                iniFile.ReadSectionsWithCheck();
                SystemInfoValid = File.Exists(path);
            }
            catch (FormatException)
            {
                SystemInfoValid = false;
            }
        }

        /// <summary>
        /// The catalogue, read the first time it is asked for.
        /// </summary>
        public static SystemUpdateInfo Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new SystemUpdateInfo();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// False when the catalogue file is missing or not a well-formed INI file.
        /// </summary>
        public bool SystemInfoValid { get; private set; }

        /// <summary>
        /// The name of the catalogue file in the PLC folder.
        /// </summary>
        public string GetSystemSoftwareIniFileName()
        {
            return iniFileName;
        }

        /// <summary>
        /// The key under which WINDLDR.ini keeps the system software last chosen for this
        /// controller family.
        /// </summary>
        public string GetIniKeyForSelectedSystemProgram(EnumPLCTypes plcType)
        {
            return GetHeader(plcType) + " System Program";
        }

        /// <summary>
        /// The versions of the family's system software, oldest first, written in the current
        /// culture's number format.
        /// </summary>
        public List<string> GetSystemProgramsList(EnumPLCTypes plcType)
        {
            return GetVersions(GetHeader(plcType));
        }

        /// <summary>
        /// The versions of an expansion module's system software, oldest first.
        /// </summary>
        public List<string> GetExModuleSystemProgramList(EnumPLCTypes plcType, EnumModuleType moduleType)
        {
            return GetVersions(GetHeader(plcType, moduleType));
        }

        /// <summary>
        /// The firmware file of a version, without the .bin extension. A version the catalogue
        /// does not list throws an ArgumentException.
        /// </summary>
        public string GetSystemFilename(EnumPLCTypes plcType, string version)
        {
            return GetSystemFilename(plcType, version, EnumModuleType.CPU);
        }

        public string GetSystemFilename(EnumPLCTypes plcType, string version, EnumModuleType moduleType)
        {
            string header = GetHeader(plcType, moduleType);
            return header + "SystemContents" + GetEntryNumber(header, version).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The description of a version: its content lines joined with line breaks.
        /// </summary>
        public string GetSystemDescription(EnumPLCTypes plcType, string version)
        {
            return GetSystemDescription(plcType, version, EnumModuleType.CPU);
        }

        public string GetSystemDescription(EnumPLCTypes plcType, string version, EnumModuleType moduleType)
        {
            string header = GetHeader(plcType, moduleType);
            string entry = header + "System" + GetEntryNumber(header, version).ToString(CultureInfo.InvariantCulture);
            int lineCount = iniFile.ReadValue(header, entry + "ContentsLineNumber", 0);
            List<string> lines = new List<string>();
            for (int line = 1; line <= lineCount; line++)
            {
                lines.Add(iniFile.ReadValue(header, entry + "ContentsLine" + line.ToString(CultureInfo.InvariantCulture), string.Empty));
            }
            return string.Join("\r\n", lines.ToArray());
        }

        /// <summary>
        /// The sub firmware that goes with a CPU version; false when the version has none.
        /// </summary>
        public bool GetCpuSubFile(EnumPLCTypes plcType, string version, out string subFile, out string subVersion)
        {
            string header = GetHeader(plcType);
            string entry = header + "System" + GetEntryNumber(header, version).ToString(CultureInfo.InvariantCulture);
            subFile = iniFile.ReadValue(header, entry + "SubFile", string.Empty);
            subVersion = ToCurrentCulture(iniFile.ReadValue(header, entry + "SubVersion", string.Empty));
            return subFile.Length != 0;
        }

        /// <summary>
        /// The version of the PIC firmware that goes with a version, as written in the catalogue.
        /// </summary>
        public string GetPicVersionNumber(EnumPLCTypes plcType, string version)
        {
            string header = GetHeader(plcType);
            return iniFile.ReadValue(header, "BookEthernetSystem" + GetEntryNumber(header, version).ToString(CultureInfo.InvariantCulture) + "PicVersion", string.Empty);
        }

        /// <summary>
        /// The PIC firmware file that goes with a version.
        /// </summary>
        public string GetPicFileName(EnumPLCTypes plcType, string version)
        {
            string header = GetHeader(plcType);
            return iniFile.ReadValue(header, "BookEthernetSystem" + GetEntryNumber(header, version).ToString(CultureInfo.InvariantCulture) + "PicFile", string.Empty);
        }

        /// <summary>
        /// A version as the controller reports it: "1.20" is 120.
        /// </summary>
        public int GetSystemVersionNumber(string version, EnumPLCTypes plcType)
        {
            decimal number;
            if (!decimal.TryParse(version, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
            {
                return 0;
            }
            return (int)Math.Round(number * 100);
        }

        /// <summary>
        /// The system version of a version text without its revision: "1.20.03" gives "1.20".
        /// </summary>
        public string GetSystemVersionNumber(string version)
        {
            string revision = string.Empty;
            GlobalFunctions.DivideSystemVerAndRevision(ref version, ref revision);
            return version;
        }

        private List<string> GetVersions(string header)
        {
            List<string> versions = new List<string>();
            int count = iniFile.ReadValue(header, "Number", 0);
            for (int entry = 1; entry <= count; entry++)
            {
                string version = iniFile.ReadValue(header, header + "System" + entry.ToString(CultureInfo.InvariantCulture), string.Empty);
                // An entry without a version is skipped.
                if (version.Length != 0)
                {
                    versions.Add(ToCurrentCulture(version));
                }
            }
            return versions;
        }

        private int GetEntryNumber(string header, string version)
        {
            int count = iniFile.ReadValue(header, "Number", 0);
            for (int entry = 1; entry <= count; entry++)
            {
                if (ToCurrentCulture(iniFile.ReadValue(header, header + "System" + entry.ToString(CultureInfo.InvariantCulture), string.Empty)) == version)
                {
                    return entry;
                }
            }
            throw new ArgumentException("The system software catalogue has no version " + version + " in [" + header + "].", "version");
        }

        /// <summary>
        /// The catalogue writes versions with '.'; the lists show them in the current culture's
        /// format, as the program compares them.
        /// </summary>
        private static string ToCurrentCulture(string version)
        {
            return version.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        private static string GetHeader(EnumPLCTypes plcType, EnumModuleType moduleType)
        {
            return moduleType == EnumModuleType.CPU ? GetHeader(plcType) : GetHeader(plcType) + moduleType.ToString();
        }

        /// <summary>
        /// The section of a controller family, with the same names the project file reader uses
        /// for the FC6A and FC6B families; other controllers use their type name.
        /// </summary>
        private static string GetHeader(EnumPLCTypes plcType)
        {
            switch (plcType)
            {
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return "FC6ABrickCAN";
                case EnumPLCTypes.FC6B_C16XXX:
                case EnumPLCTypes.FC6B_C24XXX:
                case EnumPLCTypes.FC6B_C40XXX:
                    return "FC6BBrick";
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                    return "FC6ABrick";
                case EnumPLCTypes.FC6A_D16XXCEE:
                case EnumPLCTypes.FC6A_D32XXCEE:
                    return "FC6ABook";
                case EnumPLCTypes.FC6B_D16XXC:
                case EnumPLCTypes.FC6B_D32XXC:
                    return "FC6BBook";
                default:
                    return plcType.ToString();
            }
        }
    }
}
