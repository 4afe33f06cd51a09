namespace WindLDR.Globals.Functions
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Number of data entries the communication data items of a transmit or receive
        /// instruction give, counted as the instruction lists them in its mnemonics: one per
        /// character of a quoted string, one per hexadecimal pair of a start-character item, and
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
                    default:
                        count++;
                        break;
                }
            }
            return count;
        }
    }
}
