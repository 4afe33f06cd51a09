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
    /// This class represents the table subtraction instruction and contains all its information.
    /// </summary>
    [Serializable()]
    public class TSUB : AdvancedInstruction
    {
        #region Constructors

        /// <summary>
        /// This constructor creates a table subtraction object.
        /// </summary>
        /// <param name="startPosition">
        /// The point where this instruction will start and that will correspond to
        /// that parent rung row start point and this isntruction's param
        /// <example>Example: <c>new Point(NORMAL_CONTACTS_WIDTH, 1)</c></example>
        /// </param>
        public TSUB(Point startPosition)
            : base(startPosition)
        {            
            operandList.Clear();

            // The layout is the same as TADD: prefix, S1, S2, D1.
            operandList.Add(new OperandStruct());	 // Prefix
            operandList.Add(new OperandStruct());	 // Mnemonimc S1st operand only
            operandList.Add(new OperandStruct());	 //	Mnemonic S2nd operand
            operandList.Add(new OperandStruct());    //  Mnemonic D1 operand

            dataType = EnumDataTypes.DATA_TYPE_MAX;

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            // This must be set before RetrieveMnemonicSymbolNameInfo.
            this.coilType = 1346;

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
                case 1:return "S1";
                case 2:return "S2";
                case 3:return "D1";
                // The dash goes to index -2, and slot 0 has no prompt.
                case -2:return "-";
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
                case 0: return EnumOperandFieldType.EDIT_WINDOW;
                case 1: return EnumOperandFieldType.EDIT_WINDOW;
                case 2: return EnumOperandFieldType.EDIT_WINDOW;
                case 3: return EnumOperandFieldType.EDIT_WINDOW; 
            }

            return EnumOperandFieldType.EDIT_WINDOW;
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
                    return 14;			//Offline rung monitor: D100 = 88:45:52
            }

            return 0;													//Offline rung monitor: X001000 = ON/OFF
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

        /// <remarks>
        /// VCF
        /// </remarks>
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
                //
                //The operand needs more space when the first operand is 1
                //
                case 1:
                case 3:
                    // Only the exact text "1" widens S1 and D1 to 7 words; every other value gives
                    // 3.
                    if (GetOperand(0).AllocationNumber.Equals("1"))
                    {
                        return 7; 
                    }

                    return 3;
                
                case 2:return 3;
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
            // The mode value in slot 0 is written with the mnemonic header, not as a separate
            // operand.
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
                (int)XREF_TYPE.OPERAND_READ, 1, EnumDataTypes.NoDataType, specialInternalRelayM8003, symbolTable);

            // This returns the base entries plus the M8003 read.
            return crossReferenceInfo;
        }

        #endregion Public Methods
    }
}
