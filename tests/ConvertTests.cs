/*
 * Builds a ladder in memory without the main form and runs the LadderCompiler on it. A
 * ScreenManager over a fresh FC6A Ladder places instructions through the editor's path, at pixel
 * points worked out from the ladder preferences. The tests then read rung 0's mnemonic list and
 * the process-wide message list. xUnit runs the constructor again for each test, so the globals
 * and that message list are reset every time. One test goes from mnemonics back to a ladder, and
 * one calls the macro expansion directly through reflection.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Convert: a ladder made in the editor becomes its mnemonic list, and back.
    /// </summary>
    public class ConvertTests
    {
        private readonly ScreenManager screenManager;
        private readonly Ladder ladder;
        /// <summary>
        /// The same table is registered with the tag provider and passed to every conversion, so
        /// devices placed and devices converted resolve against one table.
        /// </summary>
        private readonly SymbolTable symbolTable = new SymbolTable(0);
        private const int diagramID = Constant.MainProgramID;

        public ConvertTests()
        {
            // These globals are static and shared by the whole process, so they are set before the
            // Ladder is built and again for each test.
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(symbolTable);
            screenManager = new ScreenManager(symbolTable, tagProvider);
            screenManager.AddMainScreen(diagramID, null, new Rectangle(0, 0, 800, 600), ladder);
            // The message list is global; clearing it keeps messages from earlier tests out of
            // this test's assertions.
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
        }

        /// <summary> Places an instruction with its operand on a cell of the first rung, as the editor does. </summary>
        private void Place(int column, int line, int coilType, params string[] operandTexts) { PlaceOn(0, column, line, coilType, operandTexts); }

        private void PlaceOn(int rungIndex, int column, int line, int coilType, params string[] operandTexts)
        {
            IRung rung = ladder.GetRung(rungIndex);
            LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
            // Aims at the centre of the cell: column 1 gives X = reference X + 1.5 element widths.
            // Y starts at the rung's first pixel, adds the offset to the ladder area, then (line +
            // 0.5) element heights.
            Point point = new Point((int)(preferences.GetReferenceArea().X + preferences.GetRungElementWidth() * (column + 0.5)),
                (int)(rung.GetStartPixel() + rung.GetOffsetToLadderArea() + preferences.GetRungElementHeight(diagramID) * (line + 0.5)));
            // Each text becomes one Variable operand, in the order given, so an element's operand
            // slots follow the params order.
            List<OperandStruct> operands = operandTexts.Select(operand => new OperandStruct(EnumOperandFieldType.Variable, false, operand)).ToList();
            screenManager.AddRungElement(diagramID, point, coilType, operands, EnumDataTypes.NOTINITIALIZED, false);
        }

        private string[] Mnemonics()
        {
            IMnemonicList list = ladder.GetRung(0).GetMnemonicList();
            // Trim drops the joining space when the command or the operand is empty, so a preset
            // line such as "10" compares as a single word.
            return Enumerable.Range(0, list.GetMnemonicCount()).Select(i => list.GetMnemonic(i))
                .Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()).ToArray();
        }

        private string Messages()
        {
            IMessageList messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
            // Each message becomes "text @position", joined with "; ". It is passed as the user
            // message of Assert.True, so a failed conversion shows why.
            return string.Join("; ", Enumerable.Range(0, messages.Count()).Select(i => messages.GetMessage(i).ErrorMessage + " @" + messages.GetMessage(i).ErrorPositionOnRung));
        }

        /// <summary> LOD I0 in parallel with LODN I2 (a second line joined by a vertical line), then I1 in series, and OUT Q0 (an FC6A has no X and Y devices). </summary>
        private void MakeSeriesParallelRung()
        {
            Place(0, 0, CoilType.NORMALLY_OPEN_COIL, "I0000");
            Place(1, 0, CoilType.NORMALLY_OPEN_COIL, "I0001");
            Place(2, 0, EnumCoilTypes.DIFF_PLAINCOIL, "Q0000");
            IRung rung = ladder.GetRung(0);
            NormallyClosed lower = new NormallyClosed(new Point(0, 1));
            lower.SetOperand(0, new OperandStruct(EnumOperandFieldType.Variable, false, "I0002"));
            rung.AddRungElement(lower);
            rung.AddRungElement(new VerticalLine(new Point(1, 0), 1));
            rung.SetLadderLines(2);
        }

        [Fact]
        public void SeriesAndParallelContactsAndACoilConvertToMnemonicsInOrder()
        {
            MakeSeriesParallelRung();

            bool converted = new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true);

            Assert.True(converted);
            // The parallel normally closed contact becomes ORN right after the first LOD, before
            // the series AND.
            Assert.Equal(new[] { "LOD I0000", "ORN I0002", "AND I0001", "OUT Q0000" }, Mnemonics());
        }

        [Fact]
        public void AnOutputNotConnectedToTheLeftPowerRailGivesAnErrorAndNoMnemonics()
        {
            // Column 1 stays empty, so the coil in column 2 has no path to the left rail.
            Place(0, 0, CoilType.NORMALLY_OPEN_COIL, "X0000");
            Place(2, 0, EnumCoilTypes.DIFF_PLAINCOIL, "Y0000");

            bool converted = new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true);

            Assert.False(converted);
            // A failed conversion leaves rung 0 with no mnemonics at all.
            Assert.Empty(Mnemonics());
            IMessageList messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
            // RungIndex is zero-based here: the first rung is 0.
            Assert.Contains(Enumerable.Range(0, messages.Count()).Select(i => messages.GetMessage(i)),
                e => e.SeverityType == Severity.Error && e.RungIndex == 0 && e.ErrorMessage.Contains("not connected"));
        }

        /// <summary> A timer at the rung's end, placed from its coil id with its preset, converts with the preset on its second line. </summary>
        /// <summary>
        /// SET and RST of one device are a latch and get no warning; an OUT and a SET of one device
        /// still do; two SUM boxes of one option (ADD, no device) do not.
        /// </summary>
        [Fact]
        public void SetAndResetOfOneDeviceAreALatchWhileAnOutputAndASetOfOneDeviceAreWarnedOf()
        {
            string[] coils = { "SET M0000", "RST M0000", "OUT M0001", "SET M0001" };
            int[] coilTypes = { EnumCoilTypes.DIFF_SETCOIL, EnumCoilTypes.DIFF_RESETCOIL, EnumCoilTypes.DIFF_PLAINCOIL, EnumCoilTypes.DIFF_SETCOIL };
            // Rung 0 already exists, so only rungs 1 to 3 are appended. Rung n gets input I000n
            // and the device after the four-character prefix, e.g. "SET M0000".Substring(4) is
            // "M0000".
            for (int rung = 0; rung < coils.Length; rung++)
            {
                if (rung > 0) screenManager.AppendRung(diagramID);
                PlaceOn(rung, 0, 0, CoilType.NORMALLY_OPEN_COIL, "I000" + rung);
                PlaceOn(rung, 1, 0, coilTypes[rung], coils[rung].Substring(4));
            }

            // Rungs 4 and 5 each get a SUM box: an empty first operand, then D000n, D0010 and
            // D002n. For rung 4 these are D0004, D0010 and D0024.
            for (int rung = coils.Length; rung < coils.Length + 2; rung++)
            {
                screenManager.AppendRung(diagramID);
                PlaceOn(rung, 0, 0, CoilType.NORMALLY_OPEN_COIL, "I000" + rung);
                PlaceOn(rung, 1, 0, (int)EnumRungElementType.BLKSUM_INSTRUCTION, "", "D000" + rung, "D0010", "D002" + rung);
                // Operand 0 is then replaced with an Add-type field holding "ADD", which is the
                // SUM box's option.
                ladder.GetRung(rung).GetRungElement(1).SetOperand(0, new OperandStruct(EnumOperandFieldType.Add, false, "ADD"));
            }

            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true), Messages());
            IMessageList messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
            string[] warned = Enumerable.Range(0, messages.Count()).Select(i => messages.GetMessage(i))
                .Where(e => e.SeverityType == Severity.Warning).Select(e => e.ErrorMessage).ToArray();
            // Neither the SET/RST pair of M0000 nor the two ADD boxes may produce a warning.
            Assert.DoesNotContain(warned, message => message.Contains("M0000") || message.Contains("ADD"));
            // The OUT and SET of M0001 must be named in exactly two warnings.
            Assert.Equal(2, warned.Count(message => message.Contains("M0001")));
        }

        [Fact]
        public void ATimerAtTheRungsEndPlacedInTheEditorConvertsToItsMnemonics()
        {
            Place(0, 0, CoilType.NORMALLY_OPEN_COIL, "I0000");
            // The coil type is taken from a throwaway Timer100MSec instance; the operands are the
            // timer T0000 and preset 10.
            Place(1, 0, new WindLDR.DataClasses.Instructions.TwoInputElements.Timer100MSec(Point.Empty).GetCoilType(), "T0000", "10");

            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true), Messages());
            // The preset appears as a mnemonic line of its own after TIM.
            Assert.Equal(new[] { "LOD I0000", "TIM T0000", "10" }, Mnemonics());
        }

        /// <summary> One timer number in two rungs: the compiler's error is a sentence, not its resource key. </summary>
        [Fact]
        public void ATimerNumberUsedInTwoRungsGivesTheSentenceOfItsError()
        {
            int timer = new WindLDR.DataClasses.Instructions.TwoInputElements.Timer100MSec(Point.Empty).GetCoilType();
            Place(0, 0, CoilType.NORMALLY_OPEN_COIL, "I0000");
            Place(1, 0, timer, "T0000", "10");
            screenManager.AppendRung(diagramID);
            PlaceOn(1, 0, 0, CoilType.NORMALLY_OPEN_COIL, "I0001");
            // The second rung reuses T0000, with preset 20, and that reuse is what fails the
            // conversion.
            PlaceOn(1, 1, 0, timer, "T0000", "20");

            Assert.False(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true));
            // Matching the whole sentence shows that the message text was resolved, not left as a
            // resource key.
            Assert.Contains("The timer or counter number is used more than once.", Messages());
        }

        [Fact]
        public void ACounterWithResetAndPulseInputsPlacedInTheEditorConvertsToItsMnemonics()
        {
            Place(1, 0, new WindLDR.DataClasses.Instructions.TwoInputElements.CounterAdding(Point.Empty).GetCoilType(), "C0000", "3");
            Place(0, 0, CoilType.NORMALLY_OPEN_COIL, "I0002");
            Place(0, 1, CoilType.NORMALLY_OPEN_COIL, "I0001");

            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true), Messages());
            Assert.Equal(new[] { "LOD I0002", "LOD I0001", "CNT C0000", "3" }, Mnemonics());
        }

        /// <summary> An uploaded mnemonic list becomes a rung (two lines, the branch below) that converts to the same list. </summary>
        [Fact]
        public void AMnemonicListConvertsBackToTheRungItCameFrom()
        {
            MnemonicList list = new MnemonicList();
            string[] lines = { "LOD I0000", "ORN I0002", "AND I0001", "OUT Q0000" };
            for (int i = 0; i < lines.Length; i++)
            {
                string[] parts = lines[i].Split(' ');
                // Each line is split into command and operand, at location (i, 0).
                list.AddMnemonic(new Mnemonic(new Point(i, 0), parts[0], parts[1]));
            }
            // The main program's mnemonic list is the input that ConvertMnemonicToLadder rebuilds
            // rungs from.
            ladder.MainProgram.MnemonicList = list;

            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, symbolTable));

            // The rung is converted back, so the list is regenerated from the rebuilt ladder, not
            // copied.
            bool again = new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbolTable, true);
            Assert.True(again);
            // The ORN branch needs a second line in the rebuilt rung.
            Assert.Equal(2, ladder.GetRung(0).GetLadderLines());
            Assert.Equal(lines, Mnemonics());
        }

        /// <summary>
        /// A device above A100 after a PIDST in a macro is an offset from the PIDST's first operand
        /// (A2 here); a call that does not give A2 is refused with the not-configured error.
        /// </summary>
        [Fact]
        public void AMacroCallWithoutThePidBaseOfAnOffsetDeviceGivesTheNotConfiguredError()
        {
            UserDefineMacro macro = (UserDefineMacro)ladder.CreateNewUserDefineMacro(UserDefineMacro.ConvertToExternalNo(ladder.NextUserDefineMacroNumber), "Pid");
            ladder.AddUserDefineMacro(macro);
            // The macro takes two arguments, both data registers.
            macro.ArgumentDeviceType = new[] { UmacroDeviceType.DataRegister, UmacroDeviceType.DataRegister };
            WindLDR.DataClasses.Instructions.MacroInstructions.PIDST pidst = new WindLDR.DataClasses.Instructions.MacroInstructions.PIDST(new Point(1, 0));
            // Slot 0 stays empty. A0002 in slot 1 is the PIDST base that the offset device below
            // refers to.
            string[] operands = { string.Empty, "A0002", "M0100", "D0200" };
            for (int i = 0; i < operands.Length; i++)
            {
                pidst.SetOperand(i, new OperandStruct(EnumOperandFieldType.Variable, false, operands[i]));
            }
            Rung body = new Rung(0);
            body.AddRungElement(pidst);
            Mnemonic start = new Mnemonic(new Point(1, 0), "PIDST");
            start.SetRegisterData("D0200");
            // The macro body is PIDST, then MOV(W) 5 to A0105, a device above A100 and therefore
            // an offset from the PIDST base.
            body.SetMnemonicList(Typed(start, "MOV(W) ", " 5", " A0105"));
            ((IProgram)macro).AddNewRung(body);
            // Rung 0 calls the macro with D0100 only, so A2 is never supplied.
            ladder.GetRung(0).SetMnemonicList(Typed(new Mnemonic(new Point(0, 0), "LOD", "I0000"), "UMACRO ", " " + macro.Number, " D0100"));

            // The expansion as the conversion runs it, after the rungs: the compiler holds the ladder.
            WindLDR.LadderCompiler.LadderCompiler compiler = new WindLDR.LadderCompiler.LadderCompiler();
            System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The expansion is reached without a full conversion, so the field a conversion would
            // fill with the ladder is set by reflection first.
            typeof(WindLDR.LadderCompiler.LadderCompiler).GetField("ladderProgram", hidden).SetValue(compiler, ladder);
            // The expansion returns false when it refuses the call.
            Assert.False((bool)typeof(WindLDR.LadderCompiler.LadderCompiler).GetMethod("ExpandToMnemonicForUMACRO", hidden).Invoke(compiler, new object[] { ladder }));
            Assert.Contains("'A2' is not configured", Messages());
        }

        /// <summary> The first mnemonic, then "command operand" lines after it. </summary>
        private static MnemonicList Typed(Mnemonic first, params string[] lines)
        {
            MnemonicList list = new MnemonicList();
            list.AddMnemonic(first);
            foreach (string line in lines)
            {
                // Every added mnemonic shares the first one's location. A line is split on its
                // first space: "MOV(W) " gives command "MOV(W)" with an empty operand, and " 5"
                // gives an empty command with operand "5".
                list.AddMnemonic(new Mnemonic(((IMnemonic)first).Location, line.Split(' ')[0], line.Split(' ')[1]));
            }
            return list;
        }
    }
}
