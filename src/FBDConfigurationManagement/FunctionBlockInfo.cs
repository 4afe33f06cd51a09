using FBCommonInterfaces;
using FBD.CommonEnumerations;

namespace FBDConfigurationManagement
{
    /// <summary>
    /// The static details of one function block type, read from a row of the function block
    /// catalogue; the block factory builds blocks from it.
    /// </summary>
    public class FunctionBlockInfo : IFunctionBlockInfo
    {
        /// <summary>
        /// Reads the details of a catalogue row.
        /// </summary>
        /// <param name="row">row of the "FunctionBlock" table</param>
        public FunctionBlockInfo(PLCFunctionBlock.FunctionBlockRow row)
        {
            FunctionBlockType = (FBType)int.Parse(row.ID);
            FunctionBlockName = row["Name"] as string ?? string.Empty;
            FunctionBlockDisplayText = row["DisplayText"] as string ?? FunctionBlockName;
            TotalInputs = row.IsNull("Inputs") ? 0 : (int)row["Inputs"];
            TotalOutputs = row.IsNull("Outputs") ? 0 : (int)row["Outputs"];
            BlockSymbol = row["Symbol"] as string ?? string.Empty;
            FunctionBlockID = row.IsNull("FunctionBlockID") ? (byte)0 : (byte)row["FunctionBlockID"];
            BinaryCodeTotalBytes = row.IsNull("BinaryCodeTotalBytes") ? (ushort)0 : (ushort)row["BinaryCodeTotalBytes"];
            HelpID = row.IsNull("HelpID") ? 0 : (int)row["HelpID"];
            CursorID = row.IsNull("CursorID") ? 0 : (int)row["CursorID"];
            MainCategory = row["Category"] as string ?? string.Empty;
            CanCompareFunctionBlock = !row.IsNull("CanCompare") && (bool)row["CanCompare"];
        }

        public FBType FunctionBlockType { get; }

        public string FunctionBlockName { get; set; }

        public string FunctionBlockDisplayText { get; }

        public int TotalInputs { get; }

        public int TotalOutputs { get; }

        public string BlockSymbol { get; }

        public string MainCategory { get; set; }

        public byte FunctionBlockID { get; }

        public ushort BinaryCodeTotalBytes { get; }

        public int HelpID { get; }

        public int CursorID { get; }

        public bool CanCompareFunctionBlock { get; set; }
    }
}
