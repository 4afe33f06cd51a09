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
    /// This class represents the sequence to half-byte instruction and contains all its information.
    /// </summary>
    [Serializable()]
    public class STOH : AdvancedInstruction
    {
        #region Constructors

        /// <summary>
        /// This constructor creates an sequence to half-byte object.
        /// </summary>
        /// <param name="startPosition">
        /// The point where this instruction will start and that will correspond to
        /// that parent rung row start point and this isntruction's param
        /// <example>Example: <c>new Point(NORMAL_CONTACTS_WIDTH, 1)</c></example>
        /// </param>
        public STOH(Point startPosition)
            : base(startPosition)
        {
            // Slot 0 is the prefix, slot 1 is S1 and slot 2 is D1. HTOS inherits this layout.
            operandList.Clear();

            operandList.Add(new OperandStruct()); //Prefix
            operandList.Add(new OperandStruct()); //Mnemonic S1                  
            operandList.Add(new OperandStruct()); //Mnemonic D1                  
            
            dataType = EnumDataTypes.DATA_TYPE_MAX;

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            // Set before RetrieveMnemonicSymbolNameInfo. HTOS overwrites it after this constructor
            // has already run once.
            this.coilType = 1350;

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
                case 2:return "D1";
                // The dash goes to index -2, and the prefix slot 0 has no prompt.
                case -2:return "-";
            }
            return string.Empty;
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
                    // The source is shown in binary and the destination as a time value; HTOS
                    // reverses these.
                    return 16;			 // Offline rung monitor: 0000000 00101101

                case 2:
                    return 14;           // Offline rung monitor: D100 = 88:45:52

                default:
                    return 0;				//Offline rung monitor: M900 = ON/OFF
            }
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
                case 0:
                    return 0;

                case 1:
                    return 1;

                case 2:
                    // Three 16-bit words, 48 bits in all, are reserved for the destination.
                    return 3;	// CONTROL DATE 3_WORD  16bis*3W=48bits
            }

            return 0;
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
            // The order of operands must match the order of the prompts.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));

            return true;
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
                case 0:
                        return 0;

                case 1:
                case 2:
                       // Each operand is counted once, and the prefix is not counted.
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
                case -1:return EnumDataTypes.NoDataType;
                case 0:return EnumDataTypes.DATA_TYPE_MAX;
                // The source is DINT and the destination is BIT; HTOS swaps these types.
                case 1:return EnumDataTypes.Long;			   // DATA_TYPE_DINT
                case 2:return EnumDataTypes.Bit;	            // DATA_TYPE_BIT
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

            // The M8003 read is recorded under index -1, which belongs to no operand slot.
            ProcessOperand(-1,
                (int)XREF_TYPE.OPERAND_READ, 1, EnumDataTypes.NoDataType,
                                 "M8003", symbolTable);

            return crossReferenceInfo;
        }
        #endregion Public Methods
    }
}
