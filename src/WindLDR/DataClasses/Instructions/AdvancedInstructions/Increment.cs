using System;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This class implements the business instance of a Increment Instruction
    /// A Increment Instruction is an RungElement.
    /// </summary>
    [Serializable()]
    public class Increment : IncrementDecrement
    {
        #region Constructor

        /// <summary>
        /// This constructor assigns the passed in position as the start-position.
        /// </summary>
        /// <param name="startPosition"></param>
        public Increment(Point startPosition)
            : base(startPosition)
        {
            // Only the coil type is set here, and the operand layout comes from
            // IncrementDecrement.
            this.coilType = EnumCoilSimpleTypes.AdvInc;
            this.RetrieveMnemonicSymbolNameInfo();
        }

        #endregion
    }
}
