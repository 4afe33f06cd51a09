// Stand-in for the serializable-data interface that the ICom messaging and the tag/comment editor library
// share. The code reaches it through `using TCE.ICore.Interfaces` (001 TCE/ReplaceDevice implements it),
// so it is declared in that namespace, once.
namespace TCE.ICore.Interfaces
{
    /// <summary>
    /// Data that can travel in an ICom message as text.
    /// </summary>
    public interface IComSerialize
    {
        /// <summary>
        /// Writes the object as XML text.
        /// </summary>
        string Serialize();

        /// <summary>
        /// Fills the object from XML text that Serialize wrote.
        /// </summary>
        void DeSerialize(string xmlString);

        /// <summary>
        /// Returns a copy of the object.
        /// </summary>
        IComSerialize Clone();
    }
}
