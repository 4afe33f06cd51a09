using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using FBD.CommonEnumerations;
using WindLDR;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FT1A ladder programs downloaded and uploaded (SOTU/SOTD rungs and a negative
    /// constant too).
    /// </summary>
    public class DownloadFT1ATests
    {
        /// <summary>
        /// A program holding every instruction of the FT1A-24's list (and the compiler's AND, ANDN,
        /// OR, ORN, ANDLOD, ORLOD, BPS, BRD, BPP), its data instructions with several data types and
        /// a negative constant, converts to machine code, is written to a code file as a download sends it, and read
        /// back from the code file as an upload is: the same mnemonics with the same operands and
        /// data types, and their rungs (SOTU and SOTD among them, a contact after SOTD, a coil after
        /// a timer and after MOV) convert to the same listing and machine code.
        /// </summary>
        [Fact]
        public void EveryInstructionOfTheListConvertsToMachineCodeAndBack()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X24;
            string codeFile = Path.Combine(Path.GetTempPath(), "DownloadFT1ATests" + Guid.NewGuid().ToString("N") + ".cod");
            try
            {
                using (MainForm form = new MainForm())
                {
                    typeof(MainForm).GetMethod("ShowLadderEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    string[] program = {
                        "LOD I0000", "OUT Q0000", "LODN I0001", "OUTN Q0001", "LOD I0002", "SET M0000", "LOD I0003", "RST M0001",
                        "LOD I0004", "TIM T0000", " 10", "OUT Q0002", "LOD I0004", "TML T0001", " D0005", "LOD I0004", "TMH T0002", " 20", "LOD I0004", "TMS T0003", " 30",
                        "LOD I0005", "LOD I0006", "CNT C0000", " 5", "LOD I0005", "LOD I0006", "LOD I0007", "CDP C0001", " 6", "LOD I0005", "LOD I0006", "LOD I0007", "CUD C0002", " D0007",
                        "LOD I0001", "AND I0002", "LOD I0003", "ANDN I0004", "ORLOD", "OUT Q0003", "LOD I0005", "LOD I0006", "ORN I0007", "ANDLOD", "OUT Q0004",
                        "LOD I0000", "BPS", "AND I0001", "OUT Q0005", "BRD", "AND I0002", "OUT Q0006", "BPP", "AND I0003", "OUT Q0007",
                        "LOD I0006", "MCS", "MCR", "LOD I0007", "JMP", "JEND",
                        "LOD I0007", "MOV(W)", " D0000", " D0001", "OUT M0020", "LOD I0007", "MOV(L)", " 70000", " D0002", "LOD I0007", "MOV(I)", " -3", " D0003",
                        "LOD I0007", "CMP=(W)", " D0000", " 5", " M0005", "LOD I0007", "CMP<>(I)", " D0000", " 3", " M0006", "LOD I0007", "CMP<(D)", " D0000", " 70000", " M0007",
                        "LOD I0007", "CMP>(L)", " D0000", " D0002", " M0010", "LOD I0007", "CMP<=(F)", " D0000", " D0002", " M0011", "LOD I0007", "CMP>=(W)", " D0000", " D0001", " M0012",
                        "LOD I0007", "ADD(W)", " D0000", " D0001", " D0010", "LOD I0007", "SUB(I)", " D0000", " 3", " D0011", "LOD I0007", "MUL(L)", " D0000", " 7", " D0012",
                        "LOD I0007", "DIV(F)", " D0000", " D0002", " D0014", "LOD I0007", "INC(W)", " D0016", "LOD I0007", "DEC(D)", " D0017",
                        "LOD I0007", "ANDW(W)", " D0000", " D0001", " D0020", "LOD I0007", "ORW(D)", " D0000", " D0002", " D0022", "LOD I0007", "XORW(W)", " D0000", " 255", " D0024",
                        "LOD I0006", "SOTU", "OUT Q0010", "LOD I0007", "SOTD", "AND I0001", "OUT Q0011", "END", "NOP",
                    };
                    Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                    SymbolTable symbols = CommandsTests.Field<SymbolTable>(form, "symbolTable");
                    ladder.MainProgram.MnemonicList = new MnemonicList();
                    foreach (string[] line in program.Select(line => line.Split(' ')))
                    {
                        ladder.MainProgram.MnemonicList.AddMnemonic(new Mnemonic(Point.Empty, line[0], line.Length > 1 ? symbols.CheckAndAdd(line[1]) : string.Empty));
                    }
                    Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, symbols));
                    form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                    string[] listing = Listing(ladder);
                    Assert.Equal(program, listing.Select(line => line.Substring(0, line.IndexOf(':'))));
                    Assert.True(new LadderSerialiser().WriteCodeFile(codeFile, ladder, symbols, false));

                    Ladder uploaded = new Ladder();
                    uploaded.SetPlc(EnumPLCTypes.FT1A_X24);
                    SymbolTable table = new SymbolTable(-1);
                    Assert.True(new LadderSerialiser().ReadCodeFile(codeFile, table, 0, uploaded, true, false));
                    IMnemonicList read = uploaded.MainProgram.MnemonicList;
                    Assert.Equal(program, Enumerable.Range(0, read.GetMnemonicCount()).Select(i => read.GetMnemonic(i)).Select(m => m.MnemonicCommand + (m.Operand == string.Empty ? string.Empty : " " + m.Operand)));
                    Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(uploaded, table));
                    Assert.True(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(uploaded, table, true));
                    Assert.Equal(listing, Listing(uploaded));
                }
            }
            finally
            {
                File.Delete(codeFile);
                GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            }
        }

        /// <summary>
        /// An END placed from the instruction bar alone at column 0 of a rung two columns wide
        /// converts (the END box, as the label return, need not lead on to the right power rail).
        /// </summary>
        [Fact]
        public void EndPlacedAloneConverts()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X24;
            try
            {
                using (MainForm form = new MainForm())
                {
                    typeof(MainForm).GetMethod("ShowLadderEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                    foreach ((string mnemonic, string operand, int rung, int column) in new[] { ("LOD", "I0", 0, 0), ("OUT", "Q0", 0, 1), ("END", "", 1, 0) })
                    {
                        while (ladder.AllRungs.Count() <= rung)
                        {
                            form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
                        }
                        CommandsTests.Field<System.Windows.Forms.TextBox>(form, "operandBox").Text = operand;
                        CommandsTests.Field<System.Windows.Forms.ComboBox>(form, "instructionList").SelectedItem = mnemonic;
                        typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(form, new object[] { CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(rung), column) });
                    }
                    Assert.Equal(2, ladder.GetRung(1).GetLadderColumns());
                    form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                    Assert.Equal(new[] { "LOD I0000:Bit 01 00 00 0F", "OUT Q0000:Bit 0C 00 C4 23", "END:Bit 00 00 00 00" }, Listing(ladder));
                }
            }
            finally
            {
                GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            }
        }

        /// <summary>
        /// Configuration > Comment Download counts the size of a program's tags and comments on an FT1A-24.
        /// </summary>
        [Fact]
        public void CommentDownloadCountsTheTags()
        {
            try
            {
                Ladder ladder = SimTests.Convert(EnumPLCTypes.FT1A_X24, "LOD I0000", "OUT Q0000").ladder;
                SymbolTable symbols = new SymbolTable(-1);
                symbols.Add("Start", "startbutton", "I0000");
                ladder.UpdateCommentDownloadData(symbols, false);
                Assert.NotEqual(0, ladder.GetDataSizeForCommentDownload((int)WindLDR.DataClasses.CommentSettings.VariableNameAndComment));
            }
            finally
            {
                GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            }
        }

        /// <summary>
        /// A tag with its comment goes down in the comment data (Variable Name And Comment ticked) and comes back with
        /// the upload.
        /// </summary>
        [Fact]
        public void ATagAndItsCommentComeBackFromTheUpload()
        {
            // The tags as the Tag Editor leaves them.
            SymbolTable symbols = new SymbolTable(-1);
            symbols.Add("Start", "startbutton", "I0000");
            symbols.CheckAndAdd("Q0000");
            SymbolTable table = UploadedTags(symbols, "LOD I0000", "OUT Q0000");
            Assert.Equal(("Start", "startbutton"), (table.GetTagName("I0000"), table.GetCommentUsingAllocationNumber("I0000")));
        }

        /// <summary>
        /// The tags of T0000 and C0002 come back on T0000 and C0002, not on the data registers D0000 and D0002.
        /// </summary>
        [Fact]
        public void TimerAndCounterTagsComeBackOnTheirOwnDevices()
        {
            SymbolTable symbols = new SymbolTable(-1);
            symbols.Add("Tmr", "timer0", "T0000");
            symbols.Add("Cnt", "counter2", "C0002");
            SymbolTable table = UploadedTags(symbols, "LOD I0000", "TIM T0000", "10", "LOD I0001", "LOD I0002", "CNT C0002", "5");
            Assert.Equal(("Tmr", "Cnt"), (table.GetTagName("T0000"), table.GetTagName("C0002")));
        }

        /// <summary>
        /// The tag table an upload reads from the FT1A-24 program of the given lines downloaded with the given tags in its
        /// comment data (Variable Name And Comment ticked, the size counted as Configuration > Comment Download counts it).
        /// </summary>
        private static SymbolTable UploadedTags(SymbolTable symbols, params string[] lines)
        {
            string codeFile = Path.Combine(Path.GetTempPath(), "DownloadFT1ATests" + Guid.NewGuid().ToString("N") + ".cod");
            try
            {
                Ladder ladder = SimTests.Convert(EnumPLCTypes.FT1A_X24, lines).ladder;
                ladder.SetCommentDownloadSetting((int)WindLDR.DataClasses.CommentSettings.VariableNameAndComment, true);
                ladder.UpdateCommentDownloadData(symbols, false);
                Assert.True(new LadderSerialiser().WriteCodeFile(codeFile, ladder, symbols, true));
                Ladder uploaded = new Ladder();
                uploaded.SetPlc(EnumPLCTypes.FT1A_X24);
                SymbolTable table = new SymbolTable(-1);
                Assert.True(new LadderSerialiser().ReadCodeFile(codeFile, table, 0, uploaded, true, false));
                return table;
            }
            finally
            {
                File.Delete(codeFile);
                GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            }
        }

        /// <summary>
        /// Each converted line: its command, operand (and data type) and machine code.
        /// </summary>
        private static string[] Listing(Ladder ladder)
        {
            return ladder.AllRungs.Select(rung => rung.GetMnemonicList()).SelectMany(list => Enumerable.Range(0, list.GetMnemonicCount()).Select(i => list.GetMnemonic(i)))
                .Select(m => m.MnemonicCommand + (m.Operand == string.Empty ? string.Empty : " " + m.Operand) + ":" + m.GetDataType()
                    + string.Concat(Enumerable.Range(0, m.MachineCodeBytes).Select(k => " " + m.GetMachineCode(k).ToString("X2")))).ToArray();
        }
    }
}
