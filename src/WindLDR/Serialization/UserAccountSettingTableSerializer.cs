/*
 * Stores the user account table as an Int32 record count followed, for each record, by the user
 * name, password and access setting as length-prefixed strings. The access setting appears only in
 * files whose version is 0x035C or higher. Older files load every account with ReadWrite access.
 */
using System;
using System.IO;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Summary description for UserAccountSettingTableSerializer.
    /// </summary>
    class UserAccountSettingTableSerializer
    {
        public IUserAccountSettingTable ReadUserAccountTable(Stream fileStream, int fileVersion)
        {
            IUserAccountSettingTable userAccountTable = new UserAccountSettingTable();
            try
            {
                BinaryReader binaryReader = new BinaryReader(fileStream);

                int iCtr = 0;
                int recordCount = binaryReader.ReadInt32();
                while (iCtr < recordCount)
                {
                    string strUsername = binaryReader.ReadString();
                    string strPassword = binaryReader.ReadString();
                    UserAccountSettingAccessManagement accessManagement = UserAccountSettingAccessManagement.ReadWrite;
                    // Versions below 0x035C have no access field, so the ReadWrite default set
                    // above is kept.
                    if (fileVersion >= 0x035C)
                    {
                        // The access value is stored as the decimal text of its byte value, such
                        // as "1", and converted back with Convert.ToByte. Text that is not a byte
                        // number throws, and the whole read then returns null.
                        accessManagement = (UserAccountSettingAccessManagement)Convert.ToByte(binaryReader.ReadString());
                    }
                    userAccountTable.AddUserAccountInfo(strUsername, strPassword, accessManagement);
                    iCtr++;
                }
            }
            catch
            {
                // Any failure discards the accounts read so far and returns null.
                return null;
            }
            return userAccountTable;
        }

        public void WriteUserAccountTable(IUserAccountSettingTable userAccountTable, Stream fileStream)
        {
            try
            {
                var uaList = userAccountTable.GetUserAccountList();
                int keyValuePairCount = uaList.Count;
                BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                binaryWriter.Write(keyValuePairCount);
                foreach (IUAInfo uaInfo in uaList)
                {
                    binaryWriter.Write(uaInfo.WebServerUserName);
                    binaryWriter.Write(uaInfo.WebServerPassword);
                    // The access field is always written, so the output matches the layout read
                    // for versions at or above 0x035C.
                    binaryWriter.Write(((byte)uaInfo.AccessManagement).ToString());
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
