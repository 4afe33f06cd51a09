/*
 * Holds a temperature module's parameters as numbered blocks of Int16 values, the device range
 * they map to, and the code generated from them. Block numbers run 1 to 5, 10 to 19 and 30 to 39,
 * each with its own property, while GetBlockData and SetBlockData take a block number. Parameters
 * move to and from a module through an IProtocol, addressed by node and slot. CreateMnemonicList
 * builds the mnemonics from a symbol table, and GenerateBinaryCodes returns the code as a byte
 * list, also exposed by BinaryCode.
 */
using System;
using System.Collections.Generic;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces
{
	/// <summary>
	/// Interface for Temperature Module Blocks
	/// </summary>
	public interface ITemperatureModuleBlocks
	{
        #region Properties

        Int16[] Block1 { get; set; }
		Int16[] Block2 { get; set; }
		Int16[] Block3 { get; set; }
		Int16[] Block4 { get; set; }
		Int16[] Block5 { get; set; }
		Int16[] Block10 { get; set; }
		Int16[] Block11 { get; set; }
		Int16[] Block12 { get; set; }
		Int16[] Block13 { get; set; }
		Int16[] Block14 { get; set; }
		Int16[] Block15 { get; set; }
		Int16[] Block16 { get; set; }
		Int16[] Block17 { get; set; }
		Int16[] Block18 { get; set; }
		Int16[] Block19 { get; set; }
		Int16[] Block30 { get; set; }
		Int16[] Block31 { get; set; }
		Int16[] Block32 { get; set; }
		Int16[] Block33 { get; set; }
		Int16[] Block34 { get; set; }
		Int16[] Block35 { get; set; }
		Int16[] Block36 { get; set; }
		Int16[] Block37 { get; set; }
		Int16[] Block38 { get; set; }
		Int16[] Block39 { get; set; }

        ITemperatureModuleBlocks DeepClone();

        Int16[] GetBlockData(int blockNo);

        void SetBlockData(int blockNo, Int16[] block);

        #endregion

        #region Settings

        string StartDataRegister { get; set; }

		string StartInternalRelay { get; set; }

		/// <summary>
		/// Both quantities are get-only, unlike the start addresses, so callers cannot set them
		/// directly.
		/// </summary>
		int DataRegisterQuantity { get; }

		int InternalRelayQuantity { get; }

		string GetControlRelay(ControlRelayType type);

		/// <summary>
		/// Takes an unsigned offset and returns the data register as a string.
		/// </summary>
		string GetWriteBlockDataRegisterString(UInt32 offset);

		#endregion
	    /// <summary>
	    /// moduleType is passed by ref, so the read may change the caller's value; the trailing
	    /// params strings are optional.
	    /// </summary>
	    bool ReadAllParameters(int node, int slotNo, IProtocol protocol, string moduleName, ref MicroSmartExpansionModuleType moduleType, params String[] fc6aModule);

		bool WriteAllParameters(int node, int slotNo, IProtocol protocol, string moduleName, params String[] fc6aModule);

		/// <summary>
		/// node defaults to 0 when omitted.
		/// </summary>
		void CreateMnemonicList(ISymbolTable symbolTable, int slotNo, MicroSmartExpansionModuleType type, int node = 0);

		IMnemonicList Mnemonics { get; }

		List<Byte> GenerateBinaryCodes();

        List<Byte> BinaryCode { get; }

		List<UsedDeviceAddress> GetUsedDeviceAddress();
	}
}
