using System;
using System.Collections.Generic;
using System.IO;

namespace WindLDR.Globals.INIFileHandler
{
    /// <summary>
    /// Keeps one INIFile per file path, so every part of the program that asks for the same file
    /// shares the same loaded contents.
    /// </summary>
    public class INICollection
    {
        #region Private Variables

        private static INICollection instance;
        private static readonly object instanceLock = new object();
        private readonly Dictionary<string, INIFile> iniFiles = new Dictionary<string, INIFile>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Constructor

        private INICollection()
        {
        }

        #endregion

        #region Public Members

        /// <summary>
        /// The single collection of the program.
        /// </summary>
        public static INICollection Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new INICollection();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Returns the INIFile for a path, reading the file the first time it is asked for. A
        /// missing file gives an empty INIFile that creates the file on its first WriteValue.
        /// </summary>
        /// <param name="filePath">Path of the INI file</param>
        public INIFile GetINIFile(string filePath)
        {
            string key = Path.GetFullPath(filePath);
            lock (iniFiles)
            {
                INIFile iniFile;
                if (!iniFiles.TryGetValue(key, out iniFile))
                {
                    iniFile = new INIFile(filePath);
                    iniFile.ReadSections();
                    iniFiles.Add(key, iniFile);
                }
                return iniFile;
            }
        }

        /// <summary>
        /// Forgets the INIFile of a path, so the next GetINIFile reads the file again.
        /// </summary>
        /// <param name="filePath">Path of the INI file</param>
        public void RemoveINIFile(string filePath)
        {
            lock (iniFiles)
            {
                iniFiles.Remove(Path.GetFullPath(filePath));
            }
        }

        #endregion
    }
}
