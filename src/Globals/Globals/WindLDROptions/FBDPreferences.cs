using System;
using System.Drawing;
using FBD.CommonEnumerations;
using WindLDR.Globals.INIFileHandler;

namespace Globals.Globals.WindLDROptions
{
    /// <summary>
    /// Display preferences of the function block diagram editor (texts shown, colours, grid),
    /// kept in the [FBDPreferences] section of WINDLDR.ini. A new object holds the default
    /// values, the same ones the options dialog's "default" button shows.
    /// </summary>
    public class FBDPreferences
    {
        #region Private Variables

        private const string Section = "FBDPreferences";

        #endregion

        #region Constructor

        /// <summary>
        /// Creates preferences holding the default values.
        /// </summary>
        public FBDPreferences()
        {
            ShowComment = true;
            ShowFBDTagName = true;
            // FromArgb(int) reads 0xAARRGGBB, so these negative values are opaque colours.
            EditorBackGroundColor = Color.FromArgb(-2694932);
            CommentColor = Color.FromArgb(-16775739);
            DeviceAddressColor = Color.FromArgb(-16777216);
            TextColor = Color.FromArgb(-16777216);
            FunctionBlockColor = Color.FromArgb(-3539053);
            TerminalsColor = Color.FromArgb(-877);
            LineDividerColor = Color.Black;
            GridColor = Color.FromArgb(-16777216);
            GridStyle = GridStyle.Plane;
            GridSize = new Size(20, 20);
        }

        #endregion

        #region Properties

        public bool ShowComment { get; set; }

        public bool ShowFBDTagName { get; set; }

        public Color EditorBackGroundColor { get; set; }

        public Color CommentColor { get; set; }

        public Color DeviceAddressColor { get; set; }

        public Color TextColor { get; set; }

        public Color FunctionBlockColor { get; set; }

        public Color TerminalsColor { get; set; }

        /// <summary>Colour of the dividing lines drawn inside function blocks.</summary>
        public Color LineDividerColor { get; set; }

        public Color GridColor { get; set; }

        public GridStyle GridStyle { get; set; }

        /// <summary>Horizontal and vertical distance of the grid points in pixels.</summary>
        public Size GridSize { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the preferences from the INI file; a missing key keeps its current value.
        /// </summary>
        public void ReadIniSettings(INIFile iniFile)
        {
            ShowComment = iniFile.ReadValue(Section, "ShowComment", ShowComment);
            ShowFBDTagName = iniFile.ReadValue(Section, "ShowFBDTagName", ShowFBDTagName);
            EditorBackGroundColor = Color.FromArgb(iniFile.ReadValue(Section, "EditorBackGroundColor", EditorBackGroundColor.ToArgb()));
            CommentColor = Color.FromArgb(iniFile.ReadValue(Section, "CommentColor", CommentColor.ToArgb()));
            DeviceAddressColor = Color.FromArgb(iniFile.ReadValue(Section, "DeviceAddressColor", DeviceAddressColor.ToArgb()));
            TextColor = Color.FromArgb(iniFile.ReadValue(Section, "TextColor", TextColor.ToArgb()));
            FunctionBlockColor = Color.FromArgb(iniFile.ReadValue(Section, "FunctionBlockColor", FunctionBlockColor.ToArgb()));
            TerminalsColor = Color.FromArgb(iniFile.ReadValue(Section, "TerminalsColor", TerminalsColor.ToArgb()));
            GridColor = Color.FromArgb(iniFile.ReadValue(Section, "GridColor", GridColor.ToArgb()));
            GridStyle gridStyle;
            if (Enum.TryParse(iniFile.ReadValue(Section, "GridStyle", GridStyle.ToString()), out gridStyle))
            {
                GridStyle = gridStyle;
            }
            GridSize = new Size(iniFile.ReadValue(Section, "GridWidth", GridSize.Width), iniFile.ReadValue(Section, "GridHeight", GridSize.Height));
        }

        /// <summary>
        /// Saves the preferences to the INI file.
        /// </summary>
        public void WriteIniSettings(INIFile iniFile)
        {
            iniFile.WriteValue(Section, "ShowComment", ShowComment.ToString());
            iniFile.WriteValue(Section, "ShowFBDTagName", ShowFBDTagName.ToString());
            iniFile.WriteValue(Section, "EditorBackGroundColor", EditorBackGroundColor.ToArgb().ToString());
            iniFile.WriteValue(Section, "CommentColor", CommentColor.ToArgb().ToString());
            iniFile.WriteValue(Section, "DeviceAddressColor", DeviceAddressColor.ToArgb().ToString());
            iniFile.WriteValue(Section, "TextColor", TextColor.ToArgb().ToString());
            iniFile.WriteValue(Section, "FunctionBlockColor", FunctionBlockColor.ToArgb().ToString());
            iniFile.WriteValue(Section, "TerminalsColor", TerminalsColor.ToArgb().ToString());
            iniFile.WriteValue(Section, "GridColor", GridColor.ToArgb().ToString());
            iniFile.WriteValue(Section, "GridStyle", GridStyle.ToString());
            iniFile.WriteValue(Section, "GridWidth", GridSize.Width.ToString());
            iniFile.WriteValue(Section, "GridHeight", GridSize.Height.ToString());
        }

        #endregion
    }
}
