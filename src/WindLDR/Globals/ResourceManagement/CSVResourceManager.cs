/*
 * Loads a per-language module specification table from a CSV configuration resource into a
 * dictionary keyed by type number, and answers lookups from it. A single instance is created
 * lazily through Default. Its constructor picks the CSV name from the selected language, reads the
 * stream with a quoted, comma-delimited parser, discards the header row, and turns each row of six
 * or more fields into a ModuleConfiguration. The type-key column is mapped to a ModuleTypeKey
 * value by exact string comparison, and the table is built only once, when the instance is
 * created.
 */
using System;
using System.IO;
using Microsoft.VisualBasic.FileIO;
using WindLDR.Globals.Configuration;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;
using System.Text;

namespace WindLDR.Globals.ResourceManagement
{
    public class CSVResourceManager
    {

        /// <summary>
        /// Reading XMLResourceManager.Default here means that building this manager also creates
        /// the XML resource manager, and loads its string tables, if that has not happened yet.
        /// Field initialisers run before the constructor body.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        private CSVResourceManager()
        {
            InitializeModuleConfigurationResources();
        }

        /// <summary>
        /// Created on first access and reused afterwards. Because the constructor is private, this
        /// is the only way to get an instance.
        /// </summary>
        public static CSVResourceManager Default
        {
            get
            {
                if (CSVResourceManager_Inst == null)
                {
                    CSVResourceManager_Inst = new CSVResourceManager();
                }
                return CSVResourceManager_Inst;
            }
        }

        private DictionaryEx<ModuleConfiguration> moduleConfigurationList;

        private static CSVResourceManager CSVResourceManager_Inst;

        private void InitializeModuleConfigurationResources()
        {
            // Called only from the constructor, when the list is still null, so the file is always
            // read at that point.
            if (WindLDROptionsData.Instance.IsLanguageChanged || moduleConfigurationList == null)
            {
                moduleConfigurationList = GetModuleConfigurationResource();
            }
        }

        /// <summary>
        /// Uses the table loaded at construction. If the CSV resource was not found the table is
        /// null, and this call throws NullReferenceException.
        /// </summary>
        public ModuleConfiguration GetModuleConfiguration(string typeNo)
        {
            return moduleConfigurationList.Find(typeNo);
        }

        private DictionaryEx<ModuleConfiguration> GetModuleConfigurationResource()
        {
            // The field is set here and again by the caller, which overwrites it with the return
            // value. On the missing-resource path that return value is null.
            moduleConfigurationList = new DictionaryEx<ModuleConfiguration>();

            try
            {
                string csvFilename = GetModuleConfigurationResourceFileName();
                Stream csvFileStream;
                csvFileStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationData, csvFilename);
                if (csvFileStream == null)
                {
                    return null;
                }
                string[] currentRowFields = new string[] { "\r\n" };
                string strDelimiter = ",";
                Encoding encoding = Encoding.UTF8;
				TextFieldParser csvParser = null;
				csvParser = new TextFieldParser(csvFileStream, encoding);
				csvParser.TextFieldType = FieldType.Delimited;
                // TextFieldParser handles the enclosing quotes, so a quoted field may contain
                // commas without being split.
                csvParser.HasFieldsEnclosedInQuotes = true;
                csvParser.SetDelimiters(strDelimiter);
                // The first row is read and discarded as the header, so data starts on the second
                // line. A file with only a header gives an empty table.
                currentRowFields = csvParser.ReadFields();

                while (!csvParser.EndOfData)
                {
                    currentRowFields = csvParser.ReadFields();

                    // Rows with fewer than six fields are skipped without notice, and fields after
                    // the sixth are ignored.
                    if (currentRowFields.Length >= 6) //Verify if a live data is read
                    {
                        ModuleConfiguration moduleConfiguration = new ModuleConfiguration();
                        moduleConfiguration.TypeNo = currentRowFields[0];
                        moduleConfiguration.TypeKey = StrToModuleTypeKey(currentRowFields[1]);
                        moduleConfiguration.Type = currentRowFields[2];
                        moduleConfiguration.InputSpecification = currentRowFields[3];
                        moduleConfiguration.OutputSpecification = currentRowFields[4];
                        moduleConfiguration.Note = currentRowFields[5];

                        //Dictionary<string, ModuleConfiguration> is storing Module Types as key and the corresponding ModuleConfiguration object as Value
                        moduleConfigurationList.Add(moduleConfiguration.TypeNo, moduleConfiguration);
                    }
                }
                csvFileStream.Close();


            }
            catch (Exception e)
            {
                // Any failure, including a MalformedLineException from the parser, reaches the
                // caller, so the first access to Default can throw.
                throw e;
               
            }
            return moduleConfigurationList;
        }

        private ModuleTypeKey StrToModuleTypeKey(string strTypeKey)
        {
            // Matching is exact and case-sensitive. Any unknown text, such as "cpu_module" or an
            // empty field, falls back to DIGITAL_INPUT_MODULE, the same value the variable starts
            // with.
            ModuleTypeKey eTypeKey = ModuleTypeKey.DIGITAL_INPUT_MODULE;

            switch (strTypeKey)
            {
                case "CPU_MODULE":
                    eTypeKey = ModuleTypeKey.CPU_MODULE;
                    break;

                case "DIGITAL_INPUT_MODULE":
                    eTypeKey = ModuleTypeKey.DIGITAL_INPUT_MODULE;
                    break;

                case "DIGITAL_OUTPUT_MODULE":
                    eTypeKey = ModuleTypeKey.DIGITAL_OUTPUT_MODULE;
                    break;

                case "DIGITAL_MIXED_IO_MODULE":
                    eTypeKey = ModuleTypeKey.DIGITAL_MIXED_IO_MODULE;
                    break;

                case "ANALOG_INPUT_MODULE":
                    eTypeKey = ModuleTypeKey.ANALOG_INPUT_MODULE;
                    break;

                case "ANALOG_OUTPUT_MODULE":
                    eTypeKey = ModuleTypeKey.ANALOG_OUTPUT_MODULE;
                    break;

                case "ANALOG_MIXED_IO_MODULE":
                    eTypeKey = ModuleTypeKey.ANALOG_MIXED_IO_MODULE;
                    break;

                case "PID_MODULE":
                    eTypeKey = ModuleTypeKey.PID_MODULE;
                    break;

                case "COMMUNICATION_MODULE":
                    eTypeKey = ModuleTypeKey.COMMUNICATION_MODULE;
                    break;

                case "SAFETY_RELAY_MODULE":
                    eTypeKey = ModuleTypeKey.SAFETY_RELAY_MODULE;
                    break;

                case "HMI_MODULE":
                    eTypeKey = ModuleTypeKey.HMI_MODULE;
                    break;

                case "EXPANSION_INTERFACE_MODULE":
                    eTypeKey = ModuleTypeKey.EXPANSION_INTERFACE_MODULE;
                    break;

                case "CARTRIDGE_BASE_MODULE":
                    eTypeKey = ModuleTypeKey.CARTRIDGE_BASE_MODULE;
                    break;

                case "DIGITAL_IO_CARTRIDGE":
                    eTypeKey = ModuleTypeKey.DIGITAL_IO_CARTRIDGE;
                    break;

                case "ANALOG_IO_CARTRIDGE":
                    eTypeKey = ModuleTypeKey.ANALOG_IO_CARTRIDGE;
                    break;

                case "COMMUNICATION_CARTRIDGE":
                    eTypeKey = ModuleTypeKey.COMMUNICATION_CARTRIDGE;
                    break;

                default:
                    eTypeKey = ModuleTypeKey.DIGITAL_INPUT_MODULE;
                    break;
            }

            return eTypeKey;
        }

        private string GetModuleConfigurationResourceFileName()
        {
            WindLDROptionsData WindLDROptionsDataInstance = WindLDROptionsData.Instance;

            string strCsvFilename = string.Empty;

            // Compares against fixed language names, and any other value gives the English file. A
            // null SelectedLanguage throws NullReferenceException here.
            if (WindLDROptionsDataInstance.SelectedLanguage.Equals("English"))
            {
                strCsvFilename = "ModuleSpec_EN.csv";
            }
            else if (WindLDROptionsDataInstance.SelectedLanguage.Equals("Japanese"))
            {
                strCsvFilename = "ModuleSpec_JA.csv";
            }
            else if (WindLDROptionsDataInstance.SelectedLanguage.Equals("German"))
            {
                strCsvFilename = "ModuleSpec_DE.csv";
            }
            else if (WindLDROptionsDataInstance.SelectedLanguage.Equals("Spanish"))
            {
                strCsvFilename = "ModuleSpec_ES.csv";
            }
            else if (WindLDROptionsDataInstance.SelectedLanguage.Equals("Chinese"))
            {
                strCsvFilename = "ModuleSpec_ZH.csv";
            }
            else
            {
                strCsvFilename = "ModuleSpec_EN.csv";
            }


            return strCsvFilename;
        }




    }
}
