/*
 * Saves and loads PLC communication settings for serial, Ethernet and USB CDC links, plus
 * simulation settings, as key/value pairs in INI files. The INI objects come from the shared
 * INICollection, mostly for the file at LadderSerialiser.INIFilePath. Write stores the connection
 * type and then calls the serial, Ethernet and USB save helpers. Read decodes the connection type
 * and calls the matching read helpers in the same order, filling both the passed settings object
 * and GlobalObjects.CommSettings. Choices are stored as text (parity letters or words, 1To1 or
 * 1ToN for the network) and decoded by exact string match. Missing keys fall back to fixed or
 * PLC-type defaults, and the serial and USB helpers change SerialComm.IsUSBCdcUsed while they run.
 */
using System.IO;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.Structures;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.Serialization
{
    /// <summary>
    /// CommunicationDataSerializer class
    /// Contains all methods for read/write of Communication Data from/to INI Files
    /// </summary>
    public class CommunicationDataSerializer
    {
        #region Private Members

        /// <summary>
        /// Only the constructor and this property touch it; the methods below build their paths
        /// from LadderSerialiser.INIFilePath instead.
        /// </summary>
        private string fileName;
        private string talviniaFolderName;
        private string windLDRFolderName;

        /// <summary>
        /// Full path of the INI file named by the constructor argument, in the same directory as
        /// LadderSerialiser.INIFilePath; it has a getter only, so it stays fixed after
        /// construction.
        /// </summary>
        private string iniFilePath;

        /// <summary>
        /// Text stored under the Network key in the Serial, Ethernet and USB sections. On read,
        /// only an exact match of this text gives OneToOne, and any other text, including a
        /// misspelling or different case, gives OneToN.
        /// </summary>
        private const string OneToOne = "1To1";
        /// <summary>
        /// Written for every network selection other than OneToOne; reads never compare against it,
        /// since anything not equal to the OneToOne text already means OneToN.
        /// </summary>
        private const string OneToN = "1ToN";
        #endregion

        #region Public Members

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public string TalviniaFolderName
        {
            get
            {
                return talviniaFolderName;
            }
            set
            {
                talviniaFolderName = value;
            }
        }

        public string WindLDRFolderName
        {
            get
            {
                return windLDRFolderName;
            }
            set
            {
                windLDRFolderName = value;
            }
        }

        public string IniFilePath
        {
            get
            {
                return iniFilePath;
            }
        }
        #endregion

        /// <summary>
        /// Constructor for CommunicationDataSerializer
        /// </summary>
        /// <param name="iniFileName">INI FileName</param>
        /// <param name="iniTalviniaFolderName">Vendor Folder</param>
        /// <param name="iniWindLDRFolderName">WindLDR Folder</param>
        public CommunicationDataSerializer(string iniFileName, string iniTalviniaFolderName, string iniWindLDRFolderName)
        {
            // The path below uses the parameter directly, so a later change to FileName does not
            // move iniFilePath.
            FileName = iniFileName;
            TalviniaFolderName = iniTalviniaFolderName;
            WindLDRFolderName = iniWindLDRFolderName;
            // The file goes beside the main INI file; for example a main file at
            // C:\Cfg\WindLDR.ini and iniFileName Comm.ini give C:\Cfg\Comm.ini on Windows.
            iniFilePath = Path.GetDirectoryName(LadderSerialiser.INIFilePath);
            iniFilePath = iniFilePath + Path.DirectorySeparatorChar + iniFileName;
            //file save
            if (!File.Exists(iniFilePath))
            {
                // File.Create returns an open FileStream, and disposing it at once leaves an empty
                // file with its handle released so later INI access can open it; the Exists check
                // keeps an existing file from being truncated.
                File.Create(iniFilePath).Dispose();
            }
        }

        #region Communication Settings

        /// <summary>
        /// Writes a value to in the specified section and key
        /// </summary>
        /// <param name="iniFileResourceKeyName">Key Name</param>
        /// <param name="section">Section Name</param>
        /// <param name="key">Field to be updated</param>
        /// <param name="value">Value to be updated</param>
        public void WriteValue(string iniFileResourceKeyName, string section, string key, string value)
        {
            // Resolves the target the same way the constructor does, but from the argument, so any
            // file name in the main INI directory can be written; Write passes WINDLDR.ini here
            // for the EtherType key.
            string dir = Path.GetDirectoryName(LadderSerialiser.INIFilePath);
            dir = dir + Path.DirectorySeparatorChar + iniFileResourceKeyName;
            INICollection.Instance.GetINIFile(dir).WriteValue(section, key, value);
        }

        /// <summary>
        /// Serializes the Ethernet Communication Settings
        /// </summary>
        /// <param name="communicationSettings">CommunicationSettings class</param>
        private void SaveEthernetSettings(CommunicationSettings communicationSettings)
        {
            // All keys go into the Ethernet section of the file at LadderSerialiser.INIFilePath,
            // obtained from the shared INICollection.
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            iniFile.WriteValue("Ethernet", "BaudRate", communicationSettings.EthernetComm.BaudRate.ToString());
            iniFile.WriteValue("Ethernet", "DataLength", communicationSettings.EthernetComm.DataBits.ToString());
            string result;
            // Ethernet parity is stored as the single letter E, O or N, unlike the Serial section,
            // which uses whole words; any parity other than Even or Odd is written as N, and
            // ReadEthernetCommSettings decodes the same letters.
            if (communicationSettings.EthernetComm.ParitySelected == CommunicationSettings.Parity.Even)
            {
                result = "E";
            }
            else if (communicationSettings.EthernetComm.ParitySelected == CommunicationSettings.Parity.Odd)
            {
                result = "O";
            }
            else
            {
                result = "N";
            }
            iniFile.WriteValue("Ethernet", "Parity", result);
            iniFile.WriteValue("Ethernet", "StopBits", communicationSettings.EthernetComm.StopBits.ToString());
            iniFile.WriteValue("Ethernet", "TimeOut", communicationSettings.EthernetComm.TimeOut.ToString());
            iniFile.WriteValue("Ethernet", "Retry", communicationSettings.EthernetComm.Retry.ToString());
            iniFile.WriteValue("Ethernet", "PacketSize", communicationSettings.EthernetComm.PacketSize.ToString());
            iniFile.WriteValue("Ethernet", "PacketDelay", communicationSettings.EthernetComm.PacketDelay.ToString());
            iniFile.WriteValue("Ethernet", "PacketSize_PassThru", communicationSettings.EthernetComm.PacketSizePassthru.ToString());
            iniFile.WriteValue("Ethernet", "PacketDelay_PassThru", communicationSettings.EthernetComm.PacketDelayPassthru.ToString());
            // Booleans are written with bool.ToString, giving True or False.
            iniFile.WriteValue("Ethernet", "PassThrough", communicationSettings.EthernetComm.IsPassthrough.ToString());
            iniFile.WriteValue("Ethernet", "Device Number", communicationSettings.EthernetComm.DeviceNumber.ToString());
            iniFile.WriteValue("Ethernet", "Network", communicationSettings.EthernetComm.NetworkSelected == CommunicationSettings.NetWork.OneToOne ? OneToOne : OneToN);
            iniFile.WriteValue("Ethernet", "TimeDelayBetweenCommunication", communicationSettings.EthernetComm.DelayBetweenCommunication.ToString());
            // ReadEthernetCommSettings turns this flag back to false whenever PassThrough is true,
            // so a stored True does not always survive a reload.
            iniFile.WriteValue(
            "Ethernet", "MaintenanceCommunicationOverModbusTCP", communicationSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP.ToString());

        }

        /// <summary>
        /// Serializes the Serial Communication Settings
        /// </summary>
        /// <param name="communicationSettings">CommunicationSettings class</param>
        private void SaveSerialComSettings(CommunicationSettings communicationSettings)
        {
            // The flag is cleared for the duration of the writes and put back at the end, so the
            // SerialComm values below are read with IsUSBCdcUsed false whatever the caller had;
            // the restore runs only when every write returns normally.
            bool isUSBCDCUsed = communicationSettings.SerialComm.IsUSBCdcUsed;
            communicationSettings.SerialComm.IsUSBCdcUsed = false;
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            // The COM port goes into the Preferences section, not Serial, and
            // ReadSerialCommSettings reads it back from Preferences.
            iniFile.WriteValue("Preferences", "COM Port", communicationSettings.SerialComm.COMPort);
            iniFile.WriteValue("Serial", "Device Number", communicationSettings.SerialComm.DeviceNumber.ToString());
            iniFile.WriteValue("Serial", "BaudRate", communicationSettings.SerialComm.BaudRate.ToString());
            iniFile.WriteValue("Serial", "DataLength", communicationSettings.SerialComm.DataBits.ToString());
            string result;
            // Serial parity is stored as the words Even, Odd or None; ReadSerialCommSettings
            // matches these words exactly and treats any other text as None.
            if (communicationSettings.SerialComm.ParitySelected == CommunicationSettings.Parity.Even)
            {
                result = "Even";
            }
            else if (communicationSettings.SerialComm.ParitySelected == CommunicationSettings.Parity.Odd)
            {
                result = "Odd";
            }
            else
            {
                result = "None";
            }
            iniFile.WriteValue("Serial", "Parity", result);
            iniFile.WriteValue("Serial", "StopBits", communicationSettings.SerialComm.StopBits.ToString());
            iniFile.WriteValue("Serial", "TimeOut", communicationSettings.SerialComm.TimeOut.ToString());
            iniFile.WriteValue("Serial", "Retry", communicationSettings.SerialComm.Retry.ToString());
            iniFile.WriteValue("Serial", "Network", communicationSettings.SerialComm.NetworkSelected == CommunicationSettings.NetWork.OneToOne ? OneToOne : OneToN);
            iniFile.WriteValue("Serial", "BluetoothCommunication", communicationSettings.SerialComm.IsBluetooth.ToString());
            iniFile.WriteValue("Serial", "PassThrough", communicationSettings.SerialComm.IsPassthrough.ToString());
            iniFile.WriteValue("Serial", "TimeDelayBetweenPackets", communicationSettings.SerialComm.TimeDelayBetweenPackets.ToString());
            iniFile.WriteValue("Serial", "TimeDelayBetweenPackets_Normal", communicationSettings.SerialComm.TimeDelayBetweenPackets_Normal.ToString());
            iniFile.WriteValue("Serial", "PacketSize_Normal", communicationSettings.SerialComm.PacketSizeNormal.ToString());
            iniFile.WriteValue("Serial", "PacketSize", communicationSettings.SerialComm.PacketSize.ToString());
            iniFile.WriteValue("Serial", "TimeDelayBetweenCommunication", communicationSettings.SerialComm.DelayBetweenCommunication.ToString());
            // Puts back the caller's flag, so saving serial settings leaves the object's USB CDC
            // state as it found it.
            communicationSettings.SerialComm.IsUSBCdcUsed = isUSBCDCUsed;
        }

        /// <summary>
        /// Writes the USB section from the same SerialComm object with IsUSBCdcUsed temporarily
        /// true; the caller's original flag is what gets stored under IsUsbCdcUsed, and it is
        /// restored at the end.
        /// </summary>
        private void SaveUSBCdcComSettings(CommunicationSettings communicationSettings)
        {
            bool isUSBCDCUsed = communicationSettings.SerialComm.IsUSBCdcUsed;
            communicationSettings.SerialComm.IsUSBCdcUsed = true;
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            iniFile.WriteValue("USB", "TimeOut", communicationSettings.SerialComm.TimeOut.ToString());
            iniFile.WriteValue("USB", "Retry", communicationSettings.SerialComm.Retry.ToString());
            iniFile.WriteValue("USB", "Network", communicationSettings.SerialComm.NetworkSelected == CommunicationSettings.NetWork.OneToOne ? OneToOne : OneToN);
            iniFile.WriteValue("USB", "Device Number", communicationSettings.SerialComm.DeviceNumber.ToString());
            iniFile.WriteValue("USB", "PassThrough", communicationSettings.SerialComm.IsPassthrough.ToString());
            iniFile.WriteValue("USB", "TimeDelayBetweenPackets", communicationSettings.SerialComm.TimeDelayBetweenPackets.ToString());
            iniFile.WriteValue("USB", "TimeDelayBetweenPackets_Normal", communicationSettings.SerialComm.TimeDelayBetweenPackets_Normal.ToString());
            iniFile.WriteValue("USB", "PacketSize_Normal", communicationSettings.SerialComm.PacketSizeNormal.ToString());
            iniFile.WriteValue("USB", "PacketSize", communicationSettings.SerialComm.PacketSize.ToString());
            // Stores the captured original flag, not the temporary true, so an object with USB CDC
            // off is recorded as off; ReadUSBCdcCommSettings later loads this key into
            // GlobalObjects.CommSettings.
            iniFile.WriteValue("USB", "IsUsbCdcUsed", isUSBCDCUsed.ToString());
            iniFile.WriteValue("USB", "TimeDelayBetweenCommunication", communicationSettings.SerialComm.DelayBetweenCommunication.ToString());
            communicationSettings.SerialComm.IsUSBCdcUsed = isUSBCDCUsed;
        }

        /// <summary>
        /// Serializes Simulation Settings
        /// </summary>
        /// <param name="simulationSettings">Simulation settings to be saved</param>
        public void SaveSimulationSettings(SimulationSettings simulationSettings)
        {
            // Values are written with ToString, and ReadSimulationSettings reads the same three
            // keys back.
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            iniFile.WriteValue("Simulation", "PortNo", simulationSettings.PortNumber.ToString());
            iniFile.WriteValue("Simulation", "Communication", simulationSettings.CommunicationMode.ToString());
            iniFile.WriteValue("Simulation", "WatchDogTimer", simulationSettings.WatchdogTimer.ToString());
        }

        /// <summary>
        /// Returns SimulationSettings structure value deserialized from ini file
        /// </summary>
        /// <returns>Deserialized simulation settings</returns>
        public SimulationSettings ReadSimulationSettings()
        {
            SimulationSettings simulationSettings = new SimulationSettings();
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            // The port default is 2 when GlobalFunctions.IsFT1A returns true for
            // GlobalFunctions.PLCType and 1 otherwise; it serves both for a missing key and after
            // a failed read.
            int defaultPort = GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ? 2 : 1;
            try
            {
                simulationSettings.PortNumber = iniFile.ReadValue("Simulation", "PortNo", defaultPort);
                simulationSettings.CommunicationMode = iniFile.ReadValue("Simulation", "Communication", 0);
                simulationSettings.WatchdogTimer = iniFile.ReadValue("Simulation", "WatchDogTimer", 3000);
            }
            catch
            {
                // If any of the three reads throws, all three fields are reset, including ones
                // already read; for example PortNo read as 5 followed by a failing Communication
                // read still ends with PortNumber equal to defaultPort.
                simulationSettings.PortNumber = defaultPort;
                simulationSettings.CommunicationMode = 0;
                simulationSettings.WatchdogTimer = 3000;
            }
            return simulationSettings;
        }

        /// <summary>
        /// Serializes Communication Settings for Getting 
        /// Connection Type
        /// </summary>
        /// <param name="communicationSettings">CommunicationSettings class</param>
        public void Write(CommunicationSettings communicationSettings)
        {
            // The connection type is stored as its integer value, with 2 for Ethernet passthrough.
            // Read maps it back as 0 = Serial, 1 = Ethernet normal, and any other number = Ethernet passthrough.
            WriteValue("WINDLDR.ini", "Ethernet", "EtherType",
                        (communicationSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet &&
                         communicationSettings.EthernetComm.EthernetType == CommunicationSettings.EthernetType.Passthrough
                            ? 2 : (int)communicationSettings.SelectedConnectionType).ToString());

            // Sections are saved in the order serial, Ethernet, USB; each helper restores
            // IsUSBCdcUsed before returning, so this order does not change the flag the caller
            // ends with.
            SaveSerialComSettings(communicationSettings);
            SaveEthernetSettings(communicationSettings);
            SaveUSBCdcComSettings(communicationSettings);
        }

        #region Deserialization Function

        /// <summary>
        /// Deserialise the ethernet communication settings
        /// </summary>
        /// <param name="plcType">The PLC type for which settings are deserialized.</param>
        /// <param name="communicationSettings">Serial settings class</param>
        private void ReadEthernetCommSettings(EnumPLCTypes plcType, CommunicationSettings communicationSettings)
        {
            // Line, parity and packet values go to communicationSettings.EthernetComm, while
            // passthrough, IP address, port, delay and Modbus TCP values go to
            // GlobalObjects.CommSettings.EthernetComm, so both objects must be non-null before the
            // call.
            INICollection iniCollection = INICollection.Instance;
            INIFile windLDRIniFile = iniCollection.GetINIFile(LadderSerialiser.INIFilePath);
            // Missing keys fall back to 9600 baud, 7 data bits, even parity, 1 stop bit, timeout
            // 3000, 1 retry, packet size 8 and packet delay 0.
            communicationSettings.EthernetComm.BaudRate = windLDRIniFile.ReadValue("Ethernet", "BaudRate", 9600);
            communicationSettings.EthernetComm.DataBits = windLDRIniFile.ReadValue("Ethernet", "DataLength", 7);
            // Matching is exact and case-sensitive: E gives Even and O gives Odd, while e, Even or
            // any other text gives None.
            string selectedParity = windLDRIniFile.ReadValue("Ethernet", "Parity", "E");
            if (selectedParity.Equals("E"))
            {
                communicationSettings.EthernetComm.ParitySelected = CommunicationSettings.Parity.Even;
            }
            else if (selectedParity.Equals("O"))
            {
                communicationSettings.EthernetComm.ParitySelected = CommunicationSettings.Parity.Odd;
            }
            else
            {
                communicationSettings.EthernetComm.ParitySelected = CommunicationSettings.Parity.None;
            }
            communicationSettings.EthernetComm.StopBits = windLDRIniFile.ReadValue("Ethernet", "StopBits", 1);
            communicationSettings.EthernetComm.TimeOut = windLDRIniFile.ReadValue("Ethernet", "TimeOut", 3000);
            communicationSettings.EthernetComm.Retry = windLDRIniFile.ReadValue("Ethernet", "Retry", 1);
            communicationSettings.EthernetComm.PacketSize = windLDRIniFile.ReadValue("Ethernet", "PacketSize", 8);
            communicationSettings.EthernetComm.PacketDelay = windLDRIniFile.ReadValue("Ethernet", "PacketDelay", 0);
            communicationSettings.EthernetComm.PacketSizePassthru = windLDRIniFile.ReadValue("Ethernet", "PacketSize_PassThru", 2);
            communicationSettings.EthernetComm.PacketDelayPassthru = windLDRIniFile.ReadValue("Ethernet", "PacketDelay_PassThru", 0);

            // Item2 of this PLC-type tuple is used as the PassThrough default when the key is
            // missing.
            var usePassThroughForEthernetCommunicationSetting = PLCTypeDependentFunctionality.GetInstance(plcType).UsePassThroughForEthernetCommunicationSettingVisibleAndDefault();

            // The value is stored on GlobalObjects.CommSettings, and the Modbus TCP check at the
            // end of this method reads it from there.
            GlobalObjects.CommSettings.EthernetComm.IsPassthrough = windLDRIniFile.ReadValue("Ethernet", "PassThrough", usePassThroughForEthernetCommunicationSetting.Item2);

            // IP address and port come from a separate IPAddress.ini beside the main INI file,
            // fetched from the same INICollection.
            string ipAddressIniPath = Path.GetDirectoryName(LadderSerialiser.INIFilePath) + Path.DirectorySeparatorChar + "IPAddress.ini";
            INIFile ipAddressIniFile = iniCollection.GetINIFile(ipAddressIniPath);

            // Only an IPAddress.ini that loaded with no sections is reseeded, so a file that
            // already has entries is never replaced from the temp folder.
            if ((ipAddressIniFile != null) && ipAddressIniFile.Sections.Count.Equals(0))
            {
                // Looks for a copy in a WindLDR folder under the directory that contains
                // LadderSerialiser.TempFolderPath. The cached INI object is dropped before the
                // copy overwrites the file and is fetched again afterwards, so the collection
                // serves the copied content, not the empty one.
                string tempPath = Path.GetDirectoryName(LadderSerialiser.TempFolderPath) + Path.DirectorySeparatorChar + "WindLDR" + Path.DirectorySeparatorChar + "IPAddress.ini";
                if (File.Exists(tempPath))
                {
                    iniCollection.RemoveINIFile(ipAddressIniPath);
                    File.Copy(tempPath, ipAddressIniPath, true);
                    ipAddressIniFile = iniCollection.GetINIFile(ipAddressIniPath);
                }

                // The WindLDR.NET copy is checked second; when both copies exist it overwrites the
                // one just copied, so it wins.
                tempPath = Path.GetDirectoryName(LadderSerialiser.TempFolderPath) + Path.DirectorySeparatorChar + "WindLDR.NET" + Path.DirectorySeparatorChar + "IPAddress.ini";
                if (File.Exists(tempPath))
                {
                    iniCollection.RemoveINIFile(ipAddressIniPath);
                    File.Copy(tempPath, ipAddressIniPath, true);
                    ipAddressIniFile = iniCollection.GetINIFile(ipAddressIniPath);
                }
            }

            int entry = ipAddressIniFile.ReadValue("Other Settings", "Entry Number", 0);
            int currentRow = ipAddressIniFile.ReadValue("Other Settings", "Current Row", 0);
            // A Current Row of 0, which is also the default for a missing key, is treated as row
            // 1; for example Current Row 3 reads section IP Address Settings 3, and a missing key
            // reads IP Address Settings 1.
            if (currentRow.Equals(0))
            {
                currentRow += 1;
            }

            string ipAddress = ipAddressIniFile.ReadValue("IP Address Settings " + currentRow.ToString(), "IP Address", string.Empty);
            // The key name that holds the port depends on the PLC type.
            string portNumberConfigName = PLCTypeDependentFunctionality.GetInstance(plcType).GetConfigurationNameOfPortNumber();
            string port = ipAddressIniFile.ReadValue("IP Address Settings " + currentRow.ToString(), portNumberConfigName, string.Empty);
            // Assigned even when empty, which is what a missing section or key yields.
            GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress = ipAddress;
            // Only the exact integer 1 turns this on; 0, 2 or a missing key leave it off.
            GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP = ipAddressIniFile.ReadValue("Other Settings", "Always use the same IP", 0) == 1;

            int portValue = PLCTypeDependentFunctionality.GetInstance(plcType).GetEthernetPortSettingDefaultPortNo();
            // Port is assigned only when the stored text parses as an int, for example 1234; empty
            // or non-numeric text, such as from a missing key, leaves the existing Port unchanged.
            if (int.TryParse(port, out portValue))
            {
                GlobalObjects.CommSettings.EthernetComm.Port = portValue;
            }

            communicationSettings.EthernetComm.NetworkSelected =
                windLDRIniFile.ReadValue("Ethernet", "Network", OneToOne).Equals(OneToOne) ? CommunicationSettings.NetWork.OneToOne :
                CommunicationSettings.NetWork.OneToN;
            communicationSettings.EthernetComm.DeviceNumber = windLDRIniFile.ReadValue("Ethernet", "Device Number", 0);
            GlobalObjects.CommSettings.EthernetComm.DelayBetweenCommunication =
                windLDRIniFile.ReadValue("Ethernet", "TimeDelayBetweenCommunication", 0);

            #region MaintenanceCommunicationsByModbusTCP
            // Defaults to false when the key is missing.
            GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP = windLDRIniFile.ReadValue("Ethernet", "MaintenanceCommunicationOverModbusTCP", false);
            // Passthrough takes precedence: with PassThrough true, maintenance communication over
            // Modbus TCP is turned off whatever the file says.
            if (GlobalObjects.CommSettings.EthernetComm.IsPassthrough)
            {
                GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP = false;
            }
            #endregion
        }

        /// <summary>
        /// Deserialise the serial communication settings
        /// </summary>
        /// <param name="communicationSettings">Serial settings class</param>
        private void ReadSerialCommSettings(CommunicationSettings communicationSettings)
        {
            // The flag on communicationSettings is cleared while reading and restored at the end,
            // while the values themselves are assigned to GlobalObjects.CommSettings.SerialComm.
            bool isUSBCDCUsed = communicationSettings.SerialComm.IsUSBCdcUsed;
            communicationSettings.SerialComm.IsUSBCdcUsed = false;
            INIFile windLDRIniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            // Missing keys fall back to COM1, 9600 baud, 7 data bits, 1 stop bit, Even parity,
            // timeout 1200, 2 retries, the 1To1 network and device number 0.
            GlobalObjects.CommSettings.SerialComm.COMPort = windLDRIniFile.ReadValue("Preferences", "COM Port", "COM1");
            GlobalObjects.CommSettings.SerialComm.BaudRate = windLDRIniFile.ReadValue("Serial", "BaudRate", 9600);
            GlobalObjects.CommSettings.SerialComm.DataBits = windLDRIniFile.ReadValue("Serial", "DataLength", 7);
            GlobalObjects.CommSettings.SerialComm.StopBits = windLDRIniFile.ReadValue("Serial", "StopBits", 1);
            string selectedParity = windLDRIniFile.ReadValue("Serial", "Parity", "Even");
            if (selectedParity.Equals("Even"))
            {
                GlobalObjects.CommSettings.SerialComm.ParitySelected = CommunicationSettings.Parity.Even;
            }
            else if (selectedParity.Equals("Odd"))
            {
                GlobalObjects.CommSettings.SerialComm.ParitySelected = CommunicationSettings.Parity.Odd;
            }
            else
            {
                GlobalObjects.CommSettings.SerialComm.ParitySelected = CommunicationSettings.Parity.None;
            }
            GlobalObjects.CommSettings.SerialComm.TimeOut = windLDRIniFile.ReadValue("Serial", "TimeOut", 1200);
            GlobalObjects.CommSettings.SerialComm.Retry = windLDRIniFile.ReadValue("Serial", "Retry", 2);
            if (windLDRIniFile.ReadValue("Serial", "Network", OneToOne).Equals(OneToOne))
            {
                GlobalObjects.CommSettings.SerialComm.NetworkSelected = CommunicationSettings.NetWork.OneToOne;
            }
            else
            {
                GlobalObjects.CommSettings.SerialComm.NetworkSelected = CommunicationSettings.NetWork.OneToN;
            }
            GlobalObjects.CommSettings.SerialComm.DeviceNumber = windLDRIniFile.ReadValue("Serial", "Device Number", 0);
            // Bluetooth and passthrough default to off when missing.
            GlobalObjects.CommSettings.SerialComm.IsBluetooth = windLDRIniFile.ReadValue("Serial", "BluetoothCommunication", false);
            GlobalObjects.CommSettings.SerialComm.IsPassthrough = windLDRIniFile.ReadValue("Serial", "PassThrough", false);

            GlobalObjects.CommSettings.SerialComm.PacketSize = windLDRIniFile.ReadValue("Serial", "PacketSize", 128);
            // Defaults differ here: 128 for PacketSize and 512 for PacketSize_Normal, whereas the
            // USB read defaults both to 128.
            GlobalObjects.CommSettings.SerialComm.PacketSizeNormal = windLDRIniFile.ReadValue("Serial", "PacketSize_Normal", 512);

            // The default is cast to uint so the call resolves to the uint form of ReadValue; the
            // _Normal delay below uses a plain int default.
            GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets = windLDRIniFile.ReadValue("Serial", "TimeDelayBetweenPackets", (uint)0);
            GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal = windLDRIniFile.ReadValue("Serial", "TimeDelayBetweenPackets_Normal", 0);

            GlobalObjects.CommSettings.SerialComm.DelayBetweenCommunication = windLDRIniFile.ReadValue("Serial", "TimeDelayBetweenCommunication", 0);

            // Restores the flag captured at the start of the method.
            communicationSettings.SerialComm.IsUSBCdcUsed = isUSBCDCUsed;
        }

        private void ReadUSBCdcCommSettings(EnumPLCTypes plcType, CommunicationSettings communicationSettings)
        {
            // Unlike the serial read, the flag on communicationSettings is set to true and not put
            // back; the stored preference is applied at the end to
            // GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed.
            communicationSettings.SerialComm.IsUSBCdcUsed = true;
            INIFile windLDRIniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            // COM port, timeout, retry, network and device number go to
            // communicationSettings.SerialComm, with defaults COM1, 5000, 2, 1To1 and 0.
            communicationSettings.SerialComm.COMPort = windLDRIniFile.ReadValue("USB", "COM Port", "COM1");
            communicationSettings.SerialComm.TimeOut = windLDRIniFile.ReadValue("USB", "TimeOut", 5000);
            communicationSettings.SerialComm.Retry = windLDRIniFile.ReadValue("USB", "Retry", 2);
            if (windLDRIniFile.ReadValue("USB", "Network", OneToOne).Equals(OneToOne))
            {
                communicationSettings.SerialComm.NetworkSelected = CommunicationSettings.NetWork.OneToOne;
            }
            else
            {
                communicationSettings.SerialComm.NetworkSelected = CommunicationSettings.NetWork.OneToN;
            }
            communicationSettings.SerialComm.DeviceNumber = windLDRIniFile.ReadValue("USB", "Device Number", 0);
            // These assign the same GlobalObjects.CommSettings.SerialComm properties as
            // ReadSerialCommSettings, but here with communicationSettings.SerialComm.IsUSBCdcUsed
            // set to true.
            GlobalObjects.CommSettings.SerialComm.IsPassthrough = windLDRIniFile.ReadValue("USB", "PassThrough", false);

            GlobalObjects.CommSettings.SerialComm.PacketSize = windLDRIniFile.ReadValue("USB", "PacketSize", 128);
            GlobalObjects.CommSettings.SerialComm.PacketSizeNormal = windLDRIniFile.ReadValue("USB", "PacketSize_Normal", 128);

            GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets = windLDRIniFile.ReadValue("USB", "TimeDelayBetweenPackets", (uint)0);
            GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal = windLDRIniFile.ReadValue("USB", "TimeDelayBetweenPackets_Normal", 0);

            GlobalObjects.CommSettings.SerialComm.DelayBetweenCommunication = windLDRIniFile.ReadValue("USB", "TimeDelayBetweenCommunication", 0);

            // Only the second out value is needed: the PLC-type default for USB CDC use, applied
            // when IsUsbCdcUsed is missing from the USB section.
            PLCTypeDependentFunctionality.GetInstance(plcType).GetDefaultInterfaceInWindLDRIni(out _, out bool usbCdcUsed);
            // This assignment comes last, after every USB value has been read with the flag set to
            // true.
            GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = windLDRIniFile.ReadValue("USB", "IsUsbCdcUsed", usbCdcUsed);
        }

        /// <summary>
        /// Deserialises the data containing the Connection type
        /// </summary>
        /// <param name="plcType">The PLC type for which settings are deserialized.</param>
        /// <param name="communicationSettings">CommunicationSettings class</param>
        /// <returns>return modified communication settings structure</returns>
        public CommunicationSettings Read(EnumPLCTypes plcType, CommunicationSettings communicationSettings)
        {
            // EtherType is read from the main INI file; when the key is absent, the PLC type's
            // default interface index goes through the same mapping below.
            INIFile windLDRIniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            PLCTypeDependentFunctionality.GetInstance(plcType).GetDefaultInterfaceInWindLDRIni(out int defaultCommunicationInterfaceIndex, out _);
            int selectedEthernet = windLDRIniFile.ReadValue("Ethernet", "EtherType", defaultCommunicationInterfaceIndex);
            // 0 selects Serial and 1 selects Ethernet normal; every other stored value, such as 2,
            // 5 or -1, is read as Ethernet passthrough.
            if (selectedEthernet == 0)
            {
                // The Serial branch leaves EthernetComm.EthernetType as it was.
                communicationSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Serial;
            }
            else if (selectedEthernet == 1)
            {
                communicationSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
                communicationSettings.EthernetComm.EthernetType = CommunicationSettings.EthernetType.Normal;
            }
            else
            {
                communicationSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
                communicationSettings.EthernetComm.EthernetType = CommunicationSettings.EthernetType.Passthrough;
            }
            // All three groups are read whatever the connection type, in the same order Write
            // saves them; the USB read runs last and leaves
            // communicationSettings.SerialComm.IsUSBCdcUsed true.
            ReadSerialCommSettings(communicationSettings);
            ReadEthernetCommSettings(plcType, communicationSettings);
            ReadUSBCdcCommSettings(plcType, communicationSettings);
            // Returns the filled settings so callers can use the result directly.
            return communicationSettings;
        }
        #endregion
        #endregion
    }
}
