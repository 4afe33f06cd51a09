/*
 * Builds and serializes a table of CSV header strings, each paired with a character set and a
 * small numeric ID. Create walks every uncommented rung of the ladder, turns each qualifying
 * data-log element's settings into a header line via CreateHeaderData and CreateStringData,
 * registers it through Add, and writes the resulting ID back into the element. Identical header
 * and character-set pairs share one ID. GenerateBinaryCodes encodes the list into BinaryData, and
 * ReadFromBinaryCodes parses the same layout back, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using System.IO;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class CSVFileFormatTable : ICSVFileFormatTable
    {
        #region Fields

        /// <summary>
        /// Coil type code that Create compares with each rung element's coil type to pick out the
        /// elements it processes.
        /// </summary>
        const uint DLOGCoilType = 1359;

        /// <summary>
        /// Registered entries; Add, Create, Clear and both readers all change this one list, and
        /// Get() hands it out directly.
        /// </summary>
        List<ICSVFileFormatInfo> headerFormatDataList = new List<ICSVFileFormatInfo>();

        /// <summary>
        /// Output buffer of GenerateBinaryCodes, cleared and rebuilt on each call and exposed as
        /// the same list through BinaryData.
        /// </summary>
        List<byte> binaryData = new List<byte>();

        public List<byte> BinaryData
        { get { return binaryData; } }

        #endregion

        #region Methods (Private)

        /// <summary>
        /// 指定したヘッダデータ登録情報をテーブルに登録する。既に登録済みの場合は、その登録IDを返す。
        /// </summary>
        /// <param name="headerData">ヘッダ文字列</param>
        /// <param name="characterset">文字コード</param>
        /// <returns>登録ID</returns>
        public int Add(string headerData, CSVFileFormatCharacterSet characterset)
        {
            // Reuse the ID of an entry with the same text and character set, so elements with
            // equal headers share one table slot; the same text in a different character set gets
            // a new ID.
            var index = headerFormatDataList.FindIndex((n) => ((n.HeaderData == headerData) && (n.CharacterSet == characterset)));
            if (index != -1)
            {
                return headerFormatDataList[index].ID;
            }

            ICSVFileFormatInfo info = new CSVFileFormatInfo();

            info.HeaderData = headerData;
            info.CharacterSet = characterset;

            // Search upward from 1 for the first ID no entry holds; with existing IDs 1, 2 and 4
            // the loop picks 3, and after Clear the entries get 1, 2, 3 in the order they are
            // added.
            for (uint i = 1; i <= (int.MaxValue); i++)
            {
                if (-1 == headerFormatDataList.FindIndex((n) => (n.ID == i)))
                {
                    info.ID = (int)i;
                    break;
                }
            }

            // The ID is still the constructor's -1 only if every candidate was taken; the entry is
            // then not stored and -1 is returned.
            if (info.ID == -1)
            {
                return -1;
            }

            headerFormatDataList.Add(info);

            return info.ID;
        }

        /// <summary>
        /// 指定された文字列を文字コードに従ってバイト配列に変換する。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="characterset">文字コード</param>
        /// <returns>バイト配列</returns>
        byte[] Encode(string str, CSVFileFormatCharacterSet characterset)
        {
            // Both UTF-8 variants use the same encoder, and GetBytes writes no byte-order mark, so
            // the with/without BOM choice does not show in these bytes. Characters an encoding
            // cannot represent are substituted by its default fallback instead of throwing.
            if (characterset == CSVFileFormatCharacterSet.UTF8withBOM ||
                characterset == CSVFileFormatCharacterSet.UTF8withoutBOM)
            {
                return Encoding.GetEncoding("utf-8").GetBytes(str);
            }
            else if (characterset == CSVFileFormatCharacterSet.ShiftJIS)
            {
                return Encoding.GetEncoding("shift-jis").GetBytes(str);
            }
            else if (characterset == CSVFileFormatCharacterSet.GB2312)
            {
                return Encoding.GetEncoding("gb2312").GetBytes(str);
            }
            else if (characterset == CSVFileFormatCharacterSet.ISO88591)
            {
                return Encoding.GetEncoding("iso-8859-1").GetBytes(str);
            }
            else
            {
                return Encoding.GetEncoding("ASCII").GetBytes(str);
            }
        }

        /// <summary>
        /// 指定された文字列を文字コードに従ってバイト配列に変換を試みる。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="characterset">文字コード</param>
        /// <param name="data">バイト配列</param>
        /// <returns>変換できた場合true</returns>
        public bool TryEncode(string str, CSVFileFormatCharacterSet characterset, out byte[] data)
        {
            // data stays null whenever false is returned.
            data = null;

            try
            {
                // Exception fallbacks make any character the target encoding cannot represent
                // throw instead of being replaced, so false tells the caller the text would not
                // survive encoding; the catch also covers any other failure, such as GetEncoding
                // rejecting the name.
                if (characterset == CSVFileFormatCharacterSet.UTF8withBOM ||
                    characterset == CSVFileFormatCharacterSet.UTF8withoutBOM)
                {
                    data = Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()).GetBytes(str);
                }
                else if (characterset == CSVFileFormatCharacterSet.ShiftJIS)
                {
                    data = Encoding.GetEncoding("shift-jis", new EncoderExceptionFallback(), new DecoderExceptionFallback()).GetBytes(str);
                }
                else if (characterset == CSVFileFormatCharacterSet.GB2312)
                {
                    data = Encoding.GetEncoding("gb2312", new EncoderExceptionFallback(), new DecoderExceptionFallback()).GetBytes(str);
                }
                else if (characterset == CSVFileFormatCharacterSet.ISO88591)
                {
                    data = Encoding.GetEncoding("iso-8859-1", new EncoderExceptionFallback(), new DecoderExceptionFallback()).GetBytes(str);
                }
                else
                {
                    data = Encoding.GetEncoding("ASCII", new EncoderExceptionFallback(), new DecoderExceptionFallback()).GetBytes(str);
                }
            }
            catch
            {
                return false;
            }

            return true;

        }



        /// <summary>
        /// 指定されたバイト配列を文字コードに従って文字列に変換する。
        /// </summary>
        /// <param name="data">バイト配列</param>
        /// <param name="characterset">文字コード</param>
        /// <returns>文字列</returns>
        string Decode(byte[] data, CSVFileFormatCharacterSet characterset)
        {
            // Mirrors Encode, mapping each character set to the same encoding so text written by
            // GenerateBinaryCodes reads back through ReadFromBinaryCodes; invalid byte sequences
            // are replaced rather than rejected.
            if (characterset == CSVFileFormatCharacterSet.UTF8withBOM ||
                characterset == CSVFileFormatCharacterSet.UTF8withoutBOM)
            {
                return Encoding.GetEncoding("utf-8").GetString(data);
            }
            else if (characterset == CSVFileFormatCharacterSet.ShiftJIS)
            {
                return Encoding.GetEncoding("shift-jis").GetString(data);
            }
            else if (characterset == CSVFileFormatCharacterSet.GB2312)
            {
                return Encoding.GetEncoding("gb2312").GetString(data);
            }
            else if (characterset == CSVFileFormatCharacterSet.ISO88591)
            {
                return Encoding.GetEncoding("iso-8859-1").GetString(data);
            }
            else
            {
                return Encoding.GetEncoding("ASCII").GetString(data);
            }
        }

        #endregion

        #region Methods (Public)

        /// <summary>
        /// テーブルに登録されたヘッダデータ登録情報を取得する。
        /// </summary>
        /// <returns>ヘッダデータ登録情報</returns>
        public List<ICSVFileFormatInfo> Get()
        {
            // Returns the internal list itself, so changes made by the caller alter the table.
            return headerFormatDataList;
        }

        /// <summary>
        /// テーブルに登録された指定IDのヘッダデータ登録情報を取得する。
        /// </summary>
        /// <param name="id">登録ID</param>
        /// <returns>ヘッダデータ登録情報</returns>
        public ICSVFileFormatInfo Get(byte id)
        {
            // Linear search by ID; returns null when no entry matches, including for ID 0, which
            // Add never assigns.
            var index = headerFormatDataList.FindIndex((n) => (n.ID == id));
            if (index == -1)
            {
                return null;
            }

            return headerFormatDataList[index];
        }

        /// <summary>
        /// テーブルに登録されたヘッダデータ登録情報からバイナリデータを生成する。
        /// </summary>
        public void GenerateBinaryCodes()
        {
            // Header layout: 2-byte leading value, 4-byte size placeholder at offsets 2 to 5,
            // 2-byte version, 1-byte item count and 3 reserved bytes, 12 bytes before the first
            // item; ReadFromBinaryCodes consumes the fields in this same order.
            binaryData.Clear();

            // CHEADERINFO
            {
                // size
                binaryData.Add(0xB8);
                binaryData.Add(0x00);
                binaryData.AddRange(new byte[4]); // データ容量

                // version
                binaryData.AddRange(new byte[2]);

                // Number of ITEMs
                binaryData.Add(Convert.ToByte(headerFormatDataList.Count));

                // 予約領域
                binaryData.AddRange(new byte[3]);

                // ITEM (登録ID、文字コード、文字列長、文字列)
                for (int i = 0; i < headerFormatDataList.Count; i++)
                {
                    // 登録ID
                    ICSVFileFormatInfo info = headerFormatDataList[i];
                    // Each ID is written as a single byte; the cast keeps only its low 8 bits.
                    binaryData.Add((byte)info.ID);

                    // ヘッダ文字コード
                    byte charset = 0;
                    // Charset codes 1 to 5 match the masked switch in ReadFromBinaryCodes; ASCII
                    // and any other value leave 0, which the reader maps back to ASCII.
                    if (info.CharacterSet == CSVFileFormatCharacterSet.UTF8withBOM)
                    {
                        charset |= 0x01;
                    }
                    else if (info.CharacterSet == CSVFileFormatCharacterSet.UTF8withoutBOM)
                    {
                        charset |= 0x02;
                    }
                    else if (info.CharacterSet == CSVFileFormatCharacterSet.ShiftJIS)
                    {
                        charset |= 0x03;
                    }
                    else if (info.CharacterSet == CSVFileFormatCharacterSet.GB2312)
                    {
                        charset |= 0x04;
                    }
                    else if (info.CharacterSet == CSVFileFormatCharacterSet.ISO88591)
                    {
                        charset |= 0x05;
                    }
                    binaryData.Add(charset);

                    // An empty header is written as length 1 followed by only the terminating
                    // zero.
                    if (info.HeaderData == string.Empty)
                    {
                        binaryData.AddRange(BitConverter.GetBytes((ushort)0x1));
                        binaryData.Add(0x0);
                    }
                    else
                    {
                        // 文字列長　終端の0も含むため+1
                        var codes = Encode(info.HeaderData, info.CharacterSet);
                        // The length counts encoded bytes plus the terminator, not characters:
                        // "AB" in ASCII gives 3, while a Shift-JIS or UTF-8 character can take two
                        // or more bytes.
                        binaryData.AddRange(BitConverter.GetBytes((ushort)(codes.Length + 1)));

                        //文字列
                        binaryData.AddRange(codes);
                        binaryData.Add(0x0);
                    }
                }
            }

            // チェックサム
            binaryData.AddRange(new byte[2]);

            // 4バイト境界までパディング
            int extra_bytes = (binaryData.Count % 4);
            // Example: one ASCII item "AB" gives 12 header bytes + 7 item bytes (ID, charset,
            // 2-byte length, 2 text bytes, terminator) + 2 checksum bytes = 21, so 3 zero bytes
            // pad it to 24.
            if (extra_bytes != 0)
            {
                binaryData.AddRange(new byte[4 - extra_bytes]);
            }

            // データ容量を計算して再指定
            int adjust = (binaryData.Count - 8) / 4;
            // The size counts 4-byte words after the first 8 bytes: for the 24-byte example, (24 -
            // 8) / 4 = 4 is written low byte first into offsets 2 to 5, replacing the placeholder
            // zeros.
            binaryData[2] = (byte)((adjust) & 0xFF);
            binaryData[3] = (byte)((adjust >> 8) & 0xFF);
            binaryData[4] = (byte)((adjust >> 16) & 0xFF);
            binaryData[5] = (byte)((adjust >> 24) & 0xFF);
        }

        /// <summary>
        /// バイナリデータからヘッダデータ登録情報をテーブルに登録する。
        /// </summary>
        /// <param name="codes">バイナリデータ</param>
        public void ReadFromBinaryCodes(byte[] codes)
        {
            // Unlike the BinaryReader overload, this entry point empties the table first, so the
            // result holds only the entries in codes.
            Clear();

            // Disposing the reader also closes the wrapped MemoryStream.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(codes)))
            {
                ReadFromBinaryCodes(reader);
            }
        }

        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            // The block's start is kept so the final padding is measured from the block, not from
            // the beginning of the stream the reader is positioned in.
            long start = reader.BaseStream.Position;

            // 1.CHEADERINFO
            {
                // size, data size
                reader.ReadUInt16();
                // Size and version are read only to advance the stream; the item count alone
                // decides how many entries are parsed.
                reader.ReadUInt32();

                // version
                reader.ReadUInt16();

                // Number of ITEMs
                var num = reader.ReadByte();

                //予約
                reader.ReadBytes(3);

                // ITEMリスト
                for (int i = 0; i < num; i++)
                {
                    // Entries are appended without checking for duplicate IDs, and this overload
                    // does not clear the list first.
                    var info = new CSVFileFormatInfo();

                    // 登録ID
                    info.ID = reader.ReadByte();

                    // 文字コード
                    switch (reader.ReadByte() & 7)
                    {
                        // Only the low three bits of the charset byte are used; 0, 6 and 7 reach
                        // the default and become ASCII.
                        case 0x01:
                            info.CharacterSet = CSVFileFormatCharacterSet.UTF8withBOM;
                            break;

                        case 0x02:
                            info.CharacterSet = CSVFileFormatCharacterSet.UTF8withoutBOM;
                            break;

                        case 0x03:
                            info.CharacterSet = CSVFileFormatCharacterSet.ShiftJIS;
                            break;

                        case 0x04:
                            info.CharacterSet = CSVFileFormatCharacterSet.GB2312;
                            break;

                        case 0x05:
                            info.CharacterSet = CSVFileFormatCharacterSet.ISO88591;
                            break;

                        default:
                            info.CharacterSet = CSVFileFormatCharacterSet.ASCII;
                            break;
                    }

                    // ヘッダ文字列
                    var str_length = reader.ReadUInt16();
                    // The stored length includes the terminating zero, so reading str_length bytes
                    // consumes the text and its terminator, and the resize below drops that last
                    // byte before decoding; "AB" is stored with length 3.
                    byte[] str_buffer = reader.ReadBytes(str_length);

                    //終端の0を除く
                    Array.Resize(ref str_buffer, str_length - 1);

                    // Decoding uses the character set just read, reversing Encode.
                    info.HeaderData = Decode(str_buffer, info.CharacterSet);

                    // リストに登録する
                    headerFormatDataList.Add(info);
                }
            }

            // チェックサム
            reader.ReadUInt16();

            // 4バイト境界までパディング
            int extra_bytes = (int)((reader.BaseStream.Position - start) % 4);
            if (extra_bytes != 0)
            {
                // Skip to the next 4-byte boundary counted from start, matching the padding
                // GenerateBinaryCodes appends; in the 24-byte example 21 bytes have been read here
                // and 3 more are skipped.
                reader.ReadBytes(4 - extra_bytes);
            }
        }

        /// <summary>
        /// テーブルに登録されたヘッダデータ登録情報をクリアする。
        /// </summary>
        public void Clear()
        {
            // Only the header list is emptied; BinaryData keeps its last generated contents until
            // GenerateBinaryCodes runs again.
            headerFormatDataList.Clear();
        }


        /// <summary>
        /// GenerateBinaryCodes encodes the table as it stands when called, so it has to run after
        /// Create for the binary data to match the ladder.
        /// </summary>
        public void Create(ILadder ladder, ISymbolTable symbolTable)
        {


            // Starting from an empty table means IDs are reassigned from 1 in traversal order on
            // every call, so entries from earlier runs do not survive.
            Clear();

            foreach (var program in ladder.AllPrograms)
            {
                foreach (var rung in program.RungList)
                {
                    // Commented-out rungs are skipped, so their elements neither register a header
                    // nor have their stored ID updated.
                    if (!rung.IsRungCommented())
                    {
                        foreach (var rungElement in rung.RungElementList)
                        {
                            if (rungElement.GetCoilType() == DLOGCoilType)
                            {
                                if (FAS_FC6A_Book.Is2ndVersionOnDLOG(rungElement))
                                {
                                    // Communication data slot 3 holds the element's table ID; a
                                    // value of "-" marks an element that gets no header and is
                                    // left untouched.
                                    string cb = rungElement.GetCommunicationData(3);
                                    if (cb != "-")
                                    {
                                        string index = this.CreateHeaderData(ladder, symbolTable, rungElement).ToString();
                                        // The new ID is written back only when it differs from the
                                        // stored one, so IsModified is set only for rungs whose
                                        // data changed.
                                        if (cb != index)
                                        {
                                            rungElement.SetCommunicationData(3, index);
                                            rung.IsModified = true;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the header line for one element and returns the ID that Add assigns to it
        /// together with the chosen character set.
        /// </summary>
        int CreateHeaderData(ILadder ladder, ISymbolTable symbolTable, IRungElement rungElement)
        {

            var csvFileFormatInfos = new List<DLOGSetting>();

            // ヘッダデータ
            string headerFormat, label, dataLabelColumn, csvFileFormat;
            // "Advanced" elements keep their header settings in communication data slots 12 to 15,
            // others in slots 4 to 7, in the same order: header format, first label, label column
            // source, file format.
            if (rungElement.GetCommunicationData(2) == "Advanced")
            {
                headerFormat = rungElement.GetCommunicationData(12);
                label = rungElement.GetCommunicationData(13);
                dataLabelColumn = rungElement.GetCommunicationData(14);
                csvFileFormat = rungElement.GetCommunicationData(15);
            }
            else
            {
                headerFormat = rungElement.GetCommunicationData(4);
                label = rungElement.GetCommunicationData(5);
                dataLabelColumn = rungElement.GetCommunicationData(6);
                csvFileFormat = rungElement.GetCommunicationData(7);
            }

            string str = string.Empty;
            // With "No output" the header string stays empty but is still registered below, so
            // such elements share one ID per character set.
            if (headerFormat != "No output")
            {
                if (label == "For web page editor")
                {
                    // The web page editor choice becomes the fixed token "#_date_time_", which
                    // CreateStringData writes without quotes.
                    label = "#_date_time_";
                }
                else
                {
                    // Strips the text around the user label: the substring starts after "Optional"
                    // plus two characters and drops one more at the end; "Optional (Time)" (15
                    // characters) gives Substring(10, 4) = "Time".
                    label = label.Substring("Optional".Length + 2, label.Length - ("Optional".Length + 3));
                }

                string decimal_symbol;
                // A decimal symbol equal to the period resource string selects the comma separator
                // string; any other setting selects the semicolon string.
                if (ladder.GetPlc().GetFunctionAreaSettings().GetDecimalSymbolForDataLogAndTrace()
                    == XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_PERIOD"))
                {
                    decimal_symbol = XMLResourceManager.Default.GetMLString("IDS_DLOGHEADER_CSV_CHAR_COMMA"); // コンマ区切り
                }
                else
                {
                    decimal_symbol = XMLResourceManager.Default.GetMLString("IDS_DLOGHEADER_CSV_CHAR_SEMICOLON");
                }

                // From operand 5 on, operands come in pairs: operand i gives the start device and
                // data type, operand i+1 the repeat count; with 9 operands the pairs are (5, 6)
                // and (7, 8).
                for (int i = 5; i < rungElement.GetOperandList().Count; i += 2)
                {
                    // Each device operand must be an OperandSetting, otherwise the cast throws
                    // InvalidCastException.
                    var operand = (OperandSetting)rungElement.GetOperand(i);

                    DLOGSetting setting;
                    setting.Device = operand.AllocationNumber;
                    setting.DisplayType = operand.OperandDataType;
                    // Convert.ToInt32 throws if the repeat operand's text is not a valid integer.
                    setting.Repeat = Convert.ToInt32(rungElement.GetOperand(i + 1).AllocationNumber);

                    csvFileFormatInfos.Add(setting);
                }


                str = CreateStringData(symbolTable, label, dataLabelColumn, csvFileFormatInfos.ToArray(), decimal_symbol);
            }

            // テーブル登録
            if (csvFileFormat == "Chinese (GB2312)")
            {
                // Each file format display string maps to one character set; any text not listed
                // here registers the header as ASCII.
                return Add(str, CSVFileFormatCharacterSet.GB2312);
            }
            else if (csvFileFormat == "European (ISO 8859-1 (Latin 1))")
            {
                return Add(str, CSVFileFormatCharacterSet.ISO88591);
            }
            else if (csvFileFormat == "Japanese (Shift-JIS)")
            {
                return Add(str, CSVFileFormatCharacterSet.ShiftJIS);
            }
            else if (csvFileFormat == "Unicode (UTF-8) with BOM")
            {
                return Add(str, CSVFileFormatCharacterSet.UTF8withBOM);
            }
            else if (csvFileFormat == "Unicode (UTF-8) without BOM")
            {
                return Add(str, CSVFileFormatCharacterSet.UTF8withoutBOM);
            }
            else
            {
                return Add(str, CSVFileFormatCharacterSet.ASCII);
            }
        }

        /// <summary>
        /// One device column group: the start device, its display data type and how many
        /// consecutive values are logged.
        /// </summary>
        private struct DLOGSetting
        {
            public int Repeat;
            public EnumOperandSettingDataType DisplayType;
            public string Device;
        }

        /// <summary>
        /// Joins the first label and one label per logged value into a single CSV header line.
        /// </summary>
        string CreateStringData(ISymbolTable symbolTable,
            string firstLabel, string dataLabelColumn, DLOGSetting[] settings,
            string separator)
        {
            string str = string.Empty;
            // The date/time token is written bare; any other first label, including an empty one,
            // is enclosed in double quotes.
            if (!string.IsNullOrEmpty(firstLabel) && firstLabel == "#_date_time_")
            {
                str += firstLabel;
            }
            else
            {
                str += "\"";
                str += firstLabel;
                str += "\"";
            }

            for (int i = 0; i < settings.Length; i++)
            {
                int repeat = settings[i].Repeat;
                // RAWData always produces a single column regardless of the repeat count.
                if (EnumOperandSettingDataType.RAWData == settings[i].DisplayType)
                {
                    repeat = 1;
                }
                // A repeat of zero or less adds no columns for this setting.
                for (int j = 0; j < repeat; j++)
                {

                    string label = string.Empty;
                    uint index = 0;
                    switch (settings[i].DisplayType)
                    {
                        // These four display types step the device offset by 2 per column, others
                        // by 1: a DECW setting with repeat 3 passes offsets 0, 2 and 4 to
                        // IncrementOperand, while a type outside this list passes 0, 1 and 2.
                        case EnumOperandSettingDataType.DECI:
                        case EnumOperandSettingDataType.DECW:
                        case EnumOperandSettingDataType.HexadecimalNumber:
                        case EnumOperandSettingDataType.DECF:
                            index = (uint)(j * 2);
                            break;

                        default:
                            index = (uint)j;
                            break;
                    }

                    //拡張機能部はインデックスを連番にして管理する（相対アドレスは使わない）
                    string address = GlobalFunctions.IncrementOperand(settings[i].Device, index);

                    // The column label is the address itself, the symbol table's tag name, or, for
                    // any other choice, its comment.
                    if (dataLabelColumn == "Device address")
                    {
                        label = address;
                    }
                    else if (dataLabelColumn == "Tag name")
                    {
                        label = symbolTable.GetTagName(address);
                    }
                    else
                    {
                        label = symbolTable.GetComment(address);
                    }

                    // An empty tag name or comment falls back to the address, so every column gets
                    // a label.
                    if (string.IsNullOrEmpty(label))
                    {
                        label = address;
                    }
                    // Embedded double quotes are doubled, the CSV escape, so the quoted field
                    // stays intact.
                    label = label.Replace("\"", "\"\"");

                    // The separator precedes every data column, so n columns after the first label
                    // add n separators and no trailing one.
                    str += separator;
                    // Tag names and comments are quoted; plain addresses are written unquoted.
                    if (dataLabelColumn != "Device address")
                    {
                        str += "\"";
                    }
                    str += label;
                    if (dataLabelColumn != "Device address")
                    {
                        str += "\"";
                    }
                }
            }

            // Example: first label Time and two device-address columns with addresses a1 and a2
            // give "Time",a1,a2 when the separator is a comma.
            return str;
        }



        #endregion
    }
}
