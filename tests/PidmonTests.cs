/*
 * Each test builds a one-rung ladder, LOD M8120 followed by a PID instruction, and opens a PID
 * monitor on it while the program runs in simulation. The shared helper does the work on its own
 * STA thread. A timer answers the instruction dialog, the test's configure callback edits the
 * resulting settings, and the rung is placed, converted and simulated. The monitor then runs under
 * Application.Run, with a 500 ms timer handing each tick to the test until the last tick closes
 * it. The tests read private controls and fields of the monitor through reflection, and the helper
 * sets static globals itself so that it does not depend on test order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MonitorSimulationManager.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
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
    /// The PID monitor opened through dialogManager.ShowPIDMonitor (as Online > PID Monitor does)
    /// while the simulation runs a ladder with a PID instruction.
    /// </summary>
    public class PidmonTests
    {
        /// <summary>
        /// Looks the field up on the runtime type only, so a private field declared on a base class
        /// is not found. A missing field fails with a NullReferenceException, and a field of
        /// another type fails the cast.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// "LOD M8120, PID D0100 M0100 M0200 D0107" (the PID's devices and settings from its
        /// dialog, then changed by configure) converted and simulated; the PID monitor opens as
        /// the PIDA monitor (or, with v2, as the PIDA monitor's second version) and runs, every
        /// 500 ms a tick is handed to onTick, until the last.
        /// </summary>
        private static Form RunPidaMonitor(Action<Ladder, PIDTouchSettings> configure, int ticks, Action<Form, LADMonitorSimulationManager, int> onTick, bool v2 = false)
        {
            // These are static settings shared by every test, so each run sets them again before
            // anything reads them.
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            GlobalObjects.CommSettings = new CommunicationSettings() { EthernetComm = new CommunicationSettings.Ethernet(GlobalFunctions.PLCType) };
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            SymbolTable symbolTable = new SymbolTable(-1);
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(symbolTable);
            ScreenManager screenManager = new ScreenManager(symbolTable, provider);
            screenManager.AddMainScreen(Constant.MainProgramID, null, new Rectangle(0, 0, 800, 600), ladder);
            LADMonitorSimulationManager simulation = null;
            Form monitor = null;
            Exception error = null;

            // Windows Forms dialogs and timers need an STA thread with a message loop, and modal
            // dialogs supply that loop while ShowInstructionDialog runs.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                // Catches exceptions raised inside timer handlers on the message loop. A try block
                // around Application.Run would not see them, and the caller asserts on the error.
                Application.ThreadException += (s, e) => error = e.Exception;
                try
                {
                    List<OperandStruct> operands = new List<OperandStruct>();
                    global::CommonInterfaces.IRungElementConfiguration settings = null;
                    // ShowInstructionDialog blocks until the dialog closes, so this timer polls
                    // every 300 ms for the visible PIDA dialog. It stops itself before filling the
                    // three source fields, so it fires only once, and then clicks OK through the
                    // private handler.
                    Timer dialogTimer = new Timer { Interval = 300 };
                    dialogTimer.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == "PIDAInstructionDialog");
                        if (dialog == null) return;
                        dialogTimer.Stop();
                        Field<TextBox>(dialog, "txtSource1TagName").Text = "D0100";
                        Field<TextBox>(dialog, "txtSource2TagName").Text = "M0100";
                        Field<TextBox>(dialog, "txtSource3TagName").Text = "M0200";
                        dialog.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                    };
                    dialogTimer.Start();
                    // The dialog fills operands and settings through the ref parameters, and the
                    // placed element uses both.
                    int command = CursorTypes.PIDA;
                    new dialogManager().ShowInstructionDialog(ref command, -1, ref operands, provider, ref settings, 0, ladder);
                    // The callback runs after the dialog has produced the settings and before the
                    // element is placed, so its edits go into the rung.
                    configure(ladder, (PIDTouchSettings)settings);

                    LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
                    // Gives the pixel centre of a column in rung 0. For example, column 1 is at
                    // the reference area's X plus 1.5 element widths, and Y is the rung's start
                    // plus its offset plus half an element height.
                    Func<int, Point> cell = column => new Point((int)(preferences.GetReferenceArea().X + preferences.GetRungElementWidth() * (column + 0.5)),
                        (int)(ladder.GetRung(0).GetStartPixel() + ladder.GetRung(0).GetOffsetToLadderArea() + preferences.GetRungElementHeight(Constant.MainProgramID) * 0.5));
                    // The M8120 contact must be in column 0 before the PID goes into column 1 on
                    // the same rung.
                    screenManager.AddRungElement(Constant.MainProgramID, cell(0), CoilType.NORMALLY_OPEN_COIL,
                        new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.Variable, false, symbolTable.CheckAndAdd("M8120")) }, EnumDataTypes.NOTINITIALIZED, false);
                    screenManager.AddRungElement(Constant.MainProgramID, cell(1), (int)GENERIC_INSTRUCTION_PROPERTIES.PIDApprox, operands, settings, false);
                    // Convert reports the errors of the message list, which earlier work may have filled.
                    WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                    Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true));
                    simulation = new LADMonitorSimulationManager(screenManager, EnumEditorMode.Simulation, Constant.MainProgramID, ladder, symbolTable, null, false);
                    Assert.True(simulation.StartMonitorSimulation());

                    // The PID instructions of the main program, as the main window lists them.
                    IRungElement pid = ladder.GetRung(0).RungElementList.First(e => e.GetCoilType() == (int)GENERIC_INSTRUCTION_PROPERTIES.PIDApprox);
                    // The monitor takes the PID instructions keyed by their list texts, in the
                    // same form the main window builds them.
                    Dictionary<string[], IRungElement> pidInstructions = new Dictionary<string[], IRungElement>
                    {
                        { new[] { "PID D0100 <" + ladder.GetProgramIDName(Constant.MainProgramID) + ">", "0" }, pid }
                    };
                    // The second version is constructed directly and only shown by Application.Run
                    // below. The first is opened by ShowPIDMonitor and then looked up among the
                    // open forms by type name.
                    if (v2)
                    {
                        monitor = new global::DialogManager.PIDAMonitorV2(simulation, pidInstructions, provider, ladder);
                    }
                    else
                    {
                        new dialogManager().ShowPIDMonitor(null, simulation, pidInstructions, provider, ladder);
                        monitor = Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "PIDAMonitor");
                    }

                    // onTick receives 1, 2 and so on up to ticks. After the call with the last
                    // tick, the timer stops and closing the monitor ends Application.Run, so ticks
                    // = 8 lasts about 4 seconds.
                    int tick = 0;
                    Timer timer = new Timer { Interval = 500 };
                    timer.Tick += (s, e) =>
                    {
                        onTick(monitor, simulation, ++tick);
                        if (tick < ticks) return;
                        timer.Stop();
                        monitor.Close();
                    };
                    timer.Start();
                    Application.Run(monitor);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            // If the thread is still running after 60 seconds, the simulation is still stopped
            // before the assertion fails.
            bool ended = thread.Join(60000);
            // simulation is null when the thread failed before creating it.
            simulation?.StopMonitorSimulation();

            Assert.True(ended, "the monitor did not close");
            Assert.True(error == null, error?.ToString());
            return monitor;
        }

        /// <summary>
        /// With the PV from a data register, the manipulated variable written into S1+1 of the
        /// simulated controller shows in the monitor's MV box and its table.
        /// </summary>
        [Fact]
        public void ThePidMonitorShowsTheSimulatedMvLive()
        {
            string shownMV = null;
            object tableMV = null;
            // With AnalogInput off, the PV comes from data registers. D0101 is S1+1 of the S1
            // operand D0100.
            Form monitor = RunPidaMonitor((ladder, settings) => settings.PIDTouchInputSettings.AnalogInput = false, 8, (form, simulation, tick) =>
            {
                // The write happens at tick 2, about 1 second in, and the values are read at tick
                // 8, which leaves six ticks, about 3 seconds, for the monitor to refresh.
                if (tick == 2)
                {
                    simulation.WriteOperandNewValue("D0101", MonitorTypes.Word, "60", true);
                }
                if (tick == 8)
                {
                    shownMV = Field<Control>(form, "txtMV").Text;
                    // The MV value in the function table is row 1, cell 3.
                    tableMV = Field<DevComponents.DotNetBar.SuperGrid.SuperGridControl>(form, "functionTableGridViewList").PrimaryGrid.Rows[1].Cells[3].Value;
                }
            });

            // IsType checks the exact type, so this confirms that the first version of the monitor
            // was opened.
            Assert.IsType<PIDAMonitor>(monitor);
            Assert.Equal("60", shownMV);
            Assert.Equal("60", Convert.ToString(tableMV));
        }

        /// <summary>
        /// With the PV from AI002, channel 1 of a thermocouple cartridge (FC6A-PJ2CP) in slot 1 set
        /// to type K in Celsius, the table's alarm 3 hysteresis row (row 24) is edited in tenths,
        /// 0.1 to 6553.5.
        /// </summary>
        [Fact]
        public void AnAlarmHysteresisOfACelsiusPvIsEditedInTenths()
        {
            DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl hysteresis = null;
            // Slot 1 is index 0 of the cartridge list. CmbAnalogInput 2 selects AI002, as the
            // summary describes, with the setting byte written as it stands.
            RunPidaMonitor((ladder, settings) =>
            {
                ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[0] = new FC6AAnalogCartridgeModule("FC6A-PJ2CP");
                ((IFASforExpansionModule)ladder.GetPlc().GetFunctionAreaSettings()).AnalogCartridgesSettings1[2] = 0x23;
                settings.PIDTouchInputSettings.AnalogInput = true;
                settings.PIDTouchInputSettings.ModuleTypeForInputTab = 0;
                settings.PIDTouchInputSettings.CmbAnalogInput = 2;
            }, 1, (form, simulation, tick) => hysteresis = (DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)
                ((DevComponents.DotNetBar.SuperGrid.GridRow)Field<DevComponents.DotNetBar.SuperGrid.GridPanel>(form, "functionTableGrid").Rows[24]).Cells[2].EditControl);

            // One decimal place, together with a step and minimum of 0.1, is how tenths show in
            // the editor.
            Assert.Equal(1, hysteresis.DecimalPlaces);
            Assert.Equal(0.1m, hysteresis.Increment);
            Assert.Equal(0.1m, hysteresis.Minimum);
        }

        /// <summary>
        /// In the PIDA monitor's second version, an MV to AQ002, channel 1 of an analog output
        /// cartridge (FC6A-PK2AV) in slot 1 set to 4 to 20mA, takes that channel's signal type.
        /// </summary>
        [Fact]
        public void TheSecondPidaMonitorTakesTheMvSignalTypeFromTheOutputCartridge()
        {
            // The last argument, true, opens the second version of the monitor. onTick does
            // nothing, because only the monitor's state after one tick is checked.
            Form monitor = RunPidaMonitor((ladder, settings) =>
            {
                ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[0] = new FC6AAnalogCartridgeModule("FC6A-PK2AV");
                ((IFASforExpansionModule)ladder.GetPlc().GetFunctionAreaSettings()).AnalogCartridgesSettings1[2] = 0x02;
                settings.PIDTouchInputSettings.AnalogInput = false;
                settings.PIDTouchOutputSettingss.AnalogOutput = true;
                settings.PIDTouchOutputSettingss.ModuleTypeForOutput = 0;
                settings.PIDTouchOutputSettingss.CmbAnalogOutput = 2;
            }, 1, (form, simulation, tick) => { }, true);

            // The signal type is held in a private string field of the monitor, which is read
            // after the monitor has closed.
            Assert.Equal("4 to 20mA DC", Field<string>(monitor, "mvSignalType"));
        }
    }
}
