/*
 * Simulates a compare block. When input 0 is on, it reads two operands in a data type chosen by
 * the block's type option and compares them with the block's operator string. The outcome becomes
 * the block's one-bit output. With input 0 off, the output is false.
 */
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Compare
{
    public class SimCMPFunctionBlock : InstructionImpl
    {
        public SimCMPFunctionBlock(Parameter a_Parameter, IFunctionBlock block) : base(a_Parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            bool executionCondition = GetStateOfSourceConnector(a_SimPLC, functionBlock.InputConnectors[0], false);
            // The type option sits in byte 1 of the block's binary type-and-number data, and both
            // operands are read in the data type it selects.
            byte typeOptionValue = ((FBDDataClasses.SpecialFunctionBlocks.FBCMP)functionBlock).GetBinaryDataForTypeOptionAndBlockNumber()[1];
            EnumDataTypes dataType = GetDataTypeFromOptionValue(typeOptionValue);
            long firstOperandValue = GetOperandValue(a_SimPLC, GetOperandStruct(functionBlock, 1), dataType);
            long secondOperandValue = GetOperandValue(a_SimPLC, GetOperandStruct(functionBlock, 2), dataType);
            string operatorMode = ((FBDDataClasses.SpecialFunctionBlocks.FBCMP)functionBlock).OperatorMode; 
            bool result = false;
            // Both operands and the operator are read before this test, even on scans where the
            // result is forced false.
            if (executionCondition == false) { result = false; }
            else
            {
                switch (operatorMode)
                {
                    case "=": { result = (firstOperandValue == secondOperandValue); break; }
                    case "<>": { result = (firstOperandValue != secondOperandValue); break; }
                    case "<": { result = (firstOperandValue < secondOperandValue); break; }
                    case ">": { result = (firstOperandValue > secondOperandValue); break; }
                    case "<=": { result = (firstOperandValue <= secondOperandValue); break; }
                    case ">=": { result = (firstOperandValue >= secondOperandValue); break; }
                    // An operator string not listed falls back to equality. For example, "<=" with
                    // 5 and 7 gives true, while an unknown string with 5 and 7 gives false.
                    default: { result = (firstOperandValue == secondOperandValue); break; }
                }
            }
            SetOneBitValue(result, a_SimPLC, functionBlock);
        }
    }
}
