/*
 * Converts a function block diagram to and from the binary code file a controller runs. Writing
 * reserves fixed regions in order (header, function area settings, then timer, counter, analog
 * input, block address, execution, output and internal relay tables), compiles the diagram into an
 * execution order, and fills the regions at absolute offsets. It then appends generated tables,
 * block code and comment data, and the PLC object pads and checks the file. Reading consumes the
 * same regions from the front of a DataBuffer and rebuilds blocks, terminals and wires. Region
 * sizes come from InitDataStructureSizeSpecificToPLC, and maps filled by early steps feed later
 * ones, so step order matters.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.PLCs;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;
using FBCommonInterfaces;
using FBDDataClasses;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters;
using FBDDataClasses.Timers;
using FBDDataClasses.Timers.DelayTimers;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDDataClasses.SpecialFunctionBlocks;
using FBDDataClasses.Wire;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using WindLDR.ConfigurationManagement;
using TCE.ICore.Interfaces;

namespace FBDCompilationDeCompilation.CodeFile
{
    /// <summary>
    /// Base for the per-model code files. A subclass supplies the table sizes and supported counts;
    /// every read and write step here derives its offsets and loop bounds from those values.
    /// </summary>
    public abstract class FBDCodeFile
    {
        /// <summary>
        /// Absolute byte offset in the written file that receives the programmed block count. With
        /// the 48-byte header and 320-byte settings region it falls inside the settings area
        /// (48..367), so it must be written after the settings are copied in.
        /// </summary>
        private const int NumberofFunctionBlocksProgrammed = 308;
        
        #region Public members

        /// <summary>
        /// The sizes are fixed inside the base constructor through a virtual call, so a subclass
        /// override of InitDataStructureSizeSpecificToPLC runs before the subclass constructor
        /// body. The symbol table is taken from the diagram here and shared by both reading and
        /// writing.
        /// </summary>
        public FBDCodeFile(ICircuitDiagram diagram,IPlc plc)
        {
            circuitDiagram = diagram;
            currentPLC = plc;
            symbolTable = diagram.SymbolTable;
            InitDataStructureSizeSpecificToPLC();
            codeGeneratorFT1A = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
            // Sets a process-wide flag on the configuration manager, so it also affects other code
            // that reads that flag.
            ConfigurationManager.UseLDRFile = false;
        }

        /// <summary>
        /// The code file of the circuit's controller model: the display, the 12-point controller or
        /// the other controllers.
        /// </summary>
        public static FBDCodeFile Create(ICircuitDiagram circuit)
        {
            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                return new FBDFT1ATouchCodeFile(circuit, circuit.GetPlc());
            }
            if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12)
            {
                return new FBDFT1AController12CodeFile(circuit, circuit.GetPlc());
            }
            // Any type matched by neither check above gets the general controller code file.
            return new FBDFT1AControllerOthersCodeFile(circuit, circuit.GetPlc());
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// The header and settings sizes add up to 368, the start of the timer table, because
        /// GetStartAddressForTimerTable sums exactly these two values.
        /// </summary>
        protected int hearderAreaSize = 48;
        protected int functionalAreaSettingSize = 320;

        /// <summary>
        /// Byte sizes of the fixed regions. They stay 0 unless the subclass sets them, and a size
        /// of 0 makes that region empty, so every later start offset shifts down.
        /// </summary>
        protected int timerTableSize;
        protected int counterTableSize;
        protected int analogInputSettingsSize;
        protected int fbAddressTableSize;
        protected int fbExecuationTableSize;
        protected int outPutFBSize;
        protected int fBBlocksSize;
        protected int internalRealySize;
        protected int fbdProgamSize;

        /// <summary>
        /// Supported item counts, used as loop bounds when reading slots or writing per-number
        /// tables. Output and internal relay slots take 2 bytes each in the written tables.
        /// </summary>
        protected int totalFunctonBlockSupported;
        protected int totalTimersSupported;
        protected int totalCountersSuported;
        protected int totalOutputsSupported;
        protected int totalInternalRelaySupported;
        protected int totalAnalogInputSupported;


        #endregion
        
        #region Private Members

        /// <summary>
        /// Running byte count of the generated tables plus the block code.
        /// WriteAutoGeneratedInternalInstructions resets it to 0, WriteFunctionalBlock adds each
        /// block's size, and the controller comment writer stores it in 4-byte units at header
        /// bytes 34 and 35.
        /// </summary>
        private int codeAddressOfCommentDownloadData;
        /// <summary>
        /// Output numbering uses 4 groups of 18 outputs. Group g starts at 40*g, and inside a
        /// group, position j maps to (j/8)*10 + j%8, which skips the numbers ending in 8 and 9.
        /// </summary>
        private const int OutputBlocksInOneFB = 18;
        private const int BaseOutputAddress = 40;
        private const int offsetForComparisonBlocks = 4;
        private const byte fbByteValueForAI = 0x49;

        private ICircuitDiagram circuitDiagram;
        protected IPlc currentPLC;
        private Dictionary<string, Point> mapOfDataRegisterPosition = new Dictionary<string, Point>();
        /// <summary>
        /// Filled while reading the output and internal relay tables. It maps each new terminal
        /// block to the operand text of its source, and CreateWireConnectionForOutputBlocks turns
        /// these pairs into wires once all function blocks exist.
        /// </summary>
        private Dictionary<IFunctionBlock, string> mapOutputTirminalConnectorList = new Dictionary<IFunctionBlock, string>();
        /// <summary>
        /// Maps a block's allocation number to the byte offset of its code inside the block area.
        /// WriteFunctionalBlock fills it and WriteFBAddressTableToCodeFile reads it, so the address
        /// table can only be written after the block code.
        /// </summary>
        private Dictionary<string, UInt16> mapFunctionBlockDeviceAddress = new Dictionary<string, UInt16>();
        /// <summary>
        /// Execution order produced by the compiler. The timer, counter, analog, execution, output
        /// and internal relay writers, and the block count, all filter this list.
        /// </summary>
        private List<IFunctionBlock> executionOrderList = new List<IFunctionBlock>();
        
        /// <summary>
        /// Per-block map from secondary operand index to a 2-byte device reference. It is replaced
        /// for each timer or counter block and stored in mapAllDeviceAddressInfo under that block's
        /// operand. The whole map is then handed to each block when its code is generated.
        /// </summary>
        private Dictionary<int, byte[]> mapDeviceAddressTableInformation = new Dictionary<int,byte[]>();
        private Dictionary<string, Dictionary<int, byte[]>> mapAllDeviceAddressInfo = new Dictionary<string, Dictionary<int, byte[]>>();
        private string TPoffset = "4D";
        /// <summary>
        /// Raw timer table bytes copied while reading. ReadTimerTable files them under the key
        /// "TP", and timer blocks get that map to decode their presets.
        /// </summary>
        private List<byte> timerTableInfoBytes = new List<byte>();
        private Dictionary<string, List<byte>> mapOperandSymbolWithByteArray = new Dictionary<string, List<byte>>();
        /// <summary>
        /// Raw analog input settings read from the file: 4 bytes per input, a 16-bit minimum then a
        /// 16-bit maximum. CreateFunctionBlockForDeviceAddress indexes them when it rebuilds an
        /// analog input block.
        /// </summary>
        private List<byte> analogInputSettings = new List<byte>();
        /// <summary>
        /// Counter table bytes and the map that holds them under "CP". They play the same role for
        /// counter blocks that the timer fields play for timers.
        /// </summary>
        private List<byte> CounterTableInfoBytes = new List<byte>();
        private Dictionary<string, List<byte>> mapOperandSymbolWithByteArrayForCounter = new Dictionary<string, List<byte>>();
        
        private ISymbolTable symbolTable;
        /// <summary>
        /// Encodes block operands to device bytes when writing (ProcessFunctionBlockOperand) and
        /// decodes them back to operand text when reading (GetMnemonicOperand).
        /// </summary>
        private BinaryCodeGenerator codeGeneratorFT1A;

        #endregion
        
        #region protected members

        /// <summary>
        /// Leaves the diagram, PLC and symbol table unset and every size at its initializer or 0,
        /// so reading or writing through an instance built this way has no diagram to work on.
        /// </summary>
        public FBDCodeFile()
        {
        }

        /// <summary>
        /// Hook for the subclass to set region sizes and supported counts. The base version sets
        /// nothing, which leaves all table sizes at 0.
        /// </summary>
        public virtual void InitDataStructureSizeSpecificToPLC()
        {
        }
        #endregion

        /// <summary>
        /// Each Read step deletes its bytes from the front of the buffer, so the next step always
        /// finds its region at index 0. The calls must therefore follow the file layout exactly.
        /// Any exception makes the method return false, and entities added before the failure stay
        /// in the diagram.
        /// </summary>
        public bool ReadCircuitDiagramFromCodeFile(DataBuffer codefile)
        {
            try
            {
                // Starts a fresh list so wiring at the end only pairs the terminal blocks created
                // by this read.
                mapOutputTirminalConnectorList = new Dictionary<IFunctionBlock, string>();
                ReadHeaderArea(codefile);
                ReadFunctionalAreaSettings(codefile);
                ReadTimerTable(codefile);
                ReadCounterTable(codefile);
                ReadAnalogInputSettings(codefile);
                ReadAddressTable(codefile);
                ReadExecutionOrder(codefile);
                ReadOutPutFBS(codefile);
                ReadInternalRelay(codefile);
                // Runs after the fixed tables. It consumes the variable-length generated tables
                // that precede the block code, stopping at the first byte that is not one of their
                // type codes.
                ReadInternalAutoGeneratedInstructions(codefile);
                ReadFunctionBlockData(codefile);
                // Wiring of outputs and internal relays has to wait until here, because their
                // sources may be function blocks that only ReadFunctionBlockData creates.
                CreateWireConnectionForOutputBlocks();
                ReadCommentDownloadData(codefile);
                // Hands the symbol table, now holding every operand registered during the read,
                // back to the PLC.
                circuitDiagram.GetPlc().SymbolTable = symbolTable;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// For the two application invokers checked, the comment data lives in a separate file, the
        /// diagram file name with the extension ".cmt". Otherwise it is read from the code file,
        /// whose front at this point is the first byte after the block code, since all earlier
        /// steps have deleted their regions.
        /// </summary>
        private void ReadCommentDownloadData(DataBuffer codeFile)
        {
            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.GXTouchConfigurator
                || GlobalFunctions.ApplicationInvoker == TALVINIAApplications.VisualTouch)
            {
                string filePath = Path.ChangeExtension(circuitDiagram.FileName, ".cmt");
                if (File.Exists(filePath))
                {
                    FileStream imageStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
                    BinaryReader reader = new BinaryReader(imageStream);
                    // An empty comment file is ignored, so the diagram keeps whatever comment data
                    // it already had.
                    long length = imageStream.Length;
                    if (length > 0)
                    {
                        int count = 0;
                        byte[] tempAr = new byte[length];
                        while (count < length)
                        {
                            tempAr[count++] = reader.ReadByte();
                        }
                        reader.Close();
                        imageStream.Close();
                        ReadCommentDownloadataForFT1ATouch(tempAr);
                    }
                }
            }
            else
            {
                ReadCommentDownloadataForFT1AController(codeFile);
            }
        }

        /// <summary>
        /// Side-file layout, matching WriteCommentDownloadDataForFT1Touch: a 4-byte size, the
        /// 4-byte name "IDEE", then the comment data. The size word is skipped and never checked;
        /// everything after the name is used. For example, a 20-byte file gives 12 data bytes.
        /// </summary>
        private void ReadCommentDownloadataForFT1ATouch(byte[] tempAr)
        {
            int index = 0;
            for (int i = 0; i < 4; i++)
            {
                index++;
            }
            byte[] codeArray = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                codeArray[i] = tempAr[index++];
            }
            //Get the number of bytes
            int numberOfBytes = tempAr.Length - index;
            // Only data that carries the "IDEE" name is loaded; any other name leaves the
            // diagram's comment data unchanged.
            string dataName = System.Text.Encoding.ASCII.GetString(codeArray);
            if (dataName.Equals("IDEE"))
            {
                List<byte> bytes = new List<byte>();
                for (int i = 0; i < numberOfBytes; i++)
                {
                    byte dataByte = tempAr[index + i];
                    bytes.Add(dataByte);
                }
                // The raw bytes are stored first, then parsed into comments against the symbol
                // table. Comments for operands registered during this read can therefore attach to
                // them.
                circuitDiagram.SaveCommendDownloadData(bytes);
                circuitDiagram.RetriveDataFromCommendDownloadData(symbolTable);
            }
        }

        /// <summary>
        /// Code-file layout, matching WriteCommentDownloadDataForFT1AController: byte 0 is 0x21,
        /// bytes 2 and 3 hold the length of the data from "IDEE" on in 4-byte units, the name sits
        /// at bytes 4 to 7, and the comment bytes start at byte 8. Fewer than 8 bytes means there
        /// is no block to read.
        /// </summary>
        private void ReadCommentDownloadataForFT1AController(DataBuffer codeFile)
        {
            if (codeFile.Size < 8)
                return;

            if (codeFile[0] == 0x21)
            {
                // Get the length of basic sequence number block
                int index = 2;
                // Worked example: a stored count of 4 gives 4*4+2 = 18, so 18-6 = 12 comment bytes
                // are read from bytes 8 to 19. That is the 16 bytes written from "IDEE" on, less
                // the 4-byte name.
                int basicSequnceNoBlockLength = GlobalFunctions.MakeWord(codeFile[index], codeFile[index + 1]) * 4;
                basicSequnceNoBlockLength += 2;
                byte[] codeArray = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    codeArray[i] = codeFile[index + i + 2];
                }
                string dataName = System.Text.Encoding.ASCII.GetString(codeArray);
                if (dataName.Equals("IDEE"))
                {
                    List<byte> bytes = new List<byte>();
                    for (int i = 0; i < basicSequnceNoBlockLength - 6; i++)
                    {
                        byte dataByte = codeFile[index + 6 + i];
                        bytes.Add(dataByte);
                    }
                    circuitDiagram.SaveCommendDownloadData(bytes);
                    circuitDiagram.RetriveDataFromCommendDownloadData(symbolTable);
                }
            }
        }

        /// <summary>
        /// The header is dropped unparsed. Nothing read later depends on its bytes.
        /// </summary>
        private void ReadHeaderArea(DataBuffer codeFile)
        {
            for (int i = 0; i < hearderAreaSize; i++)
            {
                codeFile.RemoveAt(0);
            }
        }

        /// <summary>
        /// The settings bytes are also discarded. ReadFunctionBlockData takes its block count from
        /// the PLC's settings object, not from these bytes.
        /// </summary>
        private void ReadFunctionalAreaSettings(DataBuffer codeFile)
        {
            for (int i = 0; i < functionalAreaSettingSize; i++)
            {
                codeFile.RemoveAt(0);
            }

        }

        /// <summary>
        /// Generated tables each start with a type byte and are read one after another. Each reader
        /// deletes its whole table, and the first byte that matches none of the type codes is taken
        /// as the start of the block code, which ends the loop.
        /// </summary>
        private void ReadInternalAutoGeneratedInstructions(DataBuffer codeFile)
        {
            bool finishedToReadAutoInstruction = false;

            while (!finishedToReadAutoInstruction)
            {
                if (codeFile.Size <= 0)
                    break;

                byte firstByte = codeFile[0];
                byte secondByte = codeFile[4];
                byte thirdByte = codeFile[5];

                switch (firstByte)
                {
                    case 0x75:
                    case 0x88:
                    case 0x91:
                    case 0x92:
                    case 0x93:
                        this.ReadModbusInfo(codeFile);
                        break;
                    case 0x8F:
                        this.ReadRemoteHostList(codeFile);
                        break;
                        
                    case 0x97:
                        this.ReadScriptTable(codeFile);
                        break;
                    case 0x9E:
                        this.ReadTextTable(codeFile);
                        break;
                    default:
                        finishedToReadAutoInstruction = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Loads one communication table into the diagram's hashtable under a key chosen by its
        /// type byte. Bytes 2 and 3 hold a count n, and 2n 16-bit words follow from byte 4.
        /// Example: n = 3 gives 6 words from bytes 4 to 15, and 3*4+4 = 16 bytes are deleted.
        /// </summary>
        private void ReadModbusInfo(DataBuffer codeFile) 
        {
            int index = 0;
            Hashtable modbusinfotable = this.circuitDiagram.GetModbusInfo();
            int key = 0;
            bool readRequired = false;

            byte firstByte = codeFile[index];
            switch (firstByte)
            {
                case 0x75:
                    key = 2;
                    readRequired = true;
                    break;
                case 0x88:
                    key = 3;
                    readRequired = true;
                    break;
                case 0x91:
                    key = 8;
                    readRequired = true;
                    break;
                case 0x92:
                    key = 9;
                    readRequired = true;
                    break;
                case 0x93:
                    key = 10;
                    readRequired = true;
                    break;
            }

            // An unknown type byte deletes nothing, but the caller only passes the five listed
            // types.
            if (readRequired)
            {   
                int noOfDataRegisters = GlobalFunctions.MakeWord(codeFile[index + 2], codeFile[index + 3]);
                List<ushort> register = new List<ushort>();

                if (register != null)
                {
                    for (int i = 0; i < noOfDataRegisters * 2; i++)
                    {
                        register.Add(GlobalFunctions.MakeWord(codeFile[index + 4 + i * 2], codeFile[index + 4 + i * 2 + 1]));
                    }
                    // If the count is zero, no table is added, but its 4-byte header is still
                    // removed so the caller reads on at the next type byte.
                    if (register.Count > 0)
                    {
                        // Hashtable.Add throws if the key is already present, so a second table of
                        // the same type aborts the read, which then returns false.
                        modbusinfotable.Add(key, register);
                    }
                    index += noOfDataRegisters * 4 + 4;
                    for (int i = 0; i < index; i++)
                    {
                        codeFile.RemoveAt(0);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the remote host list. Bytes 6 and 7 hold the host count n, and the entries
        /// begin after an 8-byte head and n 2-byte words. Each entry is a 2-byte position, an
        /// option byte, then either 4 address bytes (option 0) or a zero-terminated UTF-8 name.
        /// </summary>
        private void ReadRemoteHostList(DataBuffer codeFile) 
        {
            int index = 0;
            int totalIndex = 0;

            IRemoteHostList remoteHostList = this.circuitDiagram.RemoteHostList;

            int firstWord = GlobalFunctions.MakeWord(codeFile[2], codeFile[3]);

            int numberOfHosts = GlobalFunctions.MakeWord(codeFile[6], codeFile[7]);

            // Both counters start just past the head and the n-word table. For example, 2 hosts
            // put the first entry at byte 12.
            index = index + ((numberOfHosts * 2) + 8);

            totalIndex = totalIndex + ((numberOfHosts * 2) + 8);

            List<byte> readableBytes = new List<byte>();

            int totalBytes = 0; 

            for (int i = 0; i < numberOfHosts; i++)
            {
                int bytes=0;
                ushort position = GlobalFunctions.MakeWord(codeFile[totalIndex], codeFile[totalIndex + 1]);
                bytes = bytes + 2;

                byte option = codeFile[totalIndex + 2];
                bytes = bytes + 1;

                String value;
                if (option == (byte)0)
                {
                    value = codeFile[totalIndex + 3] + "." + codeFile[totalIndex + 4] + "." + codeFile[totalIndex + 5] + "." + codeFile[totalIndex + 6];
                    bytes = bytes + 4;
                }
                else
                {
                    readableBytes.Clear();
                    int j=0;
                    // Collects name bytes up to the terminating zero. The final j includes the
                    // terminator, so a 2-character name makes the entry 2+1+3 = 6 bytes long.
                    while(true)
                    {
                        byte b = codeFile[totalIndex + 3+j];
                        j++;
                        if(b==0)
                        {
                            break;
                        }
                        readableBytes.Add(b);
                    }
                    bytes = bytes + j;
                    value = System.Text.Encoding.UTF8.GetString(readableBytes.ToArray());
                }
                // Each host is added with an empty third value and 1 as the last argument.
                remoteHostList.AddRemoteHost(value,position,String.Empty,1); //No need to read CPU properties

                index = index + bytes;
                totalIndex = totalIndex + bytes;
                totalBytes = totalBytes + bytes;
            }
            // For the wider family check, the table is padded to a multiple of 4 counted from the
            // table start. Example: a 12-byte start plus entries of 7 and 6 bytes gives 25, padded
            // by 3 to 28 bytes deleted.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                int remainder;

                remainder = index % 4;

                if (remainder != 0)
                {
                    index = index + (4 - remainder);
                    totalIndex = totalIndex + (4 - remainder);
                }

            }
            else if (totalBytes % 2 == 1)
            {
                index = index + 1;
                totalIndex = totalIndex + 1;
            }
            for (int i = 0; i < index; i++)
            {
                codeFile.RemoveAt(0);
            }
        }

        /// <summary>
        /// Rebuilds the text list. Bytes 2 and 3 give the table length in 4-byte units, byte 7
        /// gives the number of texts, and from byte 8 each text has a 2-byte start offset counted
        /// from the table start. An offset of 0 marks an empty slot.
        /// </summary>
        private void ReadTextTable(DataBuffer codeFile) 
        {
            int index = 0;

            ITextTable textTable = circuitDiagram.TextList;

            int numberOfWords =GlobalFunctions.MakeWord(codeFile[2], codeFile[3]);

            int numberOfTexts = codeFile[7];

            // Getting the position of displayable texts.
            List<int> messageStarts = new List<int> (numberOfTexts);
            for(int i = 0 ; i < numberOfTexts ; i++)
            {
                int value = 0;
                value += GlobalFunctions.MakeWord(codeFile[8 + 2 * i], codeFile[8 + 2 * i + 1]);
                messageStarts.Add(value);
            }

            // Texts are decoded with the character set chosen in the LCD settings, the same
            // setting the writer uses to encode them.
            string CharacterSet = GlobalFunctions.CharacterSetString((circuitDiagram.GetPlc().GetFunctionAreaSettings() as FAS_FT1A).LCDSetting.CharacterSetting);

            int textTableBodyBytes = 0;
            for (int i = 0; i < numberOfTexts; i++)
            {
                bool finishedToReadText = false;
                // Counts every slot, empty ones included, so AddText receives the 1-based slot
                // number and slot numbers survive gaps in the list.
                textTableBodyBytes++;
                if( messageStarts[i] != 0)
                {
                    int k = 0;
                    List<byte> bytes = new List<byte>();
                    while (true)
                    {
                        // Reads bytes until a zero. At that zero, if the text's first byte is 0
                        // and the next three bytes are also 0, the slot is treated as blank and no
                        // text is added; otherwise the bytes read so far become the message.
                        byte second = codeFile[messageStarts[i] + k];
                        k++;
                        if (second == 0)
                        {
                            int sum = 0;
                            for (int  j= 1; j < 4; j++)
                            {								
                                sum += codeFile[ messageStarts[i] + j];
                            }

                            if (((sum == 0) && (codeFile[messageStarts[i]] == 0 )) == false)
                            {
                                break;
                            }
                            else
                            {
                                finishedToReadText = true;
                                break;
                            }
                        }
                        bytes.Add(second);
                    }

                    if (finishedToReadText == false)
                    {
                        String message = System.Text.Encoding.GetEncoding(CharacterSet).GetString(bytes.ToArray());
                        textTable.AddText(textTableBodyBytes, message);
                    }
                }
            }

            // Remove extra bytes in Text Table
            int textTableSize = numberOfWords * 4 + 4;
            // The whole table is deleted by its declared length, not by what was parsed. Example:
            // a length of 10 words deletes 10*4+4 = 44 bytes.
            for( int i = 0 ; i < textTableSize ; i++ )
            {
                codeFile.RemoveAt(0);
            }
        }

        /// <summary>
        /// Script tables are not parsed. The table is skipped using the same framing as the text
        /// table: bytes 2 and 3 give a length in 4-byte units, plus a 4-byte head.
        /// </summary>
        private void ReadScriptTable(DataBuffer codeFile) 
        {
            int index = 0;

            int numberOfWords = GlobalFunctions.MakeWord(codeFile[2], codeFile[3]);

            int totalBytes = numberOfWords * 4 + 4;

            for (int i = 0; i < totalBytes; i++)
            {
                codeFile.RemoveAt(0);
            }
        }

        private int GetFunctionBlockTotalFromCodeFile()
        {
            // The number of blocks to read comes from the PLC's function area settings, read as a
            // 16-bit value from the start of that field.
            return BitConverter.ToInt16((this.circuitDiagram.GetPlc().GetFunctionAreaSettings() as FAS_FT1A).NumberofFunctionBlocksProgrammed, 0x00);
        }

        /// <summary>
        /// Copies the timer region before deleting it, and keeps it under "TP" for timer blocks to
        /// decode their presets later.
        /// </summary>
        private void ReadTimerTable(DataBuffer codefile)
        {
            for (int i = 0; i < timerTableSize; i++)
            {
                timerTableInfoBytes.Add(codefile[i]);
            }

            for (int i = 0; i < timerTableSize; i++)
            {
                codefile.RemoveAt(0);
            }
            // Dictionary.Add throws on an existing key, so this relies on the map having no "TP"
            // entry yet.
            mapOperandSymbolWithByteArray.Add("TP", timerTableInfoBytes);
        }

        /// <summary>
        /// Same pattern as the timer table: each counter byte is taken from the front and deleted,
        /// then the list is filed under "CP".
        /// </summary>
        private void ReadCounterTable(DataBuffer codefile)
        {
            for (int i = 0; i < counterTableSize; i++)
            {
                CounterTableInfoBytes.Add(codefile[0]);
                codefile.RemoveAt(0);
            }
            mapOperandSymbolWithByteArrayForCounter.Add("CP", CounterTableInfoBytes);
        }

        /// <summary>
        /// Cleared first so the 4-bytes-per-input layout always starts at index 0 for
        /// CreateFunctionBlockForDeviceAddress.
        /// </summary>
        private void ReadAnalogInputSettings(DataBuffer codefile)
        {
            analogInputSettings.Clear();
            for (int i = 0; i < analogInputSettingsSize; i++)
            {
                analogInputSettings.Add(codefile[0]);
                codefile.RemoveAt(0);
            }
        }

        /// <summary>
        /// Address and execution tables are only skipped. The writer rebuilds both from the
        /// compiled diagram.
        /// </summary>
        private void ReadAddressTable(DataBuffer codefile)
        {
            for (int index = 0; index < fbAddressTableSize; index++)
            {
                codefile.RemoveAt(0);
            }
        }

        private void ReadExecutionOrder(DataBuffer codefile)
        {
            for (int index = 0; index < fbExecuationTableSize; index++)
            {
                codefile.RemoveAt(0);
            }
        }

        /// <summary>
        /// Output slots run in slot order. The pair 0xFF 0xFF (the allocator's fill value) marks an
        /// unused slot and deletes 2 bytes. Otherwise an output block is created for the slot
        /// number, and its source operand, which can take a variable number of bytes, is decoded
        /// and queued for wiring.
        /// </summary>
        private void ReadOutPutFBS(DataBuffer codefile)
        {
            for (int index = 0; index < totalOutputsSupported; index++)
            {
                if (codefile[0] == 0xFF && codefile[1] == 0xFF)
                {
                    codefile.RemoveAt(0);
                    codefile.RemoveAt(0);
                    continue;
                }
                IFunctionBlock outputBlock = CreateOutputFromCodeFileData(index);
                AddToOutputTerminalList(codefile, outputBlock);
            }
        }

        /// <summary>
        /// GetMnemonicOperand reports through bytesRead how many bytes the operand used. Exactly
        /// that many are deleted, so the next slot starts at index 0.
        /// </summary>
        private void AddToOutputTerminalList(DataBuffer codefile, IFunctionBlock outputBlock)
        {
            int bytesRead = 0;
            string operand = codeGeneratorFT1A.GetMnemonicOperand(codefile.GetDataBuffer(), 0, ref bytesRead, 0xFF);

            for (int byteIndex = 0; byteIndex < bytesRead; byteIndex++)
            {
                codefile.RemoveAt(0);
            }
            mapOutputTirminalConnectorList.Add(outputBlock, operand);
        }

        /// <summary>
        /// Internal relay slots use the same empty marker and variable-length source operands as
        /// the output slots. Only the slot-to-number mapping differs.
        /// </summary>
        private void ReadInternalRelay(DataBuffer codefile)
        {
            for (int index = 0; index < totalInternalRelaySupported; index++)
            {
                if (codefile[0] == 0xFF && codefile[1] == 0xFF)
                {
                    codefile.RemoveAt(0);
                    codefile.RemoveAt(0);
                    continue;
                }
                IFunctionBlock internalRealyBlock = CreateInternalRelayFromCodeFileData(index);
                AddToOutputTerminalList(codefile, internalRealyBlock);
            }
        }

        /// <summary>
        /// Reads each block in the same layout WriteFunctionalBlock emits: a type byte, three
        /// detail bytes, the inputs, type-specific data, then reserve bytes. An empty buffer stops
        /// the read before any block is created.
        /// </summary>
        private void ReadFunctionBlockData(DataBuffer codeFile)
        {
            int noOfFunctionBlockToRead = GetFunctionBlockTotalFromCodeFile();

            if (codeFile.Size == 0)
            {
                return;
            }

            for (int index = 0; index < noOfFunctionBlockToRead; index++)
            {
                FBD.CommonEnumerations.FBType blockType = FBDCodeFileReader.GetBlockType(Convert.ToByte(codeFile[0]));
                codeFile.RemoveAt(0);

                // A fresh block of the decoded type is made at the origin. Its option and block
                // number come from the three detail bytes below.
                IFunctionBlock mainFunctionBlock = FBProvider.Instance.GetFBFunctionBlock(blockType, new Point(0, 0));

                byte[] blockDetailsFromCodeFile = new byte[3];
                // The three detail bytes are copied before being deleted. Their first byte is the
                // option byte that comparison blocks need to tell constant inputs from wired ones.
                Array.Copy(codeFile.GetDataBuffer(), blockDetailsFromCodeFile, blockDetailsFromCodeFile.Length);

                for (int byteIndex = 0; byteIndex < 3; byteIndex++)
                {
                    codeFile.RemoveAt(0);
                }

                mainFunctionBlock.ReadBinaryDataForOptionAndBlockNumberFromCodFile(blockDetailsFromCodeFile);
                // The operand is the block's symbol followed by its number, normalized by
                // IncrementOperand with step 0 and registered in the symbol table. Inputs read
                // next can then find this block by operand.
                string operand = string.Format("{0}{1}", mainFunctionBlock.OperandSymBol, mainFunctionBlock.BlockNumber);
                operand = GlobalFunctions.IncrementOperand(operand, 0);
                mainFunctionBlock.OperandStructure = FBDSerialization.SerializationUtility.AddNewDeviceAddressToSymbolTable(symbolTable, operand);

                if (mainFunctionBlock is ComparisonFB)
                {
                    ReadFunctionBlockInputsForComparisonBlocks(codeFile,mainFunctionBlock,blockDetailsFromCodeFile[0x00]);
                }
                else
                {
                    ReadFunctionBlockInputs(codeFile, mainFunctionBlock);
                }

                // Timer and counter types decode their presets with the table bytes kept earlier,
                // the message type also needs the diagram, and all other types read only their own
                // data.
                switch (mainFunctionBlock.FunctionBlockType)
                {
                    case FBD.CommonEnumerations.FBType.DTIM:
                    case FBD.CommonEnumerations.FBType.TIMU:
                    case FBD.CommonEnumerations.FBType.TIMD:
                    case FBD.CommonEnumerations.FBType.TIMOU:
                    case FBD.CommonEnumerations.FBType.TIMOD:
                    case FBD.CommonEnumerations.FBType.TIMCU:
                    case FBD.CommonEnumerations.FBType.SPULS:
                    case FBD.CommonEnumerations.FBType.RPULS:
                        if (mapOperandSymbolWithByteArray.Count > 0)
                        {
                            mainFunctionBlock.ReadBinaryDataForFunctionBlockSpecificDataFromCodFile(codeFile, mapOperandSymbolWithByteArray);
                        }
                        break;
                    case FBD.CommonEnumerations.FBType.CUD:
                    case FBD.CommonEnumerations.FBType.CNT:
                    case FBD.CommonEnumerations.FBType.HOURMETER:
                        if (mapOperandSymbolWithByteArrayForCounter.Count > 0)
                        {
                            mainFunctionBlock.ReadBinaryDataForFunctionBlockSpecificDataFromCodFile(codeFile, mapOperandSymbolWithByteArrayForCounter);
                        }
                        break;
                    case FBD.CommonEnumerations.FBType.MSG:
                        mainFunctionBlock.ReadFunctionBlockSpecificBinaryData(codeFile, ref mainFunctionBlock, symbolTable, circuitDiagram);
                        break;
                    default:
                        mainFunctionBlock.ReadFunctionBlockSpecificBinaryData(codeFile, ref mainFunctionBlock, symbolTable);
                        break;
                }
                // Deletes the reserve bytes by the length the block itself reports, matching the
                // reserve bytes the writer appends for the same type.
                for (int i = 0; i < mainFunctionBlock.GetReserveDataForFunctionBlock().Length; i++)
                {
                    codeFile.RemoveAt(0);
                }

                // The block is added only after the sources for its inputs and their wires have
                // been added.
                AddEntityToCircuitDiagram(mainFunctionBlock);
            }
        }

        /// <summary>
        /// Every comparison input takes exactly 4 bytes. Connector 0, and any connector the option
        /// byte marks as wired, holds a device operand; the other connectors hold a 4-byte constant
        /// decoded by the block's data type.
        /// </summary>
        private void ReadFunctionBlockInputsForComparisonBlocks(DataBuffer dataBuffer, IFunctionBlock mainFunctionBlock, byte FBOptionsByte)
        {
            int bytesRead = 0;
            //Comparison block
            foreach (InputConnector inputConnector in mainFunctionBlock.InputConnectors)
            {
                bytesRead = 0;
                int dataType1 = 0;
                int dataType2 = 0;
                ushort dataType3 = 0;
                uint dataType4 = 0;

                //Read the Directly Connected Constant Value
                byte vByte1 = dataBuffer[0x01];

                // A data type outside the four cases sets no value, but the 4 bytes are still
                // deleted below.
                if (IsInputConstantType(inputConnector.ConnectorNumber, FBOptionsByte))
                {
                    // A constant takes 4 bytes and is decoded by the block data type. Short, Word
                    // and Long are little-endian (Short and Long signed), and the unsigned DWord is
                    // built from two words.
                    byte[] tempval = new byte[4] { dataBuffer[0x00], dataBuffer[0x01], dataBuffer[0x02], dataBuffer[0x03] };

                    switch (mainFunctionBlock.DataType)
                    {
                        case EnumDataTypes.Integer:
                            // Example for the Integer case: bytes 0x10 0x27 0x00 0x00 give 10000
                            // on a little-endian machine, and only the first 2 bytes count.
                            dataType1 = BitConverter.ToInt16(tempval, 0);
                            mainFunctionBlock.SetOperandStructValue(inputConnector.ConnectorNumber, dataType1.ToString());
                            break;
                        case EnumDataTypes.Word:
                            dataType3 = BitConverter.ToUInt16(tempval, 0);
                            mainFunctionBlock.SetOperandStructValue(inputConnector.ConnectorNumber, dataType3.ToString());
                            break;
                        case EnumDataTypes.Double:
                            dataType4 = GlobalFunctions.MakeLong(GlobalFunctions.MakeWord(tempval[0x00], tempval[0x01]), GlobalFunctions.MakeWord(tempval[0x02], tempval[0x03]));
                            mainFunctionBlock.SetOperandStructValue(inputConnector.ConnectorNumber, dataType4.ToString());
                            break;
                        case EnumDataTypes.Long:
                            dataType2 = BitConverter.ToInt32(tempval, 0);
                            mainFunctionBlock.SetOperandStructValue(inputConnector.ConnectorNumber, dataType2.ToString());
                            break;
                    }

                    for (int i = 0; i < 4; i++)
                    {
                        dataBuffer.RemoveAt(0);
                    }
                                       
                }
                else
                {
                    //Invert the bit
                    if ((byte)(vByte1 & 0x20) > 0)
                    {
                        inputConnector.IsInverted = true;
                        dataBuffer[0x01] = (byte)(vByte1 ^ 0x20);
                    }

                    string operand = codeGeneratorFT1A.GetMnemonicOperand(dataBuffer.GetDataBuffer(), 0, ref bytesRead, (byte)0xFF);

                    // A fixed 4 bytes are deleted here, whatever bytesRead reports, because
                    // comparison inputs always take 4 bytes.
                    for (int byteIndex = 0; byteIndex < 4; byteIndex++)
                    {
                        dataBuffer.RemoveAt(0);
                    }
                    //Not Connected or constant value is directly connected to the input connector of comparison block 
                    if (inputConnector.ConnectorNumber == 0x00 || operand.StartsWith("AI"))
                    {
                        IFunctionBlock sourceFunctionBlock = CreateFunctionBlockForDeviceAddress(operand);

                        if (sourceFunctionBlock != null)
                        {
                            AddEntityToCircuitDiagram(sourceFunctionBlock);
                            CreateConnectionBetweenBlocks(sourceFunctionBlock, mainFunctionBlock, inputConnector.ConnectorNumber);
                        }
                    }
                    else
                    {
                        // For connectors other than 0, a device operand that is not an analog
                        // input is stored as text in the block's operand value; no source block or
                        // wire is created.
                        mainFunctionBlock.SetOperandStructValue(inputConnector.ConnectorNumber, operand);
                    }
                }
            }
        }

        /// <summary>
        /// Option bits 0x20, 0x10 and 0x08 belong to connectors 1, 2 and 3; a clear bit means that
        /// connector holds a constant. Example: option 0x28 makes only connector 2 a constant.
        /// Connector 0 and any other number never count as constant.
        /// </summary>
        private bool IsInputConstantType(int connectorNumber, byte optionByte)
        {
            if ((optionByte & 0x80) > 0)
            {
                optionByte = (byte)(optionByte ^ 0x80);
            }

            //if the connector number 1 is indirect then constant value is not directly connected to that connector
            if (connectorNumber == 1 && ((optionByte & 0x20) == 0))
            {
                return true;
            }
            //if the connector number 2 is indirect then constant value is not directly connected to that connector
            else if (connectorNumber == 2 && ((optionByte & 0x10) == 0))
            {
                return true;
            }
            //if the connector number 3 is indirect then constant value is not directly connected to that connector
            else if (connectorNumber == 3 && ((optionByte & 0x08) == 0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decodes each input in connector order. Each input takes as many bytes as its operand
        /// needs, and the invert flag is handled as in the comparison reader. An operand with no
        /// device, or with no block to create, leaves the input unconnected.
        /// </summary>
        private void ReadFunctionBlockInputs(DataBuffer dataBuffer, IFunctionBlock mainFunctionBlock)
        {
            int bytesRead = 0;

            foreach (InputConnector inputConnector in mainFunctionBlock.InputConnectors)
            {
                bytesRead = 0;
                byte vByte1 = dataBuffer[0x01];
                //Invert the bit
                if ((byte)(vByte1 & 0x20) > 0)
                {
                    inputConnector.IsInverted = true;
                    dataBuffer[0x01] = (byte)(vByte1 ^ 0x20);
                }
                string operand = codeGeneratorFT1A.GetMnemonicOperand(dataBuffer.GetDataBuffer(), 0, ref bytesRead,(byte)0xFF);

                for (int byteIndex = 0; byteIndex < bytesRead; byteIndex++)
                {
                    dataBuffer.RemoveAt(0);
                }
                IFunctionBlock sourceFunctionBlock = null;
                if (!string.IsNullOrEmpty(operand))
                {
                    sourceFunctionBlock = CreateFunctionBlockForDeviceAddress(operand);
                }

                if (sourceFunctionBlock != null)
                {
                    AddEntityToCircuitDiagram(sourceFunctionBlock);
                    CreateConnectionBetweenBlocks(sourceFunctionBlock, mainFunctionBlock, inputConnector.ConnectorNumber);
                }
            }
        }

        /// <summary>
        /// Marks every entity added during a read as coming from a code file.
        /// </summary>
        private void AddEntityToCircuitDiagram(IFBEntity entity)
        {
            circuitDiagram.AddEntity(entity, Globals.FBD.EnumEntityAddAction.FromCodeFile);
        }

        /// <summary>
        /// Wires the source's first output connector to an input of the destination.
        /// destConnectorNo is used as an index into InputConnectors, so the connector number must
        /// equal the connector's position in that list.
        /// </summary>
        private void CreateConnectionBetweenBlocks(IFunctionBlock startBlock, 
                                                   IFunctionBlock endBlock,
                                                   int destConnectorNo)
        {
            IFBConnector startConnector = startBlock.OutputConnectors[0];
            IFBConnector endConnector = endBlock.InputConnectors[destConnectorNo];

            IWire cnWire = new Wire(startConnector, endConnector);
            AddEntityToCircuitDiagram(cnWire);
        }

        #region Writing code file

        /// <summary>
        /// Order matters here. The regions are reserved first so writers can use absolute offsets.
        /// The timer and counter writers build the device map the block code needs. Generated
        /// tables reset the comment offset before the block code adds to it. The address table
        /// needs the block offsets. Any exception is logged and turns into false.
        /// </summary>
        public bool WriteCircuitDiagramToCodeFile(DataBuffer codeFileBuffer, bool convertWithComments, bool showError)
        {
            try
            {
                AllocateCodeFileBufferMemory(codeFileBuffer);

                FBDCompiler compiler = new FBDCompiler(circuitDiagram);
                executionOrderList = compiler.Compile();
                // The compiled order is stored on the diagram as well as kept here for the writers
                // below.
                circuitDiagram.FunctionBlockExecutionOrder = executionOrderList;
                WriteFunctionalAreaSettings(codeFileBuffer);
                WriteTimerTableInformationToCodeFile(codeFileBuffer);
                WriteCounterTableInformationToCodeFile(codeFileBuffer);
                WriteAnalogInputSettingsToCodeFile(codeFileBuffer);
                WriteFBExecutionTableToCodeFile(codeFileBuffer, executionOrderList);
                WriteOutPutFBS(codeFileBuffer, executionOrderList);
                WriteInternalRelayFBs(codeFileBuffer, executionOrderList);
                WriteAutoGeneratedInternalInstructions(codeFileBuffer);
                WriteFunctionalBlock(codeFileBuffer, executionOrderList);
                WriteFBAddressTableToCodeFile(codeFileBuffer);
                // Controllers get the comment data appended to the code file. For the two invokers
                // checked, it goes to the .cmt side file, which ReadCommentDownloadData reads
                // back.
                if (GlobalFunctions.ApplicationInvoker != TALVINIAApplications.GXTouchConfigurator
                    && GlobalFunctions.ApplicationInvoker != TALVINIAApplications.VisualTouch)
                {
                    WriteCommentDownloadDataForFT1AController(codeFileBuffer, convertWithComments);
                }
                else
                {
                    WriteCommentDownloadDataForFT1Touch();
                }
                // The PLC derives the final file size from the program size. The difference is
                // filled with 0xFF in 1000-byte chunks. Example: 5300 bytes of program and a total
                // of 8192 give 2892 bytes of padding: two full chunks plus 892.
                int userProgramSize = codeFileBuffer.Size;
                int totalSizeOfCodeFile = (int)currentPLC.GetCodeFileSizeInBytes(userProgramSize);
                int originalSize = totalSizeOfCodeFile;
                byte[] insufBytes = new byte[1000];
                for (int x = 0 ; x < 1000 ; x++)
                    insufBytes[x] = 0xFF;
                int remainingPaddingBytes = totalSizeOfCodeFile - codeFileBuffer.Size;
                
                for (int x = 0; x < remainingPaddingBytes / 1000; x++)
                    codeFileBuffer.Add(insufBytes);
                codeFileBuffer.Add(insufBytes, 0, remainingPaddingBytes % 1000);



                byte[] portableSection = new byte[4096];
                // Size, header fields and check code are set on an array, then every byte is
                // copied back, so the buffer ends up holding those fields.
                byte[] codeFileData = codeFileBuffer.GetDataBuffer();
                currentPLC.SetCodeFileSizeInBytes(totalSizeOfCodeFile, ref codeFileData);
                UpdateHeaderAreaSpecificToFBD(ref codeFileData);
                currentPLC.SetCrccOrSumcheckCode(ref codeFileData, ref portableSection, originalSize);

                for (int i = 0; i < codeFileBuffer.Size; i++)
                {
                    codeFileBuffer[i] = codeFileData[i];
                }

          
                // The reported code size is the buffer size minus a fixed amount, which depends on
                // whether the type is GL120.
                int totalCodeSize = codeFileBuffer.Size - (GlobalFunctions.PLCType == EnumPLCTypes.GL120 ? 2896 : 9088);

                // Exceeding the maximum only adds an error message to the message list. The method
                // still returns true.
                if (showError && (circuitDiagram.GetPlc().GetTotalCodeSize(totalCodeSize) > circuitDiagram.GetPlc().GetMaximumCodeFileSizeInByte()))
                {
                    IError error = new WindLDR.MessageHandler.Error();
                    error.ProgramID = -1;
                    error.ProgramName = XMLResourceManager.Default.GetMLString("MAIN_DIAGRAM_0", "Circuit");
                    error.RungElementID = 0;
                    error.ErrorPositionOnRung = new Point(0, 0);
                    error.ErrorMessage = XMLResourceManager.Default.GetMLString("ERROR_2") + " " + XMLResourceManager.Default.GetMLString("MAIN_DIAGRAM_0", "Circuit") + ": " + XMLResourceManager.Default.GetMLString("CONVERSION_ERROR_000");
                    WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }

                // With comments, only the size including comments is updated. Without them, that
                // size is reset to 0 and the plain program size is stored.
                if (convertWithComments)
                {
                    circuitDiagram.ProgramSizeWithComment = totalCodeSize;
                }
                else
                {
                    circuitDiagram.ProgramSizeWithComment = 0;
                    circuitDiagram.ProgramSize = totalCodeSize;
                }
                return true;
            }
            catch (Exception ee)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ee.Message, "Exception", ErrorType.Warning));
                return false;
            }
        }

        /// <summary>
        /// Writes the side comment file next to the diagram file. An existing file's attributes are
        /// reset to Normal first so FileMode.Create can overwrite it. Three comment download
        /// settings (indices 0 and 7 on, 4 off) are set before the data is generated.
        /// </summary>
        private void WriteCommentDownloadDataForFT1Touch()
        {
            string filePath = Path.ChangeExtension(circuitDiagram.FileName, ".cmt");
            if (File.Exists(filePath))
            {
                File.SetAttributes(filePath, FileAttributes.Normal);
            }
            FileStream imageStream = File.Open(filePath, FileMode.Create, FileAccess.Write);
            {
                if (imageStream != null)
                {
                    circuitDiagram.SetCommentDownloadSetting(0, true);
                    circuitDiagram.SetCommentDownloadSetting(4, false);
                    circuitDiagram.SetCommentDownloadSetting(7, true);

                    ArrayList codeArray = circuitDiagram.GenerateBinaryDataForCommentDownload(symbolTable, true);
                    DataBuffer bytes = new DataBuffer();

                    if (codeArray != null)
                    {
                        // Add 0s in order to byte align.
                        int remainder = 0;
                        if (codeArray.Count > 0)
                        {
                            remainder = codeArray.Count % 4;
                        }
                        int nos = 0;
                        if (remainder > 0)
                        {
                            nos = 4 - remainder;
                            for (int i = 0; i < nos; i++)
                            {
                                codeArray.Add(0);
                            }
                        }
                        // Add size at the start
                        byte[] value = BitConverter.GetBytes(codeArray.Count);
                        codeArray.Insert(0, value[0]);
                        codeArray.Insert(0, value[1]);
                        codeArray.Insert(0, value[2]);
                        codeArray.Insert(0, value[3]);

                        if (codeArray != null)
                        {
                            for (int i = 0; i < codeArray.Count; i++)
                            {
                                bytes.Add(Convert.ToByte(codeArray[i]));
                            }
                        }
                    }
                    else
                    {
                        // With no generated data, the file still gets a size word and the name
                        // "IDEE". The reverse inserts leave the characters in the order I, D, E,
                        // E. Here the size value 8 covers the whole 8-byte block.
                        codeArray = new ArrayList(8);
                        byte[] value = BitConverter.GetBytes(0x08); //Size represent the total size
                        codeArray.Insert(0, 'E');
                        codeArray.Insert(0, 'E');
                        codeArray.Insert(0, 'D');
                        codeArray.Insert(0, 'I');

                        //Size
                        codeArray.Insert(0, value[0]);
                        codeArray.Insert(0, value[1]);
                        codeArray.Insert(0, value[2]);
                        codeArray.Insert(0, value[3]);

                        if (codeArray != null)
                        {
                            for (int i = 0; i < codeArray.Count; i++)
                            {
                                bytes.Add(Convert.ToByte(codeArray[i]));
                            }
                        }
                    }
                    imageStream.Write(bytes.GetDataBuffer(), 0x00, bytes.Size);
                    bytes.Close();

                    if (imageStream != null)
                    {
                        imageStream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Appends the comment data at the current end of the code file, after the block code.
        /// Header bytes 34 and 35 then receive the comment offset in 4-byte units, or 0xFF 0xFF
        /// when there is nothing to write.
        /// </summary>
        private void WriteCommentDownloadDataForFT1AController(DataBuffer codeFileBuffer, bool convertWithComments)
        {
            ArrayList codeArray = circuitDiagram.GenerateBinaryDataForCommentDownload(symbolTable, convertWithComments);

            if (codeArray != null && codeArray.Count > 0)
            {
                // The head the reader looks for: 0x21, 0 and the size in 4-byte units of the data from "IDEE" on.
                codeArray.InsertRange(0, new byte[] { 0x21, 0x00, (byte)(codeArray.Count / 4), (byte)(codeArray.Count / 4 >> 8) });
                for (int i = 0; i < codeArray.Count; i++)
                {
                    codeFileBuffer.Add(Convert.ToByte(codeArray[i]));
                }
                // The offset is the generated tables plus the block code, in bytes. Integer
                // division drops any remainder below 4.
                codeAddressOfCommentDownloadData = codeAddressOfCommentDownloadData / 4;
                //Size of the basic sequence number block
                codeFileBuffer[34] = BitConverter.GetBytes(codeAddressOfCommentDownloadData)[0];
                codeFileBuffer[35] = BitConverter.GetBytes(codeAddressOfCommentDownloadData)[1];
            }
            else
            {
                codeFileBuffer[34] = 0xFF;
                codeFileBuffer[35] = 0xFF;
            }
        }

        /// <summary>
        /// Copies 320 bytes of the PLC's settings into bytes 48 to 367, then overwrites the block
        /// count at offset 308 with the count from the compiled diagram.
        /// </summary>
        private void WriteFunctionalAreaSettings(DataBuffer buffer)
        {
            byte[] functionalAreaByteData = circuitDiagram.GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray();
            for (int index = 0; index < 320; index++)
            {
                buffer[48 + index] = functionalAreaByteData[index];
            }
            UpdateFunctionAreaSettingsSpecificToFBD(buffer);
        }

        /// <summary>
        /// Appends the generated tables after the fixed regions, in this order: communication
        /// tables, remote host list, message table, script table. Each is included only for the PLC
        /// types checked. Their sizes in 4-byte units go to header bytes 24-25, 26-27, 30-31 and
        /// 32-33, and their byte sizes are added to the comment offset.
        /// </summary>
        private void WriteAutoGeneratedInternalInstructions(DataBuffer buffer)
        {
            IPlc plc = circuitDiagram.GetPlc();
            int totalBytesForModbusData = 0;
            
            // The binary codes must be generated before they are read below.
            GenerateBinaryDataForAutoGeneratedInstructions();

            if (GlobalFunctions.PLCType == EnumPLCTypes.GL20R || GlobalFunctions.PLCType == EnumPLCTypes.GL30R || GlobalFunctions.PLCType == EnumPLCTypes.GL40R)
            {
                //Write modbus information
                Hashtable modbusTable = circuitDiagram.GetModbusInfoCode();
                ArrayList keyArrayList = new ArrayList(modbusTable.Keys);
                // Hashtable key order is not defined, so the keys are sorted to write the tables
                // in a stable order by key.
                keyArrayList.Sort();
                for (int i = 0; i < keyArrayList.Count; i++)
                {
                    List<byte> value = (List<byte>)modbusTable[keyArrayList[i]];
                    totalBytesForModbusData += value.Count;
                    for (int j = 0; j < value.Count; j++)
                    {
                        buffer.Add(value[j]);
                    }
                }
            }

            int remoteHostListSize = 0;
            if (GlobalFunctions.PLCType == EnumPLCTypes.GL20R || GlobalFunctions.PLCType == EnumPLCTypes.GL30R || GlobalFunctions.PLCType == EnumPLCTypes.GL40R || GlobalFunctions.PLCType == EnumPLCTypes.GM90)
            {
                // Write Remote Host List Information
                List<byte> remoteHostCodes = circuitDiagram.RemoteHostList.BinaryCodes;

                if (remoteHostCodes != null)
                {
                    remoteHostListSize = remoteHostCodes.Count;
                    for (int j = 0; j < remoteHostCodes.Count; j++)
                    {
                        buffer.Add(remoteHostCodes[j]);
                    }
                }
            }

            int messageTableSize = 0;
            int scriptTableSize = 0;
            if (GlobalFunctions.IsFT1AController(plc.GetPLCType()))
            {
                //Write Massage table
                ITextTable textTable = circuitDiagram.TextList;
                
                List<byte> codeArray = textTable.BinaryCodes;
                // The message table is written only when the list holds at least one text, even if
                // an old binary code list exists.
                if (codeArray != null && textTable.GetNumberOfTexts() > 0)
                {
                    messageTableSize = codeArray.Count;
                    for (int j = 0; j < codeArray.Count; j++)
                    {
                        buffer.Add(codeArray[j]);
                    }
                }
            }

            if (GlobalFunctions.IsFT1A(plc.GetPLCType()))
            {
                // Write Script Table
                IScriptTable scriptTable = circuitDiagram.ScriptTable;

                List<byte> codeArray = scriptTable.ScriptBinaryData;
                if (codeArray != null && scriptTable.GetNumberOfScripts() > 0)
                {
                    scriptTableSize = codeArray.Count;
                    for (int j = 0; j < codeArray.Count; j++)
                    {
                        buffer.Add(codeArray[j]);
                    }
                }
            }
            
            // Reset here so the comment offset counts only this write's tables and the block code
            // WriteFunctionalBlock adds next.
            codeAddressOfCommentDownloadData=0;
            if (GlobalFunctions.PLCType != EnumPLCTypes.GL120 && GlobalFunctions.PLCType != EnumPLCTypes.GM90)
            {
                codeAddressOfCommentDownloadData = codeAddressOfCommentDownloadData + totalBytesForModbusData;
                // Example: 40 bytes of communication data become 10, stored as 0x0A 0x00 by
                // BitConverter on a little-endian machine.
                totalBytesForModbusData = totalBytesForModbusData / 4;

                // Size of the moddbus control block
                buffer[24] = BitConverter.GetBytes(totalBytesForModbusData)[0];
                buffer[25] = BitConverter.GetBytes(totalBytesForModbusData)[1];
            }

            if (GlobalFunctions.PLCType != EnumPLCTypes.GL120)
            {
                codeAddressOfCommentDownloadData = codeAddressOfCommentDownloadData + remoteHostListSize;

                //Size of the remote host list
                remoteHostListSize = remoteHostListSize / 4;
                buffer[26] = BitConverter.GetBytes(remoteHostListSize)[0];
                buffer[27] = BitConverter.GetBytes(remoteHostListSize)[1];
            }

            if (GlobalFunctions.PLCType != EnumPLCTypes.GM90)
            {
                codeAddressOfCommentDownloadData = codeAddressOfCommentDownloadData + messageTableSize;

                //Size of the Message Table
                messageTableSize = messageTableSize / 4;
                buffer[30] = BitConverter.GetBytes(messageTableSize)[0];
                buffer[31] = BitConverter.GetBytes(messageTableSize)[1];
            }

            // The script size is recorded for every type; bytes 32 and 33 are written even when it
            // is 0.
            codeAddressOfCommentDownloadData = codeAddressOfCommentDownloadData + scriptTableSize;
            scriptTableSize = scriptTableSize / 4;
            buffer[32] = BitConverter.GetBytes(scriptTableSize)[0];
            buffer[33] = BitConverter.GetBytes(scriptTableSize)[1];    
        }

        /// <summary>
        /// Builds the binary codes that WriteAutoGeneratedInternalInstructions appends, using the
        /// same PLC-type tests, so each list is fresh before it is read.
        /// </summary>
        private void GenerateBinaryDataForAutoGeneratedInstructions()
        {
            IPlc plc = circuitDiagram.GetPlc();

            if (plc.GetPLCType() == EnumPLCTypes.GL20R || plc.GetPLCType() == EnumPLCTypes.GL30R || plc.GetPLCType() == EnumPLCTypes.GL40R)
            {
                // The PLC object converts the diagram's communication instructions into the table
                // codes that GetModbusInfoCode returns.
                plc.ConvertModbusMasterInstruction(circuitDiagram); 
                Hashtable modbusTable = circuitDiagram.GetModbusInfoCode();
                int totalBytesForModbusData = 0;
                foreach (DictionaryEntry entry in modbusTable)
                {
                    List<byte> bytesOfManyPacket = ((List<byte>)entry.Value);
                    totalBytesForModbusData += bytesOfManyPacket.Count;
                }
            }

            if (plc.GetPLCType() == EnumPLCTypes.GL20R || plc.GetPLCType() == EnumPLCTypes.GL30R || plc.GetPLCType() == EnumPLCTypes.GL40R || plc.GetPLCType() == EnumPLCTypes.GM90)
            {
                // Generate Remote Host List Codes
                circuitDiagram.RemoteHostList.GenerateBinaryCodes();
            }

            if (GlobalFunctions.IsFT1AController(plc.GetPLCType()))
            {
                //Write Massage table
                ITextTable textTable = circuitDiagram.TextList;
                if (textTable.GetNumberOfTexts() > 0)
                {
                    // The text table's character set is taken from the LCD setting before
                    // encoding, matching the set ReadTextTable decodes with.
                    String CharacterSet = GlobalFunctions.CharacterSetString((plc.GetFunctionAreaSettings() as FAS_FT1A).LCDSetting.CharacterSetting);
                    textTable.CharacterSetString = CharacterSet;
                    textTable.GenerateBinaryCodes();
                }
            }

            if (GlobalFunctions.IsFT1A(plc.GetPLCType()))
            {
                IScriptTable scriptTable = circuitDiagram.ScriptTable;
                if (scriptTable.GetNumberOfScripts() > 0)
                {
                    scriptTable.GenerateBinaryCodes(symbolTable);
                }
            }
        }

        /// <summary>
        /// Writes the number of blocks that go into the block area as 16 bits at offsets 308 and
        /// 309. Example: 5 blocks give 05 00 on a little-endian machine. It depends on
        /// executionOrderList, so it must run after compilation.
        /// </summary>
        private void UpdateFunctionAreaSettingsSpecificToFBD(DataBuffer buffer)
        {
            byte[] bytes = BitConverter.GetBytes((short)GetTotalFunctionBlocksFromCircuit());
            buffer[NumberofFunctionBlocksProgrammed] = bytes[0];
            buffer[NumberofFunctionBlocksProgrammed + 1] = bytes[1];
        }

        /// <summary>
        /// When the settings report the feature checked here as supported, two setting bytes are
        /// copied into the header at positions the settings object supplies. Byte 5 always receives
        /// the firmware version code.
        /// </summary>
        private void UpdateHeaderAreaSpecificToFBD(ref byte[] codeFileBuffer)
        {
            IFunctionAreaSettings settings = currentPLC.GetFunctionAreaSettings();

            if (settings.IsSupportedObfuscationOfUserPrograms())
            {
                codeFileBuffer[(settings as FAS).ObfuscationCODHeaderPos] = (settings as FAS).Obfuscation;
                codeFileBuffer[(settings as FAS).SecurityModeCODHeaderPos] = (settings as FAS).SecurityMode;
            }

            codeFileBuffer[5] = currentPLC.GetFunctionAreaSettings().FWVersionCode;
        }

        private void WriteTimerTableInformationToCodeFile(DataBuffer buffer)
        {
            // Timers are the blocks whose operand symbol is "T", keyed by allocation number. Two
            // timers with the same number make Dictionary.Add throw and fail the write.
            IEnumerable<IFunctionBlock> fbs = executionOrderList.Where(element => element != null && element.OperandSymBol == "T");

            Dictionary<string, IFunctionBlock> mapTimerBlocks = new Dictionary<string, IFunctionBlock>();
            foreach (IFunctionBlock block in fbs)
            {
                mapTimerBlocks.Add(block.OperandStructure.AllocationNumber, block);
            }

            // With no timers, the table keeps the PLC's default timer data copied in during
            // allocation.
            if (mapTimerBlocks.Count == 0)
            {
                return;
            }
            int startindex = GetStartAddressForTimerTable();
            // Walks every timer number so each block's slot comes from its number. The 2-byte slot
            // of timer n starts at the timer table start plus 2n, for example 368+6 = 374 for
            // timer 3 with the default header and settings sizes.
            for (int index = 0; index < totalTimersSupported; index++)
            {
                string operand = string.Format("{0}{1}", "T", index.ToString());
                operand = GlobalFunctions.IncrementOperand(operand, 0);
                if (mapTimerBlocks.ContainsKey(operand))
                {
                    IFunctionBlock block = null;
                    mapTimerBlocks.TryGetValue(operand, out block);

                    mapDeviceAddressTableInformation = new Dictionary<int, byte[]>();
                    FBD.CommonEnumerations.FBType type = block.FunctionBlockType;
                    switch (type)
                    {
                        case FBD.CommonEnumerations.FBType.DTIM:
                            FBDTIM timer = (FBDTIM)block;
                            // For each data register operand, the register number goes into
                            // consecutive 2-byte slots starting at the timer's own slot. The
                            // reference is {timer number + operand index, 0x4D}. Other operands
                            // leave a slot untouched but still advance. Convert.ToByte throws if
                            // the sum exceeds 255.
                            int adrresForTimerDeviceAddress = GetStartAdrresForTimerDeviceAddress(operand);
                            for (int secOperIndex = 0; secOperIndex < timer.ListOfSecondryOperands.Count; secOperIndex++)
                            {
                                if (GlobalFunctions.GetOperandType(timer.GetOperandStruct(secOperIndex).AllocationNumber) == EnumOperandTypes.DataRegister)
                                {
                                    int dataRegisterIndex = GlobalFunctions.GetAllocationNumberValue(timer.GetOperandStruct(secOperIndex).AllocationNumber);
                                    byte timerSecAddress = Convert.ToByte(GlobalFunctions.GetAllocationNumberValue(operand) + secOperIndex);
                                    byte[] valuesToAdd = BitConverter.GetBytes((ushort)dataRegisterIndex);
                                    byte[] deviceAddress = new byte[2];
                                    deviceAddress[0] = timerSecAddress;
                                    deviceAddress[1] = 0x4D;
                                    buffer[adrresForTimerDeviceAddress] = valuesToAdd[0];
                                    buffer[adrresForTimerDeviceAddress + 1] = valuesToAdd[1];
                                    mapDeviceAddressTableInformation.Add(secOperIndex, deviceAddress);
                                    adrresForTimerDeviceAddress = adrresForTimerDeviceAddress + 2;
                                }
                                else
                                {
                                    adrresForTimerDeviceAddress = adrresForTimerDeviceAddress + 2;
                                }
                            }
                            mapAllDeviceAddressInfo.Add(operand, mapDeviceAddressTableInformation);
                            continue;
                        case FBD.CommonEnumerations.FBType.SPULS:                           
                            FBSPULS spuls = (FBSPULS)block;
                            // Only data register operands advance the slot here. Index 0 refers to
                            // the timer number itself, and any later index refers to the timer
                            // number plus 2.
                            int startAdrres = GetStartAdrresForTimerDeviceAddress(operand);
                            for (int i = 0; i < spuls.ListOfSecondryOperands.Count; i++)
                            {
                                if (GlobalFunctions.GetOperandType(spuls.GetOperandStruct(i).AllocationNumber) == EnumOperandTypes.DataRegister)
                                {
                                    int dataRegisterIndex = GlobalFunctions.GetAllocationNumberValue(spuls.GetOperandStruct(i).AllocationNumber);
                                    byte timerSecAddress = Convert.ToByte(GlobalFunctions.GetAllocationNumberValue(operand) + (i.Equals(0) ? 0 : 2));
                                    byte[] valuesToAdd = BitConverter.GetBytes((ushort)dataRegisterIndex);
                                    byte[] deviceAddress = new byte[2];
                                    deviceAddress[0] = timerSecAddress;
                                    deviceAddress[1] = 0x4D;

                                    buffer[startAdrres] = valuesToAdd[0];
                                    buffer[startAdrres + 1] = valuesToAdd[1];
                                    mapDeviceAddressTableInformation.Add(i, deviceAddress);
                                    startAdrres = startAdrres + 2;
                                }
                            }
                            mapAllDeviceAddressInfo.Add(operand, mapDeviceAddressTableInformation);
                            continue;
                        case FBD.CommonEnumerations.FBType.RPULS:

                            FBRPULS rPuls = (FBRPULS)block;
                            // Same slot and reference rules as the first timer case: one slot per
                            // operand, referenced as timer number plus operand index.
                            int adrres = GetStartAdrresForTimerDeviceAddress(operand);
                            for (int i = 0; i < rPuls.ListOfSecondryOperands.Count; i++)
                            {
                                if (GlobalFunctions.GetOperandType(rPuls.GetOperandStruct(i).AllocationNumber) == EnumOperandTypes.DataRegister)
                                {
                                    int dataRegisterIndex = GlobalFunctions.GetAllocationNumberValue(rPuls.GetOperandStruct(i).AllocationNumber);
                                    byte timerSecAddress = Convert.ToByte(GlobalFunctions.GetAllocationNumberValue(operand) + (i));
                                    byte[] valuesToAdd = BitConverter.GetBytes((ushort)dataRegisterIndex);
                                    byte[] deviceAddress = new byte[2];
                                    deviceAddress[0] = timerSecAddress;
                                    deviceAddress[1] = 0x4D;

                                    buffer[adrres] = valuesToAdd[0];
                                    buffer[adrres + 1] = valuesToAdd[1];
                                    mapDeviceAddressTableInformation.Add(i, deviceAddress);
                                    adrres = adrres + 2;
                                }
                                else
                                {
                                    adrres = adrres + 2;
                                }
                            }
                            mapAllDeviceAddressInfo.Add(operand, mapDeviceAddressTableInformation);
                            continue;
                        case FBD.CommonEnumerations.FBType.TIMU:
                        case FBD.CommonEnumerations.FBType.TIMD:
                        case FBD.CommonEnumerations.FBType.TIMOU:
                        case FBD.CommonEnumerations.FBType.TIMOD:
                        case FBD.CommonEnumerations.FBType.TIMCU:
                            break;
                        default:
                            // Other timer types get no table entries and no device map.
                            continue;
                    }

                    // Delay timers store constant presets instead. Each constant goes into its
                    // 2-byte slot, and the block refers to it as {timer number + operand index,
                    // 0x4D}. Non-constant operands skip their slot.
                    FBDelayTimers tim = (FBDelayTimers)block;
                    int startAddressForTimer = GetStartAdrresForTimerDeviceAddress(operand);
                    int allocationNumber = GlobalFunctions.GetAllocationNumberValue(operand);
                    string str1 = TPoffset + ((GlobalFunctions.IntToHex(allocationNumber).Length.Equals(1)) ? "0" + GlobalFunctions.IntToHex(allocationNumber) : GlobalFunctions.IntToHex(allocationNumber));
                    mapDeviceAddressTableInformation = new Dictionary<int, byte[]>();
                    for (int secOperIndex = 0; secOperIndex < tim.ListOfSecondryOperands.Count; secOperIndex++)
                    {
                        // A constant preset goes into the timer table, and the block refers to its slot (read back as the timer preset).
                        if (GlobalFunctions.GetOperandType(tim.GetOperandStruct(secOperIndex).AllocationNumber) == EnumOperandTypes.Constant)
                        {
                            byte[] valuesToAdd = BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(tim.GetOperandStruct(secOperIndex).AllocationNumber));
                            byte[] deviceAddress = new byte[2];
                            byte timerSecAddress = Convert.ToByte(allocationNumber + secOperIndex);
                            deviceAddress[0] = timerSecAddress;
                            deviceAddress[1] = 0x4D;
                            buffer[startAddressForTimer++] = valuesToAdd[0];
                            buffer[startAddressForTimer++] = valuesToAdd[1];
                            mapDeviceAddressTableInformation.Add(secOperIndex, deviceAddress);
                        }
                        else
                        {
                            startAddressForTimer = startAddressForTimer + 2;
                        }
                    }
                    mapAllDeviceAddressInfo.Add(operand, mapDeviceAddressTableInformation);
                }
            }
        }

        /// <summary>
        /// Slot of a timer by number: timer table start plus 2 bytes per timer number.
        /// </summary>
        private int GetStartAdrresForTimerDeviceAddress(string allocationNumber)
        {
            int allocationNo = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
            return GetStartAddressForTimerTable() + allocationNo * 2;
        }

        /// <summary>
        /// Counters are the blocks whose operand symbol is "C". Each one's presets and references
        /// are placed the way the timer writer does it, starting at the counter table start plus 2
        /// bytes per counter number. With no counters, the table keeps the PLC's default data.
        /// </summary>
        private void WriteCounterTableInformationToCodeFile(DataBuffer buffer)
        {
            IEnumerable<IFunctionBlock> fbs = executionOrderList.Where(element => element != null && element.OperandSymBol == "C");

            Dictionary<string, IFunctionBlock> mapCounterBlocks = new Dictionary<string, IFunctionBlock>();
            foreach (IFunctionBlock block in fbs)
            {
                mapCounterBlocks.Add(block.OperandStructure.AllocationNumber, block);
            }

            if (mapCounterBlocks.Count == 0)
            {
                return;
            }

            byte[] counterCodeBytes = new byte[0];
            for (int index = 0; index < totalCountersSuported; index++)
            {
                string operand = string.Format("{0}{1}", "C", index.ToString());
                operand = GlobalFunctions.IncrementOperand(operand, 0);

                if (mapCounterBlocks.ContainsKey(operand))
                {
                    IFunctionBlock block = null;
                    mapCounterBlocks.TryGetValue(operand, out block);
                    mapDeviceAddressTableInformation = new Dictionary<int, byte[]>();
                    int startAddressForCounter = GetStartAdrresForCounterDeviceAddress(operand);

                    switch(block.FunctionBlockType)
                    {
                        case FBD.CommonEnumerations.FBType.CUD:

                        case FBD.CommonEnumerations.FBType.CNT:
                            // The counter number is the first table position referred to. Word
                            // counters advance it by 1 per operand and Long counters by 2; other
                            // data types keep it.
                            int dataAddress = index;
                            for (int secondryOperandIndex = 0; secondryOperandIndex < block.ListOfSecondryOperands.Count; secondryOperandIndex++)
                            {
                                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(block.GetOperandStruct(secondryOperandIndex).AllocationNumber);
                                // A constant preset goes into the counter table, and the block refers to its slot.
                                if (operandType == EnumOperandTypes.Constant)
                                {
                                    int operandValue = GlobalFunctions.GetAllocationNumberValue(block.ListOfSecondryOperands[secondryOperandIndex].AllocationNumber);
                                    byte[] valuesToAdd = null;
                                    byte[] valuesToAddForLong = null;
                                    switch (block.DataType)
                                    {
                                        case EnumDataTypes.Integer:
                                        case EnumDataTypes.Word:
                                            valuesToAdd = BitConverter.GetBytes((ushort)operandValue);
                                            break;
                                        // Long values are 32 bits. When IsEndianUpperWord is set,
                                        // the two 16-bit halves are swapped: 0x00012345 gives 45
                                        // 23 01 00 from BitConverter, which is written as 01 00 45
                                        // 23.
                                        case EnumDataTypes.Long:
                                            valuesToAddForLong = BitConverter.GetBytes((UInt32)operandValue);
                                            valuesToAdd = new byte[valuesToAddForLong.Length];
                                            if (GlobalFunctions.IsEndianUpperWord)
                                            {
                                                valuesToAdd[0] = valuesToAddForLong[2];
                                                valuesToAdd[1] = valuesToAddForLong[3];
                                                valuesToAdd[2] = valuesToAddForLong[0];
                                                valuesToAdd[3] = valuesToAddForLong[1];
                                            }
                                            else
                                                valuesToAdd = valuesToAddForLong;
                                            break;
                                    }

                                    foreach (byte b in valuesToAdd)
                                    {
                                        buffer[startAddressForCounter] = b;
                                        startAddressForCounter++;
                                    }

                                    // The reference is the low byte of the table position followed
                                    // by 0x4B.
                                    byte[] deviceAddress = BitConverter.GetBytes((ushort)dataAddress);
                                    deviceAddress[1] = 0x4B;
                                    mapDeviceAddressTableInformation.Add(secondryOperandIndex, deviceAddress);
                                }
                                else if (operandType == EnumOperandTypes.DataRegister)
                                {
                                    // A data register operand reserves zeroed space, 4 bytes for
                                    // Long and 2 otherwise, and those zero bytes are recorded as
                                    // its reference. Operands of other kinds write nothing and
                                    // record nothing.
                                    byte[] valuesToAdd = null;
                                    if (block.DataType == EnumDataTypes.Long)
                                    {
                                        valuesToAdd = BitConverter.GetBytes(0x0000);
                                    }
                                    else 
                                    {
                                        valuesToAdd = BitConverter.GetBytes((ushort)0x0);
                                    }
                                    foreach (byte b in valuesToAdd)
                                    {
                                        buffer[startAddressForCounter] = b;
                                        startAddressForCounter++;
                                    }
                                    mapDeviceAddressTableInformation.Add(secondryOperandIndex, valuesToAdd);
                                }

                                if (block.DataType == EnumDataTypes.Word)
                                {
                                    dataAddress++;
                                }
                                else
                                    if (block.DataType == EnumDataTypes.Long)
                                    {
                                        dataAddress += 2;
                                    }
                            }
                            mapAllDeviceAddressInfo.Add(operand, mapDeviceAddressTableInformation);
                            break;
                        case FBD.CommonEnumerations.FBType.HOURMETER:
                            // Only when the data register setting is off: operands from index 1 on
                            // are written as 16-bit values in consecutive slots from the counter's
                            // slot. One reference, {counter number, 0x4B}, is recorded under index
                            // 0. With fewer than 2 operands, no map entry is stored.
                            if (!(block as HourMeterCounter).DataRegisterSetting)
                            {
                                int adrres = GetStartAdrresForCounterDeviceAddress(operand);
                                for (int i = 1; i < block.ListOfSecondryOperands.Count; i++)
                                {
                                    byte[] valuesToAdd = BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(block.GetOperandStruct(i).AllocationNumber));
                                    buffer[adrres] = valuesToAdd[0];
                                    buffer[adrres +1] = valuesToAdd[1];
                                    if (i == 1)
                                    {
                                        byte counterSecAddress = Convert.ToByte(GlobalFunctions.GetAllocationNumberValue(operand));
                                        byte[] deviceAddress = new byte[2];
                                        deviceAddress[0] = counterSecAddress;
                                        deviceAddress[1] = 0x4B;
                                        mapDeviceAddressTableInformation.Add(0, deviceAddress);
                                        mapAllDeviceAddressInfo.Add(operand, mapDeviceAddressTableInformation);
                                    }
                                    adrres = adrres + 2;
                                }
                            }                            
                            break;
                    }
                }
            }
        }

        private void WriteAnalogInputSettingsToCodeFile(DataBuffer buffer)
        {
            // Analog input blocks keyed by allocation number. The table follows the counter table
            // and has 32 entries of 4 bytes.
            IEnumerable<IFunctionBlock> fbs = executionOrderList.Where(element => element.FunctionBlockType == FBD.CommonEnumerations.FBType.ANALOGINPUT);
            Dictionary<string, IFunctionBlock> mapAnalogBlocks = new Dictionary<string, IFunctionBlock>();
            foreach (IFunctionBlock block in fbs)
            {
                mapAnalogBlocks.Add(block.OperandStructure.AllocationNumber, block);
            }

            int startAddress = GetStartAddressForAnalogInputTable();
            
            //For AI
            for (int index = 0; index < 32; index++)
            {
                // Entry k uses the number (k/8)*10 + k%8, so entries 0-31 map to 0-7, 10-17, 20-27
                // and 30-37. Example: k = 10 gives 12. Missing inputs keep the 0xFF fill.
                int analogInputIndex = (index / 8) * 10 + index % 8;
                string operand = string.Format("{0}{1}", "AI", analogInputIndex.ToString());
                operand = GlobalFunctions.IncrementOperand(operand, 0x00);

                if (mapAnalogBlocks.ContainsKey(operand))
                {
                    IFunctionBlock block = null;
                    mapAnalogBlocks.TryGetValue(operand, out block);
                    AnalogInput anaInputBlock = block as AnalogInput;

                    // Minimum then maximum, each as a signed 16-bit value. Convert.ToInt16 throws
                    // on text that is not a number in range, which fails the write.
                    byte[] valuesToAdd = BitConverter.GetBytes(Convert.ToInt16(anaInputBlock.MinValue));
                    buffer[startAddress++] = valuesToAdd[0];
                    buffer[startAddress++] = valuesToAdd[1];

                    valuesToAdd = BitConverter.GetBytes(Convert.ToInt16(anaInputBlock.MaxValue));
                    buffer[startAddress++] = valuesToAdd[0];
                    buffer[startAddress++] = valuesToAdd[1];
                }
                else
                {
                    startAddress += 4;
                }
            }
        }

        /// <summary>
        /// Three runs of 2-byte slots, one run each for B, T and C numbers up to their supported
        /// counts. Each holds the code offset recorded by WriteFunctionalBlock, so timers and
        /// counters that emit code are listed too. Numbers with no code keep 0xFF 0xFF.
        /// </summary>
        private void WriteFBAddressTableToCodeFile(DataBuffer buffer)
        {
            int bytesToSkip = GetStartAddressForFBAddreesTable();
            for (int fbIndex = 0; fbIndex < totalFunctonBlockSupported; fbIndex++)
            {
                string operand = string.Format("{0}{1}", "B", fbIndex.ToString());
                operand = GlobalFunctions.IncrementOperand(operand, 0);
                if (mapFunctionBlockDeviceAddress.ContainsKey(operand))
                {
                    UInt16 deviceAddressAdress = 0;
                    mapFunctionBlockDeviceAddress.TryGetValue(operand, out deviceAddressAdress);
                    byte[] convertedValue = BitConverter.GetBytes(deviceAddressAdress);
                    buffer[bytesToSkip] = convertedValue[0];
                    buffer[bytesToSkip + 1] = convertedValue[1];
                }
                bytesToSkip += 2;
            }
            for (int fbIndex = 0; fbIndex < totalTimersSupported; fbIndex++)
            {
                string operand = string.Format("{0}{1}", "T", fbIndex.ToString());
                operand = GlobalFunctions.IncrementOperand(operand, 0);
                if (mapFunctionBlockDeviceAddress.ContainsKey(operand))
                {
                    UInt16 deviceAddressAdress = 0;
                    mapFunctionBlockDeviceAddress.TryGetValue(operand, out deviceAddressAdress);
                    byte[] convertedValue = BitConverter.GetBytes(deviceAddressAdress);
                    buffer[bytesToSkip] = convertedValue[0];
                    buffer[bytesToSkip + 1] = convertedValue[1];
                }
                bytesToSkip += 2;
            }
            for (int fbIndex = 0; fbIndex < totalCountersSuported; fbIndex++)
            {
                string operand = string.Format("{0}{1}", "C", fbIndex.ToString());
                operand = GlobalFunctions.IncrementOperand(operand, 0);

                if (mapFunctionBlockDeviceAddress.ContainsKey(operand))
                {
                    UInt16 deviceAddressAdress = 0;
                    mapFunctionBlockDeviceAddress.TryGetValue(operand, out deviceAddressAdress);
                    byte[] convertedValue = BitConverter.GetBytes(deviceAddressAdress);
                    buffer[bytesToSkip] = convertedValue[0];
                    buffer[bytesToSkip + 1] = convertedValue[1];
                }
                bytesToSkip += 2;
            }
        }

        /// <summary>
        /// Lists the block-area blocks in execution order, 2 encoded operand bytes each, from the
        /// table start upward. Terminals, plugs, sockets and the other types
        /// CanWriteUnderFunctionBlockArea excludes are skipped.
        /// </summary>
        private void WriteFBExecutionTableToCodeFile(DataBuffer buffer, List<IFunctionBlock> fbExecutationOrderList)
        {
            int startTableAddress = GetStartAdressForFBExecutionTable();

            byte[] value = null;
            foreach (IFunctionBlock fBlock in fbExecutationOrderList)
            {
                if (CanWriteUnderFunctionBlockArea(fBlock.FunctionBlockType))
                {
                    codeGeneratorFT1A.ProcessFunctionBlockOperand(fBlock.OperandStructure, out value);
                    buffer[startTableAddress] = value[0];
                    buffer[startTableAddress + 1] = value[1];
                    startTableAddress += 2;
                }
            }
        }

        /// <summary>
        /// Maps each output block to the operand of the block wired to its input, resolving a
        /// socket to its SourceFB. Unwired outputs are not mapped and their slots keep 0xFF 0xFF,
        /// which ReadOutPutFBS treats as empty. Two outputs with the same number make
        /// Dictionary.Add throw.
        /// </summary>
        private void WriteOutPutFBS(DataBuffer buffer, List<IFunctionBlock> fbExecutionOrderList)
        {
            Dictionary<string, OperandStruct> outputFunctionBlocks = new Dictionary<string, OperandStruct>();

            foreach (IFunctionBlock fBlock in fbExecutionOrderList)
            {
                if (fBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.OUTPUT)
                {
                    IFunctionBlock srcBlock = GetFunctionBlockForInputConnector(fBlock.InputConnectors[0]);
                    if (srcBlock != null)
                    {
                        if (srcBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.SOCKET))
                        {
                            outputFunctionBlocks.Add(fBlock.OperandStructure.AllocationNumber, (srcBlock as PlugSocketEntity).SourceFB.OperandStructure);
                        }
                        else
                        {
                            outputFunctionBlocks.Add(fBlock.OperandStructure.AllocationNumber, srcBlock.OperandStructure);
                        }
                    }
                }
            }

            int outPutTableStartAddress = GetStartAdressForOutPutFBTable();
            byte[] value = null;
            // Slots follow the order of the supported output list, so slot position encodes the
            // output number; CreateOutputFromCodeFileData reverses this mapping.
            foreach (string outputOperand in GetListOfOutPutDeviceAddressSuportedForFT1A48())
            {
                if (outputFunctionBlocks.ContainsKey(outputOperand))
                {
                    OperandStruct operandStruct = null;
                    outputFunctionBlocks.TryGetValue(outputOperand, out operandStruct);

                    codeGeneratorFT1A.ProcessFunctionBlockOperand(operandStruct, out value);
                    buffer[outPutTableStartAddress] = value[0];
                    buffer[outPutTableStartAddress + 1] = value[1];
                    outputFunctionBlocks.Remove(outputOperand);
                }
                outPutTableStartAddress += 2;
            }
        }

        /// <summary>
        /// Same scheme as the output table, for internal relay blocks. The slot order comes from
        /// the configured internal relay ranges.
        /// </summary>
        private void WriteInternalRelayFBs(DataBuffer buffer, List<IFunctionBlock> fbExecutionOrderList)
        {
            Dictionary<string, OperandStruct> internalReyFunctionBlocks = new Dictionary<string, OperandStruct>();

            foreach (IFunctionBlock fBlock in fbExecutionOrderList)
            {
                if (fBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.InternalRelay)
                {
                    IFunctionBlock srcBlock = GetFunctionBlockForInputConnector(fBlock.InputConnectors[0]);
                    if (srcBlock != null)
                    {
                        if (srcBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.SOCKET))
                        {
                            internalReyFunctionBlocks.Add(fBlock.OperandStructure.AllocationNumber, (srcBlock as PlugSocketEntity).SourceFB.OperandStructure);
                        }
                        else
                        {
                            internalReyFunctionBlocks.Add(fBlock.OperandStructure.AllocationNumber, srcBlock.OperandStructure);
                        }
                    }
                }
            }

            int startAddressForInternalRelaySize = GetStartAdressForInternalRelayFBTable();
            byte[] value = null;
            foreach (string outputOperand in GetListOfInternalRelayDeviceAddressSuportedForPLC())
            {
                if (internalReyFunctionBlocks.ContainsKey(outputOperand))
                {
                    OperandStruct operandStruct = null;
                    internalReyFunctionBlocks.TryGetValue(outputOperand, out operandStruct);

                    codeGeneratorFT1A.ProcessFunctionBlockOperand(operandStruct, out value);
                    buffer[startAddressForInternalRelaySize] = value[0];
                    buffer[startAddressForInternalRelaySize + 1] = value[1];
                    internalReyFunctionBlocks.Remove(outputOperand);
                }
                startAddressForInternalRelaySize += 2;
            }
        }

        private List<string> GetListOfOutPutDeviceAddressSuportedForFT1A48()
        {
            List<string> outPutDeviceAddress = new List<string>();

            for (int index = 0; index < 4; index++)
            {
                for (int j = 0; j < OutputBlocksInOneFB; j++)
                {
                    // Example: group 1, position 17 gives (17/8)*10 + 17%8 + 40 = 20+1+40 = 61.
                    // The 4 groups of 18 give 72 addresses.
                    int outputIndex = (j / 8) * 10 + j % 8 + BaseOutputAddress * index;
                    string outputOperand = string.Format("{0}{1}", "Q", outputIndex.ToString());
                    outputOperand = GlobalFunctions.IncrementOperand(outputOperand, 0x00);

                    if (!outPutDeviceAddress.Contains(outputOperand))
                    {
                        outPutDeviceAddress.Add(outputOperand);
                    }                    
                }
            }

            return outPutDeviceAddress;
        }

        /// <summary>
        /// Builds the internal relay list from every configured device property whose ResourceID is
        /// "Tagcomment_InternalRelay", from Min1 to Max1 inclusive, each formatted as "M" plus the
        /// number and normalized. Repeats are dropped, so overlapping ranges keep their first
        /// position.
        /// </summary>
        private List<string> GetListOfInternalRelayDeviceAddressSuportedForPLC()
        {
            Dictionary<string, IDeviceProperty> namedDeviceAddress = ConfigurationManager.Instance.GetDevicePropertiesForPLC();

            List<string> memoryAddress = new List<string>();

            foreach (IDeviceProperty deviceProp in namedDeviceAddress.Values)
            {
                if (deviceProp.ResourceID == "Tagcomment_InternalRelay")
                {
                    for (uint i = deviceProp.Min1; i <= deviceProp.Max1; i++)
                    {
                        string operand = string.Format("{0}{1}", "M", i.ToString());
                        operand = GlobalFunctions.IncrementOperand(operand, 0x00);

                        if (!memoryAddress.Contains(operand))
                        {
                            memoryAddress.Add(operand);
                        }
                    }
                }
            }

            return memoryAddress;
        }

        private int GetBlockAdressInOutPutFBTable(IFunctionBlock block)
        {
            int allocationNumber = GlobalFunctions.GetAllocationNumberValue(block.OperandStructure.AllocationNumber);
            return allocationNumber * 0x02;
        }

        /// <summary>
        /// Appends each block-area block's code in execution order: type, option and number bytes,
        /// one part per input, type-specific data, then reserve bytes. Before each block, its
        /// offset in the block area is recorded for the address table.
        /// </summary>
        private void WriteFunctionalBlock(DataBuffer dataBuffer, List<IFunctionBlock> fbExecutionOrderList)
        {
            try
            {
                // Instruction index counts are rebuilt for every block except plugs, sockets and
                // page information, before any block produces its bytes.
                GlobalFunctions.ClearMapInstructionIndex();

                foreach (IFunctionBlock fbs in fbExecutionOrderList)
                {
                    if ((fbs.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.PLUG) || fbs.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.SOCKET)) == false)
                    {
                        if (fbs.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.MultipageInformation) == false)
                        {
                            GlobalFunctions.SetNumberOfInstructionIndex((int)fbs.FunctionBlockType);
                        }
                    }
                }

                UInt16 currentFBAddress = 0x0000;
                byte[] operandDevceAddress = null;

                foreach (IFunctionBlock fBlock in fbExecutionOrderList)
                {
                    if (CanWriteUnderFunctionBlockArea(fBlock.FunctionBlockType))
                    {
                        mapFunctionBlockDeviceAddress.Add(fBlock.OperandStructure.AllocationNumber, currentFBAddress);

                        byte[] bytes = fBlock.GetBinaryDataForTypeOptionAndBlockNumber();
                        foreach (byte by in bytes)
                        {
                            dataBuffer.Add(by);
                        }

                        foreach (IFBConnector inputConnector in fBlock.InputConnectors)
                        {
                            if (inputConnector.IsConnectedToBlock)
                            {
                                OperandStruct operandStruct = GetOperandStructForInputConnector(inputConnector);
                                codeGeneratorFT1A.ProcessFunctionBlockOperand(operandStruct, out operandDevceAddress);
                                // A wired input is encoded from its source operand (through a
                                // socket to its SourceFB). An unwired input gets the block's own
                                // bytes for a free connector. Both carry the connector's invert
                                // flag.
                                bytes = fBlock.GetBinarydataForInputConnector(inputConnector.ConnectorNumber, inputConnector.IsInverted, operandDevceAddress);

                                foreach (byte by in bytes)
                                {
                                    dataBuffer.Add(by);
                                }
                            }
                            else
                            {
                                bytes = fBlock.GetBinaryDataForNotConnectedInput(inputConnector.ConnectorNumber, inputConnector.IsInverted);
                                foreach (byte by in bytes)
                                {
                                    dataBuffer.Add(by);
                                }
                            }
                        }
                        string currentCharSet = GlobalFunctions.CharacterSetString((circuitDiagram.GetPlc().GetFunctionAreaSettings() as FAS_FT1A).LCDSetting.CharacterSetting);

                        // Message blocks encode their text with the LCD character set. Every other
                        // block gets the device reference map built by the timer and counter
                        // writers.
                        if ((int)fBlock.FunctionBlockType == (int)FBD.CommonEnumerations.FBType.MSG)
                        {
                            bytes = fBlock.GetFunctionBlockSpecificBinaryData(currentCharSet);
                            foreach (byte by in bytes)
                            {
                                dataBuffer.Add(by);
                            }
                        }
                        else
                        {
                            bytes = fBlock.GetFunctionBlockSpecificBinaryData(mapAllDeviceAddressInfo);
                            foreach (byte by in bytes)
                            {
                                dataBuffer.Add(by);
                            }
                        }

                        bytes = fBlock.GetReserveDataForFunctionBlock();
                        foreach (byte by in bytes)
                        {
                            dataBuffer.Add(by);
                        }

                        // The offset advances by BinaryCodeTotalBytes, which must equal the bytes
                        // just appended or every later address table entry is off. The 16-bit cast
                        // wraps the offset above 65535.
                        currentFBAddress = (UInt16)(currentFBAddress + fBlock.BinaryCodeTotalBytes);
                        codeAddressOfCommentDownloadData += fBlock.BinaryCodeTotalBytes;
                    }
                }
            }
            catch (Exception e)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(e.Message, "FBD", ErrorType.Warning));
                // The exception is logged here and rethrown, so WriteCircuitDiagramToCodeFile logs
                // it again and returns false.
                throw;
            }
        }

        internal static bool ValidateFB(IFunctionBlock block,ICircuitDiagram circuitDiagram)
        {
            return block.ValidateFunctionBlockData(circuitDiagram);
        }
        
        /// <summary>
        /// Looks for a row in the supported-block table whose ID equals the block type number as
        /// text. If none exists, an error naming the block, its display text and its allocation
        /// number is added at the block's position.
        /// </summary>
        private static bool IsFBValidForCurrentPLC(IFunctionBlock block)
        {
            XMLResourceManager rm = XMLResourceManager.Default;
            bool status = true;
            int fbtype= (int)block.FunctionBlockType;
            
            status = FBDConfigurationManagement.FBConfigurationDataHandler.Instance.ReadFunctionBlocksSupportedByPLC().Tables["FunctionBlock"].Select().Where(a => (a as FBDConfigurationManagement.PLCFunctionBlock.FunctionBlockRow).ID.Equals(fbtype.ToString())).Count() > 0 ? true : false;
            if (!status)
            {
                IError retVal = new WindLDR.MessageHandler.Error();
                string allocNumStr = string.IsNullOrEmpty(block.OperandStructure.AllocationNumber) ? string.Empty : "[" + block.OperandStructure.AllocationNumber + "]";
                string blockName = block.FunctionBlockName + " (" + block.FunctionBlockDisplayText + ")" + allocNumStr;
                string error = string.Format(rm.GetMLString("FB_ERROR"), blockName, rm.GetMLString("INVALID_FB_MESSAGE_FOR_PLC"), "");
                retVal.ErrorPositionOnRung = block.BlockRectangle.Location;
                retVal.RungElementID = (uint)block.BlockNumber;
                retVal.ErrorMessage = error;
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(retVal);
            }
            return status;
        }

        private int GetFBDProgramSize(List<IFunctionBlock> listOfExecutationOrder)
        {
            int size = 0;
            foreach (IFunctionBlock fb in listOfExecutationOrder)
            {
                if (CanWriteUnderFunctionBlockArea(fb.FunctionBlockType))
                {
                    size += fb.BinaryCodeTotalBytes;
                }
            }
            return size;
        }

        /// <summary>
        /// Inputs, outputs, analog inputs, internal relays, key inputs, SFRT, plugs, sockets and
        /// page information have no code in the block area. Every other type does. The block count,
        /// execution table and offsets all use this test, so they stay consistent.
        /// </summary>
        private bool CanWriteUnderFunctionBlockArea(FBD.CommonEnumerations.FBType blockType)
        {
            bool retVal = true;

            switch (blockType)
            {
                case FBD.CommonEnumerations.FBType.INPUT:
                case FBD.CommonEnumerations.FBType.OUTPUT:
                case FBD.CommonEnumerations.FBType.ANALOGINPUT:
                case FBD.CommonEnumerations.FBType.PLUG:
                case FBD.CommonEnumerations.FBType.SOCKET:
                case FBD.CommonEnumerations.FBType.InternalRelay:
                case FBD.CommonEnumerations.FBType.KeyInput:
                case FBD.CommonEnumerations.FBType.SFRT:
                case FBD.CommonEnumerations.FBType.MultipageInformation:
                    retVal = false;
                    break;
                default:
                    retVal = true;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Start offsets are chained in file order: settings at 48, timer table at 368, then
        /// counter, analog, address, execution, output and internal relay tables, each following
        /// the previous one's size.
        /// </summary>
        private int GetStartAdressForOutPutFBTable()
        {
            return GetStartAdressForFBExecutionTable() + fbExecuationTableSize;
        }

        private int GetStartAdressForInternalRelayFBTable()
        {
            return GetStartAdressForOutPutFBTable() + outPutFBSize;
        }

        private int GetStartAddressForAnalogInputTable()
        {
            return GetStartAddressForCounterTable() + counterTableSize;
        }

        private int GetStartAddressForTimerTable()
        {
            return hearderAreaSize + functionalAreaSettingSize;
        }

        private int GetStartAddressForCounterTable()
        {
            return GetStartAddressForTimerTable() + timerTableSize;
        }

        private int GetStartAdrresForCounterDeviceAddress(string allocationNumber)
        {
            int allocationNo = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
            return GetStartAddressForCounterTable() + allocationNo * 2;
        }

        /// <summary>
        /// Reserves the fixed regions in the order the offset helpers assume. The header is zeroed
        /// and most tables are filled with 0xFF. Timer and counter regions start with the PLC's own
        /// data, so the PLC's sizes must equal timerTableSize and counterTableSize for later
        /// offsets to line up.
        /// </summary>
        private void AllocateCodeFileBufferMemory(DataBuffer buffer)
        {
            AllocateMemoryForHeaderArea(buffer);
            AllocateMemoryForFunctionalAreaSettings(buffer);
            AllocateMemoryForTimerTable(buffer);
            AllocateMemoryForCounterTable(buffer);
            AllocateMemoryForAnalogInputSettings(buffer);
            AllocateMemoryForAddressTable(buffer);
            AllocateMemoryForExecutionOrder(buffer);
            AllocateMemoryForOutPutFBS(buffer);
            AllocateMemoryForInternalRelay(buffer);
        }

        private void AllocateMemoryForHeaderArea(DataBuffer buffer)
        {
            for (int index = 0; index < hearderAreaSize; index++)
            {
                buffer.Add((byte)0x00);
            }
        }

        private void AllocateMemoryForFunctionalAreaSettings(DataBuffer buffer)
        {
            for (int index = 0; index < functionalAreaSettingSize; index++)
            {
                buffer.Add((byte)0xFF);
            }
        }

        private void AllocateMemoryForTimerTable(DataBuffer buffer)
        {
            List<byte> data = currentPLC.TimerInformationData;
            for (int index = 0; index < currentPLC.GetTimerInformationSize(); index++)
            {
                buffer.Add(data[index]);
            }
        }

        private void AllocateMemoryForCounterTable(DataBuffer buffer)
        {
            List<byte> data = currentPLC.CounterInformationData;
            for (int index = 0; index < currentPLC.GetCounterInformationSize(); index++)
            {
                buffer.Add(data[index]);
            }
        }

        private void AllocateMemoryForAnalogInputSettings(DataBuffer buffer)
        {
            for (int index = 0; index < analogInputSettingsSize; index++)
            {
                buffer.Add((byte)0xFF);
            }
        }

        private void AllocateMemoryForAddressTable(DataBuffer buffer)
        {
            for (int index = 0; index < fbAddressTableSize; index++)
            {
                buffer.Add((byte)0xFF);
            }
        }

        private void AllocateMemoryForExecutionOrder(DataBuffer buffer)
        {
            for (int index = 0; index < fbExecuationTableSize; index++)
            {
                buffer.Add((byte)0xFF);
            }
        }

        private void AllocateMemoryForOutPutFBS(DataBuffer buffer)
        {
            for (int index = 0; index < outPutFBSize; index++)
            {
                buffer.Add((byte)0xFF);
            }
        }

        private void AllocateMemoryForInternalRelay(DataBuffer buffer)
        {
            for (int index = 0; index < internalRealySize; index++)
            {
                buffer.Add((byte)0xFF);
            }
        }

        private bool CircuitDiagramIsCorrect()
        {
            return true;
        }
#endregion

        #region Helper Methods 

        /// <summary>
        /// Only the first wire on the connector is followed. Its key is looked up as a device
        /// address, and an unwired connector gives null.
        /// </summary>
        private IFunctionBlock GetFunctionBlockForInputConnector(IFBConnector inputConnector)
        {
            IFunctionBlock srcBlock = null;
            if (inputConnector.ConnectedWireList.Count > 0)
            {
                srcBlock = circuitDiagram.GetFunctionBlockForDeviceAddress(inputConnector.ConnectedWireList[0].Key);
            }
            return srcBlock;
        }

        private IFunctionBlock GetFunctionBlockForOutputConnector(IFBConnector outputConnector)
        {
            IFunctionBlock srcBlock = null;
            if (outputConnector.ConnectedWireList.Count > 0)
            {
                srcBlock = circuitDiagram.GetFunctionBlockForDeviceAddress(outputConnector.ConnectedWireList[0].Key);
            }
            return srcBlock;
        }

        /// <summary>
        /// Resolves a socket to its SourceFB, so the code encodes the block actually feeding the
        /// connection. It returns null when the connector is unwired.
        /// </summary>
        private OperandStruct GetOperandStructForInputConnector(IFBConnector inputConnector)
        {
            IFunctionBlock srcBlock = GetFunctionBlockForInputConnector(inputConnector);
            if (srcBlock != null)
            {
                if (srcBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.SOCKET))
                {
                    return (srcBlock as PlugSocketEntity).SourceFB.OperandStructure;
                }
                else
                {
                    return srcBlock.OperandStructure;
                }
            }
            return null;
        }

        private OperandStruct GetOperandStructForOutputConnector(IFBConnector outputConectort)
        {
            IFunctionBlock srcBlock = GetFunctionBlockForOutputConnector(outputConectort);
            if (srcBlock != null)
            {
                return srcBlock.OperandStructure;
            }
            return null;
        }

        private int GetStartAdressForFBExecutionTable()
        {
            return GetStartAddressForFBAddreesTable() + fbAddressTableSize;
        }

        private int GetStartAddressForFBAddreesTable()
        {
            return hearderAreaSize + functionalAreaSettingSize + timerTableSize + counterTableSize + analogInputSettingsSize;
        }

        /// <summary>
        /// Counts the block-area blocks in the compiled order. This is the value written at offset
        /// 308 and read back as the number of blocks.
        /// </summary>
        private int GetTotalFunctionBlocksFromCircuit()
        {
            int count = 0;

            foreach (IFunctionBlock fb in executionOrderList)
            {
                if (CanWriteUnderFunctionBlockArea(fb.FunctionBlockType))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Maps an operand kind to the terminal block type that shows it. Kinds not listed give
        /// NONE.
        /// </summary>
        private FBD.CommonEnumerations.FBType GetFBTerminalTypeFromOperand(EnumOperandTypes operandType)
        {
            FBD.CommonEnumerations.FBType type = FBD.CommonEnumerations.FBType.NONE;
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                    type = FBD.CommonEnumerations.FBType.INPUT;
                    break;
                case EnumOperandTypes.OutputRelay:
                    type = FBD.CommonEnumerations.FBType.OUTPUT;
                    break;
                case EnumOperandTypes.Contact:
                    type = FBD.CommonEnumerations.FBType.InternalRelay;
                    break;
                case EnumOperandTypes.ShiftRegister:
                    type = FBD.CommonEnumerations.FBType.SFRT;
                    break;
                case EnumOperandTypes.KeyInput:
                    type = FBD.CommonEnumerations.FBType.KeyInput;
                    break;
                case EnumOperandTypes.AnalogInput:
                    type = FBD.CommonEnumerations.FBType.ANALOGINPUT;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Finds or creates the block a decoded operand stands for. An empty operand, an SD operand
        /// or a constant gives null, so the input stays unwired. An existing block is reused. An
        /// FBConstant with no block gives null. Anything else becomes a new terminal block
        /// registered in the symbol table.
        /// </summary>
        private IFunctionBlock CreateFunctionBlockForDeviceAddress(string operand)
        {
            IFunctionBlock sourceBlock = null;
            EnumOperandTypes type = GlobalFunctions.GetOperandTypeFromAllocationNumber(operand);
            if (operand.Length == 0)
                return sourceBlock;

            // An input that is not connected (code 8191) has no device: it reads back as the constant 0.
            if (type == EnumOperandTypes.SD || type == EnumOperandTypes.Constant)
                return sourceBlock;

            sourceBlock = circuitDiagram.GetFunctionBlock(operand);
            if (sourceBlock == null && type != EnumOperandTypes.FBConstant)
            { 
                FBD.CommonEnumerations.FBType terminalType = GetFBTerminalTypeFromOperand(type);
                sourceBlock = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock(terminalType, new Point(0, 0));
                sourceBlock.OperandStructure = FBDSerialization.SerializationUtility.AddNewDeviceAddressToSymbolTable(symbolTable, operand);
                sourceBlock.BlockNumber = GlobalFunctions.GetAllocationNumberValue(operand);

                // Added for FT1A AI
                if (terminalType == FBD.CommonEnumerations.FBType.ANALOGINPUT)
                {
                    // The analog number is converted back to its 0-31 entry, whose 4 settings
                    // bytes hold the minimum and maximum written by
                    // WriteAnalogInputSettingsToCodeFile. Example: number 12 is entry 10, bytes 40
                    // to 43.
                    int analodIndex = (int)GlobalFunctions.TalviniaOctalToInteger((uint)(GlobalFunctions.GetAllocationNumberValue(operand)));

                    short minVal = (short)GlobalFunctions.MakeWord(analogInputSettings[analodIndex * 4 + 0], analogInputSettings[analodIndex * 4 + 1]);
                    short maxVal = (short)GlobalFunctions.MakeWord(analogInputSettings[analodIndex * 4 + 2], analogInputSettings[analodIndex * 4 + 3]);

                    (sourceBlock as AnalogInput).MinValue = minVal.ToString();
                    (sourceBlock as AnalogInput).MaxValue = maxVal.ToString();
                }

            }
            return sourceBlock;
        }

        /// <summary>
        /// Reverses the output slot order. Example: slot 25 is group 25/18 = 1 (base 40), position
        /// 7, giving output 47; slot 17 is group 0, position 17, giving (17/8)*10 + 1 = 21.
        /// </summary>
        private IFunctionBlock CreateOutputFromCodeFileData(int index)
        {
            IFunctionBlock outputBlock = FBProvider.Instance.GetFBFunctionBlock(FBD.CommonEnumerations.FBType.OUTPUT, new Point(0, 0));

            int baseOutAddress = (index / OutputBlocksInOneFB) * BaseOutputAddress;
            int remainder  = index % OutputBlocksInOneFB;
            int modifiedIndex = baseOutAddress + (remainder /8) * 10  + remainder%8;

            return CreateOutputTerminalBlock(modifiedIndex, outputBlock);
        }

        private IFunctionBlock CreateOutputTerminalBlock(int index, IFunctionBlock outputBlock)
        {
            // The number is padded to 4 digits after the block's symbol, then normalized. The
            // block is registered and added to the diagram at once, before its wire exists.
            string operand = outputBlock.OperandSymBol + index.ToString("0000");
            operand = GlobalFunctions.IncrementOperand(operand, 0);

            outputBlock.OperandStructure = FBDSerialization.SerializationUtility.AddNewDeviceAddressToSymbolTable(symbolTable, operand);
            outputBlock.BlockNumber = index;
            AddEntityToCircuitDiagram(outputBlock);
            return outputBlock;
        }

        private IFunctionBlock CreateInternalRelayFromCodeFileData(int index)
        {
            IFunctionBlock outputBlock = FBProvider.Instance.GetFBFunctionBlock(FBD.CommonEnumerations.FBType.InternalRelay, new Point(0, 0));

            // Internal relay slots use the same 8-of-10 numbering without groups. Example: slot 12
            // gives 1*10+4 = 14.
            int modifiedIndex = (index / 8) * 10 + index % 8;
            return CreateOutputTerminalBlock(modifiedIndex, outputBlock);
        }

        /// <summary>
        /// Runs after all blocks are read. Each queued terminal is wired on connector 0 to the
        /// block with its source operand. A missing source of a terminal kind (input, output,
        /// relay, shift register, key or analog input) is created and added first.
        /// </summary>
        private void CreateWireConnectionForOutputBlocks()
        {
            foreach (KeyValuePair<IFunctionBlock, string> keyValuePair in mapOutputTirminalConnectorList)
            {
                IFunctionBlock srcBlock = circuitDiagram.GetFunctionBlock(keyValuePair.Value);

                if( srcBlock == null && IsTerminalTypeOperand(keyValuePair.Value))
                {
                    srcBlock = CreateFunctionBlockForDeviceAddress(keyValuePair.Value);
                    if (srcBlock != null)
                    {
                        AddEntityToCircuitDiagram(srcBlock);
                    }
                }
                CreateConnectionBetweenBlocks(srcBlock, keyValuePair.Key, 0);
            }
        }

        /// <summary>
        /// True only for operand kinds that a terminal block can stand for, the kinds
        /// CreateWireConnectionForOutputBlocks may create on demand.
        /// </summary>
        private bool IsTerminalTypeOperand(string value)
        {
            EnumOperandTypes type = GlobalFunctions.GetOperandType(value);
            bool retVal = false;
            switch (type)
            {
                case EnumOperandTypes.AnalogInput:
                case EnumOperandTypes.Contact:
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.ShiftRegister:
                case EnumOperandTypes.KeyInput:
                    retVal = true;
                    break;

            }
            return retVal;
        }
        #endregion
    }
}
