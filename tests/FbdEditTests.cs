using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDCompilationDeCompilation.CodeFile;
using FBDDataClasses;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks;
using FBDConfigurationManagement;
using FBDPropertySheetManager;
using FBDPropertySheetManager.GridProperties;
using FBDPropertySheetManager.PropertyClasses.Terminals;
using FBDScreenManager;
using FBDSerialization;
using FBDValidation;
using Globals.FBD;
using WindLDR;
using WindLDR.ConfigurationManagement;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FBD programs made in the FBD editor through its screen manager.
    /// </summary>
    public class FbdEditTests : IDisposable
    {
        private readonly SymbolTable table = new SymbolTable(-1);
        private readonly IFBDScreenManager screenManager;
        private readonly ICircuitDiagramView view;
        private readonly Bitmap canvas = new Bitmap(800, 600);

        public FbdEditTests()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.FunctionBlockDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X24;
            // A sheet takes no edit while a message box is open; a box an earlier test closed
            // without OK leaves the flag raised.
            GlobalFunctions.IsMessageBoxWindowOpen = false;
            FBDDeviceValidation.Instance.LoadListOfDeviceAddressSuportedForPLC();
            TagProvider tags = new TagProvider();
            tags.AddSymbolTable(table);
            screenManager = new FBDScreenEntityManager(tags);
            view = screenManager.CreateMainCircuitDiagramView(-1, null);
            view.CircuitDiagram.SetPlc(GlobalFunctions.PLCType);
            view.OnDiagramRefresh += (s, e) => { };
            view.OnElementSelectionChange += (s, e) => { };
            view.CreateDrawingViews();
            FBDGraphicsSettings.Settings.SetGraphics(new Form(), Graphics.FromImage(canvas));
        }

        public void Dispose()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
        }

        /// <summary>
        /// Places a block of the toolbox (the PLC's function block catalogue) at the point.
        /// </summary>
        private IFunctionBlock Place(FBType type, int x)
        {
            screenManager.AddDrawEntity(-1, FBConfigurationDataHandler.Instance.GetInstructionInfo(type), new Point(x, 50));
            return screenManager.GetSelectedFunctionBlock(-1);
        }

        /// <summary>
        /// Drags a wire from the source connector onto the destination connector, which is hovered
        /// when the diagram is drawn with the cursor on it.
        /// </summary>
        private void Wire(IFBConnector source, IFBConnector destination)
        {
            Rectangle target = destination.ConnectorRectangle;
            view.Draw(new Rectangle(0, 0, 800, 600), new Point(target.X + target.Width / 2, target.Y + target.Height / 2));
            Assert.True(view.CreateConnectionBetweenBlocks(source));
        }

        [Fact]
        public void DiagramPlacedAndWiredInTheEditorConvertsInOrderAndIsSavedAndReadBackEqual()
        {
            IFunctionBlock input = Place(FBType.INPUT, 50);
            IFunctionBlock and = Place(FBType.AND, 150);
            IFunctionBlock output = Place(FBType.OUTPUT, 250);
            Wire(input.OutputConnectors[0], and.InputConnectors[0]);
            Wire(and.OutputConnectors[0], output.InputConnectors[0]);
            ICircuitDiagram circuit = screenManager.GetMainCircuitDaigram();

            DataBuffer codeFile = new DataBuffer();
            new FBDFT1AControllerOthersCodeFile(circuit, circuit.GetPlc()).WriteCircuitDiagramToCodeFile(codeFile, false, false);
            Assert.Equal(new[] { input, and, output }, circuit.FunctionBlockExecutionOrder.ToArray());
            // The code file reads back; cut short inside its blocks (from byte 9088 on), it is not
            // read as a program.
            DataBuffer cut = new DataBuffer();
            cut.Add(codeFile.GetDataBuffer().Take(9092).ToArray());
            Assert.True(new WindLDR.Serialization.LadderSerialiser().ReadCodeFile(codeFile, new SymbolTable(-1), new CircuitDiagram(new SymbolTable(-1))));
            Assert.False(new WindLDR.Serialization.LadderSerialiser().ReadCodeFile(cut, new SymbolTable(-1), new CircuitDiagram(new SymbolTable(-1))));

            string path = Path.GetTempFileName();
            List<IFBEntity> read;
            using (FileStream file = File.Open(path, FileMode.Create))
            {
                FBPSerialization.Instance.SaveFunctionBlockDiagram(circuit, file, table);
            }
            using (FileStream file = File.OpenRead(path))
            {
                read = FBPSerialization.Instance.ReadFunctionalBlockDiagram(file, table, 90500);
            }
            File.Delete(path);
            List<IFunctionBlock> blocks = read.OfType<IFunctionBlock>().ToList();
            Assert.Equal(new[] { "I0000", "M0000", "Q0000" }, blocks.Select(b => b.OperandStructure.AllocationNumber).ToArray());
            Assert.Equal(new[] { FBType.INPUT, FBType.AND, FBType.OUTPUT }, blocks.Select(b => b.FunctionBlockType).ToArray());
            List<IWire> wires = read.OfType<IWire>().ToList();
            Assert.Equal(2, wires.Count);
            Assert.Same(blocks[0].OutputConnectors[0], wires[0].SourceConnector);
            Assert.Same(blocks[1].InputConnectors[0], wires[0].EndConnector);
            Assert.Same(blocks[2].InputConnectors[0], wires[1].EndConnector);
        }

        /// <summary>
        /// Converted for the second touch application, the diagram's tag and comment come back with
        /// the code file read beside it.
        /// </summary>
        [Fact]
        public void ATagCommentComesBackFromTheCodeFileOfTheSecondTouchApplication()
        {
            IFunctionBlock input = Place(FBType.INPUT, 50);
            Wire(input.OutputConnectors[0], Place(FBType.OUTPUT, 250).InputConnectors[0]);
            table.Add("Start", "startbutton", "I0000");
            ICircuitDiagram circuit = screenManager.GetMainCircuitDaigram();
            circuit.FileName = Path.Combine(Path.GetTempPath(), "FbdEditTests" + Guid.NewGuid().ToString("N") + ".pjw");
            // As the download counts the comment data before converting with it.
            circuit.UpdateCommentDownloadData(table, false);
            GlobalFunctions.ApplicationInvoker = TALVINIAApplications.VisualTouch;
            try
            {
                DataBuffer codeFile = new DataBuffer();
                Assert.True(FBDCodeFile.Create(circuit).WriteCircuitDiagramToCodeFile(codeFile, true, false));
                SymbolTable read = new SymbolTable(-1);
                CircuitDiagram uploaded = new CircuitDiagram(read) { FileName = circuit.FileName };
                Assert.True(new WindLDR.Serialization.LadderSerialiser().ReadCodeFile(codeFile, read, uploaded));
                Assert.Equal(("Start", "startbutton"), (read.GetTagName("I0000"), read.GetCommentUsingAllocationNumber("I0000")));
            }
            finally
            {
                GlobalFunctions.ApplicationInvoker = TALVINIAApplications.None;
                File.Delete(Path.ChangeExtension(circuit.FileName, ".cmt"));
            }
        }

        /// <summary>
        /// Width space-equally of two blocks and a text object: the block between the outer two
        /// moves to the middle of them (250, give or take the grid it snaps to).
        /// </summary>
        [Fact]
        public void SpacingTwoBlocksAndATextObjectEquallyMovesTheInnerBlockToTheMiddle()
        {
            Place(FBType.INPUT, 50);
            IFunctionBlock inner = Place(FBType.OUTPUT, 100);
            ICircuitDiagram circuit = screenManager.GetMainCircuitDaigram();
            circuit.TextObjectElements.Add(new FBDDataClasses.TextObject.TextObjectInfo(new Point(450, 50), circuit));
            view.SelectAllControlsInDiagram();

            Assert.True(view.AllignSelectedEntity(-1, 10024));

            Assert.InRange(inner.StartPosition.X, 200, 300);
        }

        [Fact]
        public void AnEditOfTheAddressInThePropertySheetOfAPlacedInputIsPutIntoTheBlock()
        {
            IFunctionBlock input = Place(FBType.INPUT, 50);
            bool refreshed = false;
            FBDPropertySheetHandler handler = new FBDPropertySheetHandler();
            handler.GetSymbolReference = (operands, instructionId, dataType) => { };
            handler.DelUpdateSpecialFunctionBlock = (cursorID, settingTab) => 0;
            handler.AfterPropertyUpdationCompleted += (s, e) => refreshed = true;
            handler.OnDrawingEntityPropartyUpdation += (s, e) => { };

            FBDPropertyGridItem item = handler.GetPropertiesOfSelectedInstruction(input, new TagProvider(), table, screenManager.GetMainCircuitDaigram());
            PropertyDescriptor address = TypeDescriptor.GetProperties(item)["BlockNumber_0"];
            Assert.Equal("I0000", address.GetValue(item).ToString());
            address.SetValue(item, "I0005");

            Assert.Equal("I0005", input.OperandStructure.AllocationNumber);
            Assert.True(refreshed);
        }

        /// <summary>
        /// The FT1A's shift registers R0-R127, whose range ID the FBD lists do not take, add no
        /// addresses to the list read before them: M0000 is no special internal relay.
        /// </summary>
        [Fact]
        public void ARangeOfAnIdTheListsDoNotTakeAddsNoAddresses()
        {
            Assert.False(FBDDeviceValidation.Instance.IsDeviceAddreesValid(EnumOperandTypes.SpecialInternalRelay, "M0000"));
            Assert.True(FBDDeviceValidation.Instance.IsDeviceAddreesValid(EnumOperandTypes.SpecialInternalRelay, "M8000"));
        }

        /// <summary>
        /// The rows below an input's row follow an address typed for that input, not the first
        /// input's rows.
        /// </summary>
        [Fact]
        public void AnAddressTypedForTheSecondInputOfAnAndShowsInTheSecondInputsRow()
        {
            FBDPropertyGridItem item = Sheet(Place(FBType.AND, 150));
            TypeDescriptor.GetProperties(item)["Input_1"].SetValue(item, "I0003");

            Assert.Equal("I0003", ChildValue(item, "Input_1", "DeviceAddress_2"));
            Assert.Equal(string.Empty, ChildValue(item, "Input_0", "DeviceAddress_1"));
        }

        /// <summary>
        /// An analog input whose sheet opens on a touch analog channel (2 to 5, no limits shown)
        /// gets its limits back in that sheet when its address leaves those channels, and takes a
        /// maximum typed there. The address edit is handed to the sheet's handler itself: the
        /// controller's device lists have no analog input addresses yet.
        /// </summary>
        [Fact]
        public void AnAnalogInputMovedOffTheTouchAnalogChannelsTakesTheMaximumTypedInItsSheet()
        {
            GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected = true;
            try
            {
                IFunctionBlock input = PlaceOther(FBType.ANALOGINPUT, 0);
                input.OperandStructure.AllocationNumber = "I0002";
                FBDPropertySheetHandler handler = new FBDPropertySheetHandler();
                handler.AfterPropertyUpdationCompleted += (s, e) => { };
                FBDPropertyGridItem item = handler.GetPropertiesOfSelectedInstruction(input, new TagProvider(), table, screenManager.GetMainCircuitDaigram());
                AnalogInputProperty sheet = (AnalogInputProperty)handler.PropertyCollection;

                sheet.HandlePropertyValueChanged(new PropertySpecEventArgs(item.Properties.GetPropertyForName("BlockNumber_0"), "I0006", "I0002"));
                sheet.HandlePropertyValueChanged(new PropertySpecEventArgs(item.Properties.GetPropertyForName("MaxVal"), "500", "1000"));

                Assert.Equal("500", ((AnalogInput)input).MaxValue);
            }
            finally
            {
                GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected = false;
            }
        }

        /// <summary>
        /// The property sheet of a block, its edits taken as the FBD editor takes them.
        /// </summary>
        private FBDPropertyGridItem Sheet(IFunctionBlock block)
        {
            FBDPropertySheetHandler handler = new FBDPropertySheetHandler();
            handler.GetSymbolReference = (operands, instructionId, dataType) => { };
            handler.DelUpdateSpecialFunctionBlock = (cursorID, settingTab) => 0;
            handler.AfterPropertyUpdationCompleted += (s, e) => { };
            handler.OnDrawingEntityPropartyUpdation += (s, e) => { };
            TagProvider tags = new TagProvider();
            tags.AddSymbolTable(table);
            return handler.GetPropertiesOfSelectedInstruction(block, tags, table, screenManager.GetMainCircuitDaigram());
        }

        /// <summary>
        /// Places a block of a type the FT1A's catalogue lacks, from details made here.
        /// </summary>
        private IFunctionBlock PlaceOther(FBType type, int inputs)
        {
            PLCFunctionBlock catalogue = new PLCFunctionBlock();
            PLCFunctionBlock.FunctionBlockRow row = (PLCFunctionBlock.FunctionBlockRow)catalogue.FunctionBlock.Rows.Add(((int)type).ToString(), type.ToString(), null, inputs, 1);
            IFunctionBlock block = FBProvider.Instance.GetFBFunctionBlock(new FunctionBlockInfo(row), new Point(350, 50));
            Assert.True(screenManager.GetMainCircuitDaigram().AddEntity(block, EnumEntityAddAction.Add, true));
            return block;
        }

        /// <summary>
        /// A PWM block offers the PWM ports and a pulse block the pulse ports.
        /// </summary>
        [Fact]
        public void APwmBlockOffersThePwmPortsAndAPulseBlockThePulsePorts()
        {
            FBDPropertyGridItem pwm = Sheet(PlaceOther(FBType.PWM, 1));
            FBDPropertyGridItem puls = Sheet(PlaceOther(FBType.PULS, 1));

            Assert.Equal("PWM1 port", TypeDescriptor.GetProperties(pwm)["OperationType"].GetValue(pwm).ToString());
            Assert.Equal("PULS1 port", TypeDescriptor.GetProperties(puls)["OperationType"].GetValue(puls).ToString());
        }

        /// <summary>
        /// The value of a row shown below an operand's row.
        /// </summary>
        private static string ChildValue(FBDPropertyGridItem item, string parent, string child)
        {
            PropertyDescriptor row = TypeDescriptor.GetProperties(item)[parent];
            object operand = row.GetValue(item);
            return row.Converter.GetProperties(null, operand)[child].GetValue(operand).ToString();
        }

        /// <summary>
        /// A new FBD program of the main window holding an input wired to an output.
        /// </summary>
        private static FunctionalBlockDiagram NewFbdProgramWithInputToOutput(MainForm form, out IFunctionBlock input)
        {
            form.ExecuteCommand(MenuButtonOptions.FileNewFBDProgram);
            FunctionalBlockDiagram editor = (FunctionalBlockDiagram)typeof(MainForm).GetField("fbdEditor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            editor.ScreenManager.AddDrawEntity(-1, FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.INPUT), new Point(50, 50));
            input = editor.ScreenManager.GetSelectedFunctionBlock(-1);
            editor.ScreenManager.AddDrawEntity(-1, FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.OUTPUT), new Point(250, 50));
            IFunctionBlock output = editor.ScreenManager.GetSelectedFunctionBlock(-1);
            ICircuitDiagram circuit = editor.ScreenManager.GetMainCircuitDaigram();
            Assert.True(circuit.AddEntity(new FBDDataClasses.Wire.Wire(input.OutputConnectors[0], output.InputConnectors[0]), EnumEntityAddAction.Add));
            editor.ScreenManager.GetSelectedView(-1).CreateDrawingViews();
            return editor;
        }

        /// <summary>
        /// The wire into the output comes from the input block of the address.
        /// </summary>
        private static void AssertWiredFrom(ICircuitDiagram circuit, string address)
        {
            IWire wire = circuit.FBPElements.OfType<IWire>().Single();
            Assert.Same(circuit.GetFunctionBlockForDeviceAddress(address).OutputConnectors[0], wire.SourceConnector);
        }

        [Fact]
        public void ConvertListsTheUnconnectedBlockAndWritesNoCodeFile()
        {
            using (MainForm form = new MainForm())
            {
                FunctionalBlockDiagram editor = NewFbdProgramWithInputToOutput(form, out _);
                editor.ScreenManager.AddDrawEntity(-1, FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.AND), new Point(150, 150));
                // A success message would wait for OK; this presses it, and the test then fails.
                Timer okTimer = new Timer() { Interval = 500 };
                okTimer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                okTimer.Start();

                form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                okTimer.Dispose();

                Form result = form.MdiChildren.Single(f => f.Name == "ConvertResult");
                Assert.Contains("AND (AND)[M0000]: The output is not connected.", result.Controls["Mnemonics"].Text);
                Assert.Equal(0, ((CommonInterfaces.IProgramEditor)editor.ScreenManager.GetMainCircuitDaigram()).ProgramSize);
            }
        }

        [Fact]
        public void AnAddressEditInThePropertySheetIsUndoneAndRedoneByTheEditMenuWithItsWire()
        {
            using (MainForm form = new MainForm())
            {
                FunctionalBlockDiagram editor = NewFbdProgramWithInputToOutput(form, out IFunctionBlock input);
                ICircuitDiagram circuit = editor.ScreenManager.GetMainCircuitDaigram();
                editor.ScreenManager.GetSelectedView(-1).ChangeSelectionArea(new Point(input.BlockRectangle.X + 2, input.BlockRectangle.Y + 2), EnumEntitySelectionCriteria.EnsureSelect);
                object sheet = editor.PropertySheet.SelectedObject;
                TypeDescriptor.GetProperties(sheet)["BlockNumber_0"].SetValue(sheet, "I0005");
                AssertWiredFrom(circuit, "I0005");

                form.ExecuteCommand(MenuButtonOptions.EditUndo);
                Assert.Null(circuit.GetFunctionBlockForDeviceAddress("I0005"));
                AssertWiredFrom(circuit, "I0000");

                form.ExecuteCommand(MenuButtonOptions.EditRedo);
                Assert.Null(circuit.GetFunctionBlockForDeviceAddress("I0000"));
                AssertWiredFrom(circuit, "I0005");
            }
        }
    }
}
