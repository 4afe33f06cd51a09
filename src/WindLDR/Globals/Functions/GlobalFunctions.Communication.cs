namespace WindLDR.Globals.Functions
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Number of data entries the communication data items of a transmit or receive
        /// instruction give, counted as the instruction lists them in its mnemonics: one per
        /// character of a quoted string, one per hexadecimal pair of a start-character item, a
        /// register item's digits times its repeats, a BCC's digits, a skip's count, and
        /// one for each other item (constant, specified character, date/time, conversion). The
        /// count stops at the first empty item, where the instruction stops too.
        /// </summary>
        /// <param name="communicationData">the communication data items</param>
        /// <param name="commandID">cursor ID of the instruction (every communication instruction counts alike)</param>
        /// <returns>number of data entries</returns>
        public static int GetNumberOfBytes(string[] communicationData, int commandID)
        {
            int count = 0;
            foreach (string item in communicationData)
            {
                if (string.IsNullOrEmpty(item))
                {
                    break;
                }

                switch (item[0])
                {
                    case '"':
                        count += item.Length - 2;
                        break;
                    case '\'':
                        count += item.Replace("'", string.Empty).Length / 2;
                        break;
                    case '<':
                        // A register item gives its digits times its repeats (<D0200 A2 01>: 2), as the encoder counts its bytes.
                        string[] register = item.Trim('<', '>').Split(' ');
                        count += (register[1][1] - '0') * int.Parse(register[2]);
                        break;
                    case '[':
                        // A BCC gives its digits ([BCC XA2 01]: 2), a skip its count (#SKIP 03#: 3).
                        count += item.Split(' ')[1][2] - '0';
                        break;
                    case '#':
                        count += int.Parse(item.Trim('#').Split(' ')[1]);
                        break;
                    default:
                        count++;
                        break;
                }
            }
            return count;
        }
    }
}
