/*
 * Implements IConnection over a TCP socket to the address chosen in the global Ethernet settings.
 * All reads and writes go through a NetworkStream built on that socket. Open connects to the
 * configured port, or to the pass-through port when pass-through is on. Write first discards
 * unread input and, when the send fails, reconnects and sends once more. The Read methods pull one
 * byte at a time and poll DataAvailable with short sleeps, so the timeout field doubles as a loop
 * count. The RTS, pass-through, USB and HG initialisation members return fixed values without
 * touching the socket.
 */
#region Ladder_NameSpaces
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.PLCCommunication;
using System.Threading;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Functions;

#endregion

namespace WindLDR.PLCCommunication
{
	/// <summary>
	/// Provides a connection over the Ethernet interface.
	/// </summary>
	public class EthernetConnection : IConnection
	{

		#region Ladder_Variable_Declaration
		/// <summary>
		/// Milliseconds. Used both as the socket timeouts and as the poll count of the Read
		/// methods.
		/// </summary>
		int sendTimeout;
		int recieveTimeout;
		Globals.PLCCommunication.CommunicationSettings.Ethernet ethenetSettings;
		ConnectionStatus connectionStatus;
		Socket server = null;
		NetworkStream networkStream = null;
		PLCCommunicationException m_commError = new PLCCommunicationException();
		/// <summary>
		/// Copied from the settings at construction and changed by ChangeReceiveTimeout. Each Open
		/// copies it into both socket timeouts, so the 12-second values set in the constructor last
		/// only until the first Open.
		/// </summary>
		private int TimeOut = 0;
		#endregion

		#region Ladder_Constructors_Destructors
		//--------------------------------------------------------
		// constructor of EthernetConnection class
		//---------------------------------------------------------
		public EthernetConnection()
		{
			ethenetSettings = GlobalObjects.CommSettings.EthernetComm;
			sendTimeout = 12 * 1000;
			recieveTimeout = 12 * 1000;
			connectionStatus = ConnectionStatus.Closed;
			TimeOut = ethenetSettings.TimeOut;
        }

		// Finalization code goes here
		~EthernetConnection()
		{
			// Closes the socket if one was ever created; the stream is left to its own finalizer.
			if (server != null)
			{
				server.Close();
			}
        }

        
		#endregion Ladder_Constructors_Destructors
		
		#region Ladder_Interface_Methods

		/// <summary>
		/// Returns false without opening anything; this link opens only through the other Open
		/// overloads.
		/// </summary>
		public bool Open(string comPortName, ushort dataBits, ushort parity, int baudRate, ushort stopBits, uint timeOut)
		{
			return false;
		}

		public bool Open(bool showMessage)
		{
            // When pass-through is on, the port comes from the PLC-type helper instead of the
            // configured port.
            int portNumber = GlobalObjects.CommSettings.EthernetComm.IsPassthrough == true ? Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetPortNumberForPassThrough() : ethenetSettings.Port;

            return Open(showMessage, portNumber);
        }

        public bool Open(bool showMessage, int portNo)
        {
            int portNumber = portNo;
            try
            {
                sendTimeout = TimeOut;
                recieveTimeout = TimeOut;
                // A socket that is still connected is reused as is. A second Open then only
                // refreshes the status, and the new timeouts are not applied to that socket.
                if (server == null || !server.Connected)
                {
                    // IPAddress.Parse throws on a malformed address. The catch below handles that
                    // the same way as a refused connection.
                    IPEndPoint ipEnd = new IPEndPoint(IPAddress.Parse(ethenetSettings.SelectedIPAddress), portNumber);
                    server = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    server.SendTimeout = sendTimeout;
                    server.ReceiveTimeout = recieveTimeout;
                    server.Connect(ipEnd);
                    Thread.Sleep(100);
                    networkStream = new NetworkStream(server);
                }
                connectionStatus = ConnectionStatus.Connected;
                return true;
            }
            catch (Exception)
            {
                connectionStatus = ConnectionStatus.Closed;
                if (showMessage)
                {
                    m_commError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    m_commError.ShowErrorMessage(PlcCommunicationResourceId.IDS_IPConnectionFailed, ethenetSettings.SelectedIPAddress);
                }
                return false;
            }
        }

		public bool OpenSilent()
		{
			return Open(false);
        }

		//------------------------------------------------
		// close Ethernet port - except PC to PC communication
		//------------------------------------------------
		public bool Close()
		{
			try
			{
				// Drains pending input while the status is still open, because ClearNetworkStream
				// does nothing once the status is Closed.
				ClearNetworkStream();
				if (server != null && server.Connected)
				{
					// Disconnect(true) allows the socket to be reused, but Open checks Connected
					// and builds a new Socket anyway.
					server.Disconnect(true);
					Thread.Sleep(10);
				}

				connectionStatus = ConnectionStatus.Closed;
				return true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
            finally
			{
				// Runs whether closing succeeds or throws, so the globally recorded PLC type is
				// always reset.
				GlobalFunctions.CurrentConnectedPLC = EnumPLCTypes.Undefined;
            }
        }

		private TcpConnectionInformation[] GetActiveTcpConnections()
		{
			IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();
			return ipProperties.GetActiveTcpConnections();
		}
        
        /// <summary>
        /// Scans every active TCP connection on the machine for one whose remote address equals the
        /// selected IP. Any port matches, so another program's connection to the same device also
        /// counts as not broken. An empty list returns true.
        /// </summary>
        public bool IsConnectionBroken()
        {
            var arrTCPConnections = GetActiveTcpConnections();
            bool Connectionbroken = true;
            foreach (var element in arrTCPConnections)
            {
                if (element.RemoteEndPoint.Address.ToString().Equals(ethenetSettings.SelectedIPAddress))
                {
                    Connectionbroken = false;
                    break;
                }
            }
            return Connectionbroken;
        }
		
		/// <summary>
		/// Reads exactly one byte per loop pass into dataReceive until dataLength bytes arrive or a
		/// pass gets nothing. Returns the count, which callers such as ModbusTCP.Recv compare with
		/// the requested size. dataReceive must hold at least dataLength bytes.
		/// </summary>
		public int ReadBySize(ref byte[] dataReceive, int dataLength)
		{
			try
			{
				uint total = 0;
				int result = 0;
                do
				{
					byte[] bytesrecieved = new byte[1];
					int length = 1;
					result = 0;
					if (!networkStream.DataAvailable)
					{
						// Waits up to recieveTimeout passes of a 1 ms sleep. With a value of 1000,
						// that is at least about one second per missing byte, and more when
						// Sleep(1) oversleeps.
						for (int i = 0; i < recieveTimeout; i++)
						{
							if (networkStream.DataAvailable)
							{
								result = networkStream.Read(bytesrecieved, 0, length);
								break;
							}
							Thread.Sleep(1);
						}
					}
					else
					{
						result = networkStream.Read(bytesrecieved, 0, length);
					}
					if (result > 0)
					{
						dataReceive[total] = bytesrecieved[0];
						total += (uint)result;
					}
                    bytesrecieved = null;
                } while (result > 0 && total < dataLength && total > 0);
				return (int)total;
            }
			catch (Exception ex)
			{
				throw ex;
            }
        }

        /// <summary>
        /// Works like ReadBySize but also stops right after storing a carriage return (13), unless
        /// isIgnoreCR is set. The CR is kept in the buffer and counted. Waiting is governed by
        /// recieveTimeout, not by the timeOut argument.
        /// </summary>
        public int ReadBySizeEx(ref byte[] dataReceive, int dataLength, int timeOut, bool isIgnoreCR)
		{
			try
			{
                uint total = 0;
                int result = 0;

                do
                {
                    byte[] bytesrecieved = new byte[1];
                    int length = 1;
                    result = 0;
                    if (!networkStream.DataAvailable)
                    {
                        for (int i = 0; i < recieveTimeout; i++)
                        {
                            if (networkStream.DataAvailable)
                            {
                                result = networkStream.Read(bytesrecieved, 0, length);
                                break;
                            }
                            Thread.Sleep(1);
                        }
                    }
                    else
                    {
                        result = networkStream.Read(bytesrecieved, 0, length);
                    }

                    if (result > 0)
                    {
                        dataReceive[total] = bytesrecieved[0];
                        total += (uint)result;
                    }

                    if (!isIgnoreCR && bytesrecieved[0] == 13)
                    {
                        break;
                    }
                    bytesrecieved = null;

                } while (result > 0 && total < dataLength && total > 0);
                return (int)total;
            }
			catch (Exception ex)
			{
				throw ex;
			}
			
		}

		/// <summary>
		/// Works like ReadBySize but polls in 10 ms steps, recieveTimeout / 10 times. For example,
		/// a timeout of 1000 gives 100 polls of about 10 ms. A timeout under 10 means no waiting at
		/// all. The read also ends once the last stored byte is a carriage return.
		/// </summary>
		public int Read(ref byte[] dataReceive, int dataLength)
		{
			try
			{
                uint total = 0;
                int result = 0;

                do
                {
                    byte[] bytesrecieved = new byte[1];
                    int length = 1;
                    result = 0;
                    if (!networkStream.DataAvailable)
                    {
                        for (int i = (recieveTimeout / 10); 0 < i; --i)
                        {
                            if (networkStream.DataAvailable)
                            {
                                result = networkStream.Read(bytesrecieved, 0, length);
                                break;
                            }
                            Thread.Sleep(10);
                        }
                    }
                    else
                    {
                        result = networkStream.Read(bytesrecieved, 0, length);
                    }

                    if (result > 0)
                    {
                        dataReceive[total] = bytesrecieved[0];
                        total += (uint)result;
                    }

                    bytesrecieved = null;
                }
                while (result > 0 && total < dataLength && (total == 0 || dataReceive[total - 1] != 13));
                return (int)total;
            }
			catch (Exception ex)
			{
				throw ex;
			}
			
		}

        /// <summary>
        /// Opens silently so that a retry inside Write doesn't pop up a message box.
        /// </summary>
        private void Reconnect()
		{
			Close();
			Open(false); //dont show message box
		}
		
		/// <summary>
		/// Returns dataLength when the data was written. On any failure it returns 3 instead of the
		/// length. The do/while body runs only once, because success becomes 1 on the first pass. A
		/// failed first write either closes the link, when pass-through is in use on port 2540, or
		/// reconnects and writes once more. If that second write throws, the outer catch returns 3.
		/// </summary>
		public int Write(byte[] data, int dataLength)
		{
			int timeout = sendTimeout;
			int success = 0;
			int reSendCount = -1;
			try
			{
				do
				{
					// Drops bytes left over from earlier exchanges, so the next read starts with
					// what arrives after this request.
					ClearNetworkStream();
                    try
					{
						networkStream.Write(data, 0, dataLength);
					}
					catch
					{
						if (Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.UsePassThroughForEthernetCommunicationSettingVisibleAndDefault().Item2 && Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetPortNumberForPassThrough() == 2540)
                        {
                            Close();
                            return 3;
                        }
                       
                        Reconnect();
                        networkStream.Write(data, 0, dataLength);
                    }
                    success = 1;
					reSendCount++;
				} while (success == 0 && reSendCount < 1);
			}
            catch (Exception)
			{
				return 3;
            }

            if (success == 0)
			{
				return 3;
            }

            return dataLength;
        }

		/// <summary>
		/// Discards pending input one byte at a time through Read. It is skipped when no stream
		/// exists yet or the status is Closed.
		/// </summary>
		private void ClearNetworkStream()
		{
			if (networkStream != null && connectionStatus != ConnectionStatus.Closed)
			{
				while (networkStream.DataAvailable)
				{
					byte[] data = new byte[1];
					Read(ref data, 1);
				}
			}
		}

		public ConnectionStatus GetConnectionStatus
		{
			get { return connectionStatus; }
		}

        public CommunicationSettings.ConnectionType ConnectionType
		{
            get { return CommunicationSettings.ConnectionType.Ethernet; }
		}

		/// <summary>
		/// Reflects Socket.Connected, which reports the state as of the last socket operation
		/// rather than probing the link.
		/// </summary>
		public bool IsPortOpen
		{
			get
			{
				bool isPortOpen = false;
				if (server == null)
				{
					isPortOpen = false;
				}
				else
				{
					isPortOpen = server.Connected;
				}
				return isPortOpen;
			}
		}

        /// <summary>
        /// No-op on Ethernet; it exists to satisfy IConnection.
        /// </summary>
        public void ChangeConnectionSetting(string settingType, object settingValue)
		{
        }

		public void ClearConnectionErrors()
		{
		}

		/// <summary>
		/// Function to switch RTS Pin to UP (Auto Flow Control mode of FTDI Driver)
		/// Developed this function for Wind LDR
		/// </summary>
		/// <returns>True/False for Success/Failure</returns>
		public bool SetRTS(int commID)
		{
			// Always reports success; there is no RTS line on a TCP link.
			return true;
		}

		/// <summary>
		/// Function to switch RTS Pin to DOWN(Auto Flow Control mode of FTDI Driver)
		/// Developed this function for Wind LDR
		/// </summary>
		/// <returns>True/False for Success/Failure</returns>
		public bool ResetRTS(int commID)
		{
			return true;
		}

		/// <summary>
		/// Function to Open the Ethernet Connection
		/// Delelped this function for Wind LDR
		/// </summary>
		/// <returns>True/False for Success/Failure</returns>
		public bool OpenConnectionForPassThru(bool showMessage)
		{
			return true;
		}

		/// <summary>
		/// Function to Open the Ethernet Connection
		/// Delelped this function for Wind LDR
		/// </summary>
		/// <returns>True/False for Success/Failure</returns>
		public bool OpenConnectionForUSBPLC(bool showMessage)
		{
			return true;
		}

		/// <summary>
		/// Function to Create a virtual path thorugh HGx Series PLC
		/// </summary>
		/// <returns>True/False for Success/Failure</returns>
		public bool InitializeCommunicationWithHGxG()
		{
			return true;
		}

		/// <summary>
		/// Function to get reply from HGx series PLC
		/// </summary>
		/// <param name="data">actual receiving data</param>
		/// <param name="noOfBytesToRead">no of bytes to read</param>
		/// <returns>no of bytes returned from HGx PLC</returns>
		public int GetReplyFromHGDevice(byte[] data, int noOfBytesToRead)
		{
			// Reads a header byte by byte. Only a first byte of 0x01 leads to three more reads.
			// Bytes 2 and 3 are combined by GlobalFunctions.MakeWord into the count the loop below
			// fills up to.
			int total = 0;
			byte[] bytesrecieved = new byte[2];
			ushort noOfBytesReqToRead = 0;
			int result = 0;
			if (Read(ref bytesrecieved, 1) > 0)
			{
				total++;
				if (bytesrecieved[0] == 0x01)
				{
					data[0] = 0x01;
					if (Read(ref bytesrecieved, 1) > 0)
					{
						data[1] = bytesrecieved[0];
						total++;
						if (Read(ref bytesrecieved, 1) > 0)
						{
							data[2] = bytesrecieved[0];
							total++;
							if (Read(ref bytesrecieved, 1) > 0)
							{
								data[3] = bytesrecieved[0];
								total++;
								noOfBytesReqToRead = GlobalFunctions.MakeWord(data[3], data[2]);
							}
						}
					}
				}
			}
			else
			{
				// Returns 0 when not even the first byte arrives. When the first byte isn't 0x01,
				// it isn't copied, no length is read, and the method returns 1.
				return total;
			}

			int i = total;
			// Copies bytes from index 4 up to the header count, stopping early on an empty read or
			// a full buffer. A 0x10 followed by another 0x10 stores only one 0x10. A 0x10 followed
			// by any other byte stores both. For example, with a count of 6 and the input 10 10
			// 05, data[4] = 0x10, data[5] = 0x05, and the method returns 6.
			for (; i < noOfBytesReqToRead && i < data.Length; i++)
			{
				result = Read(ref bytesrecieved, 1);
				if (result <= 0)
					break;
				data[i] = bytesrecieved[0];
				if (bytesrecieved[0] == 0x10)
				{
					if (i < noOfBytesReqToRead && i + 1 < data.Length)
					{
						result = Read(ref bytesrecieved, 1);
						if (result > 0 && bytesrecieved[0] != 0x10)
						{
							i++;
							data[i] = bytesrecieved[0];
						}
					}
				}
			}
			return i;
		}


        /// <summary>
        /// Changes the stream's read timeout and both fields only when the value differs. TimeOut
        /// is updated too, so the next Open applies it to sends as well. Before any Open, the
        /// stream is null; the exception is caught and the method returns false.
        /// </summary>
        public bool ChangeReceiveTimeout(uint rcvTimeOut)
        {
            try
            {
                if (recieveTimeout != rcvTimeOut)
                {
                    networkStream.ReadTimeout = (int)rcvTimeOut;
                    recieveTimeout = (int)rcvTimeOut;
                    TimeOut = (int)rcvTimeOut;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the global settings, not the field that ChangeReceiveTimeout may have changed.
        /// </summary>
        public uint GetTimeOutMilliseconds()
        {
            return (uint)GlobalObjects.CommSettings.EthernetComm.TimeOut;
        }
		#endregion Ladder_Interface_Methods
    }

}
