using System;
using System.Drawing;

using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;
using WindLDR.Globals;
using WindLDR.Globals.Structures;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This class represents the hour instruction and contains all its information.
    /// </summary>
    [Serializable()]
    public class Hour : AdvancedInstruction
    {
        #region Constructors

        /// <summary>
        /// This constructor creates an hour instruction.
        /// </summary>
        /// <param name="startPosition">
        ///     The point where this instruction will start and that will correspond to
        ///     that parent rung row start point and this instruction's param
        ///     <example>Example: <c>new Point(NORMAL_CONTACTS_WIDTH, 1)</c></example>
        /// </param>
        public Hour(Point startPosition)
            : base(startPosition)
        {          
            // Operand 0 is the prefix slot, and operands 1 to 4 map to S1, D1, D2 and D3.
            operandList.Clear();

            operandList.Add(new OperandStruct()); //Prefix
            operandList.Add(new OperandStruct()); //Mnemonic S1
            operandList.Add(new OperandStruct()); //Mnemonic D1
            operandList.Add(new OperandStruct()); //Mnemonic D2
            operandList.Add(new OperandStruct()); //Mnemonic D3

            // DATA_TYPE_MAX means the instruction has no selectable data type.
            dataType = EnumDataTypes.DATA_TYPE_MAX;

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            // This must be set before RetrieveMnemonicSymbolNameInfo runs below.
            this.coilType = 1347;

            //Sets the mnemonic and symbol names
            RetrieveMnemonicSymbolNameInfo();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// This member returns a non-translatable param for the specified operand index.
        /// </summary>
        /// <param name="operandIndex">From 0 to N where N is the number of operands.</param>
        /// <returns>The operand prompt for the specified operand.</returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:return "S1";	
                case 2:return "D1";	
                case 3:return "D2";
                case 4:return "D3";
                // Index -1 shows a dash, and the prefix slot 0 gets no prompt.
                case -1:return "-";
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the type of the operand field for the operand corresponding to the specified index.
        /// </summary>
        /// <param name="operandIndex">The operand index.</param>
        /// <returns>Type of the data type for the specified operand.</returns>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            switch (operandIndex)
            {
                // Only the prefix slot is a combo box.
                case 0: return EnumOperandFieldType.COMBO_BOX;
                //
                // All arguments use the Edit Dialog
                //
                case 1:
                case 2:
                case 3:
                case 4:
                        return EnumOperandFieldType.EDIT_WINDOW;
            }

            return EnumOperandFieldType.EDIT_WINDOW;
        }

        /// <summary>
        /// This member appends the mnemonic to a list of mnemonics.
        /// </summary>
        /// <param name="mnemonicList">The list of mnemonics to append to.</param>
        /// <param name="LodInstruction">The instruction name based from LOD file</param>
        /// <returns>True if everything were processed successfully.</returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LodInstruction)
        {
            //Append the dedicated function mnemonic
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));

            //Append symbol names
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            // Operands must be written in S1, D1, D2, D3 order, because the mnemonic list is
            // positional.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));

            return true;
        }

        /// <remarks>
        /// VCF
        /// </remarks>
        /// <summary>
        /// Gets the monitor type based on the specified operand index and retrieves the symbol table element name.
        /// </summary>
        /// <param name="operand">
        ///     The index of the operand.
        /// </param>
        /// <returns>
        /// A Globals.Enums.EnumMonitorRawDataType indicating the monitor type of the specified operand.
        /// </returns>
        public override int GetRawMonitorType(int operand, string allocationNumber)
        {

            switch (operand)
            {
                case 1:
                    // Slots 1, 2 and 4 are shown as time values; only slot 3 uses type 1.
                    return 14;          // Offline rung monitor: D100 = 88:45:52
                case 2:
                    return 14;          // Offline rung monitor: D100 = 88:45:52
                case 3:
                    return 1;
                case 4:
                    return 14;          // Offline rung monitor: D100 = 88:45:52
            }

            // Any other index is shown as on/off.
            return 0;   //Offline rung monitor: M900 = ON/OFF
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
                // S1 and D1 each cover three consecutive words, D2 covers one and D3 covers two;
                // these sizes reserve the address range.
                case 1:return 3;
                case 2:return 3;
                case 3:return 1;
                case 4:return 2;
            }

            return 0;
        }

        /// <summary>
        /// This member returns whether the specified operand can be edited with double clicking.
        /// </summary>
        /// <param name="operandIndex">The operand index.</param>
        /// <returns>True if operand supports easy editing by double clicking.</returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the number of successive operands this operand takes. For example, an operand of 10 takes
        /// other 9 next operands. It is a special case for analog map instructions but should be implemented in
        /// the abstract base class in order to be usable in the functionality extraction done in primtopWnd class.
        /// </summary>
        /// <param name="operandIndex">Index of the operand counted from the second one to ensure proper data access by arrays.</param>
        /// <returns>The number of extra operands for the specified operand.</returns>
        public override int GetRepeatCount(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                        // Each of the four operands is counted once.
                        return 1;
            }

            return 0;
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
                case -1:
                    return EnumDataTypes.NoDataType;

                case 1:
                    return EnumDataTypes.Bit;

                case 2:
                    return EnumDataTypes.Bit;

                case 3:             
                    // D2 has no data type, the same as the special slot -1.
                    return EnumDataTypes.NoDataType;             // DATA_TYPE_NONE

                case 4:
                    return EnumDataTypes.Bit;
            }

            return EnumDataTypes.DATA_TYPE_MAX;
        }

        /// <summary>
        /// This member processes this advanced function instruction.
        /// </summary>
        /// <returns>A cross reference list.</returns>
        /// <param name="symbolTable">The current symbol table</param>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();
            base.ProcessRungElement(symbolTable);

            // M8003 is always recorded as read, using index -1 because it belongs to no operand
            // slot.
            ProcessOperand(-1, (int)XREF_TYPE.OPERAND_READ, 1,
                                 EnumDataTypes.NoDataType, "M8003", symbolTable);

            return crossReferenceInfo;
        }
        #endregion Public Methods
    }
}
