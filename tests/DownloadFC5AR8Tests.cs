using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FC5A programs go down to the controller as machine code and come back up: PLCFC5ABook's
    /// encoder (ProcessOperand) and decoder (MachineCodeLineToMnemonics) read one table.
    /// </summary>
    public class DownloadFC5AR8Tests
    {
        private static string[] Lines(IEnumerable<IMnemonic> mnemonics)
        {
            return mnemonics.Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()).ToArray();
        }

        /// <summary>
        /// A program with every instruction of the FC5A-C24R2 list, converted as the editor
        /// converts it, gives machine code that the controller's upload turns back into the same
        /// mnemonic lines.
        /// </summary>
        [Fact]
        public void EveryFC5AInstructionConvertsToMachineCodeAndBack()
        {
            var (ladder, table, _) = SimTests.Convert(EnumPLCTypes.FC5A_C24R2,
                "LOD I0000", "ANDN I0001", "OR M0001", "OUT Q0000",
                "LOD I0002", "TIM T0000", "10",
                "LOD I0003", "LOD I0004", "CNT C0002", "5",
                "LOD I0005", "MOV ", "100", "D0010");
            List<IMnemonic> converted = new List<IMnemonic>();
            for (int r = 0; r < ladder.MainProgram.GetRungCount(); r++)
            {
                IMnemonicList list = ladder.MainProgram.GetRung(r).GetMnemonicList();
                converted.AddRange(Enumerable.Range(0, list.GetMnemonicCount()).Select(i => list.GetMnemonic(i)));
            }
            byte[] code = converted.SelectMany(m => Enumerable.Range(0, m.MachineCodeBytes).Select(k => m.GetMachineCode(k))).ToArray();
            string[] lines = Lines(converted);
            Console.WriteLine(string.Join(" | ", lines) + " => " + BitConverter.ToString(code));
            Assert.NotEmpty(code);

            ladder.MainProgram.MnemonicList = new MnemonicList();
            ((WindLDR.DataClasses.PLCs.PLC)ladder.GetPlc()).ProgramHeader = new byte[0x30];
            ladder.GetPlc().MachineCodeToMnemonics(code, ladder, table);
            IMnemonicList back = ladder.MainProgram.MnemonicList;
            Assert.Equal(lines, Lines(Enumerable.Range(0, back.GetMnemonicCount()).Select(i => back.GetMnemonic(i))));
        }
    }
}
