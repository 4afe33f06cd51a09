using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;

using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Enums;


namespace WindLDR.DataClasses.Instructions
{
    /// <summary>
    /// Common interface of all instructions being stored in 
    /// the memory when the PLC program is created.
    /// </summary>
    [Serializable()]
    public class Instruction : RungElement
    {
        public Instruction(Point a_ptStartPosition)
            : base(a_ptStartPosition)
        {

        }

        public Instruction(Point a_ptStartPosition, OperandStruct a_sFirstOperand)
            : base(a_ptStartPosition, a_sFirstOperand)
        {

        }

        public Instruction(Point a_ptStartPosition, OperandStruct a_sFirstOperand, OperandStruct a_sSecondOperand)
            : base(a_ptStartPosition, a_sFirstOperand, a_sSecondOperand)
        {

        }

        //This is common interface, So Each element will decide compile Operand and LOD Instructions.
        public override bool AppendMnemonic(IMnemonicList a_MnemonicList, string a_sLODInstruction)
        {
            return false;
        }

        public override bool IsStandAloneCoil()
        {
            return false;
        }

        public override bool IsLODEquivalent()
        {
            return false;
        }

        public override bool IsLODNot()
        {
            return false;
        }
    }
}
