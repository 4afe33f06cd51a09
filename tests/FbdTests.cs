/*
 * Builds circuit diagrams directly, with no window, by adding blocks from FBProvider and wires
 * between their connectors, then checks the FBD serializer and compiler on them. AddBlock enters
 * each block's address in the circuit's symbol table before adding the block, and the round-trip
 * tests read entities back against that same table. The wire test deserializes against a block
 * list that leaves one block out, to check that the reader still keeps its place in the stream.
 * The compile test checks the order in which blocks are evaluated.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDCompilationDeCompilation.CodeFile;
using FBDDataClasses;
using FBDSerialization;
using FBDSerialization.Wire;
using Globals.FBD;
using WindLDR.Globals;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    public class FbdTests
    {
        /// <summary>
        /// IncrementOperand with 0 gives the stored form of the address, e.g. "I1" becomes "I0001"
        /// as the AllocationNumber check below shows; it is then added to the symbol table and used
        /// as the block's operand.
        /// </summary>
        private static IFunctionBlock AddBlock(CircuitDiagram circuit, FBType type, string address, int x)
        {
            IFunctionBlock block = FBProvider.Instance.GetFBFunctionBlock(type, new Point(x, 40));
            block.OperandStructure = SerializationUtility.AddNewDeviceAddressToSymbolTable(circuit.SymbolTable, WindLDR.Globals.Functions.GlobalFunctions.IncrementOperand(address, 0));
            // AddEntity must report true, or the test fails at the block that was refused.
            Assert.True(circuit.AddEntity(block, EnumEntityAddAction.Add, true));
            return block;
        }

        private static void Connect(CircuitDiagram circuit, IFunctionBlock from, IFunctionBlock to, int input)
        {
            // A wire always leaves from output connector 0; input picks which input of the
            // destination it feeds.
            Assert.True(circuit.AddEntity(new FBDDataClasses.Wire.Wire(from.OutputConnectors[0], to.InputConnectors[input]), EnumEntityAddAction.Add));
        }

        [Fact]
        public void CircuitWithAnAndBlockIsSavedAndReadBackWithItsBlocksAndWires()
        {
            SymbolTable table = new SymbolTable(-1);
            CircuitDiagram circuit = new CircuitDiagram(table);
            IFunctionBlock in0 = AddBlock(circuit, FBType.INPUT, "I0", 10);
            IFunctionBlock in1 = AddBlock(circuit, FBType.INPUT, "I1", 10);
            IFunctionBlock and = AddBlock(circuit, FBType.AND, "M0", 100);
            IFunctionBlock output = AddBlock(circuit, FBType.OUTPUT, "Q0", 200);
            Connect(circuit, in0, and, 0);
            Connect(circuit, in1, and, 1);
            Connect(circuit, and, output, 0);

            // GetTempFileName creates the file; FileMode.Create empties it before the save.
            string path = Path.GetTempFileName();
            List<IFBEntity> read;
            using (FileStream file = File.Open(path, FileMode.Create))
            {
                FBPSerialization.Instance.SaveFunctionBlockDiagram(circuit, file, table);
            }
            using (FileStream file = File.OpenRead(path))
            {
                // The diagram and then the text objects are read from one stream with the same
                // 90500 argument; the text part must be empty and the stream used exactly to its
                // end.
                read = FBPSerialization.Instance.ReadFunctionalBlockDiagram(file, table, 90500);
                Assert.Empty(FBPSerialization.Instance.ReadTextObject(file, 90500));
                Assert.Equal(file.Length, file.Position);
            }
            File.Delete(path);

            List<IFunctionBlock> blocks = read.OfType<IFunctionBlock>().ToList();
            // Blocks come back in the order they were added, with addresses in four-digit form.
            Assert.Equal(new[] { FBType.INPUT, FBType.INPUT, FBType.AND, FBType.OUTPUT }, blocks.Select(b => b.FunctionBlockType).ToArray());
            Assert.Equal(new[] { "I0000", "I0001", "M0000", "Q0000" }, blocks.Select(b => b.OperandStructure.AllocationNumber).ToArray());
            List<IWire> wires = read.OfType<IWire>().ToList();
            Assert.Equal(3, wires.Count);
            // wires[1] is the I1-to-AND wire; Assert.Same shows its ends are the connector objects
            // of the blocks read.
            Assert.Same(blocks[2].InputConnectors[1], wires[1].EndConnector);
            Assert.Same(blocks[1].OutputConnectors[0], wires[1].SourceConnector);
            Assert.Same(blocks[3].InputConnectors[0], wires[2].EndConnector);
        }

        [Fact]
        public void AWireToABlockNotReadIsSkippedWholeAndTheNextWireIsRead()
        {
            SymbolTable table = new SymbolTable(-1);
            CircuitDiagram circuit = new CircuitDiagram(table);
            IFunctionBlock in0 = AddBlock(circuit, FBType.INPUT, "I0", 10);
            IFunctionBlock in1 = AddBlock(circuit, FBType.INPUT, "I1", 10);
            IFunctionBlock and = AddBlock(circuit, FBType.AND, "M0", 100);
            Connect(circuit, in0, and, 0);
            Connect(circuit, in1, and, 1);
            // Version 161 is used for writing and reading alike.
            WireSerializer serializer = new WireSerializer { FileVersion = 161 };
            DataBuffer buffer = new DataBuffer();
            // Both wires are written in the circuit's element order, I0's first.
            foreach (IWire wire in circuit.FBPElements.OfType<IWire>())
            {
                serializer.Serialize(wire, buffer, circuit);
            }

            using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.GetDataBuffer())))
            {
                // in0 is left out of the blocks read, so the first wire, from I0, has no source
                // block.
                List<IFBEntity> blocksRead = new List<IFBEntity> { in1, and };
                // That wire comes back as null, and the next read gives I1's wire, so the whole
                // skipped wire was consumed.
                Assert.Null(serializer.Deserialize(reader, blocksRead));
                Assert.Same(in1.OutputConnectors[0], ((IWire)serializer.Deserialize(reader, blocksRead)).SourceConnector);
                // No bytes are left after the two wires.
                Assert.Equal(reader.BaseStream.Length, reader.BaseStream.Position);
            }
        }

        [Fact]
        public void CompileOrderListsEachSourceOnceBeforeItsBlockAndOutputsByNumber()
        {
            CircuitDiagram circuit = new CircuitDiagram(new SymbolTable(-1));
            IFunctionBlock in0 = AddBlock(circuit, FBType.INPUT, "I0", 10);
            IFunctionBlock in1 = AddBlock(circuit, FBType.INPUT, "I1", 10);
            IFunctionBlock and = AddBlock(circuit, FBType.AND, "M0", 100);
            IFunctionBlock not = AddBlock(circuit, FBType.NOT, "M1", 150);
            IFunctionBlock q1 = AddBlock(circuit, FBType.OUTPUT, "Q1", 200);
            IFunctionBlock q0 = AddBlock(circuit, FBType.OUTPUT, "Q0", 200);
            Connect(circuit, in0, and, 0);
            Connect(circuit, in1, and, 1);
            Connect(circuit, and, not, 0);
            Connect(circuit, not, q1, 0);
            Connect(circuit, and, q0, 0);

            // Compile returns the blocks in evaluation order.
            List<IFunctionBlock> order = new FBDCompiler(circuit).Compile();

            // Sources first, each once; the AND feeds two blocks but is listed once, and q0 comes
            // before not and q1 though q1 was added first.
            Assert.Equal(new[] { in0, in1, and, q0, not, q1 }, order.ToArray());
        }
    }
}
