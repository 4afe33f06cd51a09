/*
 * Supplies two named-pipe server names, fixed once per process, and a simulation start timeout.
 */
using System;

namespace WindLDR.Globals.Constants
{
    public class AssociationSimulation
    {
        public static readonly String NAMEDPIPE_PLC_SENDSERVER_NAME;
        public static readonly String NAMEDPIPE_PLC_RECEIVE_SENDSERVER_NAME;

        public const int SIMULATION_START_TIMEOUT = 100000;

        static AssociationSimulation()
        {
            // Taken once, on first use of the class, so both names carry the same suffix for the
            // whole process.
            String timeStamp = DateTime.Now.ToString("yyyyMMddHHmmssffff");
            NAMEDPIPE_PLC_SENDSERVER_NAME = "NamedPipePLCSendServerName" + timeStamp;
            NAMEDPIPE_PLC_RECEIVE_SENDSERVER_NAME = "NamedPipePLCReceiveServerName" + timeStamp;
        }

    }
}
