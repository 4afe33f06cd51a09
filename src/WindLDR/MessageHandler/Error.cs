using System.Drawing;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;

namespace WindLDR.MessageHandler
{
    /// <summary>
    /// One message of a message list: what went wrong, how grave it is and where in which program.
    /// </summary>
    public class Error : IError
    {
        public string ControlToBeFocused { get; set; }

        public Facility ModuleType { get; set; }

        public int ErrorNumber { get; set; }

        public string ErrorMessage { get; set; }

        public int RungIndex { get; set; }

        public Point ErrorPositionOnRung { get; set; }

        public Point ErrorMousePoint { get; set; }

        public Severity SeverityType { get; set; }

        public int ErrorHelpId { get; set; }

        public uint RungElementID { get; set; }

        public string ProgramName { get; set; }

        public int ProgramID { get; set; }

        /// <summary>
        /// Two errors are the same when they say the same thing with the same severity at the same
        /// place of the same program.
        /// </summary>
        public bool Equals(IError otherError)
        {
            if (otherError == null)
            {
                return false;
            }
            return this.ErrorMessage == otherError.ErrorMessage
                && this.SeverityType == otherError.SeverityType
                && this.ModuleType == otherError.ModuleType
                && this.ProgramID == otherError.ProgramID
                && this.RungIndex == otherError.RungIndex
                && this.RungElementID == otherError.RungElementID
                && this.ErrorPositionOnRung == otherError.ErrorPositionOnRung;
        }
    }
}
