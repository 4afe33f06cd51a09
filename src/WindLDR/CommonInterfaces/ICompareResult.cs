using CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Comparison of the program on the PC (User) with the program read back from the controller
    /// (PLC).
    /// </summary>
    public interface ICompareResult
    {
        ICompareResultRow CompareFASResult { get; set; }

        /// <summary>
        /// The User and PLC pairs must refer to the two sides of the same comparison.
        /// </summary>
        IProgramEditor UserProgram { get; set; }
        IProgramEditor PLCProgram { get; set; }
        IMnemonicList UserMnemonicList { get; }
        IMnemonicList PLCMnemonicList { get; }
        ISymbolTable UserSymbolTable { get; set; }
        ISymbolTable PLCSymbolTable { get; set; }
        /// <summary>
        /// The Enabled flags decide which sections are compared; the Equal flags hold the results.
        /// </summary>
        bool IsExpansionDataRegistersEnabled { get; set; }
        bool IsCommentsEnabled { get; set; }
        bool IsFASEqual { get; }
        /// <summary>
        /// Gets/sets whether or not user programs are equal in the 'Compare Program' summary dialog.
        /// </summary>
        bool IsUserProgramEqual { get; set; }

        /// <summary>
        /// Gets/sets whether or not expansion data register settings are equal in the 'Compare Program' summary dialog.
        /// </summary>
        bool IsExpansionDataRegistersEqual { get; set; }

        //Begin of HTML_PLUGIN --->
        bool IsCommentsEqual { get; set; }
        bool IsCustomHTMLEqual { get; set; }
        bool IsCustomHTMLEnabled { get; set; }
        bool IsHMIDataEqual { get; }
        //<---------- End of HTML_PLUGIN

        bool IsExpansionDataEqual { get; }

        /// <summary>
        /// Each result row holds the ladder value and the PLC value for one item, with child rows
        /// beneath it.
        /// </summary>
        ICompareResultRow CompareCircuitDiagram { get; set; }
        ICompareResultRow CompareHMIModuleSettingResult { get; set; }
        ICompareResultRow CompareExpansionModuleSettingResult { get; set; }
        bool IsMicroSmartOrFT1A();
        /// <summary>
        /// Returns whether the circuit from the editor matches the circuit in the controller.
        /// </summary>
        bool IsWindLDRandPLCCircuitEqual();
    }
}
