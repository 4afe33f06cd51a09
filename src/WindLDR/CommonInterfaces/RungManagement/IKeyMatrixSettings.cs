/*
 * Declares key-matrix settings: per-set arrays of first inputs, first outputs, internal relays,
 * counts and enable flags, a BinaryCode list filled by GenerateBinaryCodes, mnemonics built from a
 * symbol table, operand strings by index, and Clone.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IKeyMatrixSettings
    {
        /// <summary>
        /// Get-only, so callers cannot assign a new list, though a List's contents stay mutable.
        /// </summary>
        List<byte> BinaryCode { get; }
        int[] FirstInput { get; set; }
        int[] FirstOutput { get; set; }

        /// <summary>
        /// Gerenate binary codes based on the informations written in ladder program.
        /// </summary>
        void GenerateBinaryCodes();

        void CreateMnemonicList(ISymbolTable symbolTable);

        string GetInputRelayOperandString(int i);

        string GetInternalRelayOperandString(int i);

        string GetOutputRelayOperandString(int i);

        int[] InternalRelays { get; set; }
        bool[] KeySetEnabled { get; set; }

        IMnemonicList Mnemonics { get; }

        bool KeyMatrixSettingsExist();

        void DeleteAllSettings();

        IKeyMatrixSettings Clone();

        int[] NumberOfInputs { get; set; }

        int[] NumberOfOutputs { get; set; }
    }
}
