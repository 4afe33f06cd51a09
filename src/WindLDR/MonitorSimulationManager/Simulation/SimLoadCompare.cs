using System;
using System.Collections;
using System.Globalization;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Class implementing LOAD Comparison(LDxx) instruction.
    /// </summary>
    class SimLoadCompare: InstructionImpl
    {
        #region Public Functions

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SimLoadCompare() { }

        /// <summary>
        /// Constructor accepting a LoadCompare instruction.
        /// </summary>
        /// <param name="parameter">Parameter represents the instruction to be
        /// processed.</param>
        public SimLoadCompare(Parameter parameter) : base(parameter) { }

        /// <summary>
        /// Method to compare the operands specified in the m_Parameter.
        /// </summary>
        /// <param name="simPLC">Simulator PLC on which the instruction 
        /// should be executed.</param>
        public override void Execute(SimPLC simPLC)
        {
            WindLDR.DataClasses.Online.MonitorOperand operand1 = m_Parameter.GetOperand(0);
            WindLDR.DataClasses.Online.MonitorOperand operand2 = m_Parameter.GetOperand(1);

            // Starts true, so a data type with no case, or a float rejected with error 28, still
            // loads true.
            bool compareStatus = true;
            switch (m_Parameter.DataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:


                    // The raw 16 bits are read once; the signed case reinterprets the same bits as
                    // short, so 0xFFFF compares as -1 rather than 65535.
                    ushort parameter1 = this.Get16BitValue(operand1, m_Parameter.DataType,
                        simPLC, EnumOperandTypes.Indirect_Normal);
                    ushort parameter2 = this.Get16BitValue(operand2, m_Parameter.DataType, 
                        simPLC, EnumOperandTypes.Indirect_Normal);
                    if (m_Parameter.DataType == EnumDataTypes.Word)
                    {
                        compareStatus = Compare(parameter1, parameter2, m_Parameter.CoilType,
                            simPLC);
                    }
                    else
                    {
                        compareStatus = Compare((short)parameter1, (short)parameter2,
                            m_Parameter.CoilType, simPLC);
                    }
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                    // The raw 32 bits are read once; the signed case reinterprets them as int, so
                    // 0xFFFFFFFF compares as -1.
                    uint parameter1long = this.Get32BitValue(operand1,
                        m_Parameter.DataType, simPLC, EnumOperandTypes.Indirect_Normal);
                    uint parameter2long = this.Get32BitValue(operand2, m_Parameter.DataType,
                        simPLC, EnumOperandTypes.Indirect_Normal);
                    if (m_Parameter.DataType == EnumDataTypes.Double)
                    {
                        compareStatus = Compare(parameter1long, parameter2long,
                            m_Parameter.CoilType, simPLC);
                    }
                    else
                    {
                        compareStatus = Compare((int)parameter1long, (int)parameter2long,
                            m_Parameter.CoilType, simPLC);
                    }
                    break;
                case EnumDataTypes.Float:
                    // The 32 bits are reinterpreted as an IEEE single through a byte round-trip,
                    // not converted numerically.
                    float parameter1float = BitConverter.ToSingle(BitConverter.GetBytes(
                        this.Get32BitValue(operand1, m_Parameter.DataType,
                        simPLC, EnumOperandTypes.Indirect_Normal)), 0);
                    float parameter2float = BitConverter.ToSingle(BitConverter.GetBytes(
                        this.Get32BitValue(operand2, m_Parameter.DataType,
                        simPLC, EnumOperandTypes.Indirect_Normal)), 0);
                    // Either operand rejected by IsValidFloatValue raises execution error 28 and
                    // skips the comparison.
                    if (!GlobalFunctions.IsValidFloatValue(parameter1float) ||
                        !GlobalFunctions.IsValidFloatValue(parameter2float))
                    {
                        simPLC.UserProgramExecutionEror(28);
                    }
                    else
                    {
                        compareStatus = Compare(parameter1float, parameter2float,
                            m_Parameter.CoilType, simPLC);
                    }
                    break;
            }
            // The result is pushed on the calculation register on every path, as a load does.
            simPLC.GetCalcRegister().LOD(compareStatus);
        }

        #endregion Public Functions

        #region Private Functions

        /// <summary>
        /// Compares two ushort or int or uint or float values, corresponding to LOAD 
        /// instruction comparison mode.
        /// </summary>
        /// <typeparam name="T">
        /// T can be either ushort or short or uint or float.
        /// </typeparam>
        /// <param name="lhs">
        /// Left hand side value of the comparison.
        /// </param>
        /// <param name="rhs">
        /// Right hand side value of the comparison.
        /// </param>
        /// <param name="coilTypeCode">
        /// Contains comparison mode used for comparison.
        /// </param>
        /// <param name="simPLC"></param>
        /// <returns>
        /// true for comparison condition as satisfied.
        /// false for comparison condition as not satisfied.
        /// </returns>
        private bool Compare<T>(T lhs, T rhs, int coilTypeCode, SimPLC simPLC)
        {
            // A coil type code with no case returns true.
            bool result = true;
            // Comparer relies on IComparable of the boxed values, so both arguments must share the
            // same T.
            Comparer comparer = new Comparer(new CultureInfo("es-ES", false));
            switch (coilTypeCode)
            {
                // Codes are not in operator order: 1329 is greater than and 1330 less than, while
                // 1331 is greater-or-equal and 1332 less-or-equal.
                case 1327:       // Equal
                    result = (comparer.Compare(lhs, rhs) == 0);
                    break;
                case 1328:       // Not equal
                    result = (comparer.Compare(lhs, rhs) != 0);
                    break;
                case 1330:       // Less than
                    result = (comparer.Compare(lhs, rhs) < 0);
                    break;
                case 1329:       // Greater than
                    result = (comparer.Compare(lhs, rhs) > 0);
                    break;
                case 1332:       // Less than or equal to
                    result = (comparer.Compare(lhs, rhs) <= 0);
                    break;
                case 1331:       // Greater than or equal to
                    result = (comparer.Compare(lhs, rhs) >= 0);
                    break;
                default:
                    break;
            }
            return result;
        }

        #endregion Private Functions
    }
}
