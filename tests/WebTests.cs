/*
 * Runs two independent checks. The first puts a loopback TcpListener on the edit port in the
 * server's place, so the editor's stop request is received and answered by the test itself. The
 * second subclasses the tab strip to feed it mouse-downs and checks how the "+" tab reacts. xUnit
 * builds a new instance for each test, so each one gets its own temporary folder from the
 * constructor. Dispose deletes that folder recursively.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;
using WindLDR.UserControls;
using WindLDR.WebPageEditor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The web page editor's server start and stop (031) and the "+" tab of the main window's tab strip (030).
    /// </summary>
    public class WebTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own folder, because xUnit makes one instance of the class per test.
        /// </summary>
        private readonly string folder;

        public WebTests()
        {
            folder = Path.Combine(Path.GetTempPath(), "WebTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void TheServerIsStartedWithThePortsOfTheOptionsAndStoppedOnItsEditPort()
        {
            // The ports are handed over as the main window hands them: from the options.
            int editPort = WindLDROptionsData.Instance.EditPortNumber;
            // The simulation port is kept so it can be compared with the string the editor stores.
            int simulationPort = WindLDROptionsData.Instance.SimulationPortNumber;
            string projectFile = Path.Combine(folder, "Project.pjw");
            // The custom HTML folder is derived from the project file path before the editor is
            // built on the same directory. This makes the root folder comparable later.
            GlobalFunctions.SetCustomHTMLFolderPath(projectFile);
            var editor = new WebPageEditor(Path.GetDirectoryName(projectFile));
            // The listener is what receives the exit request that the editor sends to this port.
            var listener = new TcpListener(IPAddress.Loopback, editPort);
            listener.Start();
            try
            {
                try
                {
                    editor.LaunchHttpIoServer(editPort, simulationPort);
                }
                catch (Win32Exception)
                {
                    // No server program lies beside the test host; the ports are taken before it is started.
                }

                // The exit call runs on a pool thread, leaving this thread free to accept and
                // answer the request it sends.
                Task stop = Task.Run(() => editor.ExitHttpIoServer());
                Task<TcpClient> accepted = listener.AcceptTcpClientAsync();
                // Wait returns false after 10 seconds, so a request that never arrives fails the
                // test instead of hanging it.
                Assert.True(accepted.Wait(10000));
                string request;
                using (TcpClient client = accepted.Result)
                using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                {
                    // Only the request line is read, which is enough for the StartsWith check
                    // below.
                    request = reader.ReadLine();
                    // A minimal HTTP/1.0 reply with an empty body gives the exit call a complete
                    // response.
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 0\r\n\r\n");
                    client.GetStream().Write(reply, 0, reply.Length);
                }
                Assert.True(stop.Wait(10000));

                Assert.StartsWith("GET /exit.cgi?pass=", request);
                // SimulationPortNumber is text, so the port is compared as its decimal string.
                Assert.Equal(simulationPort.ToString(), editor.SimulationPortNumber);
                // The server's root folder is the project's custom web page folder, which the conversion reads.
                Assert.Equal(GlobalFunctions.CustomHTMLRootFolderPath.AppendDirectorySeparator(), editor.RootFolder);
                Assert.False(editor.IsLaunchedServer);
            }
            finally
            {
                // Stopping the listener in finally frees the port even when an assertion fails.
                listener.Stop();
            }
        }

        [Fact]
        public void ClickingThePlusTabAsksForANewTabAndKeepsTheDocumentSelected()
        {
            // The extender is given an MDI container form as its main window.
            using (var mainForm = new Form { IsMdiContainer = true })
            using (var strip = new ClickableTabStrip { Width = 400 })
            {
                var document = new TabItem { Text = "Program1" };
                strip.Tabs.Add(document);
                var extender = new TabStripExtender(strip, mainForm);
                int generated = 0;
                extender.GenerateTab += (s, e) => generated++;
                strip.SelectedTab = document;
                // The "+" tab is looked up only after this first click. Single fails unless
                // exactly one tab carries that text.
                strip.ClickAt(new Point(1, 1));
                TabItem plus = strip.Tabs.Cast<TabItem>().Single(t => t.Text == "+");

                // Clicks 2 pixels inside the top-left corner of the "+" tab.
                strip.ClickAt(new Point(plus.DisplayRectangle.X + 2, plus.DisplayRectangle.Y + 2));

                Assert.Equal(1, generated);
                // Assert.Same checks reference identity, so the original document tab must still
                // be the selected one.
                Assert.Same(document, strip.SelectedTab);
            }
        }

        /// <summary>
        /// A tab strip that can be clicked from the test.
        /// </summary>
        private class ClickableTabStrip : TabStrip
        {
            public void ClickAt(Point point)
            {
                // Calls OnMouseDown directly with the left button, one click and a zero wheel
                // delta. This skips window messages, so the strip needs no screen.
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
            }
        }
    }
}
