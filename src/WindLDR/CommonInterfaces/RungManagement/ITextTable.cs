using System.Collections.Generic;


namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// Text strings keyed by id; the sorted dictionary keeps ids in ascending order for the binary
    /// output.
    /// </summary>
    public interface ITextTable
    {
        ITextTable DeepClone();

        /// <summary>
        /// This method is used to get the total number of texts present in text table
        /// </summary>
        /// <returns></returns>
        int GetNumberOfTexts();

        /// <summary>
        /// This instance method is used to get the text string by a given id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        string GetText(int id);

        /// <summary>
        /// This instance method is used to generate the binary codes for the given text objects in the text table
        /// </summary>
        void GenerateBinaryCodes();

        /// <summary>
        /// This method is used to add text string in the text table by a given id of that text string
        /// </summary>
        /// <param name="id"></param>
        /// <param name="text"></param>
        void AddText(int id, string text);

        /// <summary>
        /// This instance method is used to clear all the text object in the text table
        /// </summary>
        void ClearAllTexts();

        /// <summary>
        /// This instance method is used to clear the text object by a given id
        /// </summary>
        /// <param name="id"></param>
        void ClearText(int id);

        /// <summary>
        /// Exposes the dictionary itself, not a copy.
        /// </summary>
        SortedDictionary<int, string> GetTextList();

        // List<byte> storage for Mmi text table
        List<byte> BinaryCodes { get; }

        //Set the string Character set
        string CharacterSetString
        {
            // Write-only; set it before GenerateBinaryCodes so the text is encoded with the
            // intended character set.
            set;
        }
    }
}
