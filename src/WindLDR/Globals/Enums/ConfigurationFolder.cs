/*
 * Eight folder kinds numbered 0–7 in order, with Resources as the default 0.
 */
namespace WindLDR.Globals.Enums
{
    public enum ConfigurationFolder
    {
        Resources,
        ConfigurationData,
        ErrorMessages,
        Instructions,
        Tag,
        FunctionBlocks,
        OPENNETResources,
        ConfigurationLogic
    }
}
