using WindLDR;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Constants;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Scripts: a SCRPT runs its script's statements.
    /// </summary>
    public class ScrptConvertTests
    {
        /// <summary>
        /// LOD I0 / SCRPT 2 D200 with script 2 "[D0000] = 1;", File > Convert, then simulated with
        /// I0 on: one scan sets D0 to 1.
        /// </summary>
        [Fact]
        public void AConvertedScrptSetsTheDeviceItsScriptAssigns()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = ScrptReopenTests.ScrptRung(form);
                form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                var (manager, simPLC) = SimTests.Download(ladder, ladder.GetPlc());

                manager.WriteOneBitOperand(new MonitorOperand("I0000"), true);
                simPLC.RunProcess();

                Assert.Equal(1, (int)manager.ReadWordOperand(new MonitorOperand("D0000")));
            }
        }
    }
}
