/*
 * Builds and parses a little-endian binary table that lists web page paths found under the custom
 * HTML root folder, each with a 32-bit access mask, as a byte array to be downloaded.
 * GenerateBinaryCodes first collects paths into urlPathList through GetWebAccessPath. It then
 * writes a 12-byte header, a table of word offsets and one padded entry per path, whose mask comes
 * from webAccessList through SetAccessAccount or defaults to every user. ReadFromBinaryCodes walks
 * that same layout in order and rebuilds webAccessList from it. The other methods edit, copy,
 * prune against the disk or rename the stored path and mask pairs that feed the next generation.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;
using System;
using System.Linq;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class WebAccessSettingTable : IWebAccessSettingTable
    {
        private const int WEB_ACCESS_SETTING_CONTENT_OFFSET_SIZE = 4;
        /// <summary>
        /// Bytes of each entry before its URL: 4 authority, 4 reserved, 2 length, 2 reserved and 4
        /// CRC.
        /// </summary>
        private const int WEB_ACCESS_SETTING_CONTENT_FIX_SIZE = 16;
        /// <summary>
        /// Caps the number of collected paths, so the count still fits the single byte written with
        /// Convert.ToByte.
        /// </summary>
        private const int WEB_ACCESS_PATH_MAX_COUNT = 255;
        /// <summary>
        /// UTF-8 byte cap for a URL before its terminator, so a stored length never exceeds 251.
        /// </summary>
        private const int WEB_ACCESS_PATH_MAX_LENGTH = 250;

        private byte[] urlbuffer = new byte[WEB_ACCESS_PATH_MAX_COUNT];
        /// <summary>
        /// Path and authority pairs kept between generations; SetAccessAccount looks paths up here,
        /// and ReadFromBinaryCodes refills it.
        /// </summary>
        private List<WindLDR.CommonInterfaces.RungManagement.IWAInfo> webAccessList = new List<WindLDR.CommonInterfaces.RungManagement.IWAInfo>();
        /// <summary>
        /// Reused output buffer, cleared and rebuilt by each GenerateBinaryCodes call; the property
        /// hands out this same list.
        /// </summary>
        private List<Byte> binaryData = new List<Byte>();
        /// <summary>
        /// Paths gathered during generation; their order fixes the order of offsets and entries.
        /// </summary>
        private List<string> urlPathList = new List<string>();

        // byte array to be downloaded
        public List<Byte> WebAccessSettingBinaryData
        {
            get { return binaryData; }
        }

        public WebAccessSettingTable()
        {
        }

        /// <summary>
        /// Rebuilds binaryData from the folders on disk. If no path is found, it returns with
        /// binaryData left empty. usernum sets the default mask for paths that have no stored
        /// authority.
        /// </summary>
        public void GenerateBinaryCodes(IPlc plc, int usernum)
        {
            // leave blank if not used
            int used_size = 0;
            int total_size = 0;

            urlPathList.Clear();
            binaryData.Clear();

            // The settings object must be an FAS_FC6A, or the cast throws; the non-short-circuit |
            // calls both checks.
            bool useSystemWebPage = (((FAS_FC6A)plc.GetFunctionAreaSettings()).IsSystemWebPageUsed() | plc.GetFunctionAreaSettings().IsSystemWebPageUsedCPU());
            bool useWebPageEditor = (((FAS_FC6A)plc.GetFunctionAreaSettings()).IsWebPageEditorUsed() | plc.GetFunctionAreaSettings().IsWebPageEditorUsedCPU());
            // Fills urlPathList as a side effect, so it must run before any of the sections below.
            if (GetWebAccessPath(useSystemWebPage, useWebPageEditor) == 0)
                return;

            // data size code
            {
                // 2 bytes - size used 
                binaryData.Add(0xAE); binaryData.Add(0x00);
                used_size += 2;

                // 4 bytes - total size 
                binaryData.Add(0x00); binaryData.Add(0x00); binaryData.Add(0x00); binaryData.Add(0x00);
                used_size += 4;

                // 2 bytes - reserve 
                binaryData.Add(0x00); binaryData.Add(0x00);
                used_size += 2;

                // 2 bytes - number of data (= urlPathList.Count )
                binaryData.Add(Convert.ToByte(urlPathList.Count)); binaryData.Add(0x00);
                used_size += 2;

                // 2 bytes - reserve 
                binaryData.Add(0x00); binaryData.Add(0x00);
                used_size += 2;
            }

            // web access path offset code
            {
                int offset = 0;
                for (int i = 0; i < urlPathList.Count; i++)
                {
                    // Offsets count 4-byte words from the start of this offset table, which itself
                    // takes count words. With two paths and a first entry of 28 bytes, the values
                    // are 2 and then (8 + 28) / 4 = 9.
                    byte[] bs = BitConverter.GetBytes((4 * urlPathList.Count + offset) / 4);

                    binaryData.Add(bs[0]);
                    binaryData.Add(bs[1]);
                    binaryData.Add(bs[2]);
                    binaryData.Add(bs[3]);

                    // GetWebAccessSettingContentSize must match the bytes written below exactly,
                    // or later offsets point into the wrong entry.
                    offset += GetWebAccessSettingContentSize(i);
                    used_size += 4;
                }
            }

            // web access path setting code
            {
                for (int i = 0; i < urlPathList.Count; i++)
                {
                    // Writes the 4-byte authority mask first, to match the entry layout.
                    SetAccessAccount(urlPathList[i].ToString(), usernum);
                    used_size += 4;

                    binaryData.Add(0x00);
                    binaryData.Add(0x00);
                    binaryData.Add(0x00);  // reserved
                    binaryData.Add(0x00);
                    used_size += 4;

                    // The length includes one terminator byte and is capped at 251. "/system/"
                    // gives 8 + 1 = 9.
                    int url_length = Encoding.UTF8.GetBytes(urlPathList[i].ToString()).Length + 1;
                    if (url_length > WEB_ACCESS_PATH_MAX_LENGTH + 1)
                        url_length = WEB_ACCESS_PATH_MAX_LENGTH + 1;

                    byte[] url_length_bytes = BitConverter.GetBytes(url_length);
                    // url length
                    binaryData.Add(url_length_bytes[0]);
                    binaryData.Add(url_length_bytes[1]);
                    used_size += 2;

                    binaryData.Add(0x00);  // reserved
                    binaryData.Add(0x00);
                    used_size += 2;

                    // calculate crc
                    byte[] ilb = new byte[1];

                    byte[] bs;
                    // Over-long paths are cut to their first 250 characters before conversion; the
                    // byte array is requested at url_length either way.
                    if (Encoding.UTF8.GetBytes(urlPathList[i].ToString()).Length <= WEB_ACCESS_PATH_MAX_LENGTH)
                        bs = GlobalFunctions.GetByteArrayFromString(urlPathList[i].ToString(), url_length);
                    else
                        bs = GlobalFunctions.GetByteArrayFromString(urlPathList[i].ToString().Substring(0, WEB_ACCESS_PATH_MAX_LENGTH), url_length);

                    // crc code
                    uint ccrc = plc.CalculateCRCC(0x00000000, (uint)(url_length - 1), ref bs, ref ilb);

                    // Stores the CRC low byte first. The CRC covers url_length - 1 bytes, so the
                    // terminator is left out.
                    binaryData.Add(GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(ccrc)));
                    binaryData.Add(GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(ccrc)));
                    binaryData.Add(GlobalFunctions.LOWBYTE(GlobalFunctions.HIWORD(ccrc)));
                    binaryData.Add(GlobalFunctions.HIBYTE(GlobalFunctions.HIWORD(ccrc)));
                    used_size += 4;

                    // url
                    for (int j = 0; j < url_length; j++)
                        binaryData.Add(bs[j]);
                    used_size += (url_length);

                    // Pads each entry to a 4-byte boundary. A url_length of 9 adds 3 zero bytes.
                    if (url_length % 4 != 0)
                    {
                        for (int j = 0; j < 4 - (url_length % 4); j++)
                        {
                            binaryData.Add(0x00);
                            used_size += 1;
                        }
                    }
                }
            }

            // record total size 
            total_size = (binaryData.Count - 8) / 4;

            // Patches the total-size placeholder: the byte count after the first 8 bytes, in
            // words. One "/system/" path gives 12 + 4 + 28 = 44 bytes, so (44 - 8) / 4 = 9.
            binaryData[2] = (byte)((total_size) & 0xFF);
            binaryData[3] = (byte)((total_size >> 8) & 0xFF);
            binaryData[4] = (byte)((total_size >> 16) & 0xFF);
            binaryData[5] = (byte)((total_size >> 24) & 0xFF);
        }

        /// <summary>
        /// Replaces webAccessList with the entries in codes, which must hold at least the 12-byte
        /// header laid out by GenerateBinaryCodes. Entries are read back to back after the offset
        /// table, not by seeking to each offset.
        /// </summary>
        public void ReadFromBinaryCodes(byte[] codes)
        {
            ClearAllWebAccessInfo();

            using (BinaryReader br = new BinaryReader(new MemoryStream(codes)))
            {
                // Skips the identifier, total size and reserved field.
                br.ReadUInt16();
                br.ReadUInt32();
                br.ReadUInt16();

                byte[] ui8_data_num_byte = new byte[2];
                for (int i = 0; i < 2; i++)
                {
                    ui8_data_num_byte[i] = br.ReadByte();
                }
                // The entry count is the two bytes written from the single count byte and a zero.
                int usage_num_count = BitConverter.ToInt16(ui8_data_num_byte, 0);
                br.ReadUInt16();

                byte[] ui8_buffer_adress = new byte[4];
                int strSize = 0;
                int nlength = 0;
                Dictionary<int, int> usage_num_dic = new Dictionary<int, int>();

                for (int i = 0; i < usage_num_count; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        ui8_buffer_adress[j] = br.ReadByte();
                    }
                    // The offsets are turned from words to bytes; later they are used only to
                    // confirm that the index exists.
                    strSize = BitConverter.ToInt32(ui8_buffer_adress, 0) * 4;
                    usage_num_dic.Add(i, strSize);
                }

                int loop_count = 0;

                for (int i = 0; i < usage_num_count; i++)
                {
                    if (usage_num_dic.ContainsKey(i))
                    {
                        Array.Clear(ui8_buffer_adress, 0, 4);
                        for (int j = 0; j < 4; j++)
                        {
                            ui8_buffer_adress[j] = br.ReadByte();
                        }
                        // Authority mask from the entry, stored later as WAInfo.Authority.
                        int auth = BitConverter.ToInt32(ui8_buffer_adress, 0);
                        loop_count += 4;
                        br.ReadUInt32();
                        loop_count += 4;
                        Array.Clear(ui8_buffer_adress, 0, 4);
                        for (int j = 0; j < 2; j++)
                        {
                            ui8_buffer_adress[j] = br.ReadByte();
                        }
                        // The stored length includes the terminator; "/system/" reads back as 9.
                        nlength = BitConverter.ToInt16(ui8_buffer_adress, 0);
                        loop_count += 2;
                        br.ReadUInt16();
                        loop_count += 2;
                        // Skips the CRC without checking it.
                        br.ReadUInt32();
                        loop_count += 4;

                        byte[] bs = new byte[nlength];
                        for (int j = 0; j < nlength; j++)
                        {
                            bs[j] = br.ReadByte();
                        }
                        // Decodes all bytes except the final terminator.
                        string str_url = Encoding.UTF8.GetString(bs, 0, nlength - 1);
                        loop_count += nlength;

                        // Skips the same alignment padding the writer added, so the next entry
                        // starts on a 4-byte boundary.
                        if (nlength % 4 != 0)
                        {
                            for (int j = 0; j < 4 - (nlength % 4); j++)
                            {
                                br.ReadByte();
                            }
                        }
                        AddWebAccessInfo(str_url, auth);
                    }
                }
            }
        }

        /// <summary>
        /// Appends paths in a fixed order and returns the resulting count. First comes "/system/"
        /// when the system page is enabled and that folder exists. Next come the subfolders
        /// ("/user/x/") and then the files ("/user/f") of a "user" folder, with no flag check. Last
        /// come "*.page" files in "/viewer/setting" when the editor is enabled. Collection stops
        /// once 255 paths are held.
        /// </summary>
        private int GetWebAccessPath(bool useSystemWebPage, bool useWebPageEditor)
        {
            string path = string.Empty;
            string rootHTMLPath = GlobalFunctions.CustomHTMLRootFolderPath;

            // A lazy sequence of top-level folder names, enumerated again by each foreach below;
            // name matching is case-sensitive.
            var rootDirectories = Directory.EnumerateDirectories(rootHTMLPath, "*", SearchOption.TopDirectoryOnly).Select(Path.GetFileName);

            if (useSystemWebPage)
            {
                foreach (string directoryName in rootDirectories)
                {
                    if (directoryName.Equals("system"))
                    {
                        urlPathList.Add("/" + directoryName + "/");
                        break;
                    }
                }
            }

            foreach (string directoryName in rootDirectories)
            {
                if (directoryName.Equals("user"))
                {
                    path = "/" + directoryName;

                    foreach (string item in Directory.EnumerateDirectories(rootHTMLPath + path, "*", SearchOption.TopDirectoryOnly).Select(Path.GetFileName))
                    {
                        // Checked before each add, so the list never grows past 255 even across
                        // sections.
                        if (urlPathList.Count >= WEB_ACCESS_PATH_MAX_COUNT)
                            return urlPathList.Count;

                        urlPathList.Add(path + "/" + item + "/");
                    }

                    foreach (string item in Directory.EnumerateFiles(rootHTMLPath + path, "*", SearchOption.TopDirectoryOnly).Select(Path.GetFileName))
                    {
                        if (urlPathList.Count >= WEB_ACCESS_PATH_MAX_COUNT)
                            return urlPathList.Count;

                        urlPathList.Add(path + "/" + item);
                    }

                    break;
                }
            }

            if (useWebPageEditor)
            {
                foreach (string directoryName in rootDirectories)
                {
                    if (directoryName.Equals("viewer"))
                    {
                        path = "/viewer/setting";

                        foreach (string fileName in Directory.EnumerateFiles(rootHTMLPath + path, "*.page", SearchOption.TopDirectoryOnly).Select(Path.GetFileName))
                        {
                            if (urlPathList.Count >= WEB_ACCESS_PATH_MAX_COUNT)
                                return urlPathList.Count;

                            urlPathList.Add(path + "/" + fileName);
                        }

                        break;
                    }
                }
            }

            return urlPathList.Count;
        }

        /// <summary>
        /// Mirrors the entry layout written by GenerateBinaryCodes. "/user/a.htm" is 11 bytes plus
        /// a terminator, so 16 + 12 = 28, which needs no padding.
        /// </summary>
        private int GetWebAccessSettingContentSize(int index)
        {
            // fixed size - 16
            int setting_size = WEB_ACCESS_SETTING_CONTENT_FIX_SIZE;

            // url size
            int url_length = Math.Min(Encoding.UTF8.GetBytes(urlPathList[index].ToString()).Length + 1, WEB_ACCESS_PATH_MAX_LENGTH + 1);
            setting_size += url_length;
            if (url_length % 4 != 0)
                setting_size += (4 - url_length % 4);

            return setting_size;
        }

        /// <summary>
        /// Writes the stored authority of the first webAccessList entry whose path matches exactly.
        /// Without a match, it writes a mask with the low usernum bits set: usernum 3 gives 7, and
        /// 0 or less gives 0. Each item must be a WAInfo, since the foreach casts it.
        /// </summary>
        private void SetAccessAccount(string path, int usernum)
        {
            foreach (WAInfo item in this.webAccessList)
            {
                if (path.Equals(item.UrlPath))
                {
                    byte[] auth = BitConverter.GetBytes(item.Authority);
                    this.binaryData.Add(auth[0]);
                    this.binaryData.Add(auth[1]);
                    this.binaryData.Add(auth[2]);
                    this.binaryData.Add(auth[3]);
                    return;
                }
            }

            int all_auth = 0;
            for (int i = 0; i < usernum; i++)
            {
                all_auth = all_auth | (1 << i);
            }

            byte[] access_account = BitConverter.GetBytes(all_auth);
            this.binaryData.Add(access_account[0]);
            this.binaryData.Add(access_account[1]);
            this.binaryData.Add(access_account[2]);
            this.binaryData.Add(access_account[3]);
            return;
        }

        /// <summary>
        /// Appends without checking for duplicates; lookups take the first match.
        /// </summary>
        public void AddWebAccessInfo(string url, int check)
        {
            WAInfo webAccessInfo = new WAInfo();
            webAccessInfo.UrlPath = url;
            webAccessInfo.Authority = check;

            webAccessList.Add(webAccessInfo);
        }

        public List<WindLDR.CommonInterfaces.RungManagement.IWAInfo> GetWebAccessList()
        {
            // Returns the live list, so changes made by callers alter this table directly.
            return webAccessList;
        }

        public void ClearAllWebAccessInfo()
        {
            webAccessList.Clear();
        }

        public void ClearWebAccessInfo(int id)
        {
            // Throws ArgumentOutOfRangeException for an index outside the list.
            webAccessList.RemoveAt(id);
        }

        /// <summary>
        /// Copies only the path and authority pairs into new WAInfo objects; generated bytes and
        /// collected paths are not carried over.
        /// </summary>
        public IWebAccessSettingTable Clone()
        {
            WebAccessSettingTable webAccessSettingTable = new WebAccessSettingTable();

            foreach (WAInfo webAccessInfo in webAccessList)
            {
                webAccessSettingTable.AddWebAccessInfo(webAccessInfo.UrlPath, webAccessInfo.Authority);
            }

            return webAccessSettingTable;
        }

        /// <summary>
        /// Drops stored entries whose path no longer matches a file or folder under the HTML root.
        /// It walks backwards so that removals do not shift entries it has not visited yet.
        /// </summary>
        public void CleanupWebAccessInfo()
        {
            int i = webAccessList.Count - 1;
            while (i >= 0)
            {
                string path = GlobalFunctions.CustomHTMLRootFolderPath + @"/" + webAccessList[i].UrlPath;

                if (File.Exists(path))
                {
                    string[] fileNames = Directory.GetFiles(Path.GetDirectoryName(path));
                    // The existence check may accept a differently cased name, so the path is
                    // matched again against the real names in the folder after slashes are
                    // unified; no match removes the entry.
                    string ret = fileNames.FirstOrDefault(file => file.Replace("\\", "/").EndsWith(webAccessList[i].UrlPath.Replace("\\", "/")));

                    if (ret == null)
                    {
                        webAccessList.Remove(webAccessList[i]);
                    }
                }
                else if (Directory.Exists(path))
                {
                    // Trailing separators are trimmed first, so GetDirectoryName returns the
                    // parent folder rather than the folder itself.
                    string[] directoryNames = Directory.GetDirectories(Path.GetDirectoryName(path.TrimEnd('\\', '/')));
                    string ret = directoryNames.FirstOrDefault(item => item.Replace("\\", "/").TrimEnd('/').EndsWith(webAccessList[i].UrlPath.Replace("\\", "/").TrimEnd('/')));

                    if (ret == null)
                    {
                        webAccessList.Remove(webAccessList[i]);
                    }
                }
                else
                {
                    webAccessList.Remove(webAccessList[i]);
                }
                --i;
            }
        }
        public void RenameWebAccessInfo(string befour, string after)
        {
            // Stored folder paths end with "/", so both names get a separator appended when the
            // target is an existing folder.
            if (Directory.Exists(after))
            {
                befour = GlobalFunctions.AppendDirectorySeparator(befour);
                after = GlobalFunctions.AppendDirectorySeparator(after);
            }

            befour = befour.Replace(GlobalFunctions.CustomHTMLRootFolderPath, string.Empty).Replace(@"\", "/");
            after = after.Replace(GlobalFunctions.CustomHTMLRootFolderPath, string.Empty).Replace(@"\", "/");

            foreach (WindLDR.CommonInterfaces.RungManagement.IWAInfo item in this.webAccessList)
            {
                if (item.UrlPath == befour)
                {
                    item.UrlPath = after;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Holds one URL path and its 32-bit access mask.
    /// </summary>
    public class WAInfo : WindLDR.CommonInterfaces.RungManagement.IWAInfo
    {
        private string urlPath;
        private int authority;

        public string UrlPath
        {
            get { return urlPath; }
            set { urlPath = value; }
        }

        public int Authority
        {
            get { return authority; }
            set { authority = value; }
        }
    }
}
