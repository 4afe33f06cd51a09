using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Base of the FT1A pulse macros (PULS, PWM, RAMP, ZRN): each writes its mnemonics from the
    /// cell where it stands.
    /// </summary>
    public abstract class FT1AMacro : AdvancedInstruction
    {
        protected FT1AMacro(Point startPosition)
            : base(startPosition)
        { }

        /// <summary>
        /// Appends the mnemonics of the macro placed at the given cell.
        /// </summary>
        public abstract void AppendMnemonics(IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, Point point);

        public override bool AppendMnemonicEx(IMnemonicList mnemonicList, string LODInstruction, ISymbolTable symbolTable, int restoration)
        {
            this.AppendMnemonics(mnemonicList, LODInstruction, symbolTable, this.GetStartPosition(0));
            return true;
        }
    }
}
