/*
 * Drives the main window through the Online menu against a separate controller process on a
 * loopback port. It checks that a downloaded FBD program comes back unchanged by upload, and that
 * Verify reports Equal or Different. WithFt1aController owns the setup: it picks a port, starts
 * the process, and on one STA thread sets the global PLC and communication settings, opens
 * MainForm, builds and downloads the program, and only then runs the test body. A WinForms timer
 * on that thread answers the transfer dialogs and message boxes and records their texts in
 * messages. Place, Wire and NewProgram build circuits, and Describe and CodeFileSize turn them
 * into values the tests can compare.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDConfigurationManagement;
using FBDDataClasses.Timers.DelayTimers;
using FBDScreenManager;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Online;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.PLCCommunication;
using Xunit;

namespace Tests
{
    /// <summary>
    /// An FBD program (inputs, AND, OR, a timer, a counter, outputs) downloaded to, verified against
    /// and uploaded from the controller stand-in of an FT1A-24 (type 21) through the Online menu.
    /// </summary>
    public class FbdOnlineTests
    {
        /// <summary>
        /// Set inside WithFt1aController's thread and valid only while body runs; every helper
        /// below reads it.
        /// </summary>
        private MainForm form;
        /// <summary>
        /// Filled by the dialog timer with the text of every message box shown during a run, and
        /// joined into the failure message when the thread throws.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        /// <summary>
        /// Reads MainForm's private fbdEditor field by reflection on every access, so it follows
        /// whichever editor the form holds after New or Upload.
        /// </summary>
        private FunctionalBlockDiagram Editor
        {
            get { return (FunctionalBlockDiagram)typeof(MainForm).GetField("fbdEditor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }
        }

        /// <summary>
        /// Re-read on each access, so it reflects a program that New or Upload has replaced.
        /// </summary>
        private ICircuitDiagram Circuit
        {
            get { return Editor.ScreenManager.GetMainCircuitDaigram(); }
        }

        /// <summary>
        /// Adds the block through the screen manager with view index -1, then returns the block
        /// reported as selected right after the add, which the tests treat as the one just placed.
        /// </summary>
        private IFunctionBlock Place(FBType type, int x, int y)
        {
            Editor.ScreenManager.AddDrawEntity(-1, FBConfigurationDataHandler.Instance.GetInstructionInfo(type), new Point(x, y));
            return Editor.ScreenManager.GetSelectedFunctionBlock(-1);
        }

        private void Wire(IFunctionBlock source, IFunctionBlock destination, int input)
        {
            // A wire is made by hovering: the view is drawn with the cursor at the centre of the
            // destination input, so a connector rectangle of (440, 50, 10, 10) gives the point
            // (445, 55). CreateConnectionBetweenBlocks then joins the source's first output to
            // that hovered input.
            Rectangle target = destination.InputConnectors[input].ConnectorRectangle;
            ICircuitDiagramView view = Editor.ScreenManager.GetSelectedView(-1);
            using (Bitmap canvas = new Bitmap(900, 700))
            using (Graphics graphics = Graphics.FromImage(canvas))
            {
                FBDGraphicsSettings.Settings.SetGraphics(Editor, graphics);
                // The 900x700 area covers every place the tests use, the lowest being the extra
                // output at y 640.
                view.Draw(new Rectangle(0, 0, 900, 700), new Point(target.X + target.Width / 2, target.Y + target.Height / 2));
            }
            // Asserting here stops the run at the wire that failed, rather than later in a
            // comparison.
            Assert.True(view.CreateConnectionBetweenBlocks(source.OutputConnectors[0]));
        }

        /// <summary>
        /// File > New FBD Program: I0, I1 -> AND -> Q0; I2, I3 -> OR -> Q1; I4 -> TIMU (100 ms x 20)
        /// -> Q2; I5 (reset), I6 (pulse) -> CNT (preset 5) -> Q3.
        /// </summary>
        private void NewProgram(bool counter = true)
        {
            // Starts from an empty FBD program, so the blocks placed below take their addresses in
            // placement order.
            form.ExecuteCommand(MenuButtonOptions.FileNewFBDProgram);
            // One row per block type; without the counter there are three rows.
            FBType[] types = counter ? new[] { FBType.AND, FBType.OR, FBType.TIMU, FBType.CNT } : new[] { FBType.AND, FBType.OR, FBType.TIMU };
            for (int row = 0; row < types.Length; row++)
            {
                // Rows are 150 pixels apart and a second input sits 60 pixels lower, so row 3 puts
                // its inputs at y 490 and 550 and its block and output at y 490.
                IFunctionBlock first = Place(FBType.INPUT, 50, 40 + row * 150);
                // TIMU takes one input, so its row places no second input; this shifts later
                // inputs, which makes the counter's inputs I5 and I6.
                IFunctionBlock second = types[row] == FBType.TIMU ? null : Place(FBType.INPUT, 50, 100 + row * 150);
                IFunctionBlock block = Place(types[row], 250, 40 + row * 150);
                IFunctionBlock output = Place(FBType.OUTPUT, 450, 40 + row * 150);
                // The first input of a row goes to connector 0 and the second to connector 1, so
                // I5 feeds the counter's reset and I6 its pulse.
                Wire(first, block, 0);
                if (second != null) Wire(second, block, 1);
                Wire(block, output, 0);
            }
            // Single throws unless exactly one timer exists, so this also checks the rows were
            // built.
            FBDelayTimers timer = Circuit.FBPElements.OfType<FBDelayTimers>().Single();
            // Unit 100 ms with preset 20 gives 20 x 100 ms = 2 s.
            timer.TimeUnit = (int)TimeUnitEnum._100ms;
            timer.SetOperandStructValue(0, "20");
            // SingleOrDefault with ?. skips the preset when the counter row was left out.
            Circuit.FBPElements.OfType<IFunctionBlock>().SingleOrDefault(b => b.FunctionBlockType == FBType.CNT)?.SetOperandStructValue(0, "5");
        }

        /// <summary>
        /// Blocks (type, address, place, unit and preset) and wires (source -> destination), as text.
        /// </summary>
        private static string[] Describe(ICircuitDiagram circuit)
        {
            // Each block becomes one line, such as "TIMU <address> at {X=250,Y=340} unit <n>
            // preset 20". The unit is added only for timers, and the preset only for blocks with
            // secondary operands.
            IEnumerable<string> blocks = circuit.FBPElements.OfType<IFunctionBlock>().Select(b => b.FunctionBlockType + " " + b.OperandStructure.AllocationNumber + " at " + b.StartPosition
                + (b is FBDelayTimers ? " unit " + ((FBDelayTimers)b).TimeUnit : string.Empty) + (b.ListOfSecondryOperands.Count > 0 ? " preset " + b.GetOperandStruct(0).AllocationNumber : string.Empty));
            // Wires name their ends by block address and input number, so equal circuits give
            // equal lines whatever order their elements are stored in.
            IEnumerable<string> wires = circuit.FBPElements.OfType<IWire>().Select(w => w.SourceConnector.ParentFBAllocationNum + " -> " + w.EndConnector.ParentFBAllocationNum + "." + w.EndConnector.ConnectorNumber);
            // Blocks and wires are sorted separately with blocks first, so two arrays are equal
            // only when they have the same content.
            return blocks.OrderBy(s => s).Concat(wires.OrderBy(s => s)).ToArray();
        }

        /// <summary>
        /// Invokes MainForm's private ConvertFbdToCodeFile by reflection with null, false, true,
        /// true. It returns -1 when that call returns false; otherwise it returns the size of the
        /// code file left in the project's temporary folder.
        /// </summary>
        private int CodeFileSize()
        {
            if (!(bool)typeof(MainForm).GetMethod("ConvertFbdToCodeFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, false, true, true }))
            {
                return -1;
            }
            // This is the same file the download test reads as the converted code.
            return File.ReadAllBytes(Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, Constant.tempDownloadedCodeFileName)).Length;
        }

        /// <summary>
        /// Runs body with the main window of an FBD program (the ladder program that ladder sets up when given) and the
        /// controller stand-in of an FT1A-24 on a free port: the transfer dialogs get OK as a user clicks it, and the
        /// texts of the messages shown are kept.
        /// </summary>
        private void WithFt1aController(Action body, Action ladder = null)
        {
            // Port 0 lets the operating system choose a free loopback port; the listener is
            // stopped at once so that the controller process can bind that number itself.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Walks up from the test output folder to the first directory that holds a stubs
            // folder, and builds the executable's path from there.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(root.FullName, "stubs")))
            {
                root = root.Parent;
            }
            string standIn = Path.Combine(root.FullName, "bin", "Debug", "net48", "PLCStandIn", "PLCStandIn.exe");
            Exception error = null;
            // Runs the executable under mono with the port and 21 as arguments; the using block
            // and the Kill below end the process once the UI thread has finished.
            using (Process controller = Process.Start(new ProcessStartInfo("mono", "\"" + standIn + "\" " + port + " 21") { UseShellExecute = false }))
            {
                // All UI work runs on this one STA thread, which WinForms needs. An exception is
                // caught into error and turned into an assertion on the test thread.
                Thread thread = new Thread(() =>
                {
                    // Created on this thread so that its Tick runs in this thread's message loop,
                    // which the modal dialogs keep pumping while the menu commands run.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
                    try
                    {
                        // Gives the controller process a second to start listening before the
                        // first download connects.
                        Thread.Sleep(1000);
                        ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
                        GlobalFunctions.IsMessageBoxWindowOpen = false;
                        GlobalFunctions.ProgramType = ladder == null ? FT1AProgramType.FunctionBlockDiagram : FT1AProgramType.LadderDiagram;
                        GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X24;
                        GlobalObjects.CommSettings = new CommunicationSettings();
                        GlobalObjects.CommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
                        GlobalObjects.CommSettings.EthernetComm = new CommunicationSettings.Ethernet(EnumPLCTypes.FT1A_X24) { SelectedIPAddress = "127.0.0.1", Port = port };
                        // Dialogs already answered; a dialog still open on a later tick is not
                        // clicked a second time.
                        List<Form> pressed = new List<Form>();
                        timer.Tick += (s, e) =>
                        {
                            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                            {
                                // Only modal download and upload dialogs get OK. The click is
                                // posted with BeginInvoke, so the handler runs after this Tick
                                // returns, inside the dialog's own loop.
                                if ((open is DownloadDialog || open is UploadDialog) && open.Modal && !pressed.Contains(open))
                                {
                                    pressed.Add(open);
                                    open.BeginInvoke(new Action(() => open.GetType().GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(open, new object[] { open, EventArgs.Empty })));
                                }
                                else if (open.GetType().Name == "MessageBoxForm")
                                {
                                    // Each message box text is recorded before the box is closed;
                                    // the download test looks for "Download succeeded." among
                                    // them.
                                    messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                                    // A question (save the changes?) is answered No.
                                    open.DialogResult = (MessageBoxButtons)open.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open) == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.No;
                                }
                            }
                        };
                        // Started before the form, so the dialogs of the first download are
                        // already answered.
                        timer.Start();
                        using (form = new MainForm())
                        {
                            // Shown, as the FBD editor is a window of it.
                            form.Show();
                            (ladder ?? (() => NewProgram()))();
                            // Every test begins with the program downloaded, so body can upload or
                            // verify against the controller's copy at once.
                            form.ExecuteCommand(MenuButtonOptions.OnlineDownloadProgram);
                            body();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Kept rather than rethrown, so the failure is reported by the assertion
                        // after Join.
                        error = ex;
                    }
                    finally
                    {
                        // Resets the globals to the ladder and FC6A values that FbdProjectTests
                        // also restores in Dispose, even when the run failed.
                        timer.Stop();
                        GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
                        GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
                    }
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                // Blocks the test until the form is disposed and the globals are reset; only then
                // is the controller killed.
                thread.Join();
                controller.Kill();
            }
            // On failure the message lists every recorded message box text, separated by " | ",
            // followed by the exception.
            Assert.True(error == null, string.Join(" | ", messages) + error);
        }

        [Fact]
        public void TheFbdProgramDownloadsAndTheControllerHoldsItsCodeFile()
        {
            // Set inside body and compared only after the window and the controller are gone.
            byte[] held = null, converted = null;
            WithFt1aController(() =>
            {
                // The code file the download just produced, read before anything converts again.
                converted = File.ReadAllBytes(Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, Constant.tempDownloadedCodeFileName));
                string uploadFile = Path.GetTempFileName();
                ConnectionManager connectionManager = new ConnectionManager();
                // A new connection with the same Ethernet settings uploads in binary code mode
                // without the upload dialog, so held is exactly what the controller kept.
                connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
                Assert.True(connectionManager.GetProtocol(GlobalFunctions.PLCType).UploadProgram(new WindLDR.DataClasses.UploadSettings { UploadFileName = uploadFile, TransferMode = (int)EnumTransferMode.BinaryCode }));
                held = File.ReadAllBytes(uploadFile);
                File.Delete(uploadFile);
            });
            Assert.Contains(messages, m => m.StartsWith("Download succeeded."));
            // Byte-for-byte equality shows the controller stored the downloaded code unchanged.
            Assert.Equal(converted, held);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void VerifySaysEqualAndDifferentAfterTheTimersPresetOrUnitIsChanged(bool unit)
        {
            // results[0] holds the verify of the program as downloaded, and results[1] the verify
            // after one change to the timer.
            string[] results = new string[2];
            WithFt1aController(() =>
            {
                for (int run = 0; run < 2; run++)
                {
                    form.ExecuteCommand(MenuButtonOptions.OnlineVerifyProgram);
                    ProgramVerify verify = Application.OpenForms.OfType<ProgramVerify>().Single();
                    DataGridView grid = (DataGridView)typeof(ProgramVerify).GetField("datagridVerifyResult", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(verify);
                    // The second column of the result grid holds each row's result, joined here
                    // with commas.
                    results[run] = string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                    verify.Close();
                    // The change is made between the two verifies and is never downloaded. The
                    // second verify therefore compares 10 ms against 100 ms, or preset 25 against
                    // 20.
                    if (unit) Circuit.FBPElements.OfType<FBDelayTimers>().Single().TimeUnit = (int)TimeUnitEnum._10ms;
                    else Circuit.FBPElements.OfType<FBDelayTimers>().Single().SetOperandStructValue(0, "25");
                }
            });
            // The first run must be all Equal, and the second must show at least one Different.
            Assert.Contains("Equal", results[0]);
            Assert.DoesNotContain("Different", results[0]);
            Assert.Contains("Different", results[1]);
        }

        /// <summary>
        /// On an FT1A-24 ladder program downloaded with I0's tag in its comment data (Variable Name And Comment, as
        /// Configuration > Comment Download leaves it), Verify fills the Comments row.
        /// </summary>
        [Fact]
        public void VerifyOfALadderProgramSaysItsCommentsEqual()
        {
            object comments = null;
            WithFt1aController(() =>
            {
                form.ExecuteCommand(MenuButtonOptions.OnlineVerifyProgram);
                ProgramVerify verify = Application.OpenForms.OfType<ProgramVerify>().Single();
                // Row 2 of the result grid is read as the Comments row, and its second cell as
                // that row's result.
                comments = ((DataGridView)typeof(ProgramVerify).GetField("datagridVerifyResult", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(verify)).Rows[2].Cells[1].Value;
                verify.Close();
            }, () =>
            {
                // LOD I0 on row 0 and OUT Q0 on row 1 make up the ladder program.
                CoordinateAndScaleInstructionTests.Place(form, "LOD", "I0", 0, 0);
                CoordinateAndScaleInstructionTests.Place(form, "OUT", "Q0", 0, 1);
                WindLDR.TagManager.SymbolTable symbols = CommandsTests.Field<WindLDR.TagManager.SymbolTable>(form, "symbolTable");
                // Gives I0000 the tag Start with the comment startbtn.
                symbols.Add("Start", "startbtn", "I0000");
                WindLDR.DataClasses.Ladder ladder = CommandsTests.Field<WindLDR.DataClasses.Ladder>(form, "ladder");
                // Sets comment download to variable name and comment, turns it on, and builds the
                // comment data from the symbol table, so the download carries I0's tag for Verify
                // to compare.
                ladder.SetCommentDownloadSetting((int)WindLDR.DataClasses.CommentSettings.VariableNameAndComment, true);
                ladder.SetDownloadCommentStatus(true);
                ladder.UpdateCommentDownloadData(symbols, false);
                // Saved, so that the download asks for no file name.
                ladder.FileName = Path.Combine(Path.GetTempPath(), "FbdOnlineTests" + Guid.NewGuid().ToString("N") + ".pjw");
            });
            Assert.Equal("Equal", comments);
        }

        /// <summary>
        /// With a second output on the AND (16 blocks) the block places no longer fill whole 4-byte units.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UploadInANewFbdProgramGivesBackItsBlocksWiresAndSettings(bool secondOutput)
        {
            // The circuit is described and measured once before New replaces it, and again after
            // Upload rebuilds it.
            string[] downloaded = null, uploaded = null;
            int downloadedSize = 0, uploadedSize = 0;
            WithFt1aController(() =>
            {
                if (secondOutput)
                {
                    // The extra output at (450, 640) lies below every row and takes the AND's
                    // first output. Downloading again makes the controller hold this 16-block
                    // version.
                    Wire(Circuit.FBPElements.OfType<IFunctionBlock>().Single(b => b.FunctionBlockType == FBType.AND), Place(FBType.OUTPUT, 450, 640), 0);
                    form.ExecuteCommand(MenuButtonOptions.OnlineDownloadProgram);
                }
                downloaded = Describe(Circuit);
                downloadedSize = CodeFileSize();
                // New empties the editor, so everything Upload puts there comes only from the
                // controller.
                form.ExecuteCommand(MenuButtonOptions.FileNewFBDProgram);
                form.ExecuteCommand(MenuButtonOptions.OnlineUploadProgram);
                uploaded = Describe(Circuit);
                // Equal sizes show the uploaded program converts to code of the same length as the
                // downloaded one.
                uploadedSize = CodeFileSize();
            });
            Assert.Equal(downloaded, uploaded);
            Assert.Equal(downloadedSize, uploadedSize);
        }
    }
}
