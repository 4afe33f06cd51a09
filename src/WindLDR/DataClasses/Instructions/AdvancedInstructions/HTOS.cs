using System;
using System.Drawing;

using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;
using WindLDR.Globals;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This class represents the half-byte to sequence instruction and contains all its information.
    /// </summary>
    [Serializable()]
    public class HTOS : STOH
    {
        #region Constructors

        /// <summary>
        /// This constructor creates an half-byte to sequence object.
        /// </summary>
        /// <param name="startPosition">
        /// The point where this instruction will start and that will correspond to
        /// that parent rung row start point and this isntruction's param
        /// <example>Example: <c>new Point(NORMAL_CONTACTS_WIDTH, 1)</c></example>
        /// </param>
        public HTOS(Point startPosition)
            : base(startPosition)
        {
            // HTOS reuses the operand layout and mnemonic emission of STOH and replaces only its
            // coil type; this must be set before RetrieveMnemonicSymbolNameInfo.
            this.coilType = 1349;

            //Sets the mnemonic and symbol names
            RetrieveMnemonicSymbolNameInfo();
        }

        #endregion Constructors

        #region Public Methods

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
            // The monitor types are the reverse of STOH's: the source is a time value and the
            // result is shown in binary.
            switch (operand)
            {
                case 1:
                    return 14;           // Offline rung monitor: D100 = 88:45:52

                case 2:
                    return 16;			 // Offline rung monitor: 0000000 00101101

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
                case 0:return 0;
                // Three 16-bit words give 48 bits; these sizes are the reverse of STOH, where the
                // source is one word and the destination three.
                case 1:return 3;	// ZONE SETTING 3_WORD  16bis*3W=48bits
                case 2:return 1;	// RESULT      1_WORD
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
                case 0:return EnumDataTypes.DATA_TYPE_MAX;
                case 1:return EnumDataTypes.Bit;
                // The data types are also swapped from STOH, with a BIT source and a DINT result.
                case 2:return EnumDataTypes.Long;			    // DATA_TYPE_DINT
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

            // The base call alone makes the cross-reference, so the M8003 read entry that STOH
            // adds is left out here.
            base.ProcessRungElement(symbolTable);

            return crossReferenceInfo;
        }

        #endregion Public Methods
    }
}
