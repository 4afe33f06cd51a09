using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This class represents the I/O refresh instruction and contains all its information.
    /// </summary>
    [Serializable()]
    public class IORefresh : AdvancedInstruction
    {
        #region Constructors

        /// <summary>
        /// This constructor creates an I/O refresh object.
        /// </summary>
        /// <param name="startPosition">
        /// The point where this instruction will start and that will correspond to
        /// that parent rung row start point and this isntruction's param
        /// <example>Example: <c>new Point(NORMAL_CONTACTS_WIDTH, 1)</c></example>
        /// </param>
        public IORefresh(Point startPosition)
            : base(startPosition)
        {
            // Will clear all existing operand(s)
            operandList.Clear();

            // Slot 0 is left without a prompt, since GetOperandPrompt always returns "S1" and only
            // slot 1 is written as an operand by AppendMnemonic.
            operandList.Add(new OperandStruct()); //Mnemonic S1
            operandList.Add(new OperandStruct());

            // DATA_TYPE_MAX leaves this instruction with no selectable data type, matching what
            // GetDataTypeOfEachOperand gives slot 0.
            dataType = EnumDataTypes.DATA_TYPE_MAX;

            // The end point is one element width to the right of the start, on the same row as the
            // current end.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            // The coil type has to be set before RetrieveMnemonicSymbolNameInfo, which runs next
            // and looks up names for the instruction.
            this.coilType = 1271;

            //Sets the mnemonic and symbol names
            RetrieveMnemonicSymbolNameInfo();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// This member returns a non-translatable param for the specified operand index.
        /// Each operand has a prompt in form of a non-translatable short text symbol that
        /// corresponds to that operand in the example expression.
        /// This will be useful for enumerating the operands in programming windows (i.e as shown
        /// in edit windows).
        /// </summary>
        /// <param name="operandIndex">From 0 to N where N is the number of operands.</param>
        /// <returns>The operand prompt for the specified operand.</returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            // Every index gets the same prompt, so callers have to pass 1 to get the label of the
            // only real operand.
            return "S1";
        }

        /// <remarks>
        /// VCF
        /// </remarks>
        /// <summary>
        /// Gets the monitor type based on the specified operand index and retrieves the symbol table element name.
        /// </summary>
        /// <param name="operandIndex">
        ///     The index of the operand.
        /// </param>
        /// <returns>
        /// A Globals.Enums.EnumMonitorRawDataType indicating the monitor type of the specified operand.
        /// </returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // Slot 1 is the only operand that is monitored as a constant.
            if (operandIndex == 1)
            {
                return 1;						// monitor type: MONITOR_BOOL_CONST
            }

            return 0;							// monitor type: MONITOR_BOOL
        }

        /// <summary>
        /// This member appends the mnemonic to a list of mnemonics.
        /// </summary>
        /// <param name="mnemonicList">The list of mnemonics to append to.</param>
        /// <param name="LODInstruction">The instruction name based from LOD file</param>
        /// <returns>True if everything were processed successfully.</returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            //Append the dedicated function mnemonic
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));

            //Append the first operand indicating the segment
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));

            return true;
        }

        /// <summary>
        /// This member gets the data type of the specified operand.
        /// </summary>
        /// <param name="operandIndex">The operand index.</param>
        /// <returns>Data type of the operand.</returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case -1:return EnumDataTypes.NoDataType;
                // Slot 0 keeps DATA_TYPE_MAX so it has no data type, the same as the instruction
                // itself.
                case 0:return EnumDataTypes.DATA_TYPE_MAX;
                case 1:return EnumDataTypes.NoDataType;
            }
            return EnumDataTypes.DATA_TYPE_MAX;
        }

        /// <summary>
        /// Number of the ocupied operand for each slots.
        /// </summary>
        /// <param name="operandIndex">
        ///     Index of the operand in list of operand.
        /// </param>
        /// <returns>
        ///     Number of ocupied operand.
        /// </returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                // Slot 0 reserves no addresses; slot 1 reserves exactly one.
                case 0:return 0;
                case 1:return 1;
            }

            return 0;
        }

        /// <summary>
        /// This member processes the I/O refresh instruction.
        /// </summary>
        /// <returns>A cross reference list.</returns>
        /// <param name="symbolTable">The current symbol table</param>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // The list is cleared before the base call, so entries from an earlier pass never
            // carry over.
            crossReferenceInfo.Clear();

            base.ProcessRungElement(symbolTable);

            string operand = GetOperand(1).AllocationNumber;
            // A timer or counter operand also gets a read entry for a derived internal relay.
            if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.OPERAND_TYPE_T_C)
            {
                MonitorOperand monitorOperand = new MonitorOperand(operand);
                // The relay number is the T/C number plus 300, written with four digits; for T5
                // that gives "M0305".
                monitorOperand = new MonitorOperand("M" + (monitorOperand.AllocationNumber + 300).ToString("0000"));
                // Index -1 marks this entry as not belonging to any operand slot.
                ProcessOperand(-1, (int)XREF_TYPE.OPERAND_READ, 1,
                    EnumDataTypes.NoDataType, monitorOperand.OperandString, symbolTable);
            }
            return crossReferenceInfo;
        }

        #endregion Public Methods
    }
}
