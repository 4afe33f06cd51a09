/*
 * Drives the main form the way a user would and checks the results on disk and in memory. One test
 * writes IPAddress.ini, drops the cached copy and reads the communication settings again, as at
 * start-up. Another runs the download command twice against the PLCStandIn process from
 * OnlineTests.WithController. It answers the modal dialogs from a WinForms timer and closes them
 * again. The last test saves, reopens and prints a small project and checks its cross reference
 * CSV. CommandsTests supplies the form and the reflection helpers, and the tests share global
 * settings that they reset afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.DataClasses.PrintManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Online work: "Always use the selected IP address" over a restart, a project with a
    /// user-defined macro downloaded, the cross reference of a reopened project.
    /// </summary>
    public class OnlineSettingsAndDownloadTests
    {
        /// <summary>
        /// Calls a non-public instance method by name and returns its result. If the name is
        /// overloaded, GetMethod throws AmbiguousMatchException, and if no such method exists the
        /// call fails with a NullReferenceException.
        /// </summary>
        private static object Invoke(object owner, string name, params object[] arguments)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);
        }

        /// <summary>
        /// Replaces a program's mnemonic list with one mnemonic per line, each at Point(i, 0) in
        /// line order.
        /// </summary>
        private static void Program(Ladder ladder, IProgram program, params string[] lines)
        {
            MnemonicList list = new MnemonicList();
            for (int i = 0; i < lines.Length; i++)
            {
                // A line with a space splits into command and operand, so "LOD I0000" gives "LOD"
                // and "I0000". A line without a space, such as a preset "10", becomes an operand
                // with an empty command.
                list.AddMnemonic(new Mnemonic(new System.Drawing.Point(i, 0), lines[i].Contains(" ") ? lines[i].Split(' ')[0] : string.Empty, lines[i].Split(' ').Last()));
            }
            program.MnemonicList = list;
        }

        /// <summary>
        /// IPAddress.ini as the IP address window's OK writes it with "Always use the selected IP
        /// address" ticked, read as the program reads it when it starts again: the box holds.
        /// </summary>
        [Fact]
        public void AlwaysUseTheSelectedIpAddressHoldsAfterARestart()
        {
            // IPAddress.ini lives in the same folder as the main INI file.
            string ipPath = Path.Combine(Path.GetDirectoryName(LadderSerialiser.INIFilePath), "IPAddress.ini");
            // The existing contents are kept so that the finally block can put them back; null
            // means the file did not exist and must be deleted.
            string saved = File.Exists(ipPath) ? File.ReadAllText(ipPath) : null;
            try
            {
                File.WriteAllLines(ipPath, new[] { "[Other Settings]", "Current Row=1", "Always use the same IP=1", "Entry Number=1", "[IP Address Settings 1]", "IP Address=127.0.0.1", "Port Number=5144", "MAC Address=", "Comment=" });

                // A restart: nothing of the INI files kept, the settings read as Program.Main reads them.
                INICollection.Instance.RemoveINIFile(ipPath);
                GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
                GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
                GlobalObjects.CommSettings = new CommunicationSettings() { EthernetComm = new CommunicationSettings.Ethernet(GlobalFunctions.PLCType) };
                // Reads the communication settings into the fresh CommunicationSettings, which
                // reaches IPAddress.ini now that its cached copy is gone.
                new CommunicationDataSerializer("WINDLDR.ini", "Talvinia", GlobalFunctions.GetWindLDRFolderName()).Read(GlobalFunctions.PLCType, GlobalObjects.CommSettings);

                // Holds only if the value came from the file written above, since the
                // CommunicationSettings object was created just before the read.
                Assert.True(GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP);
            }
            finally
            {
                // Restores the user's file if there was one, otherwise removes the file the test
                // created.
                if (saved != null)
                {
                    File.WriteAllText(ipPath, saved);
                }
                else
                {
                    File.Delete(ipPath);
                }
                // Drops the cached copy again, so that later reads see the restored file and not
                // the test's values.
                INICollection.Instance.RemoveINIFile(ipPath);
                GlobalObjects.CommSettings = new CommunicationSettings();
            }
        }

        /// <summary>
        /// A project with a user-defined macro (LOD I4 / OUT Q4; main program LOD I0 / OUT Q0) goes
        /// down through Online > Download; after a download that fails (a rung of the main program
        /// holding only a contact) the download dialog's OK is enabled again.
        /// </summary>
        [Fact]
        public void AProjectWithAMacroDownloadsAndAFailedDownloadLeavesTheDialogUsable()
        {
            // The "N" format gives 32 hex digits without hyphens, so each run gets its own folder,
            // which the finally block removes with its contents.
            string folder = Path.Combine(Path.GetTempPath(), "OnlineSettingsAndDownloadTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            List<string> messages = new List<string>();
            bool enabledAfterFailure = false;
            Exception error = null;
            try
            {
                OnlineTests.WithController(protocol =>
                {
                    // The form and its modal dialogs need an STA thread. An exception there is
                    // stored in error so that the test thread can report it after Join.
                    Thread thread = new Thread(() =>
                    {
                        try
                        {
                            using (MainForm form = CommandsTests.NewMainForm())
                            {
                                Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                                // The macro takes the next free macro number, converted to its
                                // external form, and is added to the ladder before its program is
                                // set.
                                UserDefineMacro macro = (UserDefineMacro)ladder.CreateNewUserDefineMacro(UserDefineMacro.ConvertToExternalNo(ladder.NextUserDefineMacroNumber), "Blink");
                                ladder.AddUserDefineMacro(macro);
                                // An empty array gives the macro no argument devices.
                                macro.ArgumentDeviceType = new int[0];
                                Program(ladder, ladder.MainProgram, "LOD I0000", "OUT Q0000");
                                Program(ladder, macro, "LOD I0004", "OUT Q0004");
                                // Conversion turns both mnemonic lists into rungs and must succeed
                                // before a download makes sense.
                                Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, CommandsTests.Field<SymbolTable>(form, "symbolTable")));
                                // The download needs a project path, so the file name points into
                                // the temporary folder.
                                ladder.FileName = Path.Combine(folder, "Macro.pjw");

                                // OK in the download dialog as a user clicks it, the messages answered; a dialog
                                // left open with its OK enabled again (a failed download) is closed, and one that
                                // stays grey is given up after half a minute.
                                DownloadDialog download = null;
                                // Counts timer ticks, mainly while the current download dialog
                                // stays open with a grey OK. At 300 ms a tick, 100 ticks give the
                                // 30-second limit.
                                int waited = 0;
                                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
                                timer.Tick += (s, e) =>
                                {
                                    // The form list is copied with ToList because answering or
                                    // closing a form changes Application.OpenForms during the
                                    // loop.
                                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
                                    {
                                        // Each new download dialog is clicked once. Keeping it in
                                        // download keeps later ticks from clicking it again and
                                        // lets them recognise it.
                                        if (open is DownloadDialog && open != download)
                                        {
                                            download = (DownloadDialog)open;
                                            waited = 0;
                                            // BeginInvoke runs the click after the tick returns,
                                            // so the dialog's own work does not nest inside the
                                            // timer handler.
                                            open.BeginInvoke(new Action(() => Invoke(open, "btnOk_Click", open, EventArgs.Empty)));
                                        }
                                        else if (open.GetType().Name == "MessageBoxForm")
                                        {
                                            // The message text is read from the form's private
                                            // msgbox_text field before the box is answered, so the
                                            // test can check which messages appeared.
                                            messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                                            open.DialogResult = DialogResult.OK;
                                        }
                                        else if (open == download && (enabledAfterFailure = CommandsTests.Field<DevComponents.DotNetBar.ButtonX>(open, "btnOk").Enabled) || ++waited > 100)
                                        {
                                            // Precedence makes this condition "(current dialog and
                                            // OK enabled) or ++waited > 100". An enabled OK on the
                                            // current dialog closes it and leaves
                                            // enabledAfterFailure true. In every other case waited
                                            // is incremented, and the form is closed once the
                                            // count passes 100.
                                            open.Close();
                                        }
                                    }
                                };
                                timer.Start();
                                form.ExecuteCommand(MenuButtonOptions.OnlineDownloadProgram);
                                // The first download must have shown exactly one message, the
                                // success message.
                                Assert.Equal(new[] { "Download succeeded." }, messages);

                                // A new rung at index 1 gets a single normally open contact on
                                // I0005 and no output. This rung is the failing case the second
                                // download meets.
                                form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
                                CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(1), 0, new NormallyOpen(System.Drawing.Point.Empty), "I0005");
                                form.ExecuteCommand(MenuButtonOptions.OnlineDownloadProgram);
                                // The timer is stopped while the form is still open, so no tick
                                // touches a disposed form.
                                timer.Stop();
                            }
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                    });
                    // The WinForms dialogs need a single-threaded apartment, which must be set
                    // before Start.
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    thread.Join();
                });

                // The stored exception's text becomes the failure message, so an error on the STA
                // thread shows up here with its stack.
                Assert.True(error == null, error?.ToString());
                // The success message plus one message from the failed second download.
                Assert.Equal(2, messages.Count);
                Assert.True(enabledAfterFailure);
            }
            finally
            {
                // The recursive delete also removes whatever the download and the save wrote into
                // the folder.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// LOD I0 / OUT Q0, LOD I1 / TIM T0 10 converted, saved, a new project, the saved one
        /// opened: the printed cross reference lists I0000, I0001, Q0000 and T0000 once each and
        /// not the preset.
        /// </summary>
        [Fact]
        public void AReopenedProjectsCrossReferenceListsItsDevicesOnceEach()
        {
            // Each run gets its own folder, removed with its contents in the finally block.
            string folder = Path.Combine(Path.GetTempPath(), "OnlineSettingsAndDownloadTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (MainForm form = CommandsTests.NewMainForm())
                {
                    Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                    // Each tuple gives cursor type, operand text, rung index and column. "T0 10"
                    // gives the timer its device and its preset together.
                    foreach (var placed in new[] { Tuple.Create(CursorTypes.LOD, "I0", 0, 0), Tuple.Create(CursorTypes.OUT, "Q0", 0, 1), Tuple.Create(CursorTypes.LOD, "I1", 1, 0), Tuple.Create(CursorTypes.TIM, "T0 10", 1, 1) })
                    {
                        // Rungs are zero-based. When the target rung equals the current count, it
                        // does not exist yet and is appended first: the third tuple, rung 1, adds
                        // the second rung.
                        if (placed.Item3 == ladder.MainProgram.GetRungCount())
                        {
                            form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
                        }
                        // Placing works through the form's state: the coil type comes from the
                        // private selectedCoilType field and the operand from the operand box
                        // text.
                        typeof(MainForm).GetField("selectedCoilType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, GlobalFunctions.GetCoilTypeFromCursorID(placed.Item1));
                        CommandsTests.Field<TextBox>(form, "operandBox").Text = placed.Item2;
                        Invoke(form, "PlaceInstruction", CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(placed.Item3), placed.Item4));
                    }
                    // The project is converted before saving so that the saved file holds the
                    // converted program.
                    form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                    ladder.FileName = Path.Combine(folder, "Timer.pjw");
                    form.ExecuteCommand(MenuButtonOptions.FileSave);
                    form.ExecuteCommand(MenuButtonOptions.FileNew);
                    // FileNew clears the project first, so the devices found later can only come
                    // from the reopened file.
                    Assert.True((bool)Invoke(form, "OpenProjectFile", Path.Combine(folder, "Timer.pjw")));

                    // Reads the ladder field again, because opening a project is not assumed to
                    // keep the earlier reference.
                    ladder = CommandsTests.Field<Ladder>(form, "ladder");
                    // Fresh print settings with only the cross reference ticked, so the CSV holds
                    // just that listing.
                    ladder.PrintSettings = new PrintSettings();
                    ladder.PrintSettings.Printitems.CrossReference = true;
                    // Building the print document writes CrossReference.csv into the project's
                    // temporary folder.
                    Invoke(form, "CreatePrintDocument");
                    // Every line of the listing is read, including headings and other text.
                    string[] listing = File.ReadAllLines(Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, "CrossReference.csv"));
                    // Only lines with a colon count, and each gives the text after its last colon.
                    // A listed preset or a device listed twice would change the sequence and fail
                    // the check.
                    Assert.Equal(new[] { "I0000", "I0001", "Q0000", "T0000" }, listing.Where(line => line.Contains(':')).Select(line => line.Split(':').Last()));
                }
            }
            finally
            {
                // The recursive delete removes the saved project along with the folder.
                Directory.Delete(folder, true);
            }
        }
    }
}
