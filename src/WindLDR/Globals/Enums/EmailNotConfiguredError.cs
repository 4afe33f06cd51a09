/*
 * No is 0, the default, followed by Subject 1 and Body 2, the same numbering as EmailSizeError.
 */
namespace WindLDR.Globals.Enums
{
    public enum EmailNotConfiguredError
    {
        No,
        Subject,
        Body
    }
}
