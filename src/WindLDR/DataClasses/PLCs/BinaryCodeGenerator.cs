/*
 * Wraps one family-specific code generator, supplied at construction, and forwards every call to
 * it unchanged, so all encoding rules live in that generator. Each Process method hands over the
 * mnemonic list and the position of the instruction being encoded, plus any extra arguments. It
 * returns the generator's int result as is. Ref and out arguments pass straight through, so values
 * the generator updates reach the caller's own variables. Any state carried from one instruction
 * to the next is held by the caller or the generator, never by this class.
 */
using System.Collections.Generic;
using CommonInterfaces;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Converts mnemonics to machine code and back through the code generator of the PLC family
    /// it is built with (FC5A, FC6A or FT1A).
    /// </summary>
    public class BinaryCodeGenerator
    {
        /// <summary>
        /// Readonly, so a wrapper keeps the same generator for its whole life; switching to another
        /// family means building a new wrapper.
        /// </summary>
        private readonly IBinaryCodeGenerator generator;

        /// <summary>
        /// Stores the generator without a null check, so a null argument shows up only as a
        /// NullReferenceException at the first forwarded call.
        /// </summary>
        public BinaryCodeGenerator(IBinaryCodeGenerator generator)
        {
            this.generator = generator;
        }

        /// <summary>The family's code generator, for the encoders this class does not pass on.</summary>
        public IBinaryCodeGenerator Generator => generator;

        /// <summary>
        /// The operator id is forwarded as given; this wrapper does not check it against the
        /// mnemonic at that index.
        /// </summary>
        public int ProcessLODTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            return this.generator.ProcessLODTypeInstructionOperand(mnemonicList, ithCommand, operatorID);
        }

        /// <summary>
        /// As with every Process method here, the result is whatever the wrapped generator returns,
        /// with no translation or error handling added.
        /// </summary>
        public int ProcessTADDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessTADDTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessFIEXTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            return this.generator.ProcessFIEXTypeInstructionOperand(mnemonicList, commandIndex, operatorID);
        }

        /// <summary>
        /// Takes only the list and the index, so any operand count or layout is worked out inside
        /// the generator.
        /// </summary>
        public int ProcessFIFOFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessFIFOFTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessNDSRCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessNDSRCTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessPINGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessPINGTypeInstructionOperand(mnemonicList, commandIndex);
        }

        /// <summary>
        /// Both information lists are passed by ref, so the generator may append to them or replace
        /// them and the caller sees the result. isEndianUpperWord is forwarded without change, so
        /// the caller decides the word order, not this class.
        /// </summary>
        public int ProcessTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID, ref List<byte> timerInformationData, ref List<byte> counterInformationData, bool isEndianUpperWord)
        {
            return this.generator.ProcessTIMTypeInstructionOperand(mnemonicList, commandIndex, OperatorID, ref timerInformationData, ref counterInformationData, isEndianUpperWord);
        }

        /// <summary>
        /// nextSotNumber is passed by ref, so a number the generator advances is written back to
        /// the caller's variable. Successive SOT instructions see that number only if the caller
        /// keeps passing the same variable.
        /// </summary>
        public int ProcessSOTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ref int nextSotNumber)
        {
            return this.generator.ProcessSOTTypeInstructionOperand(mnemonicList, ithCommand, ref nextSotNumber);
        }

        public int ProcessCCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessCCTypeInstructionOperand(mnemonicList, ithCommand);
        }

        public int ProcessDCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessDCTypeInstructionOperand(mnemonicList, ithCommand);
        }

        /// <summary>
        /// operationID has a different name from the operator ids of the other methods but is
        /// forwarded the same way.
        /// </summary>
        public int ProcessMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operationID)
        {
            return this.generator.ProcessMOVTypeInstructionOperand(mnemonicList, ithCommand, operationID);
        }

        public int ProcessIMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessIMOVTypeInstructionOperand(mnemonicList, ithCommand);
        }

        public int ProcessICMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessICMPTypeInstructionOperand(mnemonicList, ithCommand);
        }

        public int ProcessCMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessCMPTypeInstructionOperand(mnemonicList, ithCommand);
        }

        public int ProcessSFTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessSFTLTypeInstructionOperand(mnemonicList, ithCommand);
        }

        public int ProcessROTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessROTLTypeInstructionOperand(mnemonicList, ithCommand);
        }

        public int ProcessHexToBCDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessHexToBCDTypeInstructionOperand(mnemonicList, ithCommand);
        }

        public int ProcessBCDLSTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessBCDLSTypeInstructionOperand(mnemonicList, ithCommand);
        }

        public int ProcessNDataSetTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessNDataSetTypeInstructionOperand(mnemonicList, ithCommand);
        }

        public int ProcessHexToASCIITypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            return this.generator.ProcessHexToASCIITypeInstructionOperand(mnemonicList, ithCommand, operatorID);
        }

        public int ProcessCVDTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessCVDTTypeInstructionOperand(mnemonicList, ithCommand);
        }

        /// <summary>
        /// The symbol table is handed through as given; this wrapper neither reads it nor checks it
        /// for null.
        /// </summary>
        public int ProcessDISPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ISymbolTable symbolTable)
        {
            return this.generator.ProcessDISPTypeInstructionOperand(mnemonicList, ithCommand, symbolTable);
        }

        public int ProcessDGRDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessDGRDTypeInstructionOperand(mnemonicList, ithCommand);
        }

        public int ProcessLabelTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessLabelTypeInstructionOperand(mnemonicList, ithCommand);
        }

        public int ProcessLJMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return this.generator.ProcessLJMPTypeInstructionOperand(mnemonicList, ithCommand);
        }

        /// <summary>
        /// Here the operator id arrives as an int rather than a ushort and is forwarded with that
        /// type.
        /// </summary>
        public int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            return this.generator.ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex, OperatorID);
        }

        public int ProcessENCOTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessENCOTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessIOREFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessIOREFTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessWKTBLTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessWKTBLTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessHourTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessHourTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessSTOHTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessSTOHTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessDTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessDTIMTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessWKTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessWKTIMTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessPulsTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            return this.generator.ProcessPulsTypeInstructionOperand(mnemonicList, commandIndex, OperatorID);
        }

        /// <summary>
        /// Reaches a different generator method from ProcessPulsTypeInstructionOperand with the
        /// same arguments; the two differ only in which generator entry point they call.
        /// </summary>
        public int ProcessPulsTypeInstructions(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            return this.generator.ProcessPulsTypeInstructions(mnemonicList, commandIndex, OperatorID);
        }

        public int ProcessEITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessEITypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessZRNTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessZRNTypeInstructionOperand(mnemonicList, commandIndex);
        }

        /// <summary>
        /// Like DISP, RUNA receives the symbol table in addition to the mnemonic list and the
        /// index.
        /// </summary>
        public int ProcessRUNATypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ISymbolTable symbolTable)
        {
            return this.generator.ProcessRUNATypeInstructionOperand(mnemonicList, commandIndex, symbolTable);
        }

        public int ProcessPIDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessPIDTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessAVRGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessAVRGTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessXYFSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessXYFSTypeInstructionOperand(mnemonicList, commandIndex);
        }

        public int ProcessHSCRFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessHSCRFTypeInstructionOperand(mnemonicList, commandIndex);
        }

        /// <summary>
        /// isFC5A comes from the caller and is passed on as is; it is not derived from the family
        /// of the wrapped generator.
        /// </summary>
        public int ProcessMACROTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int nInstID, bool isFC5A)
        {
            return this.generator.ProcessMACROTypeInstructionOperand(mnemonicList, commandIndex, nInstID, isFC5A);
        }

        /// <summary>
        /// In this group of methods the second argument is named commandID, and it is forwarded
        /// unchanged like the index in the others.
        /// </summary>
        public int ProcessKYMTXInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return this.generator.ProcessKYMTXInstructionOperand(mnemonicList, commandID);
        }

        public int ProcessTemparetureControlModuleInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return this.generator.ProcessTemparetureControlModuleInstructionOperand(mnemonicList, commandID);
        }

        public int ProcessLCTypeInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return this.generator.ProcessLCTypeInstructionOperand(mnemonicList, commandID);
        }

        public int ProcessSumTypeInstructionOprand(IMnemonicList mnemonicList, int commandIndex)
        {
            return this.generator.ProcessSumTypeInstructionOprand(mnemonicList, commandIndex);
        }

        /// <summary>
        /// Runs in the reverse direction, from machine code to operand text. index picks the
        /// position in machineCode, and addSize is passed by ref, so any change the generator makes
        /// reaches the caller.
        /// </summary>
        public string GetMnemonicOperand(byte[] machineCode, int index, ref int addSize, int datatype)
        {
            return this.generator.GetMnemonicOperand(machineCode, index, ref addSize, datatype);
        }

        /// <summary>
        /// The flag array is a reference type, so the generator can set its elements and the
        /// caller's array reflects that; the bool result is the generator's own.
        /// </summary>
        public bool ConvertModbusMasterInstruction(IProgramEditor program, bool[] IsModbusMaserUsed)
        {
            return this.generator.ConvertModbusMasterInstruction(program, IsModbusMaserUsed);
        }

        /// <summary>
        /// mCode is an out parameter, so on a normal return the generator has always assigned it,
        /// and the caller's previous value is never read.
        /// </summary>
        public int ProcessFunctionBlockOperand(OperandStruct operand, out byte[] mCode)
        {
            return this.generator.ProcessFunctionBlockOperand(operand, out mCode);
        }
    }
}

