using System.Collections.Generic;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// This interface is used as the contract for WebAccessSettingTable.cs.
    /// </summary>
    public interface IWebAccessSettingTable
    {
        /// <summary>
        /// Gets the binary codes of the web access setting.
        /// </summary>
        /// <value>The web access setting binary data.</value>
        List<byte> WebAccessSettingBinaryData { get; }

        /// <summary>
        /// Generates the binary codes.
        /// </summary>
        void GenerateBinaryCodes(IPlc plc, int usernum);

        /// <summary>
        /// Reads from binary code.
        /// </summary>
        /// <param name="codes">The codes.</param>
        void ReadFromBinaryCodes(byte[] codes);

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        IWebAccessSettingTable Clone();

        /// <summary>
        /// Add web access info.
        /// </summary>
        /// <param name="url">URL.</param>
        /// <param name="check">check.</param>
        void AddWebAccessInfo(string url, int check);

        /// <summary>
        /// Gets the web access list.
        /// </summary>
        /// <returns>web access list.</returns>
        List<IWAInfo> GetWebAccessList();

        /// <summary>
        /// Clears all web access info.
        /// </summary>
        void ClearAllWebAccessInfo();

        /// <summary>
        /// Clears the web access info.
        /// </summary>
        /// <param name="id">ID.</param>
        void ClearWebAccessInfo(int id);

        /// <summary>
        /// Cleanups the web access info.
        /// </summary>
        void CleanupWebAccessInfo();

        /// <summary>
        /// Renames the web access info.
        /// </summary>
        /// <param name="befour">befour.</param>
        /// <param name="after">after.</param>
        void RenameWebAccessInfo(string befour, string after);
    }

    /// <summary>
    /// This interface is used as the contract of WaInfo.cs.
    /// </summary>
    public interface IWAInfo
    {
        /// <summary>
        /// Path names used as keys by RenameWebAccessInfo.
        /// </summary>
        string UrlPath { get; set; }

        int Authority { get; set; }
    }
}
