/*
 * Holds FC6A expansion modules as a nested list, an outer list whose entries are module lists,
 * plus a separate analog cartridge list and CRW device data. Most queries take a module index and
 * a line index that defaults to 0. Slot numbers and module indexes are distinct values: GetSlotNo
 * and ConvertSlotNoToModuleIndex translate between them within a line.
 */
using System;
using System.Collections.Generic;
using TCE.ICore.Data;

namespace WindLDR.CommonInterfaces
{
    public interface IFC6AExpansionModulesInfo
    {
        List<List<IFC6AExpansionModule>> FC6AExpansionModuleList { get; set; }
        List<IFC6AExpansionModule> FC6AAnalogCartridgeList { get; set; }
        ITemperatureModuleBlocks GetPIDExpansionModuleData(int moduleIndex, int lineIndex=0);
        bool IsBoosterModule(int moduleIndex, int lineIndex=0);
        bool IsPIDModule(int moduleIndex, int lineIndex=0);
        int GetExpansionInterfaceModuleIndex(int lineIndex);
        int GetExpansionInterfaceModuleIndex(int lineIndex, out String moduleName);
        bool IsConnectionModule(int moduleIndex, int lineIndex=0);
        bool IsCartridgeBaseModule(int moduleIndex, int lineIndex=0);
        /// <summary>
        /// Takes only a slot number, with no line index.
        /// </summary>
        bool IsExistCatridgeModule(int slotNo);
        List<DeviceInfoV2> CrwData { get; set; }
        int GetExpansionModuleTotalNo(int lineIndex, int moduleIndex);
        int GetExpansionModuleTotalNoEx(int lineIndex, int slotNo);
        int GetSlotNo(int lineIndex, int moduleIndex);

        int ConvertSlotNoToModuleIndex(int lineIndex, int slotNo);
    }
}
