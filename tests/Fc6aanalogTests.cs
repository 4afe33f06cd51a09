using System;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The FC6A analog module configuration dialog: a module's settings record opened in it and
    /// confirmed with OK comes back in the project's function area settings, its temperature
    /// ranges shown in degrees with one decimal and stored in tenths.
    /// </summary>
    public class Fc6aanalogTests
    {
        [Fact]
        public void OkStoresTheChannelCodesTheTemperatureRangeInTenthsAndTheDataRegister()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(new SymbolTable(-1));
            ((FC6AExpansionModulesInfo)ladder.FC6AExpansionModulesInfo).FC6AExpansionModuleList[0].Add(new FC6AAnalogIOModule("FC6A-J4CN1"));
            IFASforExpansionModule fas = (IFASforExpansionModule)ladder.GetPlc().GetFunctionAreaSettings();
            int unit = ladder.FC6AExpansionModulesInfo.GetExpansionModuleTotalNoEx(0, 1);

            byte[] record = new byte[128];
            record[0] = (byte)FC6AExpansionModulesInfo.GetExpansionModuleTypeForAnalogModule("FC6A-J4CN1");
            record[7] = 0x45;                                     // AI0: Celsius (2 << 5), Type K (5)
            BitConverter.GetBytes((short)-1000).CopyTo(record, 22); // AI0 min -100.0
            BitConverter.GetBytes((short)13000).CopyTo(record, 24); // AI0 max 1300.0
            BitConverter.GetBytes(100).CopyTo(record, 120);         // data registers from D0100
            byte[] stored = null;
            DialogResult result = DialogResult.None;
            Exception error = null;

            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                try
                {
                    using (FC6AAnalogModuleConfigurationDialog dialog = new FC6AAnalogModuleConfigurationDialog(ladder, provider, -1, "FC6A-J4CN1", "FC6A-J4CN1", 0, 1, record))
                    {
                        dialog.Show();
                        Application.DoEvents();
                        ((IButtonControl)dialog.AcceptButton).PerformClick();
                        result = dialog.DialogResult;
                        stored = fas.GetExpansionModuleDataFromFAS(unit);
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();

            Assert.True(error == null, error?.ToString());
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(record[0], stored[0]);
            Assert.Equal(0x45, stored[7]);
            Assert.Equal(0, stored[9]);                             // AI1 stays unused
            Assert.Equal(-1000, BitConverter.ToInt16(stored, 22));
            Assert.Equal(13000, BitConverter.ToInt16(stored, 24));
            Assert.Equal(100, BitConverter.ToInt32(stored, 120));
        }
    }
}
