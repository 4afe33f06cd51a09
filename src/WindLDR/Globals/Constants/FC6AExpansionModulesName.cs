/*
 * Holds the model name of each FC6A expansion module and cartridge as a string constant. Every
 * constant is named after its own text with the hyphen turned into an underscore, so FC6A_PN4
 * holds "FC6A-PN4"; each entry follows that pattern. As const strings they can serve as switch
 * case labels, and they are copied into callers in other assemblies at build time.
 */
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Constants
{
    public class FC6AExpansionModulesName
    {
        #region Text
        /// <summary>
        /// ExpansionModuleCartridgeID has one constant, FC6A_SIF52x, where this list names both
        /// FC6A-SIF52 and FC6A-SIF524.
        /// </summary>
        public const string FC6A_SIF52 = "FC6A-SIF52";
        public const string FC6A_SIF524 = "FC6A-SIF524";
        public const string FC6A_PN4 = "FC6A-PN4";
        public const string FC6A_PMS4 = "FC6A-PMS4";
        public const string FC6A_PMK4 = "FC6A-PMK4";
        public const string FC6A_PTS4 = "FC6A-PTS4";
        public const string FC6A_PTK4 = "FC6A-PTK4";
        public const string FC6A_N08B1 = "FC6A-N08B1";
        public const string FC6A_N16B1 = "FC6A-N16B1";
        public const string FC6A_N16B3 = "FC6A-N16B3";
        public const string FC6A_N32B3 = "FC6A-N32B3";
        public const string FC6A_R081 = "FC6A-R081";
        public const string FC6A_R161 = "FC6A-R161";
        public const string FC6A_T08P1 = "FC6A-T08P1";
        public const string FC6A_T16P1 = "FC6A-T16P1";
        public const string FC6A_T16P3 = "FC6A-T16P3";
        public const string FC6A_T32P3 = "FC6A-T32P3";
        public const string FC6A_M08BR1 = "FC6A-M08BR1";
        public const string FC6A_M24BR1 = "FC6A-M24BR1";
        public const string FC6A_T08K1 = "FC6A-T08K1";
        public const string FC6A_T16K1 = "FC6A-T16K1";
        public const string FC6A_T16K3 = "FC6A-T16K3";
        public const string FC6A_T32K3 = "FC6A-T32K3";
        /// <summary>
        /// Names ending in 4 start here, many matching ones ending in 1 above, such as FC6A-N08B1
        /// and FC6A-N08B4.
        /// </summary>
        public const string FC6A_N08A11 = "FC6A-N08A11";
        public const string FC6A_N08B4 = "FC6A-N08B4";
        public const string FC6A_N16B4 = "FC6A-N16B4";
        public const string FC6A_N08A14 = "FC6A-N08A14";
        public const string FC6A_R084 = "FC6A-R084";
        public const string FC6A_R164 = "FC6A-R164";
        public const string FC6A_T08P4 = "FC6A-T08P4";
        public const string FC6A_T16P4 = "FC6A-T16P4";
        public const string FC6A_T08K4 = "FC6A-T08K4";
        public const string FC6A_T16K4 = "FC6A-T16K4";
        public const string FC6A_M08BR4 = "FC6A-M08BR4";
        public const string FC6A_M24BR4 = "FC6A-M24BR4";
        /// <summary>
        /// Of these six, ExpansionModuleCartridgeID has IDs named for PJ2A, PJ2CP, PK2AV and PK2AW,
        /// but none named for PJ2AV or PJ2AW.
        /// </summary>
        public const string FC6A_PJ2A = "FC6A-PJ2A";
        public const string FC6A_PJ2CP = "FC6A-PJ2CP";
        public const string FC6A_PJ2AV = "FC6A-PJ2AV";
        public const string FC6A_PJ2AW = "FC6A-PJ2AW";
        public const string FC6A_PK2AV = "FC6A-PK2AV";
        public const string FC6A_PK2AW = "FC6A-PK2AW";
        /// <summary>
        /// Cartridge names come in a run ending in 1 and then one ending in 4;
        /// ExpansionModuleCartridgeID has one name ending in x for each stem, e.g. FC6A_J2Cx, and
        /// FC6A_J4CHxY for FC6A-J4CH1Y and FC6A-J4CH4Y.
        /// </summary>
        public const string FC6A_J2C1 = "FC6A-J2C1";
        public const string FC6A_J4A1 = "FC6A-J4A1";
        public const string FC6A_J8A1 = "FC6A-J8A1";
        public const string FC6A_K4A1 = "FC6A-K4A1";
        public const string FC6A_L06A1 = "FC6A-L06A1";
        public const string FC6A_L03CN1 = "FC6A-L03CN1";
        public const string FC6A_J4CN1 = "FC6A-J4CN1";
        public const string FC6A_J8CU1 = "FC6A-J8CU1";
        public const string FC6A_J4CH1Y = "FC6A-J4CH1Y";
        public const string FC6A_K2A1 = "FC6A-K2A1";
        public const string FC6A_J2C4 = "FC6A-J2C4";
        public const string FC6A_J4A4 = "FC6A-J4A4";
        public const string FC6A_J8A4 = "FC6A-J8A4";
        public const string FC6A_K2A4 = "FC6A-K2A4";
        public const string FC6A_K4A4 = "FC6A-K4A4";
        public const string FC6A_L06A4 = "FC6A-L06A4";
        public const string FC6A_L03CN4 = "FC6A-L03CN4";
        public const string FC6A_J4CN4 = "FC6A-J4CN4";
        public const string FC6A_J8CU4 = "FC6A-J8CU4";
        public const string FC6A_J4CH4Y = "FC6A-J4CH4Y";
        /// <summary>
        /// F2MR and F2M come in the same 1 and 4 forms, sharing their stems with FC6A_F2MRx and
        /// FC6A_F2Mx in ExpansionModuleCartridgeID.
        /// </summary>
        public const string FC6A_F2MR1 = "FC6A-F2MR1";
        public const string FC6A_F2M1 = "FC6A-F2M1";
        public const string FC6A_F2MR4 = "FC6A-F2MR4";
        public const string FC6A_F2M4 = "FC6A-F2M4";
        public const string FC6A_PC1 = "FC6A-PC1";
        public const string FC6A_PC3 = "FC6A-PC3";
        public const string FC6A_PC4 = "FC6A-PC4";
        /// <summary>
        /// EXM1S and EXM1S4 share the stem of FC6A_EXM1Sx, and EXM2 and EXM24 that of FC6A_EXM2x;
        /// EXM1M matches FC6A_EXM1M exactly.
        /// </summary>
        public const string FC6A_EXM1M = "FC6A-EXM1M";
        public const string FC6A_EXM1S = "FC6A-EXM1S";
        public const string FC6A_EXM2 = "FC6A-EXM2";
        public const string FC6A_EXM1S4 = "FC6A-EXM1S4";
        public const string FC6A_EXM24 = "FC6A-EXM24";
        public const string FC6A_HPH1 = "FC6A-HPH1";
        public const string FC6A_PH1 = "FC6A-PH1";
        /// <summary>
        /// Its cartridge-ID counterpart by stem is FC6A_SAK6x.
        /// </summary>
        public const string FC6A_SAK64 = "FC6A-SAK64";
        #endregion Text
    }
}
