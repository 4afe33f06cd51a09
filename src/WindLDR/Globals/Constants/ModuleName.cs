/*
 * Eight string constants, each value identical to its field name, and each matching the part
 * before the first dot of a name in ResourceFileName.
 */
namespace WindLDR.Globals.Constants
{
    public class ModuleName
    {
        public const string DialogManager = "DialogManager";
        public const string Serialization = "Serialization";
        public const string PLCCommunication = "PLCCommunication";
        public const string MonitorSimulationManager = "MonitorSimulationManager";
        public const string ConfigurationManagement = "ConfigurationManagement";
        public const string CommonClasses = "CommonClasses";
        public const string WINDLDR = "WINDLDR";
        public const string Globals = "Globals";
    }
}
