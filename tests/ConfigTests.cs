/*
 * Tests read configuration data through the ConfigurationManager singleton after the constructor
 * points ApplicationPath at the test host's base directory. The tests cover four lookups: an
 * operand tag range that depends on the controller type, an instruction found by its display name,
 * a coil check that follows the global PLC type, and SIFReader reading tab-separated device
 * sections from a temporary file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Configuration data read through ConfigurationManager from the shipped configurationData files.
    /// </summary>
    public class ConfigTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this constructor runs before every test
        /// and the configuration files are looked up beside the test host's output.
        /// </summary>
        public ConfigTests()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
        }

        [Fact]
        public void InternalRelayRangeDependsOnTheControllerType()
        {
            // The third argument is the address being looked up. Address 10000 on the FC6A falls
            // in a range from 10000 to 17497, and address 0 on the FC5A falls in a range from 0 to
            // 2557.
            PLCRange fc6aUpper = ConfigurationManager.Instance.GetOperandTagRange(EnumPLCTypes.FC6A_C24XXXE, EnumOperandTypes.InternalRelay, 10000);
            PLCRange fc5a = ConfigurationManager.Instance.GetOperandTagRange(EnumPLCTypes.FC5A_C24R2, EnumOperandTypes.InternalRelay, 0);

            Assert.Equal(10000, fc6aUpper.StartRange);
            Assert.Equal(17497, fc6aUpper.EndRange);
            Assert.True(fc6aUpper.IsTalviniaOctet);
            Assert.Equal(0, fc5a.StartRange);
            Assert.Equal(2557, fc5a.EndRange);
            Assert.Equal(EnumOperandTypes.InternalRelay, fc5a.OperandType);
        }

        [Fact]
        public void InstructionIsFoundByItsDisplayName()
        {
            InstructionListInstruction timer = ConfigurationManager.Instance.GetInstruction("TIM (100-ms Timer)");

            Assert.Equal(1019, timer.InstructionId);
            Assert.Equal(1014, timer.CursorId);
            Assert.Equal("TIM", timer.MnemonicSymbol);
            // A display name that matches no instruction gives null rather than an exception.
            Assert.Null(ConfigurationManager.Instance.GetInstruction("TIMX (Unknown)"));
        }

        [Fact]
        public void TheScriptInstructionIsInTheInstructionSetOnlyOfTheTypeThatRunsScripts()
        {
            // ValidateCoil is handed GlobalFunctions.CurrentPLC, which follows the PLCType set
            // just before it. The test ends with PLCType at FC6A_C24XXXE.
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C24R2;
            Assert.False(ConfigurationManager.Instance.ValidateCoil(GlobalFunctions.CurrentPLC, 1358));
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Assert.True(ConfigurationManager.Instance.ValidateCoil(GlobalFunctions.CurrentPLC, 1358));
        }

        /// <summary>
        /// A SIF file whose two device sections to read follow each other: the devices of both
        /// are read.
        /// </summary>
        [Fact]
        public void SifDevicesOfASectionRightAfterAnotherAreRead()
        {
            // GetTempFileName creates an empty file, and the finally block deletes it even when an
            // assertion fails.
            string file = Path.GetTempFileName();
            try
            {
                // Each section header is followed at once by one tab-separated device line, so the
                // [WORD] header comes right after the [BIT] device line.
                File.WriteAllLines(file, new[]
                {
                    "[BIT]", "0\t0\tInput\tI\t1\tBit\tR\t4\t0\t7\t0\t0\t0\t0\t0\t0\t10\t1",
                    "[WORD]", "0\t0\tData Register\tD\t2\tWord\tRW\t4\t0\t99\t0\t0\t0\t0\t0\t0\t10\t1",
                });
                Config.Core.SIFReader reader = new Config.Core.SIFReader() { ConfigFile = file };
                // Only sections named in ReadableDeviceProps are read, and both headers are listed
                // here.
                reader.ReadableDeviceProps.AddRange(new[] { "BIT", "WORD" });
                Dictionary<string, TCE.ICore.Interfaces.IDeviceProperty> devices = new Dictionary<string, TCE.ICore.Interfaces.IDeviceProperty>();

                reader.Read(devices);

                // The assertion expects one key per device, made of the symbol and the device name
                // in parentheses, in file order.
                Assert.Equal(new[] { "I (Input)", "D (Data Register)" }, devices.Keys);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
