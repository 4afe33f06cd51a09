/*
 * Defines a typed ADO.NET DataSet whose tables hold tag ranges, one table per device kind, each
 * row carrying start and end range values, bit, word, long and byte limits, two flags and resource
 * and ID strings. The DataSet's InitClass builds every table and registers it in Tables in a fixed
 * order. Each nested table class creates its columns in InitClass and keeps them in private
 * fields; InitVars re-binds those fields by column name after deserialization or cloning. Typed
 * rows are made through NewRowFromBuilder, and row changes are forwarded to typed events. XML
 * serialization goes through the static schema-provider methods named in the XmlSchemaProvider
 * attributes.
 */
namespace WindLDR.ConfigurationManagement {
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("TagRangeList")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DSTagRangeList : global::System.Data.DataSet {

        /// <summary>
        /// Builds the DataSet's fixed shape: the name and namespace used for XML, constraint
        /// checking, and one typed table of each kind, each stored in its field and added to Tables
        /// so the base DataSet reads and writes it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName becomes the XML root element name and Namespace the target namespace of
            // the generated schema, so changing either changes the XML this DataSet reads and
            // writes.
            this.DataSetName = "TagRangeList";
            this.Prefix = "";
            this.Namespace = "xsdTagRange";
            // With EnforceConstraints on, any constraint defined on these tables is checked while
            // rows are added or changed, not deferred.
            this.EnforceConstraints = true;
            // IncludeSchema makes binary or remoting serialization carry the full schema with the
            // data, so a receiver can rebuild the tables without this class having run first.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each table is created before being added, so its constructor has already built its
            // columns; the order of Add calls sets each table's index in Tables.
            this.tableInput = new InputDataTable();
            base.Tables.Add(this.tableInput);
            this.tableOutput = new OutputDataTable();
            base.Tables.Add(this.tableOutput);
            this.tableInternalRelay = new InternalRelayDataTable();
            base.Tables.Add(this.tableInternalRelay);
            this.tableSpecialInternalRelay = new SpecialInternalRelayDataTable();
            base.Tables.Add(this.tableSpecialInternalRelay);
            this.tableShiftRegister = new ShiftRegisterDataTable();
            base.Tables.Add(this.tableShiftRegister);
            this.tableTimer = new TimerDataTable();
            base.Tables.Add(this.tableTimer);
            this.tableCounter = new CounterDataTable();
            base.Tables.Add(this.tableCounter);
            this.tableDataRegister = new DataRegisterDataTable();
            base.Tables.Add(this.tableDataRegister);
            this.tableNonRetentiveDataRegister = new NonRetentiveDataRegisterDataTable();
            base.Tables.Add(this.tableNonRetentiveDataRegister);
            this.tableLinkRegister = new LinkRegisterDataTable();
            base.Tables.Add(this.tableLinkRegister);
            this.tableAsiInternalRelay = new AsiInternalRelayDataTable();
            base.Tables.Add(this.tableAsiInternalRelay);
            this.tableReadOnlySpecialInternalRelay = new ReadOnlySpecialInternalRelayDataTable();
            base.Tables.Add(this.tableReadOnlySpecialInternalRelay);
            this.tableAsiDataRegister = new AsiDataRegisterDataTable();
            base.Tables.Add(this.tableAsiDataRegister);
            this.tableExtendedDataRegister = new ExtendedDataRegisterDataTable();
            base.Tables.Add(this.tableExtendedDataRegister);
            this.tableSpecialDataRegister = new SpecialDataRegisterDataTable();
            base.Tables.Add(this.tableSpecialDataRegister);
            this.tableUmacroArgument = new UmacroArgumentDataTable();
            base.Tables.Add(this.tableUmacroArgument);
            this.tableUmacroLocalDevice = new UmacroLocalDeviceDataTable();
            base.Tables.Add(this.tableUmacroLocalDevice);
            this.tableExtraDataRegister = new ExtraDataRegisterDataTable();
            base.Tables.Add(this.tableExtraDataRegister);
            this.tableIndexRegister = new IndexRegisterDataTable();
            base.Tables.Add(this.tableIndexRegister);
            this.tableFunctionBlock = new FunctionBlockDataTable();
            base.Tables.Add(this.tableFunctionBlock);
            this.tableAnalogInput = new AnalogInputDataTable();
            base.Tables.Add(this.tableAnalogInput);
            this.tableUnknown = new UnknownDataTable();
            base.Tables.Add(this.tableUnknown);
        }

        /// <summary>
        /// Returning false keeps designer serialization from writing this table property on its
        /// own; the table is still reached through Tables. Every ShouldSerialize method below
        /// returns false for the same reason.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeInput() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOutput() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeInternalRelay() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeShiftRegister() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTimer() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCounter() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDataRegister() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeLinkRegister() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAsiInternalRelay() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSpecialInternalRelay() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeReadOnlySpecialInternalRelay() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAsiDataRegister() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeExtendedDataRegister() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSpecialDataRegister() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeUmacroArgument() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeUmacroLocalDevice() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeExtraDataRegister() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeNonRetentiveDataRegister() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAnalogInput() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeIndexRegister() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeUnknown() {
            return false;
        }
        
        /// <summary>
        /// Handler for schema collection changes. Only a Remove action leads to InitVars; additions
        /// and other actions are ignored here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Schema provider that XmlSerializer calls through the XmlSchemaProvider attribute on the
        /// class. It builds a throwaway instance only to obtain the schema and namespace, adds that
        /// schema to the caller's set, and returns a complex type that accepts any element from the
        /// DataSet namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            DSTagRangeList ds = new DSTagRangeList();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // The caller's schema set must receive the full DataSet schema, or the xs:any particle
            // below would point at a namespace with no definitions.
            xs.Add(ds.GetSchemaSerializable());
            // xs:any with the DataSet namespace lets the serialized contents be checked against
            // the schema just added rather than listed element by element.
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        /// <summary>
        /// Typed table for the Input device kind. It keeps cached column references, typed row
        /// access, typed add, remove and new-row helpers, and typed change events layered over the
        /// base DataTable events.
        /// </summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class InputDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Cached column references. They are set by InitClass when the table is built and
            /// re-set by InitVars after deserialization or cloning; until then they are null.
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
            /// Normal construction path. BeginInit and EndInit bracket InitClass so column setup
            /// completes as one batch before the table is used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputDataTable() {
                this.TableName = "Input";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copy constructor that takes naming and settings from another table. CaseSensitive,
            /// Locale and Namespace are copied only when they differ from the source's DataSet, so
            /// values the source inherited stay inherited here. The source table must belong to a
            /// DataSet, since table.DataSet is dereferenced. No columns are created here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InputDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString culture name, so two CultureInfo objects
                // for the same culture count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied without comparison because a DataSet has
                // no table-level default for them.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Deserialization constructor. The base constructor rebuilds columns from the
            /// serialized data, so InitClass must not run again; InitVars then binds the cached
            /// fields to those rebuilt columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected InputDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Each column property returns the cached field with no lookup, so it gives null if
            /// InitClass or InitVars has not run or if the named column is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartRangeColumn {
                get {
                    return this.columnStartRange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndRangeColumn {
                get {
                    return this.columnEndRange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BitMinimumColumn {
                get {
                    return this.columnBitMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BitMaximumColumn {
                get {
                    return this.columnBitMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WordMinimumColumn {
                get {
                    return this.columnWordMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WordMaximumColumn {
                get {
                    return this.columnWordMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LongMinimumColumn {
                get {
                    return this.columnLongMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LongMaximumColumn {
                get {
                    return this.columnLongMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByteMinimumColumn {
                get {
                    return this.columnByteMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByteMaximumColumn {
                get {
                    return this.columnByteMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isTalviniaOctetNumberColumn {
                get {
                    return this.columnisTalviniaOctetNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isBitDeviceColumn {
                get {
                    return this.columnisBitDevice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResourceIDColumn {
                get {
                    return this.columnResourceID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            /// <summary>
            /// Number of rows in the Rows collection, deleted rows included. Browsable(false) hides
            /// it from property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Typed indexer over Rows. Index 0 is the first row, and an index outside 0 to Count-1
            /// throws as the base collection does. The cast works because NewRowFromBuilder makes
            /// every row of this table an InputRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputRow this[int index] {
                get {
                    return ((InputRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed events raised from the matching OnRow overrides below, after the base
            /// DataTable events, with the row already cast to InputRow.
            /// </summary>
            public event InputRowChangeEventHandler InputRowChanging;
            
            public event InputRowChangeEventHandler InputRowChanged;
            
            public event InputRowChangeEventHandler InputRowDeleting;
            
            public event InputRowChangeEventHandler InputRowDeleted;
            
            /// <summary>
            /// Adds a row built earlier, normally through NewInputRow. The base collection rejects
            /// a row that already belongs to a table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddInputRow(InputRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds, fills and attaches a row in one call. Values are assigned by position, so
            /// the argument order must match the column order in InitClass. For example,
            /// AddInputRow(0, 15, ...) puts 0 in StartRange, the first column, and 15 in EndRange,
            /// the second.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputRow AddInputRow(int StartRange, int EndRange, int BitMinimum, int BitMaximum, int WordMinimum, int WordMaximum, int LongMinimum, int LongMaximum, int ByteMinimum, int ByteMaximum, bool isTalviniaOctetNumber, bool isBitDevice, string ResourceID, int ID) {
                InputRow rowInputRow = ((InputRow)(this.NewRow()));
                // Assigning ItemArray converts each value to its column's type; a value that
                // cannot be converted throws before the row is added to Rows.
                rowInputRow.ItemArray = new object[] {
                        StartRange,
                        EndRange,
                        BitMinimum,
                        BitMaximum,
                        WordMinimum,
                        WordMaximum,
                        LongMinimum,
                        LongMaximum,
                        ByteMinimum,
                        ByteMaximum,
                        isTalviniaOctetNumber,
                        isBitDevice,
                        ResourceID,
                        ID};
                // The row is attached only after all values are set, so change events and
                // constraint checks see a fully filled row.
                this.Rows.Add(rowInputRow);
                return rowInputRow;
            }
            
            /// <summary>
            /// Enumerates the base Rows collection, so foreach over this table yields the InputRow
            /// instances as objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The base Clone copies the schema into an instance made by CreateInstance. InitVars
            /// then binds the cached fields to the clone's own columns, so its column properties
            /// refer to the clone's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                InputDataTable cln = ((InputDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base DataTable operations such as Clone and Copy create an InputDataTable
            /// rather than a plain DataTable, so casts to the typed table keep working.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new InputDataTable();
            }
            
            /// <summary>
            /// Re-binds every cached column field by name. The column collection's string indexer
            /// gives null for a name it does not have, so a renamed column leaves its field null.
            /// These names must match the ones used in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
            
            /// <summary>
            /// Creates the columns in the positional order that ItemArray assignments rely on.
            /// MappingType.Element makes each column a child element in this table's XML.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The numeric range and limit columns are all int and have no default value, so a
                // new row holds DBNull in them until they are set.
                this.columnStartRange = new global::System.Data.DataColumn("StartRange", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartRange);
                this.columnEndRange = new global::System.Data.DataColumn("EndRange", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndRange);
                this.columnBitMinimum = new global::System.Data.DataColumn("BitMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitMinimum);
                this.columnBitMaximum = new global::System.Data.DataColumn("BitMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitMaximum);
                this.columnWordMinimum = new global::System.Data.DataColumn("WordMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordMinimum);
                this.columnWordMaximum = new global::System.Data.DataColumn("WordMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordMaximum);
                this.columnLongMinimum = new global::System.Data.DataColumn("LongMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongMinimum);
                this.columnLongMaximum = new global::System.Data.DataColumn("LongMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongMaximum);
                this.columnByteMinimum = new global::System.Data.DataColumn("ByteMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteMinimum);
                this.columnByteMaximum = new global::System.Data.DataColumn("ByteMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteMaximum);
                // The two flag columns are bool and take the eleventh and twelfth positions in
                // ItemArray.
                this.columnisTalviniaOctetNumber = new global::System.Data.DataColumn("isTalviniaOctetNumber", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisTalviniaOctetNumber);
                this.columnisBitDevice = new global::System.Data.DataColumn("isBitDevice", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisBitDevice);
                this.columnResourceID = new global::System.Data.DataColumn("ResourceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResourceID);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.Namespace = "";
            }
            
            /// <summary>
            /// Returns a detached row with this table's schema. It is not part of Rows until passed
            /// to AddInputRow, so it raises no row events and is not counted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputRow NewInputRow() {
                return ((InputRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Called by the base NewRow so each row created for this table is an InputRow; the
            /// typed indexer and event casts depend on this.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new InputRow(builder);
            }
            
            /// <summary>
            /// Reports the row type to the base class so internal row arrays are typed to InputRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(InputRow);
            }
            
            /// <summary>
            /// Each override calls the base handler first, so plain DataTable listeners run before
            /// the typed event. The typed event is raised only when it has subscribers, with the
            /// base arguments wrapped in an InputRowChangeEvent that keeps the same action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.InputRowChanged != null)) {
                    this.InputRowChanged(this, new InputRowChangeEvent(((InputRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change is committed, so a handler that throws here can stop the
            /// change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.InputRowChanging != null)) {
                    this.InputRowChanging(this, new InputRowChangeEvent(((InputRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// By this point the row is already in the Deleted state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.InputRowDeleted != null)) {
                    this.InputRowDeleted(this, new InputRowChangeEvent(((InputRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before deletion, while the row still holds its current values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.InputRowDeleting != null)) {
                    this.InputRowDeleting(this, new InputRowChangeEvent(((InputRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out of the collection at once rather than marking it
            /// Deleted, so no pending delete remains for a later diffgram or change tracking.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveInputRow(InputRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider that XmlSerializer uses for this table type. It adds the full
            /// DataSet schema to the caller's set, then describes the table as a sequence of schema
            /// content followed by diffgram content, tagged with fixed namespace and table type
            /// name attributes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DSTagRangeList ds = new DSTagRangeList();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // The first xs:any takes from zero to unbounded elements from the XML Schema
                // namespace, and Lax means they are checked only where a definition is available.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second xs:any requires at least one element from the diffgram namespace, so
                // a serialized table must contain diffgram content.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // Fixed attributes record the DataSet namespace and the table type name, so a
                // reader can tell which typed table the XML belongs to.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "InputDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class OutputDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Cached column references for the Output table, in the same layout as the Input
            /// table. They are set by InitClass and re-set by InitVars; until then they are null.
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
            /// Default construction path for the Output table. BeginInit and EndInit bracket
            /// InitClass so column setup completes as one batch.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OutputDataTable() {
                this.TableName = "Output";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies settings from another table, taking CaseSensitive, Locale and Namespace only
            /// when they differ from the source's DataSet. The source must belong to a DataSet,
            /// since table.DataSet is dereferenced, and no columns are created.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OutputDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Deserialization path. The base constructor restores columns from the stream and
            /// InitVars binds the cached fields to them by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OutputDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Each column property returns the cached field as is, so it is null until InitClass
            /// or InitVars has bound it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartRangeColumn {
                get {
                    return this.columnStartRange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndRangeColumn {
                get {
                    return this.columnEndRange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BitMinimumColumn {
                get {
                    return this.columnBitMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BitMaximumColumn {
                get {
                    return this.columnBitMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WordMinimumColumn {
                get {
                    return this.columnWordMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WordMaximumColumn {
                get {
                    return this.columnWordMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LongMinimumColumn {
                get {
                    return this.columnLongMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LongMaximumColumn {
                get {
                    return this.columnLongMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByteMinimumColumn {
                get {
                    return this.columnByteMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByteMaximumColumn {
                get {
                    return this.columnByteMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isTalviniaOctetNumberColumn {
                get {
                    return this.columnisTalviniaOctetNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isBitDeviceColumn {
                get {
                    return this.columnisBitDevice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResourceIDColumn {
                get {
                    return this.columnResourceID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            /// <summary>
            /// Row count taken from Rows, deleted rows included; hidden from property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Typed indexer. It casts each row to OutputRow and throws for an index outside 0 to
            /// Count-1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OutputRow this[int index] {
                get {
                    return ((OutputRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed change events for Output rows, raised after the base DataTable events.
            /// </summary>
            public event OutputRowChangeEventHandler OutputRowChanging;
            
            public event OutputRowChangeEventHandler OutputRowChanged;
            
            public event OutputRowChangeEventHandler OutputRowDeleting;
            
            public event OutputRowChangeEventHandler OutputRowDeleted;
            
            /// <summary>
            /// Attaches a row created earlier; a row that belongs to another table is rejected by
            /// the base collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOutputRow(OutputRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Fills a new row by position, so the argument order must match the column order; the
            /// first argument lands in StartRange and the second in EndRange, as in the Input
            /// table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OutputRow AddOutputRow(int StartRange, int EndRange, int BitMinimum, int BitMaximum, int WordMinimum, int WordMaximum, int LongMinimum, int LongMaximum, int ByteMinimum, int ByteMaximum, bool isTalviniaOctetNumber, bool isBitDevice, string ResourceID, int ID) {
                OutputRow rowOutputRow = ((OutputRow)(this.NewRow()));
                // Values are converted to the column types on assignment. A failed conversion
                // throws before the row is attached, so nothing partial reaches Rows.
                rowOutputRow.ItemArray = new object[] {
                        StartRange,
                        EndRange,
                        BitMinimum,
                        BitMaximum,
                        WordMinimum,
                        WordMaximum,
                        LongMinimum,
                        LongMaximum,
                        ByteMinimum,
                        ByteMaximum,
                        isTalviniaOctetNumber,
                        isBitDevice,
                        ResourceID,
                        ID};
                this.Rows.Add(rowOutputRow);
                return rowOutputRow;
            }
            
            /// <summary>
            /// Yields the rows of this table as objects for foreach.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// After the base clone, InitVars re-binds the cached fields so the clone's column
            /// properties refer to its own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OutputDataTable cln = ((OutputDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes base Clone and Copy produce an OutputDataTable, keeping typed casts valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OutputDataTable();
            }
            
            /// <summary>
            /// Re-binds the cached column fields by name; any name missing from Columns leaves its
            /// field null, so these names must stay in step with the column names the table is
            /// built with.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
    }
}
#pragma warning restore 1591
