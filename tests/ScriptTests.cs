/*
 * Drives the code emitter directly, without the parser. One test emits a compare-and-branch
 * sequence and checks both the mnemonic list and the binary image. In that image, the jump operand
 * holds the position of its label after SortLable has run. The other test records code emitted on
 * one emitter and pastes it into another. Each emitter writes into the script code object it was
 * constructed with, which is where the mnemonics are read back.
 */
using System.Linq;
using ScriptManager.CommonClasses;
using ScriptManager.ScriptInterfaces;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.ScriptCompiler;
using Xunit;

namespace Tests
{
    public class ScriptTests
    {
        private static string[] Mnemonics(IScriptCode code)
        {
            return code.ScriptMnemonicList.Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()).ToArray();
        }

        [Fact]
        public void EmitterWritesMnemonicsAndFillsJumpsWithTheLabelPosition()
        {
            IScriptCode code = new ScriptCode();
            CCode emitter = new CCode(eDataType.E_DT_WORD, ScriptLauncher.WLR, code, true);
            StackEntry three = new StackEntry();
            three.m_Info = 3;
            DeviceInfo d10 = new DeviceInfo();
            d10.m_sDevice = "D0010";
            string label = "1";

            // LOD is emitted once with a device and once with a stack entry whose m_Info is 3,
            // which appears as the constant operand "3".
            emitter.GenerateCode((byte)eOpcodes.E_LOD, 0, d10);
            emitter.GenerateCode((byte)eOpcodes.E_LOD, ref three);
            emitter.GenerateCode((byte)eOpcodes.E_CMP_GT);
            // The jump opcode takes two bytes, so its 16-bit operand starts two bytes after the
            // current position. For BF written at position p, the label position is read from
            // bytes p+2 and p+3.
            int jumpAt = emitter.GetCurCodePos() + 2;
            emitter.GenerateCode((byte)eOpcodes.E_BF, 0, ref label);
            emitter.GenerateCode((byte)eOpcodes.E_STR, 0, d10);
            // labelAt is the position right after STR, where the label is inserted; this is the
            // value the jump operand must hold.
            int labelAt = emitter.GetCurCodePos();
            emitter.InsertLabel(ref label);
            emitter.GenerateCode((byte)eOpcodes.E_LABEL, 0, ref label);
            emitter.GenerateCode((byte)eOpcodes.E_END);
            // The binary image is read only after SortLable has run on the finished code.
            emitter.SortLable();

            Assert.Equal(new[] { "LOD D0010", "LOD 3", "CMP P/GT", "BF 1", "STR D0010", "LABEL 1", "END" }, Mnemonics(code));
            var bytes = emitter.GetBinCode();
            // BF is code 0x0700 followed by the 16-bit position of its label.
            Assert.Equal(new byte[] { 0x00, 0x07 }, bytes.Skip(jumpAt - 2).Take(2).ToArray());
            // The operand is little-endian, with the low byte at jumpAt and the high byte at
            // jumpAt+1.
            Assert.Equal(labelAt, bytes[jumpAt] | (bytes[jumpAt + 1] << 8));
            // Two loads, the compare and the conditional jump leave nothing on the stack.
            Assert.Equal(0, emitter.GetCurrentStackSize());
        }

        [Fact]
        public void RecordedCodeIsPastedIntoAnotherEmitter()
        {
            IScriptCode recorded = new ScriptCode();
            IScriptCode target = new ScriptCode();
            CCode scratch = new CCode(eDataType.E_DT_WORD, ScriptLauncher.WLR, recorded, true);
            CCode main = new CCode(eDataType.E_DT_WORD, ScriptLauncher.WLR, target, true);
            DeviceInfo d20 = new DeviceInfo();
            d20.m_sDevice = "D0020";

            CRecord record = new CRecord();
            // Code generated on scratch between Start and Stop is recorded. Each Paste appends
            // that sequence to main, after whatever main already holds, here END.
            record.Start(scratch);
            scratch.GenerateCode((byte)eOpcodes.E_LOD, 0, d20);
            scratch.GenerateCode((byte)eOpcodes.E_NOT);
            record.Stop(scratch, ScriptLauncher.WLR);
            main.GenerateCode((byte)eOpcodes.E_END);
            record.Paste(main, ScriptLauncher.WLR);
            record.Paste(main, ScriptLauncher.WLR);

            Assert.Equal(new[] { "END", "LOD D0020", "NOT", "LOD D0020", "NOT" }, Mnemonics(target));
            // Two pastes leave main's stack size at 2, one per pasted copy of LOD D0020 followed
            // by NOT.
            Assert.Equal(2, main.GetCurrentStackSize());
        }
    }
}
