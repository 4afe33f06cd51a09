/*
 * Adapts the shared connection-settings grid for HMI use. The constructor sets eight connections
 * with start port number 10, offers only the USB CDC/None mode pair, and hides pass-through port
 * numbers. SetData loads an FAS_FC6A object's HMI connections into the grid, and GetData reads
 * each row's mode back before storing the list on that object.
 */
using System;
using System.Collections.Generic;
using static WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager.HMI
{
    class ConnectionSettingsTab : UctrlConnectionSettings
    {
        public ConnectionSettingsTab()
        {
            ConnectionStartPortNumber = 10;

            List < CommunicationMode[] > connectionFullDuplexRow1 = new List<CommunicationMode[]>();
            connectionFullDuplexRow1.Add(new CommunicationMode[] { CommunicationMode.USBCDC, CommunicationMode.None });
            InitializeConnections(8, connectionFullDuplexRow1, null);
            HidePortNumberOfPassThrough();
        }

        public bool SetData(FAS_FC6A objFAS)
        {
            Connections = objFAS.ConnectionSettingForHMI;
            UpdateControl();

            return true;
        }

        public bool GetData(FAS_FC6A objFAS)
        {
            for (int i = 0; i < 8; i++)
            {
                // Enum.Parse throws if the cell text isn't a CommunicationMode name.
                var commMode = (CommunicationMode)Enum.Parse(typeof(CommunicationMode), 
                    dgvConnections.Rows[i].Cells["colConnectionMode"].Value.ToString());

                // Only USB CDC rows are reinitialized; rows in other modes keep what Connections
                // already holds.
                if (CommunicationMode.USBCDC == commMode)
                {
                    Connections[i].Initialize(CommunicationMode.USBCDC, null);
                }
            }

            objFAS.ConnectionSettingForHMI = Connections;
            return true;
        }
    }
}
