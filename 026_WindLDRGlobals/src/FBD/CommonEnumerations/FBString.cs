using System;

namespace FBD.CommonEnumerations
{
    /// <summary>
    /// The values are implicit and follow declaration order (0 to 3), so inserting or reordering
    /// members changes what stored data reads back as.
    /// </summary>
    [Serializable]
    public enum ConnectorType
    {
        Connectable,
        NonInverted,
        Inverted,
        Informative
    };

    public enum EnumEntitySelectionCriteria
    {
        /// <summary>
        /// Undefined is -1, which places SelectEntity at 0. The default value of a field of this
        /// type is therefore SelectEntity, not Undefined.
        /// </summary>
        Undefined = -1,
        SelectEntity,
        SelectMultipleEntity,
        SelectCircuit,
        SelectAll,
        SelectForPropertyUpdation,
        CrossReferenceSelection,
        JumpToFunctionBlock,
        AnyPoint = 256,
        Corner = 257,
        EnsureSelect = 258,
        SelectAll_CandAltA_ = 259,
        SelectMultiple = 260,
        unselectAll = 261
    }

    /// <summary>
    /// The numbers are explicit and do not follow declaration order. Add new members with unused
    /// numbers and never renumber existing ones, because the values are persisted.
    /// </summary>
    [Serializable]
    public enum FBType
    {
        PLUG = 100,
        SOCKET = 101,
        NONE = 0,
        INPUT = 1,
        OUTPUT = 2,
        LINE = 3,
        AND = 4,
        NAND = 5,
        OR = 6,
        NOR = 7,
        XOR = 8,
        XNOR = 9,
        CUD = 10,
        SOTU = 11,
        SOTD = 12,
        TRUTHTABLE = 13,
        DLOG = 1302,
        DTrace = 1303,
        NOT = 14,
        DTIM = 17,
        ALT = 60,
        ANALOGINPUT = 15,
        STTG = 16,
        MSG = 1307,
        SPULS = 61,
        HSC = 80,
        RPULS = 62,
        RSFF = 22,
        SFR = 30,
        TIMOU = 25,
        TIMOD = 26,
        CNT = 64,
        TIMU = 27,
        TIMD = 28,
        TIMCU = 29,
        RAMP = 1243,
        ZRN = 1244,
        SCRPT = 1301,
        RCMP = 90,
        CMP = 91,
        ARAMP = 1306,
        PULS = 1241,
        PWM = 1242,
        HOURMETER = 24,
        YEARTIMER = 1304,
        WEEKTIMER = 1305,
        SPIR = 1012,
        SFRT = 1011,
        InternalRelay = 1013,
    };
    public enum GridStyle
    {
        Plane,
        Dot,
        Line
    }
    /// <summary>
    /// _Continuous is 0, so it is the default value even though it is declared last.
    /// </summary>
    public enum OperationMode1
    {
        _Quantity = 1,
        _Time = 2,
        _Continuous = 0
    };
    public enum OperationModeEnum
    {
        _Input = 0,
        _Time = 1
    };
    public enum OperationModeEnumForRPULS
    {
        _OnePulse = 0,
        _Continuous = 1
    };
    public enum SizableRectThumbs
    {
        UpMiddle = 0,
        LeftMiddle,
        LeftBottom,
        LeftUp,
        RightUp,
        RightMiddle,
        RightBottom,
        BottomMiddle,
        None
    }
    public enum TextObjectCompareCondition
    {
        All = 0,
        Location,
        Text,
        CompareEqual = 256,
        CompareForModify = 257,
        CompareForMove = 258
    };
    /// <summary>
    /// The values run from coarsest to finest (0 is 1 s, 3 is 1 ms).
    /// </summary>
    public enum TimeUnit1
    {
        _1sec = 0,
        _100msec,
        _10msec,
        _1msec
    };
    /// <summary>
    /// _1min is appended as 4, so the numeric order is not the order of duration.
    /// </summary>
    public enum TimeUnitEnum
    {
        _1sec = 0,
        _100ms,
        _10ms,
        _1ms,
        _1min
    };
}
