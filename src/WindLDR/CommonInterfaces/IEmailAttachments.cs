using System.Collections.Generic;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Data and text blocks are stored by string key in the grid given by Rows and Columns.
    /// </summary>
    public interface IEmailAttachments
    {
        /// <summary>
        /// Returns an independent copy, including the block dictionaries.
        /// </summary>
        IEmailAttachments DeepClone();

        /// <summary>
        /// Gets/sets all data block list.
        /// </summary>
        Dictionary<string, IEmbededDataBlock> ListOfDataBlocks { get; set; }

        /// <summary>
        /// Gets/sets all Text block list.
        /// </summary>
        Dictionary<string, string> ListOfTextBlocks { get; set; }

        /// <summary>
        /// Gets/sets the number of rows used in the attachments.
        /// </summary>
        int Rows { get; set; }

        /// <summary>
        /// Gets/sets the number of columns used
        /// </summary>
        int Columns
        {
            // Number of columns in the attachment grid.
            get;
            set;
        }
    }
}
