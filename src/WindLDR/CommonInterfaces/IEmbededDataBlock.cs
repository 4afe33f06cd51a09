using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Value inserted into the body text from a data register.
    /// </summary>
    public interface IEmbededDataBlock
    {
        /// <summary>
        /// Gets data block.
        /// </summary>
        string DataRegister { get; }

        /// <summary>
        /// Gets type.
        /// </summary>
        EnumEmailTextDataType Type { get; }

        /// <summary>
        /// How the register value is turned into text.
        /// </summary>
        EnumEmailTextDRConversionType ConvertType { get; }

        /// <summary>
        /// Gets digits.
        /// </summary>
        int Digits { get; }

        /// <summary>
        /// Gets reapet count.
        /// </summary>
        int RepeatCount { get; }

        /// <summary>
        /// StartPos and EndPos mark where the block sits in the body text and must be updated when
        /// the text moves.
        /// </summary>
        int StartPos { get; set; }

        /// <summary>
        /// End of the block's span in the body text.
        /// </summary>
        int EndPos { get; set; }

        /// <summary>
        /// Key of the block in the e-mail's block dictionary.
        /// </summary>
        int Number { get; set; }
        /// <summary>
        /// Marks the block as changed since it was loaded.
        /// </summary>
        bool IsModifed { get; set; }
    }
}
