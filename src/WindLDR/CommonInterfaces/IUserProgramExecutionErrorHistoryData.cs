/*
 * One user program execution error log entry: error code, SP code, two instruction code bytes, a
 * 64-bit PC value and the time.
 */
using System;

namespace WindLDR.CommonInterfaces
{
    public interface IUserProgramExecutionErrorHistoryData
    {
        Byte ErrorCode { get; set; }
        
        UInt16 SPCode { get; set; }

        Byte InstructionCode1 { get; set; }

        Byte InstructionCode2 { get; set; }

        UInt64 PC { get; set; }
        
        DateTime Time { get; set; }
    }
}
