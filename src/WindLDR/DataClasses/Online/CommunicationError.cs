namespace WindLDR.DataClasses.Online {
    /// <summary>
    /// Error counts are held in one static array shared by the whole process, indexed directly by
    /// error code.
    /// </summary>
    public class CommunicationError {
        private static long[] m_CommErrorData;
        private const string m_communicationErrorFileName = "PLCCommunicationrErrorList.xml";
        private const int m_MaxError = 48;

        static CommunicationError() {
            // Valid codes are 0 to 47; any other index throws IndexOutOfRangeException in the get
            // and increment methods.
            m_CommErrorData = new long[m_MaxError];
        }

        /// <summary>
        /// Returns the error count to which the index corresponds
        /// </summary>
        /// <param name="index">index in the list - meaning the error code</param>
        /// <returns>count achieved</returns>
        public static long GetErrorCount(int index) {
            return m_CommErrorData[index];
        }

        /// <summary>
        /// Increments the communication error count to the index
        /// </summary>
        /// <param name="index">index - meaning the error code</param>
        public static void IncrementErrorCount(int index) {
            // The increment is not atomic, so concurrent callers can lose counts.
            m_CommErrorData[index]++;
        }

        /// <summary>
        /// clears all error counts
        /// </summary>
        public static void ClearErrorCount() {
            // Counts are reset in place, so the array reference never changes.
            for (int i = 0; i < m_MaxError; i++) {
                m_CommErrorData[i] = 0;
            }
        }
    }
}
