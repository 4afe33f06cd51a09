/*
 * No is 0, the default; Attachment at 3 extends EmailNotConfiguredError's numbering.
 */
namespace WindLDR.Globals.Enums
{
    public enum EmailSizeError
    {
        No,
        Subject,
        Body,
        Attachment
    }
}
