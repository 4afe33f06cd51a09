namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// An error of an error list file with the buttons its message box shows.
    /// </summary>
    public class ErrorInfo
    {
        public int ErrorId;
        public string ErrorName;
        public string ErrorDescription;
        public ButtonListButton[] ButtonList;
    }

    /// <summary>
    /// A button of ButtonList.xml.
    /// </summary>
    public class ButtonListButton
    {
        public int ButtonId;
        public string ButtonName;
        public string ButtonProperty;
    }
}
