// Stand-in for the controller transport library (namespace Communications) that 013 uses to send and fetch
// the user web pages ("custom HTML") over TCP, USB CDC or a serial port. It keeps the connection settings and
// opens the real connection (TCP to the given address and port, or the serial port with the given settings;
// a USB CDC port is looked for among the serial ports by name). The controller's web-page transfer protocol
// is not available: over TCP the pages go to the controller stand-in (stubs/PLCStandIn) and back in a framing
// of the stand-ins' own (STX, 'W' to keep or 'R' to fetch, a 4-byte length and the file list; the answer is
// ACK, a 4-byte length and the kept file list); over USB CDC or a serial port the transfers report
// R_ERROR_NOT_SUPPORTED.
namespace Communications
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Ports;
    using System.Net.Sockets;

    /// <summary>
    /// Transports.
    /// </summary>
    public enum ConnectionType
    {
        TCP = 0,
        USBCdc = 1,
        Serial = 2
    }

    /// <summary>
    /// Controller families the library talks to.
    /// </summary>
    public enum PLCType
    {
        FC6A = 0
    }

    /// <summary>
    /// Serial baud rates (the value is the rate).
    /// </summary>
    public enum BaudRate
    {
        BR9600 = 9600,
        BR19200 = 19200,
        BR38400 = 38400,
        BR57600 = 57600,
        BR115200 = 115200
    }

    /// <summary>
    /// Serial data bits.
    /// </summary>
    public enum DataBits
    {
        SevenBits = 7,
        EightBits = 8
    }

    /// <summary>
    /// Results of the library's calls; 1 is success.
    /// </summary>
    public enum ResultCode
    {
        R_ERROR = 0,
        R_OK = 1,
        Success = 1,
        R_ERROR_INVALID_PARAMETER = 2,
        R_ERROR_CONNECTION = 3,
        R_ERROR_NOT_SUPPORTED = 4,
        R_ERROR_ETHERNET_WEBPAGE_DOWNLOAD_TIMEOUT = 5,
        R_ERR_SERIAL_NG_REPLY_RECVD = 6
    }

    /// <summary>
    /// Reports the progress of a transfer: percent done and bytes sent or received.
    /// </summary>
    public delegate void ProgressCallback(int percent, int bytesTransfered);

    /// <summary>
    /// One connection to a controller and the transfers over it.
    /// </summary>
    public class PLCCommunication
    {
        private ConnectionType connectionType;
        private long deviceNo;
        private PLCType plcType;
        private string ipAddress = string.Empty;
        private ushort port;
        private long timeout;
        private string portName = string.Empty;
        private int baudRate;
        private DataBits dataBits;
        private Parity parity;
        private StopBits stopBits;

        /// <summary>
        /// Chooses the transport, the device number and the controller family.
        /// </summary>
        public ResultCode InitializeConnection(ConnectionType type, long deviceNumber, PLCType plc)
        {
            this.connectionType = type;
            this.deviceNo = deviceNumber;
            this.plcType = plc;
            return ResultCode.Success;
        }

        /// <summary>
        /// TCP settings: address, port, timeout (ms), packet size and delay between packets.
        /// </summary>
        public ResultCode SetEthernetSetting(string ip, ushort tcpPort, long timeOut, long packetSize, long packetDelay)
        {
            if (string.IsNullOrEmpty(ip) || tcpPort == 0)
            {
                return ResultCode.R_ERROR_INVALID_PARAMETER;
            }

            this.ipAddress = ip;
            this.port = tcpPort;
            this.timeout = timeOut;
            return ResultCode.Success;
        }

        /// <summary>
        /// USB CDC settings: the name the port reports, timeout, packet size and delay.
        /// </summary>
        public ResultCode SetUSBSetting(string deviceName, long timeOut, long packetSize, long packetDelay)
        {
            this.portName = deviceName;
            this.timeout = timeOut;
            return string.IsNullOrEmpty(deviceName) ? ResultCode.R_ERROR_INVALID_PARAMETER : ResultCode.Success;
        }

        /// <summary>
        /// Serial settings.
        /// </summary>
        public ResultCode SetSerialSetting(string comPort, BaudRate rate, DataBits bits, Parity parityBit, StopBits stop, long timeOut, long packetSize, long packetDelay, bool useFlowControl)
        {
            if (string.IsNullOrEmpty(comPort))
            {
                return ResultCode.R_ERROR_INVALID_PARAMETER;
            }

            this.portName = comPort;
            this.baudRate = (int)rate;
            this.dataBits = bits;
            this.parity = parityBit;
            this.stopBits = stop;
            this.timeout = timeOut;
            return ResultCode.Success;
        }

        /// <summary>
        /// Sends the web pages of a folder (less the excluded files, paths from the folder with '/') to the
        /// controller; a missing folder sends none.
        /// </summary>
        public ResultCode DownloadCustomHTML(string folder, long timeOut, ProgressCallback progress, int targetDrive, bool testMode, string[] excludeFilesRelPath)
        {
            MemoryStream pages = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(pages))
            {
                foreach (string file in Directory.Exists(folder) ? Directory.GetFiles(folder, "*", SearchOption.AllDirectories) : new string[0])
                {
                    string name = file.Substring(folder.TrimEnd('/', '\\').Length).Replace('\\', '/');
                    if (Array.IndexOf(excludeFilesRelPath, name) < 0)
                    {
                        byte[] data = File.ReadAllBytes(file);
                        writer.Write(name);
                        writer.Write(data.Length);
                        writer.Write(data);
                    }
                }
            }

            byte[] list = pages.ToArray(), reply;
            ResultCode result = this.Transfer((byte)'W', list, out reply);
            if (result == ResultCode.R_OK && progress != null)
            {
                progress(100, list.Length);
            }

            return result;
        }

        /// <summary>
        /// Fetches the web pages of the controller into a folder.
        /// </summary>
        public ResultCode UploadCustomHTML(string folder, ProgressCallback progress, int targetDrive)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return ResultCode.R_ERROR_INVALID_PARAMETER;
            }

            byte[] pages;
            ResultCode result = this.Transfer((byte)'R', new byte[0], out pages);
            if (result != ResultCode.R_OK)
            {
                return result;
            }

            Directory.CreateDirectory(folder);
            using (BinaryReader reader = new BinaryReader(new MemoryStream(pages)))
            {
                while (reader.BaseStream.Position < pages.Length)
                {
                    string file = Path.Combine(folder, reader.ReadString().TrimStart('/'));
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, reader.ReadBytes(reader.ReadInt32()));
                }
            }

            if (progress != null)
            {
                progress(100, pages.Length);
            }

            return result;
        }

        /// <summary>
        /// One request to the controller over TCP and its answer's data.
        /// </summary>
        private ResultCode Transfer(byte command, byte[] data, out byte[] reply)
        {
            reply = null;
            if (this.connectionType != ConnectionType.TCP)
            {
                return this.CanConnect() ? ResultCode.R_ERROR_NOT_SUPPORTED : ResultCode.R_ERROR_CONNECTION;
            }

            try
            {
                using (TcpClient client = new TcpClient())
                {
                    int wait = (int)Math.Min(int.MaxValue, Math.Max(this.timeout, 1000));
                    IAsyncResult connecting = client.BeginConnect(this.ipAddress, this.port, null, null);
                    if (!connecting.AsyncWaitHandle.WaitOne(wait) || !client.Connected)
                    {
                        return ResultCode.R_ERROR_CONNECTION;
                    }

                    client.ReceiveTimeout = wait;
                    NetworkStream stream = client.GetStream();
                    List<byte> frame = new List<byte> { 0x02, command };
                    frame.AddRange(BitConverter.GetBytes(data.Length));
                    frame.AddRange(data);
                    stream.Write(frame.ToArray(), 0, frame.Count);
                    byte[] head = Read(stream, 5);
                    if (head[0] != 0x06)
                    {
                        return ResultCode.R_ERR_SERIAL_NG_REPLY_RECVD;
                    }

                    reply = Read(stream, BitConverter.ToInt32(head, 1));
                    return ResultCode.R_OK;
                }
            }
            catch (IOException)
            {
                return ResultCode.R_ERROR_ETHERNET_WEBPAGE_DOWNLOAD_TIMEOUT;
            }
            catch (SocketException)
            {
                return ResultCode.R_ERROR_CONNECTION;
            }
        }

        private static byte[] Read(Stream stream, int count)
        {
            byte[] data = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                n = stream.Read(data, read, count - read);
                if (n <= 0)
                {
                    throw new IOException();
                }
            }

            return data;
        }

        /// <summary>
        /// Opens and closes the configured serial or USB CDC port; false when it cannot be opened.
        /// </summary>
        private bool CanConnect()
        {
            try
            {
                string name = this.portName;
                if (this.connectionType == ConnectionType.USBCdc)
                {
                    name = Array.Find(SerialPort.GetPortNames(), p => p.IndexOf("ACM", StringComparison.OrdinalIgnoreCase) >= 0);
                    if (name == null)
                    {
                        return false;
                    }
                }

                using (SerialPort serial = new SerialPort(name, this.baudRate == 0 ? 115200 : this.baudRate, this.parity, (int)this.dataBits == 0 ? 8 : (int)this.dataBits, this.stopBits == StopBits.None ? StopBits.One : this.stopBits))
                {
                    serial.Open();
                    return serial.IsOpen;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
