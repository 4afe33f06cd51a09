using System.Linq;
using System.Windows.Forms;
using MonitorSimulationManager.MonitorSimulationManager;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.MonitorSimulationManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Online work: Force I/O on the controller.
    /// </summary>
    public class OnlineForceTests
    {
        /// <summary>
        /// Online > Monitor on the controller stand-in, Force I/O: I5 forced on and Q10 forced off
        /// are listed by the dialog opened again, from the controller's force tables (the force
        /// writes and reads were never sent, so it listed nothing).
        /// </summary>
        [Fact]
        public void ForcedPointsAreReadBackFromTheController()
        {
            string[] listed = null;
            GlobalObjects.CommSettings = new CommunicationSettings();
            OnlineTests.WithController(protocol =>
            {
                Ladder ladder = new Ladder();
                ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
                MonitorSimulationMgr monitor = new MonitorSimulationMgr(EnumEditorMode.Monitor, Constant.MainProgramID, ladder, new SymbolTable(-1), protocol, GlobalFunctions.IsSupportForceFunction(GlobalFunctions.PLCType));
                monitor.StartMonitorSimulation();
                try
                {
                    DialogsTests.OnWindowThread(() => new dialogManager().ShowForceIODialog(null, monitor, null, null),
                        dialog => { DialogsTests.Find(dialog, "operand").Text = "I5"; DialogsTests.Click(dialog, "btnForceOn"); DialogsTests.Find(dialog, "operand").Text = "Q10"; DialogsTests.Click(dialog, "btnForceOff"); });
                    DialogsTests.OnWindowThread(() => new dialogManager().ShowForceIODialog(null, monitor, null, null),
                        dialog => listed = ((ListView)DialogsTests.Find(dialog, "forced")).Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[1].Text).OrderBy(text => text).ToArray());
                }
                finally
                {
                    monitor.StopMonitorSimulation();
                }
            });

            Assert.Equal(new[] { "I0005 ON", "Q0010 OFF" }, listed);
        }
    }
}
