using System.Data;

namespace FBDConfigurationManagement
{
    /// <summary>
    /// The function block catalogue: one row of the "FunctionBlock" table per block the FBD
    /// editor offers, with the PLC types that support it.
    /// </summary>
    public class PLCFunctionBlock : DataSet
    {
        /// <summary>
        /// Creates the empty catalogue with its "FunctionBlock" table.
        /// </summary>
        public PLCFunctionBlock()
        {
            DataSetName = "PLCFunctionBlock";
            Tables.Add(new FunctionBlockDataTable());
        }

        /// <summary>
        /// The table of function blocks.
        /// </summary>
        public FunctionBlockDataTable FunctionBlock => (FunctionBlockDataTable)Tables["FunctionBlock"];

        /// <summary>
        /// Table of function blocks; its rows are FunctionBlockRow.
        /// </summary>
        public class FunctionBlockDataTable : DataTable
        {
            public FunctionBlockDataTable() : base("FunctionBlock")
            {
                Columns.Add("ID", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("DisplayText", typeof(string));
                Columns.Add("Inputs", typeof(int));
                Columns.Add("Outputs", typeof(int));
                Columns.Add("Symbol", typeof(string));
                Columns.Add("FunctionBlockID", typeof(byte));
                Columns.Add("BinaryCodeTotalBytes", typeof(ushort));
                Columns.Add("HelpID", typeof(int));
                Columns.Add("CursorID", typeof(int));
                Columns.Add("Category", typeof(string));
                Columns.Add("CanCompare", typeof(bool));
                Columns.Add("PLCTypes", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FunctionBlockRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(FunctionBlockRow);
            }
        }

        /// <summary>
        /// One function block of the catalogue.
        /// </summary>
        public class FunctionBlockRow : DataRow
        {
            internal FunctionBlockRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The block's FBType number as text.
            /// </summary>
            public string ID => this["ID"] as string;

            /// <summary>
            /// Names of the PLC types (EnumPLCTypes) that support the block, separated by ';';
            /// empty when every PLC type does.
            /// </summary>
            public string PLCTypes => this["PLCTypes"] as string ?? string.Empty;
        }
    }
}
