namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Coil types of the other controller family's instructions that its function area settings
    /// check looks for to raise the required system version. This instruction set numbers none of
    /// them, so they are numbered from 9701 so that they meet no coil type.
    /// </summary>
    public enum CoilList
    {
        Coil_RSTP = 9701,
        Coil_Shift_Minus = 9702,
        Coil_Shift_Plus = 9703,
        Coil_SET = 9704,
        Coil_RST = 9705,
        Coil_SET0 = 9706,
        Coil_RST0 = 9707,
        Coil_NOP = 9708,
        Coil_NOPN = 9709,
        Coil_SOTU = 9710,
        Coil_SOTD = 9711,
        Coil_ALT = 9712,
        Coil_pSET = 9713,
        Coil_pRST = 9714,
        Coil_I = 9715,
        Coil_PD = 9716,
        Coil_ED = 9717,
        Coil_CM = 9718,
        Coil_CMP = 9719,
        Coil_COLCLASS_MOV = 9720,
        Coil_DELAY1 = 9721,
        Coil_FIFO = 9722,
        Coil_PIDCONT = 9723,
        Coil_PIDRUN = 9724,
        Coil_RS = 9725,
        Coil_STEP = 9726,
        Coil_Modbus = 9727,
        Coil_OMRON = 9728,
        Coil_MBUSR = 9729,
        Coil_Modbus_RTU_Send = 9730,
        Coil_Modbus_RTU_Receive = 9731,
        Coil_Modbus_ASCII_Send = 9732,
        Coil_Modbus_ASCII_Receive = 9733,
        Coil_OMRON_Receive = 9734,
        Coil_OMRON_Send = 9735,
        Coil_RAD_Receive = 9736,
        Coil_RAD_Send = 9737,
        Coil_MaintenanceReceive = 9738,
        Coil_COLCLASS_XCHG = 9739,
        Coil_AS_M_Receive = 9740,
        Coil_AS_M_Send = 9741,
        Coil_AS_M_SendRecv = 9742,
        Coil_FAINS = 9743,
        Coil_FASCHG = 9744,
        Coil_COLCLASS_P_XCHG = 9745,
        Coil_PulsePWM = 9746,
        Coil_FreqOut = 9747,
        Coil_SPDControl = 9748,
        Coil_SendInfraredSignals = 9749
    }
}
