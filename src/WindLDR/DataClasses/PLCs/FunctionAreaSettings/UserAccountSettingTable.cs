/*
 * Keeps a list of web server user accounts and converts it to and from a fixed-layout binary
 * block. GenerateBinaryCodes writes a 12-byte header holding a word-count length and a one-byte
 * user count. It then writes 68 bytes per user: 41 name bytes and 3 padding, 17 password bytes and
 * 1 padding, an access byte and 5 padding. ReadFromBinaryCodes skips the header fields it does not
 * use and reads each record back with the same widths, adding users through AddUserAccountInfo, so
 * any change to a field width must be made in both methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using System.IO;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class UserAccountSettingTable : IUserAccountSettingTable
    {
        /// <summary>
        /// These arrays are used only for their lengths, which set the name and password widths in
        /// each record.
        /// </summary>
        private byte[] webServerUserName = new byte[41];
        private byte[] webServerPassword = new byte[17];

        private List<IUAInfo> userAccountList = new List<IUAInfo>();
        private List<byte> binaryData = new List<byte>();

        public UserAccountSettingTable()
        {
        }
        public List<byte> UserAccountSettingBinaryData
        {
            get { return binaryData; }
        }

        public void GenerateBinaryCodes()
        {
            binaryData.Clear();

            binaryData.Add(0xAD);
            binaryData.Add(0x0);

            binaryData.Add(0x0);
            binaryData.Add(0x0);

            binaryData.Add(0x0);
            binaryData.Add(0x0);

            binaryData.Add(0x0);
            binaryData.Add(0x0);

            // Count - 4 bytes

            byte userCount = Convert.ToByte(userAccountList.Count);
            // Convert.ToByte throws OverflowException for more than 255 users, so generation fails
            // rather than writing a wrapped count.
            binaryData.Add(userCount);
            binaryData.Add(0x0);
            binaryData.Add(0x0);
            binaryData.Add(0x0);

            foreach (var userInfo in userAccountList)
            {
                // The loop reads exactly 41 bytes from the returned buffer, so the buffer must
                // hold at least that many.
                byte[] userNameBuff = GlobalFunctions.GetByteArrayFromString(userInfo.WebServerUserName, webServerUserName.Length);

                for (int i = 0; i < webServerUserName.Length; i++)
                {
                    binaryData.Add(userNameBuff[i]);
                }

                binaryData.Add(0x0);
                binaryData.Add(0x0);
                binaryData.Add(0x0);

                byte[] userPasswordBuff = GlobalFunctions.GetByteArrayFromString(userInfo.WebServerPassword, webServerPassword.Length);

                for (int i = 0; i < webServerPassword.Length; i++)
                {
                    binaryData.Add(userPasswordBuff[i]);
                }

                binaryData.Add(0x0);

                binaryData.Add((byte)userInfo.AccessManagement);

                // Padding
                binaryData.Add(0x0);
                binaryData.Add(0x0);
                binaryData.Add(0x0);
                binaryData.Add(0x0);
                binaryData.Add(0x0);
            }

            // Calculate length
            int length = (binaryData.Count - 8) / 4;
            // The length is the number of 4-byte words after the first 8 bytes, stored low byte
            // first in bytes 2 to 5. With one user: 12 + 68 = 80 bytes, (80 − 8) / 4 = 18, and
            // each further user adds 17.
            binaryData[2] = (byte)(length & 0xFF);
            binaryData[3] = (byte)((length >> 8) & 0xFF);
            binaryData[4] = (byte)((length >> 16) & 0xFF);
            binaryData[5] = (byte)((length >> 24) & 0xFF);
        }

        public void ReadFromBinaryCodes(byte[] codes)
        {
            // Replaces any current users with those in the block.
            ClearAllUserAccountInfo();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(codes)))
            {
                // Skips the two-byte code, the four-byte length and two zero bytes; the user count
                // bounds the loop, not the length.
                reader.ReadUInt16();
                reader.ReadUInt32();
                reader.ReadUInt16();

                int userCount = reader.ReadByte();
                reader.ReadByte();

                reader.ReadUInt16();

                for (int i = 0; i < userCount; i++)
                {
                    #region ReadUserName

                    byte[] webServerUserNameBuff = new byte[41];

                    for (int j = 0; j < 41; j++)
                    {
                        webServerUserNameBuff[j] = reader.ReadByte();
                    }

                    string webServerUserName = GlobalFunctions.ByteArrayToString(webServerUserNameBuff);

                    reader.ReadByte();
                    // Together with the byte before it, this skips the 3 padding bytes after the
                    // name.
                    reader.ReadUInt16();

                    #endregion

                    #region ReadPassword

                    byte[] webServerPasswordBuff = new byte[17];

                    for (int j = 0; j < 17; j++)
                    {
                        webServerPasswordBuff[j] = reader.ReadByte();
                    }

                    string webServerPassword = GlobalFunctions.ByteArrayToString(webServerPasswordBuff);

                    reader.ReadByte();

                    #endregion

                    // The byte is cast without checking that it names a defined access value.
                    UserAccountSettingAccessManagement manage = (UserAccountSettingAccessManagement)reader.ReadByte();
                    reader.ReadBytes(5);
                    
                    AddUserAccountInfo(webServerUserName, webServerPassword, manage);
                }
            }
        }

        /// <summary>
        /// Wraps the values in a new UAInfo and appends it, so list order becomes record order.
        /// </summary>
        public void AddUserAccountInfo(string username, string password, UserAccountSettingAccessManagement accessManagement)
        {
            UAInfo userInfo = new UAInfo();
            userInfo.WebServerUserName = username;
            userInfo.WebServerPassword = password;
            userInfo.AccessManagement = accessManagement;

            userAccountList.Add(userInfo);
        }

        public List<IUAInfo> GetUserAccountList()
        {
            // Returns the live list, so edits made through it change what GenerateBinaryCodes
            // writes.
            return userAccountList;
        }

        public void ClearAllUserAccountInfo()
        {
            userAccountList.Clear();
        }

        public void ClearUserAccountInfo(int id)
        {
            // Later users shift down one index.
            userAccountList.RemoveAt(id);
        }

        public IUserAccountSettingTable Clone()
        {
            // Builds new UAInfo objects for the copy, whose binaryData starts empty.
            UserAccountSettingTable table = new UserAccountSettingTable();

            foreach (var userInfo in userAccountList)
            {
                table.AddUserAccountInfo(userInfo.WebServerUserName, userInfo.WebServerPassword, userInfo.AccessManagement);
            }

            return table;
        }
    }

    /// <summary>
    /// A plain holder for one account's name, password and access setting.
    /// </summary>
    public class UAInfo : IUAInfo
    {
        private string webServerUserName;
        private string webServerPassword;

        public string WebServerUserName
        {
            get
            {
                return webServerUserName;
            }
            set
            {
                webServerUserName = value;
            }
        }

        public string WebServerPassword
        {
            get
            {
                return webServerPassword;
            }
            set
            {
                webServerPassword = value;
            }
        }

        public UserAccountSettingAccessManagement AccessManagement
        {
            get;
            set;
        }
    }
}
