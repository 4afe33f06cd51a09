/*
 * Declares the enumerations shared by the function block diagram code: connector kinds, entity
 * selection criteria, block types, grid style, resize handles, operation modes, text comparisons,
 * input connectors and time units. None of them carries behaviour, so the numeric values are all
 * they hold, and reordering implicitly numbered members changes those values. Several enums keep a
 * compact run from 0 and put a second group at 256 and up, so the two groups never share a value.
 * Where a member is 0, it is also the value of any field of that type that was never assigned.
 */
using System;

namespace FBD.CommonEnumerations
{
    /// <summary>
    /// Connectable to Informative take 0–3 by declaration order, so inserting a member shifts every
    /// value after it.
    /// </summary>
    [Serializable]
    public enum ConnectorType
    {
        Connectable,
        NonInverted,
        Inverted,
        Informative
    };

    /// <summary>
    /// Undefined is -1, so the implicit numbering after it starts at 0, running from SelectEntity 0
    /// to JumpToFunctionBlock 6. The default value 0 is therefore SelectEntity, not Undefined.
    /// </summary>
    public enum EnumEntitySelectionCriteria
    {
        Undefined = -1,
        SelectEntity,
        SelectMultipleEntity,
        SelectCircuit,
        SelectAll,
        SelectForPropertyUpdation,
        CrossReferenceSelection,
        JumpToFunctionBlock,
        /// <summary>
        /// The members from AnyPoint on are numbered 256–261 explicitly, far from the 0–6 run, so
        /// any value of at least 256 belongs to this second group.
        /// </summary>
        AnyPoint = 256,
        Corner = 257,
        EnsureSelect = 258,
        SelectAll_CandAltA_ = 259,
        SelectMultiple = 260,
        unselectAll = 261
    }

    /// <summary>
    /// Every member has an explicit value and each value is distinct, so a cast between int and
    /// FBType is one-to-one. NONE is 0, so an unset field reads as NONE. A number with no member,
    /// such as 18, still casts without error and prints as "18".
    /// </summary>
    [Serializable]
    public enum FBType
    {
        /// <summary>
        /// Declaration order is not numeric order: PLUG and SOCKET (100, 101) come before NONE (0),
        /// and Enum.GetValues returns members sorted by value, so NONE comes first there.
        /// </summary>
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
        /// <summary>
        /// DLOG belongs to the 1301–1307 run (SCRPT, DLOG, DTrace, YEARTIMER, WEEKTIMER, ARAMP,
        /// MSG), which is spread through the list and has no gap, so a new member near it needs
        /// 1308 or another unused number.
        /// </summary>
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
        /// <summary>
        /// PULS, PWM, RAMP and ZRN fill 1241–1244, and SFRT, SPIR and InternalRelay fill 1011–1013;
        /// check these runs before choosing a number.
        /// </summary>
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
        // Block names that the kept FBD files test for but that belong to other block sets
        // (flowchart, math and communication blocks, other controller families, later block sets).
        // Numbered from 2001 so they stay apart from the stored values above.
        AI = 2001,
        Addition = 2002,
        AndComparison = 2003,
        BACNET_FB = 2004,
        BACNET_MODBUS_INPUT = 2005,
        BACNET_MODBUS_OUTPUT = 2006,
        BCDtoBinary32 = 2007,
        BIT_ROTATE = 2008,
        BIT_STORE = 2009,
        BLOCK_RANGE_DINT_COMP = 2010,
        BLOCK_RANGE_FLT_COMP = 2011,
        BLOCK_RANGE_INT_COMP = 2012,
        BURN_TIMER_INTERMITTENT = 2013,
        BURN_TIMER_STANDARD = 2014,
        Bin32toReal = 2015,
        BinarytoBCD32 = 2016,
        COMPARE_EXPRESSION = 2017,
        COMPARE_EXPRESSION_ANALOG = 2018,
        COUNTER = 2019,
        COUNTER_DOWN = 2020,
        COUNTER_UPDOWN = 2021,
        COUNTER_UPUP = 2022,
        CYC_CNT = 2023,
        Client = 2024,
        Comment = 2025,
        CountInputEdge = 2026,
        DOUBBLOCK_SLIDEWITCH = 2027,
        DOUBBLOCK_UP_DN_CNTR = 2028,
        DOUBBLOCK_UP_DN_CNTR_64 = 2029,
        DOUBLE_DIRECT_SET = 2030,
        DOUBLE_IB3_COMP = 2031,
        DOUBLE_INT_CONST_CONV = 2032,
        DOUBLE_INT_CONVERSION = 2033,
        DecodeDoubleWordData = 2034,
        DecodeFloatWordData = 2035,
        DecodeLongWordData = 2036,
        DecodeMWordData = 2037,
        DecodeWordData = 2038,
        DelayTimerTB = 2039,
        DelayTimerTBFirstOutput = 2040,
        DelayTimerTBLastInput = 2041,
        DiffCheckDate1CTic = 2042,
        DiffCheckDate2CTic = 2043,
        DiffCheckDateCTic = 2044,
        DiffCheckDateTime = 2045,
        Dint_Move = 2046,
        EncodeMWordData = 2047,
        EncodeWordData = 2048,
        EndBlock = 2049,
        FAILSAVE_RSET_BIT = 2050,
        FAILSAVE_SET_BIT = 2051,
        FBActuatorBlinkBlock = 2052,
        FBAddressOffsetBlock = 2053,
        FBFlashMessageBlock = 2054,
        FBMessageDisplayBlock = 2055,
        FBMotionPulseBlock = 2056,
        FBOneShotInput = 2057,
        FBResetOutput = 2058,
        FBScrollMessageBlock = 2059,
        FBSensorBlinkBlock = 2060,
        FBSetOutput = 2061,
        FBTextDisplay = 2062,
        FIFO_FB = 2063,
        FREQUENCY_UPDOWN = 2064,
        FREQUENCY_UPDOWN_MODIFIED = 2065,
        FREQUENCY_UPUP = 2066,
        GhostOutputCoil = 2067,
        HopBlockEnd = 2068,
        HopBlockStart = 2069,
        IL = 2070,
        IL1F = 2071,
        INDEXER = 2072,
        INTEGER_BIT_OPERATION = 2073,
        INT_CONST_CONV = 2074,
        INT_CONVERSION = 2075,
        INT_TO_DOUBLE_CONVERSION = 2076,
        LDC = 2077,
        LabelStart = 2078,
        LeadingEdge = 2079,
        LeftPowerRail = 2080,
        MODBUS_FB = 2081,
        MULTIPLE_BIT_OPERATION = 2082,
        Multiplication = 2083,
        NUMBER_CONVERSION = 2084,
        Numeric = 2085,
        OrComparison = 2086,
        PDIDControl = 2087,
        PLSO_FBD = 2088,
        RSET_BIT = 2089,
        Real_Move = 2090,
        RegisterComparison = 2091,
        ResetIfBothOn = 2092,
        RightPowerRail = 2093,
        SCALER = 2094,
        SELECTOR_SWITCH = 2095,
        SET_BIT = 2096,
        SendCommand = 2097,
        Server = 2098,
        SetContinuousAlarm = 2099,
        SetEnhancedCounter = 2100,
        Sin = 2101,
        SingleInputReset = 2102,
        StartBlock = 2103,
        Store = 2104,
        Subtraction = 2105,
        TIMER_32BIT_OFF_DELAY = 2106,
        TIMER_32BIT_ON_DELAY = 2107,
        TIMER_DETECTION = 2108,
        TIMER_ON = 2109,
        TrailingEdge = 2110,
        U32_Div = 2111,
        U32_Move = 2112,
        U64_Move = 2113,
        VerticalFeedBackPoint = 2114,
        VerticalFeedBackRetreat = 2115,
        _TYPE_FB_ANALOG_INPUT_2 = 2116,
        _TYPE_FB_ANALOG_OUTPUT_2 = 2117,
        _TYPE_FB_DINT_CONSTANT = 2118,
        _TYPE_FB_NC = 2119,
        _TYPE_FB_PAUSE = 2120,
        _TYPE_FB_POINT_CTRL = 2121,
        _TYPE_FB_SEMAPHORE_GIVE = 2122,
        _TYPE_FB_SEMAPHORE_GIVE_2 = 2123,
        _TYPE_FB_SEMAPHORE_TAKE = 2124,
        _TYPE_FB_SEMAPHORE_TAKE_2 = 2125,
        _TYPE_FB_TASK_ACTIVATION = 2126,
        _TYPE_FB_TASK_ACTIVATION_2 = 2127,
        _TYPE_FB_TASK_DEACTIVATION = 2128,
        _TYPE_FB_TASK_RESUME = 2129,
        _TYPE_FB_TASK_SUSPEND = 2130,
        KeyInput = 2131,
        MultipageInformation = 2132,
        TEXTOBJECT = 2133,
        /// <summary>
        /// The 2201 run begins after a gap, leaving 2134–2200 unused. It ends at RALARM_HH = 2258,
        /// so the next free value after it is 2259.
        /// </summary>
        FBTYPE_ALARM = 2201,
        FBTYPE_READ_TIME = 2202,
        PULSE_OUTPUT_COIL = 2203,
        // Names of other block sets that the kept 015 property sheets test for.
        ADVANCED_TIMER = 2204,
        J_TIMER = 2205,
        S_TIMER = 2206,
        DAT_LOG = 2207,
        DAT_LOG_EXT = 2208,
        DAT_LOG_TIME = 2209,
        EXP_MONITOR = 2210,
        EXP_MONITOR_EXT = 2211,
        GX = 2212,
        GX_EXT = 2213,
        RUN_SCRIPT = 2214,
        SRC_LINK_STRING = 2215,
        DEST_LINK_STRING = 2216,
        SCALE_P11 = 2217,
        JMP_REL = 2218,
        RTC_RD = 2219,
        MWAND = 2220,
        MWFUN = 2221,
        MWOR = 2222,
        BLOCK_LOGIC = 2223,
        BLOCK_TRACE = 2224,
        ALFUN = 2225,
        SOF = 2226,
        SPK = 2227,
        SE = 2228,
        MCAE = 2229,
        CO = 2230,
        COIL = 2231,
        REG = 2232,
        DIS = 2233,
        ANA = 2234,
        TC = 2235,
        R = 2236,
        PREFIX = 2237,
        OFF_DLY = 2238,
        ON_DLY = 2239,
        S = 2240,
        DEMUXSWITCH = 2241,
        DEMUXENCODER = 2242,
        EMUXSWITCH = 2243,
        SUBFUNCTION = 2244,
        VARIABLE = 2245,
        TIMER = 2246,
        STATUS = 2247,
        CTD = 2248,
        TON = 2249,
        TOFF = 2250,
        CTUD = 2251,
        TONR = 2252,
        CONTACT = 2253,
        CTU = 2254,
        RALARM_H = 2255,
        RALARM_L = 2256,
        RALARM = 2257,
        RALARM_HH = 2258,
    };
    /// <summary>
    /// Plane, Dot and Line are 0–2, and Plane is the default.
    /// </summary>
    public enum GridStyle
    {
        Plane,
        Dot,
        Line
    }
    /// <summary>
    /// _Continuous is declared last but holds 0, so it is the default value; _Quantity is 1 and
    /// _Time is 2.
    /// </summary>
    public enum OperationMode1
    {
        _Quantity = 1,
        _Time = 2,
        _Continuous = 0
    };
    /// <summary>
    /// _Input is 0 and the default; _Time is 1 here, while OperationMode1's _Time is 2.
    /// </summary>
    public enum OperationModeEnum
    {
        _Input = 0,
        _Time = 1
    };
    /// <summary>
    /// _OnePulse is 0 and the default; _Continuous is 1 here but 0 in OperationMode1, so the two
    /// enums cannot be cast into each other.
    /// </summary>
    public enum OperationModeEnumForRPULS
    {
        _OnePulse = 0,
        _Continuous = 1
    };
    /// <summary>
    /// UpMiddle is 0 and the rest count up to None at 8, so a never-set field is UpMiddle, a real
    /// handle, not None.
    /// </summary>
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
    /// <summary>
    /// All, Location and Text are 0–2; the Compare members sit at 256–258.
    /// </summary>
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
    /// Each step up in value divides the unit by ten: _1sec 0, _100msec 1, _10msec 2, _1msec 3.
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
    /// <summary>
    /// 1-based input connector numbers of the pulse blocks.
    /// </summary>
    public enum FBInputConnectors
    {
        TriggerPulse = 1,
        ResetPulse = 2
    }

    /// <summary>
    /// The first four values match TimeUnit1 unit for unit, so a cast between the two keeps 0–3.
    /// Micro follows at 5, and neither 4 nor 5 has a TimeUnit1 member.
    /// </summary>
    public enum TimeUnitEnum
    {
        _1sec = 0,
        _100ms,
        _10ms,
        _1ms,
        _1min,
        Micro
    };
}
