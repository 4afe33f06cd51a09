using System;
using System.IO;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.Configuration
{
    /// <summary>
    /// Opens the resource and configuration files shipped in the "configurationData" folder beside
    /// the program. ConfigurationFolder.ConfigurationData is that folder itself; every other folder
    /// kind is the sub folder of the same name (for example ConfigurationFolder.ErrorMessages is
    /// "configurationData/ErrorMessages"), as ConfigurationManager's own paths name them.
    /// </summary>
    public class ConfigurationDataManager
    {
        #region Private Variables

        private const string ConfigurationDataFolderName = "configurationData";
        private const string FBDFolderName = "FBD";
        private static ConfigurationDataManager instance;
        private static readonly object instanceLock = new object();
        private readonly string configurationDataPath;

        #endregion

        #region Constructor

        private ConfigurationDataManager()
        {
            configurationDataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationDataFolderName);
        }

        #endregion

        #region Public Members

        /// <summary>
        /// The single manager of the program.
        /// </summary>
        public static ConfigurationDataManager Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new ConfigurationDataManager();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Returns the contents of a file of the given folder as a stream positioned at its start,
        /// or null when the file does not exist. The file is read at once and not kept open.
        /// </summary>
        /// <param name="folder">Folder kind holding the file</param>
        /// <param name="fileName">Name of the file</param>
        public Stream GetConfigurationDataResource(ConfigurationFolder folder, string fileName)
        {
            return OpenFile(Path.Combine(GetFolderPath(folder), fileName));
        }

        /// <summary>
        /// Returns the function block diagram version of a file: the file of the same name in the
        /// "FBD" sub folder of the given folder, or the common file when there is no FBD version.
        /// Null when neither exists.
        /// </summary>
        /// <param name="folder">Folder kind holding the file</param>
        /// <param name="fileName">Name of the file</param>
        public Stream GetConfigurationDataResourceFBD(ConfigurationFolder folder, string fileName)
        {
            return OpenFile(Path.Combine(Path.Combine(GetFolderPath(folder), FBDFolderName), fileName))
                ?? GetConfigurationDataResource(folder, fileName);
        }

        #endregion

        #region Private Methods

        private string GetFolderPath(ConfigurationFolder folder)
        {
            if (folder == ConfigurationFolder.ConfigurationData)
            {
                return configurationDataPath;
            }
            return Path.Combine(configurationDataPath, folder.ToString());
        }

        private static Stream OpenFile(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            return new MemoryStream(File.ReadAllBytes(path), false);
        }

        #endregion
    }
}
