/*
 * Uploads a user program or comment file from the PLC to a file on disk, and downloads system
 * firmware to the CPU, including a separate PIC image stage for FP7. The upload takes the shared
 * sync lock, checks read protection, sends a maintenance request, receives the data in binary or
 * as ASCII hex, converts hex back to bytes and writes the result to a file. The system download
 * optionally sends the PIC image first, then the main system program with retry paths, and finally
 * compares the firmware revision read back from the PLC with the expected version. Several virtual
 * members return fixed default results and can be overridden.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Objects;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.CommonExceptions;
using System.IO;
using CommonInterfaces;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using WindLDR.Serialization;
using FBCommonInterfaces;
using FBDDataClasses;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.INIFileHandler;

namespace WindLDR.PLCCommunication
{
    public partial class Protocol : IProtocol
    {
        /// <summary>
        /// Returns true only when the data was received and written to
        /// uploadSettings.UploadFileName; a failed connection, request, reply or hex conversion
        /// returns false. Argument, overflow and format errors are rethrown, while
        /// PLCCommunicationError is shown to the user and turned into false.
        /// </summary>
        public virtual bool UploadProgram(IUploadSettings uploadSettings)
        {
            byte[] uploadedDataList = null;
            ILadder ladder = null;
            ICircuitDiagram fbdProgram = null;
            byte[] result = new byte[50];
            var isPassthrough = GlobalObjects.CommSettings.IsPassthrough;
            if (!MakeConnectionWithPLC(false, true))
            {
                return false;
            }

            // Holding sync for the whole exchange keeps other code that locks sync from using the
            // connection between the request and the last received packet.
            lock (sync)
            {
                try
                {
                    EnumPLCTypes plcType = EnumPLCTypes.Undefined;
                    // If the status read fails, plcType stays Undefined and neither a ladder nor
                    // an FBD program object is created before the reply is handled.
                    if (ReadPLCOperatingStatus(ref result) != 0) // if reading operating status is successful
                    {
                        // Comment-file transfers skip the protection check, so only program
                        // uploads are refused on a read-protected PLC.
                        if (!uploadSettings.IsCommentDownloadFile)
                        {
                            ProtectType beforeProtectType = GetPLCProtectionStatus(result);
                            if (beforeProtectType == ProtectType.ProtectOnRead ||
                                beforeProtectType == ProtectType.ProtectOnReadWrite)
                            {
                                m_connection.Close();
                                throw new Exception("Port is Write Protected");
                            }
                        }
                        // The fourth byte of the status reply selects the PLC type, which is then
                        // set on the program object that HandleReceivedReply receives.
                        plcType = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(result[3]);
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            TagProvider tags = new TagProvider();
                            ITagProvider tagProvider = tags;
                            SymbolTable symbolTable = new SymbolTable(-1);
                            fbdProgram = new CircuitDiagram(symbolTable);
                            fbdProgram.SetPlc(plcType);
                        }
                        else
                        {
                            ladder = new Ladder();
                            ladder.SetPlc(plcType);
                        }
                    }

                    byte controlCode;

                    // The control code selects both what is transferred and how: 'p' or 'P' for
                    // the program, '+' or ';' for the comment file, the first of each pair in
                    // binary mode.
                    if (!uploadSettings.IsCommentDownloadFile)
                    {
                        controlCode = (uploadSettings.TransferMode == (int)EnumTransferMode.BinaryCode) ? (byte)'p' : (byte)'P';
                    }
                    else
                    {
                        controlCode = (uploadSettings.TransferMode == (int)EnumTransferMode.BinaryCode) ? (byte)'+' : (byte)';';
                    }
                    byte[] requestCommand = new byte[80];
                    // 0xFFFF (65535) is passed as the byte count of the request.
                    int byteCount = (0x10000 - 1);

                    // send connection request command to PLC
                    System.Action deviceErrorAction = () =>
                    {
                        m_connection.Close();
                        throw new Exception("Unable to send Request to PLC");
                    };
                    // The same action is used for all three failure callbacks, so each of them
                    // closes the port and throws.
                    if (SendMaintenanceReqestData(controlCode, byteCount, ref requestCommand, requestCommand.Length, 500, deviceErrorAction, deviceErrorAction, deviceErrorAction) == -1)
                    {
                        m_connection.Close();
                        return false;
                    }

                    uint numberOfByteUploaded = 0;

                    if (!GlobalFunctions.IsFBDProgram())
                    {
                        if (!HandleReceivedReply(ref numberOfByteUploaded, requestCommand, ladder))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!HandleReceivedReply(ref numberOfByteUploaded, requestCommand, fbdProgram))
                        {
                            return false;
                        }
                    }

                    // In ASCII mode each data byte arrives as two characters, so a reported 1000
                    // bytes means 2000 characters to receive.
                    numberOfByteUploaded = (uploadSettings.TransferMode == (int)EnumTransferMode.BinaryCode) ? numberOfByteUploaded : numberOfByteUploaded * 2;

                    // The receive buffer adds four bytes before the data and three after it, plus
                    // one spare byte: 1000 binary bytes give a total of 1007 and an array of 1008.
                    uint totalReceivedByte = numberOfByteUploaded + 4 + 3;
                    uploadedDataList = new byte[totalReceivedByte + 1];

                    Thread.Sleep(2);

                    if (uploadSettings.TransferMode == (int)EnumTransferMode.BinaryCode) // binary
                    {
                        // PreUploadSetting and PostUploadSetting bracket the receive only in
                        // binary mode.
                        PreUploadSetting();
                    }

                    int noOfPacketReceived = 0;

                    bool isSuccess = ReceiveUserProgram(ref noOfPacketReceived, ref uploadedDataList, numberOfByteUploaded, totalReceivedByte, plcType);

                    if (!isSuccess)
                    {
                        return isSuccess;
                    }

                    ShowProgess(100, noOfPacketReceived);

                    if (uploadSettings.TransferMode == (int)EnumTransferMode.BinaryCode)
                    {
                        PostUploadSetting();
                    }

                    if (uploadSettings.TransferMode == (int)EnumTransferMode.ASCII) //ascii
                    {
                        Thread.Sleep(1000);
                    }

                    // The count is halved back to the real byte count, and each pair of hex
                    // characters starting at index 4 becomes one byte; for example '3' and 'F'
                    // form "3F", which parses to 0x3F.
                    if (uploadSettings.TransferMode == (int)EnumTransferMode.ASCII)
                    {
                        numberOfByteUploaded = numberOfByteUploaded / 2;
                        byte[] packet = new byte[numberOfByteUploaded + 1];
                        int dataIndex = 0;
                        for (int i = 0; i < numberOfByteUploaded; i++)
                        {
                            dataIndex = (2 * i) + 4;
                            try
                            {
                                string hexadecimalOfCurrentByte = string.Format("{0:X}{1:X}", (char)uploadedDataList[dataIndex], (char)uploadedDataList[dataIndex + 1]);
                                packet[i] = Convert.ToByte(hexadecimalOfCurrentByte, 16);
                            }
                            catch
                            {
                                // Any character that is not a hex digit makes the conversion
                                // throw, and the whole upload then returns false without writing a
                                // file.
                                return false;
                            }
                        }
                        // The decoded bytes overwrite the start of the hex text from index 4, so
                        // the file writer, given the halved count, reads binary data at the same
                        // offset as in binary mode.
                        packet.CopyTo(uploadedDataList, 4);
                    }

                    if (WriteUploadDataToFile(uploadSettings.UploadFileName, uploadedDataList, numberOfByteUploaded))
                    {
                        byte[] customHTMLData = null;
                        // Web pages are fetched only for FP7 when requested; a failure there shows
                        // a warning but the upload still returns true because the program file was
                        // already written.
                        if (plcType.Equals(EnumPLCTypes.FP7) && uploadSettings.UploadUserWebPages)
                        {
                            if (UploadCustomHTMLData(out customHTMLData))
                            {
                                // The web page image is written as MPFSImg2.bin in the same
                                // directory as the upload file.
                                string htmlFileName = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(uploadSettings.UploadFileName)) + "MPFSImg2.bin";
                                GlobalFunctions.WriteDataToFile(customHTMLData, htmlFileName);
                            }
                            else
                            {
                                m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload,
                                                         PlcCommunicationResourceId.IDS_UploadSucceeded,
                                                         PlcCommunicationResourceId.IDS_UploadUserWebPagesFailed,
                                                         eTaskDialogButton.Ok,
                                                         false,
                                                         eTaskDialogIcon.Exclamation);
                            }
                        }
                        return true;
                    }

                    return false;
                }
                catch (ArgumentException ex)
                {
                    throw ex;
                }
                catch (OverflowException ex)
                {
                    throw ex;
                }
                catch (FormatException ex)
                {
                    throw ex;
                }
                catch (PLCCommunicationError e)
                {
                    m_CommError.ShowErrorMessage((PlcCommunicationResourceId)e.Caption, (PlcCommunicationResourceId)e.Title, eTaskDialogIcon.Exclamation);
                    return false;
                }
            }
        }

        /// <summary>
        /// The base implementation returns null; an override can build the transfer request.
        /// </summary>
        public virtual byte[] ProgramTransferRequestCommand(byte readWrite, byte transferMode, int programSize)
        {
            return null;
        }
        public virtual ISDCardDataSettings GetFolderAndFileListFromSDCard(ISDCardDataSettings dataSettings)
        {
            return null;
        }
        public virtual ISDCardDataSettings UploadSelectedFilesFromSDCard(string uploadDirPath, List<IFileSystemInformation> selectedFiles)
        {
            return null;
        }
        public virtual ISDCardDataSettings DeleteSelectedFilesFromSDCard(ISDCardDataSettings dataSettings, List<IFileSystemInformation> selectedFiles)
        {
            return null;
        }
        /// <summary>
        /// The base implementations report no SD card support: format returns false and the format
        /// state is Success.
        /// </summary>
        public virtual bool FormatSDCard()
        {
            return false;
        }

        public virtual SDCardFormatState GetSDCardFormatState()
        {
            return SDCardFormatState.Success;
        }
        /// <summary>
        /// Returns Undefined when the connection cannot be made, the status read fails or anything
        /// throws.
        /// </summary>
        public virtual EnumPLCTypes GetPlcType()
        {
            try
            {
                // Connects only when not already connected, so an open session is reused.
                if (m_connection.GetConnectionStatus != ConnectionStatus.Connected) // if already open, don't open again.
                {
                    if (!MakeConnectionWithPLC(false, true))
                    {
                        return EnumPLCTypes.Undefined;
                    }
                }

                byte[] ret = new byte[50];
                int len = 0;
                // The wrapper returns 0 when the status read fails.
                if (ReadPLCOperatingStatusWrapper(ref ret) == 0) // if reading operating status is successful
                {
                    return EnumPLCTypes.Undefined;
                }
                List<byte> ls = new List<byte>(ret);
                // The reply length is taken as the index of the first zero byte in the 50-byte
                // buffer; a reply of exactly 8 bytes is treated as FP0R, and any other length uses
                // the type character at index 3.
                len = ls.IndexOf(0);
                if (len.Equals(8))
                    return EnumPLCTypes.FP0R;
                else
                    return GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(Convert.ToChar(ret[3]));
            }
            catch
            {
                return EnumPLCTypes.Undefined;
            }
        }
        /// <summary>
        /// Returns true only when the firmware revision read back after the download equals
        /// systemVersion; each failure path shows a message, except where it returns directly after
        /// an error already shown.
        /// </summary>
        public virtual bool DownloadSystemProgram(EnumPLCTypes plcType,
                                                  int systemVersion,
                                                  string systemProgramName,
                                                  ProgressBarX pbSystemDownloadProgress,
                                                  ProgressBarX pbEachPacketProgress,
                                                  uint baudrate, bool forceDownload, int revision,
                                                   EnumCpuModuleTypes cpuModuleType = EnumCpuModuleTypes.ECT)
        {

            XMLResourceManager rHandler = XMLResourceManager.Default;

            // A non-forced FP7 download first sends the PIC image; the progress bar range then
            // becomes 1100 with the first 100 already filled, while other cases use a range of
            // 1000 starting at 0.
            if (EnumPLCTypes.FP7 == plcType && !forceDownload)
            {
                if (!SendSystemProgramPIC(plcType, systemProgramName, pbEachPacketProgress))  // PIC Programming
                {
                    return false;
                }

                SetMaxValueOfProgressBar(1100);
                ShowProgess(100, 0);
            }
            else
            {
                SetMaxValueOfProgressBar(1000);
                ShowProgess(0, 0);
            }

            bool status = false;

            if (!forceDownload)
            {
                try
                {
                    // A normal download makes one attempt, passing IsM16C65CPU as the CPU flag.
                    status = SendSystemProgram(plcType, systemProgramName, pbEachPacketProgress, pbSystemDownloadProgress, baudrate, forceDownload, IsM16C65CPU);
                }
                catch (PLCCommunicationError e)
                {
                    m_CommError.ShowErrorMessage((PlcCommunicationResourceId)e.Caption, (PlcCommunicationResourceId)e.Title, eTaskDialogIcon.Exclamation);
                    status = false;
                }

                if (!status)
                {
                    return false;
                }
            }
            else
            {
                try
                {
                    // A forced download first tries with the flag false; for FP7 a failure ends
                    // here, and for other PLCs the error is not shown and a second attempt follows
                    // with the flag true.
                    status = SendSystemProgram(plcType, systemProgramName, pbEachPacketProgress, pbSystemDownloadProgress, baudrate, forceDownload, false);
                }
                catch (PLCCommunicationError e)
                {
                    if (plcType == EnumPLCTypes.FP7)
                    {
                        m_CommError.ShowErrorMessage((PlcCommunicationResourceId)e.Caption, (PlcCommunicationResourceId)e.Title, eTaskDialogIcon.Exclamation);
                    }
                    status = false;
                }

                if ((plcType == EnumPLCTypes.FP7) && !status)
                {
                    return false;
                }

                if (!status)
                {
                    try
                    {
                        status = SendSystemProgram(plcType, systemProgramName, pbEachPacketProgress, pbSystemDownloadProgress, baudrate, forceDownload, true);
                    }
                    catch (PLCCommunicationError e1)
                    {
                        m_CommError.ShowErrorMessage((PlcCommunicationResourceId)e1.Caption, (PlcCommunicationResourceId)e1.Title, eTaskDialogIcon.Exclamation);
                        status = false;
                    }

                    if (!status)
                    {
                        return false;
                    }
                }
            }

            // A result of -1 means the revision could not be read.
            int currentFirmwareRevision = ReadPlcFirmwareVersionWrapper();
            if (currentFirmwareRevision != -1)
            {
                // The revision is printed as three hex digits and parsed as a decimal number, so
                // 0x120 becomes 120 for comparison with systemVersion; a hex form with a letter,
                // such as "12A", fails the parse and leaves 0.
                int.TryParse(currentFirmwareRevision.ToString("X3"), out currentFirmwareRevision);
                if (currentFirmwareRevision == systemVersion)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show(rHandler.GetMLString("SYSTEM_DL_FAILED_MESSAGE"),
                        rHandler.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else // FC5A bricked.
            {
                // When the revision cannot be read, FC5A types reported by IsFC5ABrick fail at
                // once; others ask the user, and only a Yes answer triggers a recovery download.
                if (GlobalFunctions.IsFC5ABrick(plcType))
                {
                    MessageBox.Show(rHandler.GetMLString("SYSTEM_DL_FAILED_MESSAGE"),
                        rHandler.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (DialogResult.Yes == MessageBox.Show(rHandler.GetMLString("SYSTEM_DL_RUN_LED_FLASHING_QUERY"),
                       rHandler.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                       MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk))
                {
                    ShowProgess(0, 0);

                    try
                    {
                        // The recovery sends the file name with "ZERO" appended, forced and with
                        // the flag false, then checks the revision again; any other answer or a
                        // mismatch ends with the failure message.
                        status = SendSystemProgram(plcType, systemProgramName + "ZERO", pbEachPacketProgress, pbSystemDownloadProgress, baudrate, true, false);
                    }
                    catch (PLCCommunicationError e2)
                    {
                        m_CommError.ShowErrorMessage((PlcCommunicationResourceId)e2.Caption, (PlcCommunicationResourceId)e2.Title, eTaskDialogIcon.Exclamation);
                        status = false;
                    }

                    if (!status)
                    {
                        return false;
                    }

                    currentFirmwareRevision = ReadPlcFirmwareVersionWrapper();
                    if (currentFirmwareRevision != -1)
                    {
                        int.TryParse(currentFirmwareRevision.ToString("X3"), out currentFirmwareRevision);
                        if (currentFirmwareRevision == systemVersion)
                        {
                            return true;
                        }
                    }
                }

                MessageBox.Show(rHandler.GetMLString("SYSTEM_DL_FAILED_MESSAGE"),
                        rHandler.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// The base implementation does not support expansion modules and returns false.
        /// </summary>
        public virtual bool DownloadSystemProgramExpansionModulle(EnumPLCTypes plcType, int slotNo, EnumModuleType exModuleType, int systemVersion, string systemProgramPath, ProgressBarX pbSystemDownloadProgress, ProgressBarX pbEachPacketProgress)
        {
            return false;
        }
        /// <summary>
        /// Sends the FP7 PIC image file named by IniPicFileName as a start frame followed by
        /// numbered data frames, then reopens the port and checks the resulting version. It returns
        /// false on any error, and PLCCommunicationError is shown to the user.
        /// </summary>
        private bool SendSystemProgramPIC(EnumPLCTypes plcType, string systemProgramName, ProgressBarX pbEachPacketProgress)
        {
            var isPassthrough = GlobalObjects.CommSettings.IsPassthrough;
            INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            XMLResourceManager rHandler = XMLResourceManager.Default;
            try
            {
                // The port is opened under sync only when it is closed; an open failure counts a
                // comm error.
                if (!m_connection.IsPortOpen)
                {
                    lock (sync)
                    {
                        if (!InitializeCommunication(true))
                        {
                            m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                            return false;
                        }
                    }
                }
                // A running PLC must stop first; if StopPLC with 2000 fails, the download is
                // refused with a message.
                if (IsRunningWrapper() && !StopPLC(2000))
                {
                    var titleDownloadFailed = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                    MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PLC_STOP_ERROR_0", "PLC cannot be stopped. Stop Input setting is enabled and the input is turned OFF.\nPlease check Function Area Settings and status for inputs of PLC."), titleDownloadFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                string filepath = IniPicFileName;

                if (!File.Exists(filepath))
                {
                    MessageBox.Show(
                        string.Format(rHandler.GetMLString("SYSTEM_DL_SYSTEM_FILE_NOT_EXIST"), filepath),
                        rHandler.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                FileStream fileStream = File.OpenRead(filepath);
                int fileSize = (int)fileStream.Length;
                // The buffer has 10 spare bytes past the file data. The data is sent later in
                // 256-byte blocks, and the last block carries any shorter tail.
                byte[] systemData = new Byte[fileSize + 10];
                fileStream.Read(systemData, 0, fileSize);
                fileStream.Close();

                // The PLC type is checked only after the file has been read, and any type other
                // than FP7 is refused.
                if (EnumPLCTypes.FP7 != plcType)
                {
                    MessageBox.Show(
                        string.Format("{0} cannot be downloaded to the connected PLC", filepath),
                        rHandler.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // send system program start notice
                uint timeout = (uint)GlobalObjects.CommSettings.GetTimeout();

                // dataNumber holds the device number as two hex characters.
                byte[] dataNumber = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));

                // The 30-byte start frame holds the command bytes at 1 to 6, twelve '0' characters
                // at 7 to 18, the file size as eight hex digits at 19 to 26 (1000 bytes give
                // "000003E8"), the BCC of the first 27 bytes at 27 and 28, and a terminator at 29.
                byte[] commandData = new Byte[30];
                // STX
                commandData[0] = 0x02;
                // command code
                commandData[1] = 0x46;
                commandData[2] = 0x46;
                commandData[3] = 0x30;
                commandData[4] = 0x57;
                commandData[5] = 0x50;
                commandData[6] = 0x42;
                // block no.
                for (int i = 0; i < 12; i++)
                {
                    commandData[7 + i] = 0x30;
                }
                // data size
                byte[] maxByte = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X8}", fileSize));
                for (int i = 0; i < 8; i++)
                {
                    commandData[19 + i] = maxByte[i];
                }
                // BCC
                char[] bccASCIIMax = string.Format("{0:X2}", CalculateBCC(commandData, 27)).ToCharArray();
                commandData[27] = (byte)bccASCIIMax[0];
                commandData[28] = (byte)bccASCIIMax[1];
                // ETX
                commandData[29] = 0x0D;

                // send command
                byte[] packet = new byte[80];

                // A short write, a missing reply or a reply that fails VerifyReply within timeout
                // plus 3000 aborts through PLCCommunicationError.
                if (30 != m_connection.Write(commandData, 30))
                {
                    throw new PLCCommunicationError(1, 2, -1, 2);
                }

                int len = GetReplyFromPLC(ref packet, 80, timeout + 3000, false);
                if (-1 == len || !VerifyReply(packet, len))
                {
                    throw new PLCCommunicationError(1, 2, -1, 2);
                }

                ((SerialConnection)(m_connection)).ChangeConnectionSetting("TIMEOUT", TimeoutMaintenanceDataInMilliSecond + timeout);

                Thread.Sleep(500);

                // start to send user program
                byte[] commandData2 = new Byte[278];
                // A full frame is 278 bytes: 19 bytes of header, 256 bytes of data, 2 BCC bytes and
                // CR; a shorter last block gives a shorter frame. A file of 1024 bytes gives 4 blocks
                // at offsets 0, 0x100, 0x200 and 0x300.
                int numOfPacket = (fileSize + 255) / 256;
                ShowSystemDownloadProgess(0, 0);
                SetMaxValueOfSystemDownloadProgressBar(100);
                for (int i = 0; i < numOfPacket; i++)
                {
                    commandData2[0] = 0x02;
                    // command code
                    commandData2[1] = 0x46;
                    commandData2[2] = 0x46;
                    // Byte 3 marks the frame as the last block (0x30) or as one with more blocks
                    // to follow (0x31).
                    if (i == (numOfPacket - 1))
                    {
                        commandData2[3] = 0x30;
                    }
                    else
                    {
                        commandData2[3] = 0x31;
                    }
                    commandData2[4] = 0x57;
                    commandData2[5] = 0x50;
                    commandData2[6] = 0x42;
                    // block no.

                    byte[] blockNo = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X8}", (256 * i)));

                    for (int j = 0; j < 8; j++)
                    {
                        commandData2[7 + j] = blockNo[j];
                    }
                    // data size

                    int blockSize = Math.Min(256, fileSize - (256 * i));
                    byte[] dataSize = System.Text.Encoding.ASCII.GetBytes(string.Format("{0:X4}", blockSize));

                    for (int ii = 0; ii < 4; ii++)
                    {
                        commandData2[15 + ii] = dataSize[ii];
                    }
                    // Actual Data
                    Array.Copy(systemData, (256 * i), commandData2, 19, blockSize);
                    // BCC
                    char[] bccASCII = string.Format("{0:X2}", CalculateBCC(commandData2, 19 + blockSize)).ToCharArray();
                    commandData2[19 + blockSize] = (byte)bccASCII[0];
                    commandData2[20 + blockSize] = (byte)bccASCII[1];
                    // ETX
                    commandData2[21 + blockSize] = 0x0D;

                    if ((22 + blockSize) != m_connection.Write(commandData2, 22 + blockSize))
                    {
                        throw new PLCCommunicationError(1, 2, -1, 2);
                    }

                    len = GetReplyFromPLC(ref packet, 80, timeout + 3000, false);

                    bool isTransmissionCompleted = false;
                    // A block counts as accepted only when the reply is longer than 4 bytes,
                    // starts with 0x06 and has 0x30 at index 4; anything else aborts the transfer.
                    if (-1 != len && 4 < len)
                    {
                        if (0x06 == packet[0] && 0x30 == packet[4])
                        {
                            isTransmissionCompleted = true;
                        }
                    }

                    if (!isTransmissionCompleted)
                    {
                        throw new PLCCommunicationError(1, 2, -1, 2);
                    }

                    // The bar is updated only at multiples of 5 percent: with 4 blocks 0, 25, 50
                    // and 75 are shown, while with 3 blocks only 0 is shown, as 33 and 66 are
                    // skipped.
                    int percent = ((i * 100) / numOfPacket);
                    if (percent % 5 == 0)
                    {
                        ShowSystemDownloadProgess(percent, 0);
                    }
                }

                // The final update uses the per-packet bar's Maximum as the percent value.
                ShowSystemDownloadProgess(pbEachPacketProgress.Maximum, 0);

                ((SerialConnection)m_connection).Close();

                // After the transfer the port is closed and the code waits before trying to
                // reopen, up to 10 attempts with 1000 ms between failures.
                Thread.Sleep(TimeoutMaintenanceDataInMilliSecond);

                bool openStatus = false;
                for (int i = 0; i < 10; i++)
                {
                    if (!((SerialConnection)m_connection).Open(false))
                    {
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        openStatus = true;
                        break;
                    }
                }
                // After a successful reopen the code waits a further timeout minus the maintenance
                // timeout plus 2000 ms before reading the version.
                if (openStatus)
                {
                    var val = TimeoutMaintenanceDataInMilliSecond;
                    Thread.Sleep((int)(timeout - val + 2000));
                }

                // The version check depends on the global PLCType rather than the plcType
                // argument; a mismatch shows a failure message.
                if (WindLDR.Globals.Functions.GlobalFunctions.PLCType == EnumPLCTypes.FP7 && !IsPicDownLoadedVerionCorrect(systemProgramName))
                {
                    MessageBox.Show(rHandler.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_FAILED"),
                        rHandler.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Without a version failure, the result is whether the port could be reopened.
                return openStatus;
            }
            catch (PLCCommunicationError e)
            {
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)e.Caption, (PlcCommunicationResourceId)e.Title, eTaskDialogIcon.Exclamation);
                return false;
            }
        }
        /// <summary>
        /// Reads word D8283, converts a positive value from its three hex digits to a decimal
        /// number, for example 0x105 to 105, and compares it with IniPicVersionValue; a value of
        /// zero or less is compared unchanged.
        /// </summary>
        private bool IsPicDownLoadedVerionCorrect(string systemProgramName)
        {
            var oper = new MonitorOperand("D8283");
            int pcFirmwareVersion = ReadWordOperand(oper);
            if (pcFirmwareVersion > 0)
            {
                int.TryParse(pcFirmwareVersion.ToString("X3"), out pcFirmwareVersion);
            }
            if (pcFirmwareVersion != IniPicVersionValue) { return false; }
            return true;


        }
    }
}
