using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Upper-nibble states of a TXD/RXD queue, as written to its status data register.
    /// </summary>
    public enum UPQStatus
    {
        TxdOKToTransmit = 0x10,
        RxdOkToReceive = 0x10,
        SendingData = 0x20,
        ActiveRxd = 0x20,
        StateErrorBit = 0x40
    }

    /// <summary>
    /// Error written to the status register when received data does not match the start
    /// delimiter (the low nibble codes of the RXD status).
    /// </summary>
    public enum UPQErrorCode
    {
        ExceptionWhileProcessing = 0x4B
    }

    /// <summary>
    /// Progress of matching received bytes against a receiver's start delimiters.
    /// </summary>
    public enum SdStatus
    {
        Inprogress = 0,
        Completed,
        NotFound
    }

    /// <summary>
    /// Queue of one TXD or RXD instruction of the user communication protocol: the bytes sent
    /// or received, the status and counter data registers, the completion output and, for
    /// receiving, the start and end delimiters, BCC and lengths taken from the format.
    /// </summary>
    public class UserProtocolQueue : MaintenanceQueue
    {
        private const int MAX_START_DELIMITERS = 5;

        private byte[] startDelimiter = new byte[MAX_START_DELIMITERS];
        private byte endDelimiter;
        private bool endDelimiterEnabled;
        private bool bccDetected;
        private int quantityBccAndConstants;

        /// <summary>Bytes still expected before the frame is complete.</summary>
        public int remainingDataBytes;

        public UserProtocolQueue()
        {
        }

        public UserProtocolQueue(int portNo)
            : base(portNo)
        {
        }

        /// <summary>Number of the data register that shows the queue's status.</summary>
        public int StatusDR { get; set; }

        /// <summary>Number of the data register that counts the bytes sent or received.</summary>
        public int CounterDR { get; set; }

        public EnumOperandTypes CompletionOutType { get; set; }

        public int CompletionOutNo { get; set; }

        /// <summary>Low bits of the status: the error code of the last operation.</summary>
        public int ErrorStatus { get; set; }

        public int StartDelimiterStatus { get; set; }

        public int StartDelimiterLength { get; set; }

        /// <summary>
        /// True when the receive format begins with a start delimiter.
        /// </summary>
        public bool StartDelimiterEnabled
        {
            get { return StartDelimiterLength > 0; }
        }

        public byte[] StartDelimiter
        {
            get { return startDelimiter; }
        }

        public void SetStartDelimiter(int index, byte data)
        {
            startDelimiter[index] = data;
        }

        public byte EndDelimiter
        {
            get { return endDelimiter; }
        }

        public bool EndDelimiterEnabled
        {
            get { return endDelimiterEnabled; }
            set { endDelimiterEnabled = value; }
        }

        /// <summary>
        /// Sets the end delimiter and turns it on.
        /// </summary>
        public void SetEndDelimiter(byte data)
        {
            endDelimiter = data;
            endDelimiterEnabled = true;
        }

        /// <summary>Bytes expected after the end delimiter (its BCC).</summary>
        public int LengthAfterEndDelimiter { get; set; }

        /// <summary>Total bytes of the frame from the format.</summary>
        public int TotalLength { get; set; }

        /// <summary>One-based position of the first byte covered by the BCC.</summary>
        public int BccStartPos { get; set; }

        public bool BccDetected
        {
            get { return bccDetected; }
        }

        public void SetBccDetected()
        {
            bccDetected = true;
        }

        /// <summary>Bytes of delimiters, constants and BCC reserved in the frame.</summary>
        public int QuantityBccAndConstants
        {
            get { return quantityBccAndConstants; }
            set { quantityBccAndConstants = value; }
        }

        public void AddQuantityOfBccAndConstant(int quantity)
        {
            quantityBccAndConstants += quantity;
        }

        public void DecrementQuantityOfBccAndConstant()
        {
            quantityBccAndConstants--;
        }

        /// <summary>
        /// Drops received bytes and errors so the receiver waits for a new frame, keeping its
        /// format (delimiters, lengths, registers).
        /// </summary>
        public void ResetForNextData()
        {
            serialPortData.Clear();
            ErrorStatus = 0;
            StartDelimiterStatus = (int)SdStatus.Inprogress;
            bccDetected = false;
            remainingDataBytes = 0;
        }
    }
}
