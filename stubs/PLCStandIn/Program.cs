// Stand-in for the controller (a device, not rebuilt) that WindLDR.PLCCommunication's Protocol talks to over
// EthernetConnection. Run as
//   PLCStandIn.exe <port> [<PLC type code, hex, status byte 3; default A1, the FC6A-C24 the program starts with>] [<firmware version, hex; default 0100>]
// It listens on 127.0.0.1:<port> and answers the maintenance frames that Protocol builds
// (ENQ, two station digits, continuation digit, command, data, two BCC digits = XOR of all bytes before them, CR)
// from its own memory: operating status "0RS", scan time "0RK" (D8023/D8024), firmware version "0RN", bit read/write
// ("0R"/"0W" + lowercase operand letter + 4 digits [+ '0'/'1']), N-byte read/write ("0R"/"0W" + letter + 4 digits
// + 2 hex count [+ data]; internal relays as 'l' too), timer/counter values "0R_"/"0R`", data clear "0C", and the program transfer
// "1W"/"1R" with its data frames, ready status "0Ru", force status "0Rs0101" (the force bits f/g, h/j
// written as bits and read N bytes at a time as F/G, H/J; a forced I/Q reads as its force status bit), the user program execution error log "0ROE"/"0COE"
// (a nonzero code written into D8006 is logged), the test program confirm/cancel "0W*"/"0C*" and its end "0R*". Start/stop is the bit M8000 (as M or R 8000). A downloaded program is kept and uploaded again.
// The user web pages come and go in a framing of the stand-ins' own (stubs/Communications; the controller's web-page
// transfer protocol is not available): STX, 'W' (keep) or 'R' (fetch), a 4-byte length and the file list; the answer is
// ACK, a 4-byte length and the file list kept in memory.
// Compiled only by PLCStandIn.csproj (PLCSTANDIN), never into the main program.
#if PLCSTANDIN
namespace PLCStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// The controller's memory and its answers to one frame at a time.
    /// </summary>
    public class Controller
    {
        public const byte STX = 0x02;
        private const byte ENQ = 0x05, ACK = 0x06, NAK = 0x15, CR = 0x0D;

        /// <summary>
        /// Operand letters addressed as bits (device number: tens are bytes, units bits 0-7; 'R' counts bits); F/G and H/J
        /// are the inputs' and outputs' force status and force setting bits.
        /// </summary>
        private const string BitSpaces = "XYLOMRFGHJ";

        /// <summary>
        /// Timer/counter current values and presets: their words travel low byte first, as the host writes them.
        /// </summary>
        private const string TimerCounterSpaces = "tTcC";

        /// <summary>
        /// Bit memory per operand letter, by bit index.
        /// </summary>
        private readonly Dictionary<char, Dictionary<int, bool>> bits = new Dictionary<char, Dictionary<int, bool>>();

        /// <summary>
        /// Word memory per operand letter, by word number.
        /// </summary>
        private readonly Dictionary<char, Dictionary<int, ushort>> words = new Dictionary<char, Dictionary<int, ushort>>();

        /// <summary>
        /// The user program execution error code register: a nonzero code written there is logged with its time.
        /// </summary>
        private const int ExecutionErrorRegister = 8006;

        /// <summary>
        /// The general error code register, shown as the error status and cleared with the errors ("0CE").
        /// </summary>
        private const int GeneralErrorRegister = 8005;

        private readonly List<Tuple<byte, DateTime>> executionErrors = new List<Tuple<byte, DateTime>>();

        private readonly byte plcTypeCode;
        private readonly int firmwareVersion;

        /// <summary>
        /// The data last downloaded, as the bytes the host packed, by kind: 'P' user program, ';' comments.
        /// </summary>
        private readonly Dictionary<char, byte[]> stored = new Dictionary<char, byte[]>();

        /// <summary>
        /// The data at the last test program confirm (null before one), and how the last confirm or cancel ended.
        /// </summary>
        private Dictionary<char, byte[]> confirmed;
        private char testProgramEnd = '0';

        /// <summary>
        /// The user web pages last sent, as the host's file list.
        /// </summary>
        private byte[] webPages = new byte[0];

        // Kind of the transfer in progress.
        private char transferKind;

        // Download in progress: announced size and payload gathered so far.
        private int downloadSize = -1;
        private List<byte> downloadData;
        private int packetSize;
        // The FC4A/FC5A/FT1A transfer mode 'C' sends the program's bytes as they are (not as two hex digits each).
        private bool binaryTransfer;

        // Upload in progress: bytes already sent, and the bytes sent (as two hex digits each in ASCII mode 'P' / ';').
        private int uploadSent = -1;
        private byte[] uploadStream;

        public Controller(byte plcTypeCode, int firmwareVersion)
        {
            this.plcTypeCode = plcTypeCode;
            this.firmwareVersion = firmwareVersion;
        }

        /// <summary>
        /// The run state: M8000, written as an internal relay (bit 800*8+0 of M) or as a special relay (R 8000).
        /// </summary>
        public bool Running
        {
            get { return GetBit('M', BitIndex('M', 8000)) || GetBit('R', BitIndex('R', 8000)); }
        }

        public static byte Bcc(IList<byte> data, int length)
        {
            byte bcc = 0;
            for (int i = 0; i < length; i++)
            {
                bcc ^= data[i];
            }
            return bcc;
        }

        /// <summary>
        /// True when frame ends in CR and its two digits before CR are the BCC of the rest.
        /// </summary>
        public static bool IsComplete(List<byte> frame)
        {
            int n = frame.Count;
            if (frame[0] == STX)
            {
                return n >= 6 && n == 6 + (frame[2] | frame[3] << 8 | frame[4] << 16 | frame[5] << 24);
            }
            if (n < 4 || frame[n - 1] != CR)
            {
                return false;
            }
            return Encoding.ASCII.GetString(new[] { frame[n - 3], frame[n - 2] }) == Bcc(frame, n - 3).ToString("X2");
        }

        /// <summary>
        /// Answers one complete frame; null when no answer is sent.
        /// </summary>
        public byte[] Answer(byte[] f)
        {
            int n = f.Length;
            if (f[0] == STX)
            {
                webPages = f[1] == 'W' ? f.Skip(6).ToArray() : webPages;
                byte[] pages = f[1] == 'R' ? webPages : new byte[0];
                return new[] { ACK }.Concat(BitConverter.GetBytes(pages.Length)).Concat(pages).ToArray();
            }
            if (n < 6 || f[0] != ENQ)
            {
                return Nak(f, 1);
            }
            string body = Encoding.ASCII.GetString(f, 3, n - 6); // continuation digit .. last data byte
            char cont = body[0];

            if (downloadSize >= 0)
            {
                return DownloadPacket(f, cont);
            }
            if (body.Length == 2 && body[1] == 'R' && uploadSent >= 0)
            {
                return UploadPacket(f);
            }
            char cmd = body[1];
            if (cont == '1' || (cmd == 'R' && body.Length == 12 && (body[2] == 'P' || body[2] == 'C')))
            {
                // The FC4A/FC5A/FT1A protocol asks for an upload with continuation digit '0': "0R", mode, model byte, 8 size digits.
                return TransferRequest(f, cmd, body.Substring(2));
            }
            string arg = body.Substring(2);
            if (arg == "OE")
            {
                return ExecutionErrorLog(f, cmd);
            }
            if (arg == "*")
            {
                return TestProgram(f, cmd);
            }
            if (arg.StartsWith("l"))
            {
                // N-byte reads and writes name the internal relays 'l' (the FC6A protocol's letter for M).
                arg = "M" + arg.Substring(1);
            }
            switch (cmd)
            {
                case 'R':
                    return Read(f, arg);
                case 'W':
                    return Write(f, arg);
                case 'C':
                    Clear(arg.Length > 0 ? arg[0] : 'Z');
                    return Ack(f, "0");
            }
            return Nak(f, 2);
        }

        private byte[] Read(byte[] f, string arg)
        {
            if (arg == "S")
            {
                // Status: [0] '0' running / '1' stopped, [2] protection '0' none, [3] PLC type code, [13-16] the
                // general error code (D8005) as 4 hex digits, 25 bytes.
                var status = Enumerable.Repeat((byte)'0', 25).ToArray();
                status[0] = (byte)(Running ? '0' : '1');
                status[3] = plcTypeCode;
                Encoding.ASCII.GetBytes(GetWord('D', GeneralErrorRegister).ToString("X4")).CopyTo(status, 13);
                return Ack(f, "0", status);
            }
            if (arg == "K")
            {
                // Scan time: current and maximum, the special data registers D8023 and D8024.
                return Ack(f, "0" + GetWord('D', 8023).ToString("X4") + GetWord('D', 8024).ToString("X4"));
            }
            if (arg == "N")
            {
                return Ack(f, "0" + firmwareVersion.ToString("X4"));
            }
            if (arg == "s0101")
            {
                // Force status: '1' forcing enabled with no point forced, '3' with points forced (force setting bits G/J).
                bool forced = bits.Where(space => space.Key == 'G' || space.Key == 'J').Any(space => space.Value.ContainsValue(true));
                return Ack(f, "001" + (forced ? "3" : "1"));
            }
            if (arg == "u")
            {
                // Ready status: '1' when no download is in progress.
                return Ack(f, "0" + (downloadSize < 0 ? "1" : "0"));
            }
            char type = arg[0];
            int address = Address(type, arg.Substring(1, 4));
            if (arg.Length == 5)
            {
                // One bit.
                char space = BitSpace(type);
                return Ack(f, "0" + (GetBit(space, BitIndex(space, address)) ? "1" : "0"));
            }
            int count = int.Parse(arg.Substring(5, 2), NumberStyles.HexNumber);
            var data = new StringBuilder("0");
            if (type == '_' || type == '`')
            {
                // Timers/counters: current value, preset (4 hex each, low byte first, as the host swaps them back)
                // and status (2 hex) per operand.
                char preset = type == '_' ? 'T' : 'C';
                for (int i = 0; i < count; i++)
                {
                    ushort current = GetWord(char.ToLowerInvariant(preset), address + i), set = GetWord(preset, address + i);
                    data.Append(((current & 0xFF) << 8 | current >> 8).ToString("X4")).Append(((set & 0xFF) << 8 | set >> 8).ToString("X4"))
                        .Append(GetBit(preset, address + i) ? "01" : "00");
                }
                return Ack(f, data.ToString());
            }
            foreach (byte b in ReadBytes(type, address, count))
            {
                data.Append(type == 'W' ? b.ToString("D2") : b.ToString("X2"));
            }
            return Ack(f, data.ToString());
        }

        private byte[] Write(byte[] f, string arg)
        {
            char type = arg[0];
            int address = Address(type, arg.Substring(1, 4));
            if (arg.Length == 6)
            {
                char space = BitSpace(type);
                SetBit(space, BitIndex(space, address), arg[5] == '1');
                return Ack(f, "0");
            }
            int count = int.Parse(arg.Substring(5, 2), NumberStyles.HexNumber);
            var values = new byte[count];
            for (int i = 0; i < count; i++)
            {
                string digits = arg.Substring(7 + 2 * i, 2);
                values[i] = type == 'W' ? byte.Parse(digits) : byte.Parse(digits, NumberStyles.HexNumber);
            }
            WriteBytes(type, address, values);
            if (type == 'D' && address <= ExecutionErrorRegister && ExecutionErrorRegister < address + (count + 1) / 2 && GetWord('D', ExecutionErrorRegister) != 0)
            {
                executionErrors.Add(Tuple.Create((byte)GetWord('D', ExecutionErrorRegister), DateTime.Now));
            }
            return Ack(f, "0");
        }

        /// <summary>
        /// The user program execution error log: "0ROE" reads it (the count, then per error its code, SP code, program
        /// counter, date and time as two hex digits each, and two instruction codes), "0COE" clears it.
        /// </summary>
        private byte[] ExecutionErrorLog(byte[] f, char cmd)
        {
            if (cmd == 'C')
            {
                executionErrors.Clear();
                return Ack(f, "0");
            }
            var log = new StringBuilder("0" + executionErrors.Count.ToString("X2"));
            foreach (Tuple<byte, DateTime> error in executionErrors)
            {
                DateTime t = error.Item2;
                log.Append(error.Item1.ToString("X2")).Append("0000").Append("00000000");
                foreach (int part in new[] { t.Year % 100, t.Month, t.Day, t.Hour, t.Minute, t.Second })
                {
                    log.Append(part.ToString("X2"));
                }
                log.Append("0000");
            }
            return Ack(f, log.ToString());
        }

        /// <summary>
        /// The test program: "0W*" confirms the program downloaded last (it becomes the one a cancel goes back to),
        /// "0C*" cancels it (the program confirmed last is restored; with none confirmed the cancel ends NG), "0R*"
        /// reads how the last of them ended: '1' OK, '2' NG.
        /// </summary>
        private byte[] TestProgram(byte[] f, char cmd)
        {
            switch (cmd)
            {
                case 'W':
                    confirmed = new Dictionary<char, byte[]>(stored);
                    testProgramEnd = '1';
                    return Ack(f, "0");
                case 'C':
                    if (confirmed != null)
                    {
                        stored.Clear();
                        foreach (KeyValuePair<char, byte[]> kind in confirmed)
                        {
                            stored[kind.Key] = kind.Value;
                        }
                    }
                    testProgramEnd = confirmed != null ? '1' : '2';
                    return Ack(f, "0");
                case 'R':
                    return Ack(f, "0" + testProgramEnd);
            }
            return Nak(f, 2);
        }

        private byte[] TransferRequest(byte[] f, char readWrite, string arg)
        {
            // Mode letter, an optional model byte, then the size as 8 hex digits.
            string size = arg.Substring(arg.Length - 8);
            transferKind = arg[0] == '+' || arg[0] == ';' ? ';' : 'P';
            binaryTransfer = arg[0] == 'C';
            if (readWrite == 'W')
            {
                downloadSize = int.Parse(size, NumberStyles.HexNumber);
                downloadData = new List<byte>();
                packetSize = 0;
                return Ack(f, "0");
            }
            if (readWrite == 'R')
            {
                uploadSent = 0;
                // Mode letter, the model byte when the controller's type is known, the packet size in
                // 64-byte blocks, '0', then the 8 size digits.
                packetSize = arg.Length > 10 ? arg[arg.Length - 10] * 64 : packetSize;
                uploadStream = Stored();
                if (arg[0] == 'P' || arg[0] == ';')
                {
                    uploadStream = Encoding.ASCII.GetBytes(string.Concat(uploadStream.Select(b => b.ToString("X2"))));
                }
                if (arg.Length <= 10 && f[3] == '1')
                {
                    // The FC5A transfer (continuation digit '1'; mode, model byte on the book types, size; no packet size): '!', the mode and
                    // the size of the user program: the book types' code file header (function area at 0x430) keeps it at
                    // 0x19 (3 bytes, low first); a brick type's file has no header, and the upload adds back the book's
                    // fixed areas (0x30 header, 0x200 timers, 0x200 counters, 192 settings).
                    byte[] code = Stored();
                    bool header = code.Length > 0x1B && code[2] == 0x30 && code[3] == 0x04;
                    return Ack(f, "!" + arg[0] + (header ? code[0x19] | code[0x1A] << 8 | code[0x1B] << 16 : code.Length - 1264).ToString("X8"));
                }
                // An FT1A (type codes 20-24) reports its program without the function area settings (320 bytes) and the timer and
                // counter presets (400 bytes each, 200 on the 12 I/O type 20), an FC4A (type codes 10-16) without the timer and
                // counter sections (768 bytes each), the label addresses (258), the sum check (16) and the function area settings
                // (94), which the host adds back.
                int sections = plcTypeCode >= 0x20 && plcTypeCode <= 0x24 ? 320 + (plcTypeCode == 0x20 ? 400 : 800)
                    : plcTypeCode >= 0x10 && plcTypeCode <= 0x16 ? 768 + 768 + 258 + 16 + 94 : 0;
                return Ack(f, "1" + arg[0] + Math.Max(0, Stored().Length - sections).ToString("X8"));
            }
            return Nak(f, 2);
        }

        private byte[] DownloadPacket(byte[] f, char cont)
        {
            int payload = f.Length - 7;
            packetSize = Math.Max(packetSize, payload);
            downloadData.AddRange(f.Skip(4).Take(payload));
            // The FC4A/FC5A/FT1A protocol sends the program as one frame whose continuation digit is its command '1' (in mode 'C'
            // the bytes themselves, so the frame ends the transfer when it holds the announced size, not twice it).
            if (cont == '0' || downloadData.Count == 2 * downloadSize || binaryTransfer && downloadData.Count == downloadSize)
            {
                byte[] data = downloadData.ToArray();
                if (data.Length == 2 * downloadSize)
                {
                    // Maintenance mode sends each byte as two hex digits.
                    data = Enumerable.Range(0, downloadSize)
                        .Select(i => byte.Parse(Encoding.ASCII.GetString(data, 2 * i, 2), NumberStyles.HexNumber)).ToArray();
                }
                stored[transferKind] = data;
                downloadSize = -1;
                downloadData = null;
            }
            return Ack(f, "0");
        }

        private byte[] Stored()
        {
            byte[] data;
            return stored.TryGetValue(transferKind, out data) ? data : new byte[0];
        }

        private byte[] UploadPacket(byte[] f)
        {
            byte[] program = uploadStream;
            int chunk = program.Length - uploadSent;
            if (packetSize > 0 && chunk > packetSize)
            {
                chunk = packetSize;
            }
            var data = program.Skip(uploadSent).Take(chunk).ToArray();
            uploadSent += chunk;
            bool last = uploadSent >= program.Length;
            if (last)
            {
                uploadSent = -1;
            }
            return Ack(f, last ? "0" : "1", data);
        }

        private void Clear(char type)
        {
            if (type == 'Z')
            {
                bool internalRelay = GetBit('M', BitIndex('M', 8000)), specialRelay = GetBit('R', BitIndex('R', 8000));
                bits.Clear();
                words.Clear();
                SetBit('M', BitIndex('M', 8000), internalRelay);
                SetBit('R', BitIndex('R', 8000), specialRelay);
            }
            else
            {
                words.Remove(type);
                bits.Remove(type);
                if (type == 'E')
                {
                    SetWord('D', GeneralErrorRegister, 0);
                }
            }
        }

        private static char BitSpace(char type)
        {
            switch (type)
            {
                case '<': return 'X';
                case '=': return 'Y';
                case 'a': return 'M';
                default: return char.ToUpperInvariant(type);
            }
        }

        private static int Address(char type, string digits)
        {
            // The long forms '<', '=', 'a' carry the device number in hex.
            int value;
            if ("<=a".IndexOf(type) < 0 && int.TryParse(digits, out value))
            {
                return value;
            }
            return int.Parse(digits, NumberStyles.HexNumber);
        }

        private static int BitIndex(char space, int deviceNumber)
        {
            return space == 'R' ? deviceNumber : deviceNumber / 10 * 8 + deviceNumber % 10;
        }

        private IEnumerable<byte> ReadBytes(char type, int address, int count)
        {
            if (BitSpaces.IndexOf(type) >= 0)
            {
                int first = BitIndex(type, address);
                for (int k = 0; k < count; k++)
                {
                    int value = 0;
                    for (int j = 0; j < 8; j++)
                    {
                        value |= GetBit(type, first + k * 8 + j) ? 1 << j : 0;
                    }
                    yield return (byte)value;
                }
                yield break;
            }
            for (int k = 0; k < count; k++)
            {
                ushort word = GetWord(type, address + k / 2);
                yield return (byte)(k % 2 == (TimerCounterSpaces.IndexOf(type) >= 0 ? 1 : 0) ? word >> 8 : word & 0xFF);
            }
        }

        private void WriteBytes(char type, int address, byte[] values)
        {
            if (BitSpaces.IndexOf(type) >= 0)
            {
                int first = BitIndex(type, address);
                for (int k = 0; k < values.Length; k++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        SetBit(type, first + k * 8 + j, (values[k] & (1 << j)) != 0);
                    }
                }
                return;
            }
            for (int k = 0; k < values.Length; k++)
            {
                int number = address + k / 2;
                ushort word = GetWord(type, number);
                word = k % 2 == (TimerCounterSpaces.IndexOf(type) >= 0 ? 1 : 0) ? (ushort)((values[k] << 8) | (word & 0xFF)) : (ushort)((word & 0xFF00) | values[k]);
                SetWord(type, number, word);
            }
        }

        private bool GetBit(char space, int index)
        {
            if ((space == 'X' || space == 'Y') && GetBit(space == 'X' ? 'G' : 'J', index))
            {
                // A forced input or output reads as its force status bit.
                return GetBit(space == 'X' ? 'F' : 'H', index);
            }
            Dictionary<int, bool> memory;
            bool value;
            return bits.TryGetValue(space, out memory) && memory.TryGetValue(index, out value) && value;
        }

        private void SetBit(char space, int index, bool value)
        {
            if (!bits.ContainsKey(space))
            {
                bits[space] = new Dictionary<int, bool>();
            }
            bits[space][index] = value;
        }

        private ushort GetWord(char space, int number)
        {
            Dictionary<int, ushort> memory;
            ushort value;
            return words.TryGetValue(space, out memory) && memory.TryGetValue(number, out value) ? value : (ushort)0;
        }

        private void SetWord(char space, int number, ushort value)
        {
            if (!words.ContainsKey(space))
            {
                words[space] = new Dictionary<int, ushort>();
            }
            words[space][number] = value;
        }

        /// <summary>
        /// ACK, the request's station digits, text, raw data, BCC, CR.
        /// </summary>
        private static byte[] Ack(byte[] request, string text, byte[] data = null)
        {
            var reply = new List<byte> { ACK, request[1], request[2] };
            reply.AddRange(Encoding.ASCII.GetBytes(text));
            if (data != null)
            {
                reply.AddRange(data);
            }
            reply.AddRange(Encoding.ASCII.GetBytes(Bcc(reply, reply.Count).ToString("X2")));
            reply.Add(CR);
            return reply.ToArray();
        }

        /// <summary>
        /// NAK with the one-digit error code at index 5.
        /// </summary>
        public static byte[] Nak(byte[] request, int code)
        {
            var reply = new List<byte> { NAK, request.Length > 2 ? request[1] : (byte)'0', request.Length > 2 ? request[2] : (byte)'0', (byte)'0', (byte)'0', (byte)('0' + code) };
            reply.AddRange(Encoding.ASCII.GetBytes(Bcc(reply, reply.Count).ToString("X2")));
            reply.Add(CR);
            return reply.ToArray();
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: PLCStandIn <port> [<PLC type code hex>] [<firmware version hex>]");
                return 1;
            }
            byte typeCode = args.Length > 1 ? byte.Parse(args[1], NumberStyles.HexNumber) : (byte)0xA1;
            int version = args.Length > 2 ? int.Parse(args[2], NumberStyles.HexNumber) : 0x0100;
            var controller = new Controller(typeCode, version);
            TcpListener listener;
            try
            {
                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
            }
            catch (SocketException e)
            {
                Console.Error.WriteLine(e.Message);
                return 2;
            }
            Console.WriteLine("listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, controller)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Reads frames (up to a CR whose BCC matches) and writes the answers, one client at a time per controller lock.
        /// </summary>
        private static void Serve(TcpClient client, Controller controller)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                var frame = new List<byte>();
                var buffer = new byte[65536];
                int read;
                try
                {
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        for (int i = 0; i < read; i++)
                        {
                            if (frame.Count == 0 && buffer[i] != 0x05 && buffer[i] != Controller.STX)
                            {
                                continue;
                            }
                            frame.Add(buffer[i]);
                            if (!Controller.IsComplete(frame))
                            {
                                continue;
                            }
                            byte[] reply;
                            lock (controller)
                            {
                                try
                                {
                                    reply = controller.Answer(frame.ToArray());
                                }
                                catch (Exception)
                                {
                                    // A frame this controller does not know: NAK.
                                    reply = Controller.Nak(frame.ToArray(), 2);
                                }
                            }
                            frame.Clear();
                            if (reply != null)
                            {
                                stream.Write(reply, 0, reply.Length);
                            }
                        }
                    }
                }
                catch (System.IO.IOException)
                {
                }
            }
        }
    }
}
#endif
