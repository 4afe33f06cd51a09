/*
 * Names the two line-break forms as strings: a bare line feed, and a carriage return followed by a
 * line feed.
 */
namespace WindLDR.ScriptManager.ScriptClasses
{
    public class LineFeedStringConstants
    {
        public const string TXT_LINEFEED_N = "\n";

        public const string TXT_LINEFEED_RN = "\r\n";
    }
}
