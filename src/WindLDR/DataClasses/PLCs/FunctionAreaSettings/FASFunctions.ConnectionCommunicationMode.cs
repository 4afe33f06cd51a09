/*
 * Turns a connection's mode name and whether it is the server side into a CommunicationMode: User
 * and Modbus get separate server and client values, Maintenance is the same on both sides, and any
 * other name becomes Unused.
 */
namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    using static WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings;

    /// <summary>
    /// Class contains various helper methods related to FAS.
    /// </summary>
    public partial class FASFunctions
    {
        /// <summary>
        /// This mehtod will contain logic which wil return communication mode from 
        /// the given string mode.
        /// </summary>
        private CommunicationMode GetConnectionCommunicationMode(string mode, bool isServerConnection)
        {
            CommunicationMode retMode;
            // Both sides test the same three names and only the User and Modbus results differ,
            // e.g. "Modbus" gives ModbusServer here and ModbusClient below.
            if (isServerConnection)
            {
                // The match is exact and case-sensitive against the enum member's name, so "user"
                // or a null mode falls through to Unused.
                if (mode == CommunicationMode.User.ToString())
                {
                    retMode = CommunicationMode.UserServer;
                }
                else if (mode == CommunicationMode.Modbus.ToString())
                {
                    retMode = CommunicationMode.ModbusServer;
                }
                else if (mode == CommunicationMode.Maintenance.ToString())
                {
                    retMode = CommunicationMode.Maintenance;
                }
                else
                {
                    // A name that matches nothing maps to Unused instead of failing.
                    retMode = CommunicationMode.Unused;
                }
            }
            else
            {
                if (mode == CommunicationMode.User.ToString())
                {
                    retMode = CommunicationMode.UserClient;
                }
                else if (mode == CommunicationMode.Modbus.ToString())
                {
                    retMode = CommunicationMode.ModbusClient;
                }
                else if (mode == CommunicationMode.Maintenance.ToString())
                {
                    retMode = CommunicationMode.Maintenance;
                }
                else
                {
                    retMode = CommunicationMode.Unused;
                }
            }

            // Every branch assigns retMode, so it is always set by this point.
            return retMode;
        }
    }
}
