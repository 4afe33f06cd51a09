namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// The device ranges of one controller, one array per device kind, read from its tag range file.
    /// </summary>
    public class TagRangeList
    {
        public TagRangeListInput[] Input;
        public TagRangeListOutput[] Output;
        public TagRangeListInternalRelay[] InternalRelay;
        public TagRangeListAsiInternalRelay[] AsiInternalRelay;
        public TagRangeListSpecialInternalRelay[] SpecialInternalRelay;
        public TagRangeListReadOnlySpecialInternalRelay[] ReadOnlySpecialInternalRelay;
        public TagRangeListTimer[] Timer;
        public TagRangeListCounter[] Counter;
        public TagRangeListLinkRegister[] LinkRegister;
        public TagRangeListShiftRegister[] ShiftRegister;
        public TagRangeListDataRegister[] DataRegister;
        public TagRangeListAsiDataRegister[] AsiDataRegister;
        public TagRangeListExtendedDataRegister[] ExtendedDataRegister;
        public TagRangeListSpecialDataRegister[] SpecialDataRegister;
        public TagRangeListExtraDataRegister[] ExtraDataRegister;
        public TagRangeListNonRetentiveDataRegister[] NonRetentiveDataRegister;
        public TagRangeListFunctionBlockRelay[] FunctionBlock;
        public TagRangeListAnalogInput[] AnalogInput;
        public TagRangeListIndexRegister[] IndexRegister;
        public TagRangeListUmacroLocalDevice[] UmacroLocalDevice;
        public TagRangeListUnknown[] Unknown;
    }

    /// <summary>
    /// One address range of a device kind: first and last address, whether the addresses count in
    /// octal within each ten, and whether the device is a bit device.
    /// </summary>
    public abstract class TagRangeListDevice
    {
        public int StartRange;
        public int EndRange;
        public bool isTalviniaOctetNumber;
        public bool isBitDevice;
    }

    public class TagRangeListInput : TagRangeListDevice { }
    public class TagRangeListOutput : TagRangeListDevice { }
    public class TagRangeListInternalRelay : TagRangeListDevice { }
    public class TagRangeListAsiInternalRelay : TagRangeListDevice { }
    public class TagRangeListSpecialInternalRelay : TagRangeListDevice { }
    public class TagRangeListReadOnlySpecialInternalRelay : TagRangeListDevice { }
    public class TagRangeListTimer : TagRangeListDevice { }
    public class TagRangeListCounter : TagRangeListDevice { }
    public class TagRangeListShiftRegister : TagRangeListDevice { }
    public class TagRangeListDataRegister : TagRangeListDevice { }
    public class TagRangeListExtendedDataRegister : TagRangeListDevice { }
    public class TagRangeListSpecialDataRegister : TagRangeListDevice { }
    public class TagRangeListNonRetentiveDataRegister : TagRangeListDevice { }
    public class TagRangeListFunctionBlockRelay : TagRangeListDevice { }
    public class TagRangeListAnalogInput : TagRangeListDevice { }
    public class TagRangeListIndexRegister : TagRangeListDevice { }
    public class TagRangeListUmacroLocalDevice : TagRangeListDevice { }
    public class TagRangeListUnknown : TagRangeListDevice { }

    /// <summary>
    /// An AS-Interface data register range also has the lowest bit address.
    /// </summary>
    public class TagRangeListAsiDataRegister : TagRangeListDevice
    {
        public int BitMinimum;
    }

    /// <summary>
    /// Link register addresses may have a fractional part, so the range is held as float.
    /// </summary>
    public class TagRangeListLinkRegister
    {
        public float StartRange;
        public float EndRange;
        public bool isTalviniaOctetNumber;
        public bool isBitDevice;
    }

    /// <summary>
    /// The extra data register range is held as float, like its column in the tag range data set.
    /// </summary>
    public class TagRangeListExtraDataRegister
    {
        public float StartRange;
        public float EndRange;
        public bool isTalviniaOctetNumber;
        public bool isBitDevice;
    }
}
