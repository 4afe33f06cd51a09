using System;
using CommonInterfaces;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This class stores information about Text parameter.
    /// </summary>
    [Serializable()]
    public class TextParameter : IMSGInstructionParaData
    {
        /// <summary>
        /// Holds no state, so a fresh instance serves as a complete copy.
        /// </summary>
        public IMSGInstructionParaData DeepClone()
        {
            return new TextParameter();
        }

        public TextParameter()
        {

        }
    }
}
