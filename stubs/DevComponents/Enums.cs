// Stands in for the DevComponents control library (DotNetBar): the enums the code names or casts to.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Inherit = 0, Square = 1, Rounded = 2, Diagonal = 3, Rectangular = 4 }
    public enum eStyleBorderType { None = 0, Solid = 1, Dash = 2, Dot = 3, DashDot = 4, DashDotDot = 5, Double = 6, Etched = 7 }
    public enum eDotNetBarStyle { OfficeXP = 0, Office2000 = 1, Office2003 = 2, VS2005 = 3, Office2007 = 4, Windows7 = 5, Office2010 = 6, VS2010 = 7, Metro = 8, StyleManagerControlled = 9 }
    [Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eColorSchemePart
    {
        /// <summary>
        /// The stub lists a few color scheme parts with gaps in their numbers, while DotNetBar's
        /// eColorSchemePart has many more parts.
        /// </summary>
        None = 0, BarBackground = 1, BarBackground2 = 2, BarDockedBorder = 3, BarDockedText = 4, ItemBorderShadow = 5,
        ItemPressedBackground = 6, ItemPressedBackground2 = 7, ItemText = 8, MenuBarText = 9,
        PanelBackground = 10, PanelBackground2 = 11, PanelBorder = 12, PanelText = 13,
        CustomizeBackground = 53, CustomizeBackground2 = 54
    }
    public enum eButtonColor { Blue = 0, BlueWithBackground = 1, Orange = 2, OrangeWithBackground = 3, Office2007WithBackground = 4, Flat = 5, BlueOrb = 6 }
    public enum eMenuVisibility { VisibleAlways = 0, VisibleIfRecentlyUsed = 1 }
    public enum eCheckBoxStyle { CheckBox = 0, RadioButton = 1 }
    public enum eBorderType { None = 0, SingleLine = 1, Etched = 2, LineInset = 3, Bump = 4, RaisedInner = 5, Raised = 6, Sunken = 7, DoubleLine = 8 }
    public enum eStyleTextAlignment { Near = 0, Center = 1, Far = 2 }
    public enum eStyleTextTrimming { None = 0, Character = 1, EllipsisCharacter = 2, EllipsisPath = 3, EllipsisWord = 4, Word = 5 }
    public enum eOrientation { Horizontal = 0, Vertical = 1 }
    /// <summary>Shortcut keys; each value is the <see cref="Keys"/> combination it stands for.</summary>
    public enum eShortcut
    {
        /// <summary>
        /// Only these key combinations exist in this stub, while DotNetBar's eShortcut offers a
        /// much larger set, so code that names any other shortcut builds only against the library.
        /// </summary>
        None = 0,
        F2 = Keys.F2, Del = Keys.Delete, AltDown = Keys.Alt | Keys.Down,
        CtrlN = Keys.Control | Keys.N, CtrlE = Keys.Control | Keys.E, CtrlI = Keys.Control | Keys.I,
        CtrlX = Keys.Control | Keys.X, CtrlB = Keys.Control | Keys.B
    }
    public enum eButtonStyle { Default = 0, TextOnlyAlways = 1, ImageAndText = 2 }
    public enum eTabLayoutType { FitContainer = 0, FixedWithNavigationBox = 1, MultilineWithNavigationBox = 2, MultilineFixed = 3 }
    public enum eTabStripStyle { Flat = 0, Office2003 = 1, OneNote = 2, VS2005 = 3, RoundHeader = 4, SimulatedTheme = 5, Office2007Document = 6, Office2007Dock = 7, Metro = 8 }
    public enum eScrollBarAppearance { Default = 0, ApplicationScroll = 1 }
    public enum eWatermarkBehavior { HideOnFocus = 0, HideNonEmpty = 1 }
    public enum eImagePosition { Left = 0, Right = 1, Top = 2, Bottom = 3 }
    public enum eWizardButtonState { Auto = 0, True = 1, False = 2 }
    public enum eStyle { Office2007Blue = 0, Office2007Silver = 1, Office2007Black = 2, Office2010Blue = 3, Office2010Silver = 4, Office2010Black = 5, Windows7Blue = 6, Metro = 7 }
    public enum eOffice2007ColorScheme { Blue = 0, Black = 1, Silver = 2, VistaGlass = 3 }
    public enum eTaskDialogButton { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32 }
    public enum eTaskDialogIcon { None = 0, Information = 1, Exclamation = 2, Stop = 3, Help = 4, ShieldStop = 5 }
    public enum eSplitterStyle { Default = 0, Office2003 = 1, Office2007 = 2 }
}

namespace DevComponents.Editors
{
    public enum eHorizontalAlignment { Left = 0, Right = 1, Center = 2 }
    public enum eDateTimePickerFormat { Long = 0, Short = 1, Time = 2, Custom = 3 }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public enum eDateTimeSelectorVisibility { Auto = 0, DateSelector = 1, TimeSelector = 2, Both = 3 }
}
