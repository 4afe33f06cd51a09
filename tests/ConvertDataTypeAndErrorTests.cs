/*
 * Tests follow data types and errors through conversion. A data type chosen in the property sheet
 * rewrites the placed instruction, a converted MOV(W) line reports Word, an out-of-range device
 * makes ConvertLadderToMnemonics return false, and an FBD conversion lists each block error once.
 * The first test places its element through ScreenManager, then sets the private editPoint and
 * invokes ShowPropertySheet by reflection, so the sheet describes the element at that cell. Two
 * tests change the static GlobalFunctions.PLCType and ProgramType, which other tests share, and
 * their finally blocks set them back to FC6A_C24XXXE and LadderDiagram.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDConfigurationManagement;
using FBDScreenManager;
using PropertySheetManager.GirdProperties;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The property sheet's data type, Convert's failure on an error of no set severity and the
    /// FBD connection errors listed once.
    /// </summary>
    public class ConvertDataTypeAndErrorTests
    {
        /// <summary>
        /// Delegates to CommandsTests.Field, which reads a named member of owner by reflection.
        /// </summary>
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        /// <summary>
        /// ADD(W) on D0 D1 D2 whose Data Type row is set to Integer in the sheet becomes ADD(I).
        /// </summary>
        [Fact]
        public void TheDataTypeChosenInTheSheetIsKeptByTheInstruction()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                // Reading Handle creates the window handle before elements are placed and the
                // sheet is shown.
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                IRung rung = Field<Ladder>(form, "ladder").GetRung(0);
                Point cell = CommandsTests.Cell(Constant.MainProgramID, rung, 0);
                // Each device name goes through the form's symbol table CheckAndAdd, and its
                // result becomes a Variable operand.
                List<OperandStruct> operands = new[] { "D0000", "D0001", "D0002" }
                    .Select(device => new OperandStruct(EnumOperandFieldType.Variable, false, Field<SymbolTable>(form, "symbolTable").CheckAndAdd(device))).ToList();
                // Places ADD with the Word data type at column 0 of rung 0.
                Field<ScreenManager>(form, "screenManager").AddRungElement(Constant.MainProgramID, cell, EnumCoilSimpleTypes.AdvAdd, operands, EnumDataTypes.Word, false);
                // The pivot point and editPoint both name the new cell, so the sheet shown next is
                // that of the ADD element.
                Field<ScreenManager>(form, "screenManager").UpdatePivotPoint(Constant.MainProgramID, cell);
                typeof(MainForm).GetField("editPoint", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, cell);
                typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

                LDRPropertyGridItem sheet = (LDRPropertyGridItem)Field<PropertyGrid>(form, "propertyGrid").SelectedObject;
                // Setting the value through TypeDescriptor goes through the property setter, as
                // the grid would. The value must be an item of the sheet's ListOfDataTypes, here
                // the one whose GetDataType is Integer.
                TypeDescriptor.GetProperties(sheet)["DataType"].SetValue(sheet, sheet.ListOfDataTypes.Single(type => type.GetDataType() == EnumDataTypes.Integer));

                // The element placed as Word now reports the symbol "(I)".
                Assert.Equal("(I)", Field<Ladder>(form, "ladder").GetRung(0).RungElementList.Single(e => e.GetCoilType() == EnumCoilSimpleTypes.AdvAdd).GetDataTypeSymbol());
            }
        }

        /// <summary>
        /// The MOV(W) line Convert makes reports the word data type its (W) marks.
        /// </summary>
        [Fact]
        public void AConvertedWordMovLineReportsTheWordDataType()
        {
            // SimTests.Convert builds an FC6A program from mnemonic lines, with MOV(W) followed by
            // its two operands on separate lines. The trailing space in "MOV(W) " is passed
            // exactly as it is typed here.
            WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList list = SimTests.Convert(EnumPLCTypes.FC6A_C24XXXE, "LOD I0000", "MOV(W) ", "D0000", "D0002").ladder.MainProgram.GetRung(0).GetMnemonicList();

            // Single fails the test unless exactly one converted line has the command MOV(W).
            Assert.Equal(EnumDataTypes.Word, Enumerable.Range(0, list.GetMnemonicCount()).Select(i => list.GetMnemonic(i)).Single(m => m.MnemonicCommand == "MOV(W)").GetDataType());
        }

        /// <summary>
        /// On an FC5A, OUT M5000 is out of range: its error (given no severity) makes Convert fail.
        /// </summary>
        [Fact]
        public void AConversionWithAnErrorOfNoSetSeverityFails()
        {
            // The static globals are shared with other tests. PLCType is set back in the finally
            // block, and ProgramType is left at LadderDiagram.
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_D16R;
            try
            {
                // The ladder, symbol table, tag provider and screen manager are built by hand,
                // without a MainForm, so the conversion sees only this rung.
                Ladder ladder = new Ladder();
                ladder.SetPlc(EnumPLCTypes.FC5A_D16R);
                SymbolTable symbols = new SymbolTable(0);
                TagProvider tags = new TagProvider();
                tags.AddSymbolTable(symbols);
                ScreenManager screens = new ScreenManager(symbols, tags);
                screens.AddMainScreen(Constant.MainProgramID, null, new Rectangle(0, 0, 800, 600), ladder);
                IRung rung = ladder.GetRung(0);
                string[] devices = { "I0000", "M5000" };
                // Column 0 holds a normally-open contact on I0000, and column 1 holds a coil on
                // M5000, the device expected to be out of range on FC5A_D16R.
                int[] coils = { CoilType.NORMALLY_OPEN_COIL, EnumCoilTypes.DIFF_PLAINCOIL };
                for (int column = 0; column < 2; column++)
                {
                    screens.AddRungElement(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, rung, column), coils[column],
                        new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.Variable, false, devices[column]) }, EnumDataTypes.NOTINITIALIZED, false);
                }
                // The message list is cleared so that the messages read after the conversion come
                // only from it.
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();

                Assert.False(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbols, true));
                IMessageList messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
                // At least one message must name M5000.
                Assert.Contains(Enumerable.Range(0, messages.Count()), i => messages.GetMessage(i).ErrorMessage.Contains("M5000"));
            }
            finally
            {
                GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            }
        }

        /// <summary>
        /// File > Convert of an FT1A FBD with an AND block whose inputs and output are unconnected
        /// lists each of its errors once.
        /// </summary>
        [Fact]
        public void FbdConvertListsEachConnectionErrorOfABlockOnce()
        {
            // The configuration files are looked up beside the test host, because this test builds
            // MainForm directly.
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.FunctionBlockDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X24;
            try
            {
                using (MainForm form = new MainForm())
                {
                    form.ExecuteCommand(MenuButtonOptions.FileNewFBDProgram);
                    FunctionalBlockDiagram editor = Field<FunctionalBlockDiagram>(form, "fbdEditor");
                    // The AND block is added at (200, 200) with nothing wired, so its inputs and
                    // output stay unconnected.
                    editor.ScreenManager.AddDrawEntity(-1, FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.AND), new Point(200, 200));

                    form.ExecuteCommand(MenuButtonOptions.ConvertProgram);

                    // The text of the ConvertResult window is split into its non-empty lines.
                    string[] lines = form.MdiChildren.Single(f => f.Name == "ConvertResult").Controls["Mnemonics"].Text
                        .Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    Assert.Contains(lines, line => line.Contains("The output is not connected."));
                    // Comparing the lines with their distinct set fails on any repeated line, so
                    // each error must appear only once.
                    Assert.Equal(lines.Distinct(), lines);
                }
            }
            finally
            {
                // Both globals are set back so that later tests run a ladder program on
                // FC6A_C24XXXE.
                GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
                GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            }
        }
    }
}
