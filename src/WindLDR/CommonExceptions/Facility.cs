namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// The module of the program that reported a message.
    /// </summary>
    public enum Facility
    {
        FAC_WINDLDR,
        Ide,
        Dialog,
        Logic,
        Comm,
        PLC,
        LADDER_COMPILER,
        ConfigurationManager,
        DownloadDialog,
        FAC_FUNCTION_AREA_SETTINGS,
        FAS,
        FAS_FC6A,
        Email,
        Recipe,
        RecipeEditor,
        GeneralModule,
        moduleConfiguration,
        ETHERCategory,
        CustomHtmlFC6A,
        FAC_FBDHMIPROJECT,
        Version
    }
}
