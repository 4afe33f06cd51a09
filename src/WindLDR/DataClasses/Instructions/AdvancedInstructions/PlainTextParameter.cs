/*
 * Holds one MSG parameter as either plain text or a special character stored as bytes, with
 * IsSpecialCharacter telling which applies.
 */
using System;
using CommonInterfaces;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This class stores information about Plain Text parameter.
    /// </summary>
    [Serializable()]
    public class PlainTextParameter : IMSGInstructionParaData
    {
        /// <summary>
        /// Sizes the default special-character array to two bytes.
        /// </summary>
        public const int LengthOfSpecialCharacter = 2;
        private bool isSpecialCharacter = false;
        string plainText = string.Empty;
        byte[] specialCharacter = new byte[LengthOfSpecialCharacter];

        public PlainTextParameter()
        {

        }

        public IMSGInstructionParaData DeepClone()
        {
            PlainTextParameter clonedParameter = new PlainTextParameter();
            clonedParameter.PlainText = this.plainText;
            clonedParameter.SpecialCharacter = this.SpecialCharacter;
            // IsSpecialCharacter is copied after SpecialCharacter because that setter forces the
            // flag to true; this order restores the source's flag. The byte array itself is shared
            // by reference between the two objects.
            clonedParameter.IsSpecialCharacter = this.IsSpecialCharacter;
            return clonedParameter;
        }

        public string PlainText
        {
            get { return plainText; }
            set { plainText = value; }
        }

        public byte[] SpecialCharacter
        {
            get { return specialCharacter; }
            // Assigning SpecialCharacter also marks the parameter as a special character, whatever
            // the flag held before.
            set { isSpecialCharacter = true; specialCharacter = value; }
        }

        /// <summary>
        /// This property indicates specified whether the plain text value or special characters.
        /// </summary>
        public bool IsSpecialCharacter
        {
            get { return isSpecialCharacter; }
            set { isSpecialCharacter = value; }
        }
    }
}
