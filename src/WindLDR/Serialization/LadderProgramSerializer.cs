/*
 * Converts a ladder program between its in-memory model and two binary forms. The first is the
 * project form: a rung count followed by each rung as RungSerializer writes it. The second is the
 * code file that goes to the controller. WriteCodeFileData appends model-dependent settings
 * tables, the machine code of each program, comment data and 0xFF padding to a buffer that already
 * holds a header, then patches section sizes, a label table, the file size and a check code into
 * that header. ReadCodeFileData decodes machine code into mnemonics, moves code after the main END
 * into subroutines and loads any embedded symbol data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;
using WLRNV4CommonDialog;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.ExpansionModules;
namespace WindLDR.Serialization
{
    /// <summary>
    /// Instance state is the file version and the buffer used by WriteLadderProgram. An instance
    /// built with the parameterless constructor leaves the version at 0, which ReadLadderProgram
    /// treats like any version below 100: the instructions it reads are converted.
    /// </summary>
    public class LadderProgramSerializer
    {
        #region Constructors and destructor
        /// <summary>
        /// Byte offsets in the FT1A Primary header where section sizes are patched in as raw byte
        /// counts: three bytes at 31..33 for the Modbus plus key matrix total, two bytes at 34..35
        /// for remote hosts and two at 36..37 for email.
        /// </summary>
        private const int CODE_ADR_MODBUS_KEY_SIZE = 31;
        private const int CODE_ADR_REMOTE_HOST_SIZE = 34;
        private const int CODE_ADR_EMAIL_SIZE = 36;

        /// <summary>
        /// Assembles the whole project image so it reaches the stream in a single Write; it is
        /// replaced on each call and closed whether the write succeeds or throws.
        /// </summary>
        private DataBuffer m_Buffer;
        /// <summary>
        /// Passed to every RungSerializer and compared with 100 after a read; values below 100
        /// trigger instruction conversion.
        /// </summary>
        private int m_iFileVersion;

        public LadderProgramSerializer(int a_iFileVersion)
        {
            m_iFileVersion = a_iFileVersion;
        }

        public LadderProgramSerializer()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes the rung count first and then each rung in list order; ReadLadderProgram reads
        /// this same layout back, so the two must change together. Returns true on success, and on
        /// any failure closes the buffer and rethrows.
        /// </summary>
        public bool WriteLadderProgram(Stream a_FileStream, ILadder a_Ladder, ISymbolTable a_symbolTable)
        {
            List<IRung> _rungList = null;

            try
            {
                m_Buffer = new DataBuffer();

                _rungList = a_Ladder.RungList;
                int _size = _rungList.Count;


                //Save Ladder to File.
                m_Buffer.Add(_size);

                for (int _counter = 0; _counter < _size; _counter++)
                {
                    // A fresh RungSerializer per rung, built with the file version and the
                    // ladder's PLC type, so no serializer state carries from one rung to the next.
                    RungSerializer _rungSerializer = new RungSerializer(m_iFileVersion, a_Ladder.GetPlc().GetPLCType());
                    _rungSerializer.Write(m_Buffer, _rungList[_counter], a_symbolTable);
                }

                // Nothing reaches the stream until every rung is serialized, so an exception part
                // way through leaves the stream untouched.
                a_FileStream.Write(m_Buffer.GetDataBuffer(), 0, m_Buffer.Size);
            }
            catch (Exception)
            {
                m_Buffer.Close();
                throw;
            }

            m_Buffer.Close();

            return true;
        }

        /// <summary>
        /// Reads the layout WriteLadderProgram produces, replacing the ladder's rungs. It returns
        /// false as soon as one rung fails to read, leaving the rungs read so far in the ladder. An
        /// exception closes the stream and rethrows. The BinaryReader is not disposed, so after
        /// success the stream stays open for the caller.
        /// </summary>
        public bool ReadLadderProgram(Stream fileStream, ref ILadder ladder, ref ISymbolTable symbolTable, bool isLadderFile, EnumPLCTypes filePLCType, bool isImported = false)
        {
            BinaryReader _binaryReader = new BinaryReader(fileStream);
            try
            {
                // BinaryReader reads the count as a little-endian 32-bit integer.
                int _rungCount = _binaryReader.ReadInt32();
                // Old rungs are dropped before any new rung is read, so the ladder never mixes the
                // two.
                ladder.RungList.Clear();

                // Running byte offset of machine code across rungs. Only rungs with at least one
                // mnemonic advance it or have their start addresses set, so empty rungs keep
                // whatever addresses they already had.
                int _mnemonicAddress = 0;
                for (int _rungLoop = 0; _rungLoop < _rungCount; _rungLoop++)
                {
                    RungSerializer _rungSerializer = new RungSerializer(m_iFileVersion, filePLCType);
                    // Each rung is read with the PLC type recorded for the file, not the ladder's
                    // own PLC type; a mismatch on import is handled by the conversion step after
                    // the loop.
                    IRung _rung = _rungSerializer.Read(_binaryReader, symbolTable, m_iFileVersion, isImported);

                    if (_rung == null)
                    {
                        return false;
                    }

                    //Retrive Mnemonic Address based on Ladder file
                    IMnemonicList _mnemonics = _rung.GetMnemonicList();
                    if (_mnemonics != null && _mnemonics.GetMnemonicCount() > 0)
                    {
                        // StartAddress is in 2-byte words and StartAdressByte in bytes. Example:
                        // if the first coded rung holds 12 bytes of machine code, the next coded
                        // rung gets byte 12 and word 6.
                        _rung.StartAddress = _mnemonicAddress / 2;
                        _rung.StartAdressByte = _mnemonicAddress;

                        _mnemonicAddress += (int)_mnemonics.GetTotalBytesOfMachineCode();
                    }
                    ladder.AddNewRung(_rung);
                }

                ladder.SetRPRInfo();
                // Old files (version below 100), and imports whose file PLC type differs from the
                // ladder's, have their instructions converted for the ladder's PLC under the
                // localized main program label. All other files only need their rung pixel
                // positions recalculated.
                if ((m_iFileVersion < 100) || (isImported && (ladder.GetPlc().GetPLCType() != filePLCType)))
                {
                    string _mainLabelName = XMLResourceManager.Default.GetMLString("MAIN_PROGRAM_0", "Main Program");

                    ladder.ConvertInstructions(_mainLabelName, ladder.ID, ladder.GetPlc(), filePLCType, symbolTable, isLadderFile);
                }
                else
                {
                    ladder.RecalculateRungStartPixels();
                }

                return true;
            }
            catch (Exception)
            {
                // Closes the caller's stream before rethrowing, so the caller must not use that
                // stream after a failure.
                if (fileStream != null)
                {
                    fileStream.Close();
                }

                throw;
            }
        }

        /// <summary>
        /// Precondition: codeFileBuffer already holds the code file header, because header bytes
        /// from index 24 onward and the label table region are overwritten in place later. Settings
        /// sections are appended back to back in a fixed order, each only for the PLC types and
        /// settings that enable it. Their order, together with the sizes patched into the header,
        /// defines the layout. Then come the programs, optional comment data and padding, after
        /// which size, header bytes and check code are finalized. Returns true or rethrows.
        /// </summary>
        public bool WriteCodeFileData(DataBuffer codeFileBuffer, ILadder ladder, ISymbolTable symbolTable, bool convertWithComments)
        {



            try
            {

                //Variable to calculate/store the location of beginning of Remote IO List binary codes.
                IPlc _plc = ladder.GetPlc();
                // Despite their names, these locals end up holding byte counts of sections: remote
                // host, circuit table, text table, script and email. Some are later divided by 4
                // before being written to the header.
                int _socketRegistrationBinaryCodeStartLocation = 0;
                int _emailBinaryCodeSize;
                int _recipeDataRegistrationBinaryCodeStartLocation;
                int _countValue;
                int _clockRegistrationBinaryCodeStartLocation;

                // Accumulates the bytes of the Modbus mapping and key matrix sections; the header
                // size fields written later come from this total.
                int _watchdogTimerStartLocation = 0;
                // Modbus mapping is written for FC5A, FT1A and FC6A; for any other PLC the total
                // stays 0.
                if (_plc.IsFc5a() || _plc.IsFT1A() || _plc.IsFc6a())
                {
                    //Saving Modbus Mapping.
                    Hashtable _modbusInfoCode = ladder.GetModbusInfoCode();

                    // Sorting the keys fixes the order of the Modbus entries in the file, since
                    // Hashtable enumeration order is not defined.
                    ArrayList arrKeys = new ArrayList(_modbusInfoCode.Keys);
                    arrKeys.Sort();
                    for (int i = 0; i < arrKeys.Count; i++)
                    {
                        List<byte> list = (List<byte>)_modbusInfoCode[arrKeys[i]];
                        _watchdogTimerStartLocation += list.Count;

                        for (int j = 0; j < list.Count; j++)
                        {
                            codeFileBuffer.Add(list[j]);
                        }
                    }
                }

                //Saving Key Matrix.
                if (_plc.IsFc5a())
                {
                    // Key matrix bytes, written for FC5A only, follow the Modbus bytes and count
                    // toward the same total.
                    byte[] _keyMatrixBin = ladder.GetPlc().GetFunctionAreaSettings().KeyMatrix.BinaryCode.ToArray();
                    if (_keyMatrixBin != null)
                    {
                        int length = _keyMatrixBin.Length;

                        _watchdogTimerStartLocation += length;

                        for (int j = 0; j < length; j++)
                        {
                            codeFileBuffer.Add(_keyMatrixBin[j]);
                        }
                    }
                }

                //Save RemoteHostList
                _socketRegistrationBinaryCodeStartLocation = 0;
                _emailBinaryCodeSize = 0;

                if (_plc.GetPLCType() == EnumPLCTypes.FT1A_Primary || _plc.GetPLCType() == EnumPLCTypes.FT1A_Enhanced ||
                    _plc.GetPLCType() == EnumPLCTypes.FT1A_Display || _plc.GetPLCType() == EnumPLCTypes.FT1A_Universal ||
                    GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected ||
                    GlobalFunctions.IsFC6ABrickStandard(_plc.GetPLCType()) || GlobalFunctions.IsFC6ABrickCAN(_plc.GetPLCType()) || GlobalFunctions.IsFC6ABookStandard(_plc.GetPLCType()))
                {
                    List<byte> _remoteHostBinaryCodes = ladder.RemoteHostList.BinaryCodes;
                    if (_remoteHostBinaryCodes != null)
                    {
                        // Records the remote host byte count for the FT1A types and the FC6A Brick
                        // and Book standard models listed above; for other models it stays 0.
                        _socketRegistrationBinaryCodeStartLocation = _remoteHostBinaryCodes.Count;

                        for (int _counter = 0; _counter < _remoteHostBinaryCodes.Count; _counter++)
                        {
                            codeFileBuffer.Add(_remoteHostBinaryCodes[_counter]);
                        }
                    }
                }

                //Save Circuit Table List
                _clockRegistrationBinaryCodeStartLocation = 0;
                // Kept apart from _clockRegistrationBinaryCodeStartLocation because that one is
                // divided by 4 for FT1A. This plain byte count later shifts every rung's start
                // address.
                int _circuitTableWrittenSize = 0;
                // Circuit table bytes are written only when the model supports ladder program
                // monitoring and LCD ladder editing is enabled.
                if ((PLCTypeDependentFunctionality.Instance.SupportsLadderProgramMonitoring()) &&
                    (ladder.GetPlc().GetFunctionAreaSettings().LCDSetting.LadderProgramEditingEnabled))
                {
                    List<byte> _circuitTableBinaryCodes = ladder.CircuitTableList.BinaryCodes;

                    if (_circuitTableBinaryCodes != null)
                    {
                        _clockRegistrationBinaryCodeStartLocation = _circuitTableBinaryCodes.Count;
                        _circuitTableWrittenSize = _circuitTableBinaryCodes.Count;
                        foreach (byte byt in _circuitTableBinaryCodes)
                        {
                            codeFileBuffer.Add(byt);
                        }
                    }
                }

                //Text Table Registration location
                _recipeDataRegistrationBinaryCodeStartLocation = 0;
                if (GlobalFunctions.IsFT1AController(_plc.GetPLCType()) || GlobalFunctions.IsFC6ABrickStandard(_plc.GetPLCType()) || GlobalFunctions.IsFC6ABrickCAN(_plc.GetPLCType()) || GlobalFunctions.IsFC6ABookStandard(_plc.GetPLCType()))
                {

                    ITextTable _textTableList = ladder.TextList;
                    List<byte> _textTableBinaryCodes;
                    _textTableBinaryCodes = _textTableList.BinaryCodes;
                    // The text table is written only when its binary codes exist and it has at
                    // least one text; otherwise its size stays 0.
                    if ((_textTableBinaryCodes != null) && (_textTableList.GetNumberOfTexts() > 0))
                    {
                        _recipeDataRegistrationBinaryCodeStartLocation = _textTableBinaryCodes.Count;
                        for (int _counter = 0; _counter < _textTableBinaryCodes.Count; _counter++)
                        {
                            codeFileBuffer.Add(_textTableBinaryCodes[_counter]);
                        }
                    }

                }

                //Script Registration location
                _countValue = 0;
                if (PLCTypeDependentFunctionality.Instance.SupportsScript())
                {
                    IScriptTable _objScriptTable = ladder.ScriptTable;
                    List<byte> _scriptBinaryCodes = _objScriptTable.ScriptBinaryData;
                    // Scripts follow the same rule: written only with binary data and at least one
                    // script.
                    if ((_scriptBinaryCodes != null) && (_objScriptTable.GetNumberOfScripts() > 0))
                    {
                        _countValue = _scriptBinaryCodes.Count;
                        for (int _counter = 0; _counter < _scriptBinaryCodes.Count; _counter++)
                        {
                            codeFileBuffer.Add(_scriptBinaryCodes[_counter]);
                        }
                    }
                }


                // FC6A Brick and Book models write the email codes whenever they exist. FT1A
                // Primary writes them only when remote host codes exist.
                if (GlobalFunctions.IsFC6ABrickCAN(_plc.GetPLCType()) || GlobalFunctions.IsFC6ABrickStandard(_plc.GetPLCType()) || GlobalFunctions.IsFC6ABookStandard(_plc.GetPLCType()))
                {
                    //Save Email
                    List<byte> _emailBinaryCodes = ladder.Emails.BinaryCodes;
                    if (_emailBinaryCodes != null)
                    {
                        _emailBinaryCodeSize = _emailBinaryCodes.Count;
                        for (int _counter = 0; _counter < _emailBinaryCodes.Count; _counter++)
                        {
                            codeFileBuffer.Add(_emailBinaryCodes[_counter]);
                        }
                    }
                }
                else if (_plc.GetPLCType() == EnumPLCTypes.FT1A_Primary)
                {
                    if (ladder.RemoteHostList.BinaryCodes != null)
                    {
                        List<byte> _emailBinaryCodes = ladder.Emails.BinaryCodes;
                        _emailBinaryCodeSize = _emailBinaryCodes.Count;
                        for (int _counter = 0; _counter < _emailBinaryCodes.Count; _counter++)
                        {
                            codeFileBuffer.Add(_emailBinaryCodes[_counter]);
                        }
                    }
                }

                // Recipe Table
                if (GlobalFunctions.IsEnableRecipe(_plc.GetPLCType()))
                {
                    if (ladder.Recipies.Count > 0)
                    {
                        // A new recipe table is built on each call, and its codes are generated
                        // from the current symbol table and ladder.
                        IRecipeTable _objRecipeTable = new global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.RecipeTable();

                        _objRecipeTable.GenerateBinaryCodes(symbolTable, ladder);

                        for (int _counter = 0; _counter < _objRecipeTable.RecipeBinaryData.Count; _counter++)
                        {
                            codeFileBuffer.Add(_objRecipeTable.RecipeBinaryData[_counter]);
                        }
                    }

                }

                // The CAN port section and the FC6A header field at 36..37 both depend on this
                // flag, which is true only when CommunicationCanSetting equals 17.
                bool hasCAN = (_plc.GetFunctionAreaSettings().CommunicationCanSetting == 17);

                //Save CanPort
                int _canPortBinaryCodeStartLocation = 0;
                if (GlobalFunctions.IsFC6ABrickCAN(_plc.GetPLCType()) & hasCAN)
                {
                    ICanPort _canPort = _plc.GetFunctionAreaSettings().CanPort;
                    // For the CAN port, the recorded size is the port's Length rather than a count
                    // of bytes added here.
                    _canPortBinaryCodeStartLocation = (int)_canPort.Length;
                    codeFileBuffer.Add(_canPort.GetBinaryCodes());
                }

                if (GlobalFunctions.IsFC6A(_plc.GetPLCType()))
                {
                    // SaveUserAccountListBinaryData
                    if (_plc.GetFunctionAreaSettings().IsEnableWebServer() && _plc.GetFunctionAreaSettings().IsWSUserSettings()
                        || (_plc.GetFunctionAreaSettings().IsEnableWebServerCPU() && _plc.GetFunctionAreaSettings().IsWSUserSettingsCPU())
                        || _plc.GetFunctionAreaSettings().IsEnableFTPServer()
                        || _plc.GetFunctionAreaSettings().IsEnableAccessCtrlSetting())
                    {
                        // User accounts are written when the web server, CPU web server, FTP
                        // server or access control option needs them and at least one account
                        // exists. GenerateBinaryCodes must run first so the data read next is
                        // current.
                        if (ladder.UserAccountList.GetUserAccountList().Count > 0)
                        {
                            ladder.UserAccountList.GenerateBinaryCodes();

                            List<byte> _userAccountSettingBinaryData = ladder.UserAccountList.UserAccountSettingBinaryData;
                            for (int _counter = 0; _counter < _userAccountSettingBinaryData.Count; _counter++)
                            {
                                codeFileBuffer.Add(_userAccountSettingBinaryData[_counter]);
                            }
                        }
                    }
                }
                //Webserver Setting
                if (GlobalFunctions.IsFC6ABrickCAN(_plc.GetPLCType()) || GlobalFunctions.IsFC6ABrickStandard(_plc.GetPLCType()) || GlobalFunctions.IsFC6ABookStandard(_plc.GetPLCType()))
                {
                    if (_plc.GetFunctionAreaSettings().IsEnableWebServer() && _plc.GetFunctionAreaSettings().IsWSUserSettings()
                        || (_plc.GetFunctionAreaSettings().IsEnableWebServerCPU() && _plc.GetFunctionAreaSettings().IsWSUserSettingsCPU()))
                    {

                        // The web access table is generated with the current user account count,
                        // so the account list must be settled before this step.
                        ladder.WebAccessList.GenerateBinaryCodes(_plc, ladder.UserAccountList.GetUserAccountList().Count);

                        List<byte> _webSettingBinaryData = ladder.WebAccessList.WebAccessSettingBinaryData;
                        for (int _counter = 0; _counter < _webSettingBinaryData.Count; _counter++)
                        {
                            codeFileBuffer.Add(_webSettingBinaryData[_counter]);
                        }
                    }
                }

                // SaveFTPServerandFTPClient 
                if (GlobalFunctions.IsFC6ABookStandard(_plc.GetPLCType()))
                {
                    // SaveFTPServerListBinaryData
                    if (ladder.FTPServerList.GetFTPServerList().Count > 0)
                    {
                        // Each FTP table is regenerated and written only when it has entries, and
                        // only for the FC6A Book standard model.
                        ladder.FTPServerList.GenerateBinaryCodes();

                        List<byte> _fTPServerListTableBinaryData = ladder.FTPServerList.FTPServerListTableBinaryData;
                        for (int _counter = 0; _counter < _fTPServerListTableBinaryData.Count; _counter++)
                        {
                            codeFileBuffer.Add(_fTPServerListTableBinaryData[_counter]);
                        }
                    }
                    // SaveFTPClientSettingBinaryData
                    if (ladder.FTPClientSetting.GetFTPClientSetting().Count > 0)
                    {
                        ladder.FTPClientSetting.GenerateBinaryCodes();
                        List<byte> _fTPServerListTableBinaryData = ladder.FTPClientSetting.FTPClientSettingTableBinaryData;
                        for (int _counter = 0; _counter < _fTPServerListTableBinaryData.Count; _counter++)
                        {
                            codeFileBuffer.Add(_fTPServerListTableBinaryData[_counter]);
                        }
                    }
                }

                // RemoteBluetoothDeviceListTableData
                if (GlobalFunctions.IsFC6A(_plc.GetPLCType()))
                {
                    // Remote Bluetooth devices are written for FC6A only when at least one is
                    // registered, after the binary codes are regenerated.
                    if (ladder.RemoteBluetoothDeviceList.GetRemoteBluetoothDeviceCount() > 0)
                    {
                        ladder.RemoteBluetoothDeviceList.GenerateBinaryCodes(false);

                        List<byte> _remoteBluetoothDeviceListTableBinaryData = ladder.RemoteBluetoothDeviceList.RemoteBluetoothDeviceListTableBinaryData;
                        for (int _counter = 0; _counter < _remoteBluetoothDeviceListTableBinaryData.Count; _counter++)
                        {
                            codeFileBuffer.Add(_remoteBluetoothDeviceListTableBinaryData[_counter]);
                        }
                    }
                }
                //BACnetIPConn
                if (GlobalFunctions.IsEnableBACnetIP(_plc.GetPLCType()) && ladder.GetPlc().GetFunctionAreaSettings().IsEnableBACnetIPSetting())
                {
                    // BACnet/IP, EtherNet/IP and MQTT tables are regenerated and appended when the
                    // PLC type supports them and the function area setting enables them; there is
                    // no entry count check for these.
                    ladder.BACnetIPDataTableData.GenerateBinaryCodes();

                    List<byte> _BACnetIPConnListBinaryData = ladder.BACnetIPDataTableData.BACnetIPDataTableBinaryData;
                    for (int _counter = 0; _counter < _BACnetIPConnListBinaryData.Count; _counter++)
                    {
                        codeFileBuffer.Add(_BACnetIPConnListBinaryData[_counter]);
                    }
                }


                //Save Ethernet/IP
                if (GlobalFunctions.IsEnableEtherNetIP(_plc.GetPLCType()) && ladder.GetPlc().GetFunctionAreaSettings().IsEnableEtherNetIPSetting())
                {
                    ladder.EtherNetIPDataTableData.GenerateBinaryCodes();
                    List<byte> _etherNetIPDataTableBinaryData = ladder.EtherNetIPDataTableData.EtherNetIPDataTableBinaryData;
                    for (int _counter = 0; _counter < _etherNetIPDataTableBinaryData.Count; _counter++)
                    {
                        codeFileBuffer.Add(_etherNetIPDataTableBinaryData[_counter]);
                    }
                }

                // CSVFileFormat Table (FlexDLog2nd)
                if (GlobalFunctions.IsEnableDLOG2nd(_plc.GetPLCType()))
                {
                    // The CSV file format table is written only when it has entries.
                    if (ladder.CSVFileFormatTable.Get().Count > 0)
                    {
                        ladder.CSVFileFormatTable.GenerateBinaryCodes();
                        List<byte> _cSVFileFormatBinaryData = ladder.CSVFileFormatTable.BinaryData;
                        for (int _counter = 0; _counter < _cSVFileFormatBinaryData.Count; _counter++)
                        {
                            codeFileBuffer.Add(_cSVFileFormatBinaryData[_counter]);
                        }
                    }
                }

                // MQTT Table 
                if (GlobalFunctions.IsEnableMQTTSettings(_plc.GetPLCType()) && ladder.GetPlc().GetFunctionAreaSettings().IsEnableMQTTSettings())
                {
                    ladder.MQTT.GenerateBinaryCodes();
                    List<byte> _mQTTBinaryData = ladder.MQTT.MQTTTableBinaryData;
                    for (int _counter = 0; _counter < _mQTTBinaryData.Count; _counter++)
                    {
                        codeFileBuffer.Add(_mQTTBinaryData[_counter]);
                    }
                }

                // MC Protocol Table
                foreach (IPLCProtocolTable plcProtocol in ladder.PLCProtocolTableList)
                {
                    // Only MC protocol tables over TCP or UDP are written, in list order, and only
                    // when the PLC type supports MC protocol. Each item is cast to
                    // PLCProtocolTable to read its protocol, so an item of any other type makes
                    // the cast throw.
                    if ((((PLCProtocolTable)plcProtocol).protocol == PLCProtocolTable.Protocol.MCProtocol_TCP || ((PLCProtocolTable)plcProtocol).protocol == PLCProtocolTable.Protocol.MCProtocol_UDP) && GlobalFunctions.IsEnableMCProtocol(_plc.GetPLCType()))
                    {
                        plcProtocol.GenerateBinaryCodes();
                        for (int i = 0; i < plcProtocol.BinaryData.Count; i++)
                        {
                            codeFileBuffer.Add(plcProtocol.BinaryData[i]);
                        }
                    }
                }

                if (GlobalFunctions.IsEnableWebServerSSLTLS(_plc.GetPLCType()) && (_plc.GetFunctionAreaSettings() as FAS_FC6A_Book).NeedsAdditionalHttpsTableInstruction())
                {
                    // HTTPS table bytes are the last settings section appended.
                    ladder.HttpsTableData.GenerateBinaryCodes();
                    foreach(byte _bin in ladder.HttpsTableData.HttpsTableBinaryData)
                    {
                        codeFileBuffer.Add(_bin);
                    }
                }

                //Update Modbus/Key Matrix, Remote Host and Email sizes of FT1A Primary.
                if (_plc.GetPLCType() == EnumPLCTypes.FT1A_Primary)
                {
                    // Bytes are taken in BitConverter order, which is low byte first on
                    // little-endian hosts; this applies to every header patch below.
                    codeFileBuffer[CODE_ADR_MODBUS_KEY_SIZE] = BitConverter.GetBytes(_watchdogTimerStartLocation)[0];
                    codeFileBuffer[CODE_ADR_MODBUS_KEY_SIZE + 1] = BitConverter.GetBytes(_watchdogTimerStartLocation)[1];
                    codeFileBuffer[CODE_ADR_MODBUS_KEY_SIZE + 2] = BitConverter.GetBytes(_watchdogTimerStartLocation)[2];

                    codeFileBuffer[CODE_ADR_REMOTE_HOST_SIZE] = BitConverter.GetBytes(_socketRegistrationBinaryCodeStartLocation)[0];
                    codeFileBuffer[CODE_ADR_REMOTE_HOST_SIZE + 1] = BitConverter.GetBytes(_socketRegistrationBinaryCodeStartLocation)[1];

                    codeFileBuffer[CODE_ADR_EMAIL_SIZE] = BitConverter.GetBytes(_emailBinaryCodeSize)[0];
                    codeFileBuffer[CODE_ADR_EMAIL_SIZE + 1] = BitConverter.GetBytes(_emailBinaryCodeSize)[1];
                }

                //Update table sizes of FT1A controller.
                if (GlobalFunctions.IsFT1AController(_plc.GetPLCType()))
                {
                    // FT1A controllers store sizes in 4-byte units at 24..25 and 30..31. Example:
                    // 120 bytes of Modbus and key matrix data are written as 30. Integer division
                    // drops any remainder.
                    _watchdogTimerStartLocation = _watchdogTimerStartLocation / 4;
                    codeFileBuffer[24] = BitConverter.GetBytes(_watchdogTimerStartLocation)[0];
                    codeFileBuffer[25] = BitConverter.GetBytes(_watchdogTimerStartLocation)[1];

                    _recipeDataRegistrationBinaryCodeStartLocation = _recipeDataRegistrationBinaryCodeStartLocation / 4;

                    codeFileBuffer[30] = BitConverter.GetBytes(_recipeDataRegistrationBinaryCodeStartLocation)[0];
                    codeFileBuffer[31] = BitConverter.GetBytes(_recipeDataRegistrationBinaryCodeStartLocation)[1];
                }

                //Enhanced FT1A Controller and Display share the same File format but has different Binary code format
                if (GlobalFunctions.IsFT1AController(_plc.GetPLCType()) || GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected || GlobalFunctions.IsFT1ADisplay(_plc.GetPLCType()))
                {
                    // The remote host size, in 4-byte units, goes to 26..27 for FT1A controllers,
                    // the enhanced touch analog selection and FT1A displays.
                    _socketRegistrationBinaryCodeStartLocation = _socketRegistrationBinaryCodeStartLocation / 4;

                    codeFileBuffer[26] = BitConverter.GetBytes(_socketRegistrationBinaryCodeStartLocation)[0];
                    codeFileBuffer[27] = BitConverter.GetBytes(_socketRegistrationBinaryCodeStartLocation)[1];
                }

                //Update CircuitRegistrationLocation of FT1A.
                if (GlobalFunctions.IsFT1A(_plc.GetPLCType()))
                {
                    // For every FT1A type, the circuit table and script sizes go to 28..29 and
                    // 32..33 in 4-byte units.
                    _clockRegistrationBinaryCodeStartLocation = _clockRegistrationBinaryCodeStartLocation / 4;

                    codeFileBuffer[28] = BitConverter.GetBytes(_clockRegistrationBinaryCodeStartLocation)[0];
                    codeFileBuffer[29] = BitConverter.GetBytes(_clockRegistrationBinaryCodeStartLocation)[1];

                    _countValue = _countValue / 4;

                    codeFileBuffer[32] = BitConverter.GetBytes(_countValue)[0];
                    codeFileBuffer[33] = BitConverter.GetBytes(_countValue)[1];
                }

                //Save the settings of temperature control and PID modules
                if (_plc.IsFc5a())
                {
                    // Temperature control module settings are appended after the header fields
                    // above are patched, so their size is in none of those fields; empty settings
                    // are skipped.
                    IExpansionModulesInfo _plcExpansionModulesInfo = ladder.ExpansionModulesInfo;

                    for (int _intRealExpansionModuleCount = 0; _intRealExpansionModuleCount < _plcExpansionModulesInfo.QuantityOfModules; _intRealExpansionModuleCount++)
                    {
                        if (ExpansionModulesInfo.IsTemperatureControlModule(_plcExpansionModulesInfo.GetModuleType(_intRealExpansionModuleCount)))
                        {
                            byte[] __binaryCode = _plcExpansionModulesInfo.GetModuleSettings(_intRealExpansionModuleCount).BinaryCode.ToArray();

                            if (__binaryCode.Length != 0)
                            {
                                codeFileBuffer.Add(__binaryCode);
                            }
                        }
                    }
                }
                else if (_plc.IsFc6a())
                {
                    // For FC6A, PID module blocks are taken row by row in list order; modules of
                    // other kinds add nothing.
                    foreach (List<IFC6AExpansionModule> _row in ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList)
                    {
                        foreach (IFC6AExpansionModule moduleSettings in _row)
                        {
                            if (moduleSettings is FC6APIDModule)
                            {
                                byte[] __binaryCode = ((moduleSettings as FC6APIDModule).PIDModuleBlock).BinaryCode.ToArray();
                                if (__binaryCode.Length != 0)
                                {
                                    codeFileBuffer.Add(__binaryCode);
                                }
                            }
                        }
                    }
                }

                //Update table sizes of FC6A.
                if (GlobalFunctions.IsFC6A(_plc.GetPLCType()))
                {
                    // The FC6A header at 24..35 gets the Modbus total, remote host, text table,
                    // script and email sizes in 4-byte units. The CAN port size goes to 36..37
                    // only when hasCAN is set; otherwise those bytes keep their header values.
                    _watchdogTimerStartLocation = _watchdogTimerStartLocation / 4;
                    codeFileBuffer[24] = BitConverter.GetBytes(_watchdogTimerStartLocation)[0];
                    codeFileBuffer[25] = BitConverter.GetBytes(_watchdogTimerStartLocation)[1];

                    _socketRegistrationBinaryCodeStartLocation = _socketRegistrationBinaryCodeStartLocation / 4;

                    codeFileBuffer[26] = BitConverter.GetBytes(_socketRegistrationBinaryCodeStartLocation)[0];
                    codeFileBuffer[27] = BitConverter.GetBytes(_socketRegistrationBinaryCodeStartLocation)[1];

                    _recipeDataRegistrationBinaryCodeStartLocation = _recipeDataRegistrationBinaryCodeStartLocation / 4;

                    codeFileBuffer[30] = BitConverter.GetBytes(_recipeDataRegistrationBinaryCodeStartLocation)[0];
                    codeFileBuffer[31] = BitConverter.GetBytes(_recipeDataRegistrationBinaryCodeStartLocation)[1];

                    _countValue = _countValue / 4;

                    codeFileBuffer[32] = BitConverter.GetBytes(_countValue)[0];
                    codeFileBuffer[33] = BitConverter.GetBytes(_countValue)[1];

                    _emailBinaryCodeSize = _emailBinaryCodeSize / 4;

                    codeFileBuffer[34] = BitConverter.GetBytes(_emailBinaryCodeSize)[0];
                    codeFileBuffer[35] = BitConverter.GetBytes(_emailBinaryCodeSize)[1];

                    if (hasCAN)
                    {
                        _canPortBinaryCodeStartLocation = _canPortBinaryCodeStartLocation / 4;

                        codeFileBuffer[36] = BitConverter.GetBytes(_canPortBinaryCodeStartLocation)[0];
                        codeFileBuffer[37] = BitConverter.GetBytes(_canPortBinaryCodeStartLocation)[1];
                    }
                }

                // Program code follows the circuit table, so each rung's recorded start addresses
                // are shifted by that table's size. Example: a 40-byte table moves a rung at byte
                // 12 / word 6 to byte 52 / word 26.
                int circuitTableNextStarAddress = _circuitTableWrittenSize;
                foreach (IProgram _subroutine in ladder.AllPrograms)
                {
                    bool isSubroutine = false;
                    bool isMainProgram = false;
                    // ID -1 marks the main program. Subroutines listed in SubroutineInfoList get a
                    // LABEL before their code, and user defined macros are skipped entirely. Every
                    // program that is written, other than the main one, ends with LRET; the main
                    // program ends through the END writer.
                    if (_subroutine.ID == -1)
                    {
                        isMainProgram = true;
                    }
                    else if (ladder.SubroutineInfoList.ContainsKey(_subroutine.ID))
                    {
                        string _subroutineName = ladder.SubroutineInfoList[_subroutine.ID];
                        isSubroutine = true;
                    }
                    else if (ladder.UserDefineMacroInfoList.ContainsKey(_subroutine.ID))
                    {
                        continue;
                    }

                    int _mnemonicNum = 0;
                    if (isSubroutine)
                    {
                        // add the LABEL instruction
                        foreach (byte _bin in PLCTypeDependentFunctionality.Instance.GetBinaryCodeDataForLABEL(_subroutine.ID))
                        {
                            codeFileBuffer.Add(_bin);
                        }
                    }
                    int _rungCount = _subroutine.GetRungCount();
                    for (int _rungIndex = 0; _rungIndex < _rungCount; _rungIndex++)
                    {
                        IRung _rung = _subroutine.GetRung(_rungIndex);
                        _rung.StartAddress = _rung.StartAddress + circuitTableNextStarAddress / 2;
                        _rung.StartAdressByte = _rung.StartAdressByte + circuitTableNextStarAddress;
                        // Commented rungs still get their addresses shifted but emit no machine
                        // code.
                        if (_rung.IsRungCommented() == false)
                        {
                            IMnemonicList _mnemonics = _rung.GetMnemonicList();
                            if (_mnemonics != null)
                            {
                                _mnemonicNum = _mnemonics.GetMnemonicCount();
                                for (int _mnemonicIndex = 0; _mnemonicIndex < _mnemonicNum; _mnemonicIndex++)
                                {
                                    IMnemonic _mnemonic = _mnemonics.GetMnemonic(_mnemonicIndex);
                                    // Each mnemonic contributes MachineCodeBytes bytes, read one
                                    // at a time through GetMachineCode.
                                    for (int n = 0; n < _mnemonic.MachineCodeBytes; n++)
                                    {
                                        codeFileBuffer.Add(_mnemonic.GetMachineCode(n));
                                    }
                                }
                            }
                        }
                    }

                    if (isMainProgram)
                    {
                        WriteEndInstructionToProgramOrSubRoutine(codeFileBuffer, _subroutine, _plc);
                    }
                    else
                    {
                        foreach (byte _bin in PLCTypeDependentFunctionality.Instance.GetBinaryCodeDataForLRET())
                        {
                            codeFileBuffer.Add(_bin);
                        }
                    }
                }

                // For FC5A_CSS_T and FC5A_D1S, the last subroutine is also passed to the END
                // writer after its LRET is in the buffer. The check uses GlobalFunctions.PLCType
                // rather than _plc.
                if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_CSS_T ||
                    GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D1S)
                {
                    IProgram startupOB = null;

                    if (ladder.SubroutineCount > 0)
                    {
                        startupOB = ladder.Subroutines[ladder.SubroutineCount - 1];
                    }

                    if (startupOB != null)
                    {
                        WriteEndInstructionToProgramOrSubRoutine(codeFileBuffer, startupOB, _plc);
                    }
                }

                // This size covers the header, the settings sections and the program code; comment
                // bytes are added to it below when they are embedded.
                int _ladderCodeSize = codeFileBuffer.Size;

                //write the comment into the code file here
                if (PLCTypeDependentFunctionality.Instance.IsCommentDataSavedAsCMTSeparately() == false)
                {
                    ArrayList _commentDataBuffer = ladder.GenerateBinaryDataForCommentDownload(symbolTable, convertWithComments);
                    if (_commentDataBuffer != null)
                    {
                        for (int _loop = 0; _loop < _commentDataBuffer.Count; _loop++)
                        {
                            // Convert.ToByte throws OverflowException for any value outside
                            // 0..255, which aborts the whole write.
                            codeFileBuffer.Add(Convert.ToByte(_commentDataBuffer[_loop]));
                        }
                        _ladderCodeSize += _commentDataBuffer.Count;
                    }
                }

                //Determine the Code File Size;
                int _sizeOfCodeFile = (int)ladder.GetPlc().GetCodeFileSizeInBytes(_ladderCodeSize);
                // The size is kept from before the Ex. Data Register step, which may change
                // _sizeOfCodeFile, because this earlier size is what the check code step receives.
                int _codeFileSizeBeforePadding = _sizeOfCodeFile;
                //Save the binary/buffer of the Ex. Data Register settings if it is selected
                ExDataRegisterSerializer _exDataRegisterSerializer = new ExDataRegisterSerializer();
                // With Ex. Data Register settings, the serializer writes them and returns the new
                // file size; without them, it clears their address in the header.
                if (ladder.GetPlc().IsExDataRegisterSettings())
                {
                    _sizeOfCodeFile = _exDataRegisterSerializer.WriteExDataRegisterSetttingsToCodeFile(codeFileBuffer,
                        ladder, _sizeOfCodeFile);
                }
                else
                {
                    _exDataRegisterSerializer.ClearAddressOfExDataRegister(codeFileBuffer, ladder);
                }

                // Write the label address information
                // for LOAD_LABEL_ADDRVALUE
                if ((_plc.IsFc4a()) || (_plc.IsFc5aBrick()))
                {
                    // The label table is built from the final file size and copied into the header
                    // right after the timer and counter information, counted from the buffer start
                    // for FC4A and FC5A brick.
                    _plc.SetLabelAddressTable(ladder, _sizeOfCodeFile);
                    int _temp = _plc.GetTimerInformationSize() + _plc.GetCounterInformationSize();

                    for (int _i = 0; _i < _plc.GetLabelAdressInformationSize(); _i++)
                    {
                        codeFileBuffer[_temp + _i] = _plc.LabelInformationData[_i];
                    }
                }
                else if (_plc.IsFT1A())
                {
                    _plc.SetLabelAddressTable(ladder, _sizeOfCodeFile);

                    // The FT1A label table starts after the 48-byte header, the function area
                    // settings and the timer and counter information.
                    int _baseIndex = 48 + _plc.GetFunctionAreaSettingsSize()
                        + _plc.GetTimerInformationSize() + _plc.GetCounterInformationSize();

                    for (int _i = 0; _i < _plc.GetLabelAdressInformationSize(); _i++)
                    {
                        codeFileBuffer[_baseIndex + _i] = _plc.LabelInformationData[_i];
                    }
                }

                // Padding uses 0xFF bytes, added in 1000-byte blocks plus a remainder. Example: a
                // target of 5300 bytes with 2800 in the buffer adds two full blocks and then 500
                // bytes; nothing is added when the sizes already match.
                byte[] paddingZerosForCodeFile = new byte[1000];
                for (int j = 0; j < 1000; j++)
                {
                    paddingZerosForCodeFile[j] = 0XFF;
                }
                int paddingZeroSize = _sizeOfCodeFile - codeFileBuffer.Size;
                for (int j = 0; j < (paddingZeroSize / 1000); j++)
                {
                    codeFileBuffer.Add(paddingZerosForCodeFile);
                }
                codeFileBuffer.Add(paddingZerosForCodeFile, 0, paddingZeroSize % 1000);

                //Function_Area_tmp
                byte[] Function_Area_tmp = new byte[4096];
                // Header edits and the check code are made on this array and then copied back byte
                // by byte, so the buffer holds them whether or not the array shares its storage.
                // SetCodeFileSizeInBytes takes the array by reference and may replace it.
                byte[] _codeFIleTemp = codeFileBuffer.GetDataBuffer();
                ladder.GetPlc().SetCodeFileSizeInBytes(_sizeOfCodeFile, ref _codeFIleTemp);

                IFunctionAreaSettings faSettings = ladder.GetPlc().GetFunctionAreaSettings();
                // When the settings support the feature, two header bytes at positions taken from
                // the settings are filled from those settings; the cast assumes the settings
                // object is a FAS.
                if (faSettings.IsSupportedObfuscationOfUserPrograms())
                {
                    FAS _fas = (FAS)faSettings;
                    _codeFIleTemp[_fas.ObfuscationCODHeaderPos] = _fas.Obfuscation;
                    _codeFIleTemp[_fas.SecurityModeCODHeaderPos] = _fas.SecurityMode;
                }

                if (ladder.GetPlc().IsFT1A())
                {
                    byte _systemMemoryVersion = 0x01;
                    // FT1A files carry 0x01 at header byte 6, set before the check code is
                    // computed.
                    _codeFIleTemp[6] = _systemMemoryVersion;
                }

                // Runs after every header byte is final, so any of them it covers already hold
                // their last values.
                ladder.GetPlc().SetCrccOrSumcheckCode(ref _codeFIleTemp, ref Function_Area_tmp, _codeFileSizeBeforePadding);

                // Copies back exactly the buffer's Size bytes.
                for (int i = 0; i < codeFileBuffer.Size; i++)
                {
                    codeFileBuffer[i] = _codeFIleTemp[i];
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Appends END unless the program's code already ends with one. Rungs are scanned from last
        /// to first, and only the last mnemonic of the last rung that has any mnemonics is checked;
        /// a null there also suppresses END. If no rung has mnemonics, END is appended. HGxG_V PLCs
        /// never get END here.
        /// </summary>
        private void WriteEndInstructionToProgramOrSubRoutine(DataBuffer codeFileBuffer, IProgram program, IPlc plc)
        {
            if (plc.IsHGxG_V())
            {
                return;
            }

            int _rungCount = program.GetRungCount();
            bool _take_one_look = false;

            for (int _rungIndex = _rungCount; 0 < _rungIndex; _rungIndex--)
            {
                IRung _rung = program.GetRung(_rungIndex - 1);
                IMnemonicList _mnemonics = _rung.GetMnemonicList();
                int _index = (_mnemonics != null) ? _mnemonics.GetMnemonicCount() : 0;

                if (_mnemonics != null && 0 < _index)
                {
                    _take_one_look = true;
                    int _lastMnemonicIndex = _index - 1;
                    if (0 >= _lastMnemonicIndex)
                    {
                        _lastMnemonicIndex = 0;
                    }

                    IMnemonic _lastMnemonic = _mnemonics.GetMnemonic(_lastMnemonicIndex);
                    if (_lastMnemonic == null || _lastMnemonic.MnemonicCommand.Equals("END") == true)
                    {
                        break;
                    }
                    foreach (byte _bin in PLCTypeDependentFunctionality.Instance.GetBinaryCodeDataForEND())
                    {
                        codeFileBuffer.Add(_bin);
                    }
                    break;
                }
            }

            if (_take_one_look == false)
            {
                foreach (byte _bin in PLCTypeDependentFunctionality.Instance.GetBinaryCodeDataForEND())
                {
                    codeFileBuffer.Add(_bin);
                }
            }
        }

        /// <summary>
        /// Builds the ladder's mnemonics from code file bytes, splits off subroutine code and loads
        /// embedded symbol data. FBD programs skip decoding and get a single 4-byte END mnemonic
        /// before their comment data is read. Returns true or rethrows.
        /// </summary>
        public bool ReadCodeFileData(DataBuffer codeFileBuffer, ILadder ladder, ISymbolTable symbolTable)
        {
            try
            {
                int _index = 0;
                if (!GlobalFunctions.IsFBDProgram())
                {
                    // A model with user macros reads the comment data first: its macros (their argument types) decode the calls' arguments.
                    if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                    {
                        ladder.RetriveDataFromCommendDownloadData(symbolTable);
                    }
                    ladder.GetPlc().MachineCodeToMnemonics(codeFileBuffer.GetDataBuffer(), ladder, symbolTable);
                    if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                    {
                        ladder.RetriveDataFromCommendDownloadData(symbolTable);
                    }
                }
                else
                {
                    //Add End mnemonic
                    IMnemonic _mnemonic = new DataClasses.Mnemonic(new System.Drawing.Point(0, 0), "END");
                    _mnemonic.MachineCodeBytes = 4;
                    ladder.MnemonicList.AddMnemonic(_mnemonic);
                    ladder.RetriveDataFromCommendDownloadData(symbolTable);
                }

                if (ladder.SubroutineCount > 0)
                {
                    // The returned index is taken as the main program's END; subroutine code is
                    // split off only when at least one mnemonic follows it.
                    _index = ladder.GetPlc().GetProgramEndAddress(ladder.MnemonicList, ladder.SubroutineInfoList);
                    if (_index + 1 < ladder.MnemonicList.GetMnemonicCount())
                    {
                        AddMnemonicsToSubrtoutine(ladder, _index);
                    }
                }

                //ReadSymbolFile
                if (ladder.MnemonicList != null)
                {
                    // Duplicate ENDs are removed before the symbols are loaded.
                    ladder.RemoveDuplicateENDs(ladder.MnemonicList);

                    if (symbolTable.SymbolFile != null)
                    {
                        // Embedded symbol bytes go to a .sym file beside the ladder file, are read
                        // back in the old symbol file format, and the file is then deleted.
                        // SymbolFile is cleared once written.
                        string strTemporarySybolFileName = Path.ChangeExtension(ladder.FileName, ".sym");

                        //check if file is currently existed, change file's mode into Normal
                        if (File.Exists(strTemporarySybolFileName))
                        {
                            // Resets the attributes of an existing file so FileMode.Create can
                            // overwrite it even when it is read-only.
                            File.SetAttributes(strTemporarySybolFileName, FileAttributes.Normal);
                        }

                        FileStream stream = new FileStream(strTemporarySybolFileName, FileMode.Create, FileAccess.Write);
                        stream.Write(symbolTable.SymbolFile.ToArray(), 0, symbolTable.SymbolFile.Count);
                        stream.Close();

                        symbolTable.SymbolFile = null;

                        //Read the created Symbol File.
                        if (File.Exists(strTemporarySybolFileName) == true)
                        {
                            SymbolSerializerMain _symbolSerializer = new SymbolSerializerMain(SymbolFileType.OldSymbolFile);
                            _symbolSerializer.Read(strTemporarySybolFileName, symbolTable);
                            File.Delete(strTemporarySybolFileName);
                        }
                    }

                    //Save it as Tag file.
                    //Save into the same folder the WindLDR is opening.
                    //Save Tag only for Nano-Ace2
                    if (PLCTypeDependentFunctionality.Instance.SupportsTagSymbolFile() == EnumSupportsTagSymbol.NanoAce2)
                    {
                        // For Nano-Ace2 support, a .tag file beside the ladder file is written
                        // from the loaded symbol table.
                        string _tagFileName = Path.ChangeExtension(ladder.FileName, ".tag");
                        SymbolSerializerMain _symbolSerializerMain = new SymbolSerializerMain(SymbolFileType.TagFile);
                        _symbolSerializerMain.Write(_tagFileName, symbolTable);
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moves the mnemonics that follow the main END into their subroutines' own lists. A LABEL
        /// naming a known subroutine switches the target list, and the following mnemonics go to
        /// it. At LRET the whole block is removed from the main list and scanning restarts at the
        /// same index, where the next block has shifted into place. A null mnemonic ends the scan.
        /// </summary>
        private void AddMnemonicsToSubrtoutine(ILadder ladder, int mnemonicIndexOfEND)
        {
            int mnemonicIndex = mnemonicIndexOfEND + 1;
            IMnemonicList mnemonicListOfSub = new DataClasses.MnemonicList();
            IMnemonicList mnemonicListOfMainProgram = ladder.MnemonicList;
            int startIndex = mnemonicIndex;
            bool isSubRoutine = false;

            do
            {
                IMnemonic _mnemonic = ladder.MnemonicList.GetMnemonic(mnemonicIndex);
                mnemonicIndex++;
                if (_mnemonic == null)
                {
                    break;
                }

                if (_mnemonic.MnemonicCommand == "LABEL")
                {
                    // int.Parse throws FormatException when the operand is not an integer;
                    // ReadCodeFileData rethrows it.
                    int subId = int.Parse(_mnemonic.Operand.ToString());
                    if (ladder.SubroutineInfoList.Keys.Contains(subId))
                    {
                        mnemonicListOfSub = ladder.GetSubroutine(subId).MnemonicList;
                        isSubRoutine = true;
                    }
                    else
                    {
                        // A LABEL with an unknown ID is kept in the current list and does not
                        // switch the target.
                        mnemonicListOfSub.AddMnemonic(_mnemonic);
                    }
                }
                else if (_mnemonic.MnemonicCommand == "LRET")
                {
                    // The removed range is the subroutine list's mnemonics plus 2 for its LABEL
                    // and LRET. Example: LABEL, three instructions and LRET starting at index 50
                    // remove indices 50 to 54.
                    int size = mnemonicListOfSub.GetMnemonicCount() + 2;
                    mnemonicListOfMainProgram.RemoveMnemonicAtRange(startIndex, size);
                    mnemonicIndex = startIndex;
                    isSubRoutine = false;
                }
                else
                {
                    if (isSubRoutine == true)
                    {
                        mnemonicListOfSub.AddMnemonic(_mnemonic);
                    }
                }

            } while (ladder.MnemonicList.GetMnemonicCount() >= mnemonicIndexOfEND);
        }

        #endregion
    }
}
