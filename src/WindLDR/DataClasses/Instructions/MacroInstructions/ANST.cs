using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;

using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Analog module setting instruction (ANST) of the FC4A/FC5A controllers: its operands name
    /// the analog modules of the selected slots and its communication data holds their settings,
    /// which ValterenAnalogModules reads.
    /// </summary>
    [Serializable]
    public class ANST : MacroInstructions
    {
        public ANST(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)EnumElementType.ET_SPECIALFUNCTION_ANSTINSTRUCTION;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// The lines the rung rebuild (LadderCompiler.ProcessANST) reads: ANST with the slot mask, a line with
        /// each selected module's name, then per channel MOV(W) of the filter (the first to the module's base
        /// register), of the signal word (magnification, data type and signal type packed on the J, K1A1 and
        /// K2C1 modules), of the minimum and maximum for a current input, and of the minimum on the packed
        /// modules; the other MOVs go to the registers after the base, in that order.
        /// </summary>
        public override bool AppendMnemonicEx(IMnemonicList mnemonicList, string lodInstruction, ISymbolTable symbolTable, int restoration)
        {
            ValterenAnalogModules modules = new ValterenAnalogModules(this);
            int mask = 0;
            for (int i = 0; i < ValterenAnalogModules.MAX_MODULE; i++)
            {
                mask |= modules.GetEnabled(i) ? 1 << i : 0;
            }
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), mask.ToString()));
            for (int i = 0; i < ValterenAnalogModules.MAX_MODULE; i++)
            {
                if (modules.GetEnabled(i))
                {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, symbolTable.CheckAndAdd(modules.GetModuleTypeStr(i).Substring(5))));
                }
            }
            int group = 0;
            for (int i = 0; i < ValterenAnalogModules.MAX_MODULE; i++)
            {
                ValterenAnalogModule module = modules.Module[i];
                if (!module.GetEnabled())
                {
                    continue;
                }
                ValterenAnalogModule.Analog_Module_Type type = module.GetModuleType();
                bool io = module.IsModuleGroup() == ValterenAnalogModule.Module_Group.Analog_I_O_module;
                // The rebuild reads an I/O module's base 2 registers (L03AP1: 14) after its area's top.
                string device = io ? GlobalFunctions.IncrementOperand(ValterenAnalogModules.GetGroupTopOperand(module.IsModuleGroup(), group++), type == ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1 ? 14u : 2u) : module.GetDRallocation(0);
                bool packed = type != ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1 && type != ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1 && type != ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1;
                // The channels the rebuild reads of each type (L03AP1: its output, channel 2, alone).
                int first = type == ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1 ? 2 : 0;
                for (int channel = first; channel < first + new[] { 0, 3, 1, 3, 4, 8, 8, 3, 2, 4 }[(int)type]; channel++)
                {
                    int signal = (int)module.GetSignalType(channel);
                    int[] values = { io ? 0 : module.GetFilterValue(channel), packed ? (int)module.GetDataMag(channel) << 12 | (int)module.GetDataType(channel) << 8 | signal : signal, module.GetMinimumValue(channel), module.GetMaximumValue(channel), module.GetMinimumValue(channel) };
                    for (int v = 0; v < values.Length; v++)
                    {
                        if (v < 2 || (v < 4 && (signal & 0xFF) == 1) || (v == 4 && packed))
                        {
                            AddSymbol(device, symbolTable);
                            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), values[v] < 0 ? "MOV(I)" : "MOV(W)"));
                            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, values[v].ToString(), '-'));
                            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, device, '-'));
                            device = GlobalFunctions.IncrementOperand(device, 1u);
                        }
                    }
                }
            }
            return true;
        }
    }
}
