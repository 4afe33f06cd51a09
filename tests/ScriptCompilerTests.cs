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
        private static int Compile(string script, List<ScriptCompilationError> errors, out IScriptCode code)
        {
            code = null;
            CCompiler compiler = new CCompiler(script, eDataType.E_DT_WORD, ref code, ScriptLauncher.WLR, true, null);
            compiler.delValidateDevice += delegate { return true; };
            compiler.delValidateDeviceString += delegate { return true; };
            compiler.getDeviceStringFromTagName += delegate(string s) { return s; };
            compiler.OnCompilationError += delegate(ScriptCompilationError e) { errors.Add(e); };
            compiler.textScript = new System.Windows.Forms.RichTextBox();
            compiler.textScript.Text = script;
            int status = compiler.Compile();
            code = compiler.ScriptCode;
            return status;
        }

        [Fact]
        public void AssignmentIfAndArithmeticCompileToMnemonics()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;
            int status = Compile("[D0010] = [D0020] + 5;\nif ([D0010] > 3)\n{\n  [D0030] = 1;\n}\n", errors, out code);

            Assert.Equal(1, status);
            Assert.Empty(errors);
            string[] expected =
            {
                "LOD D0020", "LOD 5", "ADDP", "STR D0010",
                "LOD D0010", "LOD 3", "CMP P/HI", "NOT", "NOT", "BF 1",
                "LOD 1", "STR D0030", "LABEL 1", "END"
            };
            Assert.Equal(expected, code.ScriptMnemonicList.Select(m => (m.MnemonicCommand + " " + m.Operand).Trim()).ToArray());
        }

        [Fact]
        public void MissingSemicolonIsReportedWithItsLine()
        {
            var errors = new List<ScriptCompilationError>();
            IScriptCode code;
            int status = Compile("[D0010] = 1;\n[D0020] = 2\n[D0030] = 3;\n", errors, out code);

            Assert.Equal(0, status);
            Assert.Single(errors);
            // The parser meets the error at the first token of line 3, where ';' was expected.
            Assert.Equal(3, errors[0].lineNumber);
            Assert.Equal(eErrorMsgType.eMsgSyntaxErr, errors[0].errorMsgType);
            Assert.EndsWith("; expected", errors[0].message);
            Assert.Empty(code.ScriptMnemonicList);
        }
    }
}
