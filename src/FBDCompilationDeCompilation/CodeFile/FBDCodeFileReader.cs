using System.Linq;

using FBD.CommonEnumerations;
using FBDConfigurationManagement;

namespace FBDCompilationDeCompilation.CodeFile
{
    /// <summary>
    /// Helpers for reading the function block area of a code file.
    /// </summary>
    public static class FBDCodeFileReader
    {
        /// <summary>
        /// Returns the block type whose function block ID (the first byte of a block record in
        /// the code file) is the given byte, among the blocks the selected PLC supports;
        /// FBType.NONE when no block has that ID.
        /// </summary>
        /// <param name="functionBlockID">first byte of the block record</param>
        public static FBType GetBlockType(byte functionBlockID)
        {
            PLCFunctionBlock.FunctionBlockRow row = FBConfigurationDataHandler.Instance.ReadFunctionBlocksSupportedByPLC()
                .FunctionBlock.Rows.Cast<PLCFunctionBlock.FunctionBlockRow>()
                .FirstOrDefault(r => !r.IsNull("FunctionBlockID") && (byte)r["FunctionBlockID"] == functionBlockID);
            return row == null ? FBType.NONE : (FBType)int.Parse(row.ID);
        }
    }
}
