/*
 * Downloads a PLC program file to a PLC and uploads it back, choosing per call between a framed
 * maintenance transfer (used for most models and for the book models below certain firmware
 * levels) and the base Protocol transfer in string mode. A download may stop the PLC first, sends
 * a transfer request, streams the framed program in timed packets, and checks the PLC's reply. On
 * FC5A_D12 it can then send a web-page image file as numbered 256-byte chunks. An upload reads
 * protection and model from the operating status, asks for the program size, sends the upload
 * command, gathers and checks the reply, and writes the program to a file. Frames start with ENQ
 * or STX and the device number as two hex digits, and end with a two-hex-digit BCC and CR.
 * Connection access is serialised by locking sync, and pass-through host communication is turned
 * off for each transfer and back on afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Globalization;
using System.Threading;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Protocol subclass for the FC5A models; every public entry point first probes the PLC to
    /// decide which transfer path applies.
    /// </summary>
    internal class FC5AProtocol : Protocol
    {
        /// <summary>
        /// Model characters added to the program transfer request in ProgramTransferRequestCommand,
        /// one for each of the three book models; other models send no model byte.
        /// </summary>
        private const byte FC5A_D16R_CODE = (byte)'E';
        private const byte FC5A_D32_CODE = (byte)'C';
        private const byte FC5A_D12_CODE = (byte)'A';
        private const byte Continue = (byte)'1';
        /// <summary>
        /// Firmware threshold used by IsProtected after the version's hex digits are read as
        /// decimal, so a firmware value of 0x110 compares as 110 and passes.
        /// </summary>
        private const int FC5A_BOOK_SYSTEM_VER_110 = 110;
        /// <summary>
        /// Starts as the global PLC type; the original-protocol upload overwrites it from the
        /// status reply's model character and passes it to the ladder and the web-page check.
        /// </summary>
        private WindLDR.Globals.Enums.EnumPLCTypes enumPlcType;
        /// <summary>
        /// Length of the frame built by UploadCommand: ENQ, two device digits, '0', 'R', two
        /// checksum digits and CR.
        /// </summary>
        private const int NoOfBytesUpload = 8;
        /// <summary>
        /// Capacity hint for the transfer request frame: 1 ENQ + 2 device + '1' + read/write + mode
        /// + model + 8 size digits + 2 checksum + CR = 18 bytes when a model byte is present.
        /// </summary>
        private const int NoOfBytesProgramTransferRequest = 18;
        /// <summary>
        /// Lowest packet delay, in milliseconds, used for FC5A_D12 over Ethernet, both for program
        /// packets and web-page chunks.
        /// </summary>
        private const int DownloadDelayMinValueFC5AD12 = 15;
        /// <summary>
        /// Milliseconds added to the configured Ethernet packet delay for models other than
        /// FC5A_D12 during the original-protocol download.
        /// </summary>
        private const int DownloadDelayOffset = 30;

        /// <summary>
        /// Captures the PLC type chosen globally at construction; later changes to the global value
        /// are not seen by enumPlcType unless an upload sets it.
        /// </summary>
        public FC5AProtocol(WindLDR.CommonInterfaces.IConnection a_connection) : base(a_connection)
        {
            enumPlcType = WindLDR.Globals.Functions.GlobalFunctions.PLCType;
        }

        /// <summary>
        /// Returns true only if the program transfer succeeds; the web-page result only changes
        /// which success message is shown, not the return value.
        /// </summary>
        public override Boolean DownloadProgram(CommonInterfaces.IDownLoadSettings downloadSettings)
        {
            Boolean result = true;

            try
            {
                // Pass-through host communication is turned off before the PLC is probed, and
                // turned back on both after the web pages and in the finally block.
                DisablePassThroughHostCommunication();

                // Read once here so the web-page step and the final message see the pass-through
                // state as it was before the transfer.
                var isPassThrough = WindLDR.Globals.Objects.GlobalObjects.CommSettings.IsPassthrough;
                // Probes the PLC's status and firmware; a failed probe also selects the base path.
                if (CanOriginalProtocolUse())
                {
                    result = DownloadProgramWithOriginalProtocol(downloadSettings);
                }
                else
                {
                    downloadSettings.TransferMode = 0; // Always string mode here.
                    result = base.DownloadProgram(downloadSettings);
                }
                // Web pages and the success message follow only a successful program transfer; on
                // failure the method returns the false result without a message from here.
                if (result)
                {
                    // True also when nothing was sent (wrong model, no image file, or web pages
                    // not requested), so only a failed web-page transfer gives false.
                    bool isUserWebPagesDownload = DownloadCustomHTMLData(downloadSettings, isPassThrough);

                    // Re-enabled before the success message; the finally block enables it again,
                    // so it runs twice on the success path.
                    EnablePassThroughHostCommunication();

                    FinalizeDownloadProcess(downloadSettings, isPassThrough, isUserWebPagesDownload);
                }
            }
            catch (WindLDR.CommonExceptions.PLCCommunicationError ex)
            {
                // Shows the error from the exception's caption and title resources; the finally
                // block still re-enables pass-through before false is returned.
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)ex.Caption, (PlcCommunicationResourceId)ex.Title, 17);
                return false;
            }
            finally
            {
                EnablePassThroughHostCommunication();
            }

            return result;
        }

        /// <summary>
        /// True when the framed original protocol applies. False when the operating status or
        /// firmware version cannot be read, or when a book model's firmware is at or above its
        /// cut-off; any other model with readable status gives true.
        /// </summary>
        private bool CanOriginalProtocolUse()
        {
            var plcType = default(Globals.Enums.EnumPLCTypes);
            var firwareVersion = 0;
            var plcOperatingStatus = new byte[50];
            if (ReadPLCOperatingStatus(ref plcOperatingStatus) > 0)
            {
                // Byte 3 of the operating status reply carries the model character.
                plcType = WindLDR.Globals.Functions.GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(plcOperatingStatus[3]);
                firwareVersion = ReadPlcFirmwareVersion();
                if (firwareVersion == -1)
                {
                    return false;
                }
                // The version's hex digits are reread as a decimal number, e.g. 0x240 becomes
                // "240" and then 240; if a digit is A–F the parse fails and the version becomes 0,
                // which keeps the original protocol.
                Int32.TryParse(firwareVersion.ToString("X3"), out firwareVersion);
            }
            else
            {
                return false;
            }

            // Models not listed in the switch keep true.
            var result = true;
            switch (plcType)
            {
                case Globals.Enums.EnumPLCTypes.FC5A_D32:
                case Globals.Enums.EnumPLCTypes.FC5A_D16R:
                    // D32 and D16R from firmware 240 onward use the base transfer instead.
                    if (240 <= firwareVersion) { result = false; }
                    break;
                case Globals.Enums.EnumPLCTypes.FC5A_D12:
                    // D12 switches to the base transfer from firmware 120 onward.
                    if (120 <= firwareVersion) { result = false; }
                    break;
            }
            return result;
        }

        #region Overrides
        /// <summary>
        /// Sends the program file as one framed byte stream, split into timed packets, after a
        /// transfer request, then waits for the PLC's verdict. Transfer mode 1 sends raw bytes with
        /// 8 data bits; any other mode sends each byte as two ASCII hex digits. Failures inside the
        /// lock become a PLCCommunicationError that is reported here and turned into false.
        /// </summary>
        private Boolean DownloadProgramWithOriginalProtocol(CommonInterfaces.IDownLoadSettings downloadSettings)
        {
            //INITIALISE VARIABLES USED
            var WasPassThrough = WindLDR.Globals.Objects.GlobalObjects.CommSettings.IsPassthrough;
            var iniCollectin = WindLDR.Globals.INIFileHandler.INICollection.Instance;
            var inifile = iniCollectin.GetINIFile(Serialization.LadderSerialiser.INIFilePath);
            // Defaults only; both values are replaced inside the lock from the pass-through or
            // serial settings.
            int iMaintPacketSize = 512;
            int iMaintPacketDelay = 0;

            try
            {
                //SO the download has range checking
                if (downloadSettings.DownloadFileName == null || downloadSettings.DownloadFileName.Length == 0)
                {
                    // This exception is not caught here or in DownloadProgram, so it reaches the
                    // caller of DownloadProgram.
                    throw new ArgumentException("File Path Can not be Empty");
                }

                // The port is opened under the lock so no other caller uses the connection while
                // it is being initialised.
                if (m_connection.IsPortOpen == false)
                {
                    lock (sync)
                    {
                        if (InitializeCommunication(true) == false)
                        {
                            m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                            return false;
                        }
                    }
                }

                // Only stops a running PLC when the settings ask for it; a stopped PLC is left as
                // is.
                if ((downloadSettings.AutoStopBeforeDownload == true) && (IsRunningWrapper()))
                {
                    if (downloadSettings.KeepOutputDuringStop == true)
                    {
                        // Sets M8025 before stopping so outputs are kept during the stop.
                        WriteOneBitOperandWrapper(new WindLDR.DataClasses.Online.MonitorOperand("M8025"), true);
                    }
                    // Waits up to 2000 ms for the stop; a failed stop returns false without an
                    // error message.
                    if (!StopPLC(2000L))
                    {
                        return false;
                    }
                }

                long lProgramSize = 0L;
                byte[] sPLCResponse = new byte[80];
                ////Pack the program to a package of ASCII codes
                byte[] bufferEtx = PackDownLoadData(downloadSettings.DownloadFileName, out lProgramSize);
                if (downloadSettings.TransferMode != 1)
                {
                    // Room for 4 header bytes plus two hex characters per buffer byte; only the
                    // first lProgramSize bytes are converted, so the tail stays zero.
                    byte[] bufferToCheck = new byte[4 + 2 * bufferEtx.Length];
                    for (int i = 0; i <= lProgramSize - 1; i++)
                    {
                        // Pads to two digits so a byte below 0x10 still takes two characters, e.g.
                        // 0x05 gives '0','5' and 0x3A gives '3','A'.
                        string ToConvertToACII = String.Format("{0:X}", bufferEtx[i]).PadLeft(2, '0');
                        bufferToCheck[i * 2] = (byte)ToConvertToACII[0];
                        bufferToCheck[i * 2 + 1] = (byte)ToConvertToACII[1];
                    }
                    bufferEtx = bufferToCheck;
                }

                // Mode code sent in the transfer request: 0x70 for binary transfer, 0x50 for the
                // hex-string form.
                byte transferMode = 0;
                if (downloadSettings.TransferMode == 1)
                {
                    transferMode = 0x70;
                }
                else
                {
                    transferMode = 0x50;
                }


                // The whole request, packet stream and reply read run under one lock so no other
                // exchange can interleave with the download frames.
                lock (sync)
                {
                    var passThruCommandConverter = default(WindLDR.PLCCommunication.HGxG_Pass_Through.ProtocolConversionModule);

                    // Over pass-through the packet delay comes from the baud rate read through a
                    // conversion module, and the packet size from the pass-through settings;
                    // otherwise the serial "normal" size and delay apply.
                    if (WasPassThrough == true)
                    {
                        passThruCommandConverter = new WindLDR.PLCCommunication.HGxG_Pass_Through.ProtocolConversionModule(m_connection);
                        var baudRate = passThruCommandConverter.GetBaudRate();
                        iMaintPacketDelay = WindLDR.Globals.Objects.GlobalObjects.CommSettings.GetPauseBetweenPacketsForPassthru(baudRate, Serialization.LadderSerialiser.INIFilePath);
                        iMaintPacketSize = WindLDR.Globals.Objects.GlobalObjects.CommSettings.GetPassthroughPacketSize();
                    }
                    else
                    {
                        iMaintPacketSize = WindLDR.Globals.Objects.GlobalObjects.CommSettings.SerialComm.PacketSizeNormal;
                        iMaintPacketDelay = WindLDR.Globals.Objects.GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal;
                    }
                    
                    // The request carries the unframed file length, not the doubled hex length; a
                    // refused request throws and is reported below.
                    if (SendProgramTransferRequest((byte)'W', transferMode, (int)lProgramSize))
                    {
                        // Sized for the string form: 4 header bytes, 2n data characters, 2
                        // checksum characters and CR, i.e. 2n+7; binary mode uses only the first
                        // n+7 bytes.
                        byte[] bufferEtxWithHeaderAndChecksum = new byte[(2 * lProgramSize) + 7];
                        long increment;
                        if (downloadSettings.TransferMode == 1)
                        {
                            increment = lProgramSize;
                        }
                        else
                        {
                            increment = lProgramSize * 2;
                        }
                        // Data starts at offset 4, after ENQ, the two device digits and '0'; n
                        // bytes are copied in binary mode, 2n in string mode.
                        Array.Copy(bufferEtx, 0, bufferEtxWithHeaderAndChecksum, 4, increment);
                        bufferEtx = null;
                        // lProgramSize now becomes the header-plus-data length, which is also the
                        // index of the first checksum byte; e.g. a 100-byte file in string mode
                        // gives 4 + 200 = 204.
                        if (downloadSettings.TransferMode == 1)
                        {
                            lProgramSize = lProgramSize + 4;
                        }
                        else
                        {
                            lProgramSize = 4 + (2 * lProgramSize);
                        }
                      
                        // Device number as two uppercase hex digits, e.g. 1 gives "01".
                        byte[] deviceNo = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));

                        // Header: ENQ, device number and '0'; the checksum below covers these four
                        // bytes too.
                        bufferEtxWithHeaderAndChecksum[0] = 0x05;
                        bufferEtxWithHeaderAndChecksum[1] = deviceNo[0];
                        bufferEtxWithHeaderAndChecksum[2] = deviceNo[1];
                        bufferEtxWithHeaderAndChecksum[3] = (byte)'0';
                        // BCC over everything before the checksum position, written as two hex
                        // characters.
                        var chkSum = String.Format("{0:X2}", CalculateBCC(bufferEtxWithHeaderAndChecksum, (int)lProgramSize)).ToCharArray();
                        bufferEtxWithHeaderAndChecksum[lProgramSize] = (byte)chkSum[0];
                        bufferEtxWithHeaderAndChecksum[lProgramSize + 1] = (byte)chkSum[1];
                        bufferEtxWithHeaderAndChecksum[lProgramSize + 2] = 0x0D;
                        // Total frame length including checksum and CR; for the 100-byte string
                        // example, 204 + 3 = 207 bytes go out.
                        lProgramSize = lProgramSize + 3;
                        int index = 0;
                        // Packet size 1 is kept only if a later branch does not replace it.
                        int iPacketSize = 1;
                        // Over Ethernet the packet size depends on the path: 32 bytes with a
                        // quartered delay over pass-through, 128 bytes for FC5A_D12, otherwise the
                        // configured Ethernet size.
                        if (WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType == Globals.PLCCommunication.CommunicationSettings.ConnectionType.Ethernet)
                        {
                            if (WasPassThrough)
                            {
                                iMaintPacketDelay /= 4;
                                iPacketSize = 32;
                            }
                            else if (WindLDR.Globals.Functions.GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.FC5A_D12)
                            {
                                iPacketSize = 128;
                            }
                            else
                            {
                                iPacketSize = WindLDR.Globals.Objects.GlobalObjects.CommSettings.EthernetComm.PacketSizeInBytes;
                            }
                            // Caps packets at one twentieth of the frame so the transfer takes
                            // about 20 or more packets; the 207-byte example gives min(128, 10) =
                            // 10.
                            iPacketSize = (int)(Math.Min(iPacketSize, lProgramSize / 20));
                            // Frames shorter than 20 bytes give 0 here, so the size is raised to
                            // 1.
                            if (iPacketSize <= 0)
                            {
                                iPacketSize = 1;
                            }
                            // When the Ethernet settings are not in pass-through, the delay is
                            // replaced by the configured Ethernet delay: FC5A_D12 raises it to at
                            // least 15 ms, other models add 30 ms, so a configured 5 ms becomes 15
                            // ms or 35 ms.
                            if (!WindLDR.Globals.Objects.GlobalObjects.CommSettings.EthernetComm.IsPassthrough)
                            {
                                iMaintPacketDelay = WindLDR.Globals.Objects.GlobalObjects.CommSettings.EthernetComm.PacketDelay;
                                if ((WindLDR.Globals.Functions.GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.FC5A_D12) && (iMaintPacketDelay < DownloadDelayMinValueFC5AD12))
                                {
                                    iMaintPacketDelay = DownloadDelayMinValueFC5AD12;
                                }
                                if (WindLDR.Globals.Functions.GlobalFunctions.PLCType != Globals.Enums.EnumPLCTypes.FC5A_D12)
                                {
                                    iMaintPacketDelay += DownloadDelayOffset;
                                }
                            }
                        }
                        else
                        {
                            // Serial uses the size chosen above from the pass-through or serial
                            // settings.
                            iPacketSize = iMaintPacketSize;
                        }

                        // On a phone connection the delay becomes frame length / 20 / 2 ms, with
                        // integer division; the 207-byte frame gives 10 / 2 = 5 ms.
                        if (WindLDR.Globals.Functions.GlobalFunctions.IsPhoneConnected())
                        {
                            iMaintPacketDelay = (int)((lProgramSize / 20) / 2);
                        }
                        var percentDownloaded = 0;
                        // The current data-bit setting is saved so it can be restored after a
                        // binary transfer.
                        var iExistingDataBitsSetting = WindLDR.Globals.Objects.GlobalObjects.CommSettings.GetDataBits();
                        if (downloadSettings.TransferMode == 1)
                        {
                            // Binary transfer needs 8 data bits because the data bytes use the
                            // full byte range.
                            m_connection.ChangeConnectionSetting("DATABITS", 8);
                        }
                        // Passed by reference to every packet send and then to the reply read, so
                        // the reply read uses the value the sends leave there.
                        var zeroMaintComm = default(WindLDR.PLCCommunication.HGxG_Pass_Through.ProtocolConversionModule);
                        // Progress is reported each time the percentage passes the next multiple
                        // of 10.
                        int progressStep = 10;
                        // For Download
                        while (index < lProgramSize)
                        {
                            // The last packet shrinks to whatever remains of the frame.
                            if ((lProgramSize - index) < iPacketSize)
                            {
                                iPacketSize = (int)(lProgramSize - index);
                            }
                            byte[] bufferToSend = new byte[iPacketSize];
                            uint count = 0;
                            for (int i = index; i <= index + iPacketSize - 1; i++)
                            {
                                bufferToSend[count++] = bufferEtxWithHeaderAndChecksum[i];
                            }

                            // Here, should not receive any reply
                            if (!SendMaintenanceData(bufferToSend, iPacketSize, ref zeroMaintComm))
                            {
                                // Data bits are restored before the throw so a failed send does
                                // not leave the line at 8 bits.
                                if (downloadSettings.TransferMode == 1)
                                {
                                    m_connection.ChangeConnectionSetting("DATABITS", iExistingDataBitsSetting);
                                }
                                throw new WindLDR.CommonExceptions.PLCCommunicationError(1, 2, -1, 2);
                            }

                            index += iPacketSize;
                            // Integer percentage of the frame sent; if one packet skips several
                            // steps, the step still advances by only 10, so the following packets
                            // report again until it catches up.
                            percentDownloaded = index * 100 / (int)lProgramSize;
                            if (percentDownloaded >= progressStep)
                            {
                                this.ShowProgess(percentDownloaded, index);
                                progressStep += 10;
                            }
                            // The delay follows every packet, including the last one.
                            System.Threading.Thread.Sleep(iMaintPacketDelay);
                        }
                        ShowProgess(100, index);

                        // Wait to read the checksum
                        long timeoutForReceive = 5000;
                        if (downloadSettings.TransferMode != 1)
                        {
                            timeoutForReceive = timeoutForReceive * 2;
                        }
                        if (WindLDR.Globals.Functions.GlobalFunctions.IsPhoneConnected())
                        {
                            // On a phone connection there is an extra wait of 16 packet delays
                            // before the reply is read.
                            System.Threading.Thread.Sleep(iMaintPacketDelay * 16);
                        }
                        var bytesReceived = 0;
                        sPLCResponse = new byte[80];
                        // Reads at most 80 bytes; -1 means nothing usable arrived in time.
                        bytesReceived = (int)RecvMaintenanceData(ref sPLCResponse, 80, zeroMaintComm, (uint)timeoutForReceive);
                        if (downloadSettings.TransferMode == 1)
                        {
                            // Restoring the data bits comes before the reply checks, so a missing
                            // or bad reply still leaves the line as it was.
                            m_connection.ChangeConnectionSetting("DATABITS", iExistingDataBitsSetting);
                        }
                        if (bytesReceived == -1)
                        {
                            throw new WindLDR.CommonExceptions.PLCCommunicationError(1, 2, -1, 2);
                        }
                        // Any rejected reply throws the same communication error as a failed send.
                        if (VerifyReply(sPLCResponse, bytesReceived) == false)
                        {
                            throw new WindLDR.CommonExceptions.PLCCommunicationError(1, 2, -1, 2);
                        }
                        return true;
                    }
                    else
                    {
                        // The PLC refused or did not confirm the transfer request.
                        throw new WindLDR.CommonExceptions.PLCCommunicationError(1, 2, -1, 2);
                    }
                }
            }
            catch (WindLDR.CommonExceptions.PLCCommunicationError ex)
            {
                // Reports every communication failure from the steps above and turns it into
                // false.
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)ex.Caption, (PlcCommunicationResourceId)ex.Title, 17);
                return false;
            }
        }

        /// <summary>
        /// Reads the program from the PLC using the original framed protocol. The PLC's model and
        /// protection come from the operating status, the program size from a maintenance request,
        /// and the program from a frame of the same layout as the download: 4 header bytes, data, 2
        /// checksum characters, CR. String-mode data is decoded from hex pairs before the file is
        /// written.
        /// </summary>
        private Boolean UploadProgramWithOriginalProtocol(CommonInterfaces.IUploadSettings uploadSettings)
        {
            byte[] bResponse = null;
            WindLDR.CommonInterfaces.RungManagement.ILadder ladder = null;
            byte[] RespLen = new byte[50];
            bool WasPassThrough = WindLDR.Globals.Objects.GlobalObjects.CommSettings.IsPassthrough;

            //Uploading is Always done in Auto mode.
            // ASCII mode is not there
            if (MakeConnectionWithPLC(false, true) == false)
            {
                return false;
            }


            lock (sync)
            {
                try
                {
                    // A non-zero return means the operating status was read; protection and model
                    // are taken only from that reply.
                    if (ReadPLCOperatingStatus(ref RespLen) != 0)
                    {
                        var protectionStatus = GetPLCProtectionStatus(RespLen);
                        // Read-protected and monitor-protected states (with or without error)
                        // close the port and throw a plain Exception, which is not caught in this
                        // method and reaches UploadProgram.
                        if (protectionStatus == ProtectType.COMPLETE_PROTECT ||
                           protectionStatus == ProtectType.MONITOR_PROTECT ||
                           protectionStatus == ProtectType.ERROR_COMPLETE_PROTECT ||
                           protectionStatus == ProtectType.ERROR_MONITOR_PROTECT)
                        {
                            m_connection.Close();
                            throw new Exception("Port is Write Protected");
                        }
                        ladder = new WindLDR.DataClasses.Ladder();
                        // Byte 3 is the model character; a character not listed leaves enumPlcType
                        // as it was before.
                        switch (Convert.ToChar(RespLen[3]))
                        {
                            case '8':
                                enumPlcType = Globals.Enums.EnumPLCTypes.FC5A_D32_Comm;
                                break;
                            case '9':
                                enumPlcType = Globals.Enums.EnumPLCTypes.FC5A_D16R_Comm;
                                break;
                            case 'B':
                                enumPlcType = Globals.Enums.EnumPLCTypes.FC5A_D12_Comm;
                                break;
                            case '0':
                                enumPlcType = Globals.Enums.EnumPLCTypes.FC5AD_D32EI;
                                break;
                            case '1':
                                enumPlcType = Globals.Enums.EnumPLCTypes.FC5AD_D16REI;
                                break;
                            case '2':
                                enumPlcType = Globals.Enums.EnumPLCTypes.FC5AD_T16CEI;
                                break;
                            case '3':
                                enumPlcType = Globals.Enums.EnumPLCTypes.FC5A_D32EI_16CC1;
                                break;
                            case '4':
                                enumPlcType = Globals.Enums.EnumPLCTypes.FC5AD_4BPCEI;
                                break;
                            case '6':
                                enumPlcType = Globals.Enums.EnumPLCTypes.FC5A_D32EI_Comm;
                                break;
                            case 'A':
                                enumPlcType = Globals.Enums.EnumPLCTypes.FC5A_D12;
                                break;
                            case 'C':
                                enumPlcType = Globals.Enums.EnumPLCTypes.FC5A_D32;
                                break;
                            case 'E':
                                enumPlcType = Globals.Enums.EnumPLCTypes.FC5A_D16R;
                                break;

                        }
                    }
                    ladder.SetPlc(enumPlcType);

                    byte[] sPLCResponse = new byte[80];
                    // The maintenance request asks for up to 65535 bytes.
                    Int32 iBytestoRead = 65535;
                    // Same mode codes as the download request: 80 (0x50) for the string form, 0x70
                    // for binary.
                    byte MaintReqType = 80;
                    if (uploadSettings.TransferMode == 1)
                    {
                        MaintReqType = 0x70;
                    }

                    byte[] ResponseToReq = new byte[80];
                    // Waits 500 ms for the reply to the size request; no reply closes the port and
                    // gives false.
                    if (SendMaintenanceReqestData(MaintReqType, iBytestoRead, ref ResponseToReq, 80, 500) == -1)
                    {
                        m_connection.Close();
                        return false;
                    }

                    UInt32 programSize = 0;
                    // An ACK (6) with '!' at offset 3 carries the size as eight ASCII hex digits
                    // at offsets 5–12, e.g. "00000400" gives 1024, which the ladder's PLC object
                    // turns into the total code size.
                    if (ResponseToReq[0x0] == 6 && '!' == ResponseToReq[3])
                    {
                        byte[] bTotalSize = new byte[8 + 1];
                        Array.Copy(ResponseToReq, 5, bTotalSize, 0, 8);
                        bTotalSize[8] = 0;
                        long lSize;
                        lSize = long.Parse(Encoding.ASCII.GetString(bTotalSize), System.Globalization.NumberStyles.HexNumber);
                        programSize = (UInt32)ladder.GetPlc().GetTotalCodeSize(lSize);
                    }
                    else if ((ResponseToReq[0x0] == 6 && '2' == ResponseToReq[3]) && ('1' == ResponseToReq[4]) && ('3' == ResponseToReq[5]))
                    {
                        m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload, PlcCommunicationResourceId.IDS_UploadFailed, PlcCommunicationResourceId.IDS_NGCodeFc5aCpuPortError, 2, false, 17);
                        m_connection.Close();
                        return false;
                    }
                    else if ((ResponseToReq[0x0] == 6 && '2' == ResponseToReq[3]) && ('1' == ResponseToReq[4]) && ('4' == ResponseToReq[5]))
                    {
                        m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload, PlcCommunicationResourceId.IDS_UploadFailed, PlcCommunicationResourceId.IDS_MemoryCartrigeError, 2, false, 129);
                        m_connection.Close();
                        return false;
                    }
                    else
                    {
                        // Any other reply is treated as a garbled transmission.
                        m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload, PlcCommunicationResourceId.IDS_UploadFailed, PlcCommunicationResourceId.IDS_TransmissionGarbled, 2, false, 17);
                        m_connection.Close();
                        return false;
                    }
                    long readSize;
                    // Expected frame length: n+7 in binary mode, 2n+7 in string mode, matching the
                    // download frame layout.
                    if (uploadSettings.TransferMode == 1)
                    {
                        readSize = programSize + 7;
                    }
                    else
                    {
                        readSize = (2 * programSize) + 7;
                    }
                    // One byte longer than the expected frame.
                    bResponse = new byte[(Int32)readSize + 1];
                    System.Threading.Thread.Sleep(2);
                    if (uploadSettings.TransferMode == 1)
                    {
                        // Binary upload switches the line to 8 data bits; PostUploadSetting later
                        // sets 7.
                        PreUploadSetting();
                    }
                    byte[] cmd = UploadCommand();
                    var passThruCommandConverter = default(WindLDR.PLCCommunication.HGxG_Pass_Through.ProtocolConversionModule);

                    if (WasPassThrough == true)
                    {
                        // Over pass-through, adds 30 bytes per pass-through packet plus 30 more,
                        // e.g. 2055 bytes with 512-byte packets gives 2055 + 4 × 30 + 30 = 2205;
                        // this larger value only scales the progress there.
                        readSize = readSize + ((readSize / WindLDR.Globals.Objects.GlobalObjects.CommSettings.GetPassthroughPacketSize()) * 30) + 30;
                    }
                    // For upload.
                    if (SendMaintenanceData(cmd, NoOfBytesUpload, ref passThruCommandConverter) == false)
                    {
                        m_connection.Close();
                        return false;
                    }

                    int bytesReceived = 0;
                    byte[] chunk = null;
                    var totalReceived = 0;
                    int progressStep = 10;
                    if (WasPassThrough == true)
                    {
                        // Reads 512-byte blocks until three reads in a row return nothing; the
                        // capacity is only a size hint.
                        var payloadBytes = new List<byte>(3 * 512 + 65 * 1024);
                        var receiveBuffer = new byte[512];
                        int received;
                        int trials;
                        do
                        {
                            trials = 0;
                            do
                            {
                                trials++;
                                received = m_connection.Read(ref receiveBuffer, 512);
                            } while (received == 0 && trials < 3);
                            bytesReceived += received;
                            for (int i = 0; i < received; i++)
                            {
                                payloadBytes.Add(receiveBuffer[i]);
                                // Progress is computed per received byte against the enlarged
                                // pass-through size.
                                totalReceived = (int)(bytesReceived * 100 / readSize);
                                if (totalReceived >= progressStep)
                                {
                                    ShowProgess(totalReceived, bytesReceived);
                                    progressStep += 10;
                                }
                            }
                        } while (received > 0);
                        ShowProgess(100, bytesReceived);

                        // The raw stream is split into pass-through packets, each decoded, and the
                        // payloads joined; the decoded length becomes the received count.
                        var packets = WindLDR.PLCCommunication.HGxG_Pass_Through.ProtocolConversionModule.BreakIntoPackets(payloadBytes);
                        var packetsReceived = packets.Count;
                        var decodedPayloadAsList = new List<byte>();
                        for (int i = 0; i < packetsReceived; i++)
                        {
                            decodedPayloadAsList.AddRange(passThruCommandConverter.DecodeReply(packets[i]));
                        }
                        bResponse = decodedPayloadAsList.ToArray();
                        bytesReceived = bResponse.Length;
                    }
                    else
                    {
                        // Direct connection: reads in chunks of up to 100 bytes until the expected
                        // frame length is reached, shortening the last chunk to the remainder.
                        Int32 iChunkSize = 100;
                        do
                        {
                            if ((readSize - bytesReceived) < 100)
                            {
                                iChunkSize = (Int32)(readSize - bytesReceived);
                            }
                            chunk = new byte[iChunkSize + 1];
                            int bytesReceivedPerChunk = 0;
                            if (WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType == WindLDR.Globals.PLCCommunication.CommunicationSettings.ConnectionType.Ethernet && WindLDR.Globals.Objects.GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP == true)
                            {
                                // Over Modbus TCP the receive fills chunk, and its whole length is
                                // taken as the byte count.
                                modbusTCP.Recv(m_connection, ref chunk);
                                bytesReceivedPerChunk = chunk.Length;
                            }
                            else
                            {
                                bytesReceivedPerChunk = m_connection.Read(ref chunk, iChunkSize);
                            }
                            // Only a positive count is copied; a negative count is neither copied
                            // nor treated as the end, so the loop reads again.
                            if (bytesReceivedPerChunk > 0)
                            {
                                Array.Copy(chunk, 0, bResponse, bytesReceived, bytesReceivedPerChunk);
                                bytesReceived += bytesReceivedPerChunk;
                                totalReceived = (int)(bytesReceived * 100 / readSize);
                                if (totalReceived >= progressStep)
                                {
                                    ShowProgess(totalReceived, bytesReceived);
                                    progressStep += 10;
                                }
                            }
                            else if (bytesReceivedPerChunk == 0)
                            {
                                cmd = null;
                                m_connection.Close();
                                return false;
                            }
                        } while (bytesReceived < readSize);
                    }
                    ShowProgess(100, bytesReceived);
                    if (uploadSettings.TransferMode == 1)
                    {
                        PostUploadSetting();
                    }
                    // String-mode uploads wait one second before the reply is checked.
                    if (uploadSettings.TransferMode != 1)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    // Checks the whole received frame, using the number of bytes actually
                    // received.
                    if (!VerifyReply(bResponse, bytesReceived))
                    {
                        cmd = null;
                        return false;
                    }
                    else
                    {
                        if (uploadSettings.TransferMode != 1)
                        {
                            // Decodes hex pairs: byte i comes from the characters at offsets 4+2i
                            // and 5+2i, e.g. '1','F' gives 0x1F; a pair that is not hex returns
                            // false.
                            byte[] tempPack = new byte[(Int32)programSize + 1];
                            Int32 temp1 = 0;
                            {
                                //Make the data into binary... since we got it in ACII
                                string sTemp;
                                Int32 itemp = 0;
                                do
                                {
                                    temp1 = (2 * itemp) + 4;
                                    try
                                    {
                                        // The two characters are joined as they are, giving a
                                        // two-character hex string for Convert.ToByte.
                                        sTemp = string.Format("{0:X}{1:X}", (char)bResponse[temp1], (char)bResponse[temp1 + 1]);
                                        tempPack[itemp] = Convert.ToByte(sTemp, 16);
                                    }
                                    catch (Exception)
                                    {
                                        return false;
                                    }
                                    itemp++;
                                } while (itemp < programSize);
                            }
                            // The decoded bytes overwrite the start of the hex text from offset 4,
                            // so in both modes the program sits at offsets 4 to 4+n−1 when the
                            // file is written.
                            tempPack.CopyTo(bResponse, 4);
                        }
                        // Writes the program using the size from the size request, not the
                        // received byte count.
                        if (WriteUploadDataToFile(uploadSettings.UploadFileName, bResponse, programSize))
                        {
                            byte[] uploadData = null;
                            // For FC5A_D12 with web pages requested, the image is saved as
                            // MPFSImg2.bin beside the upload file; a failure only shows a message,
                            // and the upload still returns true.
                            if (enumPlcType.Equals(WindLDR.Globals.Enums.EnumPLCTypes.FC5A_D12) && uploadSettings.UploadUserWebPages)
                            {
                                if (UploadCustomHTMLData(out uploadData))
                                {
                                    string targetFilename = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(uploadSettings.UploadFileName)) + "MPFSImg2.bin";
                                    WindLDR.Globals.Functions.GlobalFunctions.WriteDataToFile(uploadData, targetFilename);
                                }
                                else
                                {
                                    m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload, PlcCommunicationResourceId.IDS_UploadSucceeded, PlcCommunicationResourceId.IDS_UploadUserWebPagesFailed, 3, false, 17);
                                }
                            }

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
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
                catch (WindLDR.CommonExceptions.PLCCommunicationError ex)
                {
                    // Communication errors are shown to the user and give false.
                    m_CommError.ShowErrorMessage((PlcCommunicationResourceId)ex.Caption, (PlcCommunicationResourceId)ex.Title, 17);
                    return false;
                }
            }
        }

        /// <summary>
        /// Decides whether the web-page image is sent after a program download: only on FC5A_D12,
        /// not over a serial pass-through unless USB CDC is used, and only when MPFSImg2.bin exists
        /// beside the program file and web pages were requested. Returns true whenever no transfer
        /// is attempted.
        /// </summary>
        private bool DownloadCustomHTMLData(CommonInterfaces.IDownLoadSettings downloadSettings, bool isPassThrough)
        {
            bool result = true;
            if (WindLDR.Globals.Functions.GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.FC5A_D12)
            {
                if (isPassThrough == false
                    || WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType != Globals.PLCCommunication.CommunicationSettings.ConnectionType.Serial
                    || WindLDR.Globals.Objects.GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed)
                {
                    var customHTMLOutputFilePath = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(downloadSettings.DownloadFileName)) + "MPFSImg2.bin";
                    if (File.Exists(customHTMLOutputFilePath) && downloadSettings.DownloadUserWebPages)
                    {
                        if (DownloadCustomHTMLData(customHTMLOutputFilePath, downloadSettings, WindLDR.Globals.Objects.GlobalObjects.CommSettings.EthernetComm.PacketDelay))
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Shows the final success or failure message unless the download was automatic. The
        /// default scenario reports plain success or success with a web-page failure; a run-time
        /// download uses ConfirmTestProgram to choose between success and failure.
        /// </summary>
        private void FinalizeDownloadProcess(CommonInterfaces.IDownLoadSettings downloadSettings, bool isPassThrough, bool isUserWebPagesDownloaded)
        {
            if (downloadSettings.AutoDownload == false)
            {
                switch (downloadSettings.DownloadScenario)
                {
                    default:
                        if (isUserWebPagesDownloaded)
                        {
                            m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage, PlcCommunicationResourceId.IDS_DownloadSucceeded, 3, false, 120);
                        }
                        else
                        {
                            m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage, PlcCommunicationResourceId.IDS_DownloadSucceeded, PlcCommunicationResourceId.IDS_DownloadUserWebPagesFailed, 3, false, 120);
                        }
                        break;
                    case Globals.Enums.DownloadDialogType.TestWriteProgram:
                        m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage, PlcCommunicationResourceId.IDS_DownloadSucceeded, PlcCommunicationResourceId.IDS_OnlineTestWriteSuccessful, 3, false, 120);
                        break;
                    case Globals.Enums.DownloadDialogType.RunTimeProgramDownload:
                        if (ConfirmTestProgram() == true)
                        {
                            m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage, PlcCommunicationResourceId.IDS_DownloadSucceeded, PlcCommunicationResourceId.IDS_DownloadDuringRunSuccessful, 3, false, 120);
                        }
                        else
                        {
                            m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage, PlcCommunicationResourceId.IDS_DownloadFailed, PlcCommunicationResourceId.IDS_DownloadDuringRunFailed, 3, false, 120);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the web-page image file in chunks of up to 256 bytes, each framed with its byte
        /// offset and checked against the PLC's reply within 1000 ms. Returns false without sending
        /// for models other than FC5A_D12, for pass-through, and for serial without USB CDC. The
        /// delay argument is replaced inside the lock from the Ethernet or serial settings.
        /// </summary>
        private bool DownloadCustomHTMLData(string customHTMLOutputFilePath, CommonInterfaces.IDownLoadSettings downloadSettings, int delayInMSec)
        {
            bool result = false;
            byte[] sPLCResponse = new byte[80];
            if (WindLDR.Globals.Functions.GlobalFunctions.PLCType != Globals.Enums.EnumPLCTypes.FC5A_D12
                || WindLDR.Globals.Objects.GlobalObjects.CommSettings.IsPassthrough
                || (WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType == Globals.PLCCommunication.CommunicationSettings.ConnectionType.Serial
                    && !WindLDR.Globals.Objects.GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed))
            {
                return result;
            }
            try
            {
                if (m_connection.IsPortOpen == false)
                {
                    lock (sync)
                    {
                        if (InitializeCommunication(true) == false)
                        {
                            m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                            return false;
                        }
                    }
                }

                long programSizeInBytes = 0L;
                byte[] fileStreamToSend = PackDownLoadData(customHTMLOutputFilePath, out programSizeInBytes);

                lock (sync)
                {
                    if (WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType == Globals.PLCCommunication.CommunicationSettings.ConnectionType.Ethernet)
                    {
                        // Over Ethernet the configured packet delay is raised to at least 15 ms.
                        delayInMSec = WindLDR.Globals.Objects.GlobalObjects.CommSettings.EthernetComm.PacketDelay;
                        if (delayInMSec < DownloadDelayMinValueFC5AD12)
                        {
                            delayInMSec = DownloadDelayMinValueFC5AD12;
                        }
                    }
                    else
                    {
                        delayInMSec = WindLDR.Globals.Objects.GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal;
                    }

                    // A write request announcing the file size must be accepted before any chunk
                    // is sent.
                    if (SendPICFileDataTransferRequest(Request.Write, programSizeInBytes))
                    {
                        // Copies exactly the file length, leaving out the 10 spare bytes from
                        // PackDownLoadData.
                        byte[] bufferToSend = new byte[programSizeInBytes];

                        Array.Copy(fileStreamToSend, 0, bufferToSend, 0, programSizeInBytes);
                        int bufferPosition = 0;
                        int progressStep = 10;
                        int chunkByteSize = 256;
                        byte[] chunk = new byte[chunkByteSize];
                        byte[] deviceNo = Encoding.ASCII.GetBytes(GetDeviceNumber().ToString("X2"));
                        Boolean notLast = true;
                        int nextChunkIndex = 0;
                        uint RMaintPackDataWaitTime = 1000;
                        result = true;
                        // Stops after the first chunk whose write or reply fails; that chunk still
                        // advances the offset and waits the delay.
                        while (nextChunkIndex < programSizeInBytes & result == true)
                        {
                            // A remainder of exactly 256 bytes is already the last chunk; e.g. 600
                            // bytes go out as 256, 256 and a final 88.
                            if (programSizeInBytes - nextChunkIndex <= chunkByteSize)
                            {
                                // The flag marks the final chunk, which is the remainder of up
                                // to 256 bytes.
                                notLast = false;
                                chunkByteSize = (int)programSizeInBytes - nextChunkIndex;
                            }

                            chunk = new byte[chunkByteSize];
                            Array.Copy(bufferToSend, nextChunkIndex, chunk, 0, chunkByteSize);
                            int dataBytes = chunkByteSize;
                            // The chunk's file offset goes into the frame as its address, so the
                            // PLC can place each chunk.
                            byte[] chunkCommand = PICDataChunkTransferRequestCommand(chunk, dataBytes, deviceNo, notLast, nextChunkIndex);
                            if (m_connection.Write(chunkCommand, chunkCommand.Length) != chunkCommand.Length) // Total data chunk transmit
                            {
                                result = false;
                            }
                            else // Data chunk transmitted successfully
                            {
                                int wBytes = GetReplyFromPLC(ref sPLCResponse, 80, RMaintPackDataWaitTime, false);
                                result = VerifyReplyForCustomHTML(sPLCResponse, wBytes);
                            }

                            nextChunkIndex += chunkByteSize;
                            System.Console.WriteLine("Bytes written: {0}/{1}", nextChunkIndex, programSizeInBytes);
                            // Integer percentage of the file sent, reported at each 10 percent
                            // step.
                            bufferPosition = (nextChunkIndex * 100) / (int)programSizeInBytes;
                            if (bufferPosition >= progressStep)
                            {
                                this.ShowProgess(bufferPosition, nextChunkIndex);
                                progressStep += 10;
                            }
                            System.Threading.Thread.Sleep(delayInMSec);
                        }

                        ShowProgess(100, nextChunkIndex);
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch (WindLDR.CommonExceptions.PLCCommunicationError ex)
            {
                result = false;
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)ex.Caption, (PlcCommunicationResourceId)ex.Title, 17);
            }
            return result;
        }

        // Transfers the program from the PLC to the PC
        public override Boolean UploadProgram(CommonInterfaces.IUploadSettings uploadSettings)
        {
            Boolean bResult = false;
            try
            {
                DisablePassThroughHostCommunication();
                if (CanOriginalProtocolUse())
                {
                    bResult = UploadProgramWithOriginalProtocol(uploadSettings);
                }
                else
                {
                    // The base path is always run in string mode, whatever the caller asked for.
                    uploadSettings.TransferMode = 0; // Always string mode here.
                    bResult = base.UploadProgram(uploadSettings);
                }
            }
            catch (Exception)
            {
                bResult = false;
            }
            finally
            {
                EnablePassThroughHostCommunication();
                m_connection.Close();
            }

            return bResult;
        }

        /// <summary>
        /// True when the operating status reports read, write or read-write protection. With
        /// checkSysVersion, false is returned first when the firmware cannot be read or reads below
        /// 110 as decimal digits.
        /// </summary>
        public override Boolean IsProtected(Boolean checkSysVersion)
        {
            var version = -1;
            byte[] sPLCResponse;

            if (checkSysVersion)
            {
                lock (sync)
                {
                    version = ReadPlcFirmwareVersion();
                }
                if (version == -1)
                {
                    return false;
                }

                // Same hex-digit rereading as in CanOriginalProtocolUse, e.g. 0x110 becomes 110.
                Int32.TryParse(version.ToString("X3"), out version);
                if (version < FC5A_BOOK_SYSTEM_VER_110)
                {
                    return false;
                }
            }
            sPLCResponse = new byte[50];
            lock (sync)
            {
                if (ReadPLCOperatingStatus(ref sPLCResponse) != 0)
                {
                    // Byte 2 of the status is an ASCII digit; subtracting 48 ('0') turns e.g. '2'
                    // into 2 before the cast to the protection mode.
                    switch ((WindLDR.Globals.Enums.ProtectProgramMode)(sPLCResponse[2] - 48))
                    {
                        case WindLDR.Globals.Enums.ProtectProgramMode.ReadWriteProtected:
                        case WindLDR.Globals.Enums.ProtectProgramMode.ReadProtected:
                        case WindLDR.Globals.Enums.ProtectProgramMode.WriteProtected:
                            {
                                return true;
                            }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the whole file into a buffer 10 bytes longer than the file and reports the file
        /// length; the extra bytes stay zero. Throws when the name is null or empty or the file is
        /// missing.
        /// </summary>
        public override Byte[] PackDownLoadData(String fileName, out long programSizeInBytes)
        {
            if (fileName == String.Empty || fileName == null)
            {
                throw new ArgumentNullException("File name cannot be empty");
            }

            if (File.Exists(fileName) == false)
            {
                throw new FileNotFoundException("File Does not exists");
            }
            byte[] memoryBuffer;
            long fileSizeBytes = 0L;
            FileStream programFile = File.OpenRead(fileName);
            fileSizeBytes = programFile.Length;
            memoryBuffer = new byte[fileSizeBytes + 10L];

            programFile.Read(memoryBuffer, 0, (int)fileSizeBytes);
            programFile.Close();

            programSizeInBytes = fileSizeBytes;
            return memoryBuffer;
        }

        /// <summary>
        /// For 'R' the request is only sent and the send result returned, with no reply read. Any
        /// other request type reads up to 80 bytes within the global timeout and succeeds only if
        /// VerifyReply accepts the reply; a missing reply on a direct link returns false at once.
        /// </summary>
        protected override Boolean SendProgramTransferRequest(byte requestType, byte TransferMode, int programSize)
        {
            byte[] cmd;
            byte[] response;
            int bytesReceived;
            Boolean result = true;
            uint timeout = (uint)(WindLDR.Globals.Objects.GlobalObjects.CommSettings.GetTimeout());

            cmd = ProgramTransferRequestCommand(requestType, TransferMode, programSize);
            response = new byte[80];
            bytesReceived = 0;
            if (requestType == (byte)'R')
            {
                var passThruCommandConverter = default(WindLDR.PLCCommunication.HGxG_Pass_Through.ProtocolConversionModule);
                result = SendMaintenanceData(cmd, cmd.Length, ref passThruCommandConverter);
            }
            else
            {
                bytesReceived = SendMaintenanceData(cmd, cmd.Length, ref response, 80, timeout, 0, null, null, null, -1, false);
                if (WindLDR.Globals.Objects.GlobalObjects.CommSettings.IsPassthrough || (WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType == WindLDR.Globals.PLCCommunication.CommunicationSettings.ConnectionType.Ethernet && WindLDR.Globals.Objects.GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP == true))
                {
                    if (bytesReceived == -1)
                    {
                        bytesReceived = 0;
                        result = false;
                    }
                }
                else if (bytesReceived == -1)
                {
                    return false;
                }
            }

            // The response buffer always has 80 bytes, so every 'R' request returns here.
            if (requestType == (byte)'R' && response.Length != 0)
            {
                return result;
            }

            if (VerifyReply(response, bytesReceived) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the web-page write request and waits up to 1000 ms for a reply; a short write, no
        /// reply or a reply rejected by VerifyReplyForCustomHTML gives false.
        /// </summary>
        private bool SendPICFileDataTransferRequest(Request requestType, long programSize)
        {
            bool result = false;
            byte[] cmd = PICDataTransferRequestCommand(requestType, programSize);
            byte[] response = new byte[80];
            int bytesReceived = 0;
            uint timeout = 1000;

            if (m_connection.Write(cmd, cmd.Length) == cmd.Length)
            {
                bytesReceived = GetReplyFromPLC(ref response, 80, timeout, false);
                result = (bytesReceived == -1) ? false : true;
            }

            if (result && !VerifyReplyForCustomHTML(response, bytesReceived))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Chunk frame: STX, device number, '1' for more chunks or '0' for the last, "WHB", 8 hex
        /// address digits, 4 hex count digits, the raw data, a BCC over all of these as two hex
        /// characters, and CR. The frame is n+22 bytes long; 256 bytes at offset 512 carry
        /// "00000200" and "0100".
        /// </summary>
        private byte[] PICDataChunkTransferRequestCommand(byte[] data, int noOfBytes, byte[] deviceNo, bool notLast, int dataAddress)
        {
            List<byte> picDataTransferCmdPayload = new List<byte>();
            picDataTransferCmdPayload.Add(0x02); //STX
            picDataTransferCmdPayload.AddRange(deviceNo);
            picDataTransferCmdPayload.Add(notLast ? (byte)'1' : (byte)'0');
            picDataTransferCmdPayload.Add((byte)'W');
            picDataTransferCmdPayload.Add((byte)'H');
            picDataTransferCmdPayload.Add((byte)'B');
            picDataTransferCmdPayload.AddRange(Encoding.ASCII.GetBytes(String.Format("{0:X8}", dataAddress)));
            picDataTransferCmdPayload.AddRange(Encoding.ASCII.GetBytes(String.Format("{0:X4}", noOfBytes)));
            picDataTransferCmdPayload.AddRange(data);

            uint checksum = CalculateBCC(picDataTransferCmdPayload.ToArray());
            picDataTransferCmdPayload.AddRange(Encoding.ASCII.GetBytes(String.Format("{0:X2}", checksum)));
            picDataTransferCmdPayload.Add(0x0D); //ETX
            return picDataTransferCmdPayload.ToArray();
        }

        /// <summary>
        /// Used around binary transfers: 8 data bits for the download, with PostDownloadSetting
        /// setting 7 afterwards.
        /// </summary>
        public override void PreDownloadSetting()
        {
            m_connection.ChangeConnectionSetting("DATABITS", 8);
        }

        public override void PostDownloadSetting()
        {
            m_connection.ChangeConnectionSetting("DATABITS", 7);
        }

        /// <summary>
        /// Binary upload uses 8 data bits; PostUploadSetting sets 7 afterwards, not the setting in
        /// force before the upload.
        /// </summary>
        public override void PreUploadSetting()
        {
            m_connection.ChangeConnectionSetting("DATABITS", 8);
        }

        public override void PostUploadSetting()
        {
            m_connection.ChangeConnectionSetting("DATABITS", 7);
        }

        /// <summary>
        /// Builds the transfer request frame: ENQ, device digits, '1', the read/write byte, a mode
        /// byte, an optional model byte, 8 hex size digits, a BCC over all preceding bytes as two
        /// hex characters, and CR. Building it queries the PLC, once through CanOriginalProtocolUse
        /// and again for the operating status. E.g. a size of 1000 is sent as "000003E8".
        /// </summary>
        public override byte[] ProgramTransferRequestCommand(byte readWrite, byte transferMode, int programSize)
        {
            var progTransCmd = new List<byte>(NoOfBytesProgramTransferRequest);
            byte[] msgCode = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            byte[] programSizeInBytes = Encoding.ASCII.GetBytes(String.Format("{0:X8}", programSize));
            progTransCmd.Add(0x05);
            progTransCmd.Add(msgCode[0]);
            progTransCmd.Add(msgCode[1]);
            progTransCmd.Add((byte)'1');
            progTransCmd.Add(readWrite);


            // '>' replaces the caller's mode whenever the original protocol does not apply.
            byte tMode = CanOriginalProtocolUse() ? transferMode : (byte)'>';
            progTransCmd.Add(tMode);
            var plcOperatingStatus = new byte[50];
            var plcType = default(Globals.Enums.EnumPLCTypes);
            // If the status cannot be read, plcType keeps its default value for the switch below.
            if (ReadPLCOperatingStatus(ref plcOperatingStatus) > 0)
            {
                plcType = WindLDR.Globals.Functions.GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(plcOperatingStatus[3]);
            }
            // Only the book models listed below add a model byte; the other models send a
            // 17-byte frame.
            switch (plcType)
            {
                case Globals.Enums.EnumPLCTypes.FC5A_D16R:
                    progTransCmd.Add(FC5A_D16R_CODE);
                    break;
                case Globals.Enums.EnumPLCTypes.FC5A_D32:
                    progTransCmd.Add(FC5A_D32_CODE);
                    break;
                case Globals.Enums.EnumPLCTypes.FC5A_D12:
                    progTransCmd.Add(FC5A_D12_CODE);
                    break;
            }

            progTransCmd.Add(programSizeInBytes[0]);
            progTransCmd.Add(programSizeInBytes[1]);
            progTransCmd.Add(programSizeInBytes[2]);
            progTransCmd.Add(programSizeInBytes[3]);
            progTransCmd.Add(programSizeInBytes[4]);
            progTransCmd.Add(programSizeInBytes[5]);
            progTransCmd.Add(programSizeInBytes[6]);
            progTransCmd.Add(programSizeInBytes[7]);

            char[] chkSum = String.Format("{0:X2}", CalculateBCC(progTransCmd.ToArray())).ToCharArray();
            progTransCmd.Add((byte)chkSum[0]);
            progTransCmd.Add((byte)chkSum[1]);
            progTransCmd.Add(0x0D);
            return progTransCmd.ToArray();
        }

        /// <summary>
        /// Builds the 8-byte upload frame: ENQ, device digits, '0', 'R', a BCC over those five
        /// bytes as two hex characters, and CR.
        /// </summary>
        public byte[] UploadCommand()
        {
            byte[] msgCode = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
            var uploadCommand = new List<byte>(8);
            uploadCommand.Add(0x05);
            uploadCommand.Add(msgCode[0]);
            uploadCommand.Add(msgCode[1]);
            uploadCommand.Add((byte)'0');
            uploadCommand.Add((byte)'R');
            char[] chkSum = String.Format("{0:X2}", CalculateBCC(uploadCommand.ToArray(), 5)).ToCharArray();
            uploadCommand.Add((byte)chkSum[0]);
            uploadCommand.Add((byte)chkSum[1]);
            uploadCommand.Add(0x0D);
            return uploadCommand.ToArray();
        }
        /// <summary>
        /// Closes the connection before throwing, so the port is already shut when the exception
        /// reaches the caller.
        /// </summary>
        private void CloseConnectionAndThrowRequestError()
        {
            m_connection.Close();
            throw new Exception("Unable to send Request to PLC");
        }
        #endregion
    }
}
