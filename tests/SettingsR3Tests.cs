using System;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Settings the user makes are kept: controller settings saved with the project, defaults of a
    /// new project, analog modules, the ladder font, the remote I/O slave file, the SD card's
    /// autoexec.ini and the comment download sizes.
    /// </summary>
    public class SettingsR3Tests
    {
        [Fact]
        public void ANewFC5AProjectHasNoStopOrResetInput()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C16R2;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC5A_C16R2);
            IFunctionAreaSettings fas = ladder.GetPlc().GetFunctionAreaSettings();
            Assert.Equal(0xFF, fas.GetStopInput());
            Assert.Equal(0xFF, fas.GetResetInput());
        }
    }
}
