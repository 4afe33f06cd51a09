using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using WindLDR.Globals.WindLDROptions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The web page editor: a page's .cgi frames answered by the simulation.
    /// </summary>
    public class WebSimulationPortTests
    {
        /// <summary>
        /// Sends one maintenance frame (ENQ, the text, its BCC, CR) to the simulation port as the web page
        /// editor's server passes a .cgi request on, and returns the reply up to CR.
        /// </summary>
        private static string Ask(int port, string text)
        {
            string frame = "\x05" + text;
            frame += frame.Aggregate(0, (bcc, c) => bcc ^ c).ToString("X2") + "\r";
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, port);
                client.ReceiveTimeout = 5000;
                NetworkStream stream = client.GetStream();
                stream.Write(Encoding.ASCII.GetBytes(frame), 0, frame.Length);
                StringBuilder reply = new StringBuilder();
                int data;
                while ((data = stream.ReadByte()) >= 0 && data != '\r')
                {
                    reply.Append((char)data);
                }
                return reply.ToString();
            }
        }

        /// <summary>
        /// Online > Simulation of MOV 1234 D0 under M8000: a page's frame reading D0 on the options'
        /// simulation port answers 04D2 (1234), one writing D1 sets it; after the simulation stops nothing
        /// listens there.
        /// </summary>
        [Fact]
        public void APagesFrameIsAnsweredOnTheSimulationPortWhileTheSimulationRuns()
        {
            int port = WindLDROptionsData.Instance.SimulationPortNumber;
            WindLDROptionsData.Instance.SimulationPortNumber = 8292;
            try
            {
                SimulationMonitorTests.Simulate(simulation =>
                {
                    Thread.Sleep(500);
                    Assert.StartsWith("\x06" + "FF004D2", Ask(8292, "FF0RD000002"));
                    Assert.StartsWith("\x06" + "FF0", Ask(8292, "FF0WD0001020064"));
                    Assert.StartsWith("\x06" + "FF00064", Ask(8292, "FF0RD000102"));
                }, "LOD M8000", "MOV ", "1234", "D0000");
                Assert.Throws<SocketException>(() => new TcpClient().Connect(IPAddress.Loopback, 8292));
            }
            finally
            {
                WindLDROptionsData.Instance.SimulationPortNumber = port;
            }
        }
    }
}
