using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScriptManager.Interfaces;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FC6A download and upload keep every instruction: the code the program's own encoders
    /// write for each instruction of the FC6A list is read back by its decoder into the same lines.
    /// </summary>
    public class DownloadFC6ATests
    {
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        /// <summary>A device of each kind an operand row may allow, in the order tried.</summary>
        private static readonly (string column, string device)[] Devices =
        {
            ("DataRegister", "D0100"), ("InternalRelay", "M0010"), ("Output", "Q0000"), ("ShiftRegister", "R0000"),
            ("Input", "I0000"), ("TimerContact", "T0000"), ("CounterContact", "C0000"), ("SpecialDataRegister", "D8000"),
        };

        /// <summary>The instructions whose ranges end with the repeat count.</summary>
        private static readonly string[] Repeated = "MOV MOVN HTOB BTOH DTDV DTCB ROOT XCHG RAD DEG SIN COS TAN ASIN ACOS ATAN LOG10 LOGE EXP SWAP ADD SUB MUL DIV ANDW ORW XORW CMP= CMP<> CMP< CMP> CMP<= CMP>=".Split(' ');

        /// <summary>The kinds that stand alone on their rung, or take a constant first or their dialog's settings: tried as placed below.</summary>
        private static readonly string[] Standing = "MCS JMP END MCR JEND NOP LRET LABEL DJNZ EI DI HSCRF DISP DGRD WKTIM COMRF YEAR WEEK UMACRO".Split(' ');

        /// <summary>
        /// The kinds set up in their dialogs (ports and data to send or receive, the logged data, formats and
        /// files set before use, constants first), placed as the editor lists them, each program its rungs.
        /// </summary>
        private static readonly string[][] Placed =
        {
            new[] { "LOD I0000|TXD 1|2|M0010|D0100|'4142'" }, new[] { "LOD I0000|TXD 1|4|M0010|D0100|\"A\"(41)|\"B\"(42)| <D0200 A2 01>" },
            new[] { "LOD I0000|RXD 1|2|M0011|D0102|'4142'" }, new[] { "LOD I0000|RXD 1|3|M0011|D0102|\"A\"(41)| <D0210 A2 01>" },
            new[] { "LOD I0000|ERXD 17|2|M0012|D0104|'4142'" },
            new[] { "LOD I0000|DLOG |LOG1|M0010|M0011|1|D0100|1" },
            // TXD/RXD with control characters (hex items), BCC, SKIP and register items, as the dialog holds them.
            new[] { "LOD I0000|TXD 1|13|M0010|D0100|'05'|\"FF0R\"| <D0200 A4 01>| [BCC XA2 01]|'0d0a'", "LOD I0001|RXD 1|9|M0011|D0102|'06'| #SKIP 03#| <D0300 A2 01>| [BCC XA2 01]|'0d'" },
            // DLOG's options (read on the book type): Basic with a CSV format (its table goes ahead of the program), Advanced with devices.
            new[] { "LOD I0000|DLOG |LOG1|M0010|M0011|1| Option| Basic| 0| Output| Optional \"Time\"| Tag name| ASCII| D0300| Enabled| Output date and time| Enabled| Use '-' (YYYY-MM-DD)| Add a space| Enclose with \"\"|D0100|1" },
            new[] { "LOD I0000|DLOG |LOG1|M0010|M0011|1| Option| Advanced| 0| FILE1.csv| Zero suppress| YY+MM+DD+HH+MM+SS| D0400| D0410| -| D0420| 3| Output| Optional \"Time\"| Comment| ASCII| -| Enabled| Output date and time| Enabled| Use '/' (YYYY/MM/DD)| Do not add a space| Do not enclose with \"\"|D0100|1" },
            new[] { "LOD I0000|SUM(W) ADD|D0000|D0005|D0010" }, new[] { "LOD I0000|SUM(D) XOR|D0000|D0005|D0010" },
            new[] { "LOD I0000|CDISP |0|D0000|D0010" },
            new[] { "LOD I0000|BCDLS(D) |D0000|3" },
            new[] { "LOD I0000|FIFOF(W) 0|D0100|4|D0200|D0202", "LOD I0001|FIEX(W) 0|D0110", "LOD I0002|FOEX(W) 0|D0120" },
            new[] { "LOD I0000|XYFS(W) |0|0|0|100|1000", "LOD I0001|CVXTY(W) |0|D0000|D0010", "LOD I0001|CVYTX(W) |0|D0000|D0010", "LOD I0002|CVXTY(L) |0|D0000|D0010", "LOD I0003|CVYTX(D) |0|D0002|D0012" },
            new[] { "LOD I0000|TMLO T0007|10", "LOD I0001|TIMO T0002|D0010", "LOD I0002|TMHO T0005|10", "LOD I0003|TMSO T0006|D0012" },
            new[] { "LOD I0000|DTIM |D0000|D0001|M0000|D0002", "LOD I0000|DTML |D0010|D0011|M0001|D0012" },
            new[] { "LOD I0000|CC= C0002|5", "LOD I0001|CC>= C0003|D0010", "LOD I0002|TC= T0001|5", "LOD I0003|TC>= T0002|D0010", "LOD I0004|DC= D0000|100", "LOD I0005|DC>= D0001|D0010" },
            new[] { "LOD I0000|TCCST |T0001|D0010" }, new[] { "LOD I0000|NRS(L) |4|D0070|D0080" },
            // Float constants in the form the dialogs write them (0.5 as 5E-1, 0.001 as 1E-3), a negative one.
            new[] { "LOD I0000|MUL(F) |D0220|5E-1|D0224", "LOD I0001|CMP=(F) |D0250|1E-3|M0021", "LOD I0002|CMP>(F) |D0100|-1.5|M0002" },
            new[] { "LOD I0000|ATAN(F) |5E-1|D0016", "LOD I0001|LOG10(F) |100.0|D0020", "LOD I0002|EXP(F) |1.234568E7|D0034", "LOD I0003|DEG(F) |-1.5|D0044" },
            new[] { "LOD I0000|ARAMP 1| Reversible Control Disable| Steps 1| Start Step 1| Interrupt Step 1| Step 1| Steady pulse frequency 500| Frequency change time 100| Preset value 1000| Direction -| Acceleration First| Next Step 1|D0100|M0000|-|D0200|M0010" },
        };

        /// <summary>The kinds the Placed programs go over (on the FC6A-C24 and a book type) rather than the list's loop.</summary>
        private static readonly string[] PlacedKinds = "TXD RXD ERXD DLOG SUM CDISP BCDLS FIFOF FIEX FOEX XYFS CVXTY CVYTX".Split(' ');

        /// <summary>The instructions with a second input on the line below the first (a reset or data input).</summary>
        private static readonly string[] Below = "CNT CNTD".Split(' ');

        /// <summary>The instructions with a second and third input on the lines below the first.</summary>
        private static readonly string[] Below2 = "CDP CUD CDPD CUDD SFR SFRN".Split(' ');

        /// <summary>
        /// The kinds placed as users place them: typed in the bar (bar), or with the operands their dialogs
        /// hand back ('-' an empty slot) and the settings they set (set); some alone on their rung.
        /// </summary>
        private static readonly Dictionary<string, (bool alone, bool bar, string operands, Action<IRungElement> set)> AsPlaced = new Dictionary<string, (bool, bool, string, Action<IRungElement>)>
        {
            ["RUNA"] = (false, true, "D0 D10 1 0 0 1", null),
            ["STPA"] = (true, true, "D0 D10 1 0 0 1", null),
            ["SCALE"] = (false, true, "D0 D10 D20 M0 D30", null),
            ["RAMPL"] = (false, true, "D0 D100 D200", null),
            ["JOG"] = (false, true, "D0 D10 D20 M0", null),
            ["CNTD"] = (false, true, "C0 1000", null), ["CDPD"] = (false, true, "C2 100000", null), ["CUDD"] = (false, true, "C4 2000", null),
            ["PIDST"] = (false, false, "- D0100 M0100 D0200", e => { for (int i = 0; i < 29; i++) e.SetCommunicationData(i, "0 1 4000 0 100 50 10 10 5 10 20 3900 100 100 0 0 10 20 2000 80 0 1 -5 30 1500 1 0 1 0".Split(' ')[i]); }),
            ["FLWA"] = (false, true, "D0 M0 M1 D10 D100", null),
            ["FLWP"] = (false, true, "D0 M0 M1 D10 D100", null),
            ["ANST"] = (false, false, "- J4CN1", e => { string[] d = ("4 D0300 1 4 1 1 1 0 4000 2 0 0 1 100 0 0 2 2 1 -50 0 0 0 0 1 0 0" + string.Concat(Enumerable.Repeat(" 0 0 0 0 0 0", 4)) + " 0 0").Split(' '); for (int i = 0; i < d.Length; i++) e.SetCommunicationData(i, d[i]); e.SetOperand(1, new OperandStruct(EnumOperandFieldType.Symbol, false, "J4CN1")); }),
        };

        /// <summary>The kinds placed through their dialogs, filled in and OK'd (as NewInstructionDialogsTests places them); CWRD alone on its rung.</summary>
        private static readonly Dictionary<string, (bool alone, string ok, (string box, string text)[] boxes)> Dialogs = new Dictionary<string, (bool, string, (string, string)[])>
        {
            ["CWRD/CWWT"] = (true, "btnOk_Click", new[] { ("txtTagNameS1", "D0200"), ("txtTagNameS2", "M0000"), ("txtTagNameS3", "M0001"), ("txtTagNameS4", "D0300"), ("txtRepeat", "1") }),
            ["ENCO"] = (false, "btnOk_Click", new[] { ("txtSourceTagName", "M0000"), ("txtDestinationTagName", "D0200") }),
            ["DECO"] = (false, "btnOk_Click", new[] { ("txtSourceTagName", "D0100"), ("txtDestinationTagName", "M0000") }),
            ["RAMP"] = (false, "btnOk_Click", new[] { ("txtSourceTagName", "D0200"), ("txtDestinationTagName", "M0300") }),
            ["ARAMP"] = (false, "btnOK_Click", new[] { ("txtS1TagName", "D0100"), ("txtS2TagName", "M0000"), ("txtS3TagName", "M0001"), ("txtD1TagName", "D0200"), ("txtD2TagName", "M0010") }),
            ["PIDA"] = (false, "btnOK_Click", new[] { ("txtSource1TagName", "D0100"), ("txtSource2TagName", "M0100"), ("txtSource3TagName", "M0200") }),
            ["PIDD"] = (false, "btnOK_Click", new[] { ("txtSource1TagName", "D0100"), ("txtSource2TagName", "M0100"), ("txtSource3TagName", "M0200"), ("txtSourcePVDataRegister", "D0300") }),
        };

        /// <summary>The instructions placed as contacts, followed by a coil.</summary>
        private static readonly string[] Then = "SOTU SOTD".Split(' ');

        /// <summary>Places a basic instruction as the instruction bar does, in a cell of the rung.</summary>
        private static void Place(MainForm form, IRung rung, int column, string name, string operand, Size offset = default(Size))
        {
            Point cell = CommandsTests.Cell(Constant.MainProgramID, rung, column) + offset;
            Field<TextBox>(form, "operandBox").Text = operand;
            Field<ComboBox>(form, "instructionList").SelectedItem = name;
            typeof(MainForm).GetField("editPoint", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, cell);
            typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { cell });
        }

        /// <summary>Appends a line to the rung and places a basic instruction at its start.</summary>
        private static void PlaceBelow(MainForm form, IRung rung, string name, string operand, int line)
        {
            form.ExecuteCommand(MenuButtonOptions.EditAppendLadderLine);
            Place(form, rung, 0, name, operand, new Size(0, line * (int)WindLDROptionsData.LadderPreferences.GetRungElementHeight(Constant.MainProgramID)));
        }

        private static string[] Lines(IMnemonicList list) => Enumerable.Range(0, list.GetMnemonicCount()).Select(i => list.GetMnemonic(i))
            .Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()).ToArray();

        /// <summary>Places an instruction of the list with its operands (devices or constants) in a cell of the last rung.</summary>
        private static void Add(MainForm form, int column, int id, EnumDataTypes type, string[] operands, bool whole = false)
        {
            Ladder ladder = Field<Ladder>(form, "ladder");
            // A box's operands follow an empty first entry (unless given whole, '-' an empty one); a contact's, coil's or timer's do not.
            List<OperandStruct> list = !whole && Rung.NewRungElementFromCoilType(id, Point.Empty, null) is WindLDR.DataClasses.Instructions.AdvancedInstructions.AdvancedInstruction
                ? new List<OperandStruct> { new OperandStruct() } : new List<OperandStruct>();
            list.AddRange(operands.Select(o => o == "-" ? new OperandStruct() : new OperandStruct(char.IsDigit(o[0]) ? EnumOperandFieldType.NUMERIC : EnumOperandFieldType.Variable, false, o)));
            Field<ScreenManager>(form, "screenManager").AddRungElement(Constant.MainProgramID,
                CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(ladder.GetRungCount() - 1), column), id, list, type, false);
        }

        /// <summary>
        /// Each instruction of the FC6A list (after LOD I1, with a device or constant its ranges
        /// allow for each operand, in its default data type) converts, and its code read back by
        /// PLCFC6ABrick gives the same lines; a program of 11 rungs (SCRPT 1 with its
        /// script) comes back from its whole code, its rungs' code one after the other; the flow and
        /// option kinds (MCS, JMP, EI, DJNZ, WKTIM, DISP, LABEL/LJMP/LCAL, END, ...) placed as users place
        /// them come back from the code file on the brick and a book type; the kinds set up
        /// in their dialogs (Placed) come back from the code file on the FC6A-C24 and a book type, and
        /// their rungs rebuilt from the upload give the same Convert listing.
        /// </summary>
        [Fact]
        public void EveryInstructionOfTheListComesBackFromItsMachineCode()
        {
            List<string> failures = new List<string>();
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            foreach (InstructionListInstruction instruction in ConfigurationManager.Instance.GetInstructionsList(GlobalFunctions.CurrentPLC).Instruction
                .Where(i => i.InstructionType == "Advanced" || !new[] { "LOD", "LODN", "AND", "ANDN", "OR", "ORN" }.Contains(i.MnemonicSymbol))
                .Where(i => !PlacedKinds.Contains(i.MnemonicSymbol)).ToList())
            {
                if (Standing.Contains(instruction.MnemonicSymbol))
                {
                    continue;
                }
                using (MainForm form = CommandsTests.NewMainForm())
                {
                    Ladder ladder = Field<Ladder>(form, "ladder");
                    PLC plc = (PLC)ladder.GetPlc();
                    AsPlaced.TryGetValue(instruction.MnemonicSymbol, out var placed);
                    Dialogs.TryGetValue(instruction.MnemonicSymbol, out var dialog);
                    if (!placed.alone && !dialog.alone)
                    {
                        CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), 0, new NormallyOpen(Point.Empty), "I0001");
                    }
                    List<string> operands = new List<string>();
                    foreach (DSInstructionTagRange.OperandRow operandRow in ConfigurationManager.Instance.GetInstructionRow(instruction.CursorId.ToString())?.GetOperandRows() ?? new DSInstructionTagRange.OperandRow[0])
                    {
                        DSInstructionTagRange.AllocationNumberRow allocation = operandRow.GetAllocationNumberRows().FirstOrDefault();
                        string device = allocation == null ? null : Devices.Where(d => allocation.Table.Columns.Contains(d.column) && Equals(allocation[d.column], "Yes")).Select(d => d.device).FirstOrDefault();
                        DSInstructionTagRange.ConstantRow constant = operandRow.GetConstantRows().FirstOrDefault();
                        if (device == null && constant != null)
                        {
                            DSInstructionTagRange.DataTypeRow[] types = constant.GetPLCTypeRows().First().GetDataTypeRows();
                            device = (types.FirstOrDefault(t => t.Value == "Word") ?? types.First(t => t.Value == "Default")).Min.ToString();
                        }
                        operands.Add(device ?? "0");
                    }
                    if (Repeated.Contains(instruction.MnemonicSymbol))
                    {
                        operands.RemoveAt(operands.Count - 1);
                    }
                    EnumDataTypes type = Rung.NewRungElementFromCoilType(instruction.InstructionId, Point.Empty, null).DataType;
                    if (dialog.ok != null)
                    {
                        typeof(MainForm).GetField("selectedCoilType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, (int)instruction.InstructionId);
                        using (CommandsTests.Answer(shown =>
                        {
                            foreach ((string box, string text) in dialog.boxes)
                            {
                                Field<TextBox>(shown, box).Text = text;
                            }
                            shown.GetType().GetMethod(dialog.ok, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(shown, new object[] { shown, EventArgs.Empty });
                            if (shown.Visible) shown.Close();
                        }))
                        {
                            typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(0), dialog.alone ? 0 : 1) });
                        }
                    }
                    else if (placed.operands == null)
                    {
                        Add(form, 1, instruction.InstructionId, type == EnumDataTypes.NoDataType ? EnumDataTypes.NOTINITIALIZED : type, operands.ToArray());
                    }
                    else if (placed.bar)
                    {
                        Place(form, ladder.GetRung(0), placed.alone ? 0 : 1, instruction.MnemonicSymbol, placed.operands);
                    }
                    else
                    {
                        Add(form, placed.alone ? 0 : 1, instruction.InstructionId, EnumDataTypes.NOTINITIALIZED, placed.operands.Split(' '), true);
                    }
                    placed.set?.Invoke(ladder.GetRung(0).RungElementList.Last());
                    if (Below.Contains(instruction.MnemonicSymbol))
                    {
                        // The reset (or data) input on the line below the first.
                        PlaceBelow(form, ladder.GetRung(0), "LOD", "I13", 1);
                    }
                    if (Below2.Contains(instruction.MnemonicSymbol))
                    {
                        // The second and third inputs (down or reset, reset or data) on the lines below the first.
                        PlaceBelow(form, ladder.GetRung(0), "LOD", "I13", 1);
                        PlaceBelow(form, ladder.GetRung(0), "LOD", "I14", 2);
                    }
                    if (Then.Contains(instruction.MnemonicSymbol))
                    {
                        // A contact-like instruction ends with a coil.
                        Place(form, ladder.GetRung(0), 2, "OUT", "Q1");
                    }
                    WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                    form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                    var messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
                    if (messages.Count() > 0)
                    {
                        failures.Add("CONVERT " + instruction.MnemonicSymbol + " [" + string.Join(" ", operands) + "]: " + string.Join("; ", Enumerable.Range(0, messages.Count()).Select(i => messages.GetMessage(i).ErrorMessage)));
                        continue;
                    }
                    IMnemonicList list = ladder.GetRung(0).GetMnemonicList();
                    string[] lines = Lines(list);
                    // The kinds placed as users do go twice, so the second starts where the first ends (CMACRO once: Convert refuses a second on its devices).
                    int times = (placed.operands != null || dialog.ok != null) && !dialog.alone ? 2 : 1;
                    lines = Enumerable.Repeat(lines, times).SelectMany(l => l).ToArray();
                    try
                    {
                        byte[] code = Enumerable.Repeat(0, times).SelectMany(_ => Enumerable.Range(0, list.GetMnemonicCount()).Select(i => list.GetMnemonic(i)))
                            .SelectMany(m => Enumerable.Range(0, m.MachineCodeBytes).Select(k => m.GetMachineCode(k))).Concat(new byte[4]).ToArray();
                        ladder.MainProgram.MnemonicList = new MnemonicList();
                        plc.MachineCodeToMnemonics(code, ladder, Field<SymbolTable>(form, "symbolTable"));
                        string[] back = Lines(ladder.MainProgram.MnemonicList);
                        if (dialog.alone)
                        {
                            // CMACRO's TXD/RXD items come back in its dialog's form ('[BCC XA2 01]'): the box rebuilt from them lists the same lines.
                            SymbolTable table = Field<SymbolTable>(form, "symbolTable");
                            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, table) && new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, table, true));
                            back = Enumerable.Range(0, ladder.MainProgram.GetRungCount()).SelectMany(r => Lines(ladder.MainProgram.GetRung(r).GetMnemonicList())).ToArray();
                        }
                        if (!lines.SequenceEqual(back))
                        {
                            failures.Add(instruction.MnemonicSymbol + ": " + string.Join(", ", lines) + " => " + string.Join(", ", back) + " [" + string.Join(" ", code.Select(b => b.ToString("X2"))) + "]");
                        }
                    }
                    catch (Exception e)
                    {
                        failures.Add(instruction.MnemonicSymbol + ": " + string.Join(", ", lines) + " => " + e.GetType().Name + " " + e.Message + e.StackTrace.Split('\n')[0]);
                    }
                }
            }
            // The program of 11 rungs, its rungs' code one after the other as the download sends it.
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                IScript script = ladder.ScriptTable.CreateNewScript();
                script.ScriptId = 1;
                script.ScriptName = "Script1";
                script.ScriptDataType = "Word (W)";
                script.ScriptData = "[D0000] = 1;";
                ladder.ScriptTable.AddScript(script);
                string[][] rungs =
                {
                    new[] { "LOD I0", "AND I1", "OUT Q0" }, new[] { "LOD I2", "SET M0" }, new[] { "LOD I3", "TIM T1 50" }, new[] { "LOD I4", "CNT C6 10" },
                    new[] { "LOD I5", "1052 D0000 D0010" }, new[] { "LOD I6", "1062 D0000 D0001 D0012" }, new[] { "LOD I7", "1339 D0010 D0012 M0020" },
                    new[] { "LOD I10", "1278 M0010" }, new[] { "LOD I11", "1358 1 D0200" }, new[] { "LOD I12", "1103 D0020" }, new[] { "LOD I15", "OUT Q1" },
                };
                for (int r = 0; r < rungs.Length; r++)
                {
                    if (r > 0)
                    {
                        Field<ScreenManager>(form, "screenManager").AppendRung(Constant.MainProgramID);
                    }
                    for (int column = 0; column < rungs[r].Length; column++)
                    {
                        string[] typed = rungs[r][column].Split(new[] { ' ' }, 2);
                        if (char.IsDigit(typed[0][0]))
                        {
                            int id = int.Parse(typed[0]);
                            Add(form, column, id, id == 1278 || id == 1358 ? EnumDataTypes.NOTINITIALIZED : EnumDataTypes.Word, typed[1].Split(' '));
                            continue;
                        }
                        Place(form, ladder.GetRung(r), column, typed[0], typed[1]);
                    }
                    if (rungs[r][1].StartsWith("CNT"))
                    {
                        // CNT's reset input on the line below its pulse input.
                        PlaceBelow(form, ladder.GetRung(r), "LOD", "I13", 1);
                    }
                }
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                Assert.Equal(0, WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Count());

                IMnemonic[] program = Enumerable.Range(0, ladder.GetRungCount()).Select(r => ladder.GetRung(r).GetMnemonicList())
                    .SelectMany(list => Enumerable.Range(0, list.GetMnemonicCount()).Select(i => list.GetMnemonic(i))).ToArray();
                byte[] code = program.SelectMany(m => Enumerable.Range(0, m.MachineCodeBytes).Select(k => m.GetMachineCode(k))).Concat(new byte[4]).ToArray();
                ladder.MainProgram.MnemonicList = new MnemonicList();
                ladder.GetPlc().MachineCodeToMnemonics(code, ladder, Field<SymbolTable>(form, "symbolTable"));
                Assert.Equal(program.Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()), Lines(ladder.MainProgram.MnemonicList));
                Assert.Contains("SCRPT", Lines(ladder.MainProgram.MnemonicList));

                // The code file and its comment file as the download writes them, read back as the upload does: the script comes back.
                string codeFile = System.IO.Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, "Download.cod");
                Assert.True(new WindLDR.Serialization.LadderSerialiser().WriteCodeFile(codeFile, ladder, Field<SymbolTable>(form, "symbolTable"), true));
                string folder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName())).FullName;
                System.IO.File.Copy(codeFile, System.IO.Path.Combine(folder, "Upload.cod"));
                System.IO.File.Copy(System.IO.Path.ChangeExtension(codeFile, ".cmt"), System.IO.Path.Combine(folder, "Upload.cmt"));
                Ladder uploaded = new Ladder();
                uploaded.SetPlc(GlobalFunctions.PLCType);
                Assert.True(new WindLDR.Serialization.LadderSerialiser().ReadCodeFile(System.IO.Path.Combine(folder, "Upload.cod"), new SymbolTable(-1), 0, uploaded, true, false));
                Assert.Equal("[D0000] = 1;", uploaded.ScriptTable.GetScript(1).ScriptData.Trim());
            }
            // The flow and option kinds placed as users place them (alone on their rungs, constants first, settings
            // as their dialogs set them), on the brick and a book type: the code file the download writes reads back.
            string[] flowRungs =
            {
                "LOD I0000|MCS ", "LOD I0001|OUT Q0002", "MCR ", "LOD I0000|JMP ", "LOD I0001|OUT Q0003", "JEND ",
                "LOD I0000|EI |3", "LOD I0000|DI |0", "LOD I0000|DJNZ(W) |D0000|1", "LOD I0000|HSCRF 2", "COMRF ",
                "LOD I0000|WKTIM 1|D0000|D0001|D0002|M0013", "LOD I0000|DGRD BIN5|I0000|Q0000|D0010", "LOD I0000|DISP BIN4|D0000|Q0010| H   L",
                // YEAR and WEEK as TimerParameterDialog sets them: S1/S2 empty (no data register) or devices, S3 the number of
                // parameters, the hidden count, one block a parameter as the parameter editors set it (dates, DOW, EOM; days and HHMM).
                "LOD I0000|YEAR |||Q0000|1| Data Register  No| Pulse Output  No|1| Parameter 1| Yearly  Yes| Monthly  No| ON Settings  Date| OFF Settings  Date|2000| 1 1|2099| 1 2",
                "LOD I0001|YEAR |D0100|D0200|Q0001|2| Data Register  No| Pulse Output  Yes|2| Parameter 1| Yearly  No| Monthly  Yes| ON Settings  DOW| OFF Settings  EOM|2026| 3 2nd Tue|2027| 4 0| Parameter 2| Yearly  Yes| Monthly  No| ON Settings  EOM| OFF Settings  DOW|2026| 5 0|2026| 6 Last Fri",
                "LOD I0002|WEEK |||Q0002|1| Data Register  No| Pulse Output  No| Parameter 1| ON DoW: -M-----| On Time: 0830| OFF DoW: -----F-| Off Time: 0000",
                // YEAR with the data register (S1 a D, S2 a bit, as its ranges allow) and an ON duration (the unseen duration line).
                "LOD I0004|YEAR |D0400|M0020|Q0004|1| Data Register  Yes| Pulse Output  No|1| Parameter 1| Yearly  Yes| Monthly  No| ON Settings  Date| OFF Settings  On Duration|5|2000| 1 1|2099|  5",
                "LOD I0003|WEEK |D0300|M0010|Q0003|2| Data Register  Yes| Pulse Output  No| Parameter 1| ON DoW: -MTWTF-| On Time: 0000| OFF DoW: -MTWTF-| Off Time: 1730| Parameter 2| ON DoW: S-----S| On Time: 1200| OFF DoW: S-----S| Off Time: 2359",
                "LOD I0000|LJMP |1", "LOD I0000|LCAL |2", "NOP ", "END ", "LABEL 1", "LABEL 2", "LOD I0001|OUT M0012", "LRET ",
            };
            foreach (EnumPLCTypes plcType in new[] { EnumPLCTypes.FC6A_C24XXXE, EnumPLCTypes.FC6A_D16XXCEE })
            {
                var (placedLadder, table, _) = SimTests.Convert(plcType, flowRungs.SelectMany(rung => rung.Split('|')).ToArray());
                string[] converted = Enumerable.Range(0, placedLadder.MainProgram.GetRungCount()).SelectMany(r => Lines(placedLadder.MainProgram.GetRung(r).GetMnemonicList())).ToArray();
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DownloadFC6ATests.cod");
                Assert.True(new WindLDR.Serialization.LadderSerialiser().WriteCodeFile(file, placedLadder, table, false));
                Ladder uploaded = new Ladder();
                uploaded.SetPlc(plcType);
                SymbolTable uploadedTable = new SymbolTable(-1);
                Assert.True(new WindLDR.Serialization.LadderSerialiser().ReadCodeFile(file, uploadedTable, 0, uploaded, true, false));
                Assert.Equal(converted, Lines(uploaded.MnemonicList));
                // The upload's rungs are built from these lines and convert again (as File > Convert after Online > Upload).
                new ScreenManager(uploadedTable, new TagProvider()).AddMainScreen(Constant.MainProgramID, null, new Rectangle(0, 0, 800, 600), uploaded);
                Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(uploaded, uploadedTable) && new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(uploaded, uploadedTable, true));
            }
            // The kinds whose operands and settings come from their dialogs, as the editor lists them (the upload's
            // lines, rebuilt into rungs), on the FC6A-C24 and a book type: written as the code file the download
            // sends, read back as the upload reads it, the same lines, and the rungs convert again.
            foreach (EnumPLCTypes plcType in new[] { EnumPLCTypes.FC6A_C24XXXE, EnumPLCTypes.FC6A_D16XXCEE })
            {
                foreach (string[] program in Placed)
                {
                    try
                    {
                        var (ladder, table, _) = SimTests.Convert(plcType, program.Concat(new[] { "LOD I0017|OUT Q0017" }).SelectMany(rung => rung.Split('|')).ToArray());
                        string[] lines = Enumerable.Range(0, ladder.MainProgram.GetRungCount()).SelectMany(r => Lines(ladder.MainProgram.GetRung(r).GetMnemonicList())).ToArray();
                        string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".cod");
                        Assert.True(new WindLDR.Serialization.LadderSerialiser().WriteCodeFile(file, ladder, table, false));
                        Ladder uploaded = new Ladder();
                        uploaded.SetPlc(plcType);
                        SymbolTable uploadedTable = new SymbolTable(-1);
                        Assert.True(new WindLDR.Serialization.LadderSerialiser().ReadCodeFile(file, uploadedTable, 0, uploaded, true, false));
                        System.IO.File.Delete(file);
                        string[] back = Lines(uploaded.MnemonicList);
                        TagProvider provider = new TagProvider();
                        provider.AddSymbolTable(uploadedTable);
                        new ScreenManager(uploadedTable, provider).AddMainScreen(Constant.MainProgramID, null, new Rectangle(0, 0, 800, 600), uploaded);
                        bool rebuilt = new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(uploaded, uploadedTable) && new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(uploaded, uploadedTable, true);
                        string[] listing = Enumerable.Range(0, uploaded.MainProgram.GetRungCount()).SelectMany(r => Lines(uploaded.MainProgram.GetRung(r).GetMnemonicList())).ToArray();
                        if (!rebuilt || !lines.SequenceEqual(listing))
                        {
                            failures.Add(plcType + " " + program[0] + ": " + string.Join(", ", lines) + " => " + string.Join(", ", back) + " => " + rebuilt + " " + string.Join(", ", listing));
                        }
                    }
                    catch (Exception e)
                    {
                        failures.Add(plcType + " " + program[0] + ": " + e.GetType().Name + " " + e.Message + e.StackTrace.Split('\n')[0]);
                    }
                }
            }
            // UMACRO calling a user macro made as Edit > New User-defined Macro makes it (number, name, argument types, then
            // its rungs, which use its arguments A1, A2), placed after LOD I1 with the operands its dialog hands back (the
            // macro's internal number, the arguments: devices and a constant), on the FC6A-C24 and a book type: the code file
            // and the comment file (the macro's own program) the download writes, read back as the upload reads them, give the
            // macro's rungs and the call's rung again.
            foreach (EnumPLCTypes plcType in new[] { EnumPLCTypes.FC6A_C24XXXE, EnumPLCTypes.FC6A_D16XXCEE })
            {
                GlobalFunctions.PLCType = plcType;
                MnemonicList Typed(params string[] typed) { MnemonicList list = new MnemonicList(); for (int i = 0; i < typed.Length; i++) list.AddMnemonic(new Mnemonic(new Point(i, 0), typed[i].Split(' ')[0], typed[i].Split(' ')[1])); return list; }
                string[] Listing(IProgram program) => Enumerable.Range(0, program.GetRungCount()).SelectMany(r => Lines(program.GetRung(r).GetMnemonicList())).ToArray();
                Ladder ladder = new Ladder();
                ladder.SetPlc(plcType);
                SymbolTable table = new SymbolTable(-1);
                TagProvider provider = new TagProvider();
                provider.AddSymbolTable(table);
                ScreenManager screens = new ScreenManager(table, provider);
                screens.AddMainScreen(Constant.MainProgramID, null, new Rectangle(0, 0, 800, 600), ladder);
                UserDefineMacro macro = (UserDefineMacro)ladder.CreateNewUserDefineMacro(UserDefineMacro.ConvertToExternalNo(ladder.NextUserDefineMacroNumber), "Blink");
                ladder.AddUserDefineMacro(macro);
                macro.ArgumentDeviceType = new[] { UmacroDeviceType.Input, UmacroDeviceType.Output, UmacroDeviceType.ConstantDoubleW };
                ladder.MainProgram.MnemonicList = Typed("LOD I0000", "OUT Q0000");
                macro.MnemonicList = Typed("LOD A0001", "OUT A0002", "LOD I0003", "OUT Q0007");
                new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, table);
                screens.AppendRung(Constant.MainProgramID);
                screens.AddRungElement(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(1), 0), new NormallyOpen(Point.Empty).GetCoilType(), new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.Variable, false, "I0001") }, EnumDataTypes.NOTINITIALIZED, false);
                screens.AddRungElement(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(1), 1), 1500, new List<OperandStruct> { new OperandStruct(), new OperandStruct(EnumOperandFieldType.ConstantType, false, macro.Number.ToString()),
                    new OperandStruct(EnumOperandFieldType.Variable, false, "I0005"), new OperandStruct(EnumOperandFieldType.Variable, false, "Q0005"), new OperandStruct(EnumOperandFieldType.ConstantType, false, "100000") }, EnumDataTypes.NOTINITIALIZED, false);
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, table, true));
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".cod");
                Assert.True(new WindLDR.Serialization.LadderSerialiser().WriteCodeFile(file, ladder, table, true));
                Ladder uploaded = new Ladder();
                uploaded.SetPlc(plcType);
                SymbolTable uploadedTable = new SymbolTable(-1);
                Assert.True(new WindLDR.Serialization.LadderSerialiser().ReadCodeFile(file, uploadedTable, 0, uploaded, true, false));
                TagProvider uploadedProvider = new TagProvider();
                uploadedProvider.AddSymbolTable(uploadedTable);
                new ScreenManager(uploadedTable, uploadedProvider).AddMainScreen(Constant.MainProgramID, null, new Rectangle(0, 0, 800, 600), uploaded);
                bool rebuilt = new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(uploaded, uploadedTable) && new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(uploaded, uploadedTable, true);
                IProgram back = (IProgram)uploaded.GetUserDefineMacro(macro.Number);
                if (!rebuilt || back == null || !Listing(ladder.MainProgram).SequenceEqual(Listing(uploaded.MainProgram)) || !Listing(macro).SequenceEqual(Listing(back)))
                {
                    failures.Add("UMACRO: " + plcType + " " + string.Join(", ", Listing(ladder.MainProgram)) + " / " + string.Join(", ", Listing(macro)) + " => " + rebuilt + " " + string.Join(", ", Listing(uploaded.MainProgram)) + " / " + (back == null ? "no macro" : string.Join(", ", Listing(back))));
                }
            }
            // A logged device keeps the data type its DLOG dialog gives it (DEC(W) came back DEC(D): the type byte was written 0).
            foreach (EnumOperandSettingDataType type in new[] { EnumOperandSettingDataType.DECW, EnumOperandSettingDataType.HEXD })
            {
                var (ladder, table, _) = SimTests.Convert(EnumPLCTypes.FC6A_D16XXCEE, "LOD I0000|DLOG |LOG1|M0010|M0011|1|D0100|1".Split('|'));
                IRungElement log = ladder.MainProgram.GetRung(0).RungElementList.Last();
                log.SetOperand(5, new OperandSetting(EnumOperandFieldType.Variable, false, "D0100", type));
                ladder.MainProgram.GetRung(0).IsModified = true;
                Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, table, true));
                Ladder uploaded = Uploaded(ladder, table);
                Assert.Equal(type, ((OperandSetting)uploaded.MainProgram.GetRung(0).RungElementList.Last().GetOperand(5)).OperandDataType);
            }
            // INC, DEC and NEG (no dialog) placed from the bar take L in their sheet's Data Type row and come back with it.
            foreach (string kind in new[] { "INC", "DEC", "NEG" })
            {
                using (MainForm form = CommandsTests.NewMainForm())
                {
                    Ladder ladder = Field<Ladder>(form, "ladder");
                    Place(form, ladder.GetRung(0), 0, "LOD", "I0");
                    Place(form, ladder.GetRung(0), 1, kind, "D100");
                    Assert.NotEqual(IntPtr.Zero, form.Handle);
                    typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    var item = (PropertySheetManager.GirdProperties.LDRPropertyGridItem)Field<PropertyGrid>(form, "propertyGrid").SelectedObject;
                    System.ComponentModel.TypeDescriptor.GetProperties(item)["DataType"]?.SetValue(item, item.ListOfDataTypes.Single(t => t.GetDataType() == EnumDataTypes.Long));
                    LadderRampAndColumnTests.Convert(form, out string messages);
                    IMnemonicList list = ladder.GetRung(0).GetMnemonicList();
                    byte[] code = Enumerable.Range(0, list.GetMnemonicCount()).Select(i => list.GetMnemonic(i)).SelectMany(m => Enumerable.Range(0, m.MachineCodeBytes).Select(k => m.GetMachineCode(k))).Concat(new byte[4]).ToArray();
                    string[] placed = Lines(list);
                    ladder.MainProgram.MnemonicList = new MnemonicList();
                    ladder.GetPlc().MachineCodeToMnemonics(code, ladder, Field<SymbolTable>(form, "symbolTable"));
                    if (messages != string.Empty || !placed[1].StartsWith(kind + "(L)") || !placed.SequenceEqual(Lines(ladder.MainProgram.MnemonicList)))
                    {
                        failures.Add(kind + " (L from its sheet): " + messages + string.Join(", ", placed) + " => " + string.Join(", ", Lines(ladder.MainProgram.MnemonicList)));
                    }
                }
            }
            // A hex constant as a dialog keeps it ($00FF) goes down as its value, not 0 (it comes back as 255: the code keeps no form).
            IMnemonicList hex = SimTests.Convert(EnumPLCTypes.FC6A_C24XXXE, "LOD I0000", "ANDW(W) ", "D0300", "$00FF", "D0302").ladder.MainProgram.GetRung(0).GetMnemonicList();
            IMnemonic mask = Enumerable.Range(0, hex.GetMnemonicCount()).Select(i => hex.GetMnemonic(i)).Single(m => m.Operand == "$00FF");
            Assert.Equal(new byte[] { 0x00, 0xC0, 0xFF, 0x00 }, Enumerable.Range(0, mask.MachineCodeBytes).Select(k => mask.GetMachineCode(k)));
            Assert.Empty(failures);
        }

        /// <summary>
        /// TXD and RXD placed from the bar (S1 D1 D2 typed) get their port and items in the property sheet (the Comm. Port
        /// row, the Source row whose button opens the Source dialog) and convert.
        /// </summary>
        [Fact]
        public void TxdAndRxdPlacedFromTheBarAreSetInTheirPropertySheet()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                Place(form, ladder.GetRung(0), 0, "LOD", "I0");
                Place(form, ladder.GetRung(0), 1, "TXD", "0 M10 D100");
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                var item = (PropertySheetManager.GirdProperties.LDRPropertyGridItem)Field<PropertyGrid>(form, "propertyGrid").SelectedObject;
                System.ComponentModel.PropertyDescriptorCollection rows = System.ComponentModel.TypeDescriptor.GetProperties(item);
                Assert.Equal(new[] { "M0010", "D0100" }, new[] { "TagName_0", "TagName_1" }.Select(row => rows[row].GetValue(item).ToString()));
                rows["PortNo"].SetValue(item, "Port 1");
                // The Source dialog's OK (LDRTextBoxWithButton): the items and their count in S1 (the register item's 2 digits), the count as the row's value.
                item.communicationDataList.AddRange(new[] { "\"AB\"", "'0D'", "<D0200 A2 01>" });
                item.RungElement.GetOperand(1).AllocationNumber = "5";
                rows["CommunicationSource"].SetValue(item, "5");
                LadderRampAndColumnTests.Convert(form, out string messages);
                Assert.Equal(string.Empty, messages);
                Assert.Equal(new[] { "LOD I0000", "TXD 1", "5", "M0010", "D0100", "\"A\"(41)", "\"B\"(42)", "\"\r\"(0d)", "D0200 A2 01" }, Lines(ladder.GetRung(0).GetMnemonicList()));
            }
            // An ERXD's sheet lists "Connection 1".."8" (the port lookup read them as "Port n" and threw): Connection 1 shown for a new
            // one, Connection 2 chosen converts as 18 (16 + n, the byte the FC6A encoder writes and its reader tells from an RXD's port).
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                Place(form, ladder.GetRung(0), 0, "LOD", "I0");
                Place(form, ladder.GetRung(0), 1, "ERXD", "0 M12 D104");
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                var item = (PropertySheetManager.GirdProperties.LDRPropertyGridItem)Field<PropertyGrid>(form, "propertyGrid").SelectedObject;
                System.ComponentModel.PropertyDescriptorCollection rows = System.ComponentModel.TypeDescriptor.GetProperties(item);
                Assert.Equal("Connection 1", rows["PortNo"].GetValue(item));
                rows["PortNo"].SetValue(item, "Connection 2");
                item.communicationDataList.Add("\"A\"");
                item.RungElement.GetOperand(1).AllocationNumber = "1";
                rows["CommunicationSource"].SetValue(item, "1");
                LadderRampAndColumnTests.Convert(form, out string messages);
                Assert.Equal(new[] { "LOD I0000", "ERXD 18", "1", "M0012", "D0104", "\"A\"(41)" }, Lines(ladder.GetRung(0).GetMnemonicList()));
            }
        }

        /// <summary>
        /// FIFOF placed from the bar with a register S1 (as FC6A allows) takes the file number set in its sheet.
        /// </summary>
        [Fact]
        public void FifofFileNumberIsSetInItsPropertySheet()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                Ladder ladder = Field<Ladder>(form, "ladder");
                Place(form, ladder.GetRung(0), 0, "LOD", "I0");
                Place(form, ladder.GetRung(0), 1, "FIFOF", "D100 4 D200 D202");
                typeof(MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                object item = Field<PropertyGrid>(form, "propertyGrid").SelectedObject;
                System.ComponentModel.TypeDescriptor.GetProperties(item)["OperationType"].SetValue(item, "2");
                LadderRampAndColumnTests.Convert(form, out string messages);
                Assert.Equal(string.Empty, messages);
                Assert.Equal(new[] { "LOD I0000", "FIFOF(W) 2", "D0100", "4", "D0200", "D0202" }, Lines(ladder.GetRung(0).GetMnemonicList()));
            }
        }

        /// <summary>
        /// The two-input dialog offers Repeat only for a kind whose element takes one: MOV, not the float and
        /// conversion kinds, which have no repeat operand to write.
        /// </summary>
        [Fact]
        public void RepeatIsOfferedOnlyWhereTheElementTakesIt()
        {
            CommandsTests.NewMainForm().Dispose();
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(new SymbolTable(-1));
            foreach (int kind in new[] { CursorTypes.MOV, CursorTypes.SIN, CursorTypes.HTOB, CursorTypes.ROOT })
            {
                int command = kind;
                List<OperandStruct> operands = Rung.NewRungElementFromCoilType(GlobalFunctions.GetCoilTypeFromCursorID(command), Point.Empty, null).GetOperandList();
                EnumDataTypes dataType = EnumDataTypes.NOTINITIALIZED;
                bool? offered = null;
                PlcselTests.Run(() => new WindLDR.DialogManager.dialogManager().ShowInstructionDialog(ref command, -1, ref operands, provider, ref dataType, null, null), dialog =>
                {
                    offered = offered ?? Field<Control>(dialog, "chkSourceRepeat").Visible;
                    dialog.Close();
                });
                Assert.Equal(kind == CursorTypes.MOV, offered);
            }
        }

        /// <summary>The code file (and comment file) the download writes, read back as Online > Upload reads it and its rungs rebuilt.</summary>
        private static Ladder Uploaded(Ladder ladder, SymbolTable table)
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".cod");
            Assert.True(new WindLDR.Serialization.LadderSerialiser().WriteCodeFile(file, ladder, table, true));
            Ladder uploaded = new Ladder();
            uploaded.SetPlc(GlobalFunctions.PLCType);
            SymbolTable uploadedTable = new SymbolTable(-1);
            Assert.True(new WindLDR.Serialization.LadderSerialiser().ReadCodeFile(file, uploadedTable, 0, uploaded, true, false));
            new ScreenManager(uploadedTable, new TagProvider()).AddMainScreen(Constant.MainProgramID, null, new Rectangle(0, 0, 800, 600), uploaded);
            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(uploaded, uploadedTable) && new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(uploaded, uploadedTable, true));
            return uploaded;
        }

        /// <summary>
        /// Two subroutines made as Edit > New Subroutine makes them (0 Sub1: LOD I3, OUT Q3; 1 Sub2: LOD I4, OUT Q4) beside the
        /// main rung come back from the upload under their numbers and names with their rungs, and the main program without an
        /// END rung, on each family.
        /// </summary>
        [Theory]
        [InlineData(EnumPLCTypes.FC6A_C24XXXE)]
        [InlineData(EnumPLCTypes.FC5A_C24R2)]
        [InlineData(EnumPLCTypes.FC4A_C16R2)]
        [InlineData(EnumPLCTypes.FT1A_X24)]
        public void ASubroutineComesBackFromTheUploadWithItsRung(EnumPLCTypes type)
        {
            var (ladder, table, _) = SimTests.Convert(type, "LOD I0000", "OUT Q0000");
            foreach (int id in new[] { 0, 1 })
            {
                ISubroutine subroutine = ladder.CreateNewSubroutine(id, "Sub" + (id + 1));
                ladder.AddSubroutine(subroutine);
                ((IProgram)subroutine).MnemonicList = SimTests.Convert(type, "LOD I000" + (id + 3), "OUT Q000" + (id + 3)).ladder.MnemonicList;
            }
            Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, table) && new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, table, true));
            Ladder uploaded = Uploaded(ladder, table);
            Assert.Equal(new[] { "LOD I0000", "OUT Q0000" }, uploaded.MainProgram.AllRungs.SelectMany(rung => Lines(rung.GetMnemonicList())));
            foreach (int id in new[] { 0, 1 })
            {
                IProgram back = (IProgram)uploaded.GetSubroutine(id);
                Assert.Equal(id + " Sub" + (id + 1), ((ISubroutine)back)?.DisplayText);
                Assert.Equal(new[] { "LOD I000" + (id + 3), "OUT Q000" + (id + 3) }, Lines(back.GetRung(0).GetMnemonicList()));
            }
        }

        /// <summary>
        /// Timer and counter contacts (LOD, LODN, AND, OR; the first, T5, C2 and the type's highest) go down with their own
        /// numbers and come back from the upload as they were, on each family (FC5A, FC4A and FT1A coded them all as 0).
        /// </summary>
        [Theory]
        [InlineData(EnumPLCTypes.FC6A_C24XXXE, 255)]
        [InlineData(EnumPLCTypes.FC5A_C24R2, 255)]
        [InlineData(EnumPLCTypes.FC4A_C16R2, 255)]
        [InlineData(EnumPLCTypes.FT1A_X24, 199)]
        public void TimerAndCounterContactsComeBackWithTheirNumbers(EnumPLCTypes type, int highest)
        {
            string[] lines = { "LOD T0000", "AND C0002", "OR T0005", "OUT Q0000", "LODN C" + highest.ToString("0000"), "OR T" + highest.ToString("0000"), "OUT Q0001" };
            var (ladder, table, _) = SimTests.Convert(type, lines);
            Assert.Equal(lines, Uploaded(ladder, table).AllRungs.SelectMany(rung => Lines(rung.GetMnemonicList())));
        }

        /// <summary>An uploaded PIDST (placed as users place it, after LOD I1) ends where its box does, so the rail is drawn after it.</summary>
        [Fact]
        public void AnUploadedPidstEndsWithItsBox()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), 0, new NormallyOpen(Point.Empty), "I0001");
                Add(form, 1, 1295, EnumDataTypes.NOTINITIALIZED, AsPlaced["PIDST"].operands.Split(' '), true);
                AsPlaced["PIDST"].set(ladder.GetRung(0).RungElementList.Last());
                form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                IRungElement pidst = Uploaded(ladder, Field<SymbolTable>(form, "symbolTable")).GetRung(0).RungElementList.Single(e => e.GetCoilType() == 1295);
                Assert.Equal(pidst.GetStartPosition(0).X + pidst.GetRungElementSize().Width, pidst.GetEndPosition(0).X);
            }
        }

        /// <summary>
        /// RUNA and STPA placed from the bar with the six values the property sheet knows convert on a book type
        /// too: its NODE (operand 7) starts at 0.
        /// </summary>
        [Fact]
        public void RunaStpaWithSixValuesConvertOnABookType()
        {
            foreach (string kind in new[] { "RUNA", "STPA" })
            {
                using (MainForm form = CommandsTests.NewMainForm())
                {
                    GlobalFunctions.PLCType = EnumPLCTypes.FC6A_D16XXCEE;
                    Field<Ladder>(form, "ladder").SetPlc(EnumPLCTypes.FC6A_D16XXCEE);
                    if (kind == "RUNA") Place(form, Field<Ladder>(form, "ladder").GetRung(0), 0, "LOD", "I1");
                    Place(form, Field<Ladder>(form, "ladder").GetRung(0), kind == "RUNA" ? 1 : 0, kind, "D30 D40 1 0 0 2");
                    form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                    Assert.Equal("0", Lines(Field<Ladder>(form, "ladder").GetRung(0).GetMnemonicList()).Last());
                }
            }
        }

        /// <summary>
        /// On a book type (4-byte device addresses in the comment data) the size Configuration > Comment Download counts
        /// for the tags and comments is the size of the data the download writes for them.
        /// </summary>
        [Fact]
        public void TheTagAndCommentSizeOfABookTypeIsTheSizeOfItsData()
        {
            Ladder ladder = SimTests.Convert(EnumPLCTypes.FC6A_D16XXCEE, "LOD I0000", "OUT Q0000").ladder;
            // The tags as the Tag Editor leaves them.
            SymbolTable table = new SymbolTable(-1);
            table.Add("Start", "start button", "I0000");
            table.Add("Lamp", "run lamp", "Q0000");
            WindLDR.DataClasses.Online.CrossReference crossReference = new WindLDR.DataClasses.Online.CrossReference();
            int size = crossReference.GetTagAndCommentSize(ladder, table, false);
            System.Collections.ArrayList data = new System.Collections.ArrayList();
            crossReference.GetBinaryDataForTagAndComment(ladder, table, data, false);
            Assert.NotEmpty(data);
            Assert.Equal(data.Count, size);
        }
    }
}
