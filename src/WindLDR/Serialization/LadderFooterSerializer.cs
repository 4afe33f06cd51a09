/*
 * Writes and reads the trailing part of a ladder or FBD program file: expansion data register
 * settings, a check marker, the document size, Modbus address tables and key matrix settings,
 * followed for ladders by subroutine labels and a chain of network, email, web, recipe and
 * expansion-module tables. The writers append each section to the stream in a fixed order, and the
 * readers consume them in the same order, so a change on one side must be matched on the other.
 * WriteProgramFooter and ReadProgramFooter handle the part shared by the ladder and FBD paths. The
 * readers gate many sections on the file version given to the constructor, and often on the PLC
 * type or on whether bytes remain. Read failures caught by the public readers reset a few settings
 * and show a warning instead of reaching the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CommonInterfaces;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization.ExpansionModules;

using WLRNV4CommonDialog.BACNet.Interface;
using WLRNV4CommonDialog.BACNet.Serialization;

namespace WindLDR.Serialization
{
    public class LadderFooterSerializer
    {
        /// <summary>
        /// Marker written right after the expansion data register section. ReadProgramFooter
        /// compares the next Int32 with it and abandons the rest of the program footer on any other
        /// value.
        /// </summary>
        private const int FUDGEFACTOR = 1;
        /// <summary>
        /// Version of the file being read. The readers compare it with thresholds such as 7, 9,
        /// 130, 140, 150, 860, 890 and 81900 to decide which sections exist. The writers never
        /// consult it and write one layout. The only constructor replaces the initializer value.
        /// </summary>
        private int fileVersion = 11;

        public LadderFooterSerializer(int ladderFileVersion)
        {
            fileVersion = ladderFileVersion;
        }

      

        /// <summary>
        /// Writes the shared program footer, then each ladder-only section straight to the stream
        /// in the order ReadLadderFooter reads them: subroutine labels, FTP server list, FTP client
        /// settings, Bluetooth devices, remote hosts, email address book, emails, custom HTML
        /// settings, BACnet/IP, CSV formats, PLC protocol tables, HTTPS, text table, expansion
        /// modules, recipes, user accounts and web access. A section is skipped when its data is
        /// null or its feature is disabled for the PLC.
        /// </summary>
        public void WriteLadderFooter(Stream a_FileStream, CommonInterfaces.RungManagement.ILadder a_Ladder)
        {
            // Collects the fixed part of the footer. WriteProgramFooter sends it to the stream in
            // a single write before anything else here is written.
            DataBuffer buffer = new DataBuffer();

            WriteProgramFooter(a_FileStream, a_Ladder, buffer);

            //Subroutines
            if (a_Ladder.SubroutineCount >= 0)
            {
                // The writer is never disposed. Disposing a BinaryWriter closes its stream, and
                // the serializers below still write to a_FileStream.
                BinaryWriter writer = new BinaryWriter(a_FileStream);
                // Four-byte count that the reader reads back with ReadInt32 and uses as its loop
                // count. It therefore has to equal the number of entries enumerated below.
                writer.Write(BitConverter.GetBytes(a_Ladder.SubroutineCount));
                foreach (KeyValuePair<int, string> s in a_Ladder.SubroutineInfoList)
                {
                    string subroutineInfo = s.Value;
                    // The text length is stored in a single byte ahead of the UTF-8 bytes. The
                    // reader reads this byte as the length of the text that follows.
                    // Text longer than 255 bytes is cut at a character boundary to fit the length byte.
                    byte[] infoBytes = System.Text.Encoding.UTF8.GetBytes(subroutineInfo);
                    int infoLength = Math.Min(infoBytes.Length, 255);
                    // (b & 0xC0) == 0x80 marks a UTF-8 continuation byte, so the loop steps back
                    // until the cut falls just before a character's lead byte. Example: 300 bytes
                    // with a three-byte character at indices 254 to 256. infoLength starts at 255,
                    // byte 255 is a continuation so it drops to 254, and byte 254 is a lead byte,
                    // so 254 bytes are written.
                    while (infoLength > 0 && infoLength < infoBytes.Length && (infoBytes[infoLength] & 0xC0) == 0x80)
                    {
                        infoLength--;
                    }
                    // infoLength is at most 255 here, so the byte cast keeps its value.
                    writer.Write((byte)infoLength);
                    writer.Write(infoBytes, 0, infoLength);
                }
            }

            // Write FTP Server List Table of Remote Host groups
            IFTPServerListTable ftpServerListTableData = a_Ladder.FTPServerList;
            // Each table below is written only when the ladder holds one. A null table adds no
            // bytes at all, not an empty record.
            if (ftpServerListTableData != null)
            {
                var serializer = new FTPServerListTableSerializer();
                serializer.WriteFTPServerListTable(ftpServerListTableData, a_FileStream);
            }
            //Write FTP Client Setting Table of Remote Host groups
            IFTPClientSettingTable ftpClientSettingTableData = a_Ladder.FTPClientSetting;
            if (ftpClientSettingTableData != null)
            {
                var serializer = new FTPClientSettingTableSerializer();
                serializer.WriteFTPClientSettingTable(ftpClientSettingTableData, a_FileStream);
            }
            //Write Remote Bluetooth Device List Table of Remote Host groups
            IRemoteBluetoothDeviceListTable remoteBluetoothDeviceListTableData = a_Ladder.RemoteBluetoothDeviceList;
            if (remoteBluetoothDeviceListTableData != null)
            {
                var serializer = new RemoteBluetoothDeviceListTableSerializer();
                serializer.WriteRemoteBluetoothDeviceListTable(remoteBluetoothDeviceListTableData, a_FileStream);
            }

            // Write the Remote Host entries
            IRemoteHostList remoteHostList = a_Ladder.RemoteHostList;
            if (remoteHostList != null)
            {
                var serializer = new RemoteHostListSerializer();
                serializer.WriteRemoteHostList(remoteHostList, a_FileStream);
            }

            // Write all email address book entries
            IEmailAddressBook emailAddressBook = a_Ladder.EmailAddressBook;
            if (emailAddressBook != null)
            {
                var serializer = new EmailAddressBookSerializer();
                serializer.WriteEmailAddressBook(emailAddressBook, a_FileStream);
            }

            // Write all email entries
            IEmails emails = a_Ladder.Emails;
            if (emails != null)
            {
                var serializer = new EmailsSerializer();
                // The emails serializer also receives the ladder. Its reading counterpart likewise
                // receives the ladder and the file version.
                serializer.WriteEmails(emails, a_FileStream,a_Ladder);
            }

            EnumPLCTypes eplcType = a_Ladder.GetPlc().GetPLCType();

            // Custom HTML settings exist only for FC5A_D2S_D12_A4 and the FC6A brick standard,
            // brick CAN and book standard types. ReadLadderFooter tests the same list, so the two
            // conditions must change together.
            if (eplcType.Equals(EnumPLCTypes.FC5A_D2S_D12_A4) || GlobalFunctions.IsFC6ABrickStandard(eplcType)|| GlobalFunctions.IsFC6ABrickCAN(eplcType) || GlobalFunctions.IsFC6ABookStandard(eplcType))
            {
                WriteCustomHtmlSettings(a_FileStream, a_Ladder);
            }

            IBACnetIPDataTable data = a_Ladder.BACnetIPDataTableData;
            // Gated by the global GlobalFunctions.PLCType, not by a_Ladder's own PLC. The reader
            // checks the same global together with version 890 or later.
            if (data != null && GlobalFunctions.IsEnableBACnetIP(GlobalFunctions.PLCType))
            {
                BACnetIPDataTableSerializerSerializer serializer = new BACnetIPDataTableSerializerSerializer();
                serializer.WriteBACnetIPDataTable(data, a_FileStream);
            }             
            // Write ICSVFileFormatTable data
            ICSVFileFormatTable csvFileFormatTableData = a_Ladder.CSVFileFormatTable;
            if (csvFileFormatTableData != null)
            {
                var serializer = new CSVFileFormatTableSerializer();
                serializer.Write(csvFileFormatTableData, a_FileStream);
            }

            // Written without a null check whenever the global PLC type enables MC protocol. The
            // reader expects it from version 81900 under the same test.
            if (GlobalFunctions.IsEnableMCProtocol(GlobalFunctions.PLCType))
            {
                // Write PLC protocol table data
                var serializer = new PLCProtocolTableSerializer();
                serializer.WritePLCProtocolTable(a_Ladder.PLCProtocolTableList, a_FileStream);
            }

            IHttpsTable httpsTableData = a_Ladder.HttpsTableData;
            // The HTTPS table is written only when it exists and the global PLC type supports
            // SSL/TLS for the web server.
            if (httpsTableData != null && GlobalFunctions.IsEnableWebServerSSLTLS(GlobalFunctions.PLCType))
            {
                var serializer = new HttpsTableSerializer();
                serializer.WriteHttpsTable(httpsTableData, a_FileStream);
            }
            else
            {
                // When no HTTPS table is written, the root CA folder under the project's temporary
                // folder is deleted with all its contents.
                var rootCAFolderOfProject = Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, Constant.SSLTLS.FolderOfRootCA);
                if (Directory.Exists(rootCAFolderOfProject))
                {
                    Directory.Delete(rootCAFolderOfProject, true);
                }
            }

            //ITextTable
            var textList = a_Ladder.TextList;
            if (textList != null)
            {
                TextTableSerializer serializer = new TextTableSerializer();
                serializer.WriteTextTable(textList, a_FileStream);
            }


            //Write the FC6A expansion modules info
           if (GlobalFunctions.IsEnableExpansionModules(GlobalFunctions.PLCType))
            {
                // Write the FC6A expansion modules info                
                IFC6AExpansionModulesInfo expansionModulesInfo = a_Ladder.FC6AExpansionModulesInfo;
                // Only one expansion-module format is written. The choice depends on whether the
                // global PLC type supports expansion modules. The reader makes the same choice
                // from the ladder's PLC type, and for the FC6A format only from version 800
                // onward.
                if (expansionModulesInfo != null)
                {
                    var fC6AExpansionModuleInfoSerializer = new FC6AExpansionModuleInfoSerializer();
                    fC6AExpansionModuleInfoSerializer.WriteExpansionModulesInfo(expansionModulesInfo,a_FileStream);
                }
            }
            else
            {
                //Write old Z2 expansion modules info
                IExpansionModulesInfo expansionModulesInfo = a_Ladder.ExpansionModulesInfo;
                if (expansionModulesInfo != null)
                {
                    var expansionModulesInfoSerializer = new ExpansionModulesInfoSerializer();
                    expansionModulesInfoSerializer.WriteExpansionModulesInfo(expansionModulesInfo, a_FileStream);
                }
            }

   
            // Recipe data goes out in three passes: the auto-write settings when present, then the
            // recipe count with each recipe's settings, then 16 channels per recipe in recipe
            // order. The reader follows the same passes, so recipe 0's channels come after the
            // last recipe's settings.
            if (GlobalFunctions.IsEnableRecipe(GlobalFunctions.PLCType))
            {
                // Write AutoWriteSettings
                CommonInterfaces.IAutoWriteSettings autoWriteSettings = a_Ladder.AutoWriteSettings;

                if (autoWriteSettings != null)
                {
                    global::Serialization.Recipe_Settings.AutoWriteSettingsSerializer serializer =
                        new global::Serialization.Recipe_Settings.AutoWriteSettingsSerializer();
                    serializer.WriteAutoWriteSettings(autoWriteSettings, a_FileStream);
                }

                // Write Recipies
                global::Serialization.Recipe_Settings.RecipeBlockSerializer recipeBlockSerializer = new global::Serialization.Recipe_Settings.RecipeBlockSerializer();
                recipeBlockSerializer.WriteTotalCountOFRecipes(a_Ladder.Recipies.Count, a_FileStream);

                foreach (CommonInterfaces.IRecipeBlock recipie in a_Ladder.Recipies)
                {
                    recipeBlockSerializer.WriteRecipeSettings(recipie, a_FileStream);
                }

                foreach (CommonInterfaces.IRecipeBlock recipie in a_Ladder.Recipies)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        // The cast needs every entry in Recipies to be a RecipeBlock.
                        // ChannelContents must hold at least 16 channels, because exactly slots 0
                        // to 15 are written.
                        RecipeChannel channel = ((RecipeBlock)recipie).ChannelContents[i];
                        recipeBlockSerializer.WriteRecipeChannelSettings(channel, a_FileStream);
                    }
                }
            }



            // User account and web access tables close the ladder footer. ReadLadderFooter reads
            // both for every file version, after the recipe section.
            IUserAccountSettingTable userAccountSettingTableData = a_Ladder.UserAccountList;
            if (userAccountSettingTableData != null)
            {
                var userAccountSettingTableSerializer = new UserAccountSettingTableSerializer();
                userAccountSettingTableSerializer.WriteUserAccountTable(userAccountSettingTableData, a_FileStream);
            }

            IWebAccessSettingTable webAccessSettingTableData = a_Ladder.WebAccessList;
            if (webAccessSettingTableData != null)
            {
                var webAccessSettingTableSerializer = new WebAccessSettingTableSerializer();
                webAccessSettingTableSerializer.WriteWebAccessTable(webAccessSettingTableData, a_FileStream);
            }
        }

        /// <summary>
        /// WriteFBDFooter
        /// </summary>
        /// <param name="a_FileStream"></param>
        /// <param name="a_Ladder"></param>
        public void WriteFBDFooter(Stream a_FileStream, IProgramEditor a_Ladder)
        {
            // Mirrors ReadFBDFooter: the shared program footer, then the remote host list and the
            // text table. None of the ladder-only sections are written.
            DataBuffer buffer = new DataBuffer();

            WriteProgramFooter(a_FileStream, a_Ladder, buffer);

            // Write the Remote Host entries
            IRemoteHostList remoteHostList = a_Ladder.RemoteHostList;
            if (remoteHostList != null)
            {
                var serializer = new RemoteHostListSerializer();
                serializer.WriteRemoteHostList(remoteHostList, a_FileStream);
            }

            //ITextTable
            var textList = a_Ladder.TextList;
            if (textList != null)
            {
                TextTableSerializer serializer = new TextTableSerializer();
                serializer.WriteTextTable(textList, a_FileStream);
            }
        }

        /// <summary>
        /// WriteProgramFooter
        /// </summary>
        /// <param name="a_FileStream"></param>
        /// <param name="a_Ladder"></param>
        /// <param name="buffer"></param>
        private void WriteProgramFooter(Stream a_FileStream, IProgramEditor a_Ladder, DataBuffer buffer)
        {
            //Expansion Data Register Settings
            if (a_Ladder.ExDataRegisterSettings != null && (a_Ladder.ExDataRegisterSettings.UsePresetRange1 || a_Ladder.ExDataRegisterSettings.UsePresetRange2))
            {
                // The serializer writes its own header and settings into the buffer. This path is
                // taken only when at least one preset range is in use.
                ExDataRegisterSerializer exDataRegSerializer = new ExDataRegisterSerializer();
                exDataRegSerializer.WriteExDataRegisterSettingsToLadderFile(buffer, a_Ladder.ExDataRegisterSettings);
            }
            else
            {
                // A 0 flag tells ReadProgramFooter that no settings follow and that the marker
                // comes next.
                buffer.Add((UInt16)0);
            }

            // Read back as an Int32 and compared with FUDGEFACTOR. It is expected directly after
            // the settings section unless the flag read there is 1.
            buffer.Add(FUDGEFACTOR);


            // Width, then height. ReadProgramFooter reads them in that order and passes them to
            // SetDocumentSize.
            Size docSize = a_Ladder.GetDocumentSize();
            buffer.Add(docSize.Width);
            buffer.Add(docSize.Height);

            //Modbus Info
            if (a_Ladder.GetPlc().IsFc5a() || a_Ladder.GetPlc().IsFT1A() || a_Ladder.GetPlc().IsFc6a())
            {
                // The table maps a mode key to a list of ushort addresses. Layout: a total address
                // count, then for each non-empty list a code (followed on FC6A by the key as an
                // int), the list's count and its addresses.
                Hashtable modbusInfo = a_Ladder.GetModbusInfo();
                ushort modbusTotalCount = 0;
                foreach (DictionaryEntry modbusInfoEntry in modbusInfo)
                {
                    List<ushort> dataArr = (List<ushort>)modbusInfoEntry.Value;
                    // Convert.ToUInt16 throws OverflowException once the sum passes 65535.
                    // Example: lists of 3 and 2 addresses give a total of 5.
                    modbusTotalCount = Convert.ToUInt16(modbusTotalCount + dataArr.Count);
                }
                // The reader counts addresses, not lists, against this total and stops when it is
                // reached.
                buffer.Add(modbusTotalCount);
                foreach (DictionaryEntry modbusInfoEntry in modbusInfo)
                {
                    List<ushort> dataArr = (List<ushort>)modbusInfoEntry.Value;
                    ushort modbusCount = (ushort)dataArr.Count;
                    // Empty lists add nothing to the total, which the reader loops over, so they
                    // are not written.
                    if (modbusCount == 0)
                    {
                        continue;
                    }

                    if (a_Ladder.GetPlc().IsFc6a())
                    {
                        // On FC6A, keys 1 to 3 are tagged 117 and every other key 145, each
                        // followed by the key itself. The reader discards the tag and takes the
                        // key from that int.
                        switch ((int)modbusInfoEntry.Key)
                        {
                            case 1:
                            case 2:
                            case 3:
                                buffer.Add((ushort)117);
                                buffer.Add((int)modbusInfoEntry.Key);
                                break;

                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 13:
                            case 14:
                            case 15:
                            default:
                                buffer.Add((ushort)145);
                                buffer.Add((int)modbusInfoEntry.Key);
                                break;
                        }
                    }
                    else
                    {
                        // Outside FC6A, keys 2 to 10 become fixed codes that ReadProgramFooter
                        // maps back to the same keys. Any other key gets no code, only its count
                        // and addresses.
                        switch ((int)modbusInfoEntry.Key)
                        {
                            case 2:
                                buffer.Add((ushort)117);
                                break;

                            case 3:
                                buffer.Add((ushort)136);
                                break;

                            case 4:
                                buffer.Add((ushort)137);
                                break;

                            case 5:
                                buffer.Add((ushort)138);
                                break;

                            case 6:
                                buffer.Add((ushort)139);
                                break;

                            case 7:
                                buffer.Add((ushort)140);
                                break;

                            case 8:
                                buffer.Add((ushort)145);
                                break;

                            case 9:
                                buffer.Add((ushort)146);
                                break;

                            case 10:
                                buffer.Add((ushort)147);
                                break;

                            default:
                                break;
                        }
                    }
                    buffer.Add(modbusCount);
                    for (ushort i = 0; i < modbusCount; ++i)
                    {
                        buffer.Add(dataArr[i]);
                    }
                }
            }
            else
            {
                // A total of 0 makes the reader's Modbus loop run no times.
                buffer.Add((ushort)0);
            }
            try
            {
                // Everything collected so far reaches the stream here. The key matrix below is
                // written straight to a_FileStream, after this block.
                a_FileStream.Write(buffer.GetDataBuffer(), 0, buffer.Size);
                buffer.Close();
            }
            catch (Exception)
            {
                throw;
            }
            // Written whenever present, whatever the PLC. The reader expects it from version 12
            // onward unless the PLC is OpenNet.
            IKeyMatrixSettings keyMatrixSettingsData = a_Ladder.GetPlc().GetFunctionAreaSettings().KeyMatrix;
            if (keyMatrixSettingsData != null)
            {
                var keyMatrixSerializer = new KeyMatrixSerializer();
                keyMatrixSerializer.WriteKeyMatrixSettings(keyMatrixSettingsData, a_FileStream);
            }
        }

        #region Deserialization
        /// <summary>
        /// This method reads the Ladder File Footer from the file.
        /// </summary>
        /// <param name="a_fileStream">File Stream of the Ladder File.</param>		
        public void ReadLadderFooter(Stream a_fileStream, CommonInterfaces.RungManagement.ILadder a_Ladder, ref ISymbolTable symbolTable)
        {
            // A BinaryReader closes its stream when closed, so the finally block leaves
            // a_fileStream closed once this method returns.
            BinaryReader br = new BinaryReader(a_fileStream);

            try
            {
                // On a missing or wrong marker, ReadProgramFooter shows its own warning and
                // returns without throwing. The sections below then still read from the current
                // position.
                ReadProgramFooter(a_fileStream, a_Ladder, br);

                // Files below version 140, or files that end right after the program footer, skip
                // the subroutine labels and every table in this branch.
                if (fileVersion >= 140 && br.BaseStream.Position != br.BaseStream.Length)
                {
                    // Read the subroutine info
                    int subroutineTotalCount = br.ReadInt32();

                    for (int i = 0; i < subroutineTotalCount; ++i)
                    {
                        // Each entry is a length byte (0 to 255) followed by that many bytes of
                        // text.
                        int dataLength = br.ReadByte();
                        byte[] by = new byte[dataLength];
                        for (int j = 0; j < dataLength; j++)
                        {
                            by[j] = br.ReadByte();
                        }
                        // Decoded with GlobalObjects.FileEncoding, not with a fixed encoding.
                        string s = GlobalObjects.FileEncoding.GetString(by, 0, dataLength);
                        // The first space-separated token is the subroutine number used as the
                        // key. Example: "12 Init" gives key 12. Text that is empty, all spaces, or
                        // starts with a non-number throws, and the catch blocks below turn that
                        // into a warning.
                        string temp = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0];
                        a_Ladder.SubroutineInfoList.Add(Int32.Parse(temp), s);
                    }

                    // The FTP server, FTP client and Bluetooth tables exist only from version 860.
                    // A null result leaves the ladder's current table in place.
                    if (fileVersion >= 860)
                    {
                        FTPServerListTableSerializer ftpServerListTableSerializer = new FTPServerListTableSerializer();
                        IFTPServerListTable ftpServerListDevice = ftpServerListTableSerializer.ReadFTPServerListTable(a_fileStream);
                        if (ftpServerListDevice != null)
                        {
                            a_Ladder.FTPServerList = ftpServerListDevice;
                        }
                    }

                    if (fileVersion >= 860)
                    {
                        FTPClientSettingTableSerializer ftpClientTableSerializer = new FTPClientSettingTableSerializer();
                        IFTPClientSettingTable ftpClientSetting = ftpClientTableSerializer.ReadFTPClientSettingTable(a_fileStream);
                        if (ftpClientSetting != null)
                        {
                            a_Ladder.FTPClientSetting = ftpClientSetting;
                        }
                    }

                    if (fileVersion >= 860)
                    {
                        RemoteBluetoothDeviceListTableSerializer remoteBluetoothDeviceListTableSerializer = new RemoteBluetoothDeviceListTableSerializer();
                        IRemoteBluetoothDeviceListTable remoteBluetoothDeviceListTable = remoteBluetoothDeviceListTableSerializer.ReadRemoteBluetoothDeviceListTable(a_fileStream);
                        if (remoteBluetoothDeviceListTable != null)
                        {
                            a_Ladder.RemoteBluetoothDeviceList = remoteBluetoothDeviceListTable;
                        }
                    }

                    // Remote hosts, the email address book and the emails are read with no further
                    // version check. Each result replaces the ladder's value directly, without a
                    // null test.
                    RemoteHostListSerializer remoteHostListSerializer = new RemoteHostListSerializer();
                    IRemoteHostList remoteHosts = new RemoteHostList();
                    remoteHosts = remoteHostListSerializer.ReadRemoteHostList(a_fileStream, fileVersion);
                    a_Ladder.RemoteHostList = remoteHosts;

                    EmailAddressBookSerializer emailAddressBookSerializer = new EmailAddressBookSerializer();
                    IEmailAddressBook emailAddresses = new EmailAddressBook();
                    emailAddresses = emailAddressBookSerializer.ReadEmailAddressBook(a_fileStream);
                    a_Ladder.EmailAddressBook = emailAddresses;

                    EmailsSerializer emailSerializer = new EmailsSerializer(a_Ladder,fileVersion);
                    IEmails emails = new Emails();
                    emails = emailSerializer.ReadEmailAddressBook(a_fileStream, a_Ladder);
                    a_Ladder.Emails = emails;


                    EnumPLCTypes eplcType = a_Ladder.GetPlc().GetPLCType();

                    if (eplcType.Equals(EnumPLCTypes.FC5A_D2S_D12_A4) || GlobalFunctions.IsFC6ABrickStandard(eplcType) || GlobalFunctions.IsFC6ABrickCAN(eplcType) || GlobalFunctions.IsFC6ABookStandard(eplcType))
                    {
                        // The custom HTML block is read only when bytes remain after the emails.
                        if (a_fileStream.Length > a_fileStream.Position)
                        {
                            ReadCustomHtmlSettings(a_fileStream, a_Ladder);
                        }
                    }

                    // BACnet/IP data needs version 890 or later and a global PLC type with
                    // BACnet/IP enabled, the same test the writer uses.
                    if (fileVersion >= 890 && GlobalFunctions.IsEnableBACnetIP(GlobalFunctions.PLCType))
                    {
                        BACnetIPDataTableSerializerSerializer bACnetIPTableSerializer = new BACnetIPDataTableSerializerSerializer();

                        IBACnetIPDataTable bACnetIPDataTable = bACnetIPTableSerializer.ReadBACnetIPDataTable(a_fileStream, a_Ladder, fileVersion);
                        if (bACnetIPDataTable != null)
                        {
                            a_Ladder.BACnetIPDataTableData = bACnetIPDataTable;
                        }
                    }

                    // CSV file formats exist from version 892.
                    if (fileVersion >= 892)
                    {
                        CSVFileFormatTableSerializer csvFileFormatTableSerializer = new CSVFileFormatTableSerializer();
                        ICSVFileFormatTable csvFileFormatTable = csvFileFormatTableSerializer.Read(a_fileStream);
                        if (csvFileFormatTable != null)
                        {
                            a_Ladder.CSVFileFormatTable = csvFileFormatTable;
                        }
                    }

                    // MC protocol PLCs read the table from version 81900. HGxG_V PLCs read it only
                    // for versions 81900 to 89999.
                    if ((fileVersion >= 81900 && GlobalFunctions.IsEnableMCProtocol(GlobalFunctions.PLCType)) ||
                        (fileVersion >= 81900 && fileVersion < 90000 && GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType)))
                    {
                        var plcProtocolTableSerializer = new PLCProtocolTableSerializer();
                        List<IPLCProtocolTable> plcProtocolTableList = plcProtocolTableSerializer.ReadPLCProtocolTable(a_fileStream);

                        if (plcProtocolTableList != null)
                        {
                            a_Ladder.PLCProtocolTableList = plcProtocolTableList;
                        }
                    }

                    // Same version and PLC rule as the PLC protocol table, with web server SSL/TLS
                    // support in place of MC protocol.
                    if ((fileVersion >= 81900 && GlobalFunctions.IsEnableWebServerSSLTLS(GlobalFunctions.PLCType)) ||
                        (fileVersion >= 81900 && fileVersion < 90000 && GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType)))
                    {
                        var httpsTableSerializer = new HttpsTableSerializer();
                        IHttpsTable httpsTableData = httpsTableSerializer.ReadHttpsTable(a_fileStream);
                        if (httpsTableData != null)
                        {
                            a_Ladder.HttpsTableData = httpsTableData;
                        }
                    }
                }
                // This check sits outside the version 140 branch. A file with no data left after
                // the program footer therefore still reaches the expansion and table reads below.
                if (fileVersion >= 150 && br.BaseStream.Position != br.BaseStream.Length)
                {
                    //ITextTable
                    TextTableSerializer textTableSerializer = new TextTableSerializer();
                    ITextTable textTable = new TextTable();
                    textTable = textTableSerializer.ReadTextTable(a_fileStream);
                    a_Ladder.TextList = textTable;
                }

   
                // The FC6A format is used for version 800 or later when the ladder's PLC supports
                // expansion modules. Otherwise the older format is read from version 142 if data
                // remains. Example: a version 700 file on such a PLC takes the older branch.
                if (fileVersion >= 800 && GlobalFunctions.IsEnableExpansionModules(a_Ladder.GetPlc().GetPLCType()))
                {
                    IFC6AExpansionModulesInfo expansionModulesInfo = a_Ladder.FC6AExpansionModulesInfo;
                    var fc6aexpansionModuleSerializer = new FC6AExpansionModuleInfoSerializer();
                    expansionModulesInfo = fc6aexpansionModuleSerializer.ReadExpansionModulesInfo(a_fileStream);
                    a_Ladder.FC6AExpansionModulesInfo = expansionModulesInfo;

                }
                else if (fileVersion >= 142 && br.BaseStream.Position != br.BaseStream.Length)
                {
                    ExpansionModulesInfoSerializer expansionModulesInfoSerializer = new ExpansionModulesInfoSerializer();
                    IExpansionModulesInfo expansionModulesInfo = expansionModulesInfoSerializer.ReadExpansionModulesInfo(a_fileStream);
                    a_Ladder.ExpansionModulesInfo = expansionModulesInfo;
                }

                // Recipes need version 800 or later and recipe support for the ladder's PLC type.
                if (fileVersion >= 800 && GlobalFunctions.IsEnableRecipe(a_Ladder.GetPlc().GetPLCType()))
                {

                    global::Serialization.Recipe_Settings.AutoWriteSettingsSerializer autoWriteSettingsSerializer =
                        new global::Serialization.Recipe_Settings.AutoWriteSettingsSerializer();
                    a_Ladder.AutoWriteSettings =
                        autoWriteSettingsSerializer.ReadAutoWriteSettings(a_fileStream);

                    global::Serialization.Recipe_Settings.RecipeBlockSerializer recipeBlockSerializer =
                                            new global::Serialization.Recipe_Settings.RecipeBlockSerializer();

                    int recipieTotalCount = recipeBlockSerializer.ReadTotalCountOFRecipes(a_fileStream);

                    // The settings pass runs first. The channel pass then indexes
                    // a_Ladder.Recipies[i], so each index below recipieTotalCount must exist after
                    // this loop.
                    for (int i = 0; i < recipieTotalCount; ++i)
                    {
                        recipeBlockSerializer.ReadRecipeSettings(a_fileStream, i, a_Ladder, ref symbolTable);
                    }

                    for (int i = 0; i < recipieTotalCount; ++i)
                    {
                        for (int channelCount = 0; channelCount < 16; ++channelCount)
                        {
                            // Exactly 16 channels are read per recipe and stored in slots 0 to 15,
                            // matching the writer's inner loop.
                            RecipeChannel recipeChannel = new RecipeChannel();

                            recipeChannel = recipeBlockSerializer.ReadRecipeChannelSettings(a_fileStream, ref symbolTable);

                            ((RecipeBlock)a_Ladder.Recipies[i]).ChannelContents[channelCount] = recipeChannel;
                        }
                    }
                }
                // Read for every file version. This serializer receives fileVersion, while the web
                // access serializer below does not.
                UserAccountSettingTableSerializer userAccountSettingTableSerializer = new UserAccountSettingTableSerializer();
                IUserAccountSettingTable userAccountSetting = userAccountSettingTableSerializer.ReadUserAccountTable(a_fileStream, fileVersion);
                if (userAccountSetting != null)
                {
                    a_Ladder.UserAccountList = userAccountSetting;
                }

                WebAccessSettingTableSerializer webAccessSettingTableSerializer = new WebAccessSettingTableSerializer();
                IWebAccessSettingTable webAccessSetting = webAccessSettingTableSerializer.ReadWebAccessTable(a_fileStream);
                if (webAccessSetting != null)
                {
                    a_Ladder.WebAccessList = webAccessSetting;
                }
            }

            catch (System.IO.EndOfStreamException)
            {
                // Both catch blocks do the same: reset the settings and warn. No read failure
                // reaches the caller, and tables assigned before the failure keep their values.
                ClearSettingsAfterError(a_Ladder);
                string exceptionText = XMLResourceManager.Default.GetMLString("FILE_READING_ERROR_1");
                string caption = XMLResourceManager.Default.GetMLString("WARNING_0", "Warning");
                MessageBox.Show(exceptionText, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

            catch (Exception)
            {
                ClearSettingsAfterError(a_Ladder);

                string exceptionText = XMLResourceManager.Default.GetMLString("FILE_READING_ERROR_1");
                string caption = XMLResourceManager.Default.GetMLString("WARNING_0", "Warning");
                MessageBox.Show(exceptionText, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            finally
            {
                // Closes the reader and with it a_fileStream, on success or failure.
                br.Close();
            }
        }

        /// <summary>
        /// This method reads the FBD File Footer from the file.
        /// </summary>
        /// <param name="a_fileStream">File Stream of the Ladder File.</param>		
        public void ReadFBDFooter(Stream a_fileStream, IProgramEditor a_Ladder)
        {
            // As in ReadLadderFooter, closing this reader in the finally block also closes
            // a_fileStream.
            BinaryReader br = new BinaryReader(a_fileStream);

            try
            {
                ReadProgramFooter(a_fileStream, a_Ladder, br);



                RemoteHostListSerializer remoteHostListSerializer = new RemoteHostListSerializer();
                IRemoteHostList remoteHosts = new RemoteHostList();
                // The remote host list is read for every file version and replaces the ladder's
                // list directly.
                remoteHosts = remoteHostListSerializer.ReadRemoteHostList(a_fileStream, fileVersion);
                a_Ladder.RemoteHostList = remoteHosts;

                //ITextTable
                if (fileVersion >= 150 && br.BaseStream.Position != br.BaseStream.Length)
                {
                    // The text table is read only from version 150, and only when bytes remain.
                    TextTableSerializer textTableSerializer = new TextTableSerializer();
                    ITextTable textTable = new TextTable();
                    textTable = textTableSerializer.ReadTextTable(a_fileStream);
                    a_Ladder.TextList = textTable;
                }


            }

            catch (System.IO.EndOfStreamException e)
            {
                // Same handling as ReadLadderFooter: reset the settings, show the warning, and
                // return normally.
                ClearSettingsAfterError(a_Ladder);
                string exceptionText = XMLResourceManager.Default.GetMLString("FILE_READING_ERROR_1");
                string caption = XMLResourceManager.Default.GetMLString("WARNING_0", "Warning");
                MessageBox.Show(exceptionText, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

            catch (Exception e)
            {
                ClearSettingsAfterError(a_Ladder);

                string exceptionText = XMLResourceManager.Default.GetMLString("FILE_READING_ERROR_1");
                string caption = XMLResourceManager.Default.GetMLString("WARNING_0", "Warning");
                MessageBox.Show(exceptionText, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            finally
            {
                br.Close();
            }

        }

        /// <summary>
        /// This method reads the Program File Footer from the file.
        /// </summary>
        /// <param name="a_fileStream">File Stream of the Ladder File.</param>
        /// <param name="a_Ladder">Ladder manager for the current file.</param> 
        /// <param name="l_binaryReader">Binary reader for reading the data from the file.</param>	
        private void ReadProgramFooter(Stream a_fileStream, IProgramEditor a_Ladder, BinaryReader l_binaryReader)
        {
            // Stays true unless the flag below is 1. Only that value skips the marker check.
            bool isAddFUDGEFACTOR = true;
            if (fileVersion >= 7)
            {
                // Flag meaning: 0 means no settings follow. 1 means one more UInt16 follows and
                // there is no marker. Any other value means settings follow, read by
                // ExDataRegisterSerializer. Files below version 7 have no flag and go straight to
                // the marker.
                UInt16 maxExDataRegSettingsFlg = l_binaryReader.ReadUInt16();
                if (maxExDataRegSettingsFlg == 0)
                {

                }
                else if (maxExDataRegSettingsFlg == 1)
                {
                    l_binaryReader.ReadUInt16();
                    isAddFUDGEFACTOR = false;
                }
                else
                {
                    ExDataRegisterSerializer exDataRegSerializer = new ExDataRegisterSerializer();
                    if (a_Ladder.ExDataRegisterSettings == null)
                    {
                        // A settings object is created when missing, so the serializer always has
                        // a target to fill.
                        a_Ladder.ExDataRegisterSettings = new ExpansionDataRegisterSettings();
                    }
                    exDataRegSerializer.ReadExDataRegisterSettingsFromLadderFile(l_binaryReader, a_Ladder.ExDataRegisterSettings);
                }
            }
            if (isAddFUDGEFACTOR)
            {
                // A stream that ends here is treated as damaged. The settings are cleared, the
                // warning is shown, and the document size, Modbus data and key matrix are left
                // unread.
                if (a_fileStream.Position.Equals(a_fileStream.Length))
                {
                    ClearSettingsAfterError(a_Ladder);
                    string exceptionText = XMLResourceManager.Default.GetMLString("FILE_READING_ERROR_1");
                    string caption = XMLResourceManager.Default.GetMLString("WARNING_0", "Warning");
                    MessageBox.Show(exceptionText, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Any value other than FUDGEFACTOR gets the same handling as a stream that ends
                // early.
                if (l_binaryReader.ReadInt32() != FUDGEFACTOR)
                {
                    ClearSettingsAfterError(a_Ladder);
                    string exceptionText = XMLResourceManager.Default.GetMLString("FILE_READING_ERROR_1");
                    string caption = XMLResourceManager.Default.GetMLString("WARNING_0", "Warning");
                    MessageBox.Show(exceptionText, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            int width = l_binaryReader.ReadInt32();
            int height = l_binaryReader.ReadInt32();

            a_Ladder.SetDocumentSize(new Size(width, height));

            // Modbus data exists from version 9. Versions 130 and later hold several keyed lists.
            // Versions 9 to 129 hold a single list.
            if (fileVersion >= 9)
            {
                if (fileVersion >= 130)
                {
                    // Written as a ushort and read as Int16, then cast back. The bits are
                    // unchanged, so 40000 reads as -25536 and returns to 40000.
                    UInt16 modbusCountTotel = (UInt16)l_binaryReader.ReadInt16();
                    Hashtable modbusInfo = a_Ladder.GetModbusInfo();
                    // count grows by one per address read, not per list. The loop ends once all
                    // addresses counted in the total are consumed.
                    for (int count = 0; count < modbusCountTotel;)
                    {
                        // On FC6A the 2-byte tag is read and discarded, and the key is taken from
                        // the Int32 that follows it.
                        UInt16 id = (UInt16)l_binaryReader.ReadInt16();
                        if (a_Ladder.GetPlc().IsFc6a())
                        {
                            id = (UInt16)l_binaryReader.ReadInt32();
                        } 
                        UInt16 modbusCount = (UInt16)l_binaryReader.ReadInt16();
                        List<ushort> list = new List<ushort>();
                        for (int i = 0; i < modbusCount; i++)
                        {
                            UInt16 addr = (UInt16)l_binaryReader.ReadInt16();
                            list.Add(addr);
                            count++;
                        }
                        int modeType = 0;
                        if (a_Ladder.GetPlc().IsFc6a())
                        {
                            // Files before version 860 stored FC6A keys from 8 upward two lower.
                            // Example: stored 8 becomes 10, stored 12 becomes 14. Keys below 8 are
                            // kept as read.
                            if (fileVersion < 860 && id >= 8)
                            {
                                modeType = id + 2;
                            }
                            else
                            {
                                modeType = id;
                            }
                        }
                        else
                        {
                            // Inverse of the writer's mapping for keys 2 to 10. Unknown codes
                            // leave modeType at 0, and the list is dropped.
                            switch (id)
                            {
                                case 117:
                                    modeType = 2;
                                    break;
                                case 136:
                                    modeType = 3;
                                    break;
                                case 137:
                                    modeType = 4;
                                    break;
                                case 138:
                                    modeType = 5;
                                    break;
                                case 139:
                                    modeType = 6;
                                    break;
                                case 140:
                                    modeType = 7;
                                    break;
                                case 145:
                                    modeType = 8;
                                    break;
                                case 146:
                                    modeType = 9;
                                    break;
                                case 147:
                                    modeType = 10;
                                    break;
                                default:
                                    break;
                            }
                        }
                        // The table is not cleared first, so a key already present keeps its
                        // existing list and the new one is discarded.
                        if (modeType != 0 && !modbusInfo.ContainsKey(modeType))
                        {
                            modbusInfo.Add(modeType, list);
                        }
                    }

                }
                else
                {
                    // In the single-list format, a non-zero count replaces the whole table with
                    // one entry under key 2. A count of 0 leaves the table untouched.
                    List<ushort> list = new List<ushort>();
                    if (list != null)
                    {
                        UInt16 modbusCount = (UInt16)l_binaryReader.ReadInt16();

                        if (modbusCount > 0)
                        {
                            for (int i = 0; i < modbusCount; ++i)
                            {
                                UInt16 addr = (UInt16)l_binaryReader.ReadInt16();
                                list.Add(addr);
                            }

                            Hashtable modbusInfo = a_Ladder.GetModbusInfo();
                            modbusInfo.Clear();
                            int id = 2;
                            modbusInfo.Add(id, list);
                        }
                    }
                }
            }

            // From version 12 the key matrix follows, except on OpenNet PLCs. KeyMatrix is
            // replaced by whatever the serializer returns.
            if (fileVersion >= 12)
            {
                if (!a_Ladder.GetPlc().IsOpenNet())
                {
                    KeyMatrixSerializer keyMatrixSerializer = new KeyMatrixSerializer();

                    IKeyMatrixSettings keyMatrixSettings = keyMatrixSerializer.ReadKeyMatrixSettings(a_fileStream);
                    a_Ladder.GetPlc().GetFunctionAreaSettings().KeyMatrix = keyMatrixSettings;
                }
            }
        }

        /// <summary>
        /// Reads fields in exactly the order WriteCustomHtmlSettings writes them. Strings are
        /// BinaryReader length-prefixed strings. br is not closed, because closing it would close
        /// the stream that later sections still read. The casts need function-area settings of type
        /// FAS_FC5A_Book or FAS_FC6A.
        /// </summary>
        void ReadCustomHtmlSettings(Stream fileStream, CommonInterfaces.RungManagement.ILadder ladder)
        {
            IFunctionAreaSettings iFunctionAreaSettings = ladder.GetPlc().GetFunctionAreaSettings();
            BinaryReader br = new BinaryReader(fileStream);
            if (ladder.GetPlc().GetPLCType() == EnumPLCTypes.FC5A_D2S_D12_A4)
            {
                ((FAS_FC5A_Book)iFunctionAreaSettings).EnableDataRegisterMonitoring = br.ReadBoolean();
                ((FAS_FC5A_Book)iFunctionAreaSettings).MonitoringInterval = br.ReadInt32();
                ((FAS_FC5A_Book)iFunctionAreaSettings).RedirectLocation = br.ReadString();
                ((FAS_FC5A_Book)iFunctionAreaSettings).WebServerSelectedLanguage = br.ReadString();
                ((FAS_FC5A_Book)iFunctionAreaSettings).TrendMonitorInterval = br.ReadInt32();
            }
            else if (GlobalFunctions.IsFC6ABrickStandard(ladder.GetPlc().GetPLCType()) || GlobalFunctions.IsFC6ABrickCAN(ladder.GetPlc().GetPLCType()) || GlobalFunctions.IsFC6ABookStandard(ladder.GetPlc().GetPLCType()))
            {
                ((FAS_FC6A)iFunctionAreaSettings).EnableDataRegisterMonitoring = br.ReadBoolean();
                ((FAS_FC6A)iFunctionAreaSettings).MonitoringInterval = br.ReadInt32();
                ((FAS_FC6A)iFunctionAreaSettings).RedirectLocation = br.ReadString();
                ((FAS_FC6A)iFunctionAreaSettings).WebServerSelectedLanguage = br.ReadString();
                ((FAS_FC6A)iFunctionAreaSettings).TrendMonitorInterval = br.ReadInt32();

                // Only book-type FC6A settings carry the second, CPU-side set of web fields. The
                // writer adds them under the same type test.
                if (iFunctionAreaSettings is FAS_FC6A_Book)
                {
                    ((FAS_FC6A_Book)iFunctionAreaSettings).EnableDataRegisterMonitoringCPU = br.ReadBoolean();
                    ((FAS_FC6A_Book)iFunctionAreaSettings).MonitoringIntervalCPU = br.ReadInt32();

                    // The writer prefixes the location with "CPU_" or "SDC_". Example:
                    // "SDC_index.html" gives IsRedirectTargetCPU false and location "index.html".
                    // A value with neither prefix counts as a CPU target and is kept whole.
                    var dataMonitorType = br.ReadString();
                    if (dataMonitorType.StartsWith("CPU_"))
                    {
                        ((FAS_FC6A_Book)iFunctionAreaSettings).IsRedirectTargetCPU = true;
                        ((FAS_FC6A_Book)iFunctionAreaSettings).RedirectLocationCPU = dataMonitorType.Substring("CPU_".Length);
                    }
                    else if (dataMonitorType.StartsWith("SDC_"))
                    {
                        ((FAS_FC6A_Book)iFunctionAreaSettings).IsRedirectTargetCPU = false;
                        ((FAS_FC6A_Book)iFunctionAreaSettings).RedirectLocationCPU = dataMonitorType.Substring("SDC_".Length);
                    }
                    else
                    {
                        ((FAS_FC6A_Book)iFunctionAreaSettings).IsRedirectTargetCPU = true;
                        ((FAS_FC6A_Book)iFunctionAreaSettings).RedirectLocationCPU = dataMonitorType;
                    }

                    ((FAS_FC6A_Book)iFunctionAreaSettings).WebServerSelectedLanguageCPU = br.ReadString();
                    ((FAS_FC6A_Book)iFunctionAreaSettings).TrendMonitorIntervalCPU = br.ReadInt32();
                }

            }
        }

        /// <summary>
        /// Counterpart of ReadCustomHtmlSettings. Any field added here must be read at the same
        /// point there. The BinaryWriter is left undisposed so that a_FileStream stays open for the
        /// sections written after it.
        /// </summary>
        void WriteCustomHtmlSettings(Stream fileStream, CommonInterfaces.RungManagement.ILadder ladder)
        {
            IFunctionAreaSettings iFunctionAreaSettings = ladder.GetPlc().GetFunctionAreaSettings();
            BinaryWriter bw = new BinaryWriter(fileStream);
            if (ladder.GetPlc().GetPLCType() == EnumPLCTypes.FC5A_D2S_D12_A4)
            {
                bw.Write(((FAS_FC5A_Book)iFunctionAreaSettings).EnableDataRegisterMonitoring);
                bw.Write(((FAS_FC5A_Book)iFunctionAreaSettings).MonitoringInterval);
                bw.Write(((FAS_FC5A_Book)iFunctionAreaSettings).RedirectLocation);
                bw.Write(((FAS_FC5A_Book)iFunctionAreaSettings).WebServerSelectedLanguage);
                bw.Write(((FAS_FC5A_Book)iFunctionAreaSettings).TrendMonitorInterval);
            }
            else if (GlobalFunctions.IsFC6ABrickStandard(ladder.GetPlc().GetPLCType()) || GlobalFunctions.IsFC6ABrickCAN(ladder.GetPlc().GetPLCType()) || GlobalFunctions.IsFC6ABookStandard(ladder.GetPlc().GetPLCType()))
            {
                bw.Write(((FAS_FC6A)iFunctionAreaSettings).EnableDataRegisterMonitoring);
                bw.Write(((FAS_FC6A)iFunctionAreaSettings).MonitoringInterval);
                bw.Write(((FAS_FC6A)iFunctionAreaSettings).RedirectLocation);
                bw.Write(((FAS_FC6A)iFunctionAreaSettings).WebServerSelectedLanguage);
                bw.Write(((FAS_FC6A)iFunctionAreaSettings).TrendMonitorInterval);

                if (iFunctionAreaSettings is FAS_FC6A_Book)
                {
                    bw.Write(((FAS_FC6A_Book)iFunctionAreaSettings).EnableDataRegisterMonitoringCPU);
                    bw.Write(((FAS_FC6A_Book)iFunctionAreaSettings).MonitoringIntervalCPU);
                    // The redirect target is encoded as a prefix on the location string, which
                    // ReadCustomHtmlSettings strips off again.
                    if (((FAS_FC6A_Book)iFunctionAreaSettings).IsRedirectTargetCPU)
                    {
                        bw.Write("CPU_" + ((FAS_FC6A_Book)iFunctionAreaSettings).RedirectLocationCPU);
                    }
                    else
                    {
                        bw.Write("SDC_" + ((FAS_FC6A_Book)iFunctionAreaSettings).RedirectLocationCPU);
                    }
                    bw.Write(((FAS_FC6A_Book)iFunctionAreaSettings).WebServerSelectedLanguageCPU);
                    bw.Write(((FAS_FC6A_Book)iFunctionAreaSettings).TrendMonitorIntervalCPU);
                }
            }
        }


        /// <summary>
        /// ClearSettingsAfterError
        /// </summary>
        /// <param name="ladder"></param>
        void ClearSettingsAfterError(IProgramEditor ladder)
        {
            // Only these three settings are reset: the expansion data register settings, the
            // Modbus table and the key matrix. Tables already assigned during the failed read keep
            // their values.
            ladder.ExDataRegisterSettings = new ExpansionDataRegisterSettings();
            ladder.GetModbusInfo().Clear();
            ladder.GetPlc().GetFunctionAreaSettings().KeyMatrix = new CommonClasses.DataClasses.PLCs.FunctionAreaSettings.KeyMatrixSettings();
        }

        #endregion

    }
}
