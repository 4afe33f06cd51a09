using System.IO;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Serialization;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The communication settings the online dialogs keep in the user's WINDLDR.ini.
    /// </summary>
    public class DlgOnlineTests
    {
        [Fact]
        public void EthernetChosenInTheCommunicationSettingsIsReadBackAsADirectEthernetLink()
        {
            string iniPath = LadderSerialiser.INIFilePath;
            string saved = File.Exists(iniPath) ? File.ReadAllText(iniPath) : null;
            try
            {
                CommunicationDataSerializer serializer = new CommunicationDataSerializer("WINDLDR.ini", "Talvinia", GlobalFunctions.GetWindLDRFolderName());
                serializer.Write(new CommunicationSettings() { SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet, EthernetComm = new CommunicationSettings.Ethernet(EnumPLCTypes.FC6A_C16XXXE) });

                CommunicationSettings read = new CommunicationSettings() { EthernetComm = new CommunicationSettings.Ethernet(EnumPLCTypes.FC6A_C16XXXE) };
                GlobalObjects.CommSettings = read;
                serializer.Read(EnumPLCTypes.FC6A_C16XXXE, read);

                Assert.Equal(CommunicationSettings.ConnectionType.Ethernet, read.SelectedConnectionType);
                Assert.Equal(CommunicationSettings.EthernetType.Normal, read.EthernetComm.EthernetType);
            }
            finally
            {
                if (saved != null)
                {
                    File.WriteAllText(iniPath, saved);
                }
            }
        }
    }
}
