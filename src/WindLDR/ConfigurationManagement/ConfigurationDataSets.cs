using System;
using System.Data;

namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// Helpers for the typed configuration data sets: columns, nested parent/child links and
    /// typed reads that fail like generated typed rows do when a value is missing.
    /// </summary>
    internal static class DataSetBuilder
    {
        internal static DataColumn AddColumn(DataTable table, string name, Type type)
        {
            return table.Columns.Add(name, type);
        }

        /// <summary>
        /// Adds a column read from and written to an attribute of the row's element.
        /// </summary>
        internal static DataColumn AddAttribute(DataTable table, string name, Type type)
        {
            DataColumn column = table.Columns.Add(name, type);
            column.ColumnMapping = MappingType.Attribute;
            return column;
        }

        /// <summary>
        /// Links parent rows to nested child elements through a hidden counter column named
        /// "&lt;Parent&gt;_Id", as ReadXml does for nested elements.
        /// </summary>
        internal static void AddNestedRelation(DataSet dataSet, DataTable parent, DataTable child)
        {
            string keyName = parent.TableName + "_Id";
            DataColumn parentKey = parent.Columns[keyName];
            if (parentKey == null)
            {
                parentKey = new DataColumn(keyName, typeof(int), null, MappingType.Hidden);
                parent.Columns.Add(parentKey);
                parentKey.AutoIncrement = true;
                parentKey.AutoIncrementSeed = 0;
                parentKey.AutoIncrementStep = 1;
                parentKey.AllowDBNull = false;
                parentKey.Unique = true;
            }
            DataColumn childKey = new DataColumn(keyName, typeof(int), null, MappingType.Hidden);
            child.Columns.Add(childKey);
            DataRelation relation = new DataRelation(parent.TableName + "_" + child.TableName, parentKey, childKey);
            relation.Nested = true;
            dataSet.Relations.Add(relation);
        }

        /// <summary>
        /// Adds the text of a repeated simple element as the column "&lt;Table&gt;_Column".
        /// </summary>
        internal static void AddSimpleContent(DataTable table)
        {
            DataColumn column = table.Columns.Add(table.TableName + "_Column", typeof(string));
            column.ColumnMapping = MappingType.SimpleContent;
        }

        internal static T Get<T>(DataRow row, string column)
        {
            try
            {
                return (T)row[column];
            }
            catch (InvalidCastException e)
            {
                throw new StrongTypingException("The value for column '" + column + "' in table '" + row.Table.TableName + "' is DBNull.", e);
            }
        }
    }

    /// <summary>
    /// A table whose rows are created as <typeparamref name="TRow"/>, so that Select and the row
    /// indexer give typed rows.
    /// </summary>
    public class TypedTable<TRow> : DataTable where TRow : DataRow
    {
        private readonly Func<DataRowBuilder, TRow> createRow;

        public TypedTable(string tableName, Func<DataRowBuilder, TRow> createRow) : base(tableName)
        {
            this.createRow = createRow;
        }

        public int Count
        {
            get { return this.Rows.Count; }
        }

        public TRow this[int index]
        {
            get { return (TRow)this.Rows[index]; }
        }

        protected override DataTable CreateInstance()
        {
            return new TypedTable<TRow>(this.TableName, this.createRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return this.createRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }
    }

    /// <summary>
    /// Instruction file of one controller (for example FC6A-C24XXXEIns.xml): the instruction ids
    /// it offers with their ports, outputs, maximum quantity and data types.
    /// </summary>
    public class DSPLCInstructions : DataSet
    {
        public DSPLCInstructions() : base("PLCInstructionsSet")
        {
            DataTable instructions = new DataTable("PLCInstructions");
            DataSetBuilder.AddColumn(instructions, "InstructionId", typeof(int));
            DataSetBuilder.AddColumn(instructions, "Ports", typeof(string));
            DataSetBuilder.AddColumn(instructions, "Outputs", typeof(string));
            DataSetBuilder.AddColumn(instructions, "MaxQuantity", typeof(string));
            Tables.Add(instructions);
            TypedTable<DataTypeRow> dataTypes = new TypedTable<DataTypeRow>("DataType", b => new DataTypeRow(b));
            DataSetBuilder.AddSimpleContent(dataTypes);
            Tables.Add(dataTypes);
            DataSetBuilder.AddNestedRelation(this, instructions, dataTypes);
        }

        /// <summary>
        /// A data type name allowed for the instruction of its parent row.
        /// </summary>
        public class DataTypeRow : DataRow
        {
            internal DataTypeRow(DataRowBuilder rb) : base(rb) { }

            public string DataType_Column
            {
                get { return DataSetBuilder.Get<string>(this, "DataType_Column"); }
            }
        }
    }

    /// <summary>
    /// Instructions.xml: every instruction of every controller with its names, category, cursor
    /// and icon.
    /// </summary>
    public class DSInstructionList : DataSet
    {
        private readonly TypedTable<InstructionRow> instructionTable;

        public DSInstructionList() : base("InstructionList")
        {
            instructionTable = new TypedTable<InstructionRow>("Instruction", b => new InstructionRow(b));
            DataSetBuilder.AddColumn(instructionTable, "InstructionId", typeof(int));
            DataSetBuilder.AddColumn(instructionTable, "InstructionName", typeof(string));
            DataSetBuilder.AddColumn(instructionTable, "InstructionType", typeof(string));
            DataSetBuilder.AddColumn(instructionTable, "InstructionCategory", typeof(string));
            DataSetBuilder.AddColumn(instructionTable, "ToolTip", typeof(string));
            DataSetBuilder.AddColumn(instructionTable, "ShowInToolBar", typeof(string));
            DataSetBuilder.AddColumn(instructionTable, "CursorID", typeof(int));
            DataSetBuilder.AddColumn(instructionTable, "IconID", typeof(int));
            DataSetBuilder.AddColumn(instructionTable, "MnemonicSymbol", typeof(string));
            DataSetBuilder.AddColumn(instructionTable, "SymbolName", typeof(string));
            DataSetBuilder.AddColumn(instructionTable, "HelpID", typeof(string));
            Tables.Add(instructionTable);
        }

        /// <summary>
        /// The Instruction table.
        /// </summary>
        public TypedTable<InstructionRow> InstructionList
        {
            get { return instructionTable; }
        }

        public class InstructionRow : DataRow
        {
            internal InstructionRow(DataRowBuilder rb) : base(rb) { }

            public string MnemonicSymbol
            {
                get { return DataSetBuilder.Get<string>(this, "MnemonicSymbol"); }
                set { this["MnemonicSymbol"] = value; }
            }

            public string SymbolName
            {
                get { return DataSetBuilder.Get<string>(this, "SymbolName"); }
                set { this["SymbolName"] = value; }
            }

            public string InstructionCategory
            {
                get { return DataSetBuilder.Get<string>(this, "InstructionCategory"); }
                set { this["InstructionCategory"] = value; }
            }
        }
    }

    /// <summary>
    /// Cursor.xml: cursor id and cursor name.
    /// </summary>
    public class DSCursorSet : DataSet
    {
        public DSCursorSet() : base("CursorSet")
        {
            DataTable cursor = new DataTable("Cursor");
            DataSetBuilder.AddColumn(cursor, "CursorID", typeof(int));
            DataSetBuilder.AddColumn(cursor, "CursorName", typeof(string));
            Tables.Add(cursor);
        }
    }

    /// <summary>
    /// Icon.xml: icon id and icon name.
    /// </summary>
    public class DSIconList : DataSet
    {
        public DSIconList() : base("IconList")
        {
            DataTable icon = new DataTable("Icon");
            DataSetBuilder.AddColumn(icon, "IconID", typeof(int));
            DataSetBuilder.AddColumn(icon, "IconName", typeof(string));
            Tables.Add(icon);
        }
    }

    /// <summary>
    /// plclist.xml: the controllers.
    /// </summary>
    public class DSPLCList : DataSet
    {
        private readonly TypedTable<PLCInfoRow> plcInfoTable;

        public DSPLCList() : base("PLCList")
        {
            plcInfoTable = new TypedTable<PLCInfoRow>("PLCInfo", b => new PLCInfoRow(b));
            DataSetBuilder.AddColumn(plcInfoTable, "PLCID", typeof(int));
            DataSetBuilder.AddColumn(plcInfoTable, "PLCName", typeof(string));
            DataSetBuilder.AddColumn(plcInfoTable, "configurationPath", typeof(string));
            DataSetBuilder.AddColumn(plcInfoTable, "isObsoletePLCType", typeof(bool));
            Tables.Add(plcInfoTable);
        }

        public TypedTable<PLCInfoRow> PLCInfo
        {
            get { return plcInfoTable; }
        }

        public class PLCInfoRow : DataRow
        {
            internal PLCInfoRow(DataRowBuilder rb) : base(rb) { }

            public int PLCID { get { return DataSetBuilder.Get<int>(this, "PLCID"); } }

            public string PLCName { get { return DataSetBuilder.Get<string>(this, "PLCName"); } }

            /// <summary>
            /// Optional; empty when the file gives none.
            /// </summary>
            public string configurationPath { get { return IsNull("configurationPath") ? string.Empty : (string)this["configurationPath"]; } }

            /// <summary>
            /// Optional; false when the file gives none.
            /// </summary>
            public bool isObsoletePLCType { get { return !IsNull("isObsoletePLCType") && (bool)this["isObsoletePLCType"]; } }
        }
    }

    /// <summary>
    /// An error list file (for example CongfigurationManagerErrorList.xml): errors with the ids of
    /// the buttons their message shows.
    /// </summary>
    public class DSErorrList : DataSet
    {
        private readonly TypedTable<ErrorRow> errorTable;

        public DSErorrList() : base("ErrorList")
        {
            errorTable = new TypedTable<ErrorRow>("Error", b => new ErrorRow(b));
            DataSetBuilder.AddColumn(errorTable, "ErrorId", typeof(int));
            DataSetBuilder.AddColumn(errorTable, "ErrorName", typeof(string));
            DataSetBuilder.AddColumn(errorTable, "ErrorDescription", typeof(string));
            Tables.Add(errorTable);
            TypedTable<ButtonListRow> buttonList = new TypedTable<ButtonListRow>("ButtonList", b => new ButtonListRow(b));
            DataSetBuilder.AddColumn(buttonList, "ButtonId", typeof(int));
            Tables.Add(buttonList);
            DataSetBuilder.AddNestedRelation(this, errorTable, buttonList);
        }

        public TypedTable<ErrorRow> Error
        {
            get { return errorTable; }
        }

        public class ErrorRow : DataRow
        {
            internal ErrorRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// The row's key within the file (its position), which links it to its buttons.
            /// </summary>
            public int Error_Id { get { return DataSetBuilder.Get<int>(this, "Error_Id"); } }

            public string ErrorName { get { return DataSetBuilder.Get<string>(this, "ErrorName"); } }

            public string ErrorDescription { get { return DataSetBuilder.Get<string>(this, "ErrorDescription"); } }

            public ButtonListRow[] GetButtonListRows()
            {
                return (ButtonListRow[])GetChildRows(Table.ChildRelations["Error_ButtonList"]);
            }
        }

        public class ButtonListRow : DataRow
        {
            internal ButtonListRow(DataRowBuilder rb) : base(rb) { }

            public int ButtonId { get { return DataSetBuilder.Get<int>(this, "ButtonId"); } }
        }
    }

    /// <summary>
    /// ButtonList.xml: the buttons error messages can show.
    /// </summary>
    public class DSButtonList : DataSet
    {
        private readonly TypedTable<ButtonRow> buttonTable;

        public DSButtonList() : base("ButtonList")
        {
            buttonTable = new TypedTable<ButtonRow>("Button", b => new ButtonRow(b));
            DataSetBuilder.AddColumn(buttonTable, "ButtonId", typeof(int));
            DataSetBuilder.AddColumn(buttonTable, "ButtonName", typeof(string));
            DataSetBuilder.AddColumn(buttonTable, "ButtonProperty", typeof(string));
            Tables.Add(buttonTable);
        }

        public TypedTable<ButtonRow> Button
        {
            get { return buttonTable; }
        }

        public class ButtonRow : DataRow
        {
            internal ButtonRow(DataRowBuilder rb) : base(rb) { }

            public int ButtonId { get { return DataSetBuilder.Get<int>(this, "ButtonId"); } }

            public string ButtonName { get { return DataSetBuilder.Get<string>(this, "ButtonName"); } }

            public string ButtonProperty { get { return DataSetBuilder.Get<string>(this, "ButtonProperty"); } }
        }
    }

    /// <summary>
    /// SuperToolTipList*.xml; its tables come from the file.
    /// </summary>
    public class DSSuperToolTipList : DataSet
    {
    }

    /// <summary>
    /// The machine-code description file of a controller family (for example
    /// FC6A-Brick-InstructionInfo.xml); its tables (InstructionInfo, MachineCode, MachineCodeByte)
    /// come from the file.
    /// </summary>
    public class DSInstructionInfo : DataSet
    {
    }

    /// <summary>
    /// A script function file (WLRScriptResources_*.xml, WNVScriptResource_*.xml); its first table
    /// (ScriptInstruction) comes from the file.
    /// </summary>
    public class ScriptInstructionList : DataSet
    {
    }

    /// <summary>
    /// FC6A-ExpansionModuleInfo.xml; its tables come from the file.
    /// </summary>
    public class FC6AExpansionModuleList : DataSet
    {
    }

    /// <summary>
    /// Print settings saved to and read from an XML file; its tables come from the file.
    /// </summary>
    public class PrintSettingsSchema : DataSet
    {
    }
}
