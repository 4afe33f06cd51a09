/*
 * Plain data holder for one user program execution error history record; it exposes the
 * IUserProgramExecutionErrorHistoryData members as auto-properties with no checks and keeps values
 * exactly as set.
 */
using System;

using WindLDR.CommonInterfaces;

namespace WindLDR.PLCCommunication
{
    public class UserProgramExecutionErrorHistoryData : IUserProgramExecutionErrorHistoryData
    {
        #region IUserProgramExecutionErrorHistoryData Members

        public Byte ErrorCode
        {
            get;
            set;
        }

        public UInt16 SPCode
        {
            get;
            set;
        }

        public Byte InstructionCode1
        {
            get;
            set;
        }

        public Byte InstructionCode2
        {
            get;
            set;
        }

        public UInt64 PC
        {
            get;
            set;
        }

        /// <summary>
        /// Holds DateTime.MinValue until set.
        /// </summary>
        public DateTime Time
        {
            get;
            set;
        }

        #endregion
    }
}
