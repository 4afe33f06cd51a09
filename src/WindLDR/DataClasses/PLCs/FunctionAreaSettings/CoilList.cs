namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Coil types (instruction ids) that the firmware version check of
    /// FAS.CheckFunctionAreaSettings names. They belong to an instruction set that
    /// GlobalFunctions.GetCoilTypeFromCursorID does not number (S/R/S0/R0 coils, shift coils,
    /// OMRON/RAD/AS-M communication, infrared sending ...), so they are numbered from 9601 so that
    /// they meet no coil type of this one.
    /// </summary>
    public enum CoilList
    {
        Coil_RSTP = 9601,
        Coil_Shift_Minus = 9602,
        Coil_Shift_Plus = 9603,
        Coil_SET = 9604,
        Coil_RST = 9605,
        Coil_SET0 = 9606,
        Coil_RST0 = 9607,
        Coil_NOP = 9608,
        Coil_NOPN = 9609,
        Coil_SOTU = 9610,
        Coil_SOTD = 9611,
        Coil_ALT = 9612,
        Coil_pSET = 9613,
        Coil_pRST = 9614,
        Coil_I = 9615,
        Coil_PD = 9616,
        Coil_ED = 9617,
        Coil_CM = 9618,
        Coil_CMP = 9619,
        Coil_COLCLASS_MOV = 9620,
        Coil_DELAY1 = 9621,
        Coil_FIFO = 9622,
        Coil_PIDCONT = 9623,
        Coil_PIDRUN = 9624,
        Coil_RS = 9625,
        Coil_STEP = 9626,
        Coil_Modbus = 9627,
        Coil_OMRON = 9628,
        Coil_MBUSR = 9629,
        Coil_Modbus_RTU_Send = 9630,
        Coil_Modbus_RTU_Receive = 9631,
        Coil_Modbus_ASCII_Send = 9632,
        Coil_Modbus_ASCII_Receive = 9633,
        Coil_OMRON_Receive = 9634,
        Coil_OMRON_Send = 9635,
        Coil_RAD_Receive = 9636,
        Coil_RAD_Send = 9637,
        Coil_MaintenanceReceive = 9638,
        Coil_COLCLASS_XCHG = 9639,
        Coil_AS_M_Receive = 9640,
        Coil_AS_M_Send = 9641,
        Coil_AS_M_SendRecv = 9642,
        Coil_FAINS = 9643,
        Coil_FASCHG = 9644,
        Coil_COLCLASS_P_XCHG = 9645,
        Coil_PulsePWM = 9646,
        Coil_FreqOut = 9647,
        Coil_SPDControl = 9648,
        Coil_SendInfraredSignals = 9649
    }
}
