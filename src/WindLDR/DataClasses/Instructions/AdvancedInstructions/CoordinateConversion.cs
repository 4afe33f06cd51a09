using System;
using System.Drawing;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This class represents the coordinate conversion instruction and contains all its information.
    /// </summary>
    [Serializable()]
    public class CoordinateConversion : AdvancedInstruction
    {
        #region Constructors

        /// <summary>
        /// This constructor creates a coordinate conversion object.
        /// </summary>
        /// <param name="startPosition">
        ///     The point where this instruction will start and that will correspond to
        ///     that parent rung row start point and this isntruction's param
        ///     <example>Example: <c>new Point(NORMAL_CONTACTS_WIDTH, 1)</c></example>
        /// </param>
        public CoordinateConversion(Point startPosition)
            : base(startPosition)
        {
            // The constructor sets no coil type or data type and does not call
            // RetrieveMnemonicSymbolNameInfo. A derived constructor such as ConvertXToY's has to
            // do this.
            operandList.Clear();

            operandList.Add(new OperandStruct()); //Prefix
            operandList.Add(new OperandStruct()); //Mnemonic S1
            operandList.Add(new OperandStruct()); //Mnemonic S2
            operandList.Add(new OperandStruct()); //Mnemonic D1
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

                // The prefix slot 0 gets no prompt.
                case 3:return "D1"; 
            }

            return string.Empty;
        }

        /// <summary>
        /// This member appends the mnemonic to a list of mnemonics.
        /// </summary>
        /// <param name="mnemonicList">The list of mnemonics to append to.</param>
        /// <param name="LODInstruction">The instruction name retrieve from LOD file</param>
        /// <returns>True if everything were processed successfully.</returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            //Append the dedicated function mnemonic
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));

            //Append symbol names
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            // The mnemonic symbol is followed by S1, S2 and D1, in that order.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));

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
                // The prefix slot can only be changed through the dialog.
                case 0:return false;
                case 1:
                case 2:
                case 3:return true;
            }

            return false;
        }

        #endregion Public Methods
    }
}
