using WindLDR.Globals.Structures;

namespace CommonInterfaces
{
    /// <summary>
    /// Copies are made through DeepClone so edits to one instruction's data do not reach another.
    /// </summary>
    public interface IMSGInstructionParaData
    {
        /// <summary>
        /// Gets the deep clone object of the current object.
        /// </summary>
        IMSGInstructionParaData DeepClone();
    }
}
