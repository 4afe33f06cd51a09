/*
 * An empty class with only a parameterless constructor and no state.
 */
namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class SymbolTable
    {
        public SymbolTable()
        {
        }
    }
}
