using System;
using System.Drawing;

namespace WindLDR.Globals.WindLDROptions
{
    /// <summary>
    /// Display preferences of the ladder editor: cell sizes in pixels, fonts, colours and what is
    /// shown. One shared object lives in WindLDROptionsData.LadderPreferences; a new object holds
    /// the default values (the options dialog uses one to reset its controls).
    /// </summary>
    public class LadderPreferences
    {
        #region Private Variables

        /// <summary>
        /// Number of average characters the reference area (the rung number column at the left
        /// of each rung) is wide; it holds the word "Rung" and a rung number.
        /// </summary>
        private const int ReferenceAreaCharacters = 6;
        /// <summary>
        /// Lines under a coil for its device address or tag name.
        /// </summary>
        private const int SymbolLinesPerCoil = 1;
        /// <summary>
        /// User-defined macro programs use the internal numbers 10000 to 19999 as program ID (see
        /// GlobalFunctions.IsUserDefineMacroNo).
        /// </summary>
        private const int UserDefineMacroStartNo = 10000;
        private const int UserDefineMacroEndNo = 19999;

        private Font rungFont;
        private Font zoomRungFont;
        private float zoomFactor = 1;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates preferences holding the default values.
        /// </summary>
        public LadderPreferences()
        {
            CoilWidth = 70;
            CoilHeight = 20;
            LadderLineWidth = 1;
            CommentLinesPerCoil = 2;
            LadderLineSeperator = 1;
            RungSeperatorHeight = 1;
            CommentWidth = 70;
            RPRColumnNo = 10;
            IsRPRFixed = false;
            CanShowContinuousRung = false;
            CanDisplayLadderDiagram = true;
            CanDisplayRungComment = true;
            CanDisplayMnemonics = false;
            CanDisplayMachineCode = false;
            CanShowTagName = true;
            CanShowAllocationNumber = false;
            IsIMEDisabled = false;
            IsTagNameAutoCompleteChecked = true;
            IsHostNameValidationChecked = true;
            IsEmailValidationChecked = true;
            UseDefaultColor = true;
            ZoomFactorModConfEditor = 1;
            ClientSize = new Size(1024, 700);

            LadderLineColor = Color.Black;
            LineNumberColor = Color.Gray;
            CoilNameColor = Color.Black;
            MonitoredValueColor = Color.Blue;
            RungIndexColor = Color.Black;
            CursorBorderColor = Color.Blue;
            CursorBackColor = Color.LightSteelBlue;
            TagColor = Color.DarkGreen;
            HighlightMonitorColor = Color.Lime;
            HighlightOnlineEditColor = Color.Yellow;
            HighlightSimulationColor = Color.Lime;
            UserDefinedMacroColor = Color.Blue;
            CommentRungColor = Color.Gray;

            // 9 points: a box name such as "CNT C0000" fits one coil width on one line.
            RungFont = new Font(SystemFonts.DefaultFont.FontFamily, 9, FontStyle.Regular);
        }

        #endregion

        #region Sizes

        /// <summary>Width of a coil (one ladder cell without its line) in pixels.</summary>
        public uint CoilWidth { get; set; }

        /// <summary>Height of a coil in pixels.</summary>
        public uint CoilHeight { get; set; }

        /// <summary>Width of the ladder lines in pixels.</summary>
        public uint LadderLineWidth { get; set; }

        /// <summary>Lines of device comment shown above each coil.</summary>
        public uint CommentLinesPerCoil { get; set; }

        /// <summary>Empty character lines between two ladder lines of a rung.</summary>
        public uint LadderLineSeperator { get; set; }

        /// <summary>Character lines between two rungs (0 hides the rung separator).</summary>
        public uint RungSeperatorHeight { get; set; }

        /// <summary>Width of the comment area in pixels.</summary>
        public uint CommentWidth { get; set; }

        /// <summary>Column of the right power rail when the number of columns is fixed.</summary>
        public int RPRColumnNo { get; set; }

        /// <summary>Columns printed on one page; 0 or less means no limit.</summary>
        public int NumberofColumnsPerPage { get; set; }

        /// <summary>Size of the visible area of the ladder editor (set by the window showing it).</summary>
        public Size ClientSize { get; set; }

        /// <summary>
        /// Zoom of the ladder editor (1 is 100 %). Changing it rebuilds ZoomRungFont.
        /// </summary>
        public float ZoomFactor
        {
            get
            {
                return zoomFactor;
            }
            set
            {
                zoomFactor = value;
                UpdateZoomRungFont();
            }
        }

        /// <summary>Zoom of the module configuration editor (1 is 100 %).</summary>
        public float ZoomFactorModConfEditor { get; set; }

        #endregion

        #region Fonts

        /// <summary>
        /// Font of the ladder texts. Setting it also sets the average character height and width
        /// and rebuilds ZoomRungFont.
        /// </summary>
        public Font RungFont
        {
            get
            {
                return rungFont;
            }
            set
            {
                rungFont = value;
                AvrageCharacterHeight = rungFont.Height;
                // The average of the letters and digits the ladder shows.
                const string sample = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
                using (Bitmap bitmap = new Bitmap(1, 1))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    AvrageCharacterWidth = graphics.MeasureString(sample, rungFont, PointF.Empty, StringFormat.GenericTypographic).Width / sample.Length;
                }
                UpdateZoomRungFont();
            }
        }

        /// <summary>
        /// The font of the ladder texts on the editor, whose drawing is scaled by ZoomFactor (so the
        /// texts grow with the diagram).
        /// </summary>
        public Font ZoomRungFont
        {
            get
            {
                return zoomRungFont;
            }
        }

        /// <summary>Height of one character line of RungFont in pixels.</summary>
        public float AvrageCharacterHeight { get; set; }

        /// <summary>Average width of one character of RungFont in pixels.</summary>
        public float AvrageCharacterWidth { get; private set; }

        #endregion

        #region What is shown

        /// <summary>True when the right power rail stands at a fixed column (RPRColumnNo).</summary>
        public bool IsRPRFixed { get; set; }

        /// <summary>True when a rung wider than the fixed columns continues on the next line.</summary>
        public bool CanShowContinuousRung { get; set; }

        public bool CanDisplayLadderDiagram { get; set; }

        public bool CanDisplayRungComment { get; set; }

        public bool CanDisplayMnemonics { get; set; }

        /// <summary>Shows the machine code (only in debug mode).</summary>
        public bool CanDisplayMachineCode { get; set; }

        /// <summary>Shows tag names under the coils; the opposite of CanShowAllocationNumber.</summary>
        public bool CanShowTagName { get; set; }

        /// <summary>Shows allocation numbers under the coils; the opposite of CanShowTagName.</summary>
        public bool CanShowAllocationNumber { get; set; }

        public bool IsIMEDisabled { get; set; }

        public bool IsTagNameAutoCompleteChecked { get; set; }

        public bool IsHostNameValidationChecked { get; set; }

        public bool IsEmailValidationChecked { get; set; }

        /// <summary>Set while the rung being drawn is commented out.</summary>
        public bool RungCommentFlag { get; set; }

        /// <summary>Draws the continuation line of the current rung in the print preview.</summary>
        public bool ContiLineForCurrRungInPrintPreview { get; set; }

        /// <summary>Draws rung comments in the default (black) colour.</summary>
        public bool UseDefaultColor { get; set; }

        #endregion

        #region Colours

        public Color LadderLineColor { get; set; }

        public Color LineNumberColor { get; set; }

        public Color CoilNameColor { get; set; }

        public Color MonitoredValueColor { get; set; }

        public Color RungIndexColor { get; set; }

        public Color CursorBorderColor { get; set; }

        public Color CursorBackColor { get; set; }

        /// <summary>Colour of device addresses and tag names.</summary>
        public Color TagColor { get; set; }

        public Color HighlightMonitorColor { get; set; }

        public Color HighlightOnlineEditColor { get; set; }

        public Color HighlightSimulationColor { get; set; }

        public Color UserDefinedMacroColor { get; set; }

        /// <summary>Colour of rungs that are commented out.</summary>
        public Color CommentRungColor { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// True when the program is a user-defined macro, whose devices show the comment of the
        /// macro argument above their own comment.
        /// </summary>
        /// <param name="programID">ID of the program drawn</param>
        public bool NeedsShowingUmacroArgumentComment(int programID)
        {
            return programID >= UserDefineMacroStartNo && programID <= UserDefineMacroEndNo;
        }

        /// <summary>
        /// Comment lines above a coil. A user-defined macro shows the argument comment and the
        /// device comment, each with CommentLinesPerCoil lines.
        /// </summary>
        /// <param name="programID">ID of the program drawn</param>
        public uint GetCommentLinesPerCoil(int programID)
        {
            return NeedsShowingUmacroArgumentComment(programID) ? CommentLinesPerCoil * 2 : CommentLinesPerCoil;
        }

        /// <summary>
        /// Half of the comment lines above a coil: the upper half of a user-defined macro's
        /// comment area holds the argument comment.
        /// </summary>
        /// <param name="programID">ID of the program drawn</param>
        public int GetHalfCommentLinesPerCoil(int programID)
        {
            return (int)(GetCommentLinesPerCoil(programID) / 2);
        }

        /// <summary>
        /// Lines under a coil for its device address or tag name.
        /// </summary>
        /// <param name="programID">ID of the program drawn</param>
        public uint GetSymbolLinesPerCoil(int programID)
        {
            return SymbolLinesPerCoil;
        }

        /// <summary>
        /// Height of one ladder line in pixels: the coil plus its comment lines, its symbol lines
        /// and the separator lines, each one character high.
        /// </summary>
        /// <param name="programID">ID of the program drawn</param>
        public float GetRungElementHeight(int programID)
        {
            return CoilHeight + (GetCommentLinesPerCoil(programID) + GetSymbolLinesPerCoil(programID) + LadderLineSeperator) * AvrageCharacterHeight;
        }

        /// <summary>
        /// Width of one ladder column in pixels: a coil and a line.
        /// </summary>
        public uint GetRungElementWidth()
        {
            return CoilWidth + LadderLineWidth;
        }

        /// <summary>
        /// The reference area at the left of each rung, where the rung number is drawn; X is its
        /// width, so the ladder starts at X.
        /// </summary>
        public Point GetReferenceArea()
        {
            return new Point((int)Math.Ceiling(AvrageCharacterWidth * ReferenceAreaCharacters), 0);
        }

        #endregion

        #region Private Methods

        private void UpdateZoomRungFont()
        {
            if (rungFont != null)
            {
                zoomRungFont = new Font(rungFont.FontFamily, rungFont.Size, rungFont.Style, rungFont.Unit);
            }
        }

        #endregion
    }
}
