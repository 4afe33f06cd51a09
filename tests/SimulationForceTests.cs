using System.Linq;
using System.Windows.Forms;
using WindLDR.DialogManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Force I/O in the simulation.
    /// </summary>
    public class SimulationForceTests
    {
        /// <summary>
        /// Online > Simulation, Force I/O: I1 forced on, I2 forced off and Q12 forced on are listed
        /// by the dialog opened again, and after Release of I1 it lists I2 and Q12 (the status bytes
        /// were read as the settings, so I2 was never listed and a released point stayed ON, and Q12
        /// came back as Q14).
        /// </summary>
        [Fact]
        public void ForcedPointsAreListedAgainInTheSimulation()
        {
            string[] listed = null, released = null;
            SimulationMonitorTests.Simulate(simulation =>
            {
                DialogsTests.OnWindowThread(() => new dialogManager().ShowForceIODialog(null, simulation, null, null), dialog =>
                {
                    DialogsTests.Find(dialog, "operand").Text = "I1"; DialogsTests.Click(dialog, "btnForceOn");
                    DialogsTests.Find(dialog, "operand").Text = "I2"; DialogsTests.Click(dialog, "btnForceOff");
                    DialogsTests.Find(dialog, "operand").Text = "Q12"; DialogsTests.Click(dialog, "btnForceOn");
                });
                DialogsTests.OnWindowThread(() => new dialogManager().ShowForceIODialog(null, simulation, null, null), dialog =>
                {
                    listed = Listed(dialog);
                    DialogsTests.Find(dialog, "operand").Text = "I1"; DialogsTests.Click(dialog, "btnRelease");
                });
                DialogsTests.OnWindowThread(() => new dialogManager().ShowForceIODialog(null, simulation, null, null), dialog => released = Listed(dialog));
            }, "LOD I0", "OUT Q0");

            Assert.Equal(new[] { "I0001 ON", "I0002 OFF", "Q0012 ON" }, listed);
            Assert.Equal(new[] { "I0002 OFF", "Q0012 ON" }, released);
        }

        private static string[] Listed(Form dialog)
        {
            return ((ListView)DialogsTests.Find(dialog, "forced")).Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[1].Text).OrderBy(text => text).ToArray();
        }
    }
}
