using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.BoxElements
{
    /// <summary>
    /// The single output down box (SOTD, coil type 1013): turns its output on for one scan at the
    /// falling edge of its input; otherwise as the single output up box.
    /// </summary>
    [Serializable()]
    public class SingleOutputDown : SingleOutputUp
    {
        public SingleOutputDown(Point startPosition)
            : base(startPosition)
        {
            coilType = 1013;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
