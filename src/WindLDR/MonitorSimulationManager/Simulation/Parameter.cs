using System.Collections.Generic;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Operands of one simulated instruction: its coil type (instruction ID), data type, the
    /// operands in mnemonic order and the repeat settings of the S1, S2 and D1 operands.
    /// </summary>
    public class Parameter
    {
        private List<MonitorOperand> m_lstOperand = new List<MonitorOperand>();
        private int m_iCoilType;
        private EnumDataTypes m_eDataType;
        private bool m_bRepeatMode;

        /// <summary>Repeat flags of source 1, source 2 and destination 1.</summary>
        public bool m_RepS1;
        public bool m_RepS2;
        public bool m_RepD1;
        /// <summary>Repeat count; 1 when nothing repeats.</summary>
        public int m_RepCnt = 1;

        public Parameter()
        {
        }

        public Parameter(int a_iCoilType)
        {
            m_iCoilType = a_iCoilType;
        }

        public Parameter(int a_iCoilType, MonitorOperand a_Operand)
            : this(a_iCoilType)
        {
            Add(a_Operand);
        }

        public Parameter(int a_iCoilType, EnumDataTypes a_eDataType, MonitorOperand a_Operand)
            : this(a_iCoilType, a_Operand)
        {
            m_eDataType = a_eDataType;
        }

        public void Add(MonitorOperand a_Operand)
        {
            m_lstOperand.Add(a_Operand);
        }

        public MonitorOperand GetOperand(int a_iIndex)
        {
            return m_lstOperand[a_iIndex];
        }

        public int OperandCount
        {
            get { return m_lstOperand.Count; }
        }

        public int CoilType
        {
            get { return m_iCoilType; }
            set { m_iCoilType = value; }
        }

        public EnumDataTypes DataType
        {
            get { return m_eDataType; }
            set { m_eDataType = value; }
        }

        /// <summary>True when a data comparison ORs its result into the output (repeat mode).</summary>
        public bool RepeatMode
        {
            get { return m_bRepeatMode; }
            set { m_bRepeatMode = value; }
        }
    }
}
