/*
 * Shared constants for dotted IP address text: delimiter, default octet, message placeholder and
 * all-zero default address.
 */
namespace WindLDR.PLCCommunication
{
    public class IPAddressConstants
    {
        public const char IP_ADDRESS_DELIMITER = '.';
        public const string IP_ADDRESS_DEFAULT = "0";
        public const string ERROR_MESSAGE_PARAM = "{0}";
        public const string DEFAULT_IP_ADDRESS = "0.0.0.0";
    }
}
