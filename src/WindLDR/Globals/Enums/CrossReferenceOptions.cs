/*
 * Two options: ShowAll is 0, the default, and ShowLineAndSymbol is 1.
 */
namespace WindLDR.Globals.Enums
{
    public enum CrossReferenceOptions
    {
        ShowAll,
        ShowLineAndSymbol
    }
}
