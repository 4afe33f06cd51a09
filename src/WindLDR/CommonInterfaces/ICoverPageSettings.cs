namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Defines cover page print information.
    /// </summary>
    public interface ICoverPageSettings
    {
        /// <summary>
        /// Sections printed on the cover page.
        /// </summary>
        ILadderInfoCPS LadderInfoCPS { get; set; }
        IPersonInfoCPS ProgrammerInfoCPS { get; set; }
        IPersonInfoCPS UserInfoCPS { get; set; }
    }
}
