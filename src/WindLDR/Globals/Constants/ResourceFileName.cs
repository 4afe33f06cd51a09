/*
 * Eight resource file names, one per ModuleName value, each of the form Module.BaseName.resources.
 * The base names do not all follow module plus Resources: MonitorSimulationManager uses
 * MonitorSimulationResources and WINDLDR uses WindLDRResources, so each name must be taken whole,
 * not built from the module name.
 */
namespace WindLDR.Globals.Constants
{
    public class ResourceFileName
    {
        public const string DialogManagerResources = "DialogManager.DialogManagerResources.resources";
        public const string SerializationResources = "Serialization.SerializationResources.resources";
        public const string ConfigurationManagementResources = "ConfigurationManagement.ConfigurationManagementResources.resources";
        public const string MonitorSimulationManagerResources = "MonitorSimulationManager.MonitorSimulationResources.resources";
        public const string CommonClassesResources = "CommonClasses.CommonClassesResources.resources";
        public const string WINDLDRResources = "WINDLDR.WindLDRResources.resources";
        public const string PLCCommunicationResources = "PLCCommunication.PLCCommunicationResources.resources";
        public const string GlobalsResources = "Globals.GlobalsResources.resources";
    }
}
