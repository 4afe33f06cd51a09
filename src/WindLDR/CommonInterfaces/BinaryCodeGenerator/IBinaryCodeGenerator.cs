using System;
using System.Collections.Generic;
using System.Drawing.Design;
using CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.BinaryCodeGenerator
{
    /// <summary>
    /// Provides the details data converted from atrings to mnemonics.
    /// </summary>
    public interface IBinaryCodeGenerator
    {
        /// <summary>
        /// Method Process the LOD type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <param name="operatorID">operator id</param>
        /// <returns>next command index</returns>
        int ProcessLODTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID);

        /// <summary>
        ///  Method Process the TADD type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command Index</param>
        /// <returns>next command index</returns>
        int ProcessTADDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Method Process the FIEX type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <param name="operatorID">operator id</param>
        /// <returns>next command index</returns>
        int ProcessFIEXTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID);

        /// <summary>
        /// Method Process the FIFOF type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessFIFOFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the NDSRC type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessNDSRCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Method Process the PING type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessPINGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Process the TIM type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <param name="OperatorID">operator id</param>
        /// <param name="timerInformationData">timerInformationOperandData</param>
        /// <param name="counterInformationData">counterInformationOperandData</param>
        /// <param name="isEndianUpperWord">Indicates endian of data</param>
        /// <returns>next command index</returns>
        int ProcessTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID, 
            ref List<byte> timerInformationData, ref List<byte> counterInformationData, bool isEndianUpperWord);

        /// <summary>
        ///  Method Process the SOT type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <param name="nextSotNumber">Ref to SOT number</param>
        /// <returns>next command index</returns>
        int ProcessSOTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ref int nextSotNumber);

        /// <summary>
        /// Method Process the CC type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessCCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        /// Method Process the DC type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessDCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        ///  Method Process the MOV type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <param name="operationID">Therule</param>
        /// <returns>next command index</returns>
        int ProcessMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operationID);

        /// <summary>
        ///  Method Process the IMOV type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessIMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        ///  Method Process the ICMP type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessICMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        ///  Method Process the CMP type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessCMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        ///  Method Process the SFTL type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessSFTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        ///  Method Process the ROTL type instructions
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessROTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        /// Method Process the ToHex type instructions
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessHexToBCDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        ///  Method Process the BCDLS type instructions
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessBCDLSTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        ///  Method Process the NDataSet type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessNDataSetTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        /// Method Process the Hex to ASCII type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <param name="operatorID">operator id</param>
        /// <returns>next command index</returns>
        int ProcessHexToASCIITypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID);

        /// <summary>
        /// Method Process the CVDT type instructions
        /// </summary>
        /// <param name="mnemonicList">mnemonic List</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessCVDTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        ///  Method Process the DISP type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <param name="symbolTable">symbol table</param>
        /// <returns>next command index</returns>
        int ProcessDISPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ISymbolTable symbolTable);

        /// <summary>
        ///  Method Process the DGRD type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessDGRDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        /// Method Process the Label type instructions.
        /// </summary>
        /// <param name="mnemonicList">The mnemonic list</param>
        /// <param name="ithCommand">The command index</param>
        /// <returns>next command index</returns>
        int ProcessLabelTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        /// Method Process the LJMP type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <returns>next command index</returns>
        int ProcessLJMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);

        /// <summary>
        /// Method Process the TXD type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command Index</param>
        /// <param name="OperatorID">operator id</param>
        /// <returns>next command index</returns>
        int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID);

        /// <summary>
        /// Method Process the ENCO type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessENCOTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the IOREF type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessIOREFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Method Process the WKTBL type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessWKTBLTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the Hour type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessHourTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Method Process the STOH type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessSTOHTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the DTIM type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessDTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Method Process the WKTIM type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessWKTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the Puls type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <param name="OperatorID">operator id</param>
        /// <returns>next command index</returns>
        int ProcessPulsTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID);
    
        /// <summary>
        ///  Method Process the EI type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessEITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Method Process the ZRN type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessZRNTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the RUNA type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessRUNATypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ISymbolTable symbolTable);

        /// <summary>
        ///  Method Process the PID type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessPIDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Method Process the AVRG type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessAVRGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the XYFS type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessXYFSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the HSCRF type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessHSCRFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the Macro type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessMACROTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int nInstID,bool isFC5A);

        /// <summary>
        ///   Method Process the KYMTX type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandID">command index</param>
        /// <returns>next command index</returns>
        int ProcessKYMTXInstructionOperand(IMnemonicList mnemonicList, int commandID);

        /// <summary>
        ///  Method Process the TemparetureControlModule type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandID">command index</param>
        /// <returns>next command index</returns>
        int ProcessTemparetureControlModuleInstructionOperand(IMnemonicList mnemonicList, int commandID);

        /// <summary>
        ///  Method Process the LC type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandID">command index</param>
        /// <returns>next command index</returns>
        int ProcessLCTypeInstructionOperand(IMnemonicList mnemonicList, int commandID);

        /// <summary>
        /// Method Process the Sum type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessSumTypeInstructionOprand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Method Process the Logging type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessLoggingInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the Yearly type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessYearlyInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Method Gets the machine code instructions.
        /// </summary>
        /// <param name="machineCode">machine code</param>
        /// <param name="index">index</param>
        /// <param name="addSize">number</param>
        /// <param name="datatype">datatype</param>
        /// <returns>retruns the mnemonic operand string</returns>
        string GetMnemonicOperand(byte[] machineCode, int index, ref int addSize, int datatype);

        /// <summary>
        /// Method Process the Script type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessScriptTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Method Process the Puls type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <param name="OperatorID">operator id</param>
        /// <returns>next command index</returns>
        int ProcessPulsTypeInstructions(IMnemonicList mnemonicList, int commandIndex, int OperatorID);

        /// <summary>
        /// Method converts the Modbus master instructions of the program.
        /// </summary>
        /// <param name="program">program</param>
        /// <param name="IsModbusMaserUsed">Modbus master usage flags</param>
        /// <returns>conversion status</returns>
        bool ConvertModbusMasterInstruction(IProgramEditor program, bool[] IsModbusMaserUsed);

        /// <summary>
        ///  Method Process the Weekly type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessWeeklyTimerInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the ARAMP type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessARAMPInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the MSG type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessMSGInstructionOperand(IMnemonicList mnemonicList, int commandIndex,string characterSetString);

        /// <summary>
        /// Method Process the PIDTOUCH type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessPIDTOUCHInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Method Process the LRET type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessLRETTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        ///  Method Process the Scale type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <param name="operatorID">operator id</param>
        /// <returns>next command index</returns>
        int ProcessScaleTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID);

        /// <summary>
        ///  Method Process the FLWA type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <param name="operatorID">operator id</param>
        /// <returns>next command index</returns>
        int ProcessFLWATypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID);

        /// <summary>
        /// Method Process the FLWP type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <param name="operatorID">operator id</param>
        /// <returns>next command index</returns>
        int ProcessFLWPTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID);


        /// <summary>
        /// Method is used to process Function block operand.
        /// </summary>
        /// <param name="operand">operand reference.</param>
        /// <param name="mCode">Output parameter returns Generated mcode.</param>
        /// <returns></returns>
        int ProcessFunctionBlockOperand(OperandStruct operand, out byte[] mCode);

         /// <summary>
        /// Method Process the JOGControl type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <param name="operationID">command operation Id</param>
        /// <returns>next command index</returns>
        int ProcessJOGControlInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operationID);

         /// <summary>
        /// Method Process the ABS type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <param name="operatorID">operator id</param>
        /// <returns>next command index</returns>
        int ProcessABSInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID);

        /// <summary>
        ///  Method Process the FC6A PID_A Instruction Operand.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessFC6APIDAInstruction(IMnemonicList mnemonicList, int commandIndex);
        
        /// <summary>
        ///  Method Process the FC6A PID_D Instruction Operand.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="commandIndex">command index</param>
        /// <returns>next command index</returns>
        int ProcessFC6APIDDInstruction(IMnemonicList mnemonicList, int commandIndex);

        /// <summary>
        /// Method Process the UMSTART type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <param name="operationID">Therule</param>
        /// <returns>next command index</returns>
        int ProcessUMSTARTorUMENDInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operationID);
        
        /// <summary>
        /// Method Process the RAMPL type instructions.
        /// </summary>
        /// <param name="mnemonicList">mnemonic list</param>
        /// <param name="ithCommand">command index</param>
        /// <param name="operationID">Therule</param>
        /// <returns>next command index</returns>
        int ProcessRAMPLInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operationID);

        /// <summary>
        /// Method Process the MOVC instruction 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        int ProcessMOVCInstruction(IMnemonicList mnemonicList, int commandIndex);
    }
}
