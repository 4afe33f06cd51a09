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
    /// This class represents the convert word to double instruction and contains all its information.
    /// </summary>
    [Serializable()]
    public class ConvertXToY : CoordinateConversion
    {
        #region Constructors

        /// <summary>
        /// This constructor creates a convert word to double object.
        /// </summary>
        /// <param name="startPosition">
        /// The point where this instruction will start and that will correspond to
        /// that parent rung row start point and this isntruction's param
        /// <example>Example: <c>new Point(NORMAL_CONTACTS_WIDTH, 1)</c></example>
        /// </param>
        public ConvertXToY(Point startPosition)
            : base(startPosition)
        {
            // Data type is set before the coil type and the name lookup. It also selects D1's type
            // and monitor format.
            dataType = EnumDataTypes.Integer;

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            // This must be set before RetrieveMnemonicSymbolNameInfo.
            this.coilType = 1135;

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
                // For a T or C address, only slots 2 and 3 get timer monitor types. Other slots
                // fall through to the general switch below.
                switch (operandIndex)
                {
                    case 2:
                    {
                        switch (GetDataType())
                        {
                            case EnumDataTypes.Bit:             // DATA_TYPE_BIT
                            case EnumDataTypes.Integer:             // DATA_TYPE_INT
                                return 23;	//Offline rung monitor: T/C10000 = (normal contact open / 100 msec. count)T100 7.5

                            case EnumDataTypes.Long:            // DATA_TYPE_DINT
                            case EnumDataTypes.DATA_TYPE_LINT:            // DATA_TYPE_LINT
                                return 25;	//Offline rung monitor: T/C10000 = (normal contact open / 100 msec. count)

                        }

                       // A data type not listed here shows T/C S2 as type 0.
                       return 0;
                    }                    

                    case 3:
                    {
                        switch (GetDataType())
                        {
                            case EnumDataTypes.Bit:             // DATA_TYPE_BIT
                                return 27;	//Offline rung monitor: T/C10000 = (normal contact open / 0.01 sec. count)T100 7.5

                            case EnumDataTypes.Integer:             // DATA_TYPE_INT
                                return 28;	//Offline rung monitor: T/C10000 = (normal contact open / 10 ms count)

                            case EnumDataTypes.Long:            // DATA_TYPE_DINT
                                return 29;	//Offline rung monitor: T/C10000 = (normal contact open / 100 ms count)

                            case EnumDataTypes.DATA_TYPE_LINT:            // DATA_TYPE_LINT
                                return 30;	//Offline rung monitor: T/C10000 = (normal contact open / 1 sec. count)

                        }

                        return 0;
                    }
                } // PRQA S 6080
            } // PRQA S 6080

            // For addresses that are not T or C, S2 is always type 14, and D1 follows the
            // instruction's data type.
            switch (operandIndex)
            {
                case 2:return 14;	//Offline rung monitor: D1000 = -500

                case 3:
                {
                    switch (GetDataType())
                    {
                        case EnumDataTypes.Bit:             // DATA_TYPE_BIT
                            return 14;	//Offline rung monitor: D1000 = -1200.5

                        case EnumDataTypes.Integer:             // DATA_TYPE_INT
                            return 15;	//Offline rung monitor: D1000 = -5

                        case EnumDataTypes.Long:            // DATA_TYPE_DINT
                            return 16;	//Offline rung monitor: D1000 = 27

                        case EnumDataTypes.DATA_TYPE_LINT:            // DATA_TYPE_LINT
                            return 17;	//Offline rung monitor: D1000 = -3276.7

                        case EnumDataTypes.Word:     // DATA_TYPE_SINGLE_WORD
                            return 20;	//Offline rung monitor:  9036
                    }

                    return 0;
                } // PRQA S 6080
                
                case 0:
                case 1:return 0;
            }

            return 0;				// Not supported at this time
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
                case 2:return EnumDataTypes.Bit;
                // D1 takes the instruction's current data type, so changing dataType changes the
                // type of D1.
                case 3:return this.dataType;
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
                case 0:
                // The prefix and S1 reserve no addresses; S2 and D1 reserve one each.
                case 1:return 0;
                case 2:
                case 3:return 1;
            }

            return 0;				// Not supported at this time
        }

        #endregion Public Methods
    }
}
