using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindLDR.UserControls
{
    /// <summary>
    /// Rich text box that takes and gives its text as simple HTML (rung comments and other
    /// comments are stored as HTML): line breaks and paragraphs become new lines, other tags are
    /// dropped and character entities are decoded.
    /// </summary>
    public class HtmlRichTextBox : RichTextBox
    {
        private static readonly Regex lineBreak = new Regex(@"<\s*(br|/p|/div)\s*/?\s*>", RegexOptions.IgnoreCase);
        private static readonly Regex tag = new Regex(@"<[^>]*>");

        /// <summary>
        /// Appends the text of an HTML fragment.
        /// </summary>
        /// <param name="html">the HTML to add</param>
        public void AddHTML(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return;
            }
            string text = tag.Replace(lineBreak.Replace(html.Replace("\r", "").Replace("\n", ""), "\n"), "");
            AppendText(WebUtility.HtmlDecode(text).TrimEnd('\n'));
        }

        /// <summary>
        /// Returns the text as HTML, one line per line of the box.
        /// </summary>
        public string GetHTML()
        {
            StringBuilder html = new StringBuilder();
            string[] lines = Text.Replace("\r", "").Split('\n');
            for (int index = 0; index < lines.Length; index++)
            {
                if (index > 0)
                {
                    html.Append("<br>");
                }
                html.Append(WebUtility.HtmlEncode(lines[index]));
            }
            return html.ToString();
        }
    }
}
