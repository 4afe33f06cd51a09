namespace Globals.FBD
{
    /// <summary>
    /// Settings of the FBD editor shared by the data, screen and print classes: the size of one
    /// printed page area, how many pages the diagram spans across and down, and whether moved
    /// blocks snap to the grid. The editor window changes them; a new object holds the defaults.
    /// </summary>
    public class FBDGlobalSettings
    {
        private static FBDGlobalSettings settings;

        /// <summary>
        /// The single settings object.
        /// </summary>
        public static FBDGlobalSettings Settings => settings ?? (settings = new FBDGlobalSettings());

        /// <summary>
        /// Width in pixels of the area of one page.
        /// </summary>
        public int PagePrintAreaWidth { get; set; } = 1040;

        /// <summary>
        /// Height in pixels of the area of one page.
        /// </summary>
        public int PagePrintAreaHeight { get; set; } = 720;

        /// <summary>
        /// Number of pages the diagram spans horizontally.
        /// </summary>
        public int HorizontalPages { get; set; } = 4;

        /// <summary>
        /// Number of pages the diagram spans vertically.
        /// </summary>
        public int VerticlePages { get; set; } = 4;

        /// <summary>
        /// True when moved or placed blocks snap to the grid.
        /// </summary>
        public bool SnapToGrid { get; set; } = true;
    }
}
