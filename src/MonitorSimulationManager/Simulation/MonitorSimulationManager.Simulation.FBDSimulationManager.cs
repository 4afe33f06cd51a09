/*
 * Builds the simulated controller's program from a function block diagram. DownloadProgram walks
 * the diagram's blocks in execution order, turns each supported and valid block into a matching
 * Sim instruction and hands it to simPLC. WriteTimCntTableData copies the preset operands of
 * timer, counter and pulse blocks into the controller's timer or counter table. The diagram comes
 * from the editor given to the constructor, which must also be an ICircuitDiagram. The calls on
 * simPLC follow a fixed order: prepare for download, clear the tables, add instructions and analog
 * inputs, load settings, then prepare for execution.
 */
using System;
using System.Linq;
using CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.Terminals;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.Pulse;
using FBD.CommonEnumerations;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.LogicalOperators;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.Compare;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.Counter;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.Script;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.SpecialFunctionBlock;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.ShiftRegister;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.Interface;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.Logging;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.ConvertData;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.WeekProgrammer;
using MonitorSimulationManager.FBDSimulationMonitor.Simulation.DelayTimer;
using FBCommonInterfaces;
using FBDDataClasses;
using WindLDR.MessageHandler;

namespace MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Turns a function block diagram into simulated instructions and loads timer and counter
    /// presets into the simulated controller.
    /// </summary>
    public class FBDSimulationManager : SimulationManager
    {
        #region fields
        /// <summary>
        /// The diagram view of the editor. It supplies the block execution order, is passed into
        /// the SCRPT and WEEKTIMER constructors, and is set as FBDCircuit on every instruction
        /// added to simPLC.
        /// </summary>
        private ICircuitDiagram cirucitDiagram;
        #endregion

        #region Constructor
        /// <summary>
        /// The same editor object goes to the base constructor and is kept here as a diagram, so
        /// both views refer to one object.
        /// </summary>
        public FBDSimulationManager(IProgramEditor programEditor, int programID) : base(programEditor, programID)

        {
             // The editor passed in must also implement ICircuitDiagram; otherwise this cast
             // throws InvalidCastException at construction.
             cirucitDiagram = (ICircuitDiagram)programEditor;
        }
        #endregion                               
        
        /// <summary>
        /// This will upload download data into Simulation.
        /// </summary>
        public override bool DownloadProgram()
        {
            // This count is taken but not read again in the code shown.
            int errCnt = MessageHandler.GetCurrentMessageList().Count();
            // This is the first call on simPLC in the download. The table clear, the instruction
            // adds and the settings load all come after it.
            simPLC.PrepareForDownload();


            // Clear previous data
            simPLC.ClearTimCntTableData();

            // Instructions are added in execution order, so a block runs after the blocks it
            // depends on.
            foreach (IFunctionBlock functionBlock in cirucitDiagram.FunctionBlockExecutionOrder)
            {
                // The empty-string start is overwritten at once by the block's allocation number
                // on the next line.
                string strOperand = string.Empty;
                // Connector blocks read this value too, but they never use it because of the type
                // test that follows.
                strOperand = functionBlock.OperandStructure.AllocationNumber;
                // Connector blocks only link parts of the diagram and get no instruction.
                if ((functionBlock.FunctionBlockType != FBType.PLUG) && (functionBlock.FunctionBlockType != FBType.SOCKET))
                {
                    // The block's own allocation number is wrapped into a MonitorOperand. It then
                    // goes into a parameter at index 0, and every Sim block constructor below
                    // receives that parameter.
                    MonitorOperand monitorOperand = new MonitorOperand(strOperand);
                    Parameter param = new Parameter(0, monitorOperand);
                    // This stays null when the type falls to the default case, and the null check
                    // after the switch relies on that.
                    InstructionImpl simInstruction = null;

                    // Blocks whose parameters are invalid for simulation are skipped completely:
                    // no instruction and no preset entry.
                    if (functionBlock.IsValidParameterInSimulation)
                    {


                        // Each case builds the Sim class that matches the block type from the same
                        // parameter and block. Timer, pulse and counter types also write their
                        // presets at once, while the instruction is still local. SCRPT and
                        // WEEKTIMER additionally receive the diagram itself.
                        switch (functionBlock.FunctionBlockType)
                        {
                            // Analog input blocks go in a separate list; continue skips the
                            // FBDCircuit assignment and AddInstruction below.
                            case FBType.ANALOGINPUT:
                                // The analog input instruction gets only the parameter and block,
                                // with no FBDCircuit from this method.
                                simInstruction = new SimAnalogInputFunctionBlock(param, functionBlock);
                                simPLC.AddAnalogInputFB(simInstruction);
                                continue;
                            case FBType.INPUT:
                                simInstruction = new SimInputFunctionBlock(param, functionBlock);
                                break;
                            case FBType.OUTPUT:
                                simInstruction = new SimOutputFunctionBlock(param, functionBlock);
                                break;
                            case FBType.InternalRelay:
                                simInstruction = new SimInternalRelayFunctionBlock(param, functionBlock);
                                break;
                            case FBType.AND:
                                simInstruction = new SimANDFunctionBlock(param, functionBlock);
                                break;
                            case FBType.NAND:
                                simInstruction = new SimNANDFunctionBlock(param, functionBlock);
                                break;
                            case FBType.OR:
                                simInstruction = new SimORFunctionBlock(param, functionBlock);
                                break;
                            case FBType.NOR:
                                simInstruction = new SimNORFunctionBlock(param, functionBlock);
                                break;
                            case FBType.XOR:
                                simInstruction = new SimXORFunctionBlock(param, functionBlock);
                                break;
                            case FBType.XNOR:
                                simInstruction = new SimXNORFunctionBlock(param, functionBlock);
                                break;
                            case FBType.TIMOU:
                                simInstruction = new SimTIMOUFunctionBlock(param, functionBlock);

                                // Each timer's preset sits in operand 0 and fills one timer table
                                // slot at the block's number.
                                WriteTimCntTableData(simPLC, functionBlock, simInstruction,
                                    FBType.TIMOU, EnumOperandTypes.Timer, EnumDataTypes.D, baseOffset: 0, operandNum: 1);
                                break;
                            case FBType.TIMOD:
                                simInstruction = new SimTIMODFunctionBlock(param, functionBlock);

                                // Same single-slot write as TIMOU. A TIMOD block numbered N puts
                                // operand 0's preset into timer slot N.
                                WriteTimCntTableData(simPLC, functionBlock, simInstruction,
                                   FBType.TIMOD, EnumOperandTypes.Timer, EnumDataTypes.D, baseOffset: 0, operandNum: 1);

                                break;
                            case FBType.TIMU:
                                simInstruction = new SimTIMUFunctionBlock(param, functionBlock);

                                // TIMU also fills only timer slot N from operand 0.
                                WriteTimCntTableData(simPLC, functionBlock, simInstruction,
                                   FBType.TIMU, EnumOperandTypes.Timer, EnumDataTypes.D, baseOffset: 0, operandNum: 1);

                                break;
                            case FBType.TIMD:
                                simInstruction = new SimTIMDFunctionBlock(param, functionBlock);
                                // TIMD writes one timer slot in the same way.
                                WriteTimCntTableData(simPLC, functionBlock, simInstruction,
                                  FBType.TIMD, EnumOperandTypes.Timer, EnumDataTypes.D, baseOffset: 0, operandNum: 1);
                                break;
                            case FBType.TIMCU:
                                // The two-slot write means a TIMCU block takes up slots N and N+1
                                // in the timer table.
                                simInstruction = new SimTIMCUFunctionBlock(param, functionBlock);
                                // Operands 0 and 1 fill two consecutive timer slots, for example
                                // block 5 fills slots 5 and 6.
                                WriteTimCntTableData(simPLC, functionBlock, simInstruction,
                                 FBType.TIMCU, EnumOperandTypes.Timer, EnumDataTypes.D, baseOffset: 0, operandNum: 2);
                                break;
                            case FBType.ARAMP:
                                simInstruction = new SimARAMPFunctionBlock(param, functionBlock);
                                break;
                            case FBType.PULS:
                                simInstruction = new SimPULSFunctionBlock(param, functionBlock);
                                break;

                            case FBType.PWM:
                                simInstruction = new SimPWMFunctionBlock(param, functionBlock);
                                break;

                            case FBType.STTG:
                                simInstruction = new SimSTTGFunctionBlock(param, functionBlock);
                                break;

                            case FBType.RCMP:
                                simInstruction = new SimRCMPFunctionBlock(param, functionBlock);
                                break;

                            case FBType.CMP:
                                simInstruction = new SimCMPFunctionBlock(param, functionBlock);
                                break;

                            case FBType.NOT:
                                simInstruction = new SimNOTFunctionBlock(param, functionBlock);
                                break;

                            case FBType.TRUTHTABLE:
                                // No preset table entry is written for truth tables or any of the
                                // logic, compare and pulse-generator cases without a
                                // WriteTimCntTableData call.
                                simInstruction = new SimTRUTHFunctionBlock(param, functionBlock);
                                break;

                            case FBType.SOTD:
                                simInstruction = new SimSOTDFunctionBlock(param, functionBlock);
                                break;
                            case FBType.SOTU:
                                simInstruction = new SimSOTUFunctionBlock(param, functionBlock);
                                break;
                            case FBType.ALT:
                                simInstruction = new SimALTFunctionBlock(param, functionBlock);
                                break;
                            case FBType.CNT:
                                simInstruction = new SimCNTFunctionBlock(param, functionBlock);

                                // The counter's data type picks 16-bit or 32-bit table writes; any
                                // other type leaves nothing written.
                                WriteTimCntTableData(simPLC, functionBlock, simInstruction,
                                    FBType.CNT, EnumOperandTypes.Counter, ((SimCNTFunctionBlock)simInstruction).GetDataType(), 0, 1);
                                break;
                            case FBType.CUD:
                                simInstruction = new SimCUDFunctionBlock(param, functionBlock);

                                // Operands 0 to 2 are written. With DD data the three values land
                                // in counter slots N, N+2 and N+4. With D data they land in N, N+1
                                // and N+2.
                                WriteTimCntTableData(simPLC, functionBlock, simInstruction,
                                    FBType.CUD, EnumOperandTypes.Counter, ((SimCUDFunctionBlock)simInstruction).GetDataType(), 0, 3);
                                break;
                            case FBType.HOURMETER:
                                simInstruction = new SimHOURFunctionBlock(param, functionBlock);

                                // With baseOffset 1, operands 1, 2 and 3 fill counter slots N, N+1
                                // and N+2, and operand 0 is not written. Data is always treated as
                                // 16-bit here.
                                WriteTimCntTableData(simPLC, functionBlock, simInstruction, 
                                  FBType.HOURMETER, EnumOperandTypes.Counter, EnumDataTypes.D, 1, 3);
                                break;
                            case FBType.SCRPT:
                                // Unlike most blocks, the script block also gets the diagram at
                                // construction, on top of the FBDCircuit set later.
                                simInstruction = new SimSCRPTFunctionBlock(param, functionBlock, cirucitDiagram);
                                break;
                            case FBType.RSFF:
                                simInstruction = new SimRSFFFunctionBlock(param, functionBlock);
                                break;

                            case FBType.SFR:
                                simInstruction = new SimSFRFunctionBlock(param, functionBlock);
                                break;
                            case FBType.MSG:
                                simInstruction = new SimMSGFunctionBlock(param, functionBlock);
                                break;
                            case FBType.RAMP:
                                simInstruction = new SimRAMPFunctionBlock(param, functionBlock);
                                break;
                            case FBType.ZRN:
                                simInstruction = new SimZRNFunctionBlock(param, functionBlock);
                                break;
                            case FBType.DLOG:
                                simInstruction = new SimDLOGFunctionBlock(param, functionBlock);
                                break;
                            case FBType.DTrace:
                                simInstruction = new SimTRACEFunctionBlock(param, functionBlock);
                                break;
                            case FBType.HSC:
                                simInstruction = new SimHSCFunctionBlock(param, functionBlock);
                                break;
                            case FBType.YEARTIMER:
                                simInstruction = new SimYEARFunctionBlock(param, functionBlock);
                                break;
                            case FBType.WEEKTIMER:
                                // The week timer also receives the diagram in its constructor.
                                simInstruction = new SimWEEKFunctionBlock(param, functionBlock, cirucitDiagram);
                                break;                                   

                            case FBType.SPULS:
                                simInstruction = new SimSPULSFunctionBlock(param, functionBlock);
                                // One timer slot, N, receives operand 0's preset.
                                WriteTimCntTableData(simPLC, functionBlock, simInstruction,
                                    FBType.SPULS, EnumOperandTypes.Timer, EnumDataTypes.D, 0, operandNum: 1);
                                break;

                            case FBType.RPULS:
                                simInstruction = new SimRPULSFunctionBlock(param, functionBlock);
                                // Three timer slots, N to N+2, receive operands 0 to 2 as 16-bit
                                // values.
                                WriteTimCntTableData(simPLC, functionBlock, simInstruction,
                                    FBType.RPULS, EnumOperandTypes.Timer, EnumDataTypes.D, 0, operandNum: 3);
                                break;

                             case FBType.DTIM:
                                simInstruction = new SimDTIMFunctionBlock(param, functionBlock);

                                // DTIM fills timer slots N, N+1 and N+2 from operands 0, 1 and 2.
                                WriteTimCntTableData(simPLC, functionBlock, simInstruction,
                                    FBType.DTIM, EnumOperandTypes.Timer, EnumDataTypes.D, 0, operandNum: 3);
                                break;
                            // A block type not listed here leaves simInstruction null, so it is
                            // not added and is not simulated.
                            default:
                                break;
                        }
                        // Only the default case reaches here with null. Analog input blocks left
                        // the loop iteration earlier through continue.
                        if (simInstruction != null)
                        {
                            // Each instruction keeps a reference to the diagram.
                            simInstruction.FBDCircuit = cirucitDiagram;
                            // Because the loop follows FunctionBlockExecutionOrder, instructions
                            // reach simPLC in that same order.
                            simPLC.AddInstruction(simInstruction);

                        }
                    }
                }
            }

            // Settings load after every instruction is added and before execution is prepared.
            LoadSimulationSettings();

            // Called once, after every instruction and the settings are in place.
            simPLC.PrepareForExecution();

            // Returns true whenever no exception is thrown; it does not reflect the messages
            // logged during download.
            return true;
        }

        /// <summary>
        /// Writes the presets of operands baseOffset through baseOffset+operandNum-1 into the timer
        /// or counter table, one slot per operand for 16-bit data and two slots for 32-bit data.
        /// </summary>
        private void WriteTimCntTableData(SimPLC simPLC
            , IFunctionBlock functionBlock, InstructionImpl instructionImpl,
            FBType fbType, EnumOperandTypes targetTable, EnumDataTypes dataType, int baseOffset, int operandNum)
        {
            // The range is the half-open interval from baseOffset to baseOffset+operandNum. For
            // example, baseOffset 1 and operandNum 3 give i = 1, 2, 3. An operandNum of 0 writes
            // nothing.
            for (int i = baseOffset; i < baseOffset + operandNum; i++)
            {
                // Operands whose address does not resolve to a type (NotSet) are skipped, so their
                // slot keeps whatever the clear left.
                OperandStruct iOperStruct = functionBlock.GetOperandStruct(i);
                // The operand type is derived from the operand's allocation string. It is used
                // only to decide whether the operand is written at all, not which table it goes
                // to; targetTable decides that.
                EnumOperandTypes iOperType = GlobalFunctions.GetOperandType(iOperStruct.AllocationNumber);
                // The block number is the base slot for every operand of this block, and each
                // iteration adds its offset to it.
                int iBlockNumber = functionBlock.BlockNumber;

                // A NotSet operand still counts toward the slot offset, so later operands keep
                // their slots. For example, if operand 1 of a three-operand block is NotSet,
                // operand 2 still goes to N+2.
                if (iOperType != EnumOperandTypes.NotSet)
                {

                    // Only D and DD are handled. A counter reporting any other type passes through
                    // the loop without a write.
                    if (dataType == EnumDataTypes.D)
                    {
                        // The same dataType is passed to GetOperandValue, so the value is read at
                        // 16-bit width before the ushort cast.
                        int value = (int)instructionImpl.GetOperandValue(simPLC, iOperStruct, dataType);
                        // The slot is the block number plus the operand's place in the range, for
                        // example block 10 with baseOffset 1 and i=2 gives slot 11. The value is
                        // cut to 16 bits, so 70000 becomes 4464.
                        simPLC.WriteTimCntTableData(targetTable, (short)iBlockNumber + i - baseOffset
                        , (ushort)value
                                    , EnumTimerCounterType.Direct, (int)fbType);
                    }
                    else if (dataType == EnumDataTypes.DD)
                    {
                        // For DD the value is read at 32-bit width and cast to uint, so it is
                        // stored without the 16-bit cut used above.
                        uint value = (uint)instructionImpl.GetOperandValue(simPLC, iOperStruct, dataType);
                        // A 32-bit value takes two slots, so operand k is written at block + 2k,
                        // for example block 10, k=1 gives slot 12.
                        simPLC.WriteTimCntTable32BitData(targetTable, (short)iBlockNumber + (i - baseOffset) * 2
                                    , value
                                    , EnumTimerCounterType.Direct, (int)fbType);
                    }

                }
            }
        }

        
    }
}
