/*
 * Holds formatting settings for the script editor: line and character limits, font name and size,
 * tab width and three highlight colors. Each is exposed through a property with no checks. The
 * parameterless constructor supplies defaults, and the other constructor takes every value from
 * its arguments.
 */
using System.Drawing;

namespace WindLDR.ScriptManager.ScriptFormat
{
    public class ScriptFormatOptions
    {
        private int scriptSourceMaxLineCount;

        private int maxNoOfCharsPerLineOfScript;

        /// <summary>
        /// Both constructors replace this value, with "Arial" or with the argument, so the empty
        /// string never survives construction.
        /// </summary>
        private string scriptTextFont = string.Empty;

        private float scriptFontSize = 8;

        private int tabIndent = 4;

        private Color commentColor = Color.Green;

        private Color keywordColor = Color.Blue;

        private Color deviceColor = Color.Red;

        /// <summary>
        /// The defaults match ScriptConstants: 20 lines and 100 characters per line. The tab indent
        /// is not set here and keeps its field value of 4.
        /// </summary>
        public ScriptFormatOptions()
        {
            scriptSourceMaxLineCount = 20;
            maxNoOfCharsPerLineOfScript = 100;
            scriptTextFont = "Arial";
            commentColor = Color.Green;
            keywordColor = Color.Blue;
            deviceColor = Color.Red;
            scriptFontSize = 8;
        }

        /// <summary>
        /// No range checks are made, so a zero or negative limit, size or tab width is stored as
        /// given.
        /// </summary>
        public ScriptFormatOptions(int maxLines, int maxCharsPerLine, string scriptFont, float fontSize, int tab, Color colorForComment, Color colorForKeyword, Color colorForDevice)
        {
            scriptSourceMaxLineCount = maxLines;
            maxNoOfCharsPerLineOfScript = maxCharsPerLine;
            scriptTextFont = scriptFont;
            scriptFontSize = fontSize;
            tabIndent = tab;
            commentColor = colorForComment;
            keywordColor = colorForKeyword;
            deviceColor = colorForDevice;
        }

        /// <summary>
        /// Like every setter below, this stores the value as given, with no check against the
        /// limits in ScriptConstants.
        /// </summary>
        public int ScriptMaxLines
        {
            get { return scriptSourceMaxLineCount; }
            set { scriptSourceMaxLineCount = value; }
        }

        public int MaxCharsPerLineInScript
        {
            get { return maxNoOfCharsPerLineOfScript; }
            set { maxNoOfCharsPerLineOfScript = value; }
        }

        public string ScriptFont
        {
            get { return scriptTextFont; }
            set { scriptTextFont = value; }
        }

        public float ScriptFontSize
        {
            get { return scriptFontSize; }
            set { scriptFontSize = value; }
        }

        public Color ScriptCommentColor
        {
            get { return commentColor; }
            set { commentColor = value; }
        }

        public Color ScriptKeywordColor
        {
            get { return keywordColor; }
            set { keywordColor = value; }
        }

        public Color ScriptDeviceColor
        {
            get { return deviceColor; }
            set { deviceColor = value; }
        }

        public int ScriptTabIndent
        {
            get { return tabIndent; }
            set { tabIndent = value; }
        }
    }
}
