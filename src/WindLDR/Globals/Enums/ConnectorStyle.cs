/*
 * Four styles numbered 0–3, with TerminalBlock as the default 0.
 */
namespace WindLDR.Globals.Enums
{
    public enum ConnectorStyle
    {
        TerminalBlock,
        Nylon,
        Fujitsu,               
        MIL
    };
}
