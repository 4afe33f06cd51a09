/*
 * Holds layout settings for a tabular display as plain get/set pairs over private fields. It
 * covers column widths and show/hide flags for a set of unprefixed columns, a parallel
 * Fbd-prefixed set, a screen and part set, and one header height. Every width and the header
 * height start at 100, and every flag starts true, so a new instance shows all columns at equal
 * width. No setter checks its value, so zero or negative widths are stored as given, and any range
 * rule is left to the code that draws the columns.
 */
namespace Config.Core
{
    public class CRWDisplaySettings
    {
        #region init variables
        /// <summary>
        /// Widths for the unprefixed column set, one for each column exposed by the matching
        /// property below; each starts at 100 until a caller overrides it.
        /// </summary>
        private int programNameWidth = 100;
        private int rungWidth = 100;
        private int lineWidth = 100;
        private int symbolWidth = 100;
        private int tagNameWidth = 100;
        private int dataTypeWidth = 100;
        private int repeatWidth = 100;
        private int commentWidth = 100;

        /// <summary>
        /// Widths for the Fbd column set. fbdDeviceAddrWidth is exposed as FbdDeviceAddressWidth,
        /// so this field and its property have different names.
        /// </summary>
        private int fbdProgramNameWidth = 100;
        private int fbdBlockTypeWidth = 100;
        private int fbdDataTypeWidth = 100;
        private int fbdParameterWidth = 100;
        private int fbdDeviceAddrWidth = 100;

        /// <summary>
        /// Visibility flags, all true by default. The Coulmn spelling is also part of the public
        /// property names, so any caller that refers to these properties must use that spelling
        /// exactly.
        /// </summary>
        private bool showProgramNameColumn = true;
        private bool showRungCoulmn = true;
        private bool showLineCoulmn = true;
        private bool showSymbolCoulmn = true;
        private bool showTagNameCoulmn = true;
        private bool showDataTypeCoulmn = true;
        private bool showRepeatCoulmn = true;
        private bool showCommentCoulmn = true;
        private bool fbdShowProgramNameColumn = true;
        private bool fbdShowDataTypeCoulmn = true;
        private bool fbdshowBlockTypeCoulmn = true;
        private bool fbdshowParameterCoulmn = true;
        private bool fbdShowDeviceAddrColumn = true;

        /// <summary>
        /// Widths and visibility flags for the screen type, screen number and part name columns,
        /// with the same defaults as the other groups.
        /// </summary>
        private int screenTypeWidth = 100;
        private int screenNoWidth = 100;
        private int partNameWidth = 100;
        private bool showScreenTypeColumn = true;
        private bool showScreenNoColumn = true;
        private bool showPartNameCoulmn = true;
        /// <summary>
        /// Header height, stored apart from the column widths and also defaulting to 100; it has no
        /// matching show flag.
        /// </summary>
        private int crwHeaderHeight = 100;
        #endregion

        /// <summary>
        /// Does nothing. All defaults come from the field initializers above, which run before this
        /// body, so a default value is changed there.
        /// </summary>
        public CRWDisplaySettings()
        {
        }

        #region set/ get property
        /// <summary>
        /// Colum width for program name
        /// </summary>
        public int ProgramNameWidth
        {
            get { return programNameWidth; }
            set { programNameWidth = value; }
        }
        /// <summary>
        /// Colum width for Rung Count
        /// </summary>
        public int RungWidth
        {
            get { return rungWidth; }
            set { rungWidth = value; }
        }
        /// <summary>
        /// Colum width for Line Count
        /// </summary>
        public int LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; }
        }
        /// <summary>
        /// Colum width for Symbol
        /// </summary>
        public int SymbolWidth
        {
            get { return symbolWidth; }
            set { symbolWidth = value; }
        }
        /// <summary>
        /// Colum width for TagName
        /// </summary>
        public int TagNameWidth
        {
            get { return tagNameWidth; }
            set { tagNameWidth = value; }
        }
        /// <summary>
        /// Colum width for DataType
        /// </summary>
        public int DataTypeWidth
        {
            get { return dataTypeWidth; }
            set { dataTypeWidth = value; }
        }
        /// <summary>
        /// Colum width for Repeat
        /// </summary>
        public int RepeatWidth
        {
            get { return repeatWidth; }
            set { repeatWidth = value; }
        }
        /// <summary>
        /// Colum width for Comment
        /// </summary>
        public int CommentWidth
        {
            get { return commentWidth; }
            set { commentWidth = value; }
        }
        /// <summary>
        /// Show flags for the unprefixed columns. Each pairs with the width property of the same
        /// column above, and hiding a column leaves its stored width unchanged.
        /// </summary>
        public bool ShowProgramNameColumn
        {
            get { return showProgramNameColumn; }
            set { showProgramNameColumn = value; }
        }
        public bool ShowRungCoulmn
        {
            get { return showRungCoulmn; }
            set { showRungCoulmn = value; }
        }
        public bool ShowLineCoulmn
        {
            get { return showLineCoulmn; }
            set { showLineCoulmn = value; }
        }
        public bool ShowSymbolCoulmn
        {
            get { return showSymbolCoulmn; }
            set { showSymbolCoulmn = value; }
        }
        public bool ShowTagNameCoulmn
        {
            get { return showTagNameCoulmn; }
            set { showTagNameCoulmn = value; }
        }
        public bool ShowDataTypeCoulmn
        {
            get { return showDataTypeCoulmn; }
            set { showDataTypeCoulmn = value; }
        }
        public bool ShowRepeatCoulmn
        {
            get { return showRepeatCoulmn; }
            set { showRepeatCoulmn = value; }
        }
        public bool ShowCommentCoulmn
        {
            get { return showCommentCoulmn; }
            set { showCommentCoulmn = value; }
        }

        /// <summary>
        /// Fbd widths are independent of the unprefixed widths; setting FbdProgramNameWidth does
        /// not change ProgramNameWidth, and the reverse holds too.
        /// </summary>
        public int FbdProgramNameWidth
        {
            get { return fbdProgramNameWidth; }
            set { fbdProgramNameWidth = value; }
        }

        public int FbdBlockTypeWidth
        {
            get { return fbdBlockTypeWidth; }
            set { fbdBlockTypeWidth = value; }
        }

        public int FbdDeviceAddressWidth
        {
            get { return fbdDeviceAddrWidth; }
            set { fbdDeviceAddrWidth = value; }
        }
        public int FbdDataTypeWidth
        {
            get { return fbdDataTypeWidth; }
            set { fbdDataTypeWidth = value; }
        }

        public int FbdParameterWidth
        {
            get { return fbdParameterWidth; }
            set { fbdParameterWidth = value; }
        }

        public bool FbdShowProgramNameColumn
        {
            get { return fbdShowProgramNameColumn; }
            set { fbdShowProgramNameColumn = value; }
        }

        public bool FbdShowDataTypeCoulmn
        {
            get { return fbdShowDataTypeCoulmn; }
            set { fbdShowDataTypeCoulmn = value; }
        }
        /// <summary>
        /// Backed by fbdshowBlockTypeCoulmn, whose lower-case s differs from the other Fbd flag
        /// fields.
        /// </summary>
        public bool FbdShowBlockTypeCoulmn
        {
            get { return fbdshowBlockTypeCoulmn; }
            set { fbdshowBlockTypeCoulmn = value; }
        }

        public bool FbdShowParameterCoulmn
        {
            get { return fbdshowParameterCoulmn; }
            set { fbdshowParameterCoulmn = value; }
        }

        public bool FbdShowDeviceAddrColumn
        {
            get { return fbdShowDeviceAddrColumn; }
            set { fbdShowDeviceAddrColumn = value; }
        }

        /// <summary>
        /// Screen column widths. Like every other setter here, these store the value without any
        /// bound check.
        /// </summary>
        public int ScreenTypeWidth
        {
            get { return screenTypeWidth; }
            set { screenTypeWidth = value; }
        }
        public int ScreenNoWidth
        {
            get { return screenNoWidth; }
            set { screenNoWidth = value; }
        }
        public int PartNameWidth
        {
            get { return partNameWidth; }
            set { partNameWidth = value; }
        }
        public bool ShowScreenTypeColumn
        {
            get { return showScreenTypeColumn; }
            set { showScreenTypeColumn = value; }
        }
        public bool ShowScreenNoColumn
        {
            get { return showScreenNoColumn; }
            set { showScreenNoColumn = value; }
        }
        public bool ShowPartNameCoulmn
        {
            get { return showPartNameCoulmn; }
            set { showPartNameCoulmn = value; }
        }
        public int CRWHeaderHeight
        {
            get { return crwHeaderHeight; }
            set { crwHeaderHeight = value; }
        }
        #endregion
    }
}
