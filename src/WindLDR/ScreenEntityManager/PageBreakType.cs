namespace WindLDR.ScreenEntityManager
{
    /// <summary>
    /// Sets where printed output may start a new page; None, the first member, is the default
    /// value.
    /// </summary>
    public enum PageBreakType
    {
        /// <summary>
        /// Does not break the page.
        /// </summary>
        None,

        /// <summary>
        /// Break the page by rung comment
        /// </summary>
        RungComment,

        /// <summary>
        /// Break the page by ladder line
        /// </summary>
        LadderLine,

        /// <summary>
        /// Break the page by mnemonics
        /// </summary>
        Mnemonics
    }
}
