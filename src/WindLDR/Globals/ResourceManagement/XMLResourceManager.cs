/*
 * Keeps localized strings in two Hashtables and answers lookups by key. The WindLDR table comes
 * from a configuration resource chosen by the selected language, with the English file as a
 * fallback when the localized one is not found. The WNV table comes from an XML file found by
 * searching under the application folder, and is loaded at construction only when the options ask
 * for it. GetMLString checks the WindLDR table first, then the WNV table, and returns the key
 * itself when neither holds it. Default shares one instance created lazily, while Changed replaces
 * it with a freshly loaded one.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using WindLDR.Globals.Configuration;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.Globals.ResourceManagement
{
    public class XMLResourceManager
    {
        /// <summary>
        /// These are public static fields, not constants, so code that assigns them changes what
        /// GetLanguageCodeForTCE returns.
        /// </summary>
        public static class LaunguageCodeForTCE
        {
            public static string English = "en";
            public static string Japanese = "jp";
            public static string German = "de";
            public static string Spanish = "sp";
            public static string Chinese = "ch";
        }
        #region PRIVATE VARIABLES

        /// <summary>
        /// Evaluated once, when the type is first used, and holds the folder of the running
        /// executable.
        /// </summary>
        private static string ApplicationPath = Path.GetDirectoryName(Application.ExecutablePath);
        private Hashtable resourceHashTable;
        private Hashtable wnvResourceHashTable;
        /// <summary>
        /// Combined as ApplicationPath + this value + file name, so both backslashes are needed to
        /// separate the parts.
        /// </summary>
        private string configurationPath = "\\configurationData\\";
        private static XMLResourceManager XMLResourceManager_Inst = null;

        #endregion PRIVATE VARIABLES

        #region PUBLIC METHODS

        /// <summary>
        /// The WindLDR table is always loaded. Without LoadWNVResources, the WNV table stays null
        /// until InitializeWNVResources is called.
        /// </summary>
        private XMLResourceManager()
        {
            InitializeWindLDRResources();
            if (WindLDROptionsData.Instance.LoadWNVResources)
            {
                InitializeWNVResources();
            }
        }

        public static XMLResourceManager Default
        {
            get
            {
                if (XMLResourceManager_Inst == null)
                {
                    XMLResourceManager_Inst = new XMLResourceManager();
                }
                return XMLResourceManager_Inst;
            }
        }

        /// <summary>
        /// Each access builds a new instance and makes it the shared one, so later Default calls
        /// return it. The new tables start null, so both files are read again regardless of
        /// IsLanguageChanged. Objects that kept the earlier instance still use it.
        /// </summary>
        public static XMLResourceManager Changed
        {
            get
            {
                XMLResourceManager_Inst = new XMLResourceManager();
                return XMLResourceManager_Inst;
            }
        }

        /// <summary>
        /// Returns the live table, not a copy, so changes made by callers affect later lookups.
        /// </summary>
        public Hashtable GetResourceHashTable
        {
            get
            {
                return resourceHashTable;
            }
        }

        /// <summary>
        /// Method to get respective language file name.
        /// </summary>
        /// <returns>XML file name</returns>
        private string GetWindLDRResourceFileName()
        {
            WindLDROptionsData windLDROptionsData = WindLDROptionsData.Instance;

            // Compares against the Languages enum names, and an unrecognised language uses the
            // English file.
            if (windLDROptionsData.SelectedLanguage.Equals(Languages.English.ToString()))
            {
                return "WindLDRResources.xml";
            }
            else if (windLDROptionsData.SelectedLanguage.Equals(Languages.Japanese.ToString()))
            {
                return "WindLDRResources_JP.xml";
            }
            else if (windLDROptionsData.SelectedLanguage.Equals(Languages.German.ToString()))
            {
                return "WindLDRResources_DE.xml";
            }
            else if (windLDROptionsData.SelectedLanguage.Equals(Languages.Spanish.ToString()))
            {
                return "WindLDRResources_SP.xml";
            }
            else if (windLDROptionsData.SelectedLanguage.Equals(Languages.Chinese.ToString()))
            {
                return "WindLDRResources_CH.xml";
            }
            else
            {
                return "WindLDRResources.xml";
            }
        }

        /// <summary>
        /// Method to get respective language file name.
        /// </summary>
        /// <returns>XML file name</returns>
        private string GetWNVResourceFileName()
        {
            WindLDROptionsData windLDROptionsData = WindLDROptionsData.Instance;

            if (windLDROptionsData.SelectedLanguage.Equals(Languages.English.ToString()))
            {
                return "WNVResources_EN.xml";
            }
            else if (windLDROptionsData.SelectedLanguage.Equals(Languages.Japanese.ToString()))
            {
                return "WNVResources_JP.xml";
            }
            else if (windLDROptionsData.SelectedLanguage.Equals(Languages.German.ToString()))
            {
                return "WNVResources_DE.xml";
            }
            else if (windLDROptionsData.SelectedLanguage.Equals(Languages.Spanish.ToString()))
            {
                return "WNVResources_SP.xml";
            }
            else if (windLDROptionsData.SelectedLanguage.Equals(Languages.Chinese.ToString()))
            {
                return "WNVResources_CH.xml";
            }
            else
            {
                return "WNVResources_EN.xml";
            }
        }

        /// <summary>
        /// Maps the selected language to the short codes above, e.g. "German" gives "de" and
        /// "Spanish" gives "sp". Anything else gives "en".
        /// </summary>
        public static string GetLanguageCodeForTCE()
        {
            WindLDROptionsData windLDROptionsData = WindLDROptionsData.Instance;

            if (windLDROptionsData.SelectedLanguage.Equals(Languages.English.ToString()))
            {
                return LaunguageCodeForTCE.English;
            }
            else if (windLDROptionsData.SelectedLanguage.Equals(Languages.Japanese.ToString()))
            {
                return LaunguageCodeForTCE.Japanese;
            }
            else if (windLDROptionsData.SelectedLanguage.Equals(Languages.German.ToString()))
            {
                return LaunguageCodeForTCE.German;
            }
            else if (windLDROptionsData.SelectedLanguage.Equals(Languages.Spanish.ToString()))
            {
                return LaunguageCodeForTCE.Spanish;
            }
            else if (windLDROptionsData.SelectedLanguage.Equals(Languages.Chinese.ToString()))
            {
                return LaunguageCodeForTCE.Chinese;
            }
            else
            {
                return LaunguageCodeForTCE.English;
            }

        }

        public string GetMLString(string resourceKey)
        {
            // An empty key returns an empty string without any lookup.
            if (resourceKey == String.Empty)
            {
                return string.Empty;
            }
            // Starting from the key itself means that a missing key, or a table that failed to
            // load, returns the key.
            string strToDisplay = resourceKey;
            try
            {
                // If the WindLDR table is null, or the key is absent there and the WNV table was
                // never loaded, the resulting NullReferenceException is caught and the key is
                // returned. A null key makes ContainsKey throw ArgumentNullException, which is
                // also caught, so the method returns null.
                if (resourceHashTable.ContainsKey(resourceKey))
                {
                    strToDisplay = resourceHashTable[resourceKey].ToString();
				}
                else if (wnvResourceHashTable.ContainsKey(resourceKey))
                {
                    strToDisplay = wnvResourceHashTable[resourceKey].ToString();
                }
            }
            catch
            {
                Console.WriteLine("Key not present in Hash table.");
            }
            
            return strToDisplay;
        }

        /// <summary>
        /// Treats both an untranslated key and an empty translation as missing: an absent
        /// "MENU_FILE" returns defaultValue instead of "MENU_FILE". A translation whose text equals
        /// its own key is also replaced by defaultValue.
        /// </summary>
        public string GetMLString(string resourceKey, string defaultValue)
        {
            string strToDisplay = string.Empty;
            strToDisplay = GetMLString(resourceKey);
            if (strToDisplay.Equals(resourceKey) || string.IsNullOrEmpty(strToDisplay))
            {
                strToDisplay = defaultValue;
            }
            return strToDisplay;
        }

        private Hashtable GetWindLDRResource()
        {
            DSWindLDRResources dataSet = null;
            Hashtable resourceHashTable_WindLDR = new Hashtable();

            try
            {
                string resourceFileName = GetWindLDRResourceFileName();
                string strXMLFile = ApplicationPath + configurationPath + resourceFileName;

                Stream resourceFileStream;
                resourceFileStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationData, resourceFileName);

                // Falls back to the English file only when the localized one is missing. If the
                // English file is also missing, the method returns null and
                // InitializeWindLDRResources stores that null.
                if (resourceFileStream == null && !Path.GetFileName(resourceFileName).Equals("WindLDRResources.xml"))
                {
                    resourceFileName = "WindLDRResources.xml";
                    strXMLFile = ApplicationPath + configurationPath + resourceFileName;
                    resourceFileStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationData, resourceFileName);
                    if(resourceFileStream == null)
                        return null;
                }

                dataSet = new DSWindLDRResources();
                // Only the first table of the data set is read, using its Key and Value columns.
                dataSet.ReadXml(new StreamReader(resourceFileStream));

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
					try
					{
						// Indexer assignment replaces an existing entry, so for a duplicate key
						// the later row wins. A row whose key the Hashtable rejects is skipped by
						// the catch.
						resourceHashTable_WindLDR[dataSet.Tables[0].Rows[i]["Key"]] = dataSet.Tables[0].Rows[i]["Value"];
					}
					catch (ArgumentException) { }
				}
            }
            catch (Exception e)
            {
                // Other failures are rethrown, so the constructor and InitializeWindLDRResources
                // can throw.
                throw e;
            }


            return resourceHashTable_WindLDR;
        }

        private Hashtable GetWNVResource()
        {
            Hashtable resourceHashTable = new Hashtable();

            try
            {
                // Searches every subfolder of the application folder for a file with the
                // language's name and uses the first path returned. No match gives an empty table
                // rather than null.
                string[] wnvResourceFileName = Directory.GetFiles(ApplicationPath, string.Format(GetWNVResourceFileName()), SearchOption.AllDirectories);

                if (wnvResourceFileName.Length == 0)
                {
                    return resourceHashTable;
                }

                XmlDocument document = new XmlDocument();
                // With no resolver set, external DTDs and entities referenced by the file are not
                // fetched.
                document.XmlResolver = null;
                document.Load(wnvResourceFileName[0].ToString());
                foreach (XmlNode node in document.DocumentElement.ChildNodes)
                {

                    try
                    {
                        // Add rejects a duplicate key, so unlike the WindLDR table the first entry
                        // wins, and each later duplicate shows a message box. Child nodes without
                        // Key or Value attributes, such as comments, fail and are skipped without
                        // notice.
                        resourceHashTable.Add(node.Attributes["Key"].Value, node.Attributes["Value"].Value);
                    }
                    catch (ArgumentException)
                    {
                        MessageBox.Show("Key " + node.Attributes["Key"].Value + " already exists.");
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            // Load errors are swallowed, so a malformed file yields an empty or partly filled
            // table instead of an exception.
            return resourceHashTable;
        }

        public void InitializeWindLDRResources()
        {
            // Reloads only when the language changed or nothing is loaded. IsLanguageChanged is
            // read here but not reset.
            if (WindLDROptionsData.Instance.IsLanguageChanged || resourceHashTable == null)
            {
                resourceHashTable = GetWindLDRResource();
            }
        }

        public void InitializeWNVResources()
        {
            if (WindLDROptionsData.Instance.IsLanguageChanged || wnvResourceHashTable == null)
            {
                wnvResourceHashTable = GetWNVResource();
            }
        }
        #endregion PUBLIC METHODS
    }
}
