/*
 * Builds an empty typed DataSet whose seven tables mirror the nested elements of an instruction
 * tag range file, so the file can be loaded into it and walked from an instruction down to
 * constant limits. The constructor defines each table's columns and then the parent-child nested
 * relations. The row classes move between levels by looking up those relations by name through
 * GetChildRows. Each operand has two branches: allocation rows with their dependency text, and
 * constant rows that lead through controller type to data type rows carrying Min and Max. Only the
 * Instruction table is exposed directly, so every lookup starts there and walks down.
 */
using System.Data;

namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// An instruction tag range file (for example FC6AInstructionTagRange.xml): per instruction
    /// (Name = its id) and operand number, which devices and data types the operand accepts
    /// (AllocationNumber), the operands it depends on, and the constant ranges per controller and
    /// data type. The values of a row are attributes of its element.
    /// </summary>
    public class DSInstructionTagRange : DataSet
    {
        /// <summary>
        /// Flag columns of an allocation row; each holds "Yes" when the operand accepts the device.
        /// </summary>
        private static readonly string[] allocationColumns =
        {
            "InstructionDataType", "DataType", "NoOccupiedOperands",
            "Input", "Output", "InternalRelay", "SpecialInternalRelay", "ReadOnlySpecialInternalRelay", "AsiInternalRelay",
            "ShiftRegister", "TimerContact", "TimerCurrent", "TimerPreset", "CounterContact", "CounterCurrent", "CounterPreset",
            "DataRegister", "AsiDataRegister", "ExtendedDataRegister", "ExtraDataRegister", "SpecialDataRegister",
            "NonRetentiveDataRegister", "LinkRegister", "FunctionBlock", "AnalogInput", "IndexRegister", "IndirectionDevice",
            "UmacroArgument", "UmacroLocalDevice"
        };

        /// <summary>
        /// Kept as a field only so the Instruction property can return it. The other tables are
        /// reached from it through the relations, or through Tables by name.
        /// </summary>
        private readonly TypedTable<InstructionRow> instructionTable;

        /// <summary>
        /// The base name becomes DataSetName, which the DataSet uses as the root element name when
        /// reading or writing XML.
        /// </summary>
        public DSInstructionTagRange() : base("InstructionTagRange")
        {
            // Each table gets a factory that wraps the DataRowBuilder in the matching nested row
            // class, whose constructor is internal, so this table hands out InstructionRow
            // objects.
            instructionTable = new TypedTable<InstructionRow>("Instruction", b => new InstructionRow(b));
            DataSetBuilder.AddAttribute(instructionTable, "Name", typeof(string));
            Tables.Add(instructionTable);

            TypedTable<OperandRow> operand = new TypedTable<OperandRow>("Operand", b => new OperandRow(b));
            DataSetBuilder.AddAttribute(operand, "Number", typeof(string));
            Tables.Add(operand);

            TypedTable<AllocationNumberRow> allocation = new TypedTable<AllocationNumberRow>("AllocationNumber", b => new AllocationNumberRow(b));
            // Columns are created in the order of allocationColumns, all as strings. A new
            // allocation column needs an entry there plus a matching property and IsNull method in
            // AllocationNumberRow, or it will load but have no typed accessor.
            foreach (string column in allocationColumns)
            {
                DataSetBuilder.AddAttribute(allocation, column, typeof(string));
            }
            Tables.Add(allocation);

            TypedTable<DependencyRow> dependency = new TypedTable<DependencyRow>("Dependency", b => new DependencyRow(b));
            // Dependency has no attributes: its value is the element's text, which DependencyRow
            // reads through Dependency_Column.
            DataSetBuilder.AddSimpleContent(dependency);
            Tables.Add(dependency);

            TypedTable<ConstantRow> constant = new TypedTable<ConstantRow>("Constant", b => new ConstantRow(b));
            DataSetBuilder.AddAttribute(constant, "Value", typeof(string));
            Tables.Add(constant);

            TypedTable<PLCTypeRow> plcType = new TypedTable<PLCTypeRow>("PLCType", b => new PLCTypeRow(b));
            DataSetBuilder.AddAttribute(plcType, "Value", typeof(string));
            Tables.Add(plcType);

            // Min and Max are typed double so limits compare as numbers. A DataType row sits under
            // one PLCType row, so the same data type can carry different limits under different
            // controllers.
            TypedTable<DataTypeRow> dataType = new TypedTable<DataTypeRow>("DataType", b => new DataTypeRow(b));
            DataSetBuilder.AddAttribute(dataType, "Value", typeof(string));
            DataSetBuilder.AddAttribute(dataType, "Min", typeof(double));
            DataSetBuilder.AddAttribute(dataType, "Max", typeof(double));
            Tables.Add(dataType);

            // Relations are added only after all seven tables are in Tables, since a DataRelation
            // needs both of its tables in this DataSet. Nesting places child elements inside their
            // parent's element in XML, giving two branches under Operand: AllocationNumber then
            // Dependency, and Constant then PLCType then DataType.
            DataSetBuilder.AddNestedRelation(this, instructionTable, operand);
            DataSetBuilder.AddNestedRelation(this, operand, allocation);
            DataSetBuilder.AddNestedRelation(this, allocation, dependency);
            DataSetBuilder.AddNestedRelation(this, operand, constant);
            DataSetBuilder.AddNestedRelation(this, constant, plcType);
            DataSetBuilder.AddNestedRelation(this, plcType, dataType);
        }

        /// <summary>
        /// Entry point for every lookup; returns the same table instance on each call.
        /// </summary>
        public TypedTable<InstructionRow> Instruction
        {
            get { return instructionTable; }
        }

        public class InstructionRow : DataRow
        {
            internal InstructionRow(DataRowBuilder rb) : base(rb) { }

            public string Name { get { return DataSetBuilder.Get<string>(this, "Name"); } }

            /// <summary>
            /// Finds the relation by the name Instruction_Operand, so this depends on
            /// AddNestedRelation naming relations as parent, underscore, child. An unknown name
            /// makes ChildRelations return null, and GetChildRows then throws. An instruction with
            /// no Operand elements yields an empty array.
            /// </summary>
            public OperandRow[] GetOperandRows()
            {
                return (OperandRow[])GetChildRows(Table.ChildRelations["Instruction_Operand"]);
            }
        }

        public class OperandRow : DataRow
        {
            internal OperandRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Number is read as text, so callers match operands by string, for example "1" rather
            /// than 1.
            /// </summary>
            public string Number { get { return DataSetBuilder.Get<string>(this, "Number"); } }

            public AllocationNumberRow[] GetAllocationNumberRows()
            {
                return (AllocationNumberRow[])GetChildRows(Table.ChildRelations["Operand_AllocationNumber"]);
            }

            /// <summary>
            /// This is the second branch of an operand, separate from the allocation rows. Constant
            /// limits for the operand are found here, not through GetAllocationNumberRows.
            /// </summary>
            public ConstantRow[] GetConstantRows()
            {
                return (ConstantRow[])GetChildRows(Table.ChildRelations["Operand_Constant"]);
            }
        }

        public class AllocationNumberRow : DataRow
        {
            internal AllocationNumberRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Shared reader for all the string properties below. Each property passes its own
            /// column name, which must match an entry of allocationColumns.
            /// </summary>
            private string Text(string column) { return DataSetBuilder.Get<string>(this, column); }

            public string InstructionDataType { get { return Text("InstructionDataType"); } }
            public string DataType { get { return Text("DataType"); } }
            public string NoOccupiedOperands { get { return Text("NoOccupiedOperands"); } }
            public string Input { get { return Text("Input"); } }
            public string Output { get { return Text("Output"); } }
            public string InternalRelay { get { return Text("InternalRelay"); } }
            public string SpecialInternalRelay { get { return Text("SpecialInternalRelay"); } }
            public string ReadOnlySpecialInternalRelay { get { return Text("ReadOnlySpecialInternalRelay"); } }
            public string AsiInternalRelay { get { return Text("AsiInternalRelay"); } }
            public string ShiftRegister { get { return Text("ShiftRegister"); } }
            public string TimerContact { get { return Text("TimerContact"); } }
            public string TimerCurrent { get { return Text("TimerCurrent"); } }
            public string TimerPreset { get { return Text("TimerPreset"); } }
            public string CounterContact { get { return Text("CounterContact"); } }
            public string CounterCurrent { get { return Text("CounterCurrent"); } }
            public string CounterPreset { get { return Text("CounterPreset"); } }
            public string DataRegister { get { return Text("DataRegister"); } }
            public string AsiDataRegister { get { return Text("AsiDataRegister"); } }
            public string ExtendedDataRegister { get { return Text("ExtendedDataRegister"); } }
            public string ExtraDataRegister { get { return Text("ExtraDataRegister"); } }
            public string SpecialDataRegister { get { return Text("SpecialDataRegister"); } }
            public string NonRetentiveDataRegister { get { return Text("NonRetentiveDataRegister"); } }
            public string LinkRegister { get { return Text("LinkRegister"); } }
            public string FunctionBlock { get { return Text("FunctionBlock"); } }
            public string AnalogInput { get { return Text("AnalogInput"); } }
            public string IndexRegister { get { return Text("IndexRegister"); } }
            public string IndirectionDevice { get { return Text("IndirectionDevice"); } }
            public string UmacroArgument { get { return Text("UmacroArgument"); } }
            public string UmacroLocalDevice { get { return Text("UmacroLocalDevice"); } }

            /// <summary>
            /// These checks let a caller tell an attribute that is absent from the element apart
            /// from one that is present, before reading the property. The list begins with
            /// DataType.
            /// </summary>
            public bool IsDataTypeNull() { return IsNull("DataType"); }
            public bool IsNoOccupiedOperandsNull() { return IsNull("NoOccupiedOperands"); }
            public bool IsInputNull() { return IsNull("Input"); }
            public bool IsOutputNull() { return IsNull("Output"); }
            public bool IsInternalRelayNull() { return IsNull("InternalRelay"); }
            public bool IsSpecialInternalRelayNull() { return IsNull("SpecialInternalRelay"); }
            public bool IsReadOnlySpecialInternalRelayNull() { return IsNull("ReadOnlySpecialInternalRelay"); }
            public bool IsAsiInternalRelayNull() { return IsNull("AsiInternalRelay"); }
            public bool IsShiftRegisterNull() { return IsNull("ShiftRegister"); }
            public bool IsTimerContactNull() { return IsNull("TimerContact"); }
            public bool IsTimerCurrentNull() { return IsNull("TimerCurrent"); }
            public bool IsTimerPresetNull() { return IsNull("TimerPreset"); }
            public bool IsCounterContactNull() { return IsNull("CounterContact"); }
            public bool IsCounterCurrentNull() { return IsNull("CounterCurrent"); }
            public bool IsCounterPresetNull() { return IsNull("CounterPreset"); }
            public bool IsDataRegisterNull() { return IsNull("DataRegister"); }
            public bool IsAsiDataRegisterNull() { return IsNull("AsiDataRegister"); }
            public bool IsExtendedDataRegisterNull() { return IsNull("ExtendedDataRegister"); }
            public bool IsExtraDataRegisterNull() { return IsNull("ExtraDataRegister"); }
            public bool IsSpecialDataRegisterNull() { return IsNull("SpecialDataRegister"); }
            public bool IsNonRetentiveDataRegisterNull() { return IsNull("NonRetentiveDataRegister"); }
            public bool IsLinkRegisterNull() { return IsNull("LinkRegister"); }
            public bool IsFunctionBlockNull() { return IsNull("FunctionBlock"); }
            public bool IsAnalogInputNull() { return IsNull("AnalogInput"); }
            public bool IsIndexRegisterNull() { return IsNull("IndexRegister"); }
            public bool IsIndirectionDeviceNull() { return IsNull("IndirectionDevice"); }
            public bool IsUmacroArgumentNull() { return IsNull("UmacroArgument"); }
            public bool IsUmacroLocalDeviceNull() { return IsNull("UmacroLocalDevice"); }

            /// <summary>
            /// Dependency rows hang off a single allocation row, not off the operand, so each
            /// allocation alternative keeps its own dependency list.
            /// </summary>
            public DependencyRow[] GetDependencyRows()
            {
                return (DependencyRow[])GetChildRows(Table.ChildRelations["AllocationNumber_Dependency"]);
            }
        }

        public class DependencyRow : DataRow
        {
            internal DependencyRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Holds the text content of a Dependency element rather than an attribute value.
            /// </summary>
            public string Dependency_Column { get { return DataSetBuilder.Get<string>(this, "Dependency_Column"); } }
        }

        public class ConstantRow : DataRow
        {
            internal ConstantRow(DataRowBuilder rb) : base(rb) { }

            public string Value { get { return DataSetBuilder.Get<string>(this, "Value"); } }

            /// <summary>
            /// Walk for constant limits: take the ConstantRow, then the PLCTypeRow whose Value
            /// names the controller, then the DataTypeRow whose Value names the data type, and read
            /// Min and Max from that row.
            /// </summary>
            public PLCTypeRow[] GetPLCTypeRows()
            {
                return (PLCTypeRow[])GetChildRows(Table.ChildRelations["Constant_PLCType"]);
            }
        }

        public class PLCTypeRow : DataRow
        {
            internal PLCTypeRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Value identifies the controller type that the data type rows beneath this row apply
            /// to.
            /// </summary>
            public string Value { get { return DataSetBuilder.Get<string>(this, "Value"); } }

            public DataTypeRow[] GetDataTypeRows()
            {
                return (DataTypeRow[])GetChildRows(Table.ChildRelations["PLCType_DataType"]);
            }
        }

        public class DataTypeRow : DataRow
        {
            internal DataTypeRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Value names the data type; it is matched as text against the type the caller is
            /// checking.
            /// </summary>
            public string Value { get { return DataSetBuilder.Get<string>(this, "Value"); } }

            /// <summary>
            /// Min and Max bound the constant for this controller and data type, and a caller
            /// compares against both. With Min -32768 and Max 32767, a value of 40000 lies outside
            /// the range while 100 lies inside.
            /// </summary>
            public double Min { get { return DataSetBuilder.Get<double>(this, "Min"); } }

            public double Max { get { return DataSetBuilder.Get<double>(this, "Max"); } }
        }
    }
}
