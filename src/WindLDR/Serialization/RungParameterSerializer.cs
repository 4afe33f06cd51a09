/*
 * Loads and saves ladder display preferences, colors and the rung font through an INI file
 * obtained by name from INICollection. Reading passes each setting's current value as the default,
 * so a missing key leaves that setting unchanged. Stored colors whose ARGB value is 0 are treated
 * as unset and are replaced from WINDLDR.ini in the application path, or by a fixed color. Reading
 * also sets the background and text colors held in GlobalObjects, and writing saves the background
 * color from there, using the same sections and keys as the reader.
 */
using System;
using System.Windows.Forms;
using System.IO;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.INIFileHandler;
using System.Drawing;
using WindLDR.Globals.Objects;

namespace WindLDR.Serialization
{
    class RungParameterSerializer
    {
        /// <summary>
        /// Fills the ladder preferences taken from WindLDROptionsData.LadderPreferences with values
        /// from the named INI file. Numeric keys are read as doubles and cast to uint. Flags are
        /// read as integers, and any nonzero value means true; for example Mnemonics=2 turns
        /// mnemonics on.
        /// </summary>
        public void ReadRungParamters(string fileName)
        {
            String strtemp = String.Empty;
            INIFile m_WindLDRPrefINI = INICollection.Instance.GetINIFile(fileName);
            LadderPreferences cleanup = WindLDROptionsData.LadderPreferences;
            // The cast to uint truncates toward zero, so Height=12.7 gives 12.
            cleanup.CoilHeight = (uint)m_WindLDRPrefINI.ReadValue("Coil", "Height", (Double)cleanup.CoilHeight);
            cleanup.CoilWidth = (uint)m_WindLDRPrefINI.ReadValue("Coil", "Width", (Double)cleanup.CoilWidth);
            cleanup.CanDisplayLadderDiagram = 0 != m_WindLDRPrefINI.ReadValue("Display", "Ladder Diagram",
                                                                    Convert.ToUInt16(cleanup.CanDisplayLadderDiagram));
            cleanup.CanDisplayRungComment = 0 != m_WindLDRPrefINI.ReadValue("Display", "Rung Comment",
                                                                              Convert.ToUInt16(cleanup.
                                                                                               CanDisplayRungComment));
            cleanup.CanDisplayMnemonics = 0 != m_WindLDRPrefINI.ReadValue("Display", "Mnemonics",
                                                                           Convert.ToUInt16(cleanup.
                                                                                            CanDisplayMnemonics));
            cleanup.CanDisplayMachineCode = 0 != m_WindLDRPrefINI.ReadValue("Display", "Machine Code",
                                                                             Convert.ToUInt16(cleanup.
                                                                                              CanDisplayMachineCode));
            cleanup.CommentLinesPerCoil = (uint)m_WindLDRPrefINI.ReadValue("Display", "Comment Lines",
                                                               (Double)cleanup.CommentLinesPerCoil);
            cleanup.LadderLineSeperator = (uint)m_WindLDRPrefINI.ReadValue("Display", "Ladder Separator Lines",
                                                                (Double)cleanup.LadderLineSeperator);
            cleanup.LadderLineWidth = (uint)m_WindLDRPrefINI.ReadValue("Display", "Line Width",
                                                            (Double)cleanup.LadderLineWidth);
            cleanup.RungSeperatorHeight = (uint)m_WindLDRPrefINI.ReadValue("Display", "Rung Separator Lines", (Double)cleanup.RungSeperatorHeight);
            cleanup.CommentWidth = (uint)m_WindLDRPrefINI.ReadValue("Display", "Comment Width",(Double)cleanup.CommentWidth);
            cleanup.CanShowTagName = 0 != m_WindLDRPrefINI.ReadValue("Display", "Show Tag Name", Convert.ToUInt16(cleanup.CanShowTagName));
            cleanup.CanShowAllocationNumber = 0 != m_WindLDRPrefINI.ReadValue("Display", "Show Allocation Number", Convert.ToUInt16(cleanup.CanShowAllocationNumber));
            // A color is stored as its signed ARGB integer, and FromArgb turns it back into a
            // color, alpha included.
            cleanup.UserDefinedMacroColor = Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display", "UserDefinedColor", Color.Blue.ToArgb()));
            // For an unnamed color, Name is its ARGB value in hex, so "0" means a stored value of
            // 0, which is read as unset. This color falls back to blue, with no lookup in
            // WINDLDR.ini.
            if (cleanup.UserDefinedMacroColor.Name.Equals("0"))
            {
                cleanup.UserDefinedMacroColor = Color.Blue;
            }


            // The RPR flag goes through a string. The current value becomes "1" or "0" as the
            // default, and any stored text other than exactly "0" yields true, so "false" or "no"
            // would turn it on.
            strtemp = cleanup.IsRPRFixed == true ? "1" : "0";
            strtemp = m_WindLDRPrefINI.ReadValue("Display", "RPR Fixed", strtemp);
            cleanup.IsRPRFixed = strtemp.Equals("0") ? false : true;  
            cleanup.RPRColumnNo = m_WindLDRPrefINI.ReadValue("Display", "RPR Column", cleanup.RPRColumnNo);
            cleanup.CanShowContinuousRung = 0 != m_WindLDRPrefINI.ReadValue("Display", "Continuous Rung",
                                                                  Convert.ToUInt16(cleanup.CanShowContinuousRung));

            // Fallback colors come from WINDLDR.ini in the application path. Its sections are
            // loaded once here and are used only by the color checks below.
            String nsspath = ConfigurationManager.ApplicationPath;
            String fname = nsspath + Path.DirectorySeparatorChar + "WINDLDR.ini";
            // This stays null when WINDLDR.ini does not exist. The fallbacks below then keep the
            // stored value, except the background, which becomes white.
            INIFile m_DefaultINIFile = null;
            if (File.Exists(fname))
            {
                m_DefaultINIFile = new INIFile(fname);
                m_DefaultINIFile.ReadSections();
            }

            // The background defaults to white rather than to the current global value, so a
            // missing key resets it to white.
            GlobalObjects.BackgroundColor = Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display", "BackGroundColor",
                                                                          Color.White.ToArgb()));
            if (GlobalObjects.BackgroundColor.Name.Equals("0"))
            {
                // When the user file holds 0, the background is read from WINDLDR.ini, or set to
                // white if that file is absent. A 0 found in WINDLDR.ini is not checked again.
                GlobalObjects.BackgroundColor = m_DefaultINIFile == null ? Color.White : Color.FromArgb(m_DefaultINIFile.ReadValue("Display", "BackGroundColor", Color.White.ToArgb()));
            }


            // Each remaining color follows one pattern. It is read from the user file with the
            // current color as default, and if the result is ARGB 0 and WINDLDR.ini exists, the
            // same key is read there. The second read's default is that 0 value, so a key missing
            // from both files leaves the color at 0. Example: LineColor=0 in the user file and
            // LineColor=-16777216 in WINDLDR.ini give opaque black.
            cleanup.RungIndexColor = Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display", "RungNumbersColor",
                                                                    cleanup.RungIndexColor.ToArgb()));
            if (cleanup.RungIndexColor.Name.Equals("0") && m_DefaultINIFile != null)
            {
                cleanup.RungIndexColor = Color.FromArgb(m_DefaultINIFile.ReadValue("Display", "RungNumbersColor", cleanup.RungIndexColor.ToArgb()));
            }

            cleanup.LadderLineColor = Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display", "LineColor",
                                                                    cleanup.LadderLineColor.ToArgb()));
            if (cleanup.LadderLineColor.Name.Equals("0") && m_DefaultINIFile != null)
            {
                cleanup.LadderLineColor = Color.FromArgb(m_DefaultINIFile.ReadValue("Display", "LineColor", cleanup.LadderLineColor.ToArgb()));
            }


            cleanup.LineNumberColor = Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display", "LineNumberColor",
                                                                     cleanup.LineNumberColor.ToArgb()));
            if (cleanup.LineNumberColor.Name.Equals("0") && m_DefaultINIFile != null)
            {
                cleanup.LineNumberColor = Color.FromArgb(m_DefaultINIFile.ReadValue("Display", "LineNumberColor", cleanup.LineNumberColor.ToArgb()));
            }


            cleanup.CursorBorderColor = Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display", "CursorBorderColor",
                                                                       cleanup.CursorBorderColor.ToArgb()));
            if (cleanup.CursorBorderColor.Name.Equals("0") && m_DefaultINIFile != null)
            {
                cleanup.CursorBorderColor = Color.FromArgb(m_DefaultINIFile.ReadValue("Display", "CursorBorderColor", cleanup.CursorBorderColor.ToArgb()));
            }


            cleanup.CursorBackColor = Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display", "CursorBackColor",
                                                                     cleanup.CursorBackColor.ToArgb()));
            if (cleanup.CursorBackColor.Name.Equals("0") && m_DefaultINIFile != null)
            {
                cleanup.CursorBackColor = Color.FromArgb(m_DefaultINIFile.ReadValue("Display", "CursorBackColor", cleanup.CursorBackColor.ToArgb()));
            }


            cleanup.CoilNameColor = Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display", "TestColor",
                                                                  cleanup.CoilNameColor.ToArgb()));
            if (cleanup.CoilNameColor.Name.Equals("0") && m_DefaultINIFile != null)
            {
                cleanup.CoilNameColor = Color.FromArgb(m_DefaultINIFile.ReadValue("Display", "TestColor", cleanup.CoilNameColor.ToArgb()));
            }

            // The text color shared through GlobalObjects follows the coil name color, which is
            // read under the key TestColor.
            GlobalObjects.TextColor = cleanup.CoilNameColor;


            cleanup.TagColor = Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display", "DeviceAddressColor",
                                                             cleanup.TagColor.ToArgb()));
            if (cleanup.TagColor.Name.Equals("0") && m_DefaultINIFile != null)
            {
                cleanup.TagColor = Color.FromArgb(m_DefaultINIFile.ReadValue("Display", "DeviceAddressColor", cleanup.TagColor.ToArgb()));
            }


            cleanup.MonitoredValueColor = Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display", "MonitoredValueColor",
                                                                        cleanup.MonitoredValueColor.ToArgb()));
            if (cleanup.MonitoredValueColor.Name.Equals("0") && m_DefaultINIFile != null)
            {
                cleanup.MonitoredValueColor = Color.FromArgb(m_DefaultINIFile.ReadValue("Display", "MonitoredValueColor", cleanup.MonitoredValueColor.ToArgb()));
            }


            cleanup.HighlightMonitorColor = Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display", "MonitorHighlightColor",
                                                                           cleanup.HighlightMonitorColor.ToArgb()));
            if (cleanup.HighlightMonitorColor.Name.Equals("0") && m_DefaultINIFile != null)
            {
                cleanup.HighlightMonitorColor = Color.FromArgb(m_DefaultINIFile.ReadValue("Display", "MonitorHighlightColor", cleanup.HighlightMonitorColor.ToArgb()));
            }


            cleanup.HighlightOnlineEditColor =
               Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display", "OnlineEditHighlightColor",
                                               cleanup.HighlightOnlineEditColor.ToArgb()));
            if (cleanup.HighlightOnlineEditColor.Name.Equals("0") && m_DefaultINIFile != null)
            {
                cleanup.HighlightOnlineEditColor = Color.FromArgb(m_DefaultINIFile.ReadValue("Display", "OnlineEditHighlightColor", cleanup.HighlightOnlineEditColor.ToArgb()));
            }


            cleanup.HighlightSimulationColor = Color.FromArgb(m_WindLDRPrefINI.ReadValue("Display",
                                                                        "SimulationHighlightColor",
                                                                        cleanup.HighlightSimulationColor.ToArgb()));
            if (cleanup.HighlightSimulationColor.Name.Equals("0") && m_DefaultINIFile != null)
            {
                cleanup.HighlightSimulationColor = Color.FromArgb(m_DefaultINIFile.ReadValue("Display", "SimulationHighlightColor", cleanup.HighlightSimulationColor.ToArgb()));
            }


            // The current rung font supplies the defaults. Its size is rounded to an integer, so
            // 9.75 becomes 10, and each style becomes 1 or 0.
            String fontName = cleanup.RungFont.FontFamily.Name.ToString();
            int fontHeight = Convert.ToInt32(cleanup.RungFont.Size);
            uint isItalic = Convert.ToUInt32(cleanup.RungFont.Italic);
            uint isBlod = Convert.ToUInt32(cleanup.RungFont.Bold);
            uint isUnderLine = Convert.ToUInt32(cleanup.RungFont.Underline);
            fontName = m_WindLDRPrefINI.ReadValue("Font", "FaceName", fontName);
            // Style flags are read as unsigned integers, and any nonzero value later adds that
            // style.
            fontHeight = m_WindLDRPrefINI.ReadValue("Font", "Height", fontHeight);
            isBlod = m_WindLDRPrefINI.ReadValue("Font", "Bold", isBlod);
            isItalic = m_WindLDRPrefINI.ReadValue("Font", "Italic", isItalic);
            isUnderLine = m_WindLDRPrefINI.ReadValue("Font", "UnderLine", isUnderLine);

            Font rungFont = null;
            // This first font only tests whether the name and height can form a font. It is
            // replaced in the finally block either way.
            try
            {
                rungFont = new Font(fontName,
                            Convert.ToSingle(fontHeight), FontStyle.Regular);
            }
            catch
            {
                // On failure the face name falls back to the system default family at size 10.
                // The name and size carry forward, because the finally block rebuilds the font with
                // fontName and fontHeight.
                rungFont = new Font(SystemFonts.DefaultFont.FontFamily, 10, FontStyle.Regular);
                fontName = SystemFonts.DefaultFont.Name;
                fontHeight = 10;
            }
            finally
            {
                // Runs after either branch and builds the final font from fontName and fontHeight,
                // adding each style whose stored value is nonzero. For example, Bold=1, Italic=0
                // and UnderLine=1 give Bold | Underline. If this constructor throws, the exception
                // leaves the method and the preferences keep their old font.
                FontStyle isBold = FontStyle.Regular;
                if (isBlod != 0)
                {
                    isBold |= FontStyle.Bold;
                }
                if (isItalic != 0)
                {
                    isBold |= FontStyle.Italic;
                }
                if (isUnderLine != 0)
                {
                    isBold |= FontStyle.Underline;
                }
                rungFont = new Font(fontName,
                                       Convert.ToSingle(fontHeight), isBold);
                cleanup.RungFont = rungFont;
                // The average character height is taken from the font's line height in pixels, so
                // it follows the chosen face, size and style.
                cleanup.AvrageCharacterHeight = rungFont.Height;
            }
        }

        /// <summary>
        /// Writes the ladder preferences, the global background color and the rung font to the
        /// named INI file under the keys ReadRungParamters uses. Flags are written as 0 or 1, and
        /// colors as signed decimal ARGB integers.
        /// </summary>
        public void WriteRungParamters(string fileName)
        {
            String str1 = String.Empty;
            INIFile m_WindLDRPrefINI = INICollection.Instance.GetINIFile(fileName);
            LadderPreferences cleanup = WindLDROptionsData.LadderPreferences;
            // The coil sizes are written as full uint text. The Display numbers below pass through
            // Convert.ToUInt16, which throws OverflowException above 65535 and stops the remaining
            // writes.
            m_WindLDRPrefINI.WriteValue("Coil", "Height", cleanup.CoilHeight.ToString());
            m_WindLDRPrefINI.WriteValue("Coil", "Width", cleanup.CoilWidth.ToString());
            m_WindLDRPrefINI.WriteValue("Display", "Ladder Diagram", Convert.ToUInt16(cleanup.CanDisplayLadderDiagram).ToString());
            m_WindLDRPrefINI.WriteValue("Display", "Rung Comment", Convert.ToUInt16(cleanup.CanDisplayRungComment).ToString());
            m_WindLDRPrefINI.WriteValue("Display", "Mnemonics", Convert.ToUInt16(cleanup.CanDisplayMnemonics).ToString());
            m_WindLDRPrefINI.WriteValue("Display", "Machine Code", Convert.ToUInt16(cleanup.CanDisplayMachineCode).ToString());
            m_WindLDRPrefINI.WriteValue("Display", "Comment Lines", Convert.ToUInt16(cleanup.CommentLinesPerCoil).ToString());
            m_WindLDRPrefINI.WriteValue("Display", "Ladder Separator Lines", Convert.ToUInt16(cleanup.LadderLineSeperator).ToString());
            m_WindLDRPrefINI.WriteValue("Display", "Line Width", Convert.ToUInt16(cleanup.LadderLineWidth).ToString());
            m_WindLDRPrefINI.WriteValue("Display", "Rung Separator Lines", Convert.ToUInt16(cleanup.RungSeperatorHeight).ToString());
            m_WindLDRPrefINI.WriteValue("Display", "Comment Width", Convert.ToUInt16(cleanup.CommentWidth).ToString());
            m_WindLDRPrefINI.WriteValue("Display", "Show Tag Name", Convert.ToUInt16(cleanup.CanShowTagName).ToString());
            m_WindLDRPrefINI.WriteValue("Display", "Show Allocation Number", Convert.ToUInt16(cleanup.CanShowAllocationNumber).ToString());
            // Colors are saved as ToArgb values, so a fully transparent black is saved as 0 and is
            // treated as unset when read back.
            m_WindLDRPrefINI.WriteValue("Display", "UserDefinedColor", Convert.ToString(cleanup.UserDefinedMacroColor.ToArgb()));
            // RPR Fixed is written as "1" or "0", which matches the string comparison the reader
            // uses.
            int rprFixed = cleanup.IsRPRFixed != false ? 1 : 0;
            m_WindLDRPrefINI.WriteValue("Display", "RPR Fixed", rprFixed.ToString());
            m_WindLDRPrefINI.WriteValue("Display", "RPR Column", Convert.ToUInt16(cleanup.RPRColumnNo).ToString());
            m_WindLDRPrefINI.WriteValue("Display", "Continuous Rung", Convert.ToUInt16(cleanup.CanShowContinuousRung).ToString());

            // The background color is taken from GlobalObjects, not from the preferences, which is
            // where the reader stores it.
            m_WindLDRPrefINI.WriteValue("Display", "BackGroundColor", Convert.ToString(GlobalObjects.BackgroundColor.ToArgb()));
            m_WindLDRPrefINI.WriteValue("Display", "RungNumbersColor", Convert.ToString(cleanup.RungIndexColor.ToArgb()));
            m_WindLDRPrefINI.WriteValue("Display", "LineColor", Convert.ToString(cleanup.LadderLineColor.ToArgb()));
            m_WindLDRPrefINI.WriteValue("Display", "LineNumberColor", Convert.ToString(cleanup.LineNumberColor.ToArgb()));
            m_WindLDRPrefINI.WriteValue("Display", "CursorBorderColor", Convert.ToString(cleanup.CursorBorderColor.ToArgb()));
            m_WindLDRPrefINI.WriteValue("Display", "CursorBackColor", Convert.ToString(cleanup.CursorBackColor.ToArgb()));
            m_WindLDRPrefINI.WriteValue("Display", "TestColor", Convert.ToString(cleanup.CoilNameColor.ToArgb()));
            m_WindLDRPrefINI.WriteValue("Display", "DeviceAddressColor", Convert.ToString(cleanup.TagColor.ToArgb()));
            m_WindLDRPrefINI.WriteValue("Display", "MonitoredValueColor", Convert.ToString(cleanup.MonitoredValueColor.ToArgb()));
            m_WindLDRPrefINI.WriteValue("Display", "MonitorHighlightColor", Convert.ToString(cleanup.HighlightMonitorColor.ToArgb()));
            m_WindLDRPrefINI.WriteValue("Display", "OnlineEditHighlightColor", Convert.ToString(cleanup.HighlightOnlineEditColor.ToArgb()));
            m_WindLDRPrefINI.WriteValue("Display", "SimulationHighlightColor", Convert.ToString(cleanup.HighlightSimulationColor.ToArgb()));

            // The face name and point size come from the current rung font, and the style follows
            // as three separate keys.
            m_WindLDRPrefINI.WriteValue("Font", "FaceName", cleanup.RungFont.FontFamily.Name.ToString());
            m_WindLDRPrefINI.WriteValue("Font", "Height", cleanup.RungFont.Size.ToString());

            // Each style flag is written as "1" or "0" so that the reader's nonzero test restores
            // it. For example, a bold, non-italic font writes Bold=1 and Italic=0.
            if (cleanup.RungFont.Bold == true)
            {
                m_WindLDRPrefINI.WriteValue("Font", "Bold", "1");
            }
            else
            {
                m_WindLDRPrefINI.WriteValue("Font", "Bold", "0");
            }




            if (cleanup.RungFont.Italic == true)
            {
                m_WindLDRPrefINI.WriteValue("Font", "Italic", "1");
            }
            else
            {
                m_WindLDRPrefINI.WriteValue("Font", "Italic", "0");
            }




            if (cleanup.RungFont.Underline == true)
            {
                m_WindLDRPrefINI.WriteValue("Font", "UnderLine", "1");
            }
            else
            {
                m_WindLDRPrefINI.WriteValue("Font", "UnderLine", "0");
            }
        }
    }
}
