#pragma warning disable 1591

namespace WindLDR.ConfigurationManagement {
    
    
    public partial class DSTagRangeList : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class NonRetentiveDataRegisterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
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


            [global::System.Diagnostics.DebuggerNonUserCode()]
            public NonRetentiveDataRegisterDataTable() {
                this.TableName = "NonRetentiveDataRegister";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal NonRetentiveDataRegisterDataTable(global::System.Data.DataTable table) {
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

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected NonRetentiveDataRegisterDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn StartRangeColumn {
                get {
                    return this.columnStartRange;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn EndRangeColumn {
                get {
                    return this.columnEndRange;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn BitMinimumColumn {
                get {
                    return this.columnBitMinimum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn BitMaximumColumn {
                get {
                    return this.columnBitMaximum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WordMinimumColumn {
                get {
                    return this.columnWordMinimum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WordMaximumColumn {
                get {
                    return this.columnWordMaximum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn LongMinimumColumn {
                get {
                    return this.columnLongMinimum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn LongMaximumColumn {
                get {
                    return this.columnLongMaximum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ByteMinimumColumn {
                get {
                    return this.columnByteMinimum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ByteMaximumColumn {
                get {
                    return this.columnByteMaximum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn isTalviniaOctetNumberColumn {
                get {
                    return this.columnisTalviniaOctetNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn isBitDeviceColumn {
                get {
                    return this.columnisBitDevice;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ResourceIDColumn {
                get {
                    return this.columnResourceID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public NonRetentiveDataRegisterRow this[int index] {
                get {
                    return ((NonRetentiveDataRegisterRow)(this.Rows[index]));
                }
            }

            public event NonRetentiveDataRegisterRowChangeEventHandler NonRetentiveDataRegisterRowChanging;

            public event NonRetentiveDataRegisterRowChangeEventHandler NonRetentiveDataRegisterRowChanged;

            public event NonRetentiveDataRegisterRowChangeEventHandler NonRetentiveDataRegisterRowDeleting;

            public event NonRetentiveDataRegisterRowChangeEventHandler NonRetentiveDataRegisterRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddNonRetentiveDataRegisterRow(NonRetentiveDataRegisterRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public NonRetentiveDataRegisterRow AddDataRegister2Row(float StartRange, float EndRange, float BitMinimum, float BitMaximum, float WordMinimum, float WordMaximum, float LongMinimum, float LongMaximum, float ByteMinimum, float ByteMaximum, bool isTalviniaOctetNumber, bool isBitDevice, string ResourceID, int ID) {
                NonRetentiveDataRegisterRow rowNonRetentiveDataRegisterRow = ((NonRetentiveDataRegisterRow)(this.NewRow()));
                rowNonRetentiveDataRegisterRow.ItemArray = new object[] {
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
                this.Rows.Add(rowNonRetentiveDataRegisterRow);
                return rowNonRetentiveDataRegisterRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                NonRetentiveDataRegisterDataTable cln = ((NonRetentiveDataRegisterDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new NonRetentiveDataRegisterDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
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

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnStartRange = new global::System.Data.DataColumn("StartRange", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartRange);
                this.columnEndRange = new global::System.Data.DataColumn("EndRange", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndRange);
                this.columnBitMinimum = new global::System.Data.DataColumn("BitMinimum", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitMinimum);
                this.columnBitMaximum = new global::System.Data.DataColumn("BitMaximum", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitMaximum);
                this.columnWordMinimum = new global::System.Data.DataColumn("WordMinimum", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordMinimum);
                this.columnWordMaximum = new global::System.Data.DataColumn("WordMaximum", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordMaximum);
                this.columnLongMinimum = new global::System.Data.DataColumn("LongMinimum", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongMinimum);
                this.columnLongMaximum = new global::System.Data.DataColumn("LongMaximum", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongMaximum);
                this.columnByteMinimum = new global::System.Data.DataColumn("ByteMinimum", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteMinimum);
                this.columnByteMaximum = new global::System.Data.DataColumn("ByteMaximum", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteMaximum);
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

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public NonRetentiveDataRegisterRow NewNonRetentiveDataRegisterRow() {
                return ((NonRetentiveDataRegisterRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new NonRetentiveDataRegisterRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(NonRetentiveDataRegisterRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.NonRetentiveDataRegisterRowChanged != null)) {
                    this.NonRetentiveDataRegisterRowChanged(this, new NonRetentiveDataRegisterRowChangeEvent(((NonRetentiveDataRegisterRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.NonRetentiveDataRegisterRowChanging != null)) {
                    this.NonRetentiveDataRegisterRowChanging(this, new NonRetentiveDataRegisterRowChangeEvent(((NonRetentiveDataRegisterRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.NonRetentiveDataRegisterRowDeleted != null)) {
                    this.NonRetentiveDataRegisterRowDeleted(this, new NonRetentiveDataRegisterRowChangeEvent(((NonRetentiveDataRegisterRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.NonRetentiveDataRegisterRowDeleting != null)) {
                    this.NonRetentiveDataRegisterRowDeleting(this, new NonRetentiveDataRegisterRowChangeEvent(((NonRetentiveDataRegisterRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveNonRetentiveDataRegisterRow(NonRetentiveDataRegisterRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DSTagRangeList ds = new DSTagRangeList();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "NonRetentiveDataRegisterDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        public partial class IndexRegisterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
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

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public IndexRegisterRow NewIndexRegisterRow() {
                return ((IndexRegisterRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IndexRegisterRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(IndexRegisterRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IndexRegisterRowChanged != null)) {
                    this.IndexRegisterRowChanged(this, new IndexRegisterRowChangeEvent(((IndexRegisterRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IndexRegisterRowChanging != null)) {
                    this.IndexRegisterRowChanging(this, new IndexRegisterRowChangeEvent(((IndexRegisterRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IndexRegisterRowDeleted != null)) {
                    this.IndexRegisterRowDeleted(this, new IndexRegisterRowChangeEvent(((IndexRegisterRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IndexRegisterRowDeleting != null)) {
                    this.IndexRegisterRowDeleting(this, new IndexRegisterRowChangeEvent(((IndexRegisterRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveIndexRegisterRow(IndexRegisterRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DSTagRangeList ds = new DSTagRangeList();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "IndexRegisterDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class UnknownDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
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


            [global::System.Diagnostics.DebuggerNonUserCode()]
            public UnknownDataTable() {
                this.TableName = "Unknown";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal UnknownDataTable(global::System.Data.DataTable table) {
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

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected UnknownDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn StartRangeColumn {
                get {
                    return this.columnStartRange;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn EndRangeColumn {
                get {
                    return this.columnEndRange;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn BitMinimumColumn {
                get {
                    return this.columnBitMinimum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn BitMaximumColumn {
                get {
                    return this.columnBitMaximum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WordMinimumColumn {
                get {
                    return this.columnWordMinimum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn WordMaximumColumn {
                get {
                    return this.columnWordMaximum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn LongMinimumColumn {
                get {
                    return this.columnLongMinimum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn LongMaximumColumn {
                get {
                    return this.columnLongMaximum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ByteMinimumColumn {
                get {
                    return this.columnByteMinimum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ByteMaximumColumn {
                get {
                    return this.columnByteMaximum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn isTalviniaOctetNumberColumn {
                get {
                    return this.columnisTalviniaOctetNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn isBitDeviceColumn {
                get {
                    return this.columnisBitDevice;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ResourceIDColumn {
                get {
                    return this.columnResourceID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public UnknownRow this[int index] {
                get {
                    return ((UnknownRow)(this.Rows[index]));
                }
            }

            public event UnknownRowChangeEventHandler UnknownRowChanging;

            public event UnknownRowChangeEventHandler UnknownRowChanged;

            public event UnknownRowChangeEventHandler UnknownRowDeleting;

            public event UnknownRowChangeEventHandler UnknownRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddUnknownRow(UnknownRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public UnknownRow AddUnknownRow(int StartRange, int EndRange, int BitMinimum, int BitMaximum, int WordMinimum, int WordMaximum, int LongMinimum, int LongMaximum, int ByteMinimum, int ByteMaximum, bool isTalviniaOctetNumber, bool isBitDevice, string ResourceID, int ID) {
                UnknownRow rowUnknownRow = ((UnknownRow)(this.NewRow()));
                rowUnknownRow.ItemArray = new object[] {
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
                this.Rows.Add(rowUnknownRow);
                return rowUnknownRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                UnknownDataTable cln = ((UnknownDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UnknownDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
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
