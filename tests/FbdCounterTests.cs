using System.Collections.Generic;
using System.IO;
using System.Linq;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDSerialization;
using WindLDR.DataClasses.Online;
using Xunit;

namespace Tests
{
    public class FbdCounterTests
    {
        /// <summary>
        /// A CNT C0 with preset 5, saved and read back as a project's FBD section, keeps its preset.
        /// </summary>
        [Fact]
        public void ACntSavedWithPreset5IsReadBackWithIt()
        {
            CircuitDiagram circuit = SimFbdTests.NewCircuit();
            SimFbdTests.AddBlock(circuit, FBType.CNT, "C0").SetOperandStructValue(0, "5");
            string path = Path.GetTempFileName();
            List<IFBEntity> read;
            using (FileStream file = File.Open(path, FileMode.Create))
            {
                FBPSerialization.Instance.SaveFunctionBlockDiagram(circuit, file, circuit.SymbolTable);
            }
            using (FileStream file = File.OpenRead(path))
            {
                read = FBPSerialization.Instance.ReadFunctionalBlockDiagram(file, circuit.SymbolTable, 90500);
                Assert.Empty(FBPSerialization.Instance.ReadTextObject(file, 90500));
            }
            File.Delete(path);

            Assert.Equal("5", read.OfType<IFunctionBlock>().Single().GetOperandStruct(0).AllocationNumber);
        }

        /// <summary>
        /// Reset I3, up I4 -> CNT C0 (preset 3) -> Q3, simulated: Q3 turns on at the third rising
        /// edge of I4, not before, and off when I3 resets the counter.
        /// </summary>
        [Fact]
        public void ASimulatedCntWithPreset3TurnsItsOutputOnAtTheThirdRisingEdgeAndOffAtReset()
        {
            CircuitDiagram circuit = SimFbdTests.NewCircuit();
            IFunctionBlock reset = SimFbdTests.AddBlock(circuit, FBType.INPUT, "I3");
            IFunctionBlock up = SimFbdTests.AddBlock(circuit, FBType.INPUT, "I4");
            IFunctionBlock cnt = SimFbdTests.AddBlock(circuit, FBType.CNT, "C0");
            IFunctionBlock q3 = SimFbdTests.AddBlock(circuit, FBType.OUTPUT, "Q3");
            cnt.SetOperandStructValue(0, "3");
            SimFbdTests.Connect(circuit, reset, cnt, 0);
            SimFbdTests.Connect(circuit, up, cnt, 1);
            SimFbdTests.Connect(circuit, cnt, q3, 0);
            var (manager, simPLC) = SimFbdTests.Download(circuit);
            // A clock already on at the first scan is no rising edge.
            simPLC.RunProcess();

            List<bool> outputs = new List<bool>();
            for (int edge = 0; edge < 3; edge++)
            {
                manager.WriteOneBitOperand(new MonitorOperand("I4"), true);
                simPLC.RunProcess();
                manager.WriteOneBitOperand(new MonitorOperand("I4"), false);
                simPLC.RunProcess();
                outputs.Add(SimFbdTests.Read(manager, "Q3"));
            }
            Assert.Equal(new[] { false, false, true }, outputs);

            manager.WriteOneBitOperand(new MonitorOperand("I3"), true);
            simPLC.RunProcess();
            Assert.False(SimFbdTests.Read(manager, "Q3"));
        }
    }
}
