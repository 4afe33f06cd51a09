namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Coil types (instruction ids) that the rung view and the simulator name, in the numbering of
    /// GlobalFunctions.GetCoilTypeFromCursorID and the element classes: lines 1016/1035, OUT 1003, OUTN 1004,
    /// SET 1007, RST 1008, LOG10 1305, EXP 1306, LOGE 1307, the dual timers DTIM, DTMH, DTMS, DTML
    /// (1279 to 1282, in the order of their time bases), FIEX 1341 and FOEX 1342. Constants, not enum
    /// members, because the simulator compares them with int coil types directly. The other names
    /// belong to elements that this instruction set does not have; they are numbered from 9101 so that
    /// they meet no coil type.
    /// </summary>
    public static class EnumCoilTypes
    {
        public const int DIFF_PLAINCOIL = 1003;
        public const int DIFF_NEGATIVECOIL = 1004;
        public const int DIFF_SETCOIL = 1007;
        public const int DIFF_RESETCOIL = 1008;
        public const int DIFF_HORIZONTALLINE = 1016;
        public const int DIFF_CONTLINENEXT = 1017;
        public const int DIFF_CONTLINEPREV = 1018;
        public const int DIFF_VERTICALLINE = 1035;
        public const int TIMER_0 = 1279;
        public const int TIMER_1 = 1280;
        public const int TIMER_2 = 1281;
        public const int TIMER_3 = 1282;
        public const int LOG = 1305;
        public const int EXP = 1306;
        public const int LN = 1307;
        public const int FIFO_LOAD = 1341;
        public const int FIFO_UNLOAD = 1342;

        public const int DIFF_OUTPUT = 9101;
        public const int DIFF_MCWR = 9102;
        public const int DIFF_INSTSET = 9103;
        public const int DIFF_INSTRST = 9104;
        public const int DIFF_OUTIMM = 9105;
        public const int DIFF_MACROSTART = 9106;
        public const int DIFF_MACROEND = 9107;
        public const int DIFF_TEXTCOMMENT = 9108;
        public const int DIFF_TIMER_UP = 9109;
        public const int DIFF_TIMER_DOWN = 9110;
        public const int DIFF_XF_RECEIVE = 9111;
        public const int DIFF_XF_SEND = 9112;
        public const int DIFF_LEGACY_XF_RECEIVE_BACKWARD_COMPATIBLE = 9113;
        public const int DIFF_FUNC_USER_MACRO_START = 9114;
        public const int DIFF_COMMUNICATION_RECEIVE = 9115;
        public const int DIFF_COMMUNICATION_SEND = 9116;
        public const int SNO = 9117;
    }
}
