using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using PropertySheetManager.GirdProperties;
using WindLDR;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window: sheet edits reach Convert, a property sheet for each editor window, the
    /// web server stopped with its project, an import from a file that is no project.
    /// </summary>
    public class MainFormFileTests
    {
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        /// <summary>
        /// LOD I5 / OUT Q0, converted, then the contact's device set to I7 in the sheet, saved and opened
        /// again: Convert lists I0007.
        /// </summary>
        [Fact]
        public void ADeviceChangedInTheSheetIsWhatConvertLists()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                IRung rung = Field<Ladder>(form, "ladder").GetRung(0);
                CommandsTests.Place(form, Constant.MainProgramID, rung, 1, new Output(Point.Empty), "Q0000");
                CommandsTests.Place(form, Constant.MainProgramID, rung, 0, new NormallyOpen(Point.Empty), "I0005");
                form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                Point cell = CommandsTests.Cell(Constant.MainProgramID, rung, 0);
                Field<ScreenManager>(form, "screenManager").UpdatePivotPoint(Constant.MainProgramID, cell);
                typeof(MainForm).GetField("editPoint", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, cell);
                typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

                LDRPropertyGridItem sheet = (LDRPropertyGridItem)Field<PropertyGrid>(form, "propertyGrid").SelectedObject;
                TypeDescriptor.GetProperties(sheet)["TagName_0"].SetValue(sheet, "I0007");
                string folder = Path.Combine(Path.GetTempPath(), "MainFormFileTests" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                try
                {
                    // Saved and opened again before the Convert: the rung is still converted anew.
                    Field<Ladder>(form, "ladder").FileName = Path.Combine(folder, "Sheet.pjw");
                    form.ExecuteCommand(MenuButtonOptions.FileSave);
                    form.ExecuteCommand(MenuButtonOptions.FileNew);
                    typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Path.Combine(folder, "Sheet.pjw") });
                    form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                }
                finally
                {
                    Directory.Delete(folder, true);
                }

                IMnemonicList mnemonics = Field<Ladder>(form, "ladder").GetRung(0).GetMnemonicList();
                Assert.Equal("I0007", mnemonics.GetMnemonic(0).Operand);
            }
        }

        /// <summary>
        /// After File > New the editor window shows a property sheet of its own, not the one of the
        /// window closed (under Mono the sheet's drop-down list is lost with the window it first
        /// opened in; the drop-down itself is seen by use).
        /// </summary>
        [Fact]
        public void FileNewShowsAPropertySheetOfTheNewEditorWindow()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                PropertyGrid before = Field<PropertyGrid>(form, "propertyGrid");
                form.ExecuteCommand(MenuButtonOptions.FileNew);

                PropertyGrid after = Field<PropertyGrid>(form, "propertyGrid");
                Assert.NotSame(before, after);
                Assert.Same(Field<Form>(form, "editorWindow"), after.Parent);
            }
        }

        /// <summary>
        /// File > New asks the web server of the project before (here a listener on its edit port)
        /// to exit, project after project.
        /// </summary>
        [Fact]
        public void FileNewStopsTheWebServerOfTheProjectBefore()
        {
            const int editPort = 8397;
            TcpListener listener = new TcpListener(IPAddress.Loopback, editPort);
            listener.Start();
            try
            {
                using (MainForm form = CommandsTests.NewMainForm())
                {
                    // Three projects each of whose server is stopped: each exit request lets its connection go.
                    for (int project = 0; project < 3; project++)
                    {
                        WindLDR.WebPageEditor.WebPageEditor editor = new WindLDR.WebPageEditor.WebPageEditor(Path.GetTempPath());
                        try
                        {
                            editor.LaunchHttpIoServer(editPort, editPort + 1);
                        }
                        catch (Win32Exception)
                        {
                            // No server program lies beside the test host: the listener stands in for it.
                        }
                        typeof(MainForm).GetField("webPageEditor", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, editor);
                        Task<string> request = listener.AcceptTcpClientAsync().ContinueWith(accepted =>
                        {
                            using (TcpClient client = accepted.Result)
                            {
                                string line = new StreamReader(client.GetStream(), Encoding.ASCII).ReadLine();
                                byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nConnection: close\r\nContent-Length: 2\r\n\r\nOK");
                                client.GetStream().Write(reply, 0, reply.Length);
                                return line;
                            }
                        });

                        form.ExecuteCommand(MenuButtonOptions.FileNew);

                        Assert.True(request.Wait(10000));
                        Assert.StartsWith("GET /exit.cgi", request.Result);
                    }
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// File > Import Subroutine of a text file named .pjw: "The project could not be opened."
        /// and no Import folder is left in the temporary folder.
        /// </summary>
        [Fact]
        public void ImportingFromAFileThatIsNoProjectSaysSoAndLeavesNoFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "MainFormFileTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string[] before = Directory.GetDirectories(Path.GetTempPath(), "Import*");
            try
            {
                File.WriteAllText(Path.Combine(folder, "text.pjw"), "no project");
                using (MainForm form = CommandsTests.NewMainForm())
                {
                    string message = null;
                    CommandsTests.Answer(dialog =>
                    {
                        dialog.Controls.OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && box.Text.Length == 0).Text = Path.Combine(folder, "text.pjw");
                        CommandsTests.Answer(box =>
                        {
                            message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box);
                            box.Close();
                        });
                        dialog.Controls.OfType<Button>().Single(button => button.Text == "Open").PerformClick();
                    });
                    form.ExecuteCommand(MenuButtonOptions.ImportSubroutine);

                    Assert.Equal("The project could not be opened.", message);
                    Assert.Equal(before, Directory.GetDirectories(Path.GetTempPath(), "Import*"));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
