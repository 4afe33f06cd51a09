/*
 * Three values numbered 0–2, where Product is 0, the default.
 */
namespace WindLDR.Globals.Enums
{
    public enum ApplicationType
    {
        Product,
        Trial,
        Exit
    }
}
