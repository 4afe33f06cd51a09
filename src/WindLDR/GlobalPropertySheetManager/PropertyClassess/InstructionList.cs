namespace WindLDR.GlobalPropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Cursor IDs of the instructions that the property sheet base treats in a special way; they
    /// are compared with the command id of the sheet.
    /// CNT is the adding counter and CNTD its double word form (the counters are cursors 1017 to
    /// 1019 and 1282 to 1284); ETHERNET_I_F and RS_232C are the two macro cursors (1176, 1177)
    /// whose operand 0 enables the other operands; MSG_MESSAGE is the message instruction (1307).
    /// The other members name instructions that the instruction set of configurationData
    /// (Cursor.xml) does not have: their values lie above every cursor ID, so no sheet of this
    /// instruction set takes their paths.
    /// </summary>
    public enum InstructionList
    {
        CNT = 1017,
        ETHERNET_I_F = 1176,
        RS_232C = 1177,
        CNTD = 1282,
        MSG_MESSAGE = 1307,
        MSGF_MESSAGE_FORMAT = 30001,
        MACRO,
        CNTRS,
        CNTU_ON_DLAY,
        REFRESH_MODULE,
        BLOCKWISE_SEND,
        DATA,
        BUFFERED_COMMENT,
        BUFFERED_DATA,
        BUFFERED_COMMENT_M,
        BUFFERED_DATA_M,
        REPE,
        ON_PULSE,
        OFF_PULSE,
        FLK,
        CHRONO_MEASUREMENT,
        ILKO,
        OUTPUT_RESET,
        COMPARE,
        DOUBLE_WORD_COMPARE,
        MASK_COMPARE,
        RANGE,
        TMR,
        TMRH,
        TIMES,
        TIMSH,
        DOUT,
        DOUTH,
        SPDO,
        SPD,
        // Cursor IDs the LDR sheets compare with (communication, Modbus and later instructions)
        // that the instruction set of configurationData has no cursor for either.
        MOVZB,
        UNIT,
        READH,
        ETHERNET,
        GP_MODBUS_READ,
        GP_MODBUS_WRITE,
        MODBUS_READ,
        MODBUS_WRITE,
        MCD,
        CMPR_ADD,
        CMPR_ADDC,
        CMPRF_ADD,
        CMPRF_ADDC,
        SHA256,
        SHA512,
        SRCALL,
        SRCREM,
        SRCWR,
        SRCWRP
    }
}
