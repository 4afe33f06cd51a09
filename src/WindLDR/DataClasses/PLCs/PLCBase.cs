/*
 * Sits between PLC and the concrete PLC models: the constructor passes the PLC type to the base
 * and creates four empty byte lists. Its abstract overrides make each model supply its own rung
 * validation, keep/clear ranges, comm operand decoding and Modbus master check.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;

namespace WindLDR.DataClasses.PLCs
{
    public abstract class PLCBase : PLC
    {
        /// <summary>
        /// Gets the last number of the operand specified in the operand type enum
        /// </summary>
        public abstract override ushort GetLastOperandNumberForKeepClear(Enums.EnumOperandTypes a_EnumOperandTypes );

        /// <summary>
        /// Redeclaring these as abstract override drops any implementation inherited from PLC, so
        /// every concrete subclass must provide its own.
        /// </summary>
        public abstract override bool ValidateRung(string programName, int programID, ILadder ladder, int rungIndex, ISymbolTable symbolTable);


        public abstract override bool ValidateRungElement(string programName, int programID, IRungElement rungElement, int startAddress, IConfigurationManager configurationManager,
            System.Collections.Generic.SortedList<int, string> subroutineInfoList, System.Collections.Generic.SortedList<int, string> userDefineMacroList, ILadder ladder);

        internal abstract override int GetCommOperand(byte[] machineCode, int index, ushort bcc, ref string operand, ref int add);

        protected abstract override bool IsModbusMaserUsed(int port, IFunctionAreaSettings functionAreaSettings);

        public PLCBase(Enums.EnumPLCTypes a_PLCType)
            : base(a_PLCType)
        {
            // This runs after the base constructor, so all four lists exist and are empty before
            // any derived constructor body runs.
            timerInformationData = new List<byte>();
            counterInformationData = new List<byte>();
            sumCheckInformationData = new List<byte>();
            labelAdressInformationData = new List<byte>();
            m_PLCType = a_PLCType;
        }

    }
}
