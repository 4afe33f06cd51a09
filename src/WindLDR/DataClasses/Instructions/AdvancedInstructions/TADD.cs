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
    /// This class represents the table add instruction and contains all its information.
    /// </summary>
    [Serializable()]
    public class TADD : AdvancedInstruction
    {
        #region Constructors

        /// <summary>
        /// This constructor creates a table add object.
        /// </summary>
        /// <param name="startPosition">
        /// The point where this instruction will start and that will correspond to
        /// that parent rung row start point and this isntruction's param
        /// <example>Example: <c>new Point(NORMAL_CONTACTS_WIDTH, 1)</c></example>
        /// </param>
        public TADD(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
			
			 // The prefix slot 0 also carries the mode value that is written out with the mnemonic
			 // and that changes the operand sizes.
			 operandList.Add(new OperandStruct());	 // Prefix
            operandList.Add(new OperandStruct());	 // Mnemonimc S1st operand only
            operandList.Add(new OperandStruct());	 //	Mnemonic S2nd operand
            operandList.Add(new OperandStruct());    //  Mnemonic D1 operand

            dataType = EnumDataTypes.DATA_TYPE_MAX;

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            // This must be set before RetrieveMnemonicSymbolNameInfo.
            this.coilType = 1345;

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
            switch (operandIndex)
            {
                case 1: return "S1";
                case 2: return "S2";
                case 3: return "D1";
                // The dash goes to index -2. Slot 0 has an edit window but no prompt.
                case -2: return "-";
            }

            return string.Empty;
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
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                        // All three operands are shown as time values.
                        return 14;		//Offline rung monitor: D100 = 88:45:52
            }

            return 0;							//Offline rung monitor: X001000 = ON/OFF
        }

        /// <summary>
        /// This member determines whether the specified operand can be edited by double clicking on it.
        /// </summary>
        /// <param name="operandIndex">The operand index.</param>
        /// <returns>
        /// True if the operand has easy editing support.
        /// </returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// This member gets the type of the operand field for this operand.
        /// </summary>
        /// <param name="operandIndex">The operand index.</param>
        /// <returns>Type of the data type for the specified operand.</returns>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0: return EnumOperandFieldType.EDIT_WINDOW;
                case 1:
                case 2:
                case 3:
                // Index 4 is not an operand here; it still gets an edit window, the same as the
                // default.
                case 4: return EnumOperandFieldType.EDIT_WINDOW;
            }

            return EnumOperandFieldType.EDIT_WINDOW;
        }

        /// <summary>
        /// This member returns the absolute number of times that the specified operand will
        /// be used during compilation since this number will affect Legal part checksum.
        /// The legal part checksum contains the serial number of a purchased unit and the maximum
        /// addresses used by each instruction.
        /// If the actual value used is more than the legal value stored on the unit, then check sum
        /// error will result.
        /// The absolute number of times that the operand will be used takes into account the number
        /// of times that the operand will be physically be replaced by the compiler.
        /// For example the number of 9 for word operands means that the word will be replaced by 9 actual
        /// bit references after compiling. For this reason, it is important to know the absolute number of
        /// times that an operand will be used to be able to choose proper memory size to avoid bits
        /// overlapping
        /// If the operand is not a bit, word, or function block, then a 0 must be returned.
        /// </summary>
        /// <param name="operandIndex">From 0 to N where N is the number of operands.</param>
        /// <returns>The number of times that the specified operand is to be used (e.g., 9 for word).</returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 1:
                case 3:
                    //the operand needs more space when the first operand is 1
                    if (GetOperand(0).AllocationNumber.Equals("1"))
                    {
                        // With prefix "1", S1 and D1 grow from 3 to 7 words, while S2 stays at 3.
                        // The comparison is an exact text match, so a value like "01" does not
                        // count.
                        return 7;
                    }

                    return 3;
                
                case 2:
                    return 3;
            }

            return 0;
        }

        /// <summary>
        /// This member appends the mnemonic to a list of mnemonics.
        /// </summary>
        /// <param name="mnemonicList">The list of mnemonics to append to.</param>
        /// <param name="LODInstruction">LOD instruction</param>
        /// <returns>True if everything were processed successfully.</returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            //Append the dedicated function mnemonic
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber));

            //Append symbol names
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            // The prefix is written with the mnemonic itself, and only the three operands follow
            // it.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));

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
                case -1: return EnumDataTypes.NoDataType;
                case 1: return EnumDataTypes.Bit;
                case 2: return EnumDataTypes.Bit;
                case 3: return EnumDataTypes.Bit;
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
            //initialize cross reference information.
            crossReferenceInfo.Clear();

            //base class call
            base.ProcessRungElement(symbolTable);

            //Process the M8003 as the sir to process cross reference
            ProcessOperand(-1,
                (int)XREF_TYPE.OPERAND_READ, 1, EnumDataTypes.NoDataType,
                specialInternalRelayM8003, symbolTable);

            // The M8003 entry comes from the specialInternalRelayM8003 field, not a literal string
            // as in STOH and Hour.
            return crossReferenceInfo;
        }

        #endregion Public Methods
    }
}
