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

        /// <summary>
        /// Returns the setting stored at index of the communication data, or -1 when the index
        /// cannot be read or the value does not convert.
        /// </summary>
        public int GetFunctionSetting(int index)
        {
            try
            {
                return System.Convert.ToInt32(communicationData[index]);
            }
            catch
            {
                return -1;
            }
        }
    }
}
