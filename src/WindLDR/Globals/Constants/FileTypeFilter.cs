/*
 * Holds filter strings in the .NET file dialog format. Each entry is a description and a wildcard
 * pattern separated by '|', and multiple entries are joined by further '|' characters. Semicolons
 * inside a pattern let one entry match several extensions.
 */
namespace WindLDR.Globals.Constants
{
    public class FileTypeFilter
    {
        public const string NFT = @"WindO/I-NV3 Project (*.nft) | *.nft";

        public const string AllWindLDRFiles = @"All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod";

        public const string WindLDRProject = @"WindLDR Project File (*.pjw)|*.pjw";

        public const string LadderDiagram = @"Ladder Diagram (*.ldr)|*.LDR";

        public const string CodeFile = @"Code File (*.cod)|*.COD";

        public const string DownloaderProject = @"Downloader Project (*.zld)|*.zld";

        /// <summary>
        /// All repeats the literal text of AllWindLDRFiles, WindLDRProject, LadderDiagram and
        /// CodeFile instead of referring to them, so an edit to any of those must be copied here by
        /// hand. It produces four dialog entries, the first of which matches all three extensions.
        /// </summary>
        public const string All = @"All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod" +
                                  @"|WindLDR Project File (*.pjw)|*.pjw" +
                                  @"|Ladder Diagram (*.ldr)|*.LDR" +
                                  @"|Code File (*.cod)|*.COD";

        public const string WebPages = @"Web Pages (*.html; *.htm) | *.html;*.htm";

        public const string WebArchives = @"Web Archives (*.mht) | *.mht";

        public const string TextFiles = @"Text Files (*.txt) | *.txt";

        public const string XMLFiles = @"XML Files (*.xml) | *.xml";

        public const string StyleSheetFiles = @"Style Sheet Files (*.css) | *.css";

        public const string IncludeFiles = @"Include Files (*.inc) | *.inc";

        public const string JScriptFiles = @"JScript Files (*.js) | *.js";

        public const string ImageFiles = @"Image Files (*.jpg; *.gif; *.bmp; *.png; *.tiff) | *.jpg;*.gif;*.bmp;*.png;*.tiff";

        public const string AllFiles = @"All Files(*.*) | *.*";

        /// <summary>
        /// Joins the nine entries from WebPages through AllFiles, in that order, as a compile-time
        /// concatenation of literals. A change to any of those constants has to be repeated here.
        /// </summary>
        public const string AllCustomHtmlFiles = @"Web Pages (*.html; *.htm) | *.html;*.htm" +
                                                @"|Web Archives (*.mht) | *.mht" +
                                                @"|Text Files (*.txt) | *.txt" +
                                                @"|XML Files (*.xml) | *.xml" +
                                                @"|Style Sheet Files (*.css) | *.css" +
                                                @"|Include Files (*.inc) | *.inc" +
                                                @"|JScript Files (*.js) | *.js" +
                                                @"|Image Files (*.jpg; *.gif; *.bmp; *.png; *.tiff) | *.jpg;*.gif;*.bmp;*.png;*.tiff" +
                                                @"|All Files(*.*) | *.*";

        public const string ScriptFileFilter = @"Script file (*.sip) | *.sip";

        public const string VideoFiles = @"Video Files (*.mp4) | *.mp4";

        /// <summary>
        /// Unlike ImageFiles, this entry offers only .bmp.
        /// </summary>
        public const string BitmapFiles = @"BMP Files (*.bmp)|*.bmp";
    }
}
