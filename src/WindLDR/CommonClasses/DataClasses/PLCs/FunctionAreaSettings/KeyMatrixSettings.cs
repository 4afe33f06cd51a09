#pragma warning disable format
#region USING_DIRECTIVES

using System;
using System.Collections.Generic;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.TagManager;

#endregion


namespace WindLDR.CommonClasses.DataClasses.PLCs.FunctionAreaSettings
{
    using System.Drawing;


    /// <summary>
    /// Holds up to five key matrix sets as parallel arrays indexed by set; index i of every array
    /// describes the same set. It compiles them into KYMTX mnemonics and then into machine code
    /// bytes.
    /// </summary>
    public class KeyMatrixSettings : IKeyMatrixSettings
    {
        #region VARIABLES

        /// <summary>
        /// Sizes every per-set array below and bounds every loop, so changing it changes how many
        /// KYMTX instructions can be produced.
        /// </summary>
        public const int NumberOfKeyMatrixSets = 5;

        private bool[] keySetEnabled = new bool[NumberOfKeyMatrixSets];

        private int[] firstInput = new int[NumberOfKeyMatrixSets];

        private int[] numberOfInputs = new int[NumberOfKeyMatrixSets];

        private int[] firstOutput = new int[NumberOfKeyMatrixSets];

        private int[] numberOfOutputs = new int[NumberOfKeyMatrixSets];

        private int[] internalRelays = new int[NumberOfKeyMatrixSets];

        private List<byte> binaryCode = new List<byte>();

        private IMnemonicList mnemonicList = new MnemonicList();

        private TagValidator tagValidator = TagValidator.Instance;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        #endregion


        #region PUBLIC METHODS

        /// <summary>
        /// Method returns a copy of the current settings.
        /// </summary>
        /// <returns>The copy of the settings.</returns>
        public IKeyMatrixSettings Clone()
        {
            // The new instance already owns its own arrays of length NumberOfKeyMatrixSets, so
            // Array.Copy fills them rather than sharing this object's arrays.
            var keyMatrixSetting = new KeyMatrixSettings();

            Array.Copy(keySetEnabled, keyMatrixSetting.KeySetEnabled, NumberOfKeyMatrixSets);
            Array.Copy(firstInput, keyMatrixSetting.FirstInput, NumberOfKeyMatrixSets);
            Array.Copy(numberOfInputs, keyMatrixSetting.NumberOfInputs, NumberOfKeyMatrixSets);
            Array.Copy(firstOutput, keyMatrixSetting.FirstOutput, NumberOfKeyMatrixSets);
            Array.Copy(numberOfOutputs, keyMatrixSetting.NumberOfOutputs, NumberOfKeyMatrixSets);
            Array.Copy(internalRelays, keyMatrixSetting.InternalRelays, NumberOfKeyMatrixSets);

            // The byte list and the mnemonic list are both copied into lists owned by the clone.
            keyMatrixSetting.binaryCode = new List<byte>(binaryCode);
            for (var i = 0; i < mnemonicList.GetMnemonicCount(); i++)
                keyMatrixSetting.mnemonicList.AddMnemonic(mnemonicList.GetMnemonic(i));
            keyMatrixSetting.tagValidator = tagValidator;
            keyMatrixSetting.xmlResourceManager = xmlResourceManager;

            return keyMatrixSetting;
        }

        /// <summary>
        /// Method returns whether current settings has key matrix settings.
        /// </summary>
        public bool KeyMatrixSettingsExist()
        {
            for (var i = 0; i < NumberOfKeyMatrixSets; i++)
                if (keySetEnabled[i])
                    return true;
            return false;
        }

        /// <summary>
        /// Method deletes all the key matrix settings.
        /// </summary>
        public void DeleteAllSettings()
        {
            // Only the enable flags are reset; input, output and relay numbers stay in place and
            // come back if a set is enabled again.
            for (var i = 0; i < NumberOfKeyMatrixSets; i++)
                keySetEnabled[i] = false;
        }

        /// <summary>
        /// Method returns input relay string at specified index.
        /// </summary>
        /// <param name="i">The index.</param>
        /// <returns>The input relay.</returns>
        public string GetInputRelayOperandString(int i)
        {
            // Pads the address to four digits, for example 12 becomes "0012" after the localized
            // input prefix. Values of 10000 or more are not truncated.
            return xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + firstInput[i].ToString("0000");
        }

        /// <summary>
        /// Method returns output relay string at specified index.
        /// </summary>
        /// <param name="i">The index.</param>
        /// <returns>The output relay.</returns>
        public string GetOutputRelayOperandString(int i)
        {
            return xmlResourceManager.GetMLString("IDS_OUTPUT_CHARACTER") + firstOutput[i].ToString("0000");
        }

        /// <summary>
        /// Method returns internal relay string at specified index.
        /// </summary>
        /// <param name="i">The index.</param>
        public string GetInternalRelayOperandString(int i)
        {
            return xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + InternalRelays[i].ToString("0000");
        }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Method returns symbol ID given its symbol address.
        /// </summary>
        /// <param name="allocationNumber">Symbol Address of the symbol</param>
        /// <returns>The ID of the symbol.</returns>
        private int GetSymbolID(string allocationNumber, ISymbolTable symbolTable, EnumOperandFieldType symbolType)
        {
            // Looks up a symbol by allocation number and adds an untyped placeholder when none
            // exists, so the caller always gets an ID.
            ISymbol symbol = null;
            var symbolId = -1;
            symbol = symbolTable.GetSymbolFromAllocationNumber(allocationNumber);
            if (symbol == null)
            {
                symbol = new Symbol(allocationNumber, string.Empty, allocationNumber, true, -1);
                symbol.SetSymbolType(symbolType);
                symbolTable.Add(symbol);

                // Reads the ID back from the table after Add, because the ID of the new symbol is
                // assigned by the table.
                symbolId = symbolTable.GetSymbol(allocationNumber).GetSymbolId();
            }
            else
                symbolId = symbol.GetSymbolId();

            return symbolId;
        }
        #endregion

        #region ICopySettingsInterface Members
        /// <summary>
        /// Method creates the mnemonic list.
        /// </summary>
        public void CreateMnemonicList(ISymbolTable symbolTable)
        {
            // Rebuilds the list from scratch each time, so disabled sets leave no stale mnemonics.
            mnemonicList.ClearMnemonicList();
            // j is the one-based set number written as the KYMTX operand, so set index 0 is
            // emitted as "KYMTX 1".
            for (int i = 0, j = 1; i < NumberOfKeyMatrixSets; ++i, ++j)
            {
                if (keySetEnabled[i])
                {
                    // KYMTX j
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(0,0), "KYMTX", j.ToString()));
                    // Index Register - Define Input relays
                    var inputRelay = GetInputRelayOperandString(i);

                    // Each enabled set emits six entries in a fixed order: KYMTX, first input,
                    // first output, input count, output count, internal relay. Operands are
                    // positional, so this order must not change.
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(0,0), string.Empty, inputRelay));

                    // Index Register - Define Output relays
                    var outputRelay = GetOutputRelayOperandString(i);

                    mnemonicList.AddMnemonic(new Mnemonic(new Point(0,0), string.Empty, outputRelay));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(0,0), string.Empty, numberOfInputs[i].ToString()));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(0,0), string.Empty, numberOfOutputs[i].ToString()));
                    // M - internal relay
                    var internalRelay = GetInternalRelayOperandString(i);
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(0,0), string.Empty, internalRelay));
                }
            }
        }

        /// <summary>
        /// This method generates binary codes for each mnemonic in the mnemonic list
        /// </summary>
        public void GenerateBinaryCodes()
        {
            // Cleared first so that regenerating never appends to older bytes; with an empty
            // mnemonic list the result is empty.
            binaryCode.Clear();

            if (mnemonicList.GetMnemonicCount() > 0)
            {
                for (int i = mnemonicList.GetMnemonicCount(), ctr = 0; ctr < i; ctr++)
                {
                    IMnemonic mnemonic = mnemonicList.GetMnemonic(ctr);
                    int index = 0;
                    // Copies each mnemonic's machine code bytes in list order, so the byte order
                    // follows the order set by CreateMnemonicList.
                    for (int j = mnemonic.MachineCodeBytes; index < j; index++)
                        binaryCode.Add(mnemonic.GetMachineCode(index));
                }
            }
        }
        #endregion

        #region STATIC_METHODS

        /// <summary>
        /// Method returns the default key matrix settings.
        /// </summary>
        /// <returns>The default key matrix settings.</returns>
        public static KeyMatrixSettings Default()
        {
            return new KeyMatrixSettings();
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Setters replace the arrays wholesale; a shorter array makes the loops over
        /// NumberOfKeyMatrixSets throw.
        /// </summary>
        public bool[] KeySetEnabled
        {
            get { return keySetEnabled; }
            set { keySetEnabled = value; }
        }

        public int[] FirstInput
        {
            get { return firstInput; }
            set { firstInput = value; }
        }

        public int[] NumberOfInputs
        {
            get { return numberOfInputs; }
            set { numberOfInputs = value; }
        }

        public int[] FirstOutput
        {
            get { return firstOutput; }
            set { firstOutput = value; }
        }

        public int[] NumberOfOutputs
        {
            get { return numberOfOutputs; }
            set { numberOfOutputs = value; }
        }

        public int[] InternalRelays
        {
            get { return internalRelays; }
            set { internalRelays = value; }
        }

        /// <summary>
        /// Gets the binary code of the key matrix settings.
        /// </summary>
        public List<byte> BinaryCode
        {
            get { return binaryCode; }
        }

        /// <summary>
        /// Gets the mnemonic list
        /// </summary>
        public IMnemonicList Mnemonics
        {
            get { return mnemonicList; }
        }

        #endregion
    }
}
