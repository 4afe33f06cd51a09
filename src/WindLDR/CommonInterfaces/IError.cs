using System.Drawing;
using WindLDR.CommonExceptions;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Defines members to access errors information.
    /// </summary>
    public interface IError
    {
        /// <summary>
        /// Gets/sets the name of the control to be focused.
        /// </summary>
        string ControlToBeFocused { get; set; }

        /// <summary>
        /// Gets/sets the module where the error has occured.
        /// </summary>
        Facility ModuleType { get; set; }

        /// <summary>
        /// Gets/sets the error number.
        /// </summary>
        int ErrorNumber { get; set; }

        /// <summary>
        /// Gets/sets error message.
        /// </summary>
        string ErrorMessage { get; set; }

        /// <summary>
        /// Gets/sets rung index.
        /// </summary>
        int RungIndex { get; set; }

        /// <summary>
        /// Gets/sets error position.
        /// </summary>
        Point ErrorPositionOnRung { get; set; }

        /// <summary>
        /// Gets/sets mouse position on error.
        /// </summary>
        Point ErrorMousePoint { get; set; }

        /// <summary>
        /// Gets/sets error severity information.
        /// </summary>
        Severity SeverityType { get; set; }

        /// <summary>
        /// Gets/sets error help id.
        /// </summary>
        int ErrorHelpId { get; set; }
        /// <summary>
        /// Identify the rung element and the program where the error happened.
        /// </summary>
        uint RungElementID { get; set; }
        /// <summary>
        /// Name of the program the error belongs to.
        /// </summary>
        string ProgramName { get; set; }
        /// <summary>
        /// Together with RungIndex and RungElementID this locates the error.
        /// </summary>
        int ProgramID { get; set; }

        /// <summary>
        /// Checks whether an error is same as the other error.
        /// </summary>
        bool Equals(IError otherError);
    }
}
