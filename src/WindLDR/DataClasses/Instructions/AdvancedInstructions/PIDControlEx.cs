using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The PID instruction of the controllers that keep communication data with it (coil type 1310,
    /// chosen for FC5A and FC6A); its operands and mnemonics are those of <see cref="PIDControl"/>.
    /// </summary>
    [Serializable()]
    public class PIDControlEx : PIDControl
    {
        public PIDControlEx(Point startPosition)
            : base(startPosition)
        {
            this.coilType = 1310;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
