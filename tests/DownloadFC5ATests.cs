using System.IO;
using System.Linq;
using System.Reflection;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.LadderCompiler;
using WindLDR.ScreenEntityManager;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FC5A programs go down to the controller as a code file and come back up: PLCFC5ABook's
    /// encoder (ProcessOperand) and decoder (MachineCodeLineToMnemonics) read one table.
    /// </summary>
    public class DownloadFC5ATests
    {
        /// <summary>
        /// A program with the instructions of the FC5A-C24R2 list, converted as the editor converts it
        /// and written as the code file the download sends, is read back from that file (as the upload
        /// reads it) into the same mnemonic lines (the END the code ends with is no rung of them), whose rungs convert again.
        /// </summary>
        [Fact]
        public void EveryFC5AInstructionConvertsToMachineCodeAndBack()
        {
            string[] rungs = {
                "LOD I0000|ANDN I0001|OR M0001|OUT Q0000", "LOD I0002|TIM T0000|10", "LOD I0003|LOD I0004|CNT C0002|5",
                "LOD I0005|MOV |100|D0010", "LOD I0000|TMH T0001|10", "LOD I0000|LOD I0001|LOD I0002|CDP C0003|7",
                "LOD I0000|SET M0003", "LOD I0002|RST M0003", "LOD I0000|MCS ", "LOD I0001|OUTN Q0002", "MCR ",
                "LOD I0000|JMP ", "LOD I0001|OUT Q0003", "JEND ", "NOP ", "END ",
                "LOD I0000|MOVN |D0000|D0010", "LOD I0000|SWAP |D0000|D0010", "LOD I0000|INC |D0000", "LOD I0000|DEC |D0000",
                "LOD I0000|ROOT |D0000|D0010", "LOD I0000|XCHG |D0000|D0010", "LOD I0000|HTOB |D0000|D0010", "LOD I0000|BTOH |D0000|D0010",
                "LOD I0000|DTDV |D0000|D0010", "LOD I0000|DTCB |D0000|D0010", "LOD I0000|HTOA |D0000|D0010|2", "LOD I0000|ATOH |D0000|D0010|2",
                "LOD I0000|BTOA |D0000|D0010|2", "LOD I0000|ATOB |D0000|D0010|2", "LOD I0000|BMOV |D0000|2|D0010", "LOD I0000|WSFT |D0000|2|D0010",
                "LOD I0000|BCNT |D0000|2|D0010", "LOD I0000|RNDM |D0000|D0001|D0002", "LOD I0000|SIN |D0000|D0010", "LOD I0000|RAD |D0000|D0010",
                "LOD I0000|POW |D0000|D0002|D0004", "LOD I0000|ALT |M0001", "LOD I0000|TTIM |D0000",
                "LOD I0000|DTIM |D0000|D0001|M0000|D0002", "LOD I0000|ROTL |D0000|1", "LOD I0000|ROTR |D0000|1",
                "LOD I0000|NEG |D0000", "LOD I0000|NEG(D) |D0002", "LOD I0000|ROTLC |D0000|1", "LOD I0000|ROTRC(D) |D0000|1", "LOD I0000|WKCMP |D0000|D0001|D0002|M0001",
                "LOD I0000|CDISP |0|D0000|D0010",
                // ARAMP as its dialog sets it: the operands, then its settings and ramp table (the second with S3 left empty).
                "LOD I0000|ARAMP 1|D0500|M0500|M0501|D0600|M0510| Operation Mode 1| Reversible Control Single| Steps 2| Start Step 1| Interrupt Step 2| Step 1| Steady pulse frequency 500| Frequency change time 200| Preset value 1000| Direction Forward| Acceleration First| Next Step 2| Step 2| Steady pulse frequency 300| Frequency change time 100| Preset value 2000| Direction Reverse| Acceleration Later| Next Step 0",
                "LOD I0001|ARAMP 2|D0700|M0520|-|D0800|M0530| Operation Mode 0| Reversible Control Disable| Steps 1| Start Step 1| Interrupt Step 1| Step 1| Steady pulse frequency 100| Frequency change time 100| Preset value 100000000| Direction -| Acceleration First| Next Step 1",
                "LOD I0000|SCALE(W) | Input Maximum Value 100| Input Minimum Value 0| Output Maximum Value 100.0| Output Minimum Value 0.0| Deadband 0.0|D0000|D0010|D0020|M0000|D0030",
                // RAMPL, JOG, FLWP and FLWA typed in the bar (their sheets' first settings), YEAR and WEEK as TimerParameterDialog sets them.
                "LOD I0000|RAMPL 12| Combined Steady pulse frequency 200| Combined Initial pulse frequency 100| Frequency change time 100| X-axis Reversible control enable Single| X-axis Absolute Position Mode Enabled| X-axis Preset Value 100000000| Y-axis Reversible control enable Single| Y-axis Absolute Position Mode Enabled| Y-axis Preset Value 100000000|D1000|D1100|D1200",
                "LOD I0000|JOG 1|0| Reversible Control Disable| Steady Pulse Frequency 100| Initial Pulse Frequency 100| Acceleration time 100| Deceleration time 100| Control Direction -|D1300|D1310|D1320|M1000",
                "LOD I0000|FLWP(D) | Counter Type Free Run| Flow Rate Unit Second| Max Quantity of Log Data 5| K-factor 0.01|D1820|M0122|M0123|D1830|D1950",
                "LOD I0001|FLWA | Flow Rate Unit Minute| Max Quantity of Log Data 5| Sampling Period 1.0|D1840|M0124|M0125|D1850|D1860",
                "LOD I0000|YEAR |||M0100|1| Data Register  No| Pulse Output  No|1| Parameter 1| Yearly  Yes| Monthly  No| ON Settings  Date| OFF Settings  Date|2000| 1 1|2099| 1 2",
                "LOD I0001|YEAR |D1500|D1600|M0101|2| Data Register  No| Pulse Output  Yes|2| Parameter 1| Yearly  No| Monthly  Yes| ON Settings  DOW| OFF Settings  EOM|2026| 3 2nd Tue|2027| 4 0| Parameter 2| Yearly  Yes| Monthly  No| ON Settings  EOM| OFF Settings  DOW|2026| 5 0|2026| 6 Last Fri",
                "LOD I0002|WEEK |||M0102|1| Data Register  No| Pulse Output  No| Parameter 1| ON DoW: -M-----| On Time: 0830| OFF DoW: -----F-| Off Time: 0000",
                "LOD I0003|WEEK |D1700|M0110|M0103|2| Data Register  Yes| Pulse Output  No| Parameter 1| ON DoW: -MTWTF-| On Time: 0000| OFF DoW: -MTWTF-| Off Time: 1730| Parameter 2| ON DoW: S-----S| On Time: 1200| OFF DoW: S-----S| Off Time: 2359",
                "LOD I0000|NRS |D0000|3|5", "LOD I0000|TIMO T0002|10", "LOD I0000|LOD I0001|CNTD C0004|7", "COMRF ",
                "LOD I0000|BPS |AND I0001|OUT Q0005|BRD |AND I0003|OUT Q0007|BPP |AND I0002|OUT Q0006",
                "LOD I0000|AND I0001|LOD I0002|AND I0003|ORLOD |OUT M0010", "LOD I0000|LOD I0001|OR I0002|ANDLOD |OUT M0011",
                "LOD I0000|LOD I0001|LOD I0002|SFR R0000|4", "LOD I0000|LOD I0001|LOD I0002|SFRN R0010|4",
                "LOD I0000|TMHO T0005|10", "LOD I0000|TMSO T0006|10", "LOD I0000|TMLO T0007|10",
                "LOD I0000|LOD I0001|LOD I0002|CDPD C0008|7", "LOD I0000|LOD I0001|LOD I0002|CUDD C0010|7",
                "LOD I0000|ICMP>= |D0000|D0001|D0002|M0001", "LOD I0000|ENCO 16|M0000|D0010", "LOD I0000|DECO(W) |D0000|M0000",
                "LOD I0000|EI |3", "LOD I0000|DI |0", "LOD I0000|DJNZ(W) |D0000|1", "LOD I0000|LCAL |2",
                "LOD I0000|FIFOF(W) 0|D0100|4|D0200|D0202", "LOD I0001|FIEX(W) 0|D0110", "LOD I0002|FOEX(W) 0|D0120", "LOD I0003|FIFOF(W) 1|2|5|D0400|D0410",
                "LOD I0000|XYFS(W) |0|0|0|100|1000", "LOD I0000|XYFS(I) |1|-100|-1000|100|D0302", "LOD I0000|XYFS(L) |2|-70000|0|70000|100000", "LOD I0000|XYFS(W) |3|0|0|4000|40000", "LOD I0001|CVXTY(W) |0|D0000|D0010", "LOD I0001|CVYTX(W) |0|D0000|D0010", "LOD I0001|CVXTY(L) |0|D0000|D0010", "LOD I0001|CVYTX(D) |0|D0000|D0010",
                "LOD I0000|WKTIM 1|D0000|D0001|D0002|M0013", "LOD I0000|WKTBL |101|1225", "LOD I0000|HSCRF 2",
                "LOD I0000|RUNA WRITE|D0000|M0000|1|D0010|2", "STPA READ|D0000|M0000|2|D0010|3", "LOD I0000|DGRD BIN5|I0000|Q0000|D0010",
                "LOD I0000|BCDLS(D) |D0000|3", "LOD I0000|SUM(W) ADD|D0000|D0005|D0010", "LOD I0000|SUM(D) XOR|D0000|D0005|D0010", "LOD I0000|DISP BIN4|D0000|Q0010| H   L",
                "LOD I0000|CC= C0001|5", "LOD I0000|CC>= C0002|6", "LOD I0000|TC= T0001|7", "LOD I0000|TC>= T0002|8", "LOD I0000|DC= D0001|9",
                "LOD I0000|DC>= D0002|10", "LOD I0000|TCCST(W) |T0003|D0010",
                "LOD I0000|TXD 1|2|M0100|D0200|\"A\"(41)|\"B\"(42)", "LOD I0001|RXD 2|1|M0110|D0210|\"A\"(41)", "LOD I0003|TXD 1|3|M0120|D0220|\"A\"(41)| <D0200 A2 01>", "LOD I0002|PID 0-4095|D0400|D0500|M0050|I0006|D0600", "LOD I0000|CC= C0003|D0005", "LOD I0000|DC>= D0003|D0006",
                "LOD I0000|LJMP |1", "LOD I0001|SOTU |OUT M0014", "LOD I0002|SOTD |OUT M0015", "LABEL 1", "LABEL 2", "LOD I0001|OUT M0012", "LRET ",
                "LOD I0000|ANST 1|J4CN1|MOV(W) |4|D0300|MOV(W) |4353|D0301|MOV(W) |0|D0302|MOV(W) |4000|D0303|MOV(W) |0|D0304|MOV(W) |2|D0305|MOV(W) |4096|D0306|MOV(W) |100|D0307|MOV(W) |0|D0308|MOV(W) |4610|D0309|MOV(I) |-50|D0310|MOV(W) |0|D0311|MOV(W) |4096|D0312|MOV(W) |0|D0313",
            };
            string[] operators = { "ADD ", "SUB ", "MUL ", "DIV ", "ANDW ", "ORW ", "XORW ", "CMP= ", "CMP<> ", "CMP< ", "CMP> ", "CMP<= ", "CMP>= " };
            string[] lines = rungs.Concat(operators.Select(op => "LOD I0000|" + op + "|D0000|D0001|" + (op.StartsWith("CMP") ? "M0001" : "D0002")))
                .SelectMany(rung => rung.Split('|')).ToArray();
            var (ladder, table, _) = SimTests.Convert(EnumPLCTypes.FC5A_C24R2, lines);
            // Convert again (as File > Convert does each time): SOTU/SOTD are numbered from 0 again, as the uploaded program's Convert numbers them.
            byte[] code = Enumerable.Range(0, ladder.MainProgram.GetRungCount()).Select(r => ladder.MainProgram.GetRung(r).GetMnemonicList()).SelectMany(l => Enumerable.Range(0, l.GetMnemonicCount()).SelectMany(i => l.GetMnemonic(i).GetMachineCode())).ToArray();
            Assert.True(new LadderCompiler().ConvertLadderToMnemonics(ladder, table, true));
            Assert.Equal(code, Enumerable.Range(0, ladder.MainProgram.GetRungCount()).Select(r => ladder.MainProgram.GetRung(r).GetMnemonicList()).SelectMany(l => Enumerable.Range(0, l.GetMnemonicCount()).SelectMany(i => l.GetMnemonic(i).GetMachineCode())).ToArray());
            string[] converted = Enumerable.Range(0, ladder.MainProgram.GetRungCount()).Select(r => ladder.MainProgram.GetRung(r).GetMnemonicList())
                .SelectMany(list => Lines(list)).ToArray();
            string file = Path.Combine(Path.GetTempPath(), "DownloadFC5ATests.cod");
            Assert.True(new LadderSerialiser().WriteCodeFile(file, ladder, table, false));

            Ladder uploaded = new Ladder();
            uploaded.SetPlc(EnumPLCTypes.FC5A_C24R2);
            SymbolTable uploadedTable = new SymbolTable(-1);
            Assert.True(new LadderSerialiser().ReadCodeFile(file, uploadedTable, 0, uploaded, true, false));
            File.Delete(file);
            // A register item comes back in its dialog's form ('<D0200 A2 01>'): the rungs rebuilt from the upload list the same lines.
            // The upload's rungs are built from these lines and convert again (as File > Convert after Online > Upload).
            new ScreenManager(uploadedTable, new TagProvider()).AddMainScreen(Constant.MainProgramID, null, new System.Drawing.Rectangle(0, 0, 800, 600), uploaded);
            Assert.True(new LadderCompiler().ConvertMnemonicToLadder(uploaded, uploadedTable) && new LadderCompiler().ConvertLadderToMnemonics(uploaded, uploadedTable, true));
            Assert.Equal(converted, Enumerable.Range(0, uploaded.MainProgram.GetRungCount()).SelectMany(r => Lines(uploaded.MainProgram.GetRung(r).GetMnemonicList())).ToArray());
            // The uploaded WKTBL is as wide as its dates, as placed (the right power rail crossed it).
            WindLDR.CommonInterfaces.RungManagement.IRungElement wktbl = Enumerable.Range(0, uploaded.MainProgram.GetRungCount()).SelectMany(r => uploaded.MainProgram.GetRung(r).RungElementList).First(e => e.GetMnemonicSymbol() == "WKTBL");
            Assert.Equal(3, wktbl.EndPosition.X - wktbl.StartPosition.X);
            // So are XYFS (its points), TXD/RXD (their items) and ANST (its settings), which the rebuild also makes blank and fills.
            Assert.All(Enumerable.Range(0, uploaded.MainProgram.GetRungCount()).SelectMany(r => uploaded.MainProgram.GetRung(r).RungElementList).Where(e => new[] { "XYFS", "TXD", "RXD", "ANST" }.Contains(e.GetMnemonicSymbol())), e => Assert.Equal(e.GetRungElementSize().Width, e.EndPosition.X - e.StartPosition.X));
            // The uploaded ROTRC opens in its dialog with its S1 and bit count (the dialog took them by their symbols' types).
            WindLDR.CommonInterfaces.RungManagement.IRungElement rotrc = Enumerable.Range(0, uploaded.MainProgram.GetRungCount()).SelectMany(r => uploaded.MainProgram.GetRung(r).RungElementList).First(e => e.GetCursorType() == CursorTypes.ROTRC);
            TagProvider provider = new TagProvider();
            provider.AddSymbolTable(uploadedTable);
            using (var dialog = new WindLDR.DialogManager.BitShiftRotateInstructionDialog(uploadedTable.SymbolTableID, provider))
            {
                dialog.LoadSymbol(rotrc.GetOperandList(), rotrc.DataType);
                Assert.Equal("D0000 1", CommandsTests.Field<System.Windows.Forms.TextBox>(dialog, "txtSourceTagName").Text + " " + CommandsTests.Field<System.Windows.Forms.TextBox>(dialog, "txtBits").Text);
            }

            // An operand of the uploaded ICMP>= changed in its sheet is handed to the editor (the sheet has no Data Type row on FC5A).
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C24R2;
            System.Collections.Generic.List<WindLDR.Globals.Structures.OperandStruct> handedBack = null;
            var sheets = new PropertySheetManager.LDRPropertySheetHandler { GetSymbolReference = (operands, id, dt) => handedBack = operands };
            sheets.AfterPropertyUpdationCompleted += (s, e) => { };
            sheets.UpdateRungElementForPropertySheet += (s, e) => { };
            var icmp = sheets.GetPropertiesOfSelectedInstruction(Enumerable.Range(0, uploaded.MainProgram.GetRungCount()).SelectMany(r => uploaded.MainProgram.GetRung(r).RungElementList).First(e => e.GetCursorType() == CursorTypes.ICMP_GE), provider, uploadedTable, uploaded, uploaded);
            System.ComponentModel.TypeDescriptor.GetProperties(icmp)["TagName_2"].SetValue(icmp, "D0009");
            Assert.Contains(handedBack, o => o.AllocationNumber == "D0009");
            // So is the uploaded FIFOF's D2 (its sheet numbered S1..D2 after the file number, against the ranges' rows).
            var fifof = sheets.GetPropertiesOfSelectedInstruction(Enumerable.Range(0, uploaded.MainProgram.GetRungCount()).SelectMany(r => uploaded.MainProgram.GetRung(r).RungElementList).First(e => e.GetCursorType() == CursorTypes.FC5AFIFOF), provider, uploadedTable, uploaded, uploaded);
            using (CommandsTests.Answer(shown => shown.Close()))
            {
                System.ComponentModel.TypeDescriptor.GetProperties(fifof)["TagName_3"].SetValue(fifof, "D0204");
            }
            Assert.Contains(handedBack, o => o.AllocationNumber == "D0204");
            // And a FIFOF with constant S1 and S2 (FC5A's form) takes a D1 that holds its S1*S2+2 words.
            fifof = sheets.GetPropertiesOfSelectedInstruction(Enumerable.Range(0, uploaded.MainProgram.GetRungCount()).SelectMany(r => uploaded.MainProgram.GetRung(r).RungElementList).First(e => e.GetCursorType() == CursorTypes.FC5AFIFOF && e.GetOperand(1).AllocationNumber == "2"), provider, uploadedTable, uploaded, uploaded);
            using (CommandsTests.Answer(shown => shown.Close()))
            {
                System.ComponentModel.TypeDescriptor.GetProperties(fifof)["TagName_2"].SetValue(fifof, "D0402");
            }
            Assert.Contains(handedBack, o => o.AllocationNumber == "D0402");

            // DECO placed through its dialog keeps the Word its element takes on FC5A (the tables name DECO(W)), so it gets its code.
            using (var dialog = new WindLDR.DialogManager.Encode(CursorTypes.DECO, uploadedTable.SymbolTableID, provider))
            {
                EnumDataTypes type = EnumDataTypes.NoDataType;
                dialog.SetInstructionType(new System.Windows.Forms.RadioButton { Name = "1", Text = "ENCO (Encode)", Tag = CursorTypes.ENCO });
                dialog.SetInstructionType(new System.Windows.Forms.RadioButton { Name = "2", Text = "DECO (Decode)", Tag = CursorTypes.DECO, Checked = true });
                dialog.GetSymbolRef = (list, id, dt) => type = dt;
                CommandsTests.Field<System.Windows.Forms.TextBox>(dialog, "txtSourceTagName").Text = "D0000";
                CommandsTests.Field<System.Windows.Forms.TextBox>(dialog, "txtDestinationTagName").Text = "M0000";
                typeof(WindLDR.DialogManager.Encode).GetMethod("btnOk_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dialog, new object[] { null, System.EventArgs.Empty });
                Assert.Equal(EnumDataTypes.Word, type);
            }

            // CMACRO (CWWT, LEVEL start) comes back as the box: its TXD/RXD items come back in its dialog's form ('[BCC XA2 01]'),
            // from which the rebuilt box lists the same lines.
            var (macro, macroTable, _) = SimTests.Convert(EnumPLCTypes.FC5A_C24R2, ("CMACRO |LOD M0000|SOTU |OR M0103|TXD 1|19|M0101|D0300|\"\"(05)|\"F\"(46)|\"F\"(46)|\"0\"(30)|\"W\"(57)|\"D\"(44)|\"0\"(30)|\"0\"(30)|\"0\"(30)|\"1\"(31)|\"0\"(30)|\"2\"(32)"
                + "| <D0200 A4 01>| [BCC XA2 01]|\"\"(0D)|RXD 1|7|M0102|D0302|\"\"(06)| #SKIP 03#| [BCC XA2 01]|\"\"(0D)|RST M0103|LOD M0102|AND M0000|RST M0102|SET M0103").Split('|'));
            Assert.True(new LadderSerialiser().WriteCodeFile(file, macro, macroTable, false));
            Ladder macroBack = new Ladder();
            macroBack.SetPlc(EnumPLCTypes.FC5A_C24R2);
            SymbolTable macroBackTable = new SymbolTable(-1);
            Assert.True(new LadderSerialiser().ReadCodeFile(file, macroBackTable, 0, macroBack, true, false));
            File.Delete(file);
            new ScreenManager(macroBackTable, new TagProvider()).AddMainScreen(Constant.MainProgramID, null, new System.Drawing.Rectangle(0, 0, 800, 600), macroBack);
            Assert.True(new LadderCompiler().ConvertMnemonicToLadder(macroBack, macroBackTable) && new LadderCompiler().ConvertLadderToMnemonics(macroBack, macroBackTable, true));
            Assert.IsType<WindLDR.DataClasses.Instructions.MacroInstructions.CommunicationMacro>(macroBack.MainProgram.GetRung(0).RungElementList[0]);
            Assert.Equal(Lines(macro.MainProgram.GetRung(0).GetMnemonicList()), Lines(macroBack.MainProgram.GetRung(0).GetMnemonicList()));
            // WEEK's empty S1 (listed '-') comes back empty, as its dialog stores it.
            Assert.Equal("", Enumerable.Range(0, uploaded.MainProgram.GetRungCount()).Select(r => uploaded.MainProgram.GetRung(r))
                .SelectMany(rung => Enumerable.Range(0, rung.GetRungElementCount()).Select(rung.GetRungElement)).First(e => e.GetMnemonicSymbol() == "WEEK").GetOperand(1).AllocationNumber);
            // A PID placed from the bar takes its input range as the upload gives it back; its sheet's count check lets it be edited (the list sets no maximum).
            using (WindLDR.MainForm form = CommandsTests.NewMainForm())
            {
                GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C24R2;
                Ladder placed = CommandsTests.Field<Ladder>(form, "ladder");
                placed.SetPlc(EnumPLCTypes.FC5A_C24R2);
                CommandsTests.Place(form, Constant.MainProgramID, placed.GetRung(0), 0, new WindLDR.DataClasses.Instructions.SingleInputElements.NormallyOpen(System.Drawing.Point.Empty), "I0006");
                CommandsTests.Field<System.Windows.Forms.TextBox>(form, "operandBox").Text = "D400 D500 M50 I6 D600";
                typeof(WindLDR.MainForm).GetField("selectedCoilType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 1310);
                typeof(WindLDR.MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { CommandsTests.Cell(Constant.MainProgramID, placed.GetRung(0), 1) });
                Assert.Equal("0-4095", placed.GetRung(0).RungElementList.First(e => e.GetCursorType() == CursorTypes.PID).GetOperand(0).AllocationNumber);
                using (CommandsTests.Answer(shown => shown.Close()))
                {
                    Assert.True(WindLDR.DialogManager.HelperFunctions.CheckInstructionCount("PID", CursorTypes.PID, placed, true));
                }
            }
            // A TXD placed from the bar gets its port and items in its sheet and converts: the port has its symbol for the rung
            // check, and the Source dialog's count ("A" 1, the register's 2 digits, the BCC's 2) lets the encoder reach the BCC.
            using (WindLDR.MainForm form = CommandsTests.NewMainForm())
            {
                GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C24R2;
                Ladder placed = CommandsTests.Field<Ladder>(form, "ladder");
                placed.SetPlc(EnumPLCTypes.FC5A_C24R2);
                CommandsTests.Place(form, Constant.MainProgramID, placed.GetRung(0), 0, new WindLDR.DataClasses.Instructions.SingleInputElements.NormallyOpen(System.Drawing.Point.Empty), "I0000");
                CommandsTests.Field<System.Windows.Forms.TextBox>(form, "operandBox").Text = "0 M10 D100";
                CommandsTests.Field<System.Windows.Forms.ComboBox>(form, "instructionList").SelectedItem = "TXD";
                typeof(WindLDR.MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { CommandsTests.Cell(Constant.MainProgramID, placed.GetRung(0), 1) });
                Assert.NotEqual(System.IntPtr.Zero, form.Handle);
                typeof(WindLDR.MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                var item = (PropertySheetManager.GirdProperties.LDRPropertyGridItem)CommandsTests.Field<System.Windows.Forms.PropertyGrid>(form, "propertyGrid").SelectedObject;
                System.ComponentModel.PropertyDescriptorCollection rows = System.ComponentModel.TypeDescriptor.GetProperties(item);
                rows["PortNo"].SetValue(item, "Port 2");
                string[] items = { "\"A\"", "<D0200 A2 01>", "[BCC XA2 01]" };
                item.communicationDataList.AddRange(items);
                item.RungElement.GetOperand(1).AllocationNumber = GlobalFunctions.GetNumberOfBytes(items, CursorTypes.TXD).ToString();
                rows["CommunicationSource"].SetValue(item, item.RungElement.GetOperand(1).AllocationNumber);
                LadderRampAndColumnTests.Convert(form, out string messages);
                IMnemonicList listed = placed.GetRung(0).GetMnemonicList();
                Assert.Equal(new[] { "LOD I0000", "TXD 2", "5", "M0010", "D0100", "\"A\"(41)", "D0200 A2 01", "BCC XA2 01" }, Lines(listed));
                Assert.Equal("20 02", listed.GetMnemonic(7).GetMachineCode(0).ToString("X2") + " " + listed.GetMnemonic(7).GetMachineCode(1).ToString("X2"));
            }
            // An ERXD placed from the bar on FC5A-D16RX1 shows its sheet (the port lookup threw on the connection list) with the S1
            // it takes, and takes the connection chosen there as C2, which the encoder writes as 22.
            using (WindLDR.MainForm form = CommandsTests.NewMainForm())
            {
                GlobalFunctions.PLCType = EnumPLCTypes.FC5A_D16R;
                Ladder placed = CommandsTests.Field<Ladder>(form, "ladder");
                placed.SetPlc(EnumPLCTypes.FC5A_D16R);
                CommandsTests.Place(form, Constant.MainProgramID, placed.GetRung(0), 0, new WindLDR.DataClasses.Instructions.SingleInputElements.NormallyOpen(System.Drawing.Point.Empty), "I0000");
                CommandsTests.Field<System.Windows.Forms.TextBox>(form, "operandBox").Text = "0 M12 D104";
                typeof(WindLDR.MainForm).GetField("selectedCoilType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 1356);
                typeof(WindLDR.MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { CommandsTests.Cell(Constant.MainProgramID, placed.GetRung(0), 1) });
                Assert.NotEqual(System.IntPtr.Zero, form.Handle);
                typeof(WindLDR.MainForm).GetMethod("ShowPropertySheet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                var item = (PropertySheetManager.GirdProperties.LDRPropertyGridItem)CommandsTests.Field<System.Windows.Forms.PropertyGrid>(form, "propertyGrid").SelectedObject;
                Assert.Equal("S1", item.RungElement.GetOperand(0).AllocationNumber);
                System.ComponentModel.PropertyDescriptorCollection rows = System.ComponentModel.TypeDescriptor.GetProperties(item);
                rows["PortNo"].SetValue(item, "Client Connection 2");
                item.communicationDataList.Add("\"A\"");
                item.RungElement.GetOperand(1).AllocationNumber = "1";
                rows["CommunicationSource"].SetValue(item, "1");
                LadderRampAndColumnTests.Convert(form, out string messages);
                IMnemonicList listed = placed.GetRung(0).GetMnemonicList();
                Assert.Equal(new[] { "LOD I0000", "ERXD C2", "1", "M0012", "D0104", "\"A\"(41)" }, Lines(listed));
                Assert.Equal(0x22, listed.GetMnemonic(1).GetMachineCode(5));
            }
        }

        /// <summary>
        /// An FC5A program's machine code followed by four zero bytes (as the FC4A upload test feeds it) reads back
        /// into the program's lines: the zero padding ends the decoding, the END the code ends with is no line of them.
        /// </summary>
        [Fact]
        public void FC5ACodeFollowedByZeroPaddingReadsBackIntoItsLines()
        {
            var (ladder, _, _) = SimTests.Convert(EnumPLCTypes.FC5A_C24R2, "LOD I0000", "OUT Q0000", "END ");
            IMnemonicList[] lists = Enumerable.Range(0, ladder.MainProgram.GetRungCount()).Select(r => ladder.MainProgram.GetRung(r).GetMnemonicList()).ToArray();
            byte[] code = lists.SelectMany(l => Enumerable.Range(0, l.GetMnemonicCount()).SelectMany(i => l.GetMnemonic(i).GetMachineCode())).Concat(new byte[4]).ToArray();

            Ladder uploaded = new Ladder();
            uploaded.SetPlc(EnumPLCTypes.FC5A_C24R2);
            uploaded.GetPlc().MachineCodeToMnemonics(code, uploaded, new SymbolTable(-1));

            Assert.Equal(new[] { "LOD I0000", "OUT Q0000" }, Lines(uploaded.MainProgram.MnemonicList));
        }

        private static string[] Lines(IMnemonicList list)
        {
            return Enumerable.Range(0, list.GetMnemonicCount()).Select(i => list.GetMnemonic(i)).Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()).ToArray();
        }
    }
}
