/*
 * Builds a typed tag range data set: one DataTable for each device kind, all with the same
 * fourteen columns, held in fields that the data set returns through properties. Most device
 * tables derive from TagRangeDataTable, whose constructor adds the columns through the shared
 * AddColumns helper. The output, unknown and index register tables build themselves in their own
 * InitClass and then call InitVars to cache their column fields. Each typed table overrides the
 * DataTable factory hooks, so the rows it creates belong to its own row class. The data set's
 * InitVars only looks tables up by name, so table names here and there must match exactly.
 */
namespace WindLDR.ConfigurationManagement {

    /// <summary>
    /// The parts of the tag range data set that the generated fragments beside this file refer to
    /// but do not hold: the data set's table fields, properties and constructor, the tables and rows
    /// of the remaining device kinds, and the row event types.
    /// </summary>
    public partial class DSTagRangeList : global::System.Data.DataSet {

        /// <summary>
        /// Each field holds the single table of its device kind. The fields stay null until
        /// assigned, and InitVars assigns them by table name.
        /// </summary>
        private InputDataTable tableInput;
        private OutputDataTable tableOutput;
        private InternalRelayDataTable tableInternalRelay;
        private SpecialInternalRelayDataTable tableSpecialInternalRelay;
        private ShiftRegisterDataTable tableShiftRegister;
        private TimerDataTable tableTimer;
        private CounterDataTable tableCounter;
        private DataRegisterDataTable tableDataRegister;
        private NonRetentiveDataRegisterDataTable tableNonRetentiveDataRegister;
        private LinkRegisterDataTable tableLinkRegister;
        private AsiInternalRelayDataTable tableAsiInternalRelay;
        private ReadOnlySpecialInternalRelayDataTable tableReadOnlySpecialInternalRelay;
        private AsiDataRegisterDataTable tableAsiDataRegister;
        private ExtendedDataRegisterDataTable tableExtendedDataRegister;
        private SpecialDataRegisterDataTable tableSpecialDataRegister;
        private UmacroArgumentDataTable tableUmacroArgument;
        private UmacroLocalDeviceDataTable tableUmacroLocalDevice;
        private ExtraDataRegisterDataTable tableExtraDataRegister;
        private IndexRegisterDataTable tableIndexRegister;
        private FunctionBlockDataTable tableFunctionBlock;
        private AnalogInputDataTable tableAnalogInput;
        private UnknownDataTable tableUnknown;

        /// <summary>
        /// Creates the data set with all its tables, in the order InitClass adds them.
        /// </summary>
        public DSTagRangeList() {
            // BeginInit puts the data set into initialization, so InitClass can add its tables
            // before EndInit completes them.
            this.BeginInit();
            this.InitClass();
            // The handler is attached only after InitClass has run, so adding the initial tables
            // does not call SchemaChanged. From here on, every add or remove in the Tables
            // collection does.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            // EndInit comes last, so all tables and the schema handler are in place when
            // initialization ends.
            this.EndInit();
        }

        /// <summary>
        /// Each property returns its cached field rather than searching Tables. It therefore
        /// matches the table set only if InitVars has run since the last table was added or
        /// removed, and it reads null when its table is absent.
        /// </summary>
        public InputDataTable Input { get { return this.tableInput; } }
        public OutputDataTable Output { get { return this.tableOutput; } }
        public InternalRelayDataTable InternalRelay { get { return this.tableInternalRelay; } }
        public SpecialInternalRelayDataTable SpecialInternalRelay { get { return this.tableSpecialInternalRelay; } }
        public ShiftRegisterDataTable ShiftRegister { get { return this.tableShiftRegister; } }
        public TimerDataTable Timer { get { return this.tableTimer; } }
        public CounterDataTable Counter { get { return this.tableCounter; } }
        public DataRegisterDataTable DataRegister { get { return this.tableDataRegister; } }
        public NonRetentiveDataRegisterDataTable NonRetentiveDataRegister { get { return this.tableNonRetentiveDataRegister; } }
        public LinkRegisterDataTable LinkRegister { get { return this.tableLinkRegister; } }
        public AsiInternalRelayDataTable AsiInternalRelay { get { return this.tableAsiInternalRelay; } }
        public ReadOnlySpecialInternalRelayDataTable ReadOnlySpecialInternalRelay { get { return this.tableReadOnlySpecialInternalRelay; } }
        public AsiDataRegisterDataTable AsiDataRegister { get { return this.tableAsiDataRegister; } }
        public ExtendedDataRegisterDataTable ExtendedDataRegister { get { return this.tableExtendedDataRegister; } }
        public SpecialDataRegisterDataTable SpecialDataRegister { get { return this.tableSpecialDataRegister; } }
        public UmacroArgumentDataTable UmacroArgument { get { return this.tableUmacroArgument; } }
        public UmacroLocalDeviceDataTable UmacroLocalDevice { get { return this.tableUmacroLocalDevice; } }
        public ExtraDataRegisterDataTable ExtraDataRegister { get { return this.tableExtraDataRegister; } }
        public IndexRegisterDataTable IndexRegister { get { return this.tableIndexRegister; } }
        public FunctionBlockDataTable FunctionBlock { get { return this.tableFunctionBlock; } }
        public AnalogInputDataTable AnalogInput { get { return this.tableAnalogInput; } }
        public UnknownDataTable Unknown { get { return this.tableUnknown; } }

        /// <summary>
        /// Binds the table fields again to the tables of the same names (after a table is removed).
        /// </summary>
        internal void InitVars() {
            // Each lookup is by table name and then cast to the typed table. A name with no table
            // leaves that field null. A table of that name but of another class makes the cast
            // throw InvalidCastException, so the fields after it keep their old values.
            this.tableInput = (InputDataTable)base.Tables["Input"];
            this.tableOutput = (OutputDataTable)base.Tables["Output"];
            this.tableInternalRelay = (InternalRelayDataTable)base.Tables["InternalRelay"];
            this.tableSpecialInternalRelay = (SpecialInternalRelayDataTable)base.Tables["SpecialInternalRelay"];
            this.tableShiftRegister = (ShiftRegisterDataTable)base.Tables["ShiftRegister"];
            this.tableTimer = (TimerDataTable)base.Tables["Timer"];
            this.tableCounter = (CounterDataTable)base.Tables["Counter"];
            this.tableDataRegister = (DataRegisterDataTable)base.Tables["DataRegister"];
            this.tableNonRetentiveDataRegister = (NonRetentiveDataRegisterDataTable)base.Tables["NonRetentiveDataRegister"];
            this.tableLinkRegister = (LinkRegisterDataTable)base.Tables["LinkRegister"];
            this.tableAsiInternalRelay = (AsiInternalRelayDataTable)base.Tables["AsiInternalRelay"];
            this.tableReadOnlySpecialInternalRelay = (ReadOnlySpecialInternalRelayDataTable)base.Tables["ReadOnlySpecialInternalRelay"];
            this.tableAsiDataRegister = (AsiDataRegisterDataTable)base.Tables["AsiDataRegister"];
            this.tableExtendedDataRegister = (ExtendedDataRegisterDataTable)base.Tables["ExtendedDataRegister"];
            this.tableSpecialDataRegister = (SpecialDataRegisterDataTable)base.Tables["SpecialDataRegister"];
            this.tableUmacroArgument = (UmacroArgumentDataTable)base.Tables["UmacroArgument"];
            this.tableUmacroLocalDevice = (UmacroLocalDeviceDataTable)base.Tables["UmacroLocalDevice"];
            this.tableExtraDataRegister = (ExtraDataRegisterDataTable)base.Tables["ExtraDataRegister"];
            this.tableIndexRegister = (IndexRegisterDataTable)base.Tables["IndexRegister"];
            this.tableFunctionBlock = (FunctionBlockDataTable)base.Tables["FunctionBlock"];
            this.tableAnalogInput = (AnalogInputDataTable)base.Tables["AnalogInput"];
            this.tableUnknown = (UnknownDataTable)base.Tables["Unknown"];
        }

        /// <summary>
        /// Handler types for the typed row events. Each takes the sender and the matching row
        /// change argument class below, so a subscriber gets the typed row without casting.
        /// </summary>
        public delegate void InputRowChangeEventHandler(object sender, InputRowChangeEvent e);
        public delegate void OutputRowChangeEventHandler(object sender, OutputRowChangeEvent e);
        public delegate void NonRetentiveDataRegisterRowChangeEventHandler(object sender, NonRetentiveDataRegisterRowChangeEvent e);
        public delegate void IndexRegisterRowChangeEventHandler(object sender, IndexRegisterRowChangeEvent e);
        public delegate void UnknownRowChangeEventHandler(object sender, UnknownRowChangeEvent e);

        /// <summary>
        /// A table of one device kind: the fourteen range columns every tag range table has.
        /// The range columns take the type the device's rows hold (int for most, float for
        /// ExtraDataRegister, text for FunctionBlock and AnalogInput).
        /// </summary>
        public abstract class TagRangeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// The ten range column names, in the order AddColumns creates them. The four fixed
            /// columns follow, so StartRange is column 0, ByteMaximum is column 9 and ID is column
            /// 13 in every table built this way.
            /// </summary>
            private static readonly string[] rangeColumnNames = { "StartRange", "EndRange", "BitMinimum", "BitMaximum", "WordMinimum", "WordMaximum", "LongMinimum", "LongMaximum", "ByteMinimum", "ByteMaximum" };

            /// <summary>
            /// The derived class supplies the table name and two column types: rangeType for the
            /// ten range columns and flagType for the two flag columns.
            /// </summary>
            protected TagRangeDataTable(string tableName, global::System.Type rangeType, global::System.Type flagType) {
                this.TableName = tableName;
                // The column adds run between BeginInit and EndInit, matching the data set
                // constructor. The table name is set first.
                this.BeginInit();
                AddColumns(this, rangeType, flagType);
                this.EndInit();
            }

            /// <summary>
            /// Adds the fourteen tag range columns to the given table, in the order of the XML.
            /// </summary>
            internal static void AddColumns(global::System.Data.DataTable table, global::System.Type rangeType, global::System.Type flagType) {
                // Every range column gets the same type, so one table cannot, for example, hold
                // int start ranges and float end ranges. MappingType.Element writes each value as
                // a child element of the row in XML rather than as an attribute. The null
                // expression keeps each column a stored value, not a computed one.
                foreach (string columnName in rangeColumnNames) {
                    table.Columns.Add(new global::System.Data.DataColumn(columnName, rangeType, null, global::System.Data.MappingType.Element));
                }
                // The two flag columns use flagType. That is bool for most tables but string for
                // FunctionBlock and AnalogInput, whose flag values are therefore held as text.
                table.Columns.Add(new global::System.Data.DataColumn("isTalviniaOctetNumber", flagType, null, global::System.Data.MappingType.Element));
                table.Columns.Add(new global::System.Data.DataColumn("isBitDevice", flagType, null, global::System.Data.MappingType.Element));
                // ResourceID and ID are text in every table, whatever types were passed. Calling
                // AddColumns twice on the same table throws DuplicateNameException, because column
                // names within a table must be unique.
                table.Columns.Add(new global::System.Data.DataColumn("ResourceID", typeof(string), null, global::System.Data.MappingType.Element));
                table.Columns.Add(new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element));
                // Same as the generated tables: rows are unqualified elements under the data set.
                table.Namespace = "";
            }

            /// <summary>
            /// Each column property searches Columns by name on every call instead of caching a
            /// field. It therefore finds a column even after the columns are rebuilt, and returns
            /// null if no column of that name exists.
            /// </summary>
            public global::System.Data.DataColumn StartRangeColumn { get { return base.Columns["StartRange"]; } }
            public global::System.Data.DataColumn EndRangeColumn { get { return base.Columns["EndRange"]; } }
            public global::System.Data.DataColumn BitMinimumColumn { get { return base.Columns["BitMinimum"]; } }
            public global::System.Data.DataColumn BitMaximumColumn { get { return base.Columns["BitMaximum"]; } }
            public global::System.Data.DataColumn WordMinimumColumn { get { return base.Columns["WordMinimum"]; } }
            public global::System.Data.DataColumn WordMaximumColumn { get { return base.Columns["WordMaximum"]; } }
            public global::System.Data.DataColumn LongMinimumColumn { get { return base.Columns["LongMinimum"]; } }
            public global::System.Data.DataColumn LongMaximumColumn { get { return base.Columns["LongMaximum"]; } }
            public global::System.Data.DataColumn ByteMinimumColumn { get { return base.Columns["ByteMinimum"]; } }
            public global::System.Data.DataColumn ByteMaximumColumn { get { return base.Columns["ByteMaximum"]; } }
            public global::System.Data.DataColumn isTalviniaOctetNumberColumn { get { return base.Columns["isTalviniaOctetNumber"]; } }
            public global::System.Data.DataColumn isBitDeviceColumn { get { return base.Columns["isBitDevice"]; } }
            public global::System.Data.DataColumn ResourceIDColumn { get { return base.Columns["ResourceID"]; } }
            public global::System.Data.DataColumn IDColumn { get { return base.Columns["ID"]; } }

            /// <summary>
            /// Count is Rows.Count. Rows marked deleted are still counted until their changes are
            /// accepted.
            /// </summary>
            public int Count { get { return this.Rows.Count; } }

            /// <summary>
            /// Together with the IEnumerable on the class, this lets foreach walk the table
            /// directly. It yields the DataRow objects in Rows order. The method is virtual, so a
            /// derived table can replace it.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
        }

        /// <summary>
        /// One table class per device kind. Each passes its table name, int range columns and bool
        /// flags, except ExtraDataRegister, FunctionBlock and AnalogInput further down.
        /// </summary>
        public class InternalRelayDataTable : TagRangeDataTable {
            /// <summary>
            /// The name given to the base constructor is the key the data set's InitVars looks up.
            /// If the name here no longer matches the one there, that data set field ends up null.
            /// </summary>
            public InternalRelayDataTable() : base("InternalRelay", typeof(int), typeof(bool)) { }
            /// <summary>
            /// CreateInstance is the DataTable hook that Clone and Copy use to make a new table of
            /// the same class. Returning the derived class keeps a clone typed.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() { return new InternalRelayDataTable(); }
            /// <summary>
            /// NewRowFromBuilder makes the rows this table creates into InternalRelayRow instances,
            /// so code can cast any row of this table to that class.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new InternalRelayRow(builder); }
            /// <summary>
            /// GetRowType names the row class the table uses when it builds arrays of its rows.
            /// </summary>
            protected override global::System.Type GetRowType() { return typeof(InternalRelayRow); }
        }

        public class SpecialInternalRelayDataTable : TagRangeDataTable {
            public SpecialInternalRelayDataTable() : base("SpecialInternalRelay", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new SpecialInternalRelayDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new SpecialInternalRelayRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(SpecialInternalRelayRow); }
        }

        public class ShiftRegisterDataTable : TagRangeDataTable {
            public ShiftRegisterDataTable() : base("ShiftRegister", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new ShiftRegisterDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new ShiftRegisterRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(ShiftRegisterRow); }
        }

        public class TimerDataTable : TagRangeDataTable {
            public TimerDataTable() : base("Timer", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new TimerDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new TimerRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(TimerRow); }
        }

        public class CounterDataTable : TagRangeDataTable {
            public CounterDataTable() : base("Counter", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new CounterDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new CounterRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(CounterRow); }
        }

        public class DataRegisterDataTable : TagRangeDataTable {
            public DataRegisterDataTable() : base("DataRegister", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new DataRegisterDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new DataRegisterRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(DataRegisterRow); }
        }

        public class LinkRegisterDataTable : TagRangeDataTable {
            public LinkRegisterDataTable() : base("LinkRegister", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new LinkRegisterDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new LinkRegisterRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(LinkRegisterRow); }
        }

        public class AsiInternalRelayDataTable : TagRangeDataTable {
            public AsiInternalRelayDataTable() : base("AsiInternalRelay", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new AsiInternalRelayDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new AsiInternalRelayRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(AsiInternalRelayRow); }
        }

        public class ReadOnlySpecialInternalRelayDataTable : TagRangeDataTable {
            public ReadOnlySpecialInternalRelayDataTable() : base("ReadOnlySpecialInternalRelay", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new ReadOnlySpecialInternalRelayDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new ReadOnlySpecialInternalRelayRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(ReadOnlySpecialInternalRelayRow); }
        }

        public class AsiDataRegisterDataTable : TagRangeDataTable {
            public AsiDataRegisterDataTable() : base("AsiDataRegister", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new AsiDataRegisterDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new AsiDataRegisterRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(AsiDataRegisterRow); }
        }

        public class ExtendedDataRegisterDataTable : TagRangeDataTable {
            public ExtendedDataRegisterDataTable() : base("ExtendedDataRegister", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new ExtendedDataRegisterDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new ExtendedDataRegisterRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(ExtendedDataRegisterRow); }
        }

        public class SpecialDataRegisterDataTable : TagRangeDataTable {
            public SpecialDataRegisterDataTable() : base("SpecialDataRegister", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new SpecialDataRegisterDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new SpecialDataRegisterRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(SpecialDataRegisterRow); }
        }

        public class UmacroArgumentDataTable : TagRangeDataTable {
            public UmacroArgumentDataTable() : base("UmacroArgument", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new UmacroArgumentDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new UmacroArgumentRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(UmacroArgumentRow); }
        }

        public class UmacroLocalDeviceDataTable : TagRangeDataTable {
            public UmacroLocalDeviceDataTable() : base("UmacroLocalDevice", typeof(int), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new UmacroLocalDeviceDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new UmacroLocalDeviceRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(UmacroLocalDeviceRow); }
        }

        public class ExtraDataRegisterDataTable : TagRangeDataTable {
            /// <summary>
            /// This is the only table with float range columns, so its range values can hold
            /// fractional parts. Its flags remain bool.
            /// </summary>
            public ExtraDataRegisterDataTable() : base("ExtraDataRegister", typeof(float), typeof(bool)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new ExtraDataRegisterDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new ExtraDataRegisterRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(ExtraDataRegisterRow); }
        }

        public class FunctionBlockDataTable : TagRangeDataTable {
            /// <summary>
            /// Both the range columns and the flag columns are string here, so every value except
            /// the two ID columns is stored as text with no numeric conversion.
            /// </summary>
            public FunctionBlockDataTable() : base("FunctionBlock", typeof(string), typeof(string)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new FunctionBlockDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new FunctionBlockRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(FunctionBlockRow); }
        }

        public class AnalogInputDataTable : TagRangeDataTable {
            /// <summary>
            /// The same all-text column types as FunctionBlock: string ranges and string flags.
            /// </summary>
            public AnalogInputDataTable() : base("AnalogInput", typeof(string), typeof(string)) { }
            protected override global::System.Data.DataTable CreateInstance() { return new AnalogInputDataTable(); }
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) { return new AnalogInputRow(builder); }
            protected override global::System.Type GetRowType() { return typeof(AnalogInputRow); }
        }

        /// <summary>
        /// The members of the index register table that its generated part does not hold.
        /// </summary>
        public partial class IndexRegisterDataTable {
            /// <summary>
            /// Unlike TagRangeDataTable, this table keeps its columns in fields. They are null
            /// until InitVars binds them to the columns of the same names.
            /// </summary>
            private global::System.Data.DataColumn columnStartRange;
            private global::System.Data.DataColumn columnEndRange;
            private global::System.Data.DataColumn columnBitMinimum;
            private global::System.Data.DataColumn columnBitMaximum;
            private global::System.Data.DataColumn columnWordMinimum;
            private global::System.Data.DataColumn columnWordMaximum;
            private global::System.Data.DataColumn columnLongMinimum;
            private global::System.Data.DataColumn columnLongMaximum;
            private global::System.Data.DataColumn columnByteMinimum;
            private global::System.Data.DataColumn columnByteMaximum;
            private global::System.Data.DataColumn columnisTalviniaOctetNumber;
            private global::System.Data.DataColumn columnisBitDevice;
            private global::System.Data.DataColumn columnResourceID;
            private global::System.Data.DataColumn columnID;

            /// <summary>
            /// The table name is set before InitClass builds the schema, and schema building runs
            /// between BeginInit and EndInit.
            /// </summary>
            public IndexRegisterDataTable() {
                this.TableName = "IndexRegister";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// These properties return the cached fields, so they are only as current as the last
            /// InitVars call. After a column is removed or replaced, a field can still point to a
            /// column that is no longer in this table.
            /// </summary>
            public global::System.Data.DataColumn StartRangeColumn { get { return this.columnStartRange; } }
            public global::System.Data.DataColumn EndRangeColumn { get { return this.columnEndRange; } }
            public global::System.Data.DataColumn BitMinimumColumn { get { return this.columnBitMinimum; } }
            public global::System.Data.DataColumn BitMaximumColumn { get { return this.columnBitMaximum; } }
            public global::System.Data.DataColumn WordMinimumColumn { get { return this.columnWordMinimum; } }
            public global::System.Data.DataColumn WordMaximumColumn { get { return this.columnWordMaximum; } }
            public global::System.Data.DataColumn LongMinimumColumn { get { return this.columnLongMinimum; } }
            public global::System.Data.DataColumn LongMaximumColumn { get { return this.columnLongMaximum; } }
            public global::System.Data.DataColumn ByteMinimumColumn { get { return this.columnByteMinimum; } }
            public global::System.Data.DataColumn ByteMaximumColumn { get { return this.columnByteMaximum; } }
            public global::System.Data.DataColumn isTalviniaOctetNumberColumn { get { return this.columnisTalviniaOctetNumber; } }
            public global::System.Data.DataColumn isBitDeviceColumn { get { return this.columnisBitDevice; } }
            public global::System.Data.DataColumn ResourceIDColumn { get { return this.columnResourceID; } }
            public global::System.Data.DataColumn IDColumn { get { return this.columnID; } }

            public int Count { get { return this.Rows.Count; } }

            /// <summary>
            /// Returns the row at the given position, cast to IndexRegisterRow. A position outside
            /// 0 to Count - 1 makes Rows throw IndexOutOfRangeException.
            /// </summary>
            public IndexRegisterRow this[int index] { get { return ((IndexRegisterRow)(this.Rows[index])); } }

            /// <summary>
            /// Events for the changing, changed, deleting and deleted phases of a row. They are
            /// typed with IndexRegisterRowChangeEventHandler, so a handler receives an
            /// IndexRegisterRowChangeEvent.
            /// </summary>
            public event IndexRegisterRowChangeEventHandler IndexRegisterRowChanging;
            public event IndexRegisterRowChangeEventHandler IndexRegisterRowChanged;
            public event IndexRegisterRowChangeEventHandler IndexRegisterRowDeleting;
            public event IndexRegisterRowChangeEventHandler IndexRegisterRowDeleted;

            /// <summary>
            /// This table does not derive from TagRangeDataTable, so it repeats the row enumeration
            /// here. It yields the rows in Rows order.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Makes Clone and Copy produce an IndexRegisterDataTable rather than a plain
            /// DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new IndexRegisterDataTable();
            }

            /// <summary>
            /// base.Clone copies the schema into a new table from CreateInstance. InitVars then
            /// runs on the clone, so its column fields name the clone's own columns, found by name,
            /// and not the columns of another table.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                IndexRegisterDataTable cln = ((IndexRegisterDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Binds each field by column name. A name with no column leaves that field null
            /// instead of throwing.
            /// </summary>
            internal void InitVars() {
                this.columnStartRange = base.Columns["StartRange"];
                this.columnEndRange = base.Columns["EndRange"];
                this.columnBitMinimum = base.Columns["BitMinimum"];
                this.columnBitMaximum = base.Columns["BitMaximum"];
                this.columnWordMinimum = base.Columns["WordMinimum"];
                this.columnWordMaximum = base.Columns["WordMaximum"];
                this.columnLongMinimum = base.Columns["LongMinimum"];
                this.columnLongMaximum = base.Columns["LongMaximum"];
                this.columnByteMinimum = base.Columns["ByteMinimum"];
                this.columnByteMaximum = base.Columns["ByteMaximum"];
                this.columnisTalviniaOctetNumber = base.Columns["isTalviniaOctetNumber"];
                this.columnisBitDevice = base.Columns["isBitDevice"];
                this.columnResourceID = base.Columns["ResourceID"];
                this.columnID = base.Columns["ID"];
            }
        }

        public partial class OutputDataTable {
            /// <summary>
            /// Gives the output table the same fourteen columns as the TagRangeDataTable kinds,
            /// with int ranges and bool flags. InitVars must come second: run before the columns
            /// exist, it would bind every cached column field to null.
            /// </summary>
            private void InitClass() {
                TagRangeDataTable.AddColumns(this, typeof(int), typeof(bool));
                this.InitVars();
            }
        }

        public partial class UnknownDataTable {
            /// <summary>
            /// Same schema as the output table, int ranges and bool flags. InitVars again runs only
            /// after the columns exist, so its field lookups find them.
            /// </summary>
            private void InitClass() {
                TagRangeDataTable.AddColumns(this, typeof(int), typeof(bool));
                this.InitVars();
            }
        }

        public partial class ExtendedDataRegisterRow {
            /// <summary>
            /// A typed reference to the table that owns this row, cast once when the row is built.
            /// </summary>
            private ExtendedDataRegisterDataTable tableExtendedDataRegister;

            internal ExtendedDataRegisterRow(global::System.Data.DataRowBuilder rb) : base(rb) {
                // The base constructor sets Table from the builder, so the cast here already sees
                // the owning table. It throws InvalidCastException if the builder belongs to a
                // table of another class.
                this.tableExtendedDataRegister = ((ExtendedDataRegisterDataTable)(this.Table));
            }
        }

        /// <summary>
        /// These row classes add nothing to DataRow. Each table's NewRowFromBuilder and GetRowType
        /// name one of them, and their values are read through the DataRow indexers by column name
        /// or column.
        /// </summary>
        public class InputRow : global::System.Data.DataRow {
            /// <summary>
            /// The constructor is internal, so code outside the assembly cannot build a row
            /// directly and must get one from a table, which supplies the builder.
            /// </summary>
            internal InputRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class OutputRow : global::System.Data.DataRow {
            internal OutputRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class InternalRelayRow : global::System.Data.DataRow {
            internal InternalRelayRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class SpecialInternalRelayRow : global::System.Data.DataRow {
            internal SpecialInternalRelayRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class ShiftRegisterRow : global::System.Data.DataRow {
            internal ShiftRegisterRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class TimerRow : global::System.Data.DataRow {
            internal TimerRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class CounterRow : global::System.Data.DataRow {
            internal CounterRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class DataRegisterRow : global::System.Data.DataRow {
            internal DataRegisterRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class LinkRegisterRow : global::System.Data.DataRow {
            internal LinkRegisterRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class AsiInternalRelayRow : global::System.Data.DataRow {
            internal AsiInternalRelayRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class ReadOnlySpecialInternalRelayRow : global::System.Data.DataRow {
            internal ReadOnlySpecialInternalRelayRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        public class AsiDataRegisterRow : global::System.Data.DataRow {
            internal AsiDataRegisterRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        /// <summary>
        /// Row event argument classes whose generated parts are missing.
        /// </summary>
        public partial class CounterRowChangeEvent {
            /// <summary>
            /// Stores the row and the action given by the caller. The two properties below read
            /// them back and have no setters.
            /// </summary>
            public CounterRowChangeEvent(CounterRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            public CounterRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// The private setters are assigned only in this constructor, so a handler can read the row
        /// and the action but not replace them.
        /// </summary>
        public class NonRetentiveDataRegisterRowChangeEvent : global::System.EventArgs {
            public NonRetentiveDataRegisterRowChangeEvent(NonRetentiveDataRegisterRow row, global::System.Data.DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public NonRetentiveDataRegisterRow Row { get; private set; }
            public global::System.Data.DataRowAction Action { get; private set; }
        }

        /// <summary>
        /// Same shape as the argument class above, for index register rows. Action holds the
        /// DataRowAction passed in, such as Add, Change or Delete.
        /// </summary>
        public class IndexRegisterRowChangeEvent : global::System.EventArgs {
            public IndexRegisterRowChangeEvent(IndexRegisterRow row, global::System.Data.DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public IndexRegisterRow Row { get; private set; }
            public global::System.Data.DataRowAction Action { get; private set; }
        }

        /// <summary>
        /// Same shape again, for rows of the unknown device table. Row is exactly the row passed in
        /// and is not checked for null.
        /// </summary>
        public class UnknownRowChangeEvent : global::System.EventArgs {
            public UnknownRowChangeEvent(UnknownRow row, global::System.Data.DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }
            public UnknownRow Row { get; private set; }
            public global::System.Data.DataRowAction Action { get; private set; }
        }
    }
}
