using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The PID monitor opened from the main window (Online > PID Monitor) while the simulation runs
    /// a ladder with a PID instruction.
    /// </summary>
    public class PidmonTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs the steps on the UI thread of the window start opens, half a second apart (also
        /// while a dialog of the window is open), then closes its windows; whatever a step threw
        /// is rethrown here.
        /// </summary>
        private static void RunSteps(Func<Form> start, params Action<Form>[] steps)
        {
            Exception error = null;
            Form form = null;
            Control invoker = null;
            System.Threading.ManualResetEvent shown = new System.Threading.ManualResetEvent(false);
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                Application.ThreadException += (s, e) => error = e.Exception;
                invoker = new Control();
                invoker.CreateControl();
                form = start();
                form.Shown += (s, e) => shown.Set();
                form.Show();
                Application.Run();
                form.Dispose();
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            Assert.True(shown.WaitOne(60000), "the window did not open");
            foreach (Action<Form> step in steps)
            {
                System.Threading.Thread.Sleep(500);
                invoker.Invoke((Action)(() =>
                {
                    try
                    {
                        step(form);
                    }
                    catch (Exception ex)
                    {
                        error = error ?? ex;
                    }
                }));
            }
            // A dialog still open is closed first: the message loop it runs ends with it.
            string open = string.Empty;
            invoker.Invoke((Action)(() =>
            {
                open = string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + f.Text + " " + string.Join("/", f.Controls.Cast<Control>().Select(c => c.Text))));
                foreach (Form window in Application.OpenForms.Cast<Form>().Where(f => f != form && !f.IsMdiChild).Reverse().ToList())
                {
                    window.Close();
                }
            }));
            System.Threading.Thread.Sleep(500);
            invoker.Invoke((Action)(() => Application.ExitThread()));
            Assert.True(thread.Join(60000), "the windows did not close: " + open);
            Assert.True(error == null, error?.ToString());
        }

        /// <summary>
        /// "LOD M8120, PID D0100 M0100 M0200 D0107" in the main window's ladder; Simulation, then
        /// Online > PID Monitor opens the PIDA monitor on it, and the manipulated variable written
        /// into S1+1 of the simulated controller shows in its MV box and its table.
        /// </summary>
        [Fact]
        public void PidMonitorOfTheMainWindowShowsTheSimulatedMvLive()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            GlobalObjects.CommSettings = new CommunicationSettings() { EthernetComm = new CommunicationSettings.Ethernet(GlobalFunctions.PLCType) };
            Form monitor = null;
            string shownMV = null;
            object tableMV = null;

            List<OperandStruct> operands = new List<OperandStruct>();
            global::CommonInterfaces.IRungElementConfiguration settings = null;
            RunSteps(() => new MainForm(),
                form => form.BeginInvoke((Action)(() =>
                {
                    // The PID instruction's devices and settings from its dialog, as the editor gets them.
                    int command = CursorTypes.PIDA;
                    new dialogManager().ShowInstructionDialog(ref command, -1, ref operands, Field<TagProvider>(form, "tagProvider"), ref settings, 0, Field<Ladder>(form, "ladder"));
                })),
                form =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().Last();
                    Field<TextBox>(dialog, "txtSource1TagName").Text = "D0100";
                    Field<TextBox>(dialog, "txtSource2TagName").Text = "M0100";
                    Field<TextBox>(dialog, "txtSource3TagName").Text = "M0200";
                    dialog.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                },
                form =>
                {
                    ScreenManager screenManager = Field<ScreenManager>(form, "screenManager");
                    Ladder ladder = Field<Ladder>(form, "ladder");
                    SymbolTable symbolTable = Field<SymbolTable>(form, "symbolTable");
                    LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
                    Func<int, Point> cell = column => new Point((int)(preferences.GetReferenceArea().X + preferences.GetRungElementWidth() * (column + 0.5)),
                        (int)(ladder.GetRung(0).GetStartPixel() + ladder.GetRung(0).GetOffsetToLadderArea() + preferences.GetRungElementHeight(Constant.MainProgramID) * 0.5));
                    screenManager.AddRungElement(Constant.MainProgramID, cell(0), CoilType.NORMALLY_OPEN_COIL,
                        new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.Variable, false, symbolTable.CheckAndAdd("M8120")) }, EnumDataTypes.NOTINITIALIZED, false);
                    // The process variable is the data register S1 itself (no analog input).
                    ((WindLDR.DataClasses.Instructions.AdvancedInstructions.PIDTouchSettings)settings).PIDTouchInputSettings.AnalogInput = false;
                    screenManager.AddRungElement(Constant.MainProgramID, cell(1), (int)GENERIC_INSTRUCTION_PROPERTIES.PIDApprox, operands, settings, false);
                    ((MainForm)form).ExecuteCommand(MenuButtonOptions.OnlineSimulation);
                    ((MainForm)form).ExecuteCommand(MenuButtonOptions.OnlinePIDMonitor);
                    monitor = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is PIDAMonitor);
                },
                form => Field<WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager>(form, "simulationManager").WriteOperandNewValue("D0101", MonitorTypes.Word, "60", true),
                form => { },
                form => { },
                form => { },
                form =>
                {
                    shownMV = Field<Control>(monitor, "txtMV").Text;
                    tableMV = Field<DevComponents.DotNetBar.SuperGrid.SuperGridControl>(monitor, "functionTableGridViewList").PrimaryGrid.Rows[1].Cells[3].Value;
                    ((MainForm)form).ExecuteCommand(MenuButtonOptions.OnlineSimulation);
                });

            Assert.NotNull(monitor);
            Assert.Equal("60", shownMV);
            Assert.Equal("60", Convert.ToString(tableMV));
        }
    }
}
