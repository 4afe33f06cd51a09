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
    /// This class represents the label call instruction and contains all its information.
    /// </summary>
    [Serializable()]
    public class LabelCall : AdvancedInstruction
    {
        #region Constructors

        /// <summary>
        /// This constructor creates a label call object.
        /// </summary>
        /// <param name="startPosition">
        /// The point where this instruction will start and that will correspond to
        /// that parent rung row start point and this isntruction's param
        /// <example>Example: <c>new Point(NORMAL_CONTACTS_WIDTH, 1)</c></example>
        /// </param>
        public LabelCall(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();

            // Operand 0 is a placeholder, and slot 1 holds the label number written by
            // AppendMnemonic.
            operandList.Add(new OperandStruct()); //Mnemonic S1                 
            operandList.Add(new OperandStruct());

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            // This must be set before RetrieveMnemonicSymbolNameInfo, which reads it.
            this.coilType = 1130;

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
            // The same prompt is returned for every index.
            return "S1";
        }

        /// <summary>
        /// This member appends the mnemonic to a list of mnemonics.
        /// </summary>
        /// <param name="mnemonicList">The list of mnemonics to append to.</param>
        /// <returns>True if everything were processed successfully.</returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            //Append the dedicated function mnemonic
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));

            //Append the first operand indicating the segment
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));

            return true;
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
            //
            // PRQA S 3358 1
            // MISRA C++-Rule 5-2-6: Required to retrieve allocation number text [R1564]
            //
            if ((allocationNumber.Length > 0) && ((allocationNumber[0] == 'T') || (allocationNumber[0] == 'C')))
            {
                // A T or C address in slot 1 is shown in timer units rather than as a plain
                // constant.
                if (operandIndex == 1)							// operand C100, T100 must be monitored as a C or T
                {
                    return 4;									// monitor type: MONITOR_MSEC_SEC
                }
            }

            // Any other address in slot 1 falls through to the non-timer constant type.
            if (operandIndex == 1)
            {
                return 3;										// monitor type: MONITOR_NONTIMER_CONST
            }

            // Slot 0 and all remaining indexes use the plain non-timer monitor type.
            return 0;											// monitor type: MONITOR_NONTIMER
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
                // Only slot 1 takes up an address.
                case 0:return 0;
                case 1:return 1;
            }

            return 0;
        }

        #endregion Public Methods
    }
}
