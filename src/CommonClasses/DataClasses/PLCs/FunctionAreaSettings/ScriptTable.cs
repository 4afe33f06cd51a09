/*
 * Keeps a table of scripts keyed by script id and turns them either into one binary block or into
 * a list of the device addresses the scripts use. GenerateBinaryCodes walks the ids from 1 up to
 * the highest id. It writes a fixed header and an offset table, appends each script's encoded
 * mnemonics, and finally fills in the offset entries and the jump size it first left as zeros.
 * Each mnemonic is encoded through GetBinaryCodeForCommand and BinaryCodeGeneratorHelper, and
 * branch targets are patched once a script's mnemonics are all written. GetUsedDeviceAddress works
 * from the script source text instead, splitting it into typed as-blocks with GetBlockEnd and
 * scanning each piece for bracketed addresses.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using WindLDR.ScriptManager.ScriptClass;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.DataClasses.PLCs;
using WindLDR.ScriptManager.ScriptCompiler;
using WindLDR.Globals;
using ScriptManager.ScriptInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;

namespace CommonClasses.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Holds scripts in ascending id order and reuses one binary buffer, so each
    /// GenerateBinaryCodes call overwrites the output of the one before.
    /// </summary>
    public class ScriptTable : IScriptTable
    {
        #region Variables
        /// <summary>
        /// Keyed by ScriptId; being sorted, its last key is the highest id, which
        /// GenerateBinaryCodes uses as the size of the offset table.
        /// </summary>
        private SortedList<int, IScript> scriptList = new SortedList<int, IScript>();
        /// <summary>
        /// Output buffer of GenerateBinaryCodes, cleared at the start of each call and handed out
        /// by ScriptBinaryData as the same list instance.
        /// </summary>
        private List<byte> binaryData = new List<byte>();
        //This is the start of SPC code to check if SPC code exists
        private int LengthOfSPCode = 2;
        //Length of jump size of total binarycode
        private int LengthOfJumpSize = 2;
        /// <summary>
        /// Matches a bracketed allocation number such as [D100] or [M10.3]: one of the listed
        /// device prefixes, optional whitespace, digits, and an optional bit index 0 to 15 that may
        /// carry leading zeros. Case is ignored, so it also matches the lowercased text built in
        /// GetUsedDeviceAddress.
        /// </summary>
        private readonly Regex scriptAllocationNumberPattern = new Regex(@"\[(I|Q|M|R|T|TC|TP|C|CC|CP|L|D|X|Y|B|AI)(\s)*([0-9]{1,})([.](0*)([0-9]|1[0-5]))?\]", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
        #endregion
        #region Constructor
        #endregion
        #region Public Methods
        /// <summary>
        /// Returns a fresh Script that is not yet in the table; it has to be passed to AddScript to
        /// take part in generation.
        /// </summary>
        public IScript CreateNewScript()
        {
            return new Script();
        }
        public int GetNumberOfScripts()
        {
            return scriptList.Count;
        }
        /// <summary>
        /// The SortedList indexer throws KeyNotFoundException when no script has this id.
        /// </summary>
        public IScript GetScript(int id)
        {
            return scriptList[id];
        }
        /// <summary>
        /// A script whose id is already present is ignored, so the first one added for an id stays;
        /// ReplaceScript is the way to swap it.
        /// </summary>
        public void AddScript(IScript scriptToAdd)
        {
            if (!scriptList.ContainsKey(scriptToAdd.ScriptId))
            {
                scriptList.Add(scriptToAdd.ScriptId, scriptToAdd);
            }
        }

        /// <summary>
        /// Each script is cloned through its own DeepClone and added under its id. The binary
        /// buffer is not carried over, so the clone has empty binary data until it generates its
        /// own.
        /// </summary>
        public IScriptTable DeepClone()
        {
            IScriptTable clonedScriptTable = new ScriptTable();
            foreach (KeyValuePair<int, IScript> scriptKeyValue in this.scriptList)
            {
                clonedScriptTable.AddScript(scriptKeyValue.Value.DeepClone());
            }
            return clonedScriptTable;
        }

        /// <summary>
        /// Builds the whole script block in binaryData and reports whether the offsets and jump
        /// size fit in 16 bits. Layout: opcode 0x97 0x00, a 2-byte jump size, 2 bytes scanning
        /// type, 2 reserved bytes, a 2-byte entry count N, N 2-byte offsets, then the script tables
        /// in id order. The offset entries and jump size are written as zeros first and filled in
        /// once every script's size is known.
        /// </summary>
        public ScriptTableResult GenerateBinaryCodes(ISymbolTable symbolTable)
        {
            int totalBytes = 0;
            // Clearing first makes each call build the block from scratch; the previous output is
            // lost even if this call returns an error.
            binaryData.Clear();

            //OP code : SPC
            binaryData.Add(0x97);
            binaryData.Add(0x00);
            totalBytes += LengthOfSPCode;

            //JA code : Jump Size. This is filled out at the end of comp file
            binaryData.Add(0x00);
            binaryData.Add(0x00);
            totalBytes += LengthOfJumpSize;

            //FR/NV code : Scanning Type
            binaryData.Add(0x00);
            binaryData.Add(0x00);
            totalBytes += 2;

            //Reserved code  : 0x0000 
            binaryData.Add(0x00);
            binaryData.Add(0x00);
            totalBytes += 2;

            //Total 8 bytes 
            int lastScriptId = scriptList.Last().Key;

            //The number of script offset entries is always odd
            lastScriptId = lastScriptId % 2 == 0 ? lastScriptId + 1 : lastScriptId;

            // Rounding N up to odd makes the 2-byte count plus 2N offset bytes a multiple of 4, so
            // after the 8-byte header the first script table starts 4-byte aligned: a highest id
            // of 4 gives N = 5 and 8 + 2 + 10 = 20 bytes. Only the two low bytes of N are written.
            // An empty table makes Last throw InvalidOperationException before this point.
            byte[] byteArray = BitConverter.GetBytes(lastScriptId);
            binaryData.Add(byteArray[0]);
            binaryData.Add(byteArray[1]);
            totalBytes += 2;

            // Index where the offset table begins (byte 10); the loop after all scripts writes the
            // real offsets from here.
            int totalNoOfBytesTillThisPoint = totalBytes;
            //N script offset tables will be added here.
            for (int i = 1; i <= lastScriptId; i++)
            {
                // One zero placeholder per id from 1 to N, including ids that have no script.
                binaryData.Add(0x00);
                binaryData.Add(0x00);
                totalBytes += 2;
            }
            // One entry per id in order, kept in bytes and divided by 4 when written;
            // scriptCounter is the byte total of the tables already appended.
            List<int> tableOffsetList = new List<int>(lastScriptId);
            int scriptCounter = 0;

            // Ids are visited from 1 upward, so a script with id 0 or below gets neither a table
            // nor an offset entry.
            for (int scriptId = 1; scriptId <= lastScriptId; scriptId++)
            {
                if (scriptList.ContainsKey(scriptId))
                {
                    // Offset of this script's table counted from byte 8: the count word and the N
                    // offset words take 2 + 2N bytes, plus the tables before it. With N = 3 and a
                    // first table of 24 bytes, the first script gets 8 (word 2) and the second 32
                    // (word 8).
                    tableOffsetList.Add((2 /*Indicates "SPC" or "SPEC" opcode*/ + 2 * lastScriptId /*Indicates "Script Offset" table is "N" number of 16-bit offsets */) + scriptCounter);
                    IScript script = scriptList[scriptId];
                    List<IScriptMnemonic> scriptMnemonicList = script.ScriptCode.ScriptMnemonicList;
                    //By default data type is WORD
                    int dataTypeBinaryCode = 2;

                    // Built separately so that label and branch positions are relative to this
                    // script's own table, its 4-byte header included.
                    List<byte> scriptTable = new List<byte>();
                    // The script's default data type; dataTypeBinaryCode keeps 2 when
                    // ScriptDataType is empty.
                    EnumDataTypes dataType = GetEnumDataType(script.ScriptDataType, ref dataTypeBinaryCode);

                    //Total mnemonics ignoring TYPESTART and TYPEEND. We need to ignore the type start mnemonic to get total mnemonic as type start and end are added in while reading mnemonic details from script file.
                    int noOfMnemonicToIgnore = scriptMnemonicList.FindAll(
                        delegate(IScriptMnemonic item)
                        {
                            return (item.MnemonicCommand == "TYPESTART") || (item.MnemonicCommand == "TYPEEND");
                        }).Count;

                    //Lets get the number of mnemonics and add to header..
                    byte[] mnemonicLength = BitConverter.GetBytes((scriptMnemonicList.Count - noOfMnemonicToIgnore));
                    // The count excludes TYPESTART and TYPEEND, which emit no bytes below; only
                    // its low 16 bits are stored.
                    scriptTable.Add(mnemonicLength[0]);
                    scriptTable.Add(mnemonicLength[1]);

                    // Two zero bytes complete the 4-byte table header, so the first mnemonic
                    // starts at position 4.
                    scriptTable.AddRange(new byte[2]);
                    totalBytes += 4;

                    // positionOffset maps the position of each BF or JMP 2-byte placeholder to its
                    // target label name, and labelPosition maps the position of each LABEL
                    // mnemonic to its name; both are resolved after the loop.
                    Dictionary<int, string> positionOffset = new Dictionary<int, string>();
                    Dictionary<int, string> labelPosition = new Dictionary<int, string>();

                    // Non-null only between TYPESTART and TYPEEND; while it is set, mnemonics use
                    // its type and dataTypeCode instead of the script default.
                    EnumDataTypes? scriptTypeVariableScope = null;

                    int dataTypeCode = dataTypeBinaryCode;
                    BinaryCodeGeneratorHelper binaryCodeGeneratorHelper = new BinaryCodeGeneratorHelper();

                    // Each mnemonic other than TYPESTART and TYPEEND starts with a command byte
                    // and a data type byte (a zero byte for END). What follows is a 2-byte branch
                    // placeholder, the operand bytes padded to a multiple of 4, or two zero bytes
                    // when there is no operand.
                    foreach (IScriptMnemonic mnemonic in scriptMnemonicList)
                    {
                        //Note : Lets  not create string building while doing binary generation.
                        int currentMnemonicOperandBinaryDataLength = 0;

                        string mnemonicCommand = mnemonic.MnemonicCommand;
                        //Get first operand of mnemonics.. may be data type or [BF, JMP, LABEL, TYPESTART,TYPEEND] or address
                        //Get operand. may be address or dat type or number of jump
                        int mnemonicOperandDataTypeCode = 0;
                        // Scope markers only change the current type and emit nothing, so they
                        // never shift positions; a nested TYPESTART overwrites the scope and the
                        // first TYPEEND clears it.
                        if (mnemonicCommand == "TYPESTART" || mnemonicCommand == "TYPEEND")
                        {
                            switch (mnemonicCommand)
                            {
                                case "TYPESTART":
                                    scriptTypeVariableScope = ScriptDataTypeFunction.ConvertDataTypeToEnumFromString(mnemonic.Operand);
                                    dataTypeCode = ScriptDataTypeFunction.ConvertDataTypeToBinCodeFromString(mnemonic.Operand);
                                    break;
                                case "TYPEEND":
                                    scriptTypeVariableScope = null;
                                    break;
                            }
                            continue;
                        }

                        if (!(string.IsNullOrEmpty(mnemonicCommand)))
                        {
                            // An unknown or empty command leaves code 0, which is still written as
                            // the command byte.
                            mnemonicOperandDataTypeCode = GetBinaryCodeForCommand(mnemonicCommand);
                        }

                        // mnemonicOperandDataTypeCode = 33, for END
                        // Hence, no need to add dataTypeCode.
                        if (mnemonicOperandDataTypeCode == 33)
                        {
                            // END writes its code followed by a zero byte in place of a data type.
                            scriptTable.Add(Convert.ToByte(mnemonicOperandDataTypeCode));
                            totalBytes++;
                            scriptTable.Add(0x00);
                            totalBytes++;
                            currentMnemonicOperandBinaryDataLength += 2;
                        }
                        else
                        {
                            // Mnemonic Op value will
                            // BF = 30, JMP = 31, LABEL = 32.. lets add this as first token
                            scriptTable.Add(Convert.ToByte(mnemonicOperandDataTypeCode));
                            totalBytes++;
                            //This will be added for only variable data types....
                            currentMnemonicOperandBinaryDataLength++;
                        }
                        if (mnemonicOperandDataTypeCode != 33)
                        {
                            // Inside a TYPESTART block the scope's code is written; otherwise the
                            // script default is written.
                            if (!(scriptTypeVariableScope.HasValue))
                            {
                                scriptTable.Add(Convert.ToByte(dataTypeBinaryCode));
                            }
                            else
                            {
                                //If script length is defined with scope, write it with scope. Not the global
                                scriptTable.Add(Convert.ToByte(dataTypeCode));
                            }
                            totalBytes++;
                            //This will be added for only variable data types....
                            currentMnemonicOperandBinaryDataLength++;
                        }
                        //Script uses allocationNumber, text file which having tag Name can be obtained from symbolTable
                        string operand = symbolTable.GetAllocationNumber(mnemonic.Operand);

                        //If we did not store it in comp file , we can't get tag from symbol table.
                        if (string.IsNullOrEmpty(operand))
                        {
                            // When the symbol table has no allocation number for the operand, the
                            // operand text is encoded as written.
                            operand = mnemonic.Operand;
                        }

                        if (!(string.IsNullOrEmpty(operand)))
                        {
                            // The stored position is this LABEL's command byte, because the
                            // command and type bytes were just appended. For example, a LABEL as
                            // the first mnemonic is at 4, which a branch later stores as word 1.
                            // Keys are positions, so a label name may appear twice; a branch takes
                            // the first match the enumeration finds.
                            if (mnemonicOperandDataTypeCode == 32)
                            {
                                int destinationPosition = scriptTable.Count - 2;
                                labelPosition.Add(destinationPosition, operand);
                            }

                            //Number of bytes
                            int operandByteFlag = 4;

                            EnumDataTypes dataTypeToPass;
                            if (!(scriptTypeVariableScope.HasValue))
                            {
                                dataTypeToPass = dataType;
                            }
                            else
                            {
                                dataTypeToPass = scriptTypeVariableScope.Value;
                            }

                            // These are substring tests on the whole operand, so TP or CP anywhere
                            // selects 5 bytes before the other checks are made; constants and
                            // plain addresses get 6 bytes and are passed as Bit.
                            if (operand.Contains("TP") || operand.Contains("CP"))
                            {
                                operandByteFlag = 5;
                            }
                            else if (operand.Contains("TC") || operand.Contains("CC"))
                            {
                                operandByteFlag = 4;
                            }
                            else if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.Constant || GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.Address)
                            {
                                operandByteFlag = 6;
                                dataTypeToPass = EnumDataTypes.Bit;
                            }

                            //BF,JMP these mnemonics need destination offset
                            //So add destination address after "position offset " table

                            if (mnemonicOperandDataTypeCode == 30 || mnemonicOperandDataTypeCode == 31)
                            {
                                // Records where the 2-byte jump target goes; it stays 0 unless a
                                // LABEL with the same operand is found below.
                                int sourcePosition = scriptTable.Count;
                                positionOffset.Add(sourcePosition, operand);
                                scriptTable.Add(0x00);
                                scriptTable.Add(0x00);
                                totalBytes += 2;
                                currentMnemonicOperandBinaryDataLength += 2;
                            }
                            else
                            {
                                int actualOperandByteFlag = 0;
                                // Six bytes is the widest operand the helper calls fill; only the
                                // first actualOperandByteFlag bytes are copied.
                                byte[] macCode = new byte[6];

                                // Data register bit operands go to their own helper, which is not
                                // given the data type; operands starting with @ go to the
                                // temporary device helper; everything else uses the generic call.
                                if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.DataRegisterBit)
                                {
                                    //Special case to accomodata Dr.n.bit;
                                    //If operand is DRn.bit, do not allow type casting
                                    actualOperandByteFlag = binaryCodeGeneratorHelper.GetDataRegisterBitMacCode(ref macCode, operand);
                                }
                                else if (operand.Length > 1 && operand[0] == '@')
                                {
                                    actualOperandByteFlag = binaryCodeGeneratorHelper.GetMacCodeForTemporaryDevice(ref macCode, operand);
                                }
                                else
                                {
                                    //PLC assumes @Address as DataTypeFactor unless user explicitly states a dataType (i.e. @Address(W))
                                    //Pass every operand (even constants) must be passed as a separate ActualOperand
                                    //PLC wil assume @Constant as DataTypeFactor unless user explicitly states a dataType (i.e. @Constant(W))
                                    actualOperandByteFlag = binaryCodeGeneratorHelper.GetOperandMacCode(ref macCode, dataTypeToPass, operandByteFlag, GlobalFunctions.GetOperandType(operand), operand);
                                }

                                for (int i = 0; i < actualOperandByteFlag; i++)
                                {
                                    scriptTable.Add(macCode[i]);
                                }
                                currentMnemonicOperandBinaryDataLength += actualOperandByteFlag;

                                totalBytes += actualOperandByteFlag;
                                // Pads the mnemonic to a 4-byte boundary so that positions divided
                                // by 4 stay exact: command and type make 2 bytes, a 4-byte operand
                                // brings that to 6, and 2 zero bytes make 8.
                                if (currentMnemonicOperandBinaryDataLength % 4 != 0)
                                {
                                    int extraBytesToBeAdded = (4 - (currentMnemonicOperandBinaryDataLength % 4));
                                    for (int i = 0; i < extraBytesToBeAdded; i++)
                                    {
                                        scriptTable.Add(0x00);
                                    }
                                    totalBytes += 2;
                                }
                            }
                        }
                        else
                        {
                            // With no operand, two zeros pad the mnemonic to 4 bytes.
                            scriptTable.Add(0x00);
                            scriptTable.Add(0x00);
                            totalBytes += 2;
                        }
                    }

                    //Now, create actual position offset 
                    foreach (KeyValuePair<int, string> positionPair in positionOffset)
                    {
                        foreach (KeyValuePair<int, string> labelPair in labelPosition)
                        {
                            if (labelPair.Value == positionPair.Value)
                            {
                                // The target is the label's position in 4-byte words within this
                                // script's table, written as the two low-order bytes in the order
                                // BitConverter returns them; a label at byte 20 is stored as 5.
                                byte[] jumpSizeBytes = BitConverter.GetBytes((labelPair.Key / 4));
                                for (int i = 0; i < 2; i++)
                                {
                                    //Jump size will be same even for SPEC
                                    scriptTable[positionPair.Key + i] = jumpSizeBytes[i];
                                }
                                break;
                            }
                        }
                    }

                    // The finished table is appended after the offset table and the earlier
                    // scripts, and its size advances the offset for the next id.
                    binaryData.AddRange(scriptTable);
                    scriptCounter = scriptCounter + scriptTable.Count;
                }
                else
                {
                    // An id with no script gets offset 0.
                    tableOffsetList.Add(0x00);
                }
            }
            // Writes each offset as a 16-bit word count, two bytes per id from byte 10; an offset
            // above 0xFFFF words returns an error with binaryData only partly filled.
            int offsetTableByteCount = totalNoOfBytesTillThisPoint;
            for (int tableIndex = 0; tableIndex < tableOffsetList.Count; tableIndex++)
            {
                int offSet = tableOffsetList[tableIndex] / 4;
                if (offSet > 0xFFFF)
                {
                    return ScriptTableResult.ScriptExceedsMaximumSize;
                }
                byte[] i = BitConverter.GetBytes(offSet);
                this.binaryData[offsetTableByteCount] = i[0];
                offsetTableByteCount++;
                this.binaryData[offsetTableByteCount] = i[1];
                offsetTableByteCount++;
            }

            //If the type is FC6A or FT1 then Add reserved code 
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
            {
                // Two extra zero bytes are appended only for the PLC types these GlobalFunctions
                // checks accept, and before the jump size is taken from the buffer length.
                this.binaryData.Add(0x00);
                this.binaryData.Add(0x00);
                totalBytes += 2;
            }
            // This runs before the buffer length is read, so any bytes it adds to binaryData are
            // counted in the jump size.
            GlobalFunctions.AdjustJumpSize(this.binaryData, ref totalBytes);
            //Now add jump size
            int jumpSize = (binaryData.Count - LengthOfSPCode - LengthOfJumpSize) / 4;
            // The jump size counts the 4-byte words after the opcode and jump size fields: a
            // 44-byte buffer gives (44 - 4) / 4 = 10. It is stored low byte first at bytes 2 and
            // 3.
            if (jumpSize > 0xFFFF)
            {
                return ScriptTableResult.ScriptExceedsMaximumSize;
            }
            binaryData[2] = Convert.ToByte(jumpSize & 0xFF);
            binaryData[3] = Convert.ToByte((jumpSize & 0xFF00) >> 8);
            return ScriptTableResult.Success;
        }
        #endregion
        /// <summary>
        /// Convert string representation of operand to byte format need to be added to compFile
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="dataTypeBinaryCode"></param>
        /// <returns></returns>
        private EnumDataTypes GetEnumDataType(string dataType, ref int dataTypeBinaryCode)
        {
            // An empty type string returns EnumDataTypes.NoDataType and leaves dataTypeBinaryCode at
            // the caller's value. Any other suffix that is not recognised falls back to Word, code
            // 2.
            if (!dataType.Equals(string.Empty))
            {
                // Only the suffix is examined, so a type ending in (L) gives Long with code 11,
                // whatever comes before it; a null string throws on the Equals check.
                if (dataType.EndsWith("(W)"))
                {
                    dataTypeBinaryCode = 2;
                    return EnumDataTypes.Word;
                }
                else if (dataType.EndsWith("(I)"))
                {
                    dataTypeBinaryCode = 3;
                    return EnumDataTypes.Integer;
                }
                else if (dataType.EndsWith("(D)"))
                {
                    dataTypeBinaryCode = 10;
                    return EnumDataTypes.Double;
                }
                else if (dataType.EndsWith("(L)"))
                {
                    dataTypeBinaryCode = 11;
                    return EnumDataTypes.Long;
                }
                else if (dataType.EndsWith("(F)"))
                {
                    dataTypeBinaryCode = 13;
                    return EnumDataTypes.Float;
                }
                else
                {
                    dataTypeBinaryCode = 2;
                    return EnumDataTypes.Word;
                }
            }
            return EnumDataTypes.NoDataType;
        }

        #region Public Variables And Functions

        /// <summary>
        /// Exposes the live list, not a copy; the setter replaces it outright, and its keys are
        /// taken as given.
        /// </summary>
        public SortedList<int, IScript> GetScriptList
        {
            get
            {
                return scriptList;
            }
            set
            {
                scriptList = value;
            }
        }
        /// <summary>
        /// Only an id already present is replaced. The old script is removed before adding, since
        /// AddScript ignores ids it already holds; a script with a new id is not added.
        /// </summary>
        public void ReplaceScript(IScript scriptToReplace)
        {
            if (scriptList.ContainsKey(scriptToReplace.ScriptId))
            {
                DeleteSript(scriptToReplace.ScriptId);
                AddScript(scriptToReplace);
            }
        }

        /// <summary>
        /// The list GenerateBinaryCodes fills, holding the result of the last call, which is only
        /// partly filled if that call returned an error.
        /// </summary>
        public List<byte> ScriptBinaryData
        {
            get
            {
                return binaryData;
            }
        }
        /// <summary>
        /// Removing an absent id does nothing.
        /// </summary>
        public void DeleteSript(int scriptId)
        {
            if (scriptList.ContainsKey(scriptId))
            {
                scriptList.Remove(scriptId);
            }
        }

        /// <summary>
        /// Maps a mnemonic to its one-byte command code by exact, case-sensitive match; anything
        /// not listed returns 0. Codes 8, 10, 12 and 13 are not assigned here. BF 30, JMP 31, LABEL
        /// 32 and END 33 are the values GenerateBinaryCodes tests for.
        /// </summary>
        public static int GetBinaryCodeForCommand(string command)
        {
            int ret = 0;
            switch (command)
            {
                case "LOD": ret = 1;
                    break;
                case "STR": ret = 2;
                    break;
                case "LODI": ret = 3;
                    break;
                case "STRI": ret = 4;
                    break;
                case "OFFSET": ret = 5;
                    break;
                case "CNT": ret = 6;
                    break;
                case "LODS": ret = 7;
                    break;
                case "LODSI": ret = 9;
                    break;
                case "NOT": ret = 11;
                    break;
                case "SHALP": ret = 14;
                    break;
                case "SHARP": ret = 15;
                    break;
                case "ANDP": ret = 16;
                    break;
                case "ORP": ret = 17;
                    break;
                case "XORP": ret = 18;
                    break;
                case "ADDP": ret = 19;
                    break;
                case "SUBP": ret = 20;
                    break;
                case "MULP": ret = 21;
                    break;
                case "DIVP": ret = 22;
                    break;
                case "DIVMP": ret = 23;
                    break;
                case "CMP P/EQ": ret = 24;
                    break;
                case "CMP P/HS": ret = 25;
                    break;
                case "CMP P/GE": ret = 26;
                    break;
                case "CMP P/HI": ret = 27;
                    break;
                case "CMP P/GT": ret = 28;
                    break;
                case "CMP P/EZ": ret = 29;
                    break;
                case "BF": ret = 30;
                    break;
                case "JMP": ret = 31;
                    break;
                case "LABEL": ret = 32;
                    break;
                case "END": ret = 33;
                    break;
                case "REV": ret = 34;
                    break;
                case "SET": ret = 35;
                    break;
                case "RST": ret = 36;
                    break;
                case "EXP": ret = 37;
                    break;
                case "LOGE": ret = 38;
                    break;
                case "LOG10": ret = 39;
                    break;
                case "POW": ret = 40;
                    break;
                case "ROOT": ret = 41;
                    break;
                case "ACOS": ret = 42;
                    break;
                case "ASIN": ret = 43;
                    break;
                case "ATAN": ret = 44;
                    break;
                case "COS": ret = 45;
                    break;
                case "SIN": ret = 46;
                    break;
                case "TAN": ret = 47;
                    break;
                case "BIN2BCD": ret = 49;
                    break;
                case "BCD2BIN": ret = 48;
                    break;
                case "MIN": ret = 51;
                    break;
                case "MAX": ret = 50;
                    break;
                case "FLOAT2BIN": ret = 52;
                    break;
                case "BIN2FLOAT": ret = 53;
                    break;
                case "RAD": ret = 54;
                    break;
                case "DEG": ret = 55;
                    break;
                case "MEMCMP": ret = 56;
                    break;
                case "DEC2ASCII": ret = 57;
                    break;
                case "ASCII2DEC": ret = 58;
                    break;
                case "BITS2BITS":
                    ret = 59;
                    break;
                case "STRLEN":
                    ret = 61;
                    break;
                case "STRCUT":
                    ret = 60;
                    break;
                case "STRCAT":
                    ret = 62;
                    break;
                case "STRSTR":
                    ret = 63;
                    break;
            }
            return ret;
        }


        /// <summary>
        /// Lists every device address used by scripts whose Error is "OK", each typed by the
        /// script's default type or by the as-block that encloses it. Scripts with any other status
        /// are skipped. An exception is logged and ends the scan, and what was collected so far is
        /// returned.
        /// </summary>
        public List<UsedDeviceAddress> GetUsedDeviceAddress()
        {
            List<UsedDeviceAddress> usedDeviceAddressList = new List<UsedDeviceAddress>();

            try
            {
                for (int i = 0; i < scriptList.Count; i++)
                {
                    //An OK status in ScriptError indicates a valid script code
                    if (scriptList.Values[i].Error != "OK")
                    {
                        continue;
                    }

                    int intDataType = 0;
                    EnumDataTypes selectedDataType = GetEnumDataType(scriptList.Values[i].ScriptDataType,ref intDataType);

                    // Splits into lines only to strip // comments; the lines are then joined with
                    // no separator.
                    string[] mnemoniclist = scriptList.Values[i].ScriptData.Split('\n');

                    //Remove any comments left in the script code
                    for(int j = 0; j < mnemoniclist.Length; j++)
                    {
                        int commentIndex = mnemoniclist[j].IndexOf("//");
                        if(commentIndex != -1)
                        {
                            mnemoniclist[j] = mnemoniclist[j].Remove(commentIndex);
                        }
                    }

                    //Combine all the list   
                    string script = string.Concat(mnemoniclist).Replace(" ", "").ToLowerInvariant();

                    // copyStart marks the first character not yet scanned for addresses;
                    // searchStart is where the next search for "as" begins.
                    int copyStart = 0;
                    int searchStart = 0;

                    while (true)
                    {
                        // With spaces removed and the text in lower case, a typed block such as
                        // "as D {" reads "asd{"; any other "as" is skipped two characters at a
                        // time.
                        int asIndex = script.IndexOf("as", searchStart);

                        if (asIndex == -1)
                        {
                            // No more typed blocks: the rest of the text is scanned with the
                            // script default type.
                            usedDeviceAddressList.AddRange(GetUsedDeviceAddressScript(scriptList.Values[i].ScriptId.ToString(), script.Substring(copyStart), selectedDataType));
                            break;
                        }

                        EnumDataTypes dataType = EnumDataTypes.NoDataType;
                        string subString;

                        //Gets as substring of 13 character length. This is done only for better performance as the IndexOf inside GetUsedDeviceAddressScript would take a lot of time to do same.
                        if ((script.Length - asIndex) > 13)
                        {
                            // 13 characters is the length of "asdoubleword{", the longest prefix
                            // tested below.
                            subString = script.Substring(asIndex, 13);
                        }
                        else
                        {
                            subString = script.Substring(asIndex);
                        }
                        //Check if the enclosed operand has scope
                        if ((subString.StartsWith("asw{", StringComparison.Ordinal)) || (subString.StartsWith("asword{", StringComparison.Ordinal)))
                        {
                            dataType = EnumDataTypes.Word;
                        }
                        else if ((subString.StartsWith("asi{", StringComparison.Ordinal)) || (subString.StartsWith("asinteger{", StringComparison.Ordinal)))
                        {
                            dataType = EnumDataTypes.Integer;
                        }
                        else if ((subString.StartsWith("asd{", StringComparison.Ordinal)) || (subString.StartsWith("asdoubleword{", StringComparison.Ordinal)))
                        {
                            dataType = EnumDataTypes.Double;
                        }
                        else if ((subString.StartsWith("asl{", StringComparison.Ordinal)) || (subString.StartsWith("aslong{", StringComparison.Ordinal)))
                        {
                            dataType = EnumDataTypes.Long;
                        }
                        else if ((subString.StartsWith("asf{", StringComparison.Ordinal)) || (subString.StartsWith("asfloat{", StringComparison.Ordinal)))
                        {
                            dataType = EnumDataTypes.Float;
                        }
                        else
                        {
                            searchStart = asIndex + 2;
                            continue;
                        }

                        // Without a matching closing brace, the prefix is skipped and its text is
                        // later scanned with the default type.
                        int blockEnd = this.GetBlockEnd(script, asIndex);
                        if (blockEnd == -1)
                        {
                            searchStart = asIndex + 2;
                        }
                        else
                        {
                            // Text before the block uses the default type, and the block up to and
                            // including its closing brace uses the block type. With default Word,
                            // "[d0]asd{[d10]}[d20]" yields D0 as Word, two Double entries starting
                            // at D10, and D20 as Word. A typed block nested inside another is
                            // scanned with the outer type.
                            usedDeviceAddressList.AddRange(GetUsedDeviceAddressScript(scriptList.Values[i].ScriptId.ToString(), script.Substring(copyStart, asIndex - copyStart),selectedDataType));
                            usedDeviceAddressList.AddRange(GetUsedDeviceAddressScript(scriptList.Values[i].ScriptId.ToString(), script.Substring(asIndex, blockEnd - asIndex), dataType));
                            copyStart = searchStart = blockEnd;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
            }
            return usedDeviceAddressList;
        }
        /// <summary>
        /// Gets the end of a curly braces block
        /// </summary>
        /// <param name="text">Script</param>
        /// <param name="start">Starting of block</param>
        /// <returns></returns>
        private int GetBlockEnd(string text, int start)
        {
            // Returns the index just past the brace that closes the first { at or after start,
            // counting nested pairs, or -1 if there is no { or it is never closed. For
            // "asd{a{b}c}x" from 0 the result is 10.
            start = text.IndexOf("{", start);
            if (start == -1)
            {
                return -1;
            }
            int count = 1;
            for (int i = start + 1; i < text.Length; i++)
            {
                if (text[i] == '{')
                {
                    count++;
                }
                else if (text[i] == '}')
                {
                    count--;
                }
                if (count == 0)
                {
                    return i + 1;
                }
            }
            return -1;
        }
        /// <summary>
        /// Scans one piece of script text for allocation numbers. A bit operand yields one Bit
        /// entry, and any other operand yields one entry per device its data type spans, each
        /// labelled with the localized script label and the script id.
        /// </summary>
        private List<UsedDeviceAddress> GetUsedDeviceAddressScript(string scriptID, string script, EnumDataTypes dataType)
        {
            List<UsedDeviceAddress> usedDeviceAddressList = new List<UsedDeviceAddress>();
            //Every variable allocation starts with "[" and ends with "]"
            foreach (object matched in this.scriptAllocationNumberPattern.Matches(script))
            {
                // Trim removes only the outer brackets, leaving the address, for example "D100" or
                // "M10.3" (in capitals, as the script text is scanned in lower case).
                string address = matched.ToString().Trim('[').Trim(']').ToUpperInvariant();
                if (GlobalFunctions.IsBitTypeOperand(GlobalFunctions.GetOperandType(address)))
                {
                    //Bit Operands are not converted as per the script datatype
                    usedDeviceAddressList.Add(new UsedDeviceAddress(XMLResourceManager.Default.GetMLString("INST_SCRPT") + " - " + scriptID, address, EnumDataTypes.Bit, "-"));
                }
                else
                {
                    // Gives two entries for Long, Double and Float and one otherwise, each being
                    // the address advanced by i through GlobalFunctions.IncrementOperand for i
                    // from 0.
                    for (int i = 0; i < GetDeviceCount(dataType); i++)
                    {
                        UsedDeviceAddress usedDeviceAddress = new UsedDeviceAddress(XMLResourceManager.Default.GetMLString("INST_SCRPT") + " - " + scriptID, GlobalFunctions.IncrementOperand(address, (uint)i), dataType, "-");
                        usedDeviceAddressList.Add(usedDeviceAddress);
                    }
                }
            }
            return usedDeviceAddressList;
        }
        /// <summary>
        /// Unknown types, including the NoDataType returned for an empty type string, count as one word.
        /// </summary>
        private int GetDeviceCount(EnumDataTypes dataType)
        {
            switch (dataType)
            {
                case EnumDataTypes.Integer:
                case EnumDataTypes.Word:
                    return 1;

                case EnumDataTypes.Long:
                case EnumDataTypes.Double:
                case EnumDataTypes.Float:
                    return 2;
            }
            return 1;
        }
        #endregion

        public delegate string GetAddressFromTagName();
    }
}
