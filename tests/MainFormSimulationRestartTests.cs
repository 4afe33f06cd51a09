using WindLDR;
using WindLDR.Globals.Constants;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window: a new project ends the simulation of the project before.
    /// </summary>
    public class MainFormSimulationRestartTests
    {
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        /// <summary>
        /// File > New while Online > Simulation runs ends the simulation; the next Online > Simulation
        /// starts one on the new project.
        /// </summary>
        [Fact]
        public void FileNewEndsTheSimulationAndTheNextOneStarts()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                form.ExecuteCommand(MenuButtonOptions.OnlineSimulation);
                Assert.NotNull(Field<object>(form, "simulationManager"));
                form.ExecuteCommand(MenuButtonOptions.FileNew);
                try
                {
                    Assert.Null(Field<object>(form, "simulationManager"));
                    form.ExecuteCommand(MenuButtonOptions.OnlineSimulation);
                    Assert.NotNull(Field<object>(form, "simulationManager"));
                }
                finally
                {
                    if (Field<object>(form, "simulationManager") != null) form.ExecuteCommand(MenuButtonOptions.OnlineSimulation);
                }
            }
        }
    }
}
