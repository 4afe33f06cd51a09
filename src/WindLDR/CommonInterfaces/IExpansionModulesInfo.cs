/*
 * Keeps per-slot expansion module information: module type, start data register and internal
 * relay, register and relay quantities, and temperature module block settings. Start addresses are
 * set as OperandStruct values but read back as strings, and the quantities can only be read.
 * Temperature control parameters are written through an IProtocol that the caller passes in.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces
{
    public interface IExpansionModulesInfo
    {
        IExpansionModulesInfo DeepClone();

        int QuantityOfModules { get; set; }

        string GetStartDataRegister(int slot);

        void SetStartDataRegister(int slot, OperandStruct startDR);

        string GetStartInternalRelay(int slot);

        void SetStartInternalRelay(int slot, OperandStruct startIR);

        int GetQuantityOfDataRegisters(int slot);

        int GetQuantityOfInternalRelays(int slot);

        MicroSmartExpansionModuleType GetModuleType(int slot);

        void SetModuleType(int slot, MicroSmartExpansionModuleType moduleType);

        /// <summary>
        /// Takes a module type, not a slot, so a name can be looked up without any installed
        /// module.
        /// </summary>
        string GetModuleName(MicroSmartExpansionModuleType moduleType);

        bool IsTemperatureControlModuleUsed();

        ITemperatureModuleBlocks GetModuleSettings(int slot);

        void SetModuleSettings(int slot, ITemperatureModuleBlocks moduleBlocks);

        void WriteTemperatureControlModuleParameters(IProtocol protocol);
    }
}
