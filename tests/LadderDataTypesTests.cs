/*
 * Drives ladder editing through the objects the editor uses: a ScreenManager places rung elements
 * at pixel points computed from the ladder preferences, the LadderCompiler converts rungs to
 * mnemonics and back, and dialogs are run through PlcselTests.Run with a callback that answers the
 * forms that open. Cell and Messages are shared helpers, and MoveRung builds a rung of a contact
 * on M0000 and a MOV of a given data type. The tests follow a MOV's data type through its dialog,
 * conversion, save and open and the mnemonic round trip, check what the instruction list and
 * device checks accept, and check Convert after a controller type change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScreenEntityManager;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Ladder editing on FC6A projects: the data type of a MOV kept and shown, the PIDA
    /// instruction and special internal relays offered, devices the type lacks reported by
    /// Convert after Configuration > PLC Selection.
    /// </summary>
    public class LadderDataTypesTests
    {
        /// <summary>
        /// Returns the pixel centre of a cell: x is the reference area's left edge plus (column +
        /// 0.5) element widths, y is the rung's start plus its offset to the ladder area plus half
        /// an element height. With a reference x of 40 and an element width of 60, column 1 gives
        /// 40 + 60 × 1.5 = 130.
        /// </summary>
        private static Point Cell(IRung rung, int column)
        {
            LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
            return new Point((int)(preferences.GetReferenceArea().X + preferences.GetRungElementWidth() * (column + 0.5)),
                (int)(rung.GetStartPixel() + rung.GetOffsetToLadderArea() + preferences.GetRungElementHeight(Constant.MainProgramID) * 0.5));
        }

        /// <summary>
        /// Joins the error texts of the current message list with "; ", used as assertion failure
        /// text and for checks on which devices were reported.
        /// </summary>
        private static string Messages()
        {
            IMessageList messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
            return string.Join("; ", Enumerable.Range(0, messages.Count()).Select(i => messages.GetMessage(i).ErrorMessage));
        }

        /// <summary>
        /// A MOV set to Long opens again as Long, OK keeps Long, and the rung and Convert show it as MOV(L).
        /// </summary>
        [Fact]
        public void AMoveOfTypeLongReopensAsLongAndConvertsAsMovL()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            SymbolTable symbolTable = new SymbolTable(-1);
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(symbolTable);
            ScreenManager screenManager = new ScreenManager(symbolTable, provider);
            screenManager.AddMainScreen(Constant.MainProgramID, null, new Rectangle(0, 0, 800, 600), ladder);
            // command, operands and dataType are passed to the dialog by ref, so it can change
            // them; command is later turned into the coil type of the rung element.
            int command = CursorTypes.MOV;
            // Slot 0 is an empty OperandStruct, so D0010 and D0020 sit at indexes 1 and 2.
            List<OperandStruct> operands = new List<OperandStruct> { new OperandStruct(),
                new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, symbolTable.CheckAndAdd("D0010")),
                new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, symbolTable.CheckAndAdd("D0020")) };
            EnumDataTypes dataType = EnumDataTypes.Long;
            string shown = null;
            // The callback reads the data type combo box as opened, then calls the private
            // btnOk_Click through reflection, as pressing OK would.
            PlcselTests.Run(() => new dialogManager().ShowInstructionDialog(ref command, -1, ref operands, provider, ref dataType, null, null), dialog =>
            {
                shown = CommandsTests.Field<ComboBox>(dialog, "m_cmbDataType").Text;
                dialog.GetType().GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
            });
            // The combo box showed Long on opening, proving the type passed in was preselected.
            Assert.Equal("Long (L)", shown);
            Assert.Equal(EnumDataTypes.Long, dataType);

            // Column 0 gets a normally open contact on M0000, so the MOV at column 1 has an input.
            screenManager.AddRungElement(Constant.MainProgramID, Cell(ladder.GetRung(0), 0), CoilType.NORMALLY_OPEN_COIL,
                new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.Variable, false, symbolTable.CheckAndAdd("M0000")) }, EnumDataTypes.NOTINITIALIZED, false);
            screenManager.AddRungElement(Constant.MainProgramID, Cell(ladder.GetRung(0), 1), GlobalFunctions.GetCoilTypeFromCursorID(command), operands, dataType, false);
            // Cleared so that Messages() after the conversion shows only errors from this
            // conversion.
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true), Messages());
            IMnemonicList mnemonics = ladder.GetRung(0).GetMnemonicList();
            // The data type appears in the mnemonic command text itself.
            Assert.Contains("MOV(L)", Enumerable.Range(0, mnemonics.GetMnemonicCount()).Select(i => mnemonics.GetMnemonic(i).MnemonicCommand));
        }

        /// <summary>
        /// The FC6A instruction list offers PIDA, and the special internal relays pass the
        /// instruction bar's device check and the LOD instruction's operand check.
        /// </summary>
        [Fact]
        public void PidaIsOfferedAndSpecialInternalRelaysAreDevicesOfTheFC6A()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            // The instruction list is read from configuration for the current controller, after
            // the static type is set.
            List<InstructionListInstruction> instructions = ConfigurationManager.Instance.GetInstructionsList(GlobalFunctions.CurrentPLC).Instruction;
            InstructionListInstruction pida = instructions.Find(instruction => instruction.MnemonicSymbol == "PIDA");
            Assert.NotNull(pida);
            // CursorId links the list entry to the editor's PIDA command.
            Assert.Equal(CursorTypes.PIDA, pida.CursorId);

            foreach (string device in new[] { "M8000", "M8120" })
            {
                // Both checks must pass for each relay: the range check must return true and
                // ValidateOperand must return Success.
                Assert.True(TagValidator.Instance.OperandRangeCheck(device, EnumDataTypes.NoDataType, 1), device);
                Assert.Equal((int)EnumValidationResult.Success, TagValidator.Instance.ValidateOperand(CursorTypes.LOD.ToString(), device, 1, EnumDataTypes.NoDataType, false, 0));
            }
        }

        /// <summary>
        /// LOD M5000 and OUT M2000 converted on the FC6A; after PLC Selection of the FC5A-C24R2
        /// Convert reports M5000, which the FC5A lacks.
        /// </summary>
        [Fact]
        public void AfterATypeChangeConvertReportsTheDevicesTheTypeLacks()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            string afterChange = null;
            string beforeChange = null;
            // The main form is built and used inside the first delegate. The callback answers each
            // form that opens: the selection form, found by its plcList box, gets FC5A-C24R2X and
            // OK, and any other form gets Yes.
            PlcselTests.Run(() =>
            {
                using (MainForm form = new MainForm())
                {
                    // ShowLadderEditor is private, so it is invoked through reflection before the
                    // form's private fields are read.
                    typeof(MainForm).GetMethod("ShowLadderEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                    SymbolTable symbolTable = CommandsTests.Field<SymbolTable>(form, "symbolTable");
                    ScreenManager screenManager = CommandsTests.Field<ScreenManager>(form, "screenManager");
                    screenManager.AddRungElement(Constant.MainProgramID, Cell(ladder.GetRung(0), 0), CoilType.NORMALLY_OPEN_COIL,
                        new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.Variable, false, symbolTable.CheckAndAdd("M5000")) }, EnumDataTypes.NOTINITIALIZED, false);
                    // DIFF_PLAINCOIL at column 1 gives the rung its output on M2000.
                    screenManager.AddRungElement(Constant.MainProgramID, Cell(ladder.GetRung(0), 1), EnumCoilTypes.DIFF_PLAINCOIL,
                        new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.Variable, false, symbolTable.CheckAndAdd("M2000")) }, EnumDataTypes.NOTINITIALIZED, false);
                    // The first Convert is a baseline, taken while the original type is still
                    // selected.
                    form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                    beforeChange = Messages();
                    // The selection and any confirmation are answered by the callback; the second
                    // Convert checks the rung against the new type.
                    form.ExecuteCommand(MenuButtonOptions.ConfigurePLCSelection);
                    form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                    afterChange = Messages();
                }
            }, open =>
            {
                ListBox list = open.Controls.Find("plcList", true).OfType<ListBox>().FirstOrDefault();
                if (list != null)
                {
                    list.SelectedItem = "FC5A-C24R2X";
                    open.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Forms without plcList, such as a confirmation, are answered Yes.
                    open.DialogResult = DialogResult.Yes;
                }
            });

            // The changed global type proves the selection and its confirmation were both
            // accepted.
            Assert.Equal(EnumPLCTypes.FC5A_C24R2, GlobalFunctions.PLCType);
            Assert.DoesNotContain("M5000", beforeChange);
            Assert.Contains("M5000", afterChange);
        }

        /// <summary> Places LOD M0 and a MOV D10 to D20 of the given data type on the first rung, as the editor does. </summary>
        private static Ladder MoveRung(EnumDataTypes dataType, out SymbolTable symbolTable)
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            symbolTable = new SymbolTable(-1);
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(symbolTable);
            ScreenManager screenManager = new ScreenManager(symbolTable, provider);
            screenManager.AddMainScreen(Constant.MainProgramID, null, new Rectangle(0, 0, 800, 600), ladder);
            screenManager.AddRungElement(Constant.MainProgramID, Cell(ladder.GetRung(0), 0), CoilType.NORMALLY_OPEN_COIL,
                new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.Variable, false, symbolTable.CheckAndAdd("M0000")) }, EnumDataTypes.NOTINITIALIZED, false);
            screenManager.AddRungElement(Constant.MainProgramID, Cell(ladder.GetRung(0), 1), GlobalFunctions.GetCoilTypeFromCursorID(CursorTypes.MOV),
                new List<OperandStruct> { new OperandStruct(),
                    new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, symbolTable.CheckAndAdd("D0010")),
                    new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, symbolTable.CheckAndAdd("D0020")) }, dataType, false);
            return ladder;
        }

        /// <summary>
        /// Lists the mnemonic command texts of a rung in order, for checks such as MOV(D).
        /// </summary>
        private static string[] Commands(IRung rung)
        {
            IMnemonicList mnemonics = rung.GetMnemonicList();
            return Enumerable.Range(0, mnemonics.GetMnemonicCount()).Select(i => mnemonics.GetMnemonic(i).MnemonicCommand).ToArray();
        }

        /// <summary>
        /// A MOV set to Word, saved with the project and opened again, is still MOV(W).
        /// </summary>
        [Fact]
        public void AMoveOfTypeWordKeepsItsTypeThroughSaveAndOpen()
        {
            SymbolTable symbolTable;
            Ladder ladder = MoveRung(EnumDataTypes.Word, out symbolTable);
            string root = Path.Combine(Path.GetTempPath(), "LadderDataTypesTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "work"));
            Directory.CreateDirectory(Path.Combine(root, "opened"));
            // SaveProject is given the name word and the root, and the open below reads word.pjw
            // from that root.
            Assert.True(new LadderSerialiser().SaveProject("word", root, Path.Combine(root, "work"), ladder, symbolTable, null, false, false, null));

            Ladder opened = new Ladder();
            ISymbolTable table = new SymbolTable(-1);
            // Opening into a new Ladder and symbol table means the type can only come from the
            // saved file.
            Assert.True(new LadderSerialiser().OpenProject(Path.Combine(root, "word.pjw"), default(TALVINIAApplications), Path.Combine(root, "opened"), ref table, opened, false, null));

            // Single requires exactly one MOV on the rung and throws if there are none or several.
            IRungElement move = opened.GetRung(0).RungElementList.Cast<IRungElement>().Single(element => element.GetMnemonicSymbol() == "MOV");
            Assert.Equal("(W)", move.GetDataTypeSymbol());
        }

        /// <summary>
        /// A rung with MOV(D), converted to mnemonics and read back into a rung (as an upload is),
        /// converts to MOV(D) again.
        /// </summary>
        [Fact]
        public void AMoveOfTypeDoubleComesBackFromItsMnemonicsAsDouble()
        {
            SymbolTable symbolTable;
            Ladder ladder = MoveRung(EnumDataTypes.Double, out symbolTable);
            // Cleared so that Messages() reports only errors from the conversions that follow.
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true), Messages());
            Assert.Contains("MOV(D)", Commands(ladder.GetRung(0)));
            // The rung's mnemonics become the main program's mnemonic list, so the next call
            // rebuilds the ladder from them.
            ladder.MainProgram.MnemonicList = ladder.GetRung(0).GetMnemonicList();

            // The ladder is rebuilt from those mnemonics and converted again; MOV(D) afterwards
            // shows the data type was recovered from the mnemonic command.
            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, symbolTable), Messages());
            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true), Messages());
            Assert.Contains("MOV(D)", Commands(ladder.GetRung(0)));
        }
    }
}
