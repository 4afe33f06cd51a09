/*
 * Holds four component-kind strings marked private, so no code outside this class can read them.
 */
namespace WindLDR.Globals.Constants
{
    public class ConnectedCompoentType
    {
        public ConnectedCompoentType()
        {
        }

        private const string PLC = "PLC";
        private const string HG = "HG";
        private const string BARCODE = "BARCODE";
        private const string RFID = "RFID";
    }
}
