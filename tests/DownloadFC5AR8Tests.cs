using System.IO;
using System.Linq;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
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
    public class DownloadFC5AR8Tests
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
                "LOD I0000|JMP ", "LOD I0001|OUT Q0003", "JEND ", "NOP ",
                "LOD I0000|MOVN |D0000|D0010", "LOD I0000|SWAP |D0000|D0010", "LOD I0000|INC |D0000", "LOD I0000|DEC |D0000",
                "LOD I0000|ROOT |D0000|D0010", "LOD I0000|XCHG |D0000|D0010", "LOD I0000|HTOB |D0000|D0010", "LOD I0000|BTOH |D0000|D0010",
                "LOD I0000|DTDV |D0000|D0010", "LOD I0000|DTCB |D0000|D0010", "LOD I0000|HTOA |D0000|D0010|2", "LOD I0000|ATOH |D0000|D0010|2",
                "LOD I0000|BTOA |D0000|D0010|2", "LOD I0000|ATOB |D0000|D0010|2", "LOD I0000|BMOV |D0000|2|D0010", "LOD I0000|WSFT |D0000|2|D0010",
                "LOD I0000|BCNT |D0000|2|D0010", "LOD I0000|RNDM |D0000|D0001|D0002", "LOD I0000|SIN |D0000|D0010", "LOD I0000|RAD |D0000|D0010",
                "LOD I0000|POW |D0000|D0002|D0004", "LOD I0000|ALT |M0001", "LOD I0000|TTIM |D0000",
                "LOD I0000|DTIM |D0000|D0001|M0000|D0002", "LOD I0000|ROTL |D0000|1", "LOD I0000|ROTR |D0000|1",
                "LOD I0000|NRS |D0000|3|5", "LOD I0000|TIMO T0002|10", "LOD I0000|LOD I0001|CNTD C0004|7", "COMRF ",
                "LOD I0000|BPS |AND I0001|OUT Q0005|BRD |AND I0003|OUT Q0007|BPP |AND I0002|OUT Q0006",
                "LOD I0000|AND I0001|LOD I0002|AND I0003|ORLOD |OUT M0010", "LOD I0000|LOD I0001|OR I0002|ANDLOD |OUT M0011",
                "LOD I0000|LOD I0001|LOD I0002|SFR R0000|4", "LOD I0000|LOD I0001|LOD I0002|SFRN R0010|4",
                "LOD I0000|TMHO T0005|10", "LOD I0000|TMSO T0006|10", "LOD I0000|TMLO T0007|10",
                "LOD I0000|LOD I0001|LOD I0002|CDPD C0008|7", "LOD I0000|LOD I0001|LOD I0002|CUDD C0010|7",
                "LOD I0000|ICMP>= |D0000|D0001|D0002|M0001", "LOD I0000|ENCO 16|M0000|D0010", "LOD I0000|DECO(W) |D0000|M0000",
                "LOD I0000|EI |3", "LOD I0000|DI |0", "LOD I0000|DJNZ(W) |1|D0000", "LOD I0000|LCAL |2",
                "LOD I0000|FIFOF(W) 0|D0100|4|D0200|D0202", "LOD I0001|FIEX(W) 0|D0110", "LOD I0002|FOEX(W) 0|D0120",
                "LOD I0000|XYFS(W) |0|0|0|100|1000", "LOD I0001|CVXTY(W) |0|D0000|D0010", "LOD I0001|CVYTX(W) |0|D0000|D0010",
                "LOD I0000|WKTIM 1|D0000|D0001|D0002|M0013", "LOD I0000|WKTBL |101|1225", "LOD I0000|HSCRF 2",
                "LOD I0000|RUNA WRITE|D0000|M0000|1|D0010|2", "STPA READ|D0000|M0000|2|D0010|3", "LOD I0000|DGRD BIN5|I0000|Q0000|D0010",
                "LOD I0000|BCDLS(D) |D0000|3", "LOD I0000|SUM(W) ADD|D0000|D0005|D0010", "LOD I0000|SUM(D) XOR|D0000|D0005|D0010", "LOD I0000|DISP BIN4|D0000|Q0010| H   L",
                "LOD I0000|CC= C0001|5", "LOD I0000|CC>= C0002|6", "LOD I0000|TC= T0001|7", "LOD I0000|TC>= T0002|8", "LOD I0000|DC= D0001|9",
                "LOD I0000|DC>= D0002|10", "LOD I0000|TCCST(W) |T0003|D0010",
                "LOD I0000|TXD 1|2|M0100|D0200|\"A\"(41)|\"B\"(42)", "LOD I0001|RXD 2|1|M0110|D0210|\"A\"(41)", "LOD I0002|PID 0-4095|D0400|D0500|M0050|I0006|D0600", "LOD I0000|CC= C0003|D0005", "LOD I0000|DC>= D0003|D0006",
                "LOD I0000|LJMP |1", "LABEL 1", "LABEL 2", "LOD I0001|OUT M0012", "LRET ",
            };
            string[] operators = { "ADD ", "SUB ", "MUL ", "DIV ", "ANDW ", "ORW ", "XORW ", "CMP= ", "CMP<> ", "CMP< ", "CMP> ", "CMP<= ", "CMP>= " };
            string[] lines = rungs.Concat(operators.Select(op => "LOD I0000|" + op + "|D0000|D0001|" + (op.StartsWith("CMP") ? "M0001" : "D0002")))
                .SelectMany(rung => rung.Split('|')).ToArray();
            var (ladder, table, _) = SimTests.Convert(EnumPLCTypes.FC5A_C24R2, lines);
            string[] converted = Enumerable.Range(0, ladder.MainProgram.GetRungCount()).Select(r => ladder.MainProgram.GetRung(r).GetMnemonicList())
                .SelectMany(list => Lines(list)).ToArray();
            string file = Path.Combine(Path.GetTempPath(), "DownloadFC5AR8Tests.cod");
            Assert.True(new LadderSerialiser().WriteCodeFile(file, ladder, table, false));

            Ladder uploaded = new Ladder();
            uploaded.SetPlc(EnumPLCTypes.FC5A_C24R2);
            SymbolTable uploadedTable = new SymbolTable(-1);
            Assert.True(new LadderSerialiser().ReadCodeFile(file, uploadedTable, 0, uploaded, true, false));
            File.Delete(file);
            Assert.Equal(converted, Lines(uploaded.MnemonicList));
            // The upload's rungs are built from these lines and convert again (as File > Convert after Online > Upload).
            new ScreenManager(uploadedTable, new TagProvider()).AddMainScreen(Constant.MainProgramID, null, new System.Drawing.Rectangle(0, 0, 800, 600), uploaded);
            Assert.True(new LadderCompiler().ConvertMnemonicToLadder(uploaded, uploadedTable) && new LadderCompiler().ConvertLadderToMnemonics(uploaded, uploadedTable, true));
        }

        private static string[] Lines(IMnemonicList list)
        {
            return Enumerable.Range(0, list.GetMnemonicCount()).Select(i => list.GetMnemonic(i)).Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()).ToArray();
        }
    }
}
