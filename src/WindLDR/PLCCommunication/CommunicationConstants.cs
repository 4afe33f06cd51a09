/*
 * Holds the byte codes, result codes, timeouts and limits used by the PLC communication classes;
 * nothing can create an instance because the only constructor is private. ModbusTCP puts ASCII in
 * the function code byte of each frame it sends and checks replies against it. Its Send and Recv
 * return CommunicationERROR or CommunicationSuccessFull.
 */
namespace WindLDR.PLCCommunication
{
	/// <summary>
	/// Sealed class for declaring the constants 
    /// needed for PLC Communication
	/// </summary>
	public sealed class CommunicationConstants
	{
		#region Ladder_Variable_Declaration
        public const int DEFAULT_DEVICE_NUMBER = 0xFF;

		public const byte EOS = 0x00;

		//MODE of Operation
		public const byte WriteRequest = (byte)'W';
        public const byte htmlData = (byte)'H';
		public const byte ReadRequest = (byte)'R';
		public const byte TransferModeBinary = (byte)'p';
		public const byte TransferModeAscii = (byte)'P';
        public const byte commentDataTransferModeBinary = 0x2B;//'+'
        public const byte commentDataTransferModeAscii = 0x3B;//';'
		public const byte TransferModeForceAscii = (byte)'>';
		/// <summary>
		/// ModbusTCP.Send writes this byte as the function code. checkFormat accepts a reply only
		/// when its function byte equals it, and the same value with bit 0x80 set marks a slave
		/// exception reply.
		/// </summary>
		public const byte ASCII = (byte)'A';
		public const byte Binary = (byte)'B';
		public const int ReqMsg1PICDataAddress = 0x0000;
		public const int ReqMsg1PICSize = 0x0000;

		/// <summary>
		/// Failures are negative and success is 1, so callers can test the sign. ModbusTCP also
		/// returns a literal -1 for short reads, which equals CommunicationERROR.
		/// </summary>
		public const int CommunicationERROR = -1;
		public const int CommunicationCANCEL = -2;
		public const int CommunicationSuccessFull = 1;

		public const int g_ReplyMaxLength = 80;

        public const int MaxTimeOutInMilliseconds = 1000; //1 second
        public const int MinTimeOutInMilliseconds = 500; //500 milli seconds
        public const long MaxmumWaitTimeToStartPlcAfterDownload = 10000; //10 seconds
        public const long MaxStartTimeOut = 2000; //2 seconds
        public const long MaxStopTimeOut = 2000; //2 seconds
        public const string COMError3D = "Error3D-32bits-32.png";
        public const string Information3D = "Information3D-32bits-32.png";

        public const int MaxErrorCount = 48;

        public const int RefreshRate = 10;
        #endregion Ladder_Variable_Declaration
        //-------------------------------------------------------------------
		// Static Constructor
		//-------------------------------------------------------------------
		static CommunicationConstants()
		{
		}

        //-------------------------------------------------------------------
		// Constructor
		//-------------------------------------------------------------------
		private CommunicationConstants()
		{
		}

	}
}
