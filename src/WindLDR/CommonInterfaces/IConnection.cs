using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Transport to the controller: open it, then write a request and read the reply.
    /// </summary>
    public interface IConnection
    {
        /// <summary>   
        /// This function determines the PC environment and constructs the appropriate "Connection" instance.
        /// The PLC Connection settings would be read from the .ini-file in the 'My Documents' folder
        /// Fields are not checked for enabled/disabled controls. The connection properties are expected
        /// to be readily available from the property page initializer.
        /// </summary>
        /// <returns>True on success else the error code is returned.</returns>
        bool Open(bool showMessage);
        /// <summary>
        /// This function determines the PC environment and constructs the appropriate "Connection" instance.
        /// </summary>
        bool Open(string comPortName, ushort dataBits, ushort parity, int baudRate, ushort stopBits, uint timeOut);

        /// <summary>
        /// Returns whether the port was closed.
        /// </summary>
        bool Close();
        /// <summary>
        /// When an outgoing request is sent, FT determines the number of bytes expected from the
        /// PLC as a function of the current command and the data length expected. This function
        /// polls the PLC and checks if valid number of bytes are present. On completion, it  copies
        /// the read data from PC's communication buffer onto the mem block referred by dataReceive.
        /// </summary>
        /// <param name="dataReceive">valid on return</param>
        /// <param name="dataLength">nuber of bytes to be read</param>
        /// <returns>number of bytes read</returns>
        int ReadBySize(ref byte[] dataReceive, int dataLength);

        /// <summary>
        /// When an outgoing request is sent, FT determines the number of bytes expected from the
        /// PLC as a function of the current command and the data length expected. This function
        /// polls the PLC and checks if valid number of bytes are present. On completion, it  copies
        /// the read data from PC's communication buffer onto the mem block referred by dataReceive.
        /// </summary>
        /// <param name="dataReceive">valid on return</param>
        /// <param name="dataLength">nuber of bytes to be read</param>
        /// <returns>number of bytes read</returns>
        int ReadBySizeEx(ref byte[] dataReceive, int dataLength,int timeOut, bool isIgnoreCR);

        /// <summary>
        /// This method reads the required data for the previously issued command from PLC.
        /// </summary>
        /// <param name="dataReceive">data buffer from which response needs to be copied</param>
        /// <param name="dataLength">no of bytes to be read</param>
        /// <returns>no of bytes read</returns>
        int Read(ref byte[] dataReceive, int dataLength);

        /// <summary>
        /// Returns the number of bytes written; a smaller number means the write was incomplete.
        /// </summary>
        int Write(byte[] dataTransmit, int dataLength);

        /// <summary>
        /// The setting name is a string key and the value is untyped, so key and value type must
        /// match what the implementation expects.
        /// </summary>
        void ChangeConnectionSetting(string settingType, object settingValue);
        /// <summary>
        /// RTS line control for the given communication ID; returns whether it succeeded.
        /// </summary>
        bool SetRTS(int commID);
        bool ResetRTS(int commID);

        /// <summary>
        /// Clears earlier errors so the status reflects only later operations.
        /// </summary>
        void ClearConnectionErrors();

        ConnectionStatus GetConnectionStatus { get; }
        CommunicationSettings.ConnectionType ConnectionType { get; }

        /// <summary>
        /// Check this before Read or Write calls.
        /// </summary>
        bool IsPortOpen { get; }

        /// <summary>
        /// Separate open paths for pass-through and USB; use these instead of Open for those modes.
        /// </summary>
        bool OpenConnectionForPassThru(bool showMessage);

        bool OpenConnectionForUSBPLC(bool showMessage);

        /// <summary>
        /// Must succeed before GetReplyFromHGDevice is called.
        /// </summary>
        bool InitializeCommunicationWithHGxG();

        /// <summary>
        /// Reads up to the requested number of bytes into the given buffer and returns the count.
        /// </summary>
        int GetReplyFromHGDevice(byte[] data, int noOfBytesToRead);

        /// <summary>
        /// Use this to detect a dropped link between calls.
        /// </summary>
        bool IsConnectionBroken();
        /// <summary>
        /// Returns whether the new timeout was applied.
        /// </summary>
        bool ChangeReceiveTimeout(uint rcvTimeOut);

        uint GetTimeOutMilliseconds();
    }
}
