/*
 * Key strings for stored script formatting settings. The first is an all-capitals name; the other
 * eight match the ScriptFormatOptions property names one for one.
 */
namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ScriptFormattingOptionsConstants
    {
        public const string SCRIPTINIConstants = "SCRIPTINICONSTANTS";
        public const string ScriptMaxLines = "ScriptMaxLines";
        public const string MaxCharsPerLineInScript = "MaxCharsPerLineInScript";
        public const string ScriptFont = "ScriptFont";
        public const string ScriptFontSize = "ScriptFontSize";
        public const string ScriptCommentColor = "ScriptCommentColor";
        public const string ScriptKeywordColor = "ScriptKeywordColor";
        public const string ScriptDeviceColor = "ScriptDeviceColor";
        public const string ScriptTabIndent = "ScriptTabIndent";
    }
}
