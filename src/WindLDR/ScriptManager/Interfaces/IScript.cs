/*
 * Describes one script as the rest of the program sees it: its id and name, its source text in two
 * forms, its error text, how often it is used, and its compiled code, byte code and used devices.
 */
using System.Collections.Generic;
using WindLDR.ScriptManager.ScriptCompiler;
using ScriptManager.ScriptInterfaces;

namespace WindLDR.ScriptManager.Interfaces
{
    public interface IScript
    {
        int ScriptId { get; set; }
        string ScriptName { get; set; }
        string ScriptData { get; set; }
        string ScriptDataInTagNameFormat { get; set; }
        string Error { get; set; }
        string IsUsed { get; set; }
        int NoOfTimesUsed { get; set; }
        string ScriptDataType { get; set; }
        IScriptCode ScriptCode { get; set; }
        Dictionary<int, List<UsedDeviceInfo>> ArrUsedDevicesInfo { get; set; }
        List<byte> ArrByteCode { get; set; }

        bool IsModified { get; set; }
        IScript DeepClone();
    }

}
