using WindLDR.Globals.Enums;

namespace WindLDR.Globals
{
    /// <summary>
    /// Constants shared by the parts of the program. Partial: each group lives beside the part that
    /// first needs it.
    /// </summary>
    public partial class GlobalConstants
    {
        /// <summary>
        /// Error ids the configuration manager gives with an XmlLoadException; numbered as the
        /// matching EnumConfigurationErrorList codes.
        /// </summary>
        public enum ErrorIDs : short
        {
            XML_MERGE_EXCEPTION = EnumConfigurationErrorList.XmlLoadException,
            NVU_CONFIG_LANGUAGE_FILE_ERROR = EnumConfigurationErrorList.InvalidErrorMessageXml
        }

        /// <summary>
        /// Number base of device addresses: octal within each ten (I, Q, M) or decimal.
        /// </summary>
        public enum Octal
        {
            OCTAL_N = 8,
            DECIMAL_N = 10
        }
    }
}
