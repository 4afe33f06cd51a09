/*
 * Compiles script text with CCompiler and checks either the mnemonic list it produces or the
 * errors it reports. Compile makes the compiler's device and tag-name callbacks accept everything,
 * so only the script's syntax and operand rules decide the result. It collects errors through
 * OnCompilationError and returns the status, which the tests expect to be 1 on success and 0 on
 * failure. Mnemonics turns each mnemonic into command plus operand, so a whole program compares as
 * one string array.
 */
using System.Collections.Generic;
using System.Linq;
using ScriptManager.ScriptInterfaces;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.ScriptClasses;
using WindLDR.ScriptManager.ScriptCompiler;
using Xunit;

namespace Tests
{
    public class ScriptCompilerTests
    {
        /// <summary>
        /// The errors list is owned by the caller and only ever appended to, so several Compile
        /// calls in one test add to the same list.
        /// </summary>
        private static int Compile(string script, List<ScriptCompilationError> errors, out IScriptCode code, eDataType dataType = eDataType.E_DT_WORD)
        {
            // code must be definitely assigned before it can be passed by ref to the constructor.
            code = null;
            CCompiler compiler = new CCompiler(script, dataType, ref code, ScriptLauncher.WLR, true, null);
            // Every device and device string is reported valid, and a tag name comes back as its
            // own device string, so no symbol table is needed.
            compiler.delValidateDevice += delegate { return true; };
            compiler.delValidateDeviceString += delegate { return true; };
            compiler.getDeviceStringFromTagName += delegate(string s) { return s; };
            compiler.OnCompilationError += delegate(ScriptCompilationError e) { errors.Add(e); };
            // The compiler is given the script both in its constructor and as the text of a
            // RichTextBox.
            compiler.textScript = new System.Windows.Forms.RichTextBox();
            compiler.textScript.Text = script;
            int status = compiler.Compile();
            // Read after Compile; when compiling fails, the list is empty, as
            // MissingSemicolonIsReportedWithItsLine shows.
            code = compiler.ScriptCode;
            return status;
        }

        private static string[] Mnemonics(IScriptCode code)
        {
            // Trim drops the trailing space of operand-less mnemonics, giving "ADDP" rather than
            // "ADDP ".
            return code.ScriptMnemonicList.Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()).ToArray();
        }

        [Fact]
        public void AssignmentIfAndArithmeticCompileToMnemonics()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;
            // The sum loads D0020 and 5, adds them with ADDP and stores into D0010. The if loads
            // both sides, compares with CMP P/HI and jumps with BF 1 to LABEL 1, past the body,
            // when the condition is false.
            int status = Compile("[D0010] = [D0020] + 5;\nif ([D0010] > 3)\n{\n  [D0030] = 1;\n}\n", errors, out code);

            Assert.Equal(1, status);
            Assert.Empty(errors);
            string[] expected =
            {
                "LOD D0020", "LOD 5", "ADDP", "STR D0010",
                "LOD D0010", "LOD 3", "CMP P/HI", "NOT", "NOT", "BF 1",
                "LOD 1", "STR D0030", "LABEL 1", "END"
            };
            Assert.Equal(expected, Mnemonics(code));
        }

        [Fact]
        public void MissingSemicolonIsReportedWithItsLine()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;
            // The second line has no ';', so only the third line's first token shows the error.
            int status = Compile("[D0010] = 1;\n[D0020] = 2\n[D0030] = 3;\n", errors, out code);

            Assert.Equal(0, status);
            Assert.Single(errors);
            // The parser meets the error at the first token of line 3, where ';' was expected.
            Assert.Equal(3, errors[0].lineNumber);
            Assert.Equal(eErrorMsgType.eMsgSyntaxErr, errors[0].errorMsgType);
            Assert.EndsWith("; expected", errors[0].message);
            // A failed compile leaves no mnemonics at all, not even END.
            Assert.Empty(code.ScriptMnemonicList);
        }

        [Fact]
        public void AnErrorWithoutItsOwnCodeKeepsItsText()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;

            // STRCMP written as a statement, with no assignment, is reported with the parser's "=
            // expected" text.
            Assert.Equal(0, Compile("STRCMP([D0010], [D0020]);\n", errors, out code));
            Assert.EndsWith("= expected", errors.Single().message);
        }

        [Fact]
        public void ContinueInAForLoopStillRunsTheStep()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;
            // Trace: LOD 0 and STR set up the loop; LABEL 1 holds the condition; BF 2 leaves the
            // loop. The body's continue is JMP 3; LABEL 3 holds the step, and then JMP 1 returns
            // to the condition.
            int status = Compile("for ([D0010] = 0; [D0010] < 5; [D0010] = [D0010] + 1)\n{\n  continue;\n}\n", errors, out code);

            Assert.Equal(1, status);
            // continue jumps to label 3, which stands before the step, not to the condition (label 1).
            string[] expected =
            {
                "LOD 0", "STR D0010", "LABEL 1", "LOD D0010", "LOD 5", "CMP P/HS", "NOT", "NOT", "NOT", "BF 2",
                "JMP 3", "LABEL 3", "LOD D0010", "LOD 1", "ADDP", "STR D0010", "JMP 1", "LABEL 2", "END"
            };
            Assert.Equal(expected, Mnemonics(code));
        }

        [Fact]
        public void ANegativeFloatCaseKeepsItsSign()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;
            // E_DT_FLOAT lets the case value be parsed as the real -1.5.
            int status = Compile("switch ([D0010])\n{\ncase -1.5:\n  [D0020] = 1;\n  break;\n}\n", errors, out code, eDataType.E_DT_FLOAT);

            Assert.Equal(1, status);
            Assert.Equal(new[] { "LOD D0010", "LOD -1.5", "CMP P/EQ" }, Mnemonics(code).Take(3).ToArray());
        }

        [Fact]
        public void AHexLeftOperandIsShifted()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;
            // The hex constant 0x10 comes out as the decimal operand 16; the shift compiles to
            // SHALP.
            int status = Compile("[D0010] = 0x10 << 2;\n", errors, out code);

            Assert.Equal(1, status);
            Assert.Equal(new[] { "LOD 16", "LOD 2", "SHALP", "STR D0010", "END" }, Mnemonics(code));
        }

        [Fact]
        public void AMemoryCopyMayUseTemporaryDevicesUpToThirtyTwo()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;

            // @16 as the destination compiles, @32 does not.
            Assert.Equal(1, Compile("MEMCPY(@16, @20, 2);\n", errors, out code));
            Assert.Equal(0, Compile("MEMCPY(@32, @20, 2);\n", errors, out code));
            // The errors accumulate across both calls, so a single entry shows that only the @32
            // call reported one.
            Assert.Single(errors);
        }

        [Fact]
        public void ABitsConversionTakesATemporarySource()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;

            Assert.Equal(1, Compile("BITS2BITS([M0010], @1);\n", errors, out code));
            // Five values are loaded before BITS2BITS: @1 first, then M0010, with constant 1 loads
            // between and after them.
            Assert.Equal(new[] { "LOD @1", "LOD 1", "LOD M0010", "LOD 1", "LOD 1", "BITS2BITS", "END" }, Mnemonics(code));
            Assert.Equal(1, Compile("WORD2BITS([M0010], @1);\n", errors, out code));
            Assert.Empty(errors);
        }

        [Fact]
        public void AnOffsetWordDeviceMayBeJoinedWithAWordDevice()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;

            Assert.Equal(1, Compile("[D0010] = OFFSET([D0020], [D0030]) & [D0040];\n", errors, out code));
            // The offset form compiles to LOD D0020 followed by OFFSET D0030, and its result is
            // ANDed with D0040.
            Assert.Equal(new[] { "LOD D0020", "OFFSET D0030", "LOD D0040", "ANDP", "STR D0010", "END" }, Mnemonics(code));
        }

        [Fact]
        public void AWordFunctionRefusesABitOperand()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;
            // The program loads the script functions' argument counts at its start.
            WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.WLRScriptInstructions = WindLDR.ConfigurationManagement.ConfigurationManager.Instance.GetWLRScriptInstructions();

            Assert.Equal(1, Compile("[D0010] = MIN([D0020], [D0030]);\n", errors, out code));
            // A bit device as MIN's first argument fails with the message checked below.
            Assert.Equal(0, Compile("[D0010] = MIN([M0020], [D0030]);\n", errors, out code));
            Assert.Equal("Word Device expected", errors.Single().message);
        }

        [Fact]
        public void ARealConstantOnTheLeftKeepsItsLogicalOperators()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;
            // && binds tighter than ||, so the one ANDP comes before the ORP; the real constants
            // stand on the left of two comparisons.
            int status = Compile("if (1.5 == [D0010] || 2.5 < [D0020] && [D0030] > 3.5)\n{\n  [D0040] = 1;\n}\n", errors, out code, eDataType.E_DT_FLOAT);

            Assert.Equal(1, status);
            // Only CMP P/EQ, ANDP and ORP are kept, so the check is on their order alone.
            Assert.Equal(new[] { "CMP P/EQ", "ANDP", "ORP" }, Mnemonics(code).Where(m => m == "CMP P/EQ" || m == "ANDP" || m == "ORP").ToArray());
        }
    }
}
