using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Saves and opens the ladder project. This part holds the paths of the user's settings
    /// files and the helpers that the section readers and writers share.
    /// </summary>
    public partial class LadderSerialiser
    {
        #region Data members

        private static string tempFolderPath;

        #endregion

        #region Paths

        /// <summary>
        /// The user's data folder of the program: the application data folder, then the vendor
        /// folder, then the folder of the invoking application
        /// (GlobalFunctions.GetWindLDRFolderName). It is created on first use; a value set here
        /// (another folder) is used as it is.
        /// </summary>
        public static string TempFolderPath
        {
            get
            {
                if (string.IsNullOrEmpty(tempFolderPath))
                {
                    string vendorFolder = XMLResourceManager.Default.GetMLString("Talvinia", "Talvinia");
                    tempFolderPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), vendorFolder),
                                                  GlobalFunctions.GetWindLDRFolderName());
                }

                if (!Directory.Exists(tempFolderPath))
                {
                    Directory.CreateDirectory(tempFolderPath);
                }

                return tempFolderPath;
            }
            set
            {
                tempFolderPath = value;
            }
        }

        /// <summary>
        /// The user's WINDLDR.ini (in TempFolderPath).
        /// </summary>
        public static string INIFilePath
        {
            get
            {
                return GetINIFilePath(false);
            }
        }

        /// <summary>
        /// The user's copy of the window layout.
        /// </summary>
        public static string LayoutFilePath
        {
            get
            {
                return Path.Combine(TempFolderPath, "Layout.xml");
            }
        }

        /// <summary>
        /// Path of WINDLDR.ini.
        /// </summary>
        /// <param name="isApplicationFile">true: the file shipped in the application folder (the
        /// defaults); false: the user's file in TempFolderPath, which starts as a copy of the
        /// application's file when it does not exist yet.</param>
        /// <returns>Full path of the file.</returns>
        public static string GetINIFilePath(bool isApplicationFile)
        {
            string applicationFolder = string.IsNullOrEmpty(ConfigurationManager.ApplicationPath) ? Application.StartupPath : ConfigurationManager.ApplicationPath;
            string applicationFile = Path.Combine(applicationFolder, Constant.WindLDRIniFileName);
            if (isApplicationFile)
            {
                return applicationFile;
            }

            string userFile = Path.Combine(TempFolderPath, Constant.WindLDRIniFileName);
            if (!File.Exists(userFile))
            {
                if (File.Exists(applicationFile))
                {
                    File.Copy(applicationFile, userFile);
                }
                else
                {
                    File.Create(userFile).Dispose();
                }
            }

            return userFile;
        }

        #endregion

        #region Shared helpers

        /// <summary>
        /// Reads a string stored as UTF-8 bytes whose count the caller has read before.
        /// </summary>
        /// <param name="binaryReader">Reader positioned on the first byte of the string.</param>
        /// <param name="length">Number of bytes of the string.</param>
        /// <returns>The string.</returns>
        public static string ReadString(BinaryReader binaryReader, int length)
        {
            if (length <= 0)
            {
                return string.Empty;
            }

            byte[] bytes = binaryReader.ReadBytes(length);
            if (bytes.Length != length)
            {
                throw new EndOfStreamException();
            }

            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// The ANSI code page encoding of the current culture, used by the side files that
        /// were written with the program's encoding.
        /// </summary>
        public static Encoding GetCurrentEncoding()
        {
            return Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);
        }

        /// <summary>
        /// Reads a whole file (code file, comment file, …).
        /// </summary>
        public static byte[] ReadFile(string fileName)
        {
            return File.ReadAllBytes(fileName);
        }

        /// <summary>
        /// Writes a whole file (code file, comment file, …) for the controller type, replacing
        /// the file if it exists.
        /// </summary>
        /// <param name="plcType">Controller the data was made for.</param>
        /// <param name="fileName">Path of the file.</param>
        /// <param name="data">Contents of the file.</param>
        public static void WriteFile(EnumPLCTypes plcType, string fileName, byte[] data)
        {
            string folder = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            File.WriteAllBytes(fileName, data);
        }

        #endregion
    }
}
