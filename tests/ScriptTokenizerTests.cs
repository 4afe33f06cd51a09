/*
 * Checks the token kinds of the string tokenizer. NextToken returns a single-character operator as
 * its own character code, a negative kind for words and numbers, and 0 at the end of the text.
 * GetStrValue and GetNumValue give the text or value of the token just read.
 */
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

            // In these tests -4 marks a word, -2 a decimal integer, -5 a hex number (0x1F read as
            // 31) and, further down, -3 a number with a fraction.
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

        [Fact]
        public void ADecimalNumberIsReadWithADotWhateverTheCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The thread culture is switched to one whose decimal separator is a comma, and
            // finally restores the previous culture; "1.5" must still parse as 1.5.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                string text = "1.5;";
                var tokenizer = new CStringTokenizer(ref text);

                Assert.Equal(-3, tokenizer.NextToken());
                Assert.Equal(1.5, tokenizer.GetNumValue());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AWordWithAnHAfterHexLettersStaysAWord()
        {
            // "ch1" begins with a letter that is also a hex digit and contains an h, yet it must
            // come back whole as one word.
            string text = "ch1 + 1";
            var tokenizer = new CStringTokenizer(ref text);

            Assert.Equal(-4, tokenizer.NextToken());
            Assert.Equal("ch1", tokenizer.GetStrValue());
        }
    }
}
