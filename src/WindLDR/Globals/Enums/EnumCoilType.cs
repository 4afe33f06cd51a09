namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Coil types that the FC4A conversion (PLCValteren.ConvertInstruction) looks for. PULS, PWM,
    /// RAMP and ZRN keep their coil type in the converted element, so they are this instruction
    /// set's numbers (GlobalFunctions.GetCoilTypeFromCursorID: 1268, 1269, 1270, 1287). The program
    /// blocks 1056 to 1061 and their masked forms 1334 to 1339 are the numbers the conversion
    /// computes with, and SEND_EXEVENT is 1106 as the conversion notes. The other names belong to
    /// instructions that this instruction set does not have; they are numbered from 9801 so that
    /// they meet no coil type.
    /// </summary>
    public enum EnumCoilType
    {
        PULS = 1268,
        PWM = 1269,
        RAMP = 1270,
        ZRN = 1287,
        Program = 1056,
        Subroutine = 1057,
        Interrupt = 1058,
        TaskRef = 1059,
        CALL = 1060,
        CJMP = 1061,
        Program_MASK = 1334,
        Subroutine_MASK = 1335,
        Interrupt_MASK = 1336,
        TaskRef_MASK = 1337,
        CALL_MASK = 1338,
        CJMP_MASK = 1339,
        SEND_EXEVENT = 1106,
        DI = 9801,
        II = 9802,
        ADD_S16 = 9803,
        ADD_S32 = 9804,
        SUB_S16 = 9805,
        ICMP_S16 = 9806,
        DCMP_S16 = 9807,
        Subroutine_Return = 9808,
        Interrupt_Return = 9809,
        Interrupt_ReturnInt = 9810,
        Read_Time_ExRTC = 9811,
        CD = 9812,
        CU = 9813,
        CWRD1 = 9814,
        SEND = 9815,
        RECV = 9816
    }

    /// <summary>
    /// Coil types of the extended instructions the FC4A conversion turns the above into. This
    /// instruction set numbers none of them (from 9851), so the conversion finds them unsupported
    /// and leaves those elements as they are.
    /// </summary>
    public enum EnumFC6ACoilType
    {
        DecrementEx = 9851,
        IncrementEx = 9852,
        ADD16 = 9853,
        ADD_32 = 9854,
        Subtract16 = 9855,
        CompareStandard = 9856,
        CompareArith = 9857,
        Program_RETURN = 9858,
        Interrupt_RETURN = 9859,
        Interrupt_RETURN_INT = 9860,
        SEND_EXEVENT = 9861
    }

    /// <summary>
    /// Communication data positions of the extended clock read element that the FC4A conversion
    /// resets: the expansion unit, then the range of controller.
    /// </summary>
    public enum EnumFC6ARungElementPropertyIndex
    {
        ExpansionUnit,
        RangeOfController
    }
}
