using System.Collections.Generic;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// This interface is used as the contract for useeraccount table.
    /// </summary>
    public interface IUserAccountSettingTable
    {
        /// <summary>
        /// Gets the binary codes of the user account setting.
        /// </summary>
        /// <value>The user account setting binary data.</value>
        List<byte> UserAccountSettingBinaryData { get; }

        /// <summary>
        /// Generates the binary codes.
        /// </summary>
        void GenerateBinaryCodes();

        /// <summary>
        /// Reads from binary code.
        /// </summary>
        /// <param name="codes">The codes.</param>
        void ReadFromBinaryCodes(byte[] codes);

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        IUserAccountSettingTable Clone();

        /// <summary>
        /// Add user account info.
        /// </summary>
        /// <param name="username">username.</param>
        /// <param name="password">password.</param>
        /// <param name="accessManagement">accessmanagement.</param>
        void AddUserAccountInfo(string username, string password, UserAccountSettingAccessManagement accessManagement);

        /// <summary>
        /// Gets the user account list.
        /// </summary>
        /// <returns>user account list.</returns>
        List<IUAInfo> GetUserAccountList();

        /// <summary>
        /// Clears all user account info.
        /// </summary>
        void ClearAllUserAccountInfo();

        /// <summary>
        /// Clears the user account info.
        /// </summary>
        /// <param name="id">ID.</param>
        void ClearUserAccountInfo(int id);
    }

    /// <summary>
    /// This interface is used as the contract of UaInfo.cs.
    /// </summary>
    public interface IUAInfo
    {
        /// <summary>
        /// Gets or sets the web server username.
        /// </summary>
        /// <value>The web server username.</value>
        string WebServerUserName { get; set; }

        /// <summary>
        /// Gets or sets the web server password.
        /// </summary>
        /// <value>The web server password.</value>
        string WebServerPassword { get; set; }

        /// <summary>
        /// Gets or sets the access management.
        /// </summary>
        /// <value>The access management.</value>
        UserAccountSettingAccessManagement AccessManagement { get; set; }
    }
}
