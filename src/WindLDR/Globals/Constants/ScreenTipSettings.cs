/*
 * Holds the three display texts offered as ScreenTip choices, from full feature descriptions down
 * to no ScreenTips at all.
 */
namespace WindLDR.Globals.Constants
{
    public class ScreenTipSettings
    {
        public const string ShowCompleteScreenTips = "Show feature descriptions in ScreenTips";
        public const string ShowShortScreenTips = "Don't show feature descriptions in ScreenTips";
        public const string NoScreenTips = "Don't show ScreenTips";
    }
}
