/*
 * Builds the host-link frames for this PLC family on top of the base Protocol class and runs the
 * multi-step exchanges that use them. The builders assemble ASCII frames that start with ENQ or
 * STX and end with two BCC characters from CalculateBCC and a CR. The public methods send these
 * frames through the shared m_connection and check the replies. Program, comment and web-page
 * transfers run with pass-through host communication disabled, and it is enabled again afterwards.
 * A system-program update follows a fixed order: stop the PLC, send the request, send the file
 * size, stream 256-byte packets, then reconnect or re-read status registers to confirm the
 * version. Chunked communication-data replies keep their end-detection state in the
 * commProtocolInfo field between chunks.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Communications;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonExceptions;
using WindLDR.Serialization;
using WindLDR.Globals.ResourceManagement;
using WindLDR.PLCCommunication.HGxG_Pass_Through;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using DevComponents.DotNetBar.Controls;
using ProgressBar = DevComponents.DotNetBar.Controls.ProgressBarX;
using WindLDR.Globals.Objects;
using WindLDR.DataClasses.ExpansionModules;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// The application specific protocol class of FC6A, ML., etc
    /// </summary>
    class FC6AProtocol : Protocol
    {
        #region Data Members
        /// <summary>
        /// Holds the end-detection state that CheckEndIdentifierInit resets and CheckEndIdentifier
        /// updates while SendReadCommunicationDataRequest reads a reply in 4-byte chunks.
        /// CommProtocolInfo is a struct, so the methods change this field in place. Copying it to a
        /// local and changing the copy would leave the field as it was.
        /// </summary>
        internal protected CommProtocolInfo commProtocolInfo;
        /// <summary>
        /// PLC type fixed at construction. It is the global PLCType for the one-argument
        /// constructor, or the caller's type for the two-argument one.
        /// </summary>
        protected EnumPLCTypes enumPlcType;

        private const byte Continue = 0x31;
        /// <summary>
        /// Byte count of the request built by CreateSystemProgramDownloadCommand: 12 header and
        /// target bytes, two BCC characters and CR. SendSystemDownloadRequest treats a shorter
        /// write as a communication error.
        /// </summary>
        private const int systemDownloadRequestLength = 15;
        /// <summary>
        /// Length of the confirm and cancel test-mode frames: ENQ, two device-number characters,
        /// the command pair, the request type, two BCC characters and CR make 9 bytes.
        /// </summary>
        private const int confirmTestProgramLength = 9;
        private const int cancelTestProgramLength = 9;
        private const int TransferRequestSize = 80;
        /// <summary>
        /// Size of the reply buffers for transfer, size, confirm and cancel commands. It is also
        /// the maximum byte count passed to GetReplyFromPLC for those replies.
        /// </summary>
        private const int TransferReplySize = 80;
        /// <summary>
        /// Length of both CreateReadCommunicationData frames: 9 content bytes, two BCC characters
        /// and CR.
        /// </summary>
        private const int readCommunicationDataLength = 12;
        /// <summary>
        /// Expected header of a system program file, checked in PrepareSystemProgramFileToDownload.
        /// Byte 0 must equal systemFileForFC6A, byte 1 systemFileSecondByte and byte 3
        /// systemFileFourthByte. Byte 2 must be the variant code that matches the PLC type:
        /// Standard, CutDown or CAN for Brick PLCs, either Book code for a Book standard PLC, or
        /// FC6BBook for a Book cut-down PLC.
        /// </summary>
        private const byte systemFileForFC6A = 0x6A;
        private const byte systemFileSecondByte = 0x00;
        private const byte systemFileStandard = 0x05;
        private const byte systemFileCutDown = 0x06;
        private const byte systemFileCAN = 0x07;
        private const byte systemFileFC6ABook = 0x08;
        private const byte systemFileFC6BBook = 0x09;
        private const byte systemFileFC6ABookSub = 0x21;
        private const byte systemFileFourthByte = 0x01;
        /// <summary>
        /// Values of D8031 that IsMemoryCartridgeInserted accepts as a cartridge being present. Any
        /// other value counts as absent.
        /// </summary>
        private const ushort memoryCartridgeInstalled = 1;
        private const ushort memoryCartridgeAndSDCardInstalled = 3;
        /// <summary>
        /// Model bytes that ProgramTransferRequestCommand inserts after the transfer mode. The byte
        /// is chosen from the PLC type character in the live operating-status reply, and a type
        /// outside this list adds no byte.
        /// </summary>
        private const byte FC6A16XXXE_CODE = 0x67;
        private const byte FC6A24XXXE_CODE = 0x68;
        private const byte FC6A40XXXE_CODE = 0x69;
        private const byte FC6A16XXXC_CODE = 0x6A;
        private const byte FC6A24XXXC_CODE = 0x6B;
        private const byte FC6A40XXXC_CODE = 0x6C;
        private const byte FC6A40XXXEJ_CODE = 0x6D;
        private const byte FC6AD16XXCEE_CODE = 0x6E;
        private const byte FC6AD32XXCEE_CODE = 0x6F;
        private const byte FC6BD16XXC_CODE = 0x70;
        private const byte FC6BD32XXC_CODE = 0x71;
        private const int PLCRECONNECT_WAIT_MILLISEC = 1000;
        private const int PLCRECONNECT_WAIT_COUNT = 60;
        private const int HMIMODULE_RESET_WAIT_MILLISEC = 18000;
        private const int HMIMODULE_RESET_POLLING_WAITCYCLE_MILLISEC = 100;
        private const int HMIMODULE_RECOGNIZED_WAIT_MILLISEC = 5000;
        /// <summary>
        /// Byte offsets inside a 4-byte expansion-module record: status at 0, module ID at 1 and
        /// version at 3. GetExpansionModuleDeviceValue reads the record with the same offsets.
        /// </summary>
        private const int EXPANSIONMODULE_DEVICE_INFO_INDEX_STATUS = 0;
        private const int EXPANSIONMODULE_DEVICE_INFO_INDEX_CARTRIDGEID = 1;
        private const int EXPANSIONMODULE_DEVICE_INFO_INDEX_VERSION = 3;
        private const string DATAREGISTER_PREFIX = "D";
        #endregion

        #region Constructors
        public FC6AProtocol(IConnection a_connection)
            : base(a_connection)
        {
            // The type is copied from the global setting once, so a later change of
            // GlobalFunctions.PLCType does not update enumPlcType.
            enumPlcType = GlobalFunctions.PLCType;
        }

        public FC6AProtocol(IConnection a_connection, EnumPLCTypes currentPlcRemoteIOSlave)
            : base(a_connection)
        {
            // Stores the type the caller passes in place of the global PLC type.
            enumPlcType = currentPlcRemoteIOSlave;
        }
        #endregion

        /// <summary>
        /// Command to download the CMT & ladder instruction
        /// </summary>
        /// <param name="internalOperandType">Type of the operand</param>
        /// <param name="operandNumber">Operand number</param>
        /// <param name="operandValue">Operand value</param>
        /// <param name="monitorOperand">monitor operand</param>
        /// <param name="isDeviceNumberHex">is Device Number Hex</param>
        /// <returns>Command string as a byte array</returns>
        public override byte[] WriteNBytesCommand(char internalOperandType, int operandNumber, byte[] operandValue, IMonitorOperand monitorOperand, bool isDeviceNumberHex)
        {
            // Builds a write-N-bytes frame in this order: ENQ, the device number as two hex
            // digits, '0' 'W', the operand type character, the start address from
            // MakeDeviceNumberForNByte, a byte count, two ASCII characters per data byte, the BCC
            // and CR. With device number 1 the frame starts 05 '0' '1' '0' 'W'. Nothing is sent
            // here; the caller transmits the returned array.
            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            List<byte> bufferForSendingBytes = new List<byte>();

            bufferForSendingBytes.Add(0x05);     //ENQ
            bufferForSendingBytes.Add(deviceNumberAsHexaBytes[0]);
            bufferForSendingBytes.Add(deviceNumberAsHexaBytes[1]);
            bufferForSendingBytes.Add(0x30);     //REQ-CMD Upper    
            bufferForSendingBytes.Add(0x57);     //REQ-CMD Lower: Write N bytes

            bufferForSendingBytes.Add((byte)internalOperandType);       // Device Type
            // Passes 4 as the default width, so most operand types get a 4-character start
            // address. 'i' always gets 8 hex digits, and 'o' gets a unit number, a type character
            // and an 8-digit address.
            MakeDeviceNumberForNByte(internalOperandType, operandNumber, operandValue.Length, monitorOperand, 4, ref bufferForSendingBytes, isDeviceNumberHex);

            int noOfBytes = operandValue.Length;
            byte[] noOfBytesAsHexaBytes;
            
            // The 'i' type carries a 4-digit hex byte count, for example 300 bytes becomes "012C".
            // Every other type uses 2 digits, for example 10 becomes "0A". The read frame in
            // ReadNBytesCommand follows the same rule, and the two must stay in step.
            if (internalOperandType == 'i')
            {
                noOfBytesAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X4}", noOfBytes));
                bufferForSendingBytes.Add(noOfBytesAsHexaBytes[0]);
                bufferForSendingBytes.Add(noOfBytesAsHexaBytes[1]);
                bufferForSendingBytes.Add(noOfBytesAsHexaBytes[2]);
                bufferForSendingBytes.Add(noOfBytesAsHexaBytes[3]);
            }
            else
            {
                noOfBytesAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", noOfBytes));
                bufferForSendingBytes.Add(noOfBytesAsHexaBytes[0]);
                bufferForSendingBytes.Add(noOfBytesAsHexaBytes[1]);
            }

            for (int index = 0; index < noOfBytes; index++)
            {
                // For 'W' each byte is sent as two decimal digits (12 becomes "12"); for every
                // other type it is sent as two hex digits (12 becomes "0C"). Values for 'W' must
                // therefore stay within 0-99.
                if (internalOperandType == 'W')
                {
                    bufferForSendingBytes.Add(Encoding.ASCII.GetBytes(operandValue[index].ToString("D2"))[0]);
                    bufferForSendingBytes.Add(Encoding.ASCII.GetBytes(operandValue[index].ToString("D2"))[1]);
                }
                else
                {
                    bufferForSendingBytes.Add(Encoding.ASCII.GetBytes(operandValue[index].ToString("X2"))[0]);
                    bufferForSendingBytes.Add(Encoding.ASCII.GetBytes(operandValue[index].ToString("X2"))[1]);
                }
            }

            // The BCC covers everything from ENQ through the last data character and is appended
            // as two uppercase hex characters before the final CR. Bytes added after this point
            // would fall outside the check.
            char[] bccInASCIIHexaBytes = string.Format("{0:X2}", CalculateBCC(bufferForSendingBytes.ToArray())).ToCharArray();
            bufferForSendingBytes.Add((byte)bccInASCIIHexaBytes[0]);
            bufferForSendingBytes.Add((byte)bccInASCIIHexaBytes[1]);

            bufferForSendingBytes.Add(0x0D);
            return bufferForSendingBytes.ToArray();
        }

        /// <summary>
        /// makes the device number for N-byte commands
        /// </summary>
        /// <param name="internalOperandType">Operand type</param>
        /// <param name="startOperandNumber">Start operand number of the block</param>
        /// <param name="noOfBytes">Number of bytes</param>
        /// <param name="monitorOperand">monitor operand</param>
        /// <param name="defaultDeviceNumberLength">Length of the device number</param>
        /// <param name="szCommand">command to which the device number is appended</param>
        /// <param name="isDeviceNumberHex">is Device Number Hex</param>
        private void MakeDeviceNumberForNByte(char internalOperandType, int startOperandNumber, int noOfBytes, IMonitorOperand monitorOperand, int defaultDeviceNumberLength, ref List<byte> szCommand, bool isDeviceNumberHex)
        {
            // Appends the start address of an N-byte command to szCommand in place. 'A' and 'l'
            // always use hex, with 4 or 8 digits per defaultDeviceNumberLength, and 'i' always
            // uses 8 hex digits. 'o' goes through the indirection branch. Every other type uses 4
            // or 8 characters, in hex or zero-padded decimal per isDeviceNumberHex. Example:
            // operand 100 with width 4 is "0064" in hex and "0100" in decimal.
            byte[] startOperandNumberAsBytes;
            if (internalOperandType == 'A' || internalOperandType == 'l')
            {
                if (defaultDeviceNumberLength == 8)
                {
                    startOperandNumberAsBytes = Encoding.ASCII.GetBytes(string.Format("{0:X8}", startOperandNumber));
                }
                else
                {
                    startOperandNumberAsBytes = Encoding.ASCII.GetBytes(string.Format("{0:X4}", startOperandNumber));
                }
                for (int index = 0; index < defaultDeviceNumberLength; index++)
                {
                    szCommand.Add(startOperandNumberAsBytes[index]);
                }
            }
            else if (internalOperandType == 'i')
            {
                startOperandNumberAsBytes = Encoding.ASCII.GetBytes(string.Format("{0:X8}", startOperandNumber));
                for (int index = 0; index < 8; index++)
                {
                    szCommand.Add(startOperandNumberAsBytes[index]);
                }
            }
            else if (internalOperandType == 'o')//original,offline bits
            {
                // Fills indirectionDevice and unitNumberPlusAllocationNumber from the operand
                // string. The rest of the branch uses the first for the type character and
                // address, and the second for the unit number.
                GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(monitorOperand.OperandString, out String indirectionDevice, out String unitNumberPlusAllocationNumber);

                // If the given operand starts with a lowercase letter, the indirection device is
                // lowercased as well. This way the MonitorOperand built from it sees the same case
                // as the operand passed in.
                if (Char.IsLower(monitorOperand.OperandString, 0))
                {
                    indirectionDevice = indirectionDevice.ToLowerInvariant();
                }

                IMonitorOperand indirectionDeviceAsMonitorOperand = new MonitorOperand(indirectionDevice);

                // Maps the indirection device to its own type character. This call overwrites the
                // isDeviceNumberHex parameter, but the recursive call below passes true in any
                // case.
                char characterType = GetInternalOperandTypeForWriteNBytes(indirectionDeviceAsMonitorOperand, indirectionDeviceAsMonitorOperand.AllocationNumber, out isDeviceNumberHex);

                // The unit number goes out as two hex digits, for example unit 3 becomes "03". The
                // indirection device's type character follows it.
                byte[] szUnitNo = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GlobalFunctions.GetAllocationNumberValue(unitNumberPlusAllocationNumber)));
                szCommand.Add(szUnitNo[0]);
                szCommand.Add(szUnitNo[1]);

                szCommand.Add((byte)characterType);

                // CheckDeviceNo receives 'o' rather than the indirection type, together with the
                // device's allocation number and the byte count. Its result becomes the address
                // written below.
                int deviceNo = CheckDeviceNo(internalOperandType, indirectionDeviceAsMonitorOperand.AllocationNumber, noOfBytes);

                // Recurses with the indirection type, width 8 and hex forced on, so the address
                // ends as 8 hex digits, for example 1000 becomes "000003E8".
                MakeDeviceNumberForNByte(characterType, deviceNo, noOfBytes, indirectionDeviceAsMonitorOperand, 8, ref szCommand, true);
            }
            else
            {
                // Default branch: width 8 selects an 8-character address and any other width a
                // 4-character one. isDeviceNumberHex then chooses between hex and decimal digits.
                if (defaultDeviceNumberLength == 8)
                {
                    if (isDeviceNumberHex)
                    {
                        startOperandNumberAsBytes = Encoding.ASCII.GetBytes(string.Format("{0:X8}", startOperandNumber));
                    }
                    else
                    {
                        startOperandNumberAsBytes = Encoding.ASCII.GetBytes(string.Format("{0:D8}", startOperandNumber));
                    }
                }
                else
                {
                    if (isDeviceNumberHex)
                    {
                        startOperandNumberAsBytes = Encoding.ASCII.GetBytes(string.Format("{0:X4}", startOperandNumber));
                    }
                    else
                    {
                        startOperandNumberAsBytes = Encoding.ASCII.GetBytes(string.Format("{0:D4}", startOperandNumber));
                    }
                }

                for (int index = 0; index < defaultDeviceNumberLength; index++)
                {
                    szCommand.Add(startOperandNumberAsBytes[index]);
                }
            }
        }

        /// <summary>
        /// Method to get operand type based on monitor operand to use WN command
        /// </summary>
        /// <param name="monitorOperand">operand</param>
        /// <param name="l_iOperandNumber">allocation number</param>
        /// <param name="isDeviceNumberHex">device number hex flag</param>
        /// <returns>returns corresponding FC6A operand char value</returns>
        public override char GetInternalOperandTypeForWriteNBytes(IMonitorOperand monitorOperand, int l_iOperandNumber, out bool isDeviceNumberHex)
        {
            // Translates an operand into the single type character of the write-N-bytes command.
            // The result defaults to the first character of the operand string, so types not
            // listed in the switch pass through unchanged. Book-style I/O types set
            // isDeviceNumberHex and use punctuation codes instead of letters; for example, an
            // input relay becomes ',' instead of 'X'.
            char internalOperand = monitorOperand.OperandString[0];
            isDeviceNumberHex = false;

            // isDeviceNumberHex is decided once from IsFC6ABookInputOutputType. The InputRelay,
            // OutputRelay and XW/YW cases reuse it, and MakeDeviceNumberForNByte later uses it to
            // format the address in hex.
            if (IsFC6ABookInputOutputType(monitorOperand.OperandType))
            {
                isDeviceNumberHex = true;
            }
            switch (monitorOperand.OperandType)
            {
                case EnumOperandTypes.InputRelay:
                    if (isDeviceNumberHex)
                    {
                        internalOperand = ',';
                    }
                    else
                    {
                        internalOperand = 'X';
                    }
                    break;
                case EnumOperandTypes.OutputRelay:
                    if (isDeviceNumberHex)
                    {
                        internalOperand = '-';
                    }
                    else
                    {
                        internalOperand = 'Y';
                    }
                    break;
                case EnumOperandTypes.LinkRegister:
                    internalOperand = 'L';
                    break;
                case EnumOperandTypes.O:
                    internalOperand = 'O';
                    break;
                case EnumOperandTypes.InternalRelay:
                    internalOperand = 'l';
                    break;
                case EnumOperandTypes.ShiftRegister:
                    internalOperand = 'R';
                    break;
                case EnumOperandTypes.Timer:
                    // Timer and counter strings whose second character is 'C' map to the lowercase
                    // code; all others keep their own first character. The read-side mapping
                    // differs here and forces 'T' and 'C' instead.
                    if (monitorOperand.OperandString[1] == 'C')
                    {
                        internalOperand = 't';
                    }
                    else
                    {
                        internalOperand = monitorOperand.OperandString[0];
                    }
                    break;
                case EnumOperandTypes.Counter:
                    if (monitorOperand.OperandString[1] == 'C')
                    {
                        internalOperand = 'c';
                    }
                    else
                    {
                        internalOperand = monitorOperand.OperandString[0];
                    }
                    break;
                case EnumOperandTypes.F:
                    // The F case depends on the globally selected PLC type: Book or Book cut-down
                    // gives 'A', and anything else gives 'i'. That character then sets the address
                    // and count widths used when the frame is built.
                    if (GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType)
                        || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                    {
                        internalOperand = 'A';
                    }
                    else
                    {
                        internalOperand = 'i';
                    }
                    break;
                case EnumOperandTypes.XW2:
                    if (isDeviceNumberHex)
                    {
                        internalOperand = '{';
                    }
                    else
                    {
                        internalOperand = 'F';
                    }
                    break;
                case EnumOperandTypes.XW4:
                    if (isDeviceNumberHex)
                    {
                        internalOperand = '|';
                    }
                    else
                    {
                        internalOperand = 'G';
                    }
                    break;
                case EnumOperandTypes.YW2:
                    if (isDeviceNumberHex)
                    {
                        internalOperand = '}';
                    }
                    else
                    {
                        internalOperand = 'H';
                    }
                    break;
                case EnumOperandTypes.YW4:
                    if (isDeviceNumberHex)
                    {
                        internalOperand = '~';
                    }
                    else
                    {
                        internalOperand = 'J';
                    }
                    break;
                case EnumOperandTypes.EM:
                    // EM maps to 'o', which sends MakeDeviceNumberForNByte into its indirection
                    // branch.
                    internalOperand = 'o';
                    break;
                case EnumOperandTypes.IN:
                    internalOperand = 'k';
                    break;
            }
            return internalOperand;
        }

        /// <summary>
        /// Command to read N bytes of data from the PLC
        /// </summary>
        /// <param name="internalOperandType">Type of the operand</param>
        /// <param name="operandNumber">Operand number</param>
        /// <param name="noOfBytes">No of bytes to read</param>
        /// <param name="monitorOperand">monitor operand</param>
        /// <param name="isDeviceNumberHex">is Device Number Hex</param>
        /// <returns>Command string as a byte array</returns>
        public override byte[] ReadNBytesCommand(char internalOperandType, int operandNumber, int noOfBytes, IMonitorOperand monitorOperand, bool isDeviceNumberHex)
        {
            // Builds the read-N-bytes frame. It has the same layout as WriteNBytesCommand, but
            // uses 'R' as the command and has no data characters, so the byte count is followed
            // directly by the BCC and CR.
            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            List<byte> bufferForSendingBytes = new List<byte>();
            bufferForSendingBytes.Add(0x05);     //ENQ

            bufferForSendingBytes.Add(deviceNumberAsHexaBytes[0]);
            bufferForSendingBytes.Add(deviceNumberAsHexaBytes[1]);
            bufferForSendingBytes.Add(0x30);     //REQ-CMD Upper    
            bufferForSendingBytes.Add(0x52);     //REQ-CMD Lower

            bufferForSendingBytes.Add((byte)internalOperandType);       // Device Type
            MakeDeviceNumberForNByte(internalOperandType, operandNumber, noOfBytes, monitorOperand, 4, ref bufferForSendingBytes, isDeviceNumberHex);

            byte[] noOfBytesAsHexaBytes;

            // The count width rule matches WriteNBytesCommand: 4 hex digits for 'i' and 2 for
            // everything else.
            if (internalOperandType == 'i')
            {
                noOfBytesAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X4}", noOfBytes));
                bufferForSendingBytes.Add(noOfBytesAsHexaBytes[0]);
                bufferForSendingBytes.Add(noOfBytesAsHexaBytes[1]);
                bufferForSendingBytes.Add(noOfBytesAsHexaBytes[2]);
                bufferForSendingBytes.Add(noOfBytesAsHexaBytes[3]);
            }
            else
            {
                noOfBytesAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", noOfBytes));
                bufferForSendingBytes.Add(noOfBytesAsHexaBytes[0]);
                bufferForSendingBytes.Add(noOfBytesAsHexaBytes[1]);
            }

            char[] bccInASCIIHexaBytes = string.Format("{0:X2}", CalculateBCC(bufferForSendingBytes.ToArray())).ToCharArray();
            bufferForSendingBytes.Add((byte)bccInASCIIHexaBytes[0]);
            bufferForSendingBytes.Add((byte)bccInASCIIHexaBytes[1]);

            bufferForSendingBytes.Add(0x0D);
            return bufferForSendingBytes.ToArray();
        }

        /// <summary>
        /// Writes quantity 16-bit values to a register of an analog expansion module and waits for
        /// the reply. Only the two analog module kinds handled below are accepted; any other name
        /// in fc6aModule[0] throws NotImplementedException. Returns false when there is no reply or
        /// the reply fails VerifyReply.
        /// </summary>
        public override bool WriteNBytesToExpansionModule(int node, int slot, int address, int quantity, short[] values, params string[] fc6aModule)
        {
            // Opens the port on demand. If that fails, the error counter is raised and false is
            // returned without sending.
            if (!m_connection.IsPortOpen)
            {
                if (!InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return false;
                }
            }

            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            List<byte> bufferForSendingBytes = new List<byte>();
            bufferForSendingBytes.Add(0x05);     //ENQ

            bufferForSendingBytes.Add(deviceNumberAsHexaBytes[0]);
            bufferForSendingBytes.Add(deviceNumberAsHexaBytes[1]);
            bufferForSendingBytes.Add(0x30);     //REQ-CMD Upper    
            bufferForSendingBytes.Add(0x57);     //REQ-CMD Lower: Write N bytes

            // Brick PLCs and Book cut-down PLCs use request type 0x42 and omit the node field. All
            // other PLCs use 0x62 and include a two-digit node number, so the frames differ in
            // length by two bytes.
            byte requestType = (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType)) ? (byte)0x42 : (byte)0x62;
            bufferForSendingBytes.Add(requestType);

            FC6AExpansionModuleType moduleType = FC6AExpansionModulesInfo.GetExpansionModuleTypeForAnalogModule(fc6aModule[0]);
            // The module kind is sent as two ASCII characters, "29" (0x32 0x39) or "2A" (0x32
            // 0x41).
            if (moduleType == FC6AExpansionModuleType.ANALOG_FC6AF2Mx)
            {
                bufferForSendingBytes.Add(0x32);
                bufferForSendingBytes.Add(0x39);
            }
            else if (moduleType == FC6AExpansionModuleType.ANALOG_FC6AF2MRx)
            {
                bufferForSendingBytes.Add(0x32);
                bufferForSendingBytes.Add(0x41);
            }
            else
            {
                // This exception is not caught here and reaches the caller.
                throw new NotImplementedException("Unexpected module");
            }

            if (requestType != 0x42)
            {
                byte[] nodeNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", node));
                bufferForSendingBytes.Add(nodeNumberAsHexaBytes[0]);
                bufferForSendingBytes.Add(nodeNumberAsHexaBytes[1]);
            }

            byte[] slotNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", slot));
            bufferForSendingBytes.Add(slotNumberAsHexaBytes[0]);
            bufferForSendingBytes.Add(slotNumberAsHexaBytes[1]);

            // The register address and the byte count are two hex digits each. The count is
            // quantity × 2, so 3 values give "06".
            byte[] registerNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", address));
            bufferForSendingBytes.Add(registerNumberAsHexaBytes[0]);
            bufferForSendingBytes.Add(registerNumberAsHexaBytes[1]);

            byte[] noOfBytesAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", quantity * 2));
            bufferForSendingBytes.Add(noOfBytesAsHexaBytes[0]);
            bufferForSendingBytes.Add(noOfBytesAsHexaBytes[1]);

            byte[] dataAsHexaBytes = new byte[4];
            // Each value becomes four hex digits, and a negative short prints in two's complement:
            // 1000 gives "03E8" and -1 gives "FFFF". values must hold at least quantity items.
            for (int index = 0; index < quantity; index++)
            {
                dataAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X4}", values[index]));
                bufferForSendingBytes.Add(dataAsHexaBytes[0]);
                bufferForSendingBytes.Add(dataAsHexaBytes[1]);
                bufferForSendingBytes.Add(dataAsHexaBytes[2]);
                bufferForSendingBytes.Add(dataAsHexaBytes[3]);
            }

            // This overload of CalculateBCC receives the explicit byte count. The BCC again spans
            // ENQ through the last data character.
            char[] bccInASCIIHexaBytes = string.Format("{0:X2}", CalculateBCC(bufferForSendingBytes.ToArray(), bufferForSendingBytes.Count)).ToCharArray();
            bufferForSendingBytes.Add((byte)bccInASCIIHexaBytes[0]);
            bufferForSendingBytes.Add((byte)bccInASCIIHexaBytes[1]);

            bufferForSendingBytes.Add(0x0D);

            byte[] commandReply = new byte[80];
            // Sends the frame with an 80-byte reply buffer and a 3000 ms timeout. The lambda
            // passed as the second callback argument throws PLCCommunicationError. If
            // SendMaintenanceData invokes it, the exception leaves this method uncaught.
            int replyLength = this.SendMaintenanceData(bufferForSendingBytes.ToArray(), bufferForSendingBytes.Count, ref commandReply, TransferReplySize, 3000, 0, null, () => { throw new PLCCommunicationError(1, 2, -1, 2); }, null);
            if (replyLength == -1 || !this.VerifyReply(commandReply, replyLength))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads quantity 16-bit values from an analog expansion module register. The request
        /// matches WriteNBytesToExpansionModule with 'R' and no data. The reply is decoded from
        /// four hex characters per value, starting at offset 4. Returns false if the port cannot be
        /// opened or the reply is missing or fails VerifyReply; an unsupported module name throws.
        /// </summary>
        public override bool ReadNBytesFromExpansionModule(int node, int slot, int address, int quantity, ref short[] values, params string[] fc6aModule)
        {
            if (!m_connection.IsPortOpen)
            {
                if (!InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return false;
                }
            }

            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            List<byte> bufferForSendingBytes = new List<byte>();
            bufferForSendingBytes.Add(0x05);     //ENQ

            bufferForSendingBytes.Add(deviceNumberAsHexaBytes[0]);
            bufferForSendingBytes.Add(deviceNumberAsHexaBytes[1]);
            bufferForSendingBytes.Add(0x30);     //REQ-CMD Upper    
            bufferForSendingBytes.Add(0x52);     //REQ-CMD Lower

            byte requestType = (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType)) ? (byte)0x42 : (byte)0x62;
            bufferForSendingBytes.Add(requestType);

            FC6AExpansionModuleType moduleType = FC6AExpansionModulesInfo.GetExpansionModuleTypeForAnalogModule(fc6aModule[0]);
            if (moduleType == FC6AExpansionModuleType.ANALOG_FC6AF2Mx)
            {
                bufferForSendingBytes.Add(0x32);
                bufferForSendingBytes.Add(0x39);
            }
            else if (moduleType == FC6AExpansionModuleType.ANALOG_FC6AF2MRx)
            {
                bufferForSendingBytes.Add(0x32);
                bufferForSendingBytes.Add(0x41);
            }
            else
            {
                throw new NotImplementedException("Unexpected module");
            }

            if (requestType != 0x42)
            {
                byte[] nodeNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", node));
                bufferForSendingBytes.Add(nodeNumberAsHexaBytes[0]);
                bufferForSendingBytes.Add(nodeNumberAsHexaBytes[1]);
            }

            byte[] slotNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", slot));
            bufferForSendingBytes.Add(slotNumberAsHexaBytes[0]);
            bufferForSendingBytes.Add(slotNumberAsHexaBytes[1]);

            byte[] registerNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", address));
            bufferForSendingBytes.Add(registerNumberAsHexaBytes[0]);
            bufferForSendingBytes.Add(registerNumberAsHexaBytes[1]);

            byte[] noOfBytesAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", quantity * 2));
            bufferForSendingBytes.Add(noOfBytesAsHexaBytes[0]);
            bufferForSendingBytes.Add(noOfBytesAsHexaBytes[1]);

            char[] bccInASCIIHexaBytes = string.Format("{0:X2}", CalculateBCC(bufferForSendingBytes.ToArray(), bufferForSendingBytes.Count)).ToCharArray();
            bufferForSendingBytes.Add((byte)bccInASCIIHexaBytes[0]);
            bufferForSendingBytes.Add((byte)bccInASCIIHexaBytes[1]);

            bufferForSendingBytes.Add(0x0D);

            byte[] commandReply = new byte[1000];

            Thread.Sleep(GetDelayBetweenCommunication()); // As the response is immediate after request, that too in serial mode (host link), it is causing failures.
            System.Action actionToExecute = () => { throw new PLCCommunicationError(1, 2, -1, 2); };
            // All three callback arguments throw PLCCommunicationError. The reply may be up to
            // 1000 bytes and must arrive within 3000 ms.
            int replyLength = this.SendMaintenanceData(bufferForSendingBytes.ToArray(), bufferForSendingBytes.Count, ref commandReply, 1000, 3000, 0, actionToExecute, actionToExecute, actionToExecute);
            if (replyLength == -1 || !this.VerifyReply(commandReply, replyLength))
            {
                return false;
            }

            byte[] valueInHexaBytes = new byte[1000];
            // Value n is read from reply bytes 4 + 4n to 7 + 4n, so the second value comes from
            // bytes 8-11. "03E8" parses to 1000, and hex text above 7FFF parses as negative, so
            // "FFFF" becomes -1. Text that does not parse stores 0 instead of failing the call.
            for (int index = 0; index < quantity; index++)
            {
                Array.Copy(commandReply, (4 + (4 * index)), valueInHexaBytes, 0, 4);
                // Byte 4 of the scratch buffer is set to zero so that only the four copied
                // characters come before the terminating zero in the decoded text.
                valueInHexaBytes[4] = 0x00;
                if (!short.TryParse(Encoding.ASCII.GetString(valueInHexaBytes), NumberStyles.HexNumber, null, out short data))
                {
                    data = 0x0000;
                }
                // The ref array is filled in place, not replaced, so it must already have room for
                // quantity items.
                values[index] = data;
            }

            return true;
        }

        /// <summary>
        /// Fills moduleIDs with a coarse kind per slot. IDs 0x29 or 0x2A become MA4A, 0xFF becomes
        /// NO_MODULE, and any other ID becomes DigitalExpansionModule. Brick PLCs read one block
        /// and fill row 0 in order. Other PLCs read the master/slave block and place each record by
        /// the node and slot packed into it. Returns false as soon as a block read does not return
        /// 1.
        /// </summary>
        public override bool ReadModuleTypeOfExpansionModule(ref MicroSmartExpansionModuleID[,] moduleIDs)
        {
            // Reading MS1,MS2,MS3 module types (D8469~D8534)
            List<byte> replyBuffer = new List<byte>();
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
            {
                // 60 bytes are fifteen 4-byte records covering D8470 through D8499. The ID of each
                // record is at its byte 1.
                if (ReadNBytesWrapper(new MonitorOperand("D8470"), 60, replyBuffer) != 1) // Attention, master module is already skipped
                {
                    return false;
                }
                // Brick records are stored in arrival order in row 0, so row 0 of the array needs
                // at least 15 columns for a full reply.
                int addResult = 0;
                for (int count = 0; count < replyBuffer.Count / 4; count++)
                {
                    byte ms1ModuleStatus = replyBuffer[count * 4 + 1];
                    if (ms1ModuleStatus == 0x29 || ms1ModuleStatus == 0x2A)
                    {
                        moduleIDs[0, addResult++] = MicroSmartExpansionModuleID.MA4A;
                    }
                    else if (ms1ModuleStatus == 0xFF)
                    {
                        moduleIDs[0, addResult++] = MicroSmartExpansionModuleID.NO_MODULE;
                    }
                    else
                    {
                        moduleIDs[0, addResult++] = MicroSmartExpansionModuleID.DigitalExpansionModule;
                    }
                }
                return true;
            }

            List<byte> allModuleStatus = new List<byte>();
            int returnValue = this.ReadNBytesWrapper(new MonitorOperand("D8469"), 130, allModuleStatus); // From D8469 to D8533
            if (1 != returnValue)
            {
                return false;
            }
            // The two reads are joined: 130 bytes from D8469 plus 124 bytes from D8534 make 254
            // bytes. That is one leading 2-byte word followed by 63 four-byte records.
            replyBuffer.AddRange(allModuleStatus.ToArray());
            allModuleStatus.Clear();

            returnValue = this.ReadNBytesWrapper(new MonitorOperand("D8534"), 124, allModuleStatus);
            if (1 != returnValue)
            {
                return false;
            }
            replyBuffer.AddRange(allModuleStatus.ToArray());
            allModuleStatus.Clear();

            // Filling 0 to M0~M15 , E0~E15, E16~E31,...E96~E111
            for (int index1 = 0; index1 < 11; index1++)
            {
                for (int index2 = 0; index2 < 16; index2++)
                {
                    moduleIDs[index1, index2] = MicroSmartExpansionModuleID.NO_MODULE;
                }
            }

            // Records start after the first 2 bytes, so record n occupies bytes 2 + 4n to 5 + 4n,
            // and (254 - 2) / 4 gives 63 records. Offset 1 of a record holds the ID. Offset 2
            // packs the node in the high nibble and the slot in the low nibble: 0x23 means node 2,
            // slot 3, stored in column 2 because slots are 1-based.
            for (int count = 0; count < (replyBuffer.Count - 2) / 4; count++)
            {
                byte moduleStatus = replyBuffer[2 + count * 4 + 1];
                int moduleNodeNumber = (replyBuffer[2 + count * 4 + 2] & 0xF0) >> 0x04;
                int moduleSlotNumber = replyBuffer[2 + count * 4 + 2] & 0x0F;

                // Records with node 11 or higher, or with slot 0, are ignored. The grid was
                // cleared to NO_MODULE first, so those positions and any 0xFF record stay
                // NO_MODULE.
                if (moduleNodeNumber >= 0 && moduleNodeNumber < 11 && moduleSlotNumber >= 1 && moduleSlotNumber < 16)
                {
                    if (moduleStatus == 0x29 || moduleStatus == 0x2A)
                    {
                        moduleIDs[moduleNodeNumber, moduleSlotNumber - 1] = MicroSmartExpansionModuleID.MA4A;
                    }
                    else if (moduleStatus != 0xFF)
                    {
                        moduleIDs[moduleNodeNumber, moduleSlotNumber - 1] = MicroSmartExpansionModuleID.DigitalExpansionModule;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Method to get operand type based on monitor operand for reading 
        /// </summary>
        /// <param name="monitorOperand">operand</param>
        /// <param name="allocationNumber">allocation number</param>
        /// <param name="isDeviceNumberHex">device number hex flag</param>
        /// <returns>returns corresponding FC6A operand char value</returns>
        public override char GetInternalOperandTypeForReadNBytes(IMonitorOperand monitorOperand, int allocationNumber, out bool isDeviceNumberHex)
        {
            // Read-side counterpart of GetInternalOperandTypeForWriteNBytes, with these
            // differences. Timers and counters without 'C' map to the fixed 'T' and 'C'. The F
            // case is decided from CurrentConnectedPLC instead of PLCType. RW and SW have the read
            // codes 'U' and 'I'. Unlisted types still default to the first character of the
            // operand string.
            char internalOperand = monitorOperand.OperandString[0];
            isDeviceNumberHex = false;

            if (IsFC6ABookInputOutputType(monitorOperand.OperandType))
            {
                isDeviceNumberHex = true;
            }
            switch (monitorOperand.OperandType)
            {
                case EnumOperandTypes.InputRelay:
                    if (isDeviceNumberHex)
                    {
                        internalOperand = ',';
                    }
                    else
                    {
                        internalOperand = 'X';
                    }
                    break;
                case EnumOperandTypes.OutputRelay:
                    if (isDeviceNumberHex)
                    {
                        internalOperand = '-';
                    }
                    else
                    {
                        internalOperand = 'Y';
                    }
                    break;
                case EnumOperandTypes.LinkRegister:
                    internalOperand = 'L';
                    break;
                case EnumOperandTypes.O:
                    internalOperand = 'O';
                    break;
                case EnumOperandTypes.InternalRelay:
                    internalOperand = 'l';
                    break;
                case EnumOperandTypes.ShiftRegister:
                    internalOperand = 'R';
                    break;
                case EnumOperandTypes.Timer:
                    if (monitorOperand.OperandString[1] == 'C')
                    {
                        internalOperand = 't';
                    }
                    else
                    {
                        internalOperand = 'T';
                    }
                    break;
                case EnumOperandTypes.Counter:
                    if (monitorOperand.OperandString[1] == 'C')
                    {
                        internalOperand = 'c';
                    }
                    else
                    {
                        internalOperand = 'C';
                    }
                    break;
                case EnumOperandTypes.F:
                    if (GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.CurrentConnectedPLC)
                        || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.CurrentConnectedPLC))
                    {
                        internalOperand = 'A';
                    }
                    else
                    {
                        internalOperand = 'i';
                    }
                    break;
                case EnumOperandTypes.XW2:
                    if (isDeviceNumberHex)
                    {
                        internalOperand = '{';
                    }
                    else
                    {
                        internalOperand = 'F';
                    }
                    break;
                case EnumOperandTypes.XW4:
                    if (isDeviceNumberHex)
                    {
                        internalOperand = '|';
                    }
                    else
                    {
                        internalOperand = 'G';
                    }
                    break;
                case EnumOperandTypes.YW2:
                    if (isDeviceNumberHex)
                    {
                        internalOperand = '}';
                    }
                    else
                    {
                        internalOperand = 'H';
                    }
                    break;
                case EnumOperandTypes.YW4:
                    if (isDeviceNumberHex)
                    {
                        internalOperand = '~';
                    }
                    else
                    {
                        internalOperand = 'J';
                    }
                    break;
                case EnumOperandTypes.RW:
                    internalOperand = 'U';
                    break;
                case EnumOperandTypes.SW:
                    internalOperand = 'I';
                    break;
                case EnumOperandTypes.IN:
                    internalOperand = 'k';
                    break;
                case EnumOperandTypes.EM:
                    internalOperand = 'o';
                    break;
            }
            return internalOperand;
        }

        /// <summary>
        /// This method downlaods the comment.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>
        ///   <c>true</c>, if download successful else <c>false</c>.
        /// </returns>
        public override bool DownloadCommentData(string filePath)
        {
            // Builds settings for a comment-only download: the automatic steps and the program and
            // web-page parts are switched off, and the file is flagged as a comment file. The
            // private overload swaps the extension for .cmt, so filePath may name the program
            // file. It returns false when no such .cmt file exists.
            IDownLoadSettings downloadSettings = new DownLoadSettings();
            downloadSettings.AutoDownload = false;
            downloadSettings.AutoStartAfterDownload = false;
            downloadSettings.AutoStopBeforeDownload = false;
            downloadSettings.DownloadFileName = filePath;
            downloadSettings.DownloadScenario = DownloadDialogType.StandardDownload;
            downloadSettings.DownLoadType = 0;
            downloadSettings.DownloadUserProgram = false;
            downloadSettings.DownloadUserWebPages = false;
            downloadSettings.IsCommentDownloadFile = true;
            return DownloadCommentData(downloadSettings);
        }
        /// <summary>
        /// Function to download program to FC6A 
        /// </summary>
        /// <param name="downloadSettings">download settings data</param>
        /// <returns>Download status</returns>
        public override bool DownloadProgram(IDownLoadSettings downloadSettings)
        {
            // Runs the download in this order: program, PLC-ready wait, comment file, user web
            // pages, and finally test-mode confirmation for run-time downloads. A false result
            // from a step skips the later steps. Any exception is caught, reported as an unknown
            // error and turned into false. Pass-through host communication stays disabled for the
            // whole sequence; it is enabled after the last step and again in finally.
            bool programDownloaded = true;
            bool testMode = downloadSettings.DownloadScenario == DownloadDialogType.RunTimeProgramDownload;
            try
            {
                DisablePassThroughHostCommunication();

                // Program and comment are sent only when the user program is selected or the
                // download is automatic. Otherwise programDownloaded stays true and only the
                // web-page step can run.
                if (downloadSettings.DownloadUserProgram || downloadSettings.AutoDownload)
                {
                    // If preparing the download file fails, nothing is sent and false is returned
                    // at once. The finally block still enables pass-through communication again.
                    if (!CreateObfuscatedDownloadFile(downloadSettings))
                    {
                        return false;
                    }
                    // Cleared so that the base class treats this pass as the program file. The
                    // comment pass below sets the flag again.
                    downloadSettings.IsCommentDownloadFile = false;
                    programDownloaded = base.DownloadProgram(downloadSettings);
                    if (programDownloaded)
                    {
                        // After a program download the PLC is polled until it reports ready. For
                        // Book PLCs, SendReadPLCReadyStatus returns without polling.
                        programDownloaded = SendReadPLCReadyStatus();
                        if (!programDownloaded)
                        {
                            m_CommError.ShowMessage
                                (PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                PlcCommunicationResourceId.IDS_PROGRAM_DOWNLOAD_FAILED,
                                PlcCommunicationResourceId.IDS_TimeoutWaitingForReply,
                                2, false, 17);
                        }
                    }
                    // The comment file is skipped for a flash ROM write. Otherwise a missing .cmt
                    // file makes DownloadCommentData return false, which fails the download and
                    // skips the web pages. That call also changes
                    // downloadSettings.DownloadFileName to the .cmt path. The web-page step below
                    // uses only the directory of that path, which the extension change does not
                    // alter.
                    if (programDownloaded && downloadSettings.DownloadScenario != DownloadDialogType.FlashROMWrite)
                    {
                        programDownloaded = DownloadCommentData(downloadSettings);
                    }
                }
                if (programDownloaded && downloadSettings.DownloadUserWebPages)
                {
                    // Web pages are sent only to Brick standard, Brick CAN or Book standard PLCs.
                    // For any other type this block is skipped and programDownloaded keeps its
                    // value.
                    if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) ||
                        GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) ||
                        GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                    {
                        bool isWebPageDownloadAllowed = true;
                        // When the target is the HMI module and none is connected, the web pages
                        // are skipped without a message and the result stays true.
                        if (downloadSettings.TargetToDownload == (int)ENUM_WEBPAGE_TARGET_DRIVE.ENUM_WEBPAGE_TARGET_DRIVE_HMIMODULE)
                        {
                            isWebPageDownloadAllowed = IsHMIConnected();
                        }

                        if (isWebPageDownloadAllowed)
                        {
                            if (InitializeCommunicationLibrary(GlobalFunctions.PLCType))
                            {
                                string webPageDownloadPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(downloadSettings.DownloadFileName)) + "CustomHTML";
                                string[] excludeFilesRelPath = GlobalFunctions.GetWebPageEditorFilesNotCoveredByPLCDownload();
                                if (!downloadSettings.IsDownloadedWebPageEditorFiles) // When download separately
                                {
                                    // Each full path is cut after the CustomHTML folder name and
                                    // its backslashes become slashes, so
                                    // C:\p\CustomHTML\viewer\a.js becomes /viewer/a.js. If the
                                    // viewer folder is missing, Directory.GetFiles throws, and the
                                    // outer catch reports that as an unknown download error.
                                    excludeFilesRelPath = Directory.GetFiles(webPageDownloadPath + Path.DirectorySeparatorChar + "viewer", "*", SearchOption.AllDirectories).Select(path => path.Substring(path.IndexOf(webPageDownloadPath) + webPageDownloadPath.Length)).Select(path => path.Replace("\\", "/")).ToList().ToArray();
                                }
                                else // When download from menu with all files
                                {
                                    // With all files, the fixed exclusion list is extended with
                                    // the scripts that CustomHtmlData returns for this folder.
                                    List<string> newExcludeFilesRelPath = new List<string>(excludeFilesRelPath);
                                    newExcludeFilesRelPath.AddRange(WindLDR.DataClasses.CustomHtmlData.GetNotRequiredJavaScript(webPageDownloadPath));
                                    excludeFilesRelPath = newExcludeFilesRelPath.ToArray();
                                }

                                // testMode is true only for run-time downloads. The timeout comes
                                // from the global communication settings, and progress is reported
                                // through ShowProgess.
                                ResultCode result = this.commLibrary.DownloadCustomHTML(
                                webPageDownloadPath,
                                GlobalObjects.CommSettings.GetTimeout(),
                                ShowProgess,
                                downloadSettings.TargetToDownload,
                                testMode,
                                excludeFilesRelPath);

                                // A successful page transfer is followed by the same PLC-ready
                                // wait as the program download, and its result decides
                                // programDownloaded.
                                if (result == ResultCode.R_OK)
                                {
                                    programDownloaded = true;
                                    programDownloaded = SendReadPLCReadyStatus();
                                    if (!programDownloaded)
                                    {
                                        m_CommError.ShowMessage
                                            (PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                            PlcCommunicationResourceId.IDS_PROGRAM_DOWNLOAD_FAILED,
                                            PlcCommunicationResourceId.IDS_TimeoutWaitingForReply,
                                            2, false, 17);
                                    }
                                }
                                else
                                {
                                    programDownloaded = false;
                                    PlcCommunicationResourceId descriptionId;
                                    // Maps the library result to a message description: a timeout
                                    // and an NG reply get their own text, and any other code gets
                                    // the unknown-error text.
                                    switch (result)
                                    {
                                        case Communications.ResultCode.R_ERROR_ETHERNET_WEBPAGE_DOWNLOAD_TIMEOUT:
                                            descriptionId = PlcCommunicationResourceId.IDS_TimeoutWaitingForReply;
                                            break;
                                        case Communications.ResultCode.R_ERR_SERIAL_NG_REPLY_RECVD:
                                            descriptionId = PlcCommunicationResourceId.IDS_NGReplyReceived;
                                            break;
                                        default:
                                            descriptionId = PlcCommunicationResourceId.IDS_UNKNOWNS_ERROR_OCCURS;
                                            break;
                                    }

                                    m_CommError.ShowMessage
                                        (PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                        PlcCommunicationResourceId.IDS_PROGRAM_DOWNLOAD_FAILED,
                                        descriptionId,
                                        2, false, 17);
                                }
                            }
                            else
                            {
                                programDownloaded = false;
                            }
                        }
                    }
                }

                // For a run-time download the PLC must confirm the new program. ConfirmTestProgram
                // polls for about five minutes at most, and its result becomes the download
                // result. Automatic downloads skip this step.
                if (programDownloaded && !downloadSettings.AutoDownload)
                {
                    if (downloadSettings.DownloadScenario == DownloadDialogType.RunTimeProgramDownload)
                    {
                        programDownloaded = ConfirmTestProgram();
                    }
                }

                // Enabled here before the success message. The finally block enables it again on
                // every path, including this one.
                EnablePassThroughHostCommunication();
                if (programDownloaded && !downloadSettings.AutoDownload)
                {
                    // The success message appears only for downloads that are not automatic.
                    m_CommError.ShowMessage
                        (PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                        PlcCommunicationResourceId.IDS_DownloadSucceeded,
                        3, false, 120);
                }
            }
            catch (Exception)
            {
                // Any exception from any step, including the file and directory calls, ends here
                // with a generic failure message.
                programDownloaded = false;
                m_CommError.ShowMessage
                    (PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                    PlcCommunicationResourceId.IDS_PROGRAM_DOWNLOAD_FAILED,
                    PlcCommunicationResourceId.IDS_UNKNOWNS_ERROR_OCCURS,
                    2, false, 17);
            }
            finally
            {
                EnablePassThroughHostCommunication();
            }
            return programDownloaded;
        }

        /// <summary>
        /// Function to upload program from FC6A 
        /// </summary>
        /// <param name="uploadSettings">upload settings data</param>
        /// <returns>Upload status</returns>
        public override bool UploadProgram(IUploadSettings uploadSettings)
        {
            // Uploads the program, then the comment file next to it with a .cmt extension, then
            // post-processes the uploaded files, and finally uploads the user web pages. Failures
            // return false. The connection is closed in finally whatever the outcome, so later
            // commands must open it again.
            bool programUploaded = false;
            try
            {
                DisablePassThroughHostCommunication();

                programUploaded = base.UploadProgram(uploadSettings);

                EnumPLCTypes plcType;
                if (programUploaded)
                {
                    // Upload comment data
                    string commentFileName =
                    Path.ChangeExtension(uploadSettings.UploadFileName, ".cmt");
                    // The settings object is reused, so its file name now ends in .cmt. The
                    // web-page step below takes only the directory from it.
                    uploadSettings.UploadFileName = commentFileName;
                    uploadSettings.IsCommentDownloadFile = true;
                    programUploaded = base.UploadProgram(uploadSettings);

                    if (programUploaded)
                    {
                        if (!CreateUnObfuscatedUploadFile(uploadSettings))
                        {
                            // Throwing here since base.UploadProgram already shows the message  in file handling errors.
                            // So here throwing to do common cleanup from the caller of UploadProgram
                            throw new Exception("failed CreateUnObfuscatedUploadFile");
                        }
                    }
                }

                // Here the PLC type for the web-page check is read from the connected PLC, while
                // DownloadProgram uses the global setting.
                plcType = this.GetPlcType();

                if (programUploaded && uploadSettings.UploadUserWebPages)
                {
                    if (GlobalFunctions.IsFC6ABrickStandard(plcType) ||
                        GlobalFunctions.IsFC6ABrickCAN(plcType) ||
                        GlobalFunctions.IsFC6ABookStandard(plcType))
                    {
                        // HMI presence is checked before the library is initialised. If the user
                        // chose the HMI module as the target and none is attached, a warning is
                        // shown and the upload still counts as successful.
                        bool hmiConnected = IsHMIConnected();
                        if (InitializeCommunicationLibrary(plcType))
                        {
                            if (!hmiConnected && uploadSettings.WebPagesTargetDrive == ENUM_WEBPAGE_TARGET_DRIVE.ENUM_WEBPAGE_TARGET_DRIVE_HMIMODULE)
                            {
                                XMLResourceManager iResourceManager = XMLResourceManager.Default;
                                MessageBox.Show(iResourceManager.GetMLString("UPLOAD_CONFIRM_SYSTEM_WEB_0"), iResourceManager.GetMLString("IDS_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                programUploaded = true;
                            }
                            else
                            {
                                // Upload user html
                                string webPageUploadPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(uploadSettings.UploadFileName)) + "CustomHTML";

                                // A failed page upload only shows a message. programUploaded stays
                                // true because the program and comment files are already saved.
                                ResultCode status = commLibrary.UploadCustomHTML(webPageUploadPath, ShowProgess, (int)uploadSettings.WebPagesTargetDrive);
                                if (status != ResultCode.R_OK)
                                {
                                    m_CommError.ShowMessage(
                                        PlcCommunicationResourceId.IDS_ProgramUpload,
                                        PlcCommunicationResourceId.IDS_UploadSucceeded,
                                        PlcCommunicationResourceId.IDS_UploadUserWebPagesFailed_1,
                                        3,
                                        false,
                                        17);
                                }
                            }
                        }
                        else
                        {
                            // A failed library initialisation fails the whole upload, even though
                            // the program and comment files were already written.
                            programUploaded = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                programUploaded = false;
            }
            finally
            {
                EnablePassThroughHostCommunication();
                m_connection.Close();
            }
            return programUploaded;
        }

        /// <summary>
        /// This method downloads the system program file to updtae the PLC system version.
        /// </summary>
        /// <param name="plcType">The plc type.</param>
        /// <param name="systemVersion">The system version to check if system download is successful.</param>
        /// <param name="systemProgramName">Name of the system program.</param>
        /// <param name="pbSystemDownloadProgress">The progress bar.</param>
        /// <param name="baudrate">The baudrate.</param>
        /// <param name="forceDownload">if set to <c>true</c> Download system program forcefully.</param>
        /// <returns>
        ///   <c>true</c>, if system program download successful else <c>false</c>.
        /// </returns>
        public override bool DownloadSystemProgram(EnumPLCTypes plcType, int systemVersion, string systemProgramName, ProgressBar pbSystemDownloadProgress, ProgressBar pbEachPacketProgress, uint baudrate, bool forceDownload, int revision, EnumCpuModuleTypes cpuModuleType = EnumCpuModuleTypes.PLC)
        {
            // Updates the PLC system program and checks the result. It notes whether an HMI module
            // is present, stops the PLC unless forced, and runs ExecuteSystemDownload. Except for
            // a standalone CPU module, it then reconnects and compares the firmware version and
            // revision with the expected pair. A PLCCommunicationError is shown as a message and
            // returns false; other exceptions leave the method. The connection is closed on every
            // exit.
            XMLResourceManager iResourceManager = XMLResourceManager.Default;

            try
            {
                // HMI presence has to be read before the download, because afterwards the PLC
                // restarts and the module is not yet recognised.
                bool isHMIConnected = IsHMIConnected();

                // Try to stop the Plc if not already in program mode
                if (!forceDownload && !StopPLC(2000))
                {
                    string szTitle = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("PLC_STOP_ERROR_0", "PLC cannot be stopped. Stop Input setting is enabled and the input is turned OFF.\nPlease check Function Area Settings and status for inputs of PLC."),
                                        szTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Download system program
                if (!ExecuteSystemDownload(systemProgramName, forceDownload, pbSystemDownloadProgress, pbEachPacketProgress, plcType, cpuModuleType))
                {
                    return false;
                }

                // CPU module is a stand-alone module, do not need to reconnect the PLC.
                if (cpuModuleType == EnumCpuModuleTypes.CPU)
                {
                    return true;
                }

                // Check to see if system download was successful
                if (!ReconnectToPLC(1000, 60))
                {
                    // ReconnectToPLC makes 60 attempts, 1 s apart, after an initial 3 s pause. If
                    // the PLC never answers, the method returns false without a message here.
                    return false;
                }

                // GetIntValueForSystemVerAndRevision fills plcVersion and plcRevisionNumber from
                // the raw firmware value. Both must equal the caller's systemVersion and revision
                // for success.
                int plcVersion = ReadPlcFirmwareVersionWrapper();
                int plcRevisionNumber = 0;
                GlobalFunctions.GetIntValueForSystemVerAndRevision(ref plcVersion, ref plcRevisionNumber);

                // Check the PLC system code version is as same as what we downloaded, If so, the download is successful else not successful.
                if (plcVersion == systemVersion && plcRevisionNumber == revision)
                {
                    // Because the WindLDR must wait until PLC recognizes the expansion module, you need to wait 
                    // a few additional seconds after the PLC is reconnected if the HMIModule has been connnected.
                    if (isHMIConnected)
                    {
                        // The 5000 ms argument is used only for Brick PLCs below version 120. The
                        // wait's return value does not affect the result.
                        WaitHMImoduleReady(5000);
                    }

                    return true;
                }
                else
                {
                    MessageBox.Show
                        (iResourceManager.GetMLString("SYSTEM_DL_FAILED_MESSAGE"),
                        iResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch (PLCCommunicationError exception)
            {
                // The exception's Caption and Title are cast to resource IDs to pick the message
                // text.
                m_CommError.ShowErrorMessage
                    ((PlcCommunicationResourceId)exception.Caption,
                     (PlcCommunicationResourceId)exception.Title,
                     (int)ENUM_COMM_RESULTSTATUS.RESULTSTATUS_INFO);
                return false;
            }
            finally
            {
                this.m_connection.Close();
            }
        }

        /// <summary>
        /// Updates the system program of one expansion module, HMI module or cartridge. There is no
        /// force option: the PLC must stop first, and the request always needs a reply that passes
        /// VerifyReply. Success is confirmed per module kind. HMI modules are confirmed by
        /// reconnecting and waiting for the module; cartridges and interface masters and slaves by
        /// reading their status registers; all other modules by the version in their slot record.
        /// Any exception returns false.
        /// </summary>
        public override bool DownloadSystemProgramExpansionModulle(EnumPLCTypes plcType, int slotNo, EnumModuleType exModuleType, int systemVersion, string systemProgramPath, ProgressBar pbSystemDownloadProgress, ProgressBar pbEachPacketProgress)
        {
            try
            {
                XMLResourceManager iResourceManager = XMLResourceManager.Default;

                if (!StopPLC(2000))
                {
                    string szTitle = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("PLC_STOP_ERROR_0", "PLC cannot be stopped. Stop Input setting is enabled and the input is turned OFF.\nPlease check Function Area Settings and status for inputs of PLC."),
                                        szTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Send system download request command
                if (!SendSystemDownloadRequest(false, plcType, slotNo, exModuleType))
                {
                    return false;
                }

                // The .bin extension is appended here, so systemProgramPath arrives without it.
                systemProgramPath += ".bin";
                byte[] downloadFileBuffer;
                downloadFileBuffer = OpenSystemProgramFile(systemProgramPath);
                if (downloadFileBuffer == null)
                {
                    MessageBox.Show
                        (string.Format(iResourceManager.GetMLString("SYSTEM_DL_SYSTEM_FILE_NOT_EXIST"), systemProgramPath),
                        iResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return false;
                }

                // SendSystemProgramSize and WriteSystemProgram throw on a bad reply. The catch
                // below turns that into false without a message.
                SendSystemProgramSize(downloadFileBuffer);

                // Write system program
                WriteSystemProgram(downloadFileBuffer.Length, downloadFileBuffer, pbSystemDownloadProgress, pbEachPacketProgress);

                if (exModuleType == EnumModuleType.HMI)
                {
                    // Check to see if system download was successful
                    if (!ReconnectToPLC(1000, 60))
                    {
                        return false;
                    }

                    // The HMI module gets up to 60 s of status polling. The 18000 ms argument
                    // matters only for Brick PLCs below version 120.
                    if (!WaitHMImoduleReady(18000))
                    {
                        MessageBox.Show
                            (iResourceManager.GetMLString("SYSTEM_DL_FAILED_MESSAGE"),
                            iResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else if (exModuleType == EnumModuleType.BluetoothCartridge)
                {
                    // Cartridge slots arrive as 0xB1-0xB3, which IsBluetoothCartridgeVersionSave
                    // maps to its three records.
                    if (!IsBluetoothCartridgeVersionSave(slotNo, systemVersion))
                    {
                        MessageBox.Show
                            (iResourceManager.GetMLString("SYSTEM_DL_FAILED_MESSAGE"),
                            iResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else if (exModuleType == EnumModuleType.ExpansionMaster)
                {
                    if (!IsExpansionInterfaceMasterVersionSame(systemVersion))
                    {
                        MessageBox.Show
                            (iResourceManager.GetMLString("SYSTEM_DL_FAILED_MESSAGE"),
                            iResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else if (exModuleType == EnumModuleType.ExpansionSlave)
                {
                    // For an interface slave, slotNo carries the node in its upper bits, so 0x35
                    // (53) / 16 gives node 3.
                    int node = slotNo / 16;
                    if (!IsExpansionInterfaceSlaveVersionSame(node, systemVersion))
                    {
                        MessageBox.Show
                            (iResourceManager.GetMLString("SYSTEM_DL_FAILED_MESSAGE"),
                            iResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else if (!IsExpansionModulleVersionSame(slotNo, systemVersion))
                {
                    MessageBox.Show
                        (iResourceManager.GetMLString("SYSTEM_DL_FAILED_MESSAGE"),
                        iResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                this.m_connection.Close();
            }
        }

        public override bool IsRemoteIOSlave(byte[] replyBuffer)
        {
            bool isRemoteIOSlave = false;

            // A remote I/O slave is marked by '1' (0x31) at reply byte 19, so replyBuffer must
            // hold at least 20 bytes.
            if (replyBuffer[19] == 0x31)
            {
                isRemoteIOSlave = true;
            }
            else
            {
                isRemoteIOSlave = false;
            }

            return isRemoteIOSlave;
        }

        /// <summary>
        /// This method waits the HMI module is ready
        /// </summary>
        /// <returns>
        ///   <c>true</c>, if HMI module ready else <c>false</c>.
        /// </returns>
        private bool WaitHMImoduleReady(int oldPlcTimeoutMsec)
        {
            // Returns true only when D8120 finally reports status 0x00. While the status reads
            // 0x82 it polls every 100 ms, for up to 60 s. If the first read fails, status keeps
            // its start value 130, which is 0x82, so the method returns false.
            bool hmiModuleReady = false;
            int waitingTime = 60000; // 60 second
            byte moduleID = 0xFF;
            byte status = 130;
            byte version = 0x00;

            // Because the system code of PLC version 1.20 or later corresponds to the dynamic recognition of HMI module, 
            // there is no need to wait for the HMI module recognition time
            int plcVersion = ReadPlcFirmwareVersionWrapper();
            int plcRevisionNumber = 0;
            GlobalFunctions.GetIntValueForSystemVerAndRevision(ref plcVersion, ref plcRevisionNumber);
            // The HMI polling below runs for every PLC. Only Brick PLCs below version 120 also
            // wait the caller's time once while the HMI module is not yet recognized.
            bool waitForRecognition = plcVersion < 120 && GlobalFunctions.IsFC6ABrick(GlobalFunctions.CurrentConnectedPLC);

            // Because the HMI module is not connected in execution of ladder, a waiting state continues postponing power on within the status system in a HMI module.
            // After the time out, after reset when it returns again, it is a waiting state.
            // 1. The interval from the host: reply 1 second is because the higher access gets an error before post-reply, and it sets the wait for 1 second as a countermeasure.
            // 2. that PLC is restarted after Updating HMI system.
            // 3..The wait limit of 60 seconds is shortened if the HMI module is processed accurately.
            if (GetExpansionModuleDeviceValue("D8120", ref moduleID, ref status, ref version))
            {
                // Example: on a Brick PLC at version 110 whose D8120 does not yet show ID 0x18,
                // the method sleeps oldPlcTimeoutMsec once (for example 5000 ms) and reads again
                // before polling.
                if (waitForRecognition && moduleID != 0x18)
                {
                    Thread.Sleep(oldPlcTimeoutMsec);
                    GetExpansionModuleDeviceValue("D8120", ref moduleID, ref status, ref version);
                }

                // A failed read also ends the loop, because GetExpansionModuleDeviceValue then
                // returns false and sets status to 0x82, which gives false below. waitingTime
                // drops by 100 on each pass, so 60000 allows 600 passes.
                while (GetExpansionModuleDeviceValue("D8120", ref moduleID, ref status, ref version) && status == 0x82)
                {
                    Thread.Sleep(100);
                    waitingTime -= 100;

                    if (waitingTime <= 0) { break; }
                }
            }
            // Any final status other than 0x00, including 0x82 after a timeout, means the module
            // is not ready.
            if (status == 0x00)
            {
                hmiModuleReady = true;
            }
            return hmiModuleReady;
        }

        /// <summary>
        /// 1. If the Protect DIP switch is turned from off to on and on to off after power on, it will be all clear memory.
        /// 2. After successfully downloading the system program, it is necessary to re-boot the PLC by turning off and on the protect DIP switch.
        ///    Therefore, the PLC CPU module attempts to reconnect by using the M8000 that always turns on when RUN starts.
        /// </summary>
        private bool ReconnectToPLC(int wait, int retryNumber)
        {
            // Closes the connection and waits 3 s, then makes up to retryNumber attempts. A failed
            // Open waits `wait` ms; a successful Open reads M8000 and stops once that read returns
            // 1. The connection is closed after each failed attempt, so it is closed when the
            // method returns false and open when it returns true. With wait 1000 and 60 attempts,
            // failed Opens take about 63 s in all.
            m_connection.Close();
            Thread.Sleep(3000); // Solve time from trying connect to PLC after user insert protection dial, but PLC still power off.

            bool plcReconnected = false;

            IMonitorOperand M8000 = new MonitorOperand("M8000");
            for (int count = 0; count < retryNumber; count++)
            {
                if (!m_connection.Open(false))
                {
                    Thread.Sleep(wait);
                }
                else
                {
                    // Read M8000 to check that the PLC communication is actually established
                    bool szValue = true;
                    // Any return value other than 1 counts as a failed attempt. Unlike a failed
                    // Open, it is retried without waiting.
                    int replyLength = ReadOneBitOperand(M8000, ref szValue);
                    if (1 == replyLength)
                    {
                        plcReconnected = true;
                        break;
                    }
                }

                m_connection.Close();
            }
            return plcReconnected;
        }

        /// <summary>
        /// This method sends the system download request command
        /// </summary>
        private bool SendSystemDownloadRequest(bool isFirstRequest, EnumPLCTypes plcType, int slotNo = 0, WindLDR.Globals.Enums.EnumModuleType exModuleType = EnumModuleType.Unknown, WindLDR.Globals.Enums.EnumCpuModuleTypes exCpuModuleType = EnumCpuModuleTypes.PLC)
        {
            // Sends the system download request and decides from the reply whether the PLC
            // accepted it. With isFirstRequest set, an ACK whose byte 3 is '2' is accepted. A NAK
            // with code "013" shows a message chosen by PLC family and returns false. With
            // isFirstRequest clear, any reply that passes VerifyReply is accepted. Every other
            // outcome, including a short write or no reply, throws PLCCommunicationError.
            uint timeout = GetTimeout();
            byte[] commandReply = new byte[80];
            bool systemDownloadRequestAccepted = false;
            XMLResourceManager iResourceManager = XMLResourceManager.Default;
            byte[] systemDownloadRequestCommand = CreateSystemProgramDownloadCommand(plcType, slotNo, exModuleType, exCpuModuleType);

            if (m_connection.Write(systemDownloadRequestCommand, systemDownloadRequestLength) != systemDownloadRequestLength)
            {
                throw new PLCCommunicationError(1, 2, -1, 2);
            }

            // Waits up to the configured timeout plus the 10 s that GetTimeout adds.
            int bytesRead = GetReplyFromPLC(ref commandReply, TransferReplySize, timeout, false);
            systemDownloadRequestAccepted = false;

            if (isFirstRequest)
            {
                if (bytesRead != -1 && 4 < bytesRead)
                {
                    if (0x06 == commandReply[0] && 0x32 == commandReply[3])
                    {
                        systemDownloadRequestAccepted = true;
                    }
                    else if (0x15 == commandReply[0]
                        && 0x30 == commandReply[3]
                        && 0x31 == commandReply[4]
                        && 0x33 == commandReply[5]) // 2.11  and above version
                    {
                        if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
                        {
                            MessageBox.Show(
                                iResourceManager.GetMLString("SYSTEM_DL_FAILED_ERRORMASSAGE_6"),
                                iResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                                 MessageBoxButtons.OK,
                                            MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show(
                                iResourceManager.GetMLString("SYSTEM_DL_FAILED_ERRORMASSAGE_7"),
                                iResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                            MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                        }

                        return false;
                    }
                }
            }
            else
            {
                if (bytesRead == -1 || !VerifyReply(commandReply, bytesRead))
                {
                    throw new PLCCommunicationError(1, 2, -1, 2);
                }

                systemDownloadRequestAccepted = true;
            }

            // A first-request reply that is neither accepted nor the "013" NAK ends here as a
            // communication error, not as a false result.
            if (!systemDownloadRequestAccepted)
            {
                throw new PLCCommunicationError(1, 2, -1, 2);
            }

            return systemDownloadRequestAccepted;
        }

        /// <summary>
        /// This method creates the system download request command
        /// </summary>
        private byte[] CreateSystemProgramDownloadCommand(EnumPLCTypes plcType, int slotNo = 0, WindLDR.Globals.Enums.EnumModuleType exModuleType = EnumModuleType.Unknown, WindLDR.Globals.Enums.EnumCpuModuleTypes exCpuModuleType = EnumCpuModuleTypes.PLC)
        {
            // Builds the 15-byte system download request: ENQ, device number, '1' 'W', 'S', "77",
            // a two-character target, a two-character program code, the BCC over the first 12
            // bytes, and CR. The main PLC and the HMI module use "FF" as the target; other modules
            // use their slot as two hex digits. The code comes from the PLC variant when
            // exModuleType is Unknown, and from the module kind otherwise.
            byte[] systemDownloadRequestCommand = new byte[systemDownloadRequestLength];

            // header
            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            systemDownloadRequestCommand[0] = 0x05;     //ENQ
            systemDownloadRequestCommand[1] = deviceNumberAsHexaBytes[0];
            systemDownloadRequestCommand[2] = deviceNumberAsHexaBytes[1];
            systemDownloadRequestCommand[3] = 0x31;     //REQ-CMD Upper    
            systemDownloadRequestCommand[4] = 0x57;     //REQ-CMD Lower

            systemDownloadRequestCommand[5] = 0x53;     //Request Type : 'S' System Programのダウンロード
            systemDownloadRequestCommand[6] = 0x37;     //: "77" Main program, “78” the first expansion module, “7A” the second expansion module
            systemDownloadRequestCommand[7] = 0x37;

            // plc type
            if (exModuleType == EnumModuleType.Unknown)
            {
                systemDownloadRequestCommand[8] = 0x46;
                systemDownloadRequestCommand[9] = 0x46;

                // Variant codes: Brick standard "00", Brick cut-down "02", Brick CAN "03", Book
                // cut-down "04", and Book standard "01" for the PLC or "05" for a standalone CPU
                // module.
                if (GlobalFunctions.IsFC6ABrick(plcType))
                {
                    if (GlobalFunctions.IsFC6ABrickStandard(plcType))
                    {
                        systemDownloadRequestCommand[10] = 0x30;
                        systemDownloadRequestCommand[11] = 0x30;
                    }
                    else if (GlobalFunctions.IsFC6ABrickCutDown(plcType))
                    {
                        systemDownloadRequestCommand[10] = 0x30;
                        systemDownloadRequestCommand[11] = 0x32;
                    }
                    else if (GlobalFunctions.IsFC6ABrickCAN(plcType))
                    {
                        systemDownloadRequestCommand[10] = 0x30;
                        systemDownloadRequestCommand[11] = 0x33;
                    }
                }
                else if (GlobalFunctions.IsFC6ABook(plcType))
                {
                    if (GlobalFunctions.IsFC6ABookCutDown(plcType))
                    {
                        systemDownloadRequestCommand[10] = 0x30;
                        systemDownloadRequestCommand[11] = 0x34;
                    }
                    else if (GlobalFunctions.IsFC6ABookStandard(plcType))
                    {
                        if (exCpuModuleType == EnumCpuModuleTypes.CPU)
                        {
                            systemDownloadRequestCommand[10] = 0x30;
                            systemDownloadRequestCommand[11] = 0x35;
                        }
                        else
                        {
                            systemDownloadRequestCommand[10] = 0x30;
                            systemDownloadRequestCommand[11] = 0x31;
                        }
                    }
                }
            }
            else
            {
                // For example, slot 0x35 becomes the characters "35". Encoding.Default gives the
                // same bytes as ASCII for these hex digits.
                byte[] slotNoAsHexaBytes = Encoding.Default.GetBytes(slotNo.ToString("X2"));
                // Module codes: Communication "25", Digital "20", Analog "21", SDCard "22",
                // ExpansionMaster "23", ExpansionSlave "24" and Bluetooth cartridge "31", each
                // with the slot as target. The HMI module uses "10" with target "FF".
                switch (exModuleType)
                {
                    case EnumModuleType.Communication:
                        systemDownloadRequestCommand[8] = slotNoAsHexaBytes[0];
                        systemDownloadRequestCommand[9] = slotNoAsHexaBytes[1];
                        systemDownloadRequestCommand[10] = 0x32;
                        systemDownloadRequestCommand[11] = 0x35;
                        break;

                    case EnumModuleType.Digital:
                        systemDownloadRequestCommand[8] = slotNoAsHexaBytes[0];
                        systemDownloadRequestCommand[9] = slotNoAsHexaBytes[1];
                        systemDownloadRequestCommand[10] = 0x32;
                        systemDownloadRequestCommand[11] = 0x30;
                        break;
                    case EnumModuleType.Analog:
                        systemDownloadRequestCommand[8] = slotNoAsHexaBytes[0];
                        systemDownloadRequestCommand[9] = slotNoAsHexaBytes[1];
                        systemDownloadRequestCommand[10] = 0x32;
                        systemDownloadRequestCommand[11] = 0x31;
                        break;
                    case EnumModuleType.HMI:
                        systemDownloadRequestCommand[8] = 0x46;
                        systemDownloadRequestCommand[9] = 0x46;
                        systemDownloadRequestCommand[10] = 0x31;
                        systemDownloadRequestCommand[11] = 0x30;
                        break;
                    case EnumModuleType.SDCard:
                        systemDownloadRequestCommand[8] = slotNoAsHexaBytes[0];
                        systemDownloadRequestCommand[9] = slotNoAsHexaBytes[1];
                        systemDownloadRequestCommand[10] = 0x32;
                        systemDownloadRequestCommand[11] = 0x32;
                        break;
                    case EnumModuleType.ExpansionMaster:
                        systemDownloadRequestCommand[8] = slotNoAsHexaBytes[0];
                        systemDownloadRequestCommand[9] = slotNoAsHexaBytes[1];
                        systemDownloadRequestCommand[10] = 0x32;
                        systemDownloadRequestCommand[11] = 0x33;
                        break;
                    case EnumModuleType.ExpansionSlave:
                        systemDownloadRequestCommand[8] = slotNoAsHexaBytes[0];
                        systemDownloadRequestCommand[9] = slotNoAsHexaBytes[1];
                        systemDownloadRequestCommand[10] = 0x32;
                        systemDownloadRequestCommand[11] = 0x34;
                        break;
                    case EnumModuleType.BluetoothCartridge:
                        systemDownloadRequestCommand[8] = slotNoAsHexaBytes[0];
                        systemDownloadRequestCommand[9] = slotNoAsHexaBytes[1];
                        systemDownloadRequestCommand[10] = 0x33;
                        systemDownloadRequestCommand[11] = 0x31;
                        break;
                }
            }

            // The BCC covers bytes 0-11. Bytes 12 and 13 take its two hex characters and byte 14
            // the CR, which fills the 15-byte array exactly.
            char[] bccInAsciiHexaBytes = string.Format("{0:X2}", CalculateBCC(systemDownloadRequestCommand, 0x0C)).ToCharArray();
            systemDownloadRequestCommand[0x0C] = (byte)bccInAsciiHexaBytes[0];
            systemDownloadRequestCommand[0x0D] = (byte)bccInAsciiHexaBytes[1];

            systemDownloadRequestCommand[0x0E] = 0x0D;
            return systemDownloadRequestCommand;
        }

        /// <summary>
        /// This method executes the system download
        /// </summary>
        private bool ExecuteSystemDownload(string systemProgramName, bool forceDownload, ProgressBar pbSystemDownloadProgress, ProgressBar pbEachPacketProgress, EnumPLCTypes plcType, EnumCpuModuleTypes cpuModuleType)
        {
            // Send system download request command
            if (!forceDownload && !SendSystemDownloadRequest(false, plcType, 0, EnumModuleType.Unknown, cpuModuleType))
            {
                // When forceDownload is set, no request is sent at all, and the size and packets
                // go straight to the PLC.
                return false;
            }

            // Open the selected system program file
            byte[] downloadFileBuffer = null;
            // Loads the .bin file, checks its header against plcType and replaces the header with
            // a checksum. A missing or mismatched file shows a message and returns false before
            // anything is written.
            if (!PrepareSystemProgramFileToDownload(systemProgramName, ref downloadFileBuffer, plcType))
            {
                return false;
            }

            // The size command is sent and acknowledged before any packet. Both steps throw
            // PLCCommunicationError on a bad reply, which DownloadSystemProgram catches.
            this.SendSystemProgramSize(downloadFileBuffer);

            // Write system program
            WriteSystemProgram(downloadFileBuffer.Length, downloadFileBuffer, pbSystemDownloadProgress, pbEachPacketProgress);

            ShowSystemDownloadProgess(pbEachPacketProgress.Maximum, 0);

            return true;
        }

        /// <summary>
        /// This method writes the given system program.
        /// </summary>
        /// <param name="programLengthInBytes">programming file size.</param>
        /// <param name="downloadFileBuffer">programming file data.</param>
        private void WriteSystemProgram(int programLengthInBytes, byte[] downloadFileBuffer, ProgressBar pbSystemDownloadProgress, ProgressBar pbEachPacketProgress)
        {
            // Sends the file as 278-byte packets: 19 header bytes, 256 data bytes, two BCC
            // characters and CR. Each packet needs an ACK with '0' at byte 4. The packet count is
            // the length divided by 256 in integer arithmetic, so 65536 bytes give 256 packets.
            // Any short write or bad reply throws PLCCommunicationError and stops the transfer.
            byte[] systemProgramPacket = new byte[278];

            int numberOfPackets = programLengthInBytes / 256;
            ShowSystemDownloadProgess(0, 0);
            ShowProgess(0, 0);

            SetMaxValueOfSystemDownloadProgressBar(100);
            int timesDownloadCompleted = 0;
            for (int count = 0; count < numberOfPackets; count++)
            {
                CreateSystemDownloadPacket(256, 19, systemProgramPacket, downloadFileBuffer, count, numberOfPackets);
                if (278 != m_connection.Write(systemProgramPacket, 278))
                {
                    throw new PLCCommunicationError(1, 2, -1, 2);
                }

                byte[] replyWithData = new byte[TransferReplySize];
                uint timeout = (uint)WindLDR.Globals.Objects.GlobalObjects.CommSettings.GetTimeout();
                if (count == numberOfPackets - 1)
                {
                    // The last packet waits 60 s longer than the others, so a configured 3000 ms
                    // becomes 63000 ms.
                    timeout += 60000;
                }
                int retVal = GetReplyFromPLC(ref replyWithData, TransferReplySize, timeout, false);
                bool replyIsGood = false;

                if (retVal != -1 && 4 < retVal)
                {
                    // Only an ACK whose byte 4 is '0' counts as good. A NAK or any other code
                    // leads to the throw below.
                    if (0x06 == replyWithData[0] && 0x30 == replyWithData[4])
                    {
                        replyIsGood = true;
                    }
                }

                if (!replyIsGood)
                {
                    throw new PLCCommunicationError(1, 2, -1, 2);
                }

                // numOfTotalPacketData is a tenth of the packet count; with 100 packets it is 10.
                // temp then runs 0, 10, …, 100 as timesDownloadCompleted goes from 0 to 10, and
                // only even values are shown. When temp reaches 100, the overall bar advances by
                // 10 × 100 / 100 = 10 and the counter starts again.
                int numOfTotalPacketData = numberOfPackets / 10; // In order to change the progress bar per 1/10 basis
                // The process of expressing the progress bar at an integer barcode
                int temp = timesDownloadCompleted * 100 / numOfTotalPacketData;
                if (temp % 2 == 0)
                {
                    ShowSystemDownloadProgess(temp, 0);
                }

                timesDownloadCompleted += 1;

                if (temp >= 100)
                {
                    int progressValue = pbSystemDownloadProgress.Value;
                    int progressTemp = numOfTotalPacketData * 100 / numberOfPackets;
                    ShowProgess(progressValue + progressTemp, 0);
                    timesDownloadCompleted = 0;
                }
            }

            // Both bars end at 100 whatever rounding happened in the steps above.
            ShowSystemDownloadProgess(100, 0);
            ShowProgess(100, 0);
        }

        /// <summary>
        /// Creates the system download packet.
        /// </summary>
        /// <param name="systemProgramChunkSize">Size of the system program chunk.</param>
        /// <param name="systemProgramPacketHeaderSize">Size of the system program packet header.</param>
        /// <param name="systemProgramPacket">The system program packet.</param>
        /// <param name="downloadFileBuffer">The download file buffer.</param>
        /// <param name="i">The packet index.</param>
        /// <param name="numberOfPackets">The number of packets.</param>
        private void CreateSystemDownloadPacket(int systemProgramChunkSize, int systemProgramPacketHeaderSize, byte[] systemProgramPacket, byte[] downloadFileBuffer, int i, int numberOfPackets)
        {
            // Fills systemProgramPacket in place: STX, "FF", a last-packet flag, "WPB", an 8-digit
            // hex address, a 4-digit hex size, then the chunk, the BCC and CR. For chunk size 256
            // and header size 19, packet 3 has address 3 × 256 = 768, written "00000300", and size
            // "0100". Its data sits at bytes 19-274, the BCC at 275-276 and the CR at 277.
            systemProgramPacket[0] = 0x02;
            systemProgramPacket[1] = 0x46;
            systemProgramPacket[2] = 0x46;
            // Byte 3 is '0' on the last packet only and '1' on every other packet.
            if (i == numberOfPackets - 1)
            {
                //The "SOH" means the packet number and body are the end packet where actual data is written.
                systemProgramPacket[3] = 0x30;
            }
            else
            {
                //The "STX" indicates that the packet number and body are piece packets.
                systemProgramPacket[3] = 0x31;
            }

            systemProgramPacket[4] = 0x57;
            systemProgramPacket[5] = 0x50;
            systemProgramPacket[6] = 0x42;
            byte[] addressValueInHexa = Encoding.ASCII.GetBytes(string.Format("{0:X8}", systemProgramChunkSize * i));
            for (int j = 0; j < 8; j++)
            {
                systemProgramPacket[7 + j] = addressValueInHexa[j];
            }

            byte[] dataSizeValueInHexa = Encoding.ASCII.GetBytes(string.Format("{0:X4}", systemProgramChunkSize));
            for (int j = 0; j < 4; j++)
            {
                systemProgramPacket[15 + j] = dataSizeValueInHexa[j];
            }

            // Copies chunk i from offset 256 × i. The file holds numberOfPackets full chunks
            // because that count comes from integer division of its length.
            Array.Copy(downloadFileBuffer, systemProgramChunkSize * i, systemProgramPacket, systemProgramPacketHeaderSize, systemProgramChunkSize);

            // The BCC spans header and data, 275 bytes for the sizes used here.
            char[] bccInAsciiHexa = string.Format("{0:X2}", CalculateBCC(systemProgramPacket, systemProgramChunkSize + systemProgramPacketHeaderSize)).ToCharArray();
            systemProgramPacket[systemProgramChunkSize + systemProgramPacketHeaderSize] = (byte)bccInAsciiHexa[0];
            systemProgramPacket[systemProgramChunkSize + systemProgramPacketHeaderSize + 1] = (byte)bccInAsciiHexa[1];

            systemProgramPacket[systemProgramChunkSize + systemProgramPacketHeaderSize + 2] = 0x0D;
        }

        /// <summary>
        /// Loads name + ".bin" and checks the 4-byte header against plcType. On success it
        /// overwrites the header with a checksum, so the buffer is ready to send. Returns false
        /// with a message when the file is missing or the header does not match.
        /// </summary>
        private bool PrepareSystemProgramFileToDownload(string systemProgramName, ref byte[] downloadFileBuffer, EnumPLCTypes plcType)
        {
            XMLResourceManager iResourceManager = XMLResourceManager.Default;
            // Open the selected system program file
            string systemProgramPath = systemProgramName + ".bin";
            downloadFileBuffer = OpenSystemProgramFile(systemProgramPath);
            if (downloadFileBuffer == null)
            {
                MessageBox.Show
                    (string.Format(iResourceManager.GetMLString("SYSTEM_DL_SYSTEM_FILE_NOT_EXIST"), systemProgramPath),
                    iResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return false;
            }


            // Confirm the body of the file
            bool isReadFileFormatCorrect = false;

            // Example: a Brick standard PLC needs header bytes 0x6A, 0x00, 0x05, 0x01. A Book
            // standard PLC accepts 0x08 or 0x21 as the third byte.
            if (downloadFileBuffer[0] == systemFileForFC6A && downloadFileBuffer[1] == systemFileSecondByte && downloadFileBuffer[3] == systemFileFourthByte)
            {
                if (GlobalFunctions.IsFC6ABrickStandard(plcType) && downloadFileBuffer[2] == systemFileStandard)
                {
                    isReadFileFormatCorrect = true;
                }
                else if (GlobalFunctions.IsFC6ABrickCutDown(plcType) && downloadFileBuffer[2] == systemFileCutDown)
                {
                    isReadFileFormatCorrect = true;
                }
                else if (GlobalFunctions.IsFC6ABrickCAN(plcType) && downloadFileBuffer[2] == systemFileCAN)
                {
                    isReadFileFormatCorrect = true;
                }
                else if (GlobalFunctions.IsFC6ABookStandard(plcType) && (downloadFileBuffer[2] == systemFileFC6ABook || downloadFileBuffer[2] == systemFileFC6ABookSub))
                {
                    isReadFileFormatCorrect = true;
                }
                else if (GlobalFunctions.IsFC6ABookCutDown(plcType) && downloadFileBuffer[2] == systemFileFC6BBook)
                {
                    isReadFileFormatCorrect = true;
                }
                else
                {
                    isReadFileFormatCorrect = false;
                }
            }

            if (!isReadFileFormatCorrect)
            {
                MessageBox.Show
                    (string.Format(iResourceManager.GetMLString("SYSTEM_DL_SYSTEM_FILE_CORRUPTED"), systemProgramPath),
                    iResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return false;
            }

            // The checksum is the plain sum of every byte after the header, stored little-endian
            // in bytes 0-3. A sum of 0x0001F2A3 gives A3 F2 01 00. The int cannot overflow below
            // about 8.4 million bytes of 0xFF.
            int temp1 = 0;
            for (int j = 4; j < downloadFileBuffer.Length; j++)
            {
                temp1 += downloadFileBuffer[j];
            }

            downloadFileBuffer[0] = (byte)(temp1 & 0x000000FF);
            downloadFileBuffer[1] = (byte)((temp1 >> 8) & 0xFF);
            downloadFileBuffer[2] = (byte)((temp1 >> 16) & 0xFF);
            downloadFileBuffer[3] = (byte)((temp1 >> 24) & 0xFF);

            return true;
        }

        /// <summary>
        /// Sends the batch write command that carries the full buffer length, header bytes
        /// included. A short write, or a reply that is missing or fails VerifyReply within
        /// GetTimeout, throws PLCCommunicationError.
        /// </summary>
        private void SendSystemProgramSize(byte[] downloadFileBuffer)
        {
            byte[] writeCommand = CreateWriteSystemProgramCommand(downloadFileBuffer.Length);

            uint timeout = GetTimeout();
            byte[] commandReply = new byte[TransferReplySize];

            if (m_connection.Write(writeCommand, writeCommand.Length) != writeCommand.Length)
            {
                throw new PLCCommunicationError(1, 2, -1, 2);
            }


            int bytesRead = GetReplyFromPLC(ref commandReply, TransferReplySize, timeout, false);
            if (bytesRead == -1 || !VerifyReply(commandReply, bytesRead))
            {
                throw new PLCCommunicationError(1, 2, -1, 2);
            }
        }


        /// <summary>
        /// This method creates the write system program command string.
        /// </summary>
        /// <param name="programLengthInBytes">Length of the program in bytes.</param>
        /// <returns>command string as a byte array</returns>
        private byte[] CreateWriteSystemProgramCommand(int programLengthInBytes)
        {
            // Builds the 30-byte size command: STX, "FF", '0' 'W', 'P' 'B', twelve '0' address
            // characters, the length as 8 hex digits, the BCC over the first 27 bytes, and CR. For
            // example, 131072 bytes become "00020000".
            byte[] writeCommand = new byte[30];

            writeCommand[0] = 0x02;     //STX

            //Header of system server
            writeCommand[1] = 0x46;
            writeCommand[2] = 0x46;

            writeCommand[3] = 0x30;     //REQ-CMD Upper    
            writeCommand[4] = 0x57;     //REQ-CMD Lower

            writeCommand[5] = 0x50;     //Request type: `P' Process type
            writeCommand[6] = 0x42;     //`B' Batch type

            for (int i = 0; i < 12; i++) //From address: Do not specify the address of early publication bit.
            {
                writeCommand[7 + i] = 0x30;
            }

            byte[] fileSizeAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X8}", programLengthInBytes));
            for (int i = 0; i < 8; i++)
            {
                writeCommand[19 + i] = fileSizeAsHexaBytes[i];
            }

            char[] bccInAsciiHexaBytes = string.Format("{0:X2}", CalculateBCC(writeCommand, 27)).ToCharArray();
            writeCommand[27] = (byte)bccInAsciiHexaBytes[0];
            writeCommand[28] = (byte)bccInAsciiHexaBytes[1];

            writeCommand[29] = 0x0D;
            return writeCommand;
        }

        /// <summary>
        /// This method opens the system program file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>file buffer</returns>
        private byte[] OpenSystemProgramFile(string fileName)
        {
            // Returns null for a missing file; both callers in this class report that with a
            // message. Otherwise it reads the whole file with a single Read call into a buffer of
            // the file's length.
            if (!File.Exists(fileName)) { return null; }

            FileStream fs = File.OpenRead(fileName);
            int bytesRead = (int)fs.Length;
            byte[] programFile = new byte[bytesRead];
            fs.Read(programFile, 0, bytesRead);
            fs.Close();
            return programFile;
        }

        #region Expansion module public functions
        /// <summary>
        /// This method gets the expansion module present on the PLC at a particular slot
        /// </summary>
        /// <param name="slotNo">The which the expansion module is connected.</param>
        /// <param name="moduleID">to store the expansion module id.</param>
        /// <param name="status">to store the status of the module.</param>
        /// <param name="version">to store the ssytem version of the module.</param>
        public override bool GetExpansionModuleInformation(int slotNo, ref byte moduleID, ref byte status, ref byte version)
        {
            // Reads the 4-byte record of one slot. Slot 0 maps to D8120, and slots 1-15 map to
            // D8470 + 2 × (slot - 1), so slot 4 uses D8476. A slot outside 0-15 returns false
            // without a read, leaving the defaults ID 0xFF, status 0x82 and version 0.
            bool isDeviceValueRead = false;
            moduleID = 0xFF;
            status = 0x82;
            version = 0x00;
            string deviceNumber = "";
            string[] expansionModuleInfoDevices = new string[] { "D8120", "D8470", "D8472", "D8474", "D8476", "D8478", "D8480", "D8482", "D8484", "D8486", "D8488", "D8490", "D8492", "D8494", "D8496", "D8498" };

            if (0 <= slotNo && slotNo <= 0x0F)
            {
                deviceNumber = expansionModuleInfoDevices[slotNo];
            }

            if (deviceNumber.Length > 0 && GetExpansionModuleDeviceValue(deviceNumber, ref moduleID, ref status, ref version))
            {
                isDeviceValueRead = true;
            }

            return isDeviceValueRead;
        }

        /// <summary>
        /// This method gets the expansion module present on the PLC at a particular slot where master and slave are connected
        /// </summary>
        /// <param name="nodeNo">The node No where the module is connected.</param>
        /// <param name="slotNo">The slot No where the module is connected.</param>
        /// <param name="moduleID">to store the expansion module id.</param>
        /// <param name="moduleStatus">to store the status of the module.</param>
        /// <param name="moduleVersion">to store the ssytem version of the module.</param>
        /// <param name="modulePlaceID">expansion module placeID</param>
        public override bool GetExpansionModuleInformationExistMasterSlave(int nodeNo, int slotNo, ref byte moduleID, ref byte moduleStatus, ref byte moduleVersion, ref byte modulePlaceID)
        {
            // Reading MS1,MS2,MS3 module types (D8469~D8534)
            List<byte> replyBuffer = new List<byte>();
            // Reads the same 254-byte block as ReadModuleTypeOfExpansionModule and searches its 63
            // records for the one whose third byte equals node and slot packed into one byte; node
            // 1, slot 2 gives 0x12. The first match supplies ID, status and version, and
            // modulePlaceID is its 1-based record index. With no match the ref values stay as they
            // were and false is returned.
            List<byte> allModuleStatus = new List<byte>();
            int returnValue = this.ReadNBytesWrapper(new MonitorOperand("D8469"), 130, allModuleStatus); // From D8469 to D8533
            if (1 != returnValue)
            {
                return false;
            }
            replyBuffer.AddRange(allModuleStatus.ToArray());

            allModuleStatus.Clear();
            returnValue = this.ReadNBytesWrapper(new MonitorOperand("D8534"), 124, allModuleStatus); // From D8534 to D8595
            if (1 != returnValue)
            {
                return false;
            }
            replyBuffer.AddRange(allModuleStatus.ToArray());
            allModuleStatus.Clear();

            bool isDeviceValueRead = false;
            // Only the low 4 bits of each input are used, so node 16 would be searched as node 0.
            byte searchWord = (byte)((nodeNo << 4 & 0xF0) | (slotNo & 0x0F));
            for (int count = 0; count < 7 * 9; count++)
            {
                byte status = replyBuffer[2 + count * 4 + 0];
                byte sID = replyBuffer[2 + count * 4 + 1];
                byte node = replyBuffer[2 + count * 4 + 2];
                byte version = replyBuffer[2 + count * 4 + 3];
                if (searchWord == node)
                {
                    moduleID = sID;
                    moduleStatus = status;
                    moduleVersion = version;
                    modulePlaceID = (byte)(count + 1);
                    isDeviceValueRead = true;
                    break;
                }
            }

            return isDeviceValueRead;
        }

        /// <summary>
        /// This method gets the HMI module connection flag to see expansion module status.
        /// </summary>
        /// <returns>
        ///   <c>true</c>, if HMI module connected else <c>false</c>.
        /// </returns>
        public override bool IsHMIConnected()
        {
            // True only when D8120 reads successfully and its module ID is 0x18. A failed read
            // gives false.
            bool isHMIConnected = false;
            byte moduleID = 0xFF;
            byte status = 0x00;
            byte version = 0x00;

            // check HMI module version
            if (GetExpansionModuleDeviceValue("D8120", ref moduleID, ref status, ref version))
            {
                if (moduleID == (byte)0x18)  // HMI module type
                {
                    isHMIConnected = true;
                }
            }
            return isHMIConnected;
        }

        /// <summary>
        /// This method checks whether is is supported to protect password for obfuscation or not.
        /// </summary>
        /// <param name="connectedPLCType"></param>
        /// <returns></returns>
        public override bool IsSupportedPasswordProtectionObfuscation(EnumPLCTypes connectedPLCType)
        {
            // Reads the firmware value. A value of zero or less skips the version/revision split
            // and returns false. Otherwise the version part goes to the threshold check below.
            int systemVersion = ReadPlcFirmwareVersion();
            int revisionNumber = 0;
            if (systemVersion > 0)
            {
                GlobalFunctions.GetIntValueForSystemVerAndRevision(ref systemVersion, ref revisionNumber);
            }

            if (systemVersion <= 0)
            {
                return false;
            }

            return GetSupportedVersionForPasswordProtectedObfuscation(systemVersion, connectedPLCType);
        }

        /// <summary>
        /// This method checks whether it is supported to protect password for obfuscation or not.
        /// </summary>
        /// <param name="systemVersion"></param>
        /// <param name="connectedPLCType"></param>
        /// <returns></returns>
        public override bool GetSupportedVersionForPasswordProtectedObfuscation(int systemVersion, EnumPLCTypes connectedPLCType)
        {
            // Book standard PLCs need version 200 or later, and Brick and Book cut-down PLCs need
            // 240 or later; any other type returns false. For a Brick PLC, 239 fails and 240
            // passes.
            if (GlobalFunctions.IsFC6ABookStandard(connectedPLCType))
            {
                if (systemVersion >= 200)
                {
                    return true;
                }
            }
            else if (GlobalFunctions.IsFC6ABrick(connectedPLCType) || GlobalFunctions.IsFC6ABookCutDown(connectedPLCType))
            {
                if (systemVersion >= 240)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This method writes the user program protect code for obfuscatuion created from WriteFW.
        /// </summary>
        /// <param name="protectType"></param>
        /// <param name="protectCode"></param>
        /// <param name="isEnabledObfuscation"></param>
        /// <returns></returns>
        public override bool WriteUserProgramProtectCode(byte protectType, List<ushort> protectCode, bool isEnabledObfuscation = false)
        {
            // Passes this protocol instance and the arguments unchanged to the base helper.
            return WriteUserProgramProtectCodeForObfuscation(this, protectType, protectCode, isEnabledObfuscation);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Method to get timeout
        /// </summary>
        /// <returns>returns timeout time</returns>
        private uint GetTimeout()
        {
            // Adds 10 s to the configured timeout. The system download and test-mode exchanges use
            // this longer value.
            return (uint)(WindLDR.Globals.Objects.GlobalObjects.CommSettings.GetTimeout() + 10000);
        }



        /// <summary>
        /// Creates the confirm test program command as a byte array
        /// </summary>
        /// <returns>returns confirm test program command as a byte array</returns>
        private byte[] CreateConfirmTestProgramCommand()
        {
            // Builds the 9-byte test-mode start frame: ENQ, device number, '0' 'W', '*', two BCC
            // characters and CR.
            byte[] confirmTestProgramCommand = new byte[9];

            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            confirmTestProgramCommand[0] = 0x05;     //ENQ
            confirmTestProgramCommand[1] = deviceNumberAsHexaBytes[0];
            confirmTestProgramCommand[2] = deviceNumberAsHexaBytes[1];
            confirmTestProgramCommand[3] = 0x30;     //REQ-CMD Upper    
            confirmTestProgramCommand[4] = 0x57;      //REQ-CMD Lower

            confirmTestProgramCommand[5] = 0x2A;      //Request type: '*' FC6A Test mode permission start command

            char[] bccInAsciiHexaBytes = string.Format("{0:X2}", CalculateBCC(confirmTestProgramCommand, 0x09)).ToCharArray();
            confirmTestProgramCommand[6] = (byte)bccInAsciiHexaBytes[0];
            confirmTestProgramCommand[7] = (byte)bccInAsciiHexaBytes[1];

            confirmTestProgramCommand[8] = 0x0D;

            return confirmTestProgramCommand;
        }

        #endregion
        #region Send Commands

        #region Read Confirm Test Program Status

        /// <summary>
        /// Builds the 9-byte status query that both ConfirmTestProgram and CancelTestProgram send
        /// in their polling loops. Those loops read byte 4 of its reply.
        /// </summary>
        private byte[] CreateReadConfirmCancelStatus()
        {
            byte[] readConfirm = new byte[9];
            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            readConfirm[0] = 0x05;     //ENQ
            readConfirm[1] = deviceNumberAsHexaBytes[0];
            readConfirm[2] = deviceNumberAsHexaBytes[1];
            readConfirm[3] = 0x30;     //REQ-CMD Upper    
            readConfirm[4] = 0x52;     //REQ-CMD Lower

            readConfirm[5] = 0x2A;//Request type: '*' (Read confirm test program state)
            char[] bccInAsciiHexaBytes = string.Format("{0:X2}", CalculateBCC(readConfirm, 0x09)).ToCharArray();
            readConfirm[6] = (byte)bccInAsciiHexaBytes[0];
            readConfirm[7] = (byte)bccInAsciiHexaBytes[1];

            readConfirm[8] = 0x0D;
            return readConfirm;
        }

        #endregion

        #region Cancel Test Program

        /// <summary>
        /// This function method cancels the test program in the plc
        /// </summary>
        /// <returns>returns true on success</returns>
        public override bool CancelTestProgram()
        {
            // Sends the cancel command, requires a verified reply, then polls the status every 500
            // ms until reply byte 4 is '1' (true) or '2' (false). '0' or any other value keeps it
            // polling. Once loopCount passes 300000, after about 600 polls, it gives up with
            // false. Any exception, including the PLCCommunicationError thrown on a bad write or
            // reply, returns false.
            bool cancelTestProgram = false;
            uint timeout = GetTimeout();
            byte[] commandReply = new byte[TransferReplySize];

            // If the port cannot be opened, the error counter is raised and a download failure
            // message is shown before returning false.
            if (!m_connection.IsPortOpen)
            {
                if (!InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                        PlcCommunicationResourceId.IDS_DownloadFailed,
                        PlcCommunicationResourceId.IDS_DownloadDuringRunNoResponse,
                        3, false, 120);
                    return false;
                }
            }

            try
            {
                byte[] cancelTestProgramCommand = CreateCancelTestProgramCommand();
                if (m_connection.Write(cancelTestProgramCommand, cancelTestProgramLength) != cancelTestProgramLength)
                {
                    throw new PLCCommunicationError(1, 2, -1, 2);
                }

                int bytesRead = GetReplyFromPLC(ref commandReply, TransferReplySize, timeout, false);

                cancelTestProgram = false;

                if (bytesRead == -1 || !VerifyReply(commandReply, bytesRead))
                {
                    throw new PLCCommunicationError(1, 2, -1, 2);
                }
                int loopCount = 0;
                while (true)
                {
                    byte[] readConfirmStatus = CreateReadConfirmCancelStatus();
                    if (m_connection.Write(readConfirmStatus, readConfirmStatus.Length) != readConfirmStatus.Length)
                    {
                        throw new PLCCommunicationError(1, 2, -1, 2);
                    }

                    commandReply = new byte[TransferReplySize];
                    bytesRead = GetReplyFromPLC(ref commandReply, TransferReplySize, timeout, false);
                    if (commandReply[4] != 0x30)
                    {
                        if (commandReply[4] == 0x31)
                        {
                            cancelTestProgram = true; break;
                        }
                        else if (commandReply[4] == 0x32)
                        {
                            cancelTestProgram = false; break;
                        }
                    }
                    if (loopCount > 300000) //5 mins
                    {
                        cancelTestProgram = false;
                        break;
                    }
                    Thread.Sleep(500);
                    loopCount += 500;
                }
                return cancelTestProgram;
            }
            catch (Exception)
            {
                cancelTestProgram = false;
            }
            return cancelTestProgram;
        }

        /// <summary>
        /// Method to create Cancel command
        /// </summary>
        /// <returns>returns cancel command</returns>
        private byte[] CreateCancelTestProgramCommand()
        {
            // Same layout as the confirm frame, but the command character is 'C' instead of 'W'.
            byte[] confirmTestProgramCommand = new byte[9];

            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            confirmTestProgramCommand[0] = 0x05;     //ENQ
            confirmTestProgramCommand[1] = deviceNumberAsHexaBytes[0];
            confirmTestProgramCommand[2] = deviceNumberAsHexaBytes[1];
            confirmTestProgramCommand[3] = 0x30;     //REQ-CMD Upper    
            confirmTestProgramCommand[4] = 0x43;      //REQ-CMD Lower

            confirmTestProgramCommand[5] = 0x2A;      //Request type: '*' FC6A Test mode cancel command

            char[] bccInAsciiHexaBytes = string.Format("{0:X2}", CalculateBCC(confirmTestProgramCommand, 0x09)).ToCharArray();
            confirmTestProgramCommand[6] = (byte)bccInAsciiHexaBytes[0];
            confirmTestProgramCommand[7] = (byte)bccInAsciiHexaBytes[1];

            confirmTestProgramCommand[8] = 0x0D;

            return confirmTestProgramCommand;
        }

        #endregion

        #region Read Communication Data

        /// <summary>
        /// The ReadCommunicationDataRequest for sending 
        /// </summary>
        /// <param name="isStart">indicates Start or Stop</param>
        /// <param name="isSerial">indicates Serial or Ethernet</param>
        /// <param name="portNo">indicates port number.</param>
        /// <returns>command string to be send as a byte array</returns>
        private byte[] CreateReadCommunicationData(bool isStart, bool isSerial, int portNo)
        {
            // Builds the 12-byte write frame for request type 'v': a mode character, the port as
            // two decimal digits, the BCC over the first 9 bytes, and CR. Mode '1' starts on
            // serial, '2' starts on Ethernet and '0' stops. Example: start, serial, port 3 gives
            // 'v' '1' '0' '3'.
            byte[] readCommunicationData = new byte[readCommunicationDataLength];

            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            readCommunicationData[0] = 0x05;     //ENQ
            readCommunicationData[1] = deviceNumberAsHexaBytes[0];
            readCommunicationData[2] = deviceNumberAsHexaBytes[1];
            readCommunicationData[3] = 0x30;     //REQ-CMD Upper    
            readCommunicationData[4] = 0x57;     //REQ-CMD Lower

            readCommunicationData[5] = 0x76;     // Request Type

            if (isStart)
            {
                if (isSerial)
                {
                    readCommunicationData[6] = 0x31;
                }
                else
                {
                    readCommunicationData[6] = 0x32;
                }
            }
            else //stop
            {
                readCommunicationData[6] = 0x30;
            }

            // portNo must be 0-99; ToString("00") pads 3 to "03".
            string port = portNo.ToString("00");
            readCommunicationData[7] = (byte)port[0];
            readCommunicationData[8] = (byte)port[1];

            char[] bccInAsciiHexaBytes = string.Format("{0:X2}", CalculateBCC(readCommunicationData, readCommunicationDataLength - 3)).ToCharArray();
            readCommunicationData[9] = (byte)bccInAsciiHexaBytes[0];
            readCommunicationData[10] = (byte)bccInAsciiHexaBytes[1];

            readCommunicationData[11] = 0x0D;
            return readCommunicationData;
        }

        /// <summary>
        /// Builds the 12-byte read frame for request type 'v'. The mode is '3' for communication
        /// data with timestamp, '2' for communication data without, and '1' otherwise; the port
        /// field is fixed at "00".
        /// </summary>
        private byte[] CreateReadCommunicationData(bool isCommunicationData, bool isTimestamp = false)
        {
            byte[] readCommunicationData = new byte[readCommunicationDataLength];

            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            readCommunicationData[0] = 0x05;     //ENQ
            readCommunicationData[1] = deviceNumberAsHexaBytes[0];
            readCommunicationData[2] = deviceNumberAsHexaBytes[1];
            readCommunicationData[3] = 0x30;     //REQ-CMD Upper    
            readCommunicationData[4] = 0x52;     //REQ-CMD Lower

            readCommunicationData[5] = 0x76;     // Request Type

            if (isCommunicationData)
            {
                if (isTimestamp)
                {
                    readCommunicationData[6] = 0x33;
                }
                else
                {
                    readCommunicationData[6] = 0x32;
                }
            }
            else
            {
                readCommunicationData[6] = 0x31;
            }

            readCommunicationData[7] = 0x30;
            readCommunicationData[8] = 0x30;

            char[] bccInAsciiHexaBytes = string.Format("{0:X2}", CalculateBCC(readCommunicationData, readCommunicationDataLength - 3)).ToCharArray();
            readCommunicationData[9] = (byte)bccInAsciiHexaBytes[0];
            readCommunicationData[10] = (byte)bccInAsciiHexaBytes[1];

            readCommunicationData[11] = 0x0D;
            return readCommunicationData;
        }

        /// <summary>
        /// Send The ReadCommunicationDataRequest 
        /// </summary>
        /// <param name="requestType"></param>
        /// <param name="isStart">indicates Start or Stop</param>
        /// <param name="isSerial">indicates Serial or Ethernet</param>
        /// <param name="portNo">indicates port number.</param>
        /// <returns></returns>
        public override byte[] SendReadCommunicationDataRequest(byte requestType, bool isStart, bool isSerial, int portNo, bool isCommunicationData, bool isTimestamp = false)
        {
            // Sends one 'v' request under the shared sync lock and returns the raw reply, or null
            // on any failure. A read of communication data arrives in pieces: a 4-byte header,
            // then 4-byte chunks until CheckEndIdentifier reports End, then 3 trailing bytes. The
            // pieces are joined and checked as one reply. Every other request takes a single reply
            // of up to 20 bytes.
            lock (sync)
            {
                byte[] commandRequest = new byte[readCommunicationDataLength];
                byte[] commandReply = new byte[20];
                byte[] readBuffers = null;
                int byteRead = 0;

                // requestType 0x52 is 'R'. Only then do isCommunicationData and isTimestamp
                // matter; isStart, isSerial and portNo matter only for other request types.
                if (requestType == 0x52)
                {
                    commandRequest = this.CreateReadCommunicationData(isCommunicationData, isTimestamp);
                }
                else
                {
                    commandRequest = this.CreateReadCommunicationData(isStart, isSerial, portNo);
                }

                if (requestType == 0x52 && isCommunicationData == true)
                {
                    List<byte> rcvList = new List<byte>();
                    Action<byte[], int> rcvToList = (byte[] data, int size) =>
                    {
                        for (int i = 0; i < size; i++)
                        {
                            rcvList.Add(data[i]);
                        }
                    };

                    //get header and EOR
                    byteRead = SendMaintenanceData(commandRequest, commandRequest.Length, ref commandReply, commandReply.Length, 500, 0, null, null, null, 0x04);

                    //CheckReplyText::l_iNoOfByteRead is -1
                    if ((byteRead == -1) || (byteRead != 0x04))
                    {
                        // Only exactly 4 header bytes within 500 ms are accepted; anything else
                        // returns null.
                        return null;
                    }

                    rcvToList(commandReply, 0x04);

                    // When header byte 3 is not '0', no chunks follow and the 3 trailing bytes are
                    // read right away.
                    if (commandReply[3] == 0x30)
                    {
                        // read reply until rcECP ok , length buffers
                        CheckEndIdentifierInit();
                        do
                        {
                            // Each chunk must be exactly 4 bytes. The top three bits of its first
                            // byte form the identifier, so 0xC1 >> 5 gives 6 and 0xE0 >> 5 gives
                            // 7.
                            byteRead = GetReplyFromPLCBySize(ref commandReply, 0x04, 500, true);

                            //CheckReplyText::l_iNoOfByteRead is -1
                            if (byteRead == -1)
                            {
                                return null;
                            }

                            if (byteRead != 0x04)
                            {
                                return null;
                            }

                            rcvToList(commandReply, 0x04);
                        } while (CheckEndIdentifier((Convert.ToInt32(0x07 & (commandReply[0] >> 5)))
                                                   , commandReply) != CommProtocolInfo.EnumDataResult.End);
                    }

                    //read eor
                    byteRead = GetReplyFromPLCBySize(ref commandReply, 0x03, 500, true);

                    //CheckReplyText::l_iNoOfByteRead is -1
                    if (byteRead == -1 || byteRead != 0x03)
                    {
                        return null;
                    }
                    rcvToList(commandReply, 0x03);

                    //set buffers
                    readBuffers = rcvList.ToArray();

                    // The joined buffer is verified as a whole, so its BCC must cover the header
                    // and all chunks. On failure null is returned even though every byte arrived.
                    if (!VerifyReplyForReadCommunicationData(readBuffers, readBuffers.Length))
                    {
                        return null;
                    }
                }
                else
                {
                    // A single exchange with a 20-byte buffer and a 500 ms timeout. The reply is
                    // trimmed to its real length before it is returned.
                    byteRead = SendMaintenanceData(commandRequest, commandRequest.Length, ref commandReply, commandReply.Length, 500);
                    if (byteRead == -1)
                    {
                        return null;
                    }

                    if (!VerifyReplyForReadCommunicationData(commandReply, byteRead))
                    {
                        return null;
                    }
                    readBuffers = new byte[byteRead];
                    Array.Copy(commandReply, readBuffers, byteRead);
                }

                return readBuffers;
            }
        }

        #region FC6A special ECP processing
        /// <summary>
        /// Resets the protocol to Init and clears isExistedEnd before a chunked read.
        /// isDiviedUsrCom is left as it is, so a divided user-communication state carries over into
        /// the next reply.
        /// </summary>
        protected internal void CheckEndIdentifierInit()
        {
            commProtocolInfo.Protocol = CommProtocolInfo.EnumProtocol.Init;
            commProtocolInfo.isExistedEnd = false;
        }
        /// <summary>
        /// Classifies one 4-byte chunk by its identifier and updates commProtocolInfo. Identifier 1
        /// sets the protocol from bits 1-4 of the first byte, and 5 records that an end marker
        /// exists. Identifier 6 ends the read for Modbus or for user communication that is not
        /// divided. Identifier 7 always ends it and switches divided mode for user communication.
        /// Every other identifier continues the read.
        /// </summary>
        protected internal CommProtocolInfo.EnumDataResult CheckEndIdentifier(int identifier, byte[] reply)
        {
            CommProtocolInfo.EnumDataResult result = CommProtocolInfo.EnumDataResult.Continuation;

            switch (identifier)
            {
                case 0x01:
                    // Example: first byte 0x20 gives (0x20 >> 1) & 0x0F = 0, which means user
                    // communication, and 0x22 gives 1, which means Modbus. Both have identifier
                    // 0x20 >> 5 = 1.
                    if ((byte)(0x0F & (reply[0] >> 1)) == 0)
                    {
                        commProtocolInfo.Protocol = CommProtocolInfo.EnumProtocol.UserCommunication; // EOR is Existed
                    }
                    else
                    {
                        commProtocolInfo.Protocol = CommProtocolInfo.EnumProtocol.Modbus; //EOR is Not existed
                    }
                    break;

                case 0x05:
                    commProtocolInfo.isExistedEnd = true;
                    break;

                // in this case, identifier is data end.
                case 0x06:
                    // While the protocol is still Init, identifier 6 does not end the read; an
                    // identifier-1 chunk must come first.
                    if (commProtocolInfo.Protocol == CommProtocolInfo.EnumProtocol.Modbus)
                    {
                        result = CommProtocolInfo.EnumDataResult.End;
                    }
                    else if (commProtocolInfo.Protocol == CommProtocolInfo.EnumProtocol.UserCommunication && !commProtocolInfo.isDiviedUsrCom)
                    {
                        result = CommProtocolInfo.EnumDataResult.End;
                    }
                    break;

                // in this case, identifier is ETB
                case 0x07:
                    if (commProtocolInfo.Protocol == CommProtocolInfo.EnumProtocol.UserCommunication)
                    {
                        // Divided mode starts on an ETB that arrives with no end marker seen. It
                        // ends on an ETB that follows an end marker. The read stops at every ETB
                        // either way.
                        if (!commProtocolInfo.isDiviedUsrCom && !commProtocolInfo.isExistedEnd)
                        {
                            // Divided mode
                            commProtocolInfo.isDiviedUsrCom = true;
                        }
                        else if (commProtocolInfo.isDiviedUsrCom && commProtocolInfo.isExistedEnd)
                        {
                            // the protocol of last packet in divied mode.
                            commProtocolInfo.isDiviedUsrCom = false;
                        }
                    }
                    result = CommProtocolInfo.EnumDataResult.End;
                    break;

                // ETX, NAK, Other.
                default:
                    result = CommProtocolInfo.EnumDataResult.Continuation;
                    break;
            }
            return result;
        }
        #endregion
        /// <summary>
        /// Checks a communication-data reply. Length 0 counts an NG error and fails, and 3 bytes or
        /// fewer fail without counting. The BCC over all but the last 3 bytes must equal the two
        /// hex characters at replyLength - 3 and replyLength - 2; in a 10-byte reply, bytes 0-6 are
        /// covered and bytes 7-8 hold the BCC text. Non-hex BCC characters make uint.Parse throw,
        /// and the catch turns that into false.
        /// </summary>
        private bool VerifyReplyForReadCommunicationData(byte[] commandReply, int replyLength)
        {
            try
            {
                bool validReply = false;

                if (replyLength == 0)
                {
                    m_CommError.IncrementNGErrorCount(7);
                    validReply = false;
                    return false;
                }
                if (replyLength <= 3)
                {
                    return false;
                }
                uint calculatedBCC = CalculateBCC(commandReply, replyLength - 3);
                byte[] replyBCC = new byte[3];
                replyBCC[0] = commandReply[replyLength - 3];
                replyBCC[1] = commandReply[replyLength - 2];
                replyBCC[2] = 0x00;
                uint bccFromPLC = uint.Parse(System.Text.Encoding.ASCII.GetString(replyBCC), NumberStyles.HexNumber);
                if (calculatedBCC != bccFromPLC)
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorSumCheckMismatch);
                    validReply = false;
                    return false;
                }

                // An ACK with reply code '0', '1' or '2' is accepted.
                if (commandReply[0] == 0x06)
                {
                    if (commandReply[3] == '0' || commandReply[3] == '1' || commandReply[3] == '2')
                    {
                        validReply = true;
                    }
                    else
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                        validReply = false;
                    }
                }
                else
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                    validReply = false;
                }
                return validReply;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion Read Communication Data

        #region Read Sampling data

        /// <summary>
        /// This method sends the read sampling data request command.
        /// </summary>
        /// <returns>
        /// Buffer of read sampling request.
        /// </returns>
        public override byte[] SendRegisterSamplingTargetRequest(int samplingFrequency)
        {
            // Registers the sampling targets under the sync lock by sending the 67-byte 'q' write
            // frame. Returns the reply trimmed to its length, or null when there is no reply or
            // VerifyReplyForSamplingCommand rejects it. The reply buffer holds 18 bytes and the
            // timeout is the connection's own.
            lock (sync)
            {
                byte[] commandReply = new byte[18];
                int bytesRead = 0;

                byte[] registerRequestCommand = this.CreateRegisterSamplingTargetRequestData(samplingFrequency);
                bytesRead = SendMaintenanceData(registerRequestCommand, registerRequestCommand.Length, ref commandReply, commandReply.Length, m_connection.GetTimeOutMilliseconds());

                if ((bytesRead == -1) || (!VerifyReplyForSamplingCommand(commandReply, bytesRead)))
                {
                    return null;
                }

                byte[] registerRequestData = new byte[bytesRead];
                Array.Copy(commandReply, registerRequestData, bytesRead);
                return registerRequestData;
            }
        }

        /// <summary>
        /// This method sends the start sampling request command.
        /// </summary>
        /// <returns>
        /// Buffer of start sampling request.
        /// </returns>
        public override byte[] SendStartSamplingRequest()
        {
            // Sends the 'u' control frame and accepts only a verified reply of up to 9 bytes;
            // otherwise it returns null.
            lock (sync)
            {
                byte[] commandReply = new byte[9];
                int bytesRead = 0;

                byte[] startRequestCommand = this.CreateStartSamplingRequestData();
                bytesRead = SendMaintenanceData(startRequestCommand, startRequestCommand.Length, ref commandReply, commandReply.Length, m_connection.GetTimeOutMilliseconds());

                if ((bytesRead == -1) || (!VerifyReplyForSamplingCommand(commandReply, bytesRead)))
                {
                    return null;
                }

                byte[] startRequestData = new byte[bytesRead];
                Array.Copy(commandReply, startRequestData, bytesRead);
                return startRequestData;
            }
        }

        /// <summary>
        /// This method sends the stop sampling request command.
        /// </summary>
        /// <returns>
        /// Buffer of stop sampling request.
        /// </returns>
        public override byte[] SendStopSamplingRequest()
        {
            // Same as the start request, but with the 's' control frame.
            lock (sync)
            {
                byte[] commandReply = new byte[9];
                int bytesRead = 0;

                byte[] stopRequestCommand = this.CreateStopSamplingRequestData();
                bytesRead = SendMaintenanceData(stopRequestCommand, stopRequestCommand.Length, ref commandReply, commandReply.Length, m_connection.GetTimeOutMilliseconds());

                if ((bytesRead == -1) || (!VerifyReplyForSamplingCommand(commandReply, bytesRead)))
                {
                    return null;
                }

                byte[] stopRequestData = new byte[bytesRead];
                Array.Copy(commandReply, stopRequestData, bytesRead);
                return stopRequestData;
            }
        }

        /// <summary>
        /// This method sends the read sampling request command.
        /// </summary>
        /// <returns>
        /// Buffer of read sampling request.
        /// </returns>
        public override byte[] SendReadSamplingRequest()
        {
            // Reads the sampled data into a 1155-byte buffer. 1155 is also passed as the last
            // SendMaintenanceData argument, and the reply is trimmed to the bytes actually
            // received.
            lock (sync)
            {
                byte[] commandReply = new byte[1155];
                int bytesRead = 0;

                byte[] readRequestCommand = this.CreateReadSamplingRequestData();
                bytesRead = SendMaintenanceData(readRequestCommand, readRequestCommand.Length, ref commandReply, commandReply.Length, m_connection.GetTimeOutMilliseconds(), 0, null, null, null, 1155);

                if ((bytesRead == -1) || (!VerifyReplyForSamplingCommand(commandReply, bytesRead)))
                {
                    return null;
                }

                byte[] readRequestData = new byte[bytesRead];
                Array.Copy(commandReply, readRequestData, bytesRead);
                return readRequestData;
            }
        }

        /// <summary>
        /// Creates the register sampling target request command.
        /// </summary>
        /// <param name="samplingFrequency">sampling frequency</param>
        /// <returns>command as a byte array</returns>
        private byte[] CreateRegisterSamplingTargetRequestData(int samplingFrequency)
        {
            // Builds the 67-byte registration frame. It holds the frequency as two hex digits, '0'
            // characters through byte 18, "00040" at bytes 19-23, four 10-byte target fields, the
            // BCC over the first 64 bytes, and CR. samplingFrequency must fit two hex digits,
            // 0-255; 10 becomes "0A".
            byte[] registerRequest = new byte[67];
            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            byte[] frequencyAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", samplingFrequency));

            registerRequest[0] = 0x05;     //ENQ
            registerRequest[1] = deviceNumberAsHexaBytes[0];
            registerRequest[2] = deviceNumberAsHexaBytes[1];
            registerRequest[3] = 0x30;     //REQ-CMD Upper    
            registerRequest[4] = 0x57;     //REQ-CMD Lower
            registerRequest[5] = 0x71;     //Request type: 'q'
            registerRequest[6] = frequencyAsHexaBytes[0];
            registerRequest[7] = frequencyAsHexaBytes[1];
            registerRequest[8] = 0x30;

            for (int index = 9; index < 19; index++)
            {
                registerRequest[index] = 0x30;
            }

            registerRequest[19] = 0x30;
            registerRequest[20] = 0x30;
            registerRequest[21] = 0x30;
            registerRequest[22] = 0x34;
            registerRequest[23] = 0x30;

            // Four sampling targets of 10 bytes each
            for (int target = 0; target < 4; target++)
            {
                // Each target field is "111" followed by seven '0'. Target n occupies bytes 24 +
                // 10n to 33 + 10n, so the four targets end at byte 63, just before the BCC.
                int offset = 24 + target * 10;
                registerRequest[offset] = 0x31;
                registerRequest[offset + 1] = 0x31;
                registerRequest[offset + 2] = 0x31;
                for (int index = 0; index < 7; index++)
                {
                    registerRequest[offset + 3 + index] = 0x30;
                }
            }

            char[] bccInAsciiHexaBytes = string.Format("{0:X2}", CalculateBCC(registerRequest, 64)).ToCharArray();
            registerRequest[64] = (byte)bccInAsciiHexaBytes[0];
            registerRequest[65] = (byte)bccInAsciiHexaBytes[1];

            registerRequest[66] = 0x0D;
            return registerRequest;
        }

        /// <summary>
        /// Creates the start sampling request command.
        /// </summary>
        /// <returns>command as a byte array</returns>
        private byte[] CreateStartSamplingRequestData()
        {
            return CreateSamplingControlRequestData(0x75);     //Request type: 'u'
        }

        /// <summary>
        /// Creates the stop sampling request command.
        /// </summary>
        /// <returns>command as a byte array</returns>
        private byte[] CreateStopSamplingRequestData()
        {
            return CreateSamplingControlRequestData(0x73);     //Request type: 's'
        }

        /// <summary>
        /// Creates a sampling start/stop request command with the given request type.
        /// </summary>
        /// <param name="requestType">request type byte</param>
        /// <returns>command as a byte array</returns>
        private byte[] CreateSamplingControlRequestData(byte requestType)
        {
            // Builds a 17-byte control frame: ENQ, device number, '0' 'W', the request type, eight
            // '0' characters at bytes 6-13, the BCC over the first 14 bytes, and CR.
            byte[] controlRequest = new byte[17];
            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));

            controlRequest[0] = 0x05;     //ENQ
            controlRequest[1] = deviceNumberAsHexaBytes[0];
            controlRequest[2] = deviceNumberAsHexaBytes[1];
            controlRequest[3] = 0x30;     //REQ-CMD Upper    
            controlRequest[4] = 0x57;     //REQ-CMD Lower
            controlRequest[5] = requestType;

            for (int index = 6; index < 14; index++)
            {
                controlRequest[index] = 0x30;
            }

            char[] bccInAsciiHexaBytes = string.Format("{0:X2}", CalculateBCC(controlRequest, 14)).ToCharArray();
            controlRequest[14] = (byte)bccInAsciiHexaBytes[0];
            controlRequest[15] = (byte)bccInAsciiHexaBytes[1];

            controlRequest[16] = 0x0D;
            return controlRequest;
        }

        /// <summary>
        /// Creates the read sampling request command.
        /// </summary>
        /// <returns>command as a byte array</returns>
        private byte[] CreateReadSamplingRequestData()
        {
            // Builds the 14-byte read frame: '0' 'R' 'q', five '0' characters, the BCC over 11
            // bytes, and CR.
            byte[] readRequest = new byte[14];
            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));

            readRequest[0] = 0x05;     //ENQ
            readRequest[1] = deviceNumberAsHexaBytes[0];
            readRequest[2] = deviceNumberAsHexaBytes[1];
            readRequest[3] = 0x30;     //REQ-CMD Upper    
            readRequest[4] = 0x52;     //REQ-CMD Lower
            readRequest[5] = 0x71;     //Request type: 'q'

            for (int index = 6; index < 11; index++)
            {
                readRequest[index] = 0x30;
            }

            char[] bccInAsciiHexaBytes = string.Format("{0:X2}", CalculateBCC(readRequest, 11)).ToCharArray();
            readRequest[11] = (byte)bccInAsciiHexaBytes[0];
            readRequest[12] = (byte)bccInAsciiHexaBytes[1];

            readRequest[13] = 0x0D;
            return readRequest;
        }

        /// <summary>
        /// This method verifies the sampling command reply.
        /// </summary>
        /// <param name="commandReply">Buffer of write command reply.</param>
        /// <param name="replyLength">Buffer size.</param>
        private bool VerifyReplyForSamplingCommand(byte[] commandReply, int replyLength)
        {
            // Applies the same length and BCC checks as VerifyReplyForReadCommunicationData. A NAK
            // or any first byte other than ACK counts an invalid reply code and fails.
            try
            {
                bool validReply = false;
                if (replyLength == 0)
                {
                    m_CommError.IncrementNGErrorCount(7);
                    validReply = false;
                    return false;
                }
                if (replyLength <= 3)
                {
                    return false;
                }
                uint calculatedBCC = CalculateBCC(commandReply, replyLength - 3);
                byte[] replyBCC = new byte[3];
                replyBCC[0] = commandReply[replyLength - 3];
                replyBCC[1] = commandReply[replyLength - 2];
                replyBCC[2] = 0x00;
                uint bccFromPLC = uint.Parse(System.Text.Encoding.ASCII.GetString(replyBCC), NumberStyles.HexNumber);
                if (calculatedBCC != bccFromPLC)
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorSumCheckMismatch);
                    validReply = false;
                    return false;
                }

                // Sampling replies accept only ACK with code '0'.
                switch (commandReply[0])
                {
                    case 0x06:
                        if (commandReply[3] == '0')
                        {
                            validReply = true;
                        }
                        else
                        {
                            m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                            validReply = false;
                        }
                        break;
                    case 0x15:
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                        validReply = false;
                        break;
                    default:
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                        validReply = false;
                        break;
                }
                return validReply;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion Read Sampling data

        #region Network Connection Settings
        /// <summary>
        /// Reads the Network Connection Settings information from PLC.
        /// </summary>
        /// <param name="networkConnectionSettingData"> The Network Connection Settings</param>
        protected override int ReadNetworkConnectionSettingData(global::CommonInterfaces.INetworkConnectionSettingData networkConnectionSettingData)
        {
            // As in the base class, the first read that fails ends the sequence with -1.
            if (!TryReadWordOperand(new MonitorOperand("D8303"), out ushort networkSettingType))
                return -1;
            // Fills networkConnectionSettingData from data registers. It reads the setting type
            // from D8303 and 26 words of IP settings from D8324; Book PLCs also supply the second
            // port from D8630 and D8651. Mixed client/server modes come as 4-bit fields from D8278
            // (and D8760 on Book PLCs). Then come 32 words of mixed-connection IP settings from
            // D8350, plus 32 from D8677 on Book PLCs. Returns 0 on success and -1 at the first
            // failed read, which can leave lists partly filled.
            networkConnectionSettingData.NetworkSettingType = networkSettingType;
            networkConnectionSettingData.NetIPAddressSettings.Clear();
            string szStartDevice = "D" + 8324.ToString();
            if (!ReadNWordOperandWrapper(new MonitorOperand(szStartDevice), 26, networkConnectionSettingData.NetIPAddressSettings))
                return -1;
            if (GlobalFunctions.IsFC6ABook(GlobalFunctions.CurrentConnectedPLC))
            {
                if (!TryReadWordOperand(new MonitorOperand("D8630"), out ushort networkSettingTypePort2))
                    return -1;
                networkConnectionSettingData.NetworkSettingTypePort2 = networkSettingTypePort2;
                networkConnectionSettingData.NetIPAddressSettingsPort2.Clear();
                if (!ReadNWordOperandWrapper(new MonitorOperand("D8651"), 26, networkConnectionSettingData.NetIPAddressSettingsPort2))
                    return -1;
            }
            networkConnectionSettingData.ClientServerMixedCommunicationMode.Clear();
            networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Clear();
            // 8 connections for Brick PLCs and 16 for Book PLCs. Each 16-bit word holds four
            // connections, one nibble each, lowest nibble first.
            int noOfLoop = 8;
            string szDevice = "D" + 8278.ToString();
            List<ushort> szCMMCMValueList = new List<ushort>(2);
            if (!ReadNWordOperandWrapper(new MonitorOperand(szDevice), 2, szCMMCMValueList))
                return -1;
            ushort szCMMCMNo1to4Value = szCMMCMValueList[0];
            ushort szCMMCMNo5to8Value = szCMMCMValueList[1];
            ushort szCMMCMNo9to12Value = 0;
            ushort szCMMCMNo13to16Value = 0;
            if (GlobalFunctions.IsFC6ABook(GlobalFunctions.CurrentConnectedPLC))
            {
                noOfLoop = 16;
                List<ushort> szCMMCMBookValueList = new List<ushort>(2);
                if (!ReadNWordOperandWrapper(new MonitorOperand("D8760"), 2, szCMMCMBookValueList))
                    return -1;
                szCMMCMNo9to12Value = szCMMCMBookValueList[0];
                szCMMCMNo13to16Value = szCMMCMBookValueList[1];
            }

            // Example: D8278 = 0x0201 gives modes 1, 0, 2, 0 for connections 1-4. loopNoValue
            // keeps the masked but unshifted bits, which is enough for the nonzero test that fills
            // IsIPAddressUsedForClientServerMixedConnection.
            for (int i = 0; i < noOfLoop; i++)
            {
                int loopNoValue = 0;
                switch (i)
                {
                    case 0: loopNoValue = (szCMMCMNo1to4Value & 0x000f); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(loopNoValue)); break;
                    case 1: loopNoValue = (szCMMCMNo1to4Value & 0x00f0); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)((loopNoValue) >> 4)); break;
                    case 2: loopNoValue = (szCMMCMNo1to4Value & 0x0f00); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)((loopNoValue) >> 8)); break;
                    case 3: loopNoValue = (szCMMCMNo1to4Value & 0xf000); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)((loopNoValue) >> 12)); break;
                    case 4: loopNoValue = (szCMMCMNo5to8Value & 0x000f); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(loopNoValue)); break;
                    case 5: loopNoValue = (szCMMCMNo5to8Value & 0x00f0); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)((loopNoValue) >> 4)); break;
                    case 6: loopNoValue = (szCMMCMNo5to8Value & 0x0f00); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)((loopNoValue) >> 8)); break;
                    case 7: loopNoValue = (szCMMCMNo5to8Value & 0xf000); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)((loopNoValue) >> 12)); break;
                    case 8: loopNoValue = (szCMMCMNo9to12Value & 0x000f); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(loopNoValue)); break;
                    case 9: loopNoValue = (szCMMCMNo9to12Value & 0x00f0); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)((loopNoValue) >> 4)); break;
                    case 10: loopNoValue = (szCMMCMNo9to12Value & 0x0f00); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)((loopNoValue) >> 8)); break;
                    case 11: loopNoValue = (szCMMCMNo9to12Value & 0xf000); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)((loopNoValue) >> 12)); break;
                    case 12: loopNoValue = (szCMMCMNo13to16Value & 0x000f); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)(loopNoValue)); break;
                    case 13: loopNoValue = (szCMMCMNo13to16Value & 0x00f0); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)((loopNoValue) >> 4)); break;
                    case 14: loopNoValue = (szCMMCMNo13to16Value & 0x0f00); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)((loopNoValue) >> 8)); break;
                    case 15: loopNoValue = (szCMMCMNo13to16Value & 0xf000); networkConnectionSettingData.ClientServerMixedCommunicationMode.Add((ushort)((loopNoValue) >> 12)); break;
                }

                if (loopNoValue <= 0) { networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(false); }
                else { networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(true); }
            }

            networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns.Clear();
            string szStartDeviceForNetIPAddr = "D" + 8350.ToString();
            if (!ReadNWordOperandWrapper(new MonitorOperand(szStartDeviceForNetIPAddr), 32, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns))
                return -1;
            // On Book PLCs the list grows from 32 to 64 words.
            if (GlobalFunctions.IsFC6ABook(GlobalFunctions.CurrentConnectedPLC))
            {
                List<ushort> szClientServerMixedConnectionIPAddressSettignsFC6ABrick = new List<ushort>(32);
                if (!ReadNWordOperandWrapper(new MonitorOperand("D8677"), 32, szClientServerMixedConnectionIPAddressSettignsFC6ABrick))
                    return -1;
                networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns.AddRange(szClientServerMixedConnectionIPAddressSettignsFC6ABrick);
            }

            return 0;
        }
        #endregion Network Connection Settings

        #region Test Program
        /// <summary>
        /// This function method confimrs the test program in the plc
        /// </summary>
        /// <returns>returns true on success</returns>
        protected override bool ConfirmTestProgram()
        {
            // Starts test-mode checking with the '*' write frame, requires a verified reply, then
            // polls the status every 500 ms. It returns true only on '1' at reply byte 4. It
            // returns false on '2', after about 600 polls once loopCount passes 300000, or on any
            // exception.
            bool isConfirmTestProgram = false;
            uint timeout = GetTimeout();
            byte[] commandReply = new byte[TransferReplySize];

            if (!m_connection.IsPortOpen)
            {
                if (!InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                        PlcCommunicationResourceId.IDS_DownloadFailed,
                        PlcCommunicationResourceId.IDS_DownloadDuringRunNoResponse,
                        3, false, 120);
                    return false;
                }
            }

            try
            {
                byte[] confirmTestProgramCommand = CreateConfirmTestProgramCommand();
                if (m_connection.Write(confirmTestProgramCommand, confirmTestProgramLength) != confirmTestProgramLength)
                {
                    throw new PLCCommunicationError(1, 2, -1, 2);
                }

                int bytesRead = GetReplyFromPLC(ref commandReply, TransferReplySize, timeout, false);

                isConfirmTestProgram = false;
                if (bytesRead == -1 || !VerifyReply(commandReply, bytesRead))
                {
                    throw new PLCCommunicationError(1, 2, -1, 2);
                }

                int loopCount = 0;
                while (true)
                {
                    byte[] readConfirmStatus = CreateReadConfirmCancelStatus();
                    if (m_connection.Write(readConfirmStatus, readConfirmStatus.Length) != readConfirmStatus.Length)
                    {
                        throw new PLCCommunicationError(1, 2, -1, 2);
                    }

                    commandReply = new byte[TransferReplySize];
                    bytesRead = GetReplyFromPLC(ref commandReply, TransferReplySize, timeout, false);
                    if (commandReply[4] != '0') // '0' - Check mode operation
                    {
                        if (commandReply[4] == '1') // '1' - Check mode "OK" end status
                        {
                            isConfirmTestProgram = true; break;
                        }
                        else if (commandReply[4] == '2') // '2' - Check mode "NG" end status
                        {
                            isConfirmTestProgram = false; break;
                        }
                    }
                    if (loopCount > 300000) // 5 mins
                    {
                        isConfirmTestProgram = false;
                        break;
                    }
                    Thread.Sleep(500);
                    loopCount += 500;
                }

                return isConfirmTestProgram;
            }
            catch (Exception)
            {
                isConfirmTestProgram = false;
            }

            return isConfirmTestProgram;
        }

        #endregion Test Program

        #region WriteFW

        /// <summary>
        /// This method packs the program file by removing all standard headers.
        /// This method can be taken as a standard for all other PLCs
        /// </summary>
        /// <param name="fileName">name of the file</param>
        /// <returns>program buffer</returns>
        public override byte[] PackDownLoadData(string fileName, out long programSizeInBytes)
        {
            // Check arguments
            if (fileName == string.Empty || fileName == null)
            {
                throw new ArgumentNullException("File name cannot be empty");
            }

            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("File Does not exists");
            }

            // The file is returned exactly as LadderSerialiser.ReadFile reads it, and
            // programSizeInBytes is its byte length. An empty or null name and a missing file
            // throw before anything is read.
            byte[] fileInBytes = LadderSerialiser.ReadFile(fileName);
            programSizeInBytes = fileInBytes.Length;
            return fileInBytes;
        }
        #endregion WriteFW

        #region Memory Card
        /// <summary>
        /// Function to check if memory card is inserted
        /// </summary>
        /// <returns>returns true if inserted</returns>
        public override bool IsMemoryCartridgeInserted()
        {
            // Reads one word from D8031 under the sync lock. It is true for 1 or 3 and false for
            // any other value or a failed read.
            lock (sync)
            {
                bool isMemoryCartridgeInserted = false;

                IMonitorOperand monitorOperand = new MonitorOperand("D8031");
                List<ushort> devices = new List<ushort>();
                if (ReadNWordOperandWrapper(monitorOperand, 1, devices))
                {
                    ushort cartridgeValue = devices[0];
                    if (cartridgeValue == memoryCartridgeInstalled || cartridgeValue == memoryCartridgeAndSDCardInstalled)
                    {
                        isMemoryCartridgeInserted = true;
                    }
                    else
                    {
                        isMemoryCartridgeInserted = false;
                    }
                }
                return isMemoryCartridgeInserted;
            }
        }
        #endregion 

        #region Program Transfer request for FC6A

        /// <summary>
        /// Checks whether the user program in the PLC is protected.
        /// </summary>
        /// <param name="checkSysVersion">check system version flag</param>
        /// <returns>returns true if protected</returns>
        public override bool IsProtected(bool checkSysVersion)
        {
            // Reads the operating status into a 50-byte buffer under the sync lock. Byte 2 is an
            // ASCII digit, and 1, 3 and 5 count as protected; '3' (0x33) - 0x30 = 3 gives true. A
            // status read that returns 0 gives false.
            byte[] cpuInfoArray = new byte[50];
            lock (sync)
            {
                if (ReadPLCOperatingStatus(ref cpuInfoArray) != 0)
                {
                    int protectMode = cpuInfoArray[2] - 0x30;
                    if (protectMode == 1 || protectMode == 3 || protectMode == 5)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks whether the PLC is running with USB bus power.
        /// </summary>
        /// <returns>returns true if running with USB bus power</returns>
        public override bool IsPLCRunningWithUsbBusPower()
        {
            // True when byte 0 of the operating status is '2'.
            byte[] cpuInfoArray = new byte[50];
            ReadPLCOperatingStatus(ref cpuInfoArray);
            if (cpuInfoArray[0] == 0x32)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends the program transfer request to the PLC.
        /// </summary>
        /// <param name="requestType">'R' or 'W'</param>
        /// <param name="TransferMode">transfer mode</param>
        /// <param name="programSize">program size</param>
        /// <returns>returns true on success</returns>
        protected override bool SendProgramTransferRequest(byte requestType, byte TransferMode, int programSize)
        {
            // Sends the request built by ProgramTransferRequestCommand. For 'R' (0x52) it goes
            // through the protocol-conversion overload of SendMaintenanceData, whose bool result
            // is returned. For other request types the reply is read into an 80-byte buffer with
            // the configured timeout and must pass VerifyReply.
            byte[] commandReply = new byte[TransferReplySize];
            int bytesRead = 0;
            bool isRequestSucceeded = true;
            uint timeout = (uint)WindLDR.Globals.Objects.GlobalObjects.CommSettings.GetTimeout();
            byte[] commandRequest = ProgramTransferRequestCommand(requestType, TransferMode, programSize);

            if (requestType == 0x52)
            {
                ProtocolConversionModule protocolConversionModule = null;
                isRequestSucceeded = SendMaintenanceData(commandRequest, commandRequest.Length, ref protocolConversionModule);
            }
            else
            {
                bytesRead = SendMaintenanceData(commandRequest, commandRequest.Length, ref commandReply, TransferReplySize, timeout);
                // Over pass-through, or over Ethernet with maintenance via Modbus TCP, a missing
                // reply does not return at once. bytesRead becomes 0 and VerifyReply below decides
                // on the empty reply.
                if (GlobalObjects.CommSettings.IsPassthrough
                    || (GlobalObjects.CommSettings.SelectedConnectionType == WindLDR.Globals.PLCCommunication.CommunicationSettings.ConnectionType.Ethernet
                        && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP))
                {
                    if (bytesRead == -1)
                    {
                        bytesRead = 0;
                        isRequestSucceeded = false;
                    }
                }
                else if (bytesRead == -1)
                {
                    return false;
                }
            }

            if (requestType == 0x52 && commandReply.Length != 0)
            {
                return isRequestSucceeded;
            }

            if (!VerifyReply(commandReply, bytesRead))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the transfer request: ENQ, device number, '1', the read/write character, the
        /// transfer mode, a model byte, the packet size byte, '0', the program size as 8 hex
        /// digits, the BCC and CR. The model byte comes from the live operating status, so building
        /// the frame already talks to the PLC. An unknown or unread type adds no model byte and
        /// passes Undefined to PacketSizeValue. Size 4660 becomes "00001234".
        /// </summary>
        public override byte[] ProgramTransferRequestCommand(byte readWrite, byte transferMode, int programSize)
        {
            List<byte> bytesSent = new List<byte>();

            byte[] deviceNumberAsHexaBytes = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            byte[] programSizeBytesHexa = Encoding.ASCII.GetBytes(string.Format("{0:X8}", programSize));

            bytesSent.Add(0x05);     //ENQ
            bytesSent.Add(deviceNumberAsHexaBytes[0]);
            bytesSent.Add(deviceNumberAsHexaBytes[1]);
            bytesSent.Add(0x31);     //REQ-CMD Upper    
            bytesSent.Add(readWrite); //Read Write: 'W' Updating, 'R' Downloading

            bytesSent.Add(transferMode); // Transfer Mode
            EnumPLCTypes plcType = EnumPLCTypes.Undefined;
            byte[] cpuInfoArray = new byte[50];
            if (this.ReadPLCOperatingStatus(ref cpuInfoArray) > 0)
            {
                plcType = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(cpuInfoArray[3]);
            }

            switch (plcType)
            {
                case EnumPLCTypes.FC6A_C16XXXE: bytesSent.Add(FC6A16XXXE_CODE); break;
                case EnumPLCTypes.FC6A_C24XXXE: bytesSent.Add(FC6A24XXXE_CODE); break;
                case EnumPLCTypes.FC6A_C40XXXE: bytesSent.Add(FC6A40XXXE_CODE); break;
                case EnumPLCTypes.FC6A_C16XXXC: bytesSent.Add(FC6A16XXXC_CODE); break;
                case EnumPLCTypes.FC6A_C24XXXC: bytesSent.Add(FC6A24XXXC_CODE); break;
                case EnumPLCTypes.FC6A_C40XXXC: bytesSent.Add(FC6A40XXXC_CODE); break;
                case EnumPLCTypes.FC6A_C40XXXEJ: bytesSent.Add(FC6A40XXXEJ_CODE); break;
                case EnumPLCTypes.FC6A_D16XXCEE: bytesSent.Add(FC6AD16XXCEE_CODE); break;
                case EnumPLCTypes.FC6A_D32XXCEE: bytesSent.Add(FC6AD32XXCEE_CODE); break;
                case EnumPLCTypes.FC6B_D16XXC: bytesSent.Add(FC6BD16XXC_CODE); break;
                case EnumPLCTypes.FC6B_D32XXC: bytesSent.Add(FC6BD32XXC_CODE); break;
            }

            // The packet size comes from the serial settings for the detected type and is sent as
            // one raw byte, not as hex text.
            bytesSent.Add((byte)WindLDR.Globals.Objects.GlobalObjects.CommSettings.SerialComm.PacketSizeValue(plcType)); // Packet Size
            bytesSent.Add(0x30); // Uploading is not possible during download          
            bytesSent.Add(programSizeBytesHexa[0]);
            bytesSent.Add(programSizeBytesHexa[1]);
            bytesSent.Add(programSizeBytesHexa[2]);
            bytesSent.Add(programSizeBytesHexa[3]);
            bytesSent.Add(programSizeBytesHexa[4]);
            bytesSent.Add(programSizeBytesHexa[5]);
            bytesSent.Add(programSizeBytesHexa[6]);
            bytesSent.Add(programSizeBytesHexa[7]);

            char[] bccInAsciiHexaBytes = string.Format("{0:X2}", CalculateBCC(bytesSent.ToArray())).ToCharArray();
            bytesSent.Add((byte)bccInAsciiHexaBytes[0]);
            bytesSent.Add((byte)bccInAsciiHexaBytes[1]);

            bytesSent.Add(0x0D);
            return bytesSent.ToArray();
        }

        #endregion

        #region Expansion Module

        /// <summary>
        /// Reads three 4-byte records from D8122 and compares the version of the record chosen by
        /// slotNo with expectVersion. slotNo - 0xB0 picks the record: 0xB1 is the first, 0xB2 the
        /// second and 0xB3 the third, and any other slot returns false. A record's version is taken
        /// only when its ID byte is 0x0C.
        /// </summary>
        private bool IsBluetoothCartridgeVersionSave(int slotNo, int expectVersion)
        {
            byte[] moduleID = { 0xFF, 0xFF, 0xff };
            byte[] status = { 0x81, 0x81, 0x81 };
            byte[] version = { 0x00, 0x00, 0x00 };

            List<byte> replyBuffer = new List<byte>();

            int returnValue = this.ReadNBytesWrapper(new MonitorOperand("D8122"), 4 * moduleID.Length, replyBuffer);
            if (1 != returnValue)
            {
                return false;
            }

            for (int count = 0; count < moduleID.Length; count++)
            {
                if (replyBuffer[count * 4 + 1] == 0x0C)
                {
                    moduleID[count] = replyBuffer[count * 4 + 1];
                    status[count] = replyBuffer[count * 4 + 0];
                    version[count] = replyBuffer[count * 4 + 3];
                }
            }

            byte slotVersion = 0;
            switch (slotNo - 0xB0)
            {
                case 1: slotVersion = version[0]; break;
                case 2: slotVersion = version[1]; break;
                case 3: slotVersion = version[2]; break;
                default: return false;
            }
            if (slotVersion != expectVersion)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Reads the single record at D8596. It passes only when the ID byte is 0x2C and the
        /// version equals expectVersion.
        /// </summary>
        private bool IsExpansionInterfaceMasterVersionSame(int expectVersion)
        {
            List<byte> replyBuffer = new List<byte>();

            int returnValue = this.ReadNBytesWrapper(new MonitorOperand("D8596"), 4, replyBuffer);
            if (1 != returnValue)
            {
                return false;
            }

            byte moduleID = replyBuffer[1];
            byte version = replyBuffer[3];

            if (moduleID != 0x2C || version != expectVersion)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Checks nodes 1-10. Their records start at D8598, 4 bytes each, so node 3 uses bytes
        /// 8-11, with the ID at 9 and the version at 11. Passes only for ID 0x1A and a matching
        /// version.
        /// </summary>
        private bool IsExpansionInterfaceSlaveVersionSame(int node, int expectVersion)
        {
            if (node < 1 || node > 10) { return false; };

            List<byte> replyBuffer = new List<byte>();
            int returnValue = this.ReadNBytesWrapper(new MonitorOperand("D8598"), 40, replyBuffer);
            if (1 != returnValue)
            {
                return false;
            }

            byte moduleID = replyBuffer[(node - 1) * 4 + 1];
            byte version = replyBuffer[(node - 1) * 4 + 3];

            if (moduleID != 0x1A || version != expectVersion)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Brick and Book cut-down PLCs look up the slot directly. Other PLCs split slotNo into a
        /// node (high nibble) and a slot (low nibble), so 0x23 gives node 2, slot 3, and search the
        /// master/slave block. Only the version is compared, not the module ID.
        /// </summary>
        private bool IsExpansionModulleVersionSame(int slotNo, int expectVersion)
        {
            bool isVersionSame = false;

            byte moduleID = 0x00;
            byte status = 0x00;
            byte version = 0x00;

            bool getInformationSuccess = true;
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
            {
                getInformationSuccess = GetExpansionModuleInformation(slotNo, ref moduleID, ref status, ref version);
            }
            else
            {
                int nodeNo = (slotNo & 0xF0) >> 0x04;
                int numberOfSlots = slotNo & 0x0F;
                byte modulePlaceID = 0;
                getInformationSuccess = GetExpansionModuleInformationExistMasterSlave(nodeNo, numberOfSlots, ref moduleID, ref status, ref version, ref modulePlaceID);
            }

            if (getInformationSuccess)
            {
                if (version == expectVersion)
                {
                    isVersionSame = true;
                }
            }

            return isVersionSame;
        }

        /// <summary>
        /// This method gets the expansion module device values
        /// </summary>
        /// <param name="deviceNumber">The device number to be read.</param>
        /// <param name="moduleID">to store the expansion module id.</param>
        /// <param name="status">to store the status of the module.</param>
        /// <param name="version">to store the ssytem version of the module.</param>
        private bool GetExpansionModuleDeviceValue(string deviceNumber, ref byte moduleID, ref byte status, ref byte version)
        {
            // Reads 4 bytes from one data register: byte 0 is the status, byte 1 the module ID and
            // byte 3 the version. On failure it sets ID 0xFF, status 0x82 and version 0, the same
            // defaults GetExpansionModuleInformation starts with.
            bool isDeviceValueRead = false;

            List<byte> replyBuffer = new List<byte>();
            if (1 == ReadNBytesWrapper(new MonitorOperand(deviceNumber), 4, replyBuffer))
            {
                isDeviceValueRead = true;
                moduleID = replyBuffer[1];
                status = replyBuffer[0];
                version = replyBuffer[3];
            }
            else
            {
                isDeviceValueRead = false;
                moduleID = 0xFF;
                status = 0x82;
                version = 0x00;
            }
            return isDeviceValueRead;
        }

        #endregion

        #region CMT Download/ Upload
        /// <summary>
        /// This method donwloads the plc status and plc configuration detils to the PLC
        /// </summary>
        /// <param name="retry">if set to <c>true</c> [retry].</param>
        /// <returns>
        ///   <c>true</c>, if status read else <c>false</c>.
        /// </returns>
        private bool SendReadPLCReadyStatus(bool retry = true)
        {
            // Waits for the PLC to report ready after a download. Only PLCs that are neither Book
            // nor Book cut-down are polled, up to 360 attempts one second apart, about six
            // minutes; Book PLCs return true at once. An exception closes the connection and
            // retries the whole wait once, and a second exception returns false.
            bool statusRead = true;
            try
            {
                if (!GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType) && !GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                {
                    for (int j = 0; j < 360; j++)
                    {
                        statusRead = SendReadPLCReadyStatusCommand();
                        if (statusRead)
                        {
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                }
            }
            catch
            {
                if (retry)
                {
                    m_connection.Close();
                    statusRead = SendReadPLCReadyStatus(false);
                }
                else
                {
                    statusRead = false;
                }
            }
            return statusRead;
        }
        /// <summary>
        /// This method downlaods the comment.
        /// </summary>
        /// <param name="downloadSettings"></param>
        /// <returns>
        ///   <c>true</c>, if download successful else <c>false</c>.
        /// </returns>
        private bool DownloadCommentData(IDownLoadSettings downloadSettings)
        {
            // Downloads the .cmt file next to DownloadFileName, flagged as a comment file, then
            // waits for the PLC ready status. It changes downloadSettings in place, so afterwards
            // the caller's settings point at the .cmt file. Returns false without a message when
            // the file does not exist.
            bool programDownloaded;

            string commentFileName = Path.ChangeExtension(downloadSettings.DownloadFileName, ".cmt");

            if (File.Exists(commentFileName))
            {
                downloadSettings.DownloadFileName = commentFileName;
                downloadSettings.IsCommentDownloadFile = true;
                programDownloaded = base.DownloadProgram(downloadSettings);
                if (programDownloaded)
                {
                    programDownloaded = SendReadPLCReadyStatus();
                    if (!programDownloaded)
                    {
                        m_CommError.ShowMessage
                            (PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                            PlcCommunicationResourceId.IDS_PROGRAM_DOWNLOAD_FAILED,
                            PlcCommunicationResourceId.IDS_TimeoutWaitingForReply,
                            2, false, 17);
                    }
                }
            }
            else
            {
                programDownloaded = false;
            }
            return programDownloaded;
        }
        #endregion
        #endregion

        #region Internal Class
        /// <summary>
        /// Holds the protocol state while reading communication data from the PLC.
        /// </summary>
        protected internal struct CommProtocolInfo
        {
            /// <summary>
            /// The reply format CheckEndIdentifier has detected. It stays Init until an
            /// identifier-1 chunk arrives.
            /// </summary>
            public EnumProtocol Protocol;
            /// <summary>
            /// Set when an identifier-5 chunk has been seen in the current reply. It decides
            /// whether an ETB ends divided mode.
            /// </summary>
            public bool isExistedEnd;
            /// <summary>
            /// True while user-communication data is split over several replies.
            /// CheckEndIdentifierInit does not clear it.
            /// </summary>
            public bool isDiviedUsrCom;

            /// <summary>
            /// Result for one chunk: End stops the chunk loop in SendReadCommunicationDataRequest,
            /// and Continuation reads another chunk.
            /// </summary>
            public enum EnumDataResult
            {
                Continuation,
                End
            }

            public enum EnumProtocol
            {
                UserCommunication,
                Modbus,
                Init,
            }
        }
        #endregion Internal Class

        #region FW
        /// <summary>
        /// Class to hold the Write Firmware Request
        /// </summary>
        private struct WriteFWRequest
        {
            /// <summary>
            /// To specify the Address of data
            /// </summary>
            public const int DataAddressLength = 8;

            /// <summary>
            /// to specify the size of the Data
            /// </summary>
            public const int DataSizeLength = 4;

            /// <summary>
            /// Size of the File
            /// </summary>
            public const int FileSizeLength = 8;
        }
        #endregion
    }
}
