/*
 * Holds one CSV header entry: numeric ID, character set and header text, defaulting to ID -1,
 * ASCII and empty text until a table assigns them.
 */
using System;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class CSVFileFormatInfo : ICSVFileFormatInfo, ICloneable
    {
        #region Fields

        public CSVFileFormatInfo()
        {
            this.ID = -1;
            this.CharacterSet = CSVFileFormatCharacterSet.ASCII;
            this.HeaderData = string.Empty;
        }

        public object Clone()
        {
            // MemberwiseClone copies ID and CharacterSet; the header string is then copied into a
            // separate instance.
            var ret = (CSVFileFormatInfo)MemberwiseClone();
            ret.HeaderData = string.Copy(ret.HeaderData);
            return ret;
        }

        public int ID
        {
            get;
            set;
        }

        public CSVFileFormatCharacterSet CharacterSet
        {
            get;
            set;
        }

        public string HeaderData
        {
            get;
            set;
        }

        #endregion
    }
}
