using WindLDR.Globals.Enums;

namespace WindLDR.Globals.Structures
{
    /// <summary>
    /// An operand of a data-log or CSV setting that also carries how its value is to be read
    /// (the operand setting data type).
    /// </summary>
    public class OperandSetting : OperandStruct
    {
        public OperandSetting()
        {
        }

        public OperandSetting(EnumOperandFieldType fieldType, bool repeatFlag, string allocationNumber, EnumOperandSettingDataType operandDataType)
            : base(fieldType, repeatFlag, allocationNumber)
        {
            this.OperandDataType = operandDataType;
        }

        public EnumOperandSettingDataType OperandDataType { get; set; }

        /// <summary>
        /// A copy of the given operand setting, data type included.
        /// </summary>
        public OperandSetting CloneOperandSetting(OperandSetting setting)
        {
            return new OperandSetting(setting.EnumOperandFieldType, setting.RepeatFlag, setting.AllocationNumber, setting.OperandDataType) { Index = setting.Index };
        }
    }
}
