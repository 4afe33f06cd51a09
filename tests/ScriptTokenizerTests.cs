using WindLDR.ScriptManager.ScriptCompiler;
using Xunit;

namespace Tests
{
    public class ScriptTokenizerTests
    {
        [Fact]
        public void TokenizerSplitsAnAssignmentIntoWordsNumbersAndOperators()
        {
            string text = "D0 = 12 + 0x1F;";
            var tokenizer = new CStringTokenizer(ref text);

            Assert.Equal(-4, tokenizer.NextToken());
            Assert.Equal("D0", tokenizer.GetStrValue());
            Assert.Equal('=', tokenizer.NextToken());
            Assert.Equal(-2, tokenizer.NextToken());
            Assert.Equal(12, tokenizer.GetNumValue());
            Assert.Equal('+', tokenizer.NextToken());
            Assert.Equal(-5, tokenizer.NextToken());
            Assert.Equal(31, tokenizer.GetNumValue());
            Assert.Equal(';', tokenizer.NextToken());
            Assert.Equal(0, tokenizer.NextToken());
        }
    }
}
