using FBCommonInterfaces;

namespace FBDDataClasses.ClipBoard
{
    /// <summary>
    /// Keeps the blocks, wires and text objects of the last FBD copy or cut for pasting. The data
    /// is shared by every manager of the program, so a copy in one diagram pastes into another.
    /// </summary>
    public class FBDClipboardManager
    {
        private static IFBDClipboardDataObject clipboardData;

        /// <summary>
        /// The data of the last copy; null when nothing has been copied.
        /// </summary>
        public IFBDClipboardDataObject DataObject
        {
            get { return clipboardData; }
            set { clipboardData = value; }
        }
    }
}
