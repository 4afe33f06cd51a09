/*
 * Runs a blocking search for working serial settings as soon as the form is shown, then closes it.
 * Detect writes each baud rate, parity and data bit combination into the serial settings in turn
 * and asks the protocol of the current PLC type to connect. The first success stops the search and
 * leaves that combination in place. The label and progress bar show the combination being tried,
 * and DoEvents keeps them painted while the loop holds the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.ResourceManagement;
using WindLDR.PLCCommunication;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Finds the serial line settings of the controller on the selected COM port: each baud rate
    /// with each parity (7 and 8 data bits) is tried until the controller answers. The settings
    /// that worked are left in GlobalObjects.CommSettings; when none worked the earlier ones are put back.
    /// </summary>
    public class CommunicationAutoDetection : Form
    {
        private static readonly int[] BaudRates = { 9600, 19200, 38400, 57600, 115200 };
        private static readonly CommunicationSettings.Parity[] Parities = { CommunicationSettings.Parity.Even, CommunicationSettings.Parity.None, CommunicationSettings.Parity.Odd };
        private static readonly int[] DataBits = { 7, 8 };

        private LabelX lblStatus;
        private ProgressBar pbDetection;

        public CommunicationAutoDetection()
        {
            lblStatus = new LabelX { Location = new Point(12, 12), Size = new Size(320, 21) };
            // One progress step per combination: 5 rates x 3 parities x 2 data bit counts = 30.
            pbDetection = new ProgressBar { Location = new Point(12, 40), Size = new Size(320, 18), Maximum = BaudRates.Length * Parities.Length * DataBits.Length };
            Controls.Add(lblStatus);
            Controls.Add(pbDetection);
            ClientSize = new Size(344, 72);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = XMLResourceManager.Default.GetMLString("IDS_PLC_AutoCommunication", "Automatic Detection");
            // Close follows Detect whether or not it succeeded, so ShowDialog returns only when
            // the search is over.
            Shown += (sender, e) => { Detect(); Close(); };
        }

        /// <summary>
        /// The controller answered with one of the settings tried.
        /// </summary>
        public bool IsAutodetectionSuccessfull { get; private set; }

        private void Detect()
        {
            CommunicationSettings.Serial serial = GlobalObjects.CommSettings.SerialComm;
            // The current values are saved first so they can be put back when no combination
            // works.
            int baudRate = serial.BaudRate;
            CommunicationSettings.Parity parity = serial.ParitySelected;
            int dataBits = serial.DataBits;
            foreach (int rate in BaudRates)
            {
                foreach (CommunicationSettings.Parity tryParity in Parities)
                {
                    foreach (int bits in DataBits)
                    {
                        // Order of attempts: each rate from 9600 upward, with parity Even, None,
                        // Odd, each with 7 then 8 data bits; e.g. the third attempt is 9600, None,
                        // 7.
                        serial.BaudRate = rate;
                        serial.ParitySelected = tryParity;
                        serial.DataBits = bits;
                        lblStatus.Text = serial.COMPort + ": " + rate + " bps, " + tryParity + ", " + bits;
                        pbDetection.Value++;
                        // Lets the label and progress bar repaint, since the loop blocks the UI
                        // thread.
                        Application.DoEvents();
                        // A new manager and connection are made for every attempt.
                        IConnectionManager connectionManager = new ConnectionManager();
                        IConnection connection = connectionManager.GetConnection(CommunicationSettings.ConnectionType.Serial);
                        try
                        {
                            if (connectionManager.GetProtocol(GlobalFunctions.PLCType).MakeConnectionWithPLC(false, false))
                            {
                                IsAutodetectionSuccessfull = true;
                                // The finally below still runs on this return, so the port is
                                // closed before the dialog goes away.
                                return;
                            }
                        }
                        catch (Exception)
                        {
                            // A port that cannot be opened with these settings: try the next ones.
                        }
                        finally
                        {
                            if (connection.IsPortOpen)
                            {
                                connection.Close();
                            }
                        }
                    }
                }
            }
            // Reached only when every combination failed; restores the values saved at the start.
            serial.BaudRate = baudRate;
            serial.ParitySelected = parity;
            serial.DataBits = dataBits;
        }
    }
}
