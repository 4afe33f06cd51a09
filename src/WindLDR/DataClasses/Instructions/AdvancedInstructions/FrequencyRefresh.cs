using System;
using System.Collections.Generic;
using System.Drawing;

using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;
using WindLDR.Globals;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This class represents the frequency refresh instruction and contains all its information.
    /// </summary>
    [Serializable()]
    public class FrequencyRefresh : HighSpeedCounterRefresh
    {
        #region Constructors

        /// <summary>
        /// This constructor creates an Frequency refresh object.
        /// </summary>
        /// <param name="startPosition">
        ///    The point where this instruction will start and that will correspond to
        ///    that parent rung row start point and this instruction's param
        ///    <example>Example: <c>new Point(NORMAL_CONTACTS_WIDTH, 1)</c></example>
        /// </param>
        public FrequencyRefresh(Point startPosition)
            : base(startPosition)
        {
            // The Frequency Refresh instruction has the same settings as the High Speed Counter Refresh instruction,
            // only the coilType member of this object is set to the instruction integer
            this.coilType = 1314;

            //Sets the mnemonic and symbol names
            RetrieveMnemonicSymbolNameInfo();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// This member gets the data type of the specified operand.
        /// </summary>
        /// <param name="operandIndex">The operand index.</param>
        /// <returns>Data type of the operand.</returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Negative indexes are special slots: -2 holds the DINT registers and -1 is bit-typed.
            switch (operandIndex)
            {
                case -2:return EnumDataTypes.Long;
                case -1:return EnumDataTypes.Bit;
                case 0:return EnumDataTypes.DATA_TYPE_MAX;
            }

            return EnumDataTypes.DATA_TYPE_MAX;
        }

        /// <summary>
        /// This member processes the frequency refresh instruction.
        /// </summary>
        /// <returns>A cross reference list.</returns>
        /// <param name="symbolTable">The current symbol table</param>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();

            // Every special register is recorded with BIT type, whatever its real width.
            EnumDataTypes frequencyDataType = EnumDataTypes.Bit;
            // Store the Freq Registers of the specified channel
            int iFreqChannel = 0;
            // A channel that fails to parse leaves iFreqChannel at 0, so channel 0's registers are
            // used.
            int.TryParse(GetOperand(0).AllocationNumber, out iFreqChannel);

            // The register list depends on the PLC type. If it is empty, no cross-reference
            // entries are added.
            List<string> specialDataRegistersForFreq = PLCTypeDependentFunctionality.Instance.GetCorrespondingSpecialDataRegisterForFRQRF(iFreqChannel);
            for (int index = 0; index < specialDataRegistersForFreq.Count; index++)
            {
                // base.ProcessRungElement is not called here, so only these special registers
                // appear in the cross-reference.
                ProcessOperand(0,(int)XREF_TYPE.OPERAND_READ, 1,
                frequencyDataType, specialDataRegistersForFreq[index], symbolTable);
            }
            return crossReferenceInfo;
        }
        #endregion Public Methods
    }
}
