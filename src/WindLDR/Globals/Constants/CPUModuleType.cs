/*
 * Defines two constant tables for controller models. CPUModuleType gives each CPU module variant a
 * byte code, and PLCNames gives controller families the exact strings used as names. The byte
 * codes come in blocks with unused values between them. The name strings come in current, legacy
 * and wildcard forms. The only run-time logic is GetDifferentDisplayNames, which looks only at its
 * argument and swaps two of those names for longer display texts.
 */
namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// The highest code is 142, so every value fits in a byte. The values 18–31, 39–63, 76–79 and
    /// 90–95 belong to no constant here, so a switch over these codes can receive numbers that
    /// match none of its cases.
    /// </summary>
    public class CPUModuleType
    {
        /// <summary>
        /// The first block, 0 to 17, covers FC6A_C variants with a 1 in the name. The C16 DE
        /// entries (15–17) come after the C40 block, so code order does not follow I/O size.
        /// </summary>
        public const byte FC6A_C16K1CE = 0;
        public const byte FC6A_C16P1CE = 1;
        public const byte FC6A_C16R1AE = 2;
        public const byte FC6A_C16R1CE = 3;
        public const byte FC6A_C24K1CE = 4;
        public const byte FC6A_C24P1CE = 5;
        public const byte FC6A_C24R1AE = 6;
        public const byte FC6A_C24R1CE = 7;

        public const byte FC6A_C40K1CE = 8;
        public const byte FC6A_C40K1DE = 9;
        public const byte FC6A_C40P1CE = 10; 
        public const byte FC6A_C40P1DE = 11;
        public const byte FC6A_C40R1AE = 12;
        public const byte FC6A_C40R1CE = 13;
        public const byte FC6A_C40R1DE = 14;

        public const byte FC6A_C16K1DE = 15;
        public const byte FC6A_C16P1DE = 16;
        public const byte FC6A_C16R1DE = 17;

        /// <summary>
        /// The EJ variants start at 32, leaving 18 to 31 unused.
        /// </summary>
        public const byte FC6A_C40K1CEJ = 32;
        public const byte FC6A_C40K1DEJ = 33;
        public const byte FC6A_C40P1CEJ = 34;
        public const byte FC6A_C40P1DEJ = 35;
        public const byte FC6A_C40R1AEJ = 36;
        public const byte FC6A_C40R1CEJ = 37;
        public const byte FC6A_C40R1DEJ = 38;


 
        /// <summary>
        /// The FC6B_C block, 64–75, runs through C16, C24 and C40, each in K, P, R-A, R-C order.
        /// </summary>
        public const byte FC6B_C16K1C = 64;
        public const byte FC6B_C16P1C = 65;
        public const byte FC6B_C16R1A = 66;
        public const byte FC6B_C16R1C = 67;
        public const byte FC6B_C24K1C = 68;
        public const byte FC6B_C24P1C = 69;
        public const byte FC6B_C24R1A = 70;
        public const byte FC6B_C24R1C = 71;
        public const byte FC6B_C40K1C = 72;
        public const byte FC6B_C40P1C = 73;
        public const byte FC6B_C40R1A = 74;
        public const byte FC6B_C40R1C = 75;


        /// <summary>
        /// D-series codes: FC6A at 80–84 and FC6B at 85–89. Each group runs R, P, K, then the two
        /// 32-point entries.
        /// </summary>
        public const byte FC6A_D16R1CEE = 80;
        public const byte FC6A_D16P1CEE = 81;
        public const byte FC6A_D16K1CEE = 82;
        public const byte FC6A_D32P3CEE = 83;
        public const byte FC6A_D32K3CEE = 84;

        public const byte FC6B_D16R1C = 85;
        public const byte FC6B_D16P1C = 86;
        public const byte FC6B_D16K1C = 87;
        public const byte FC6B_D32P3C = 88;
        public const byte FC6B_D32K3C = 89;

        /// <summary>
        /// From here on come the variants with a 4 in the name. Their offset from the matching
        /// 1-variant changes from block to block, so converting between the two needs a separate
        /// offset for each block. Here FC6A_D16R1CEE 80 becomes FC6A_D16R4CEE 96, an offset of +16.
        /// </summary>
        public const byte FC6A_D16R4CEE = 96;
        public const byte FC6A_D16P4CEE = 97;
        public const byte FC6A_D16K4CEE = 98;
        public const byte FC6A_D32P4CEE = 99;
        public const byte FC6A_D32K4CEE = 100;



        /// <summary>
        /// Same internal order as the 0–17 block, shifted by 101. For example, FC6A_C16R4DE 118 is
        /// FC6A_C16R1DE 17 plus 101.
        /// </summary>
        public const byte FC6A_C16K4CE = 101;
        public const byte FC6A_C16P4CE = 102;
        public const byte FC6A_C16R4AE = 103;
        public const byte FC6A_C16R4CE = 104;
        public const byte FC6A_C24K4CE = 105;
        public const byte FC6A_C24P4CE = 106;
        public const byte FC6A_C24R4AE = 107;
        public const byte FC6A_C24R4CE = 108;

        public const byte FC6A_C40K4CE = 109;
        public const byte FC6A_C40K4DE = 110;
        public const byte FC6A_C40P4CE = 111;
        public const byte FC6A_C40P4DE = 112;
        public const byte FC6A_C40R4AE = 113;
        public const byte FC6A_C40R4CE = 114;
        public const byte FC6A_C40R4DE = 115;

        public const byte FC6A_C16K4DE = 116;
        public const byte FC6A_C16P4DE = 117;
        public const byte FC6A_C16R4DE = 118;

        /// <summary>
        /// Each EJ 4-variant is its 1-variant plus 87. For example, FC6A_C40R4DEJ 125 is
        /// FC6A_C40R1DEJ 38 plus 87.
        /// </summary>
        public const byte FC6A_C40K4CEJ = 119;
        public const byte FC6A_C40K4DEJ = 120;
        public const byte FC6A_C40P4CEJ = 121;
        public const byte FC6A_C40P4DEJ = 122;
        public const byte FC6A_C40R4AEJ = 123;
        public const byte FC6A_C40R4CEJ = 124;
        public const byte FC6A_C40R4DEJ = 125;


        /// <summary>
        /// Each FC6B_C 4-variant is its 1-variant plus 62. For example, FC6B_C40R4C 137 is 75 plus
        /// 62. Codes from 128 up still fit because byte is unsigned.
        /// </summary>
        public const byte FC6B_C16K4C = 126;
        public const byte FC6B_C16P4C = 127;
        public const byte FC6B_C16R4A = 128;
        public const byte FC6B_C16R4C = 129;
        public const byte FC6B_C24K4C = 130;
        public const byte FC6B_C24P4C = 131;
        public const byte FC6B_C24R4A = 132;
        public const byte FC6B_C24R4C = 133;
        public const byte FC6B_C40K4C = 134;
        public const byte FC6B_C40P4C = 135;
        public const byte FC6B_C40R4A = 136;
        public const byte FC6B_C40R4C = 137;

        /// <summary>
        /// Each FC6B_D 4-variant is its 1-variant plus 53. For example, FC6B_D32K4C 142 is 89 plus
        /// 53, the highest code in the class.
        /// </summary>
        public const byte FC6B_D16R4C = 138;
        public const byte FC6B_D16P4C = 139;
        public const byte FC6B_D16K4C = 140;
        public const byte FC6B_D32P4C = 141;
        public const byte FC6B_D32K4C = 142;

    }

    /// <summary>
    /// A value can differ from its identifier: FT1A_X12RX holds "FT1A-12". Code should therefore
    /// compare against the constant's value, never its name.
    /// </summary>
    public class PLCNames
    {
        /// <summary>
        /// Returns plcName unchanged unless it exactly equals FT2A_TOUCH or FT1J. The C# string
        /// switch compares case-sensitively, so "FT1J" becomes "FT1J-4F1**AG-*" while "ft1j" comes
        /// back as is. A null argument matches no case and is returned as null.
        /// </summary>
        public static string GetDifferentDisplayNames(string plcName)
        {
            string displayName = plcName;
            switch (plcName)
            {
                case PLCNames.FT2A_TOUCH:
                    displayName = "FT2J-7U22*AF-*";
                    break;
                case PLCNames.FT1J:
                    displayName = "FT1J-4F1**AG-*";
                    break;
            }

            return displayName;
        }

        public const string OpenNet = "OpenNet";

        /// <summary>
        /// Type4 to Type7 are Type0 to Type3 with an M appended. For example, Type0 "FC3A-CP2K"
        /// pairs with Type4 "FC3A-CP2KM".
        /// </summary>
        public const string OpenNet_Type0 = "FC3A-CP2K";

        public const string OpenNet_Type1 = "FC3A-CP2S";

        public const string OpenNet_Type2 = "FC3A-CP1K";

        public const string OpenNet_Type3 = "FC3A-CP1S";

        public const string OpenNet_Type4 = "FC3A-CP2KM";

        public const string OpenNet_Type5 = "FC3A-CP2SM";

        public const string OpenNet_Type6 = "FC3A-CP1KM";

        public const string OpenNet_Type7 = "FC3A-CP1SM";

        /// <summary>
        /// Current FC4A and FC5A names end in a suffix. FC5A_D12X1E is the only one without a
        /// Legacy_ counterpart.
        /// </summary>
        public const string FC4A_C10R2X = "FC4A-C10R2X";

        public const string FC4A_C16R2X = "FC4A-C16R2X";

        public const string FC4A_C24R2X = "FC4A-C24R2X";

        public const string FC4A_D20X3 = "FC4A-D20X3";

        public const string FC4A_D20RX1 = "FC4A-D20RX1";

        public const string FC4A_D40X3 = "FC4A-D40X3";

        public const string FC5A_C10R2X = "FC5A-C10R2X";

        public const string FC5A_C16R2X = "FC5A-C16R2X";

        public const string FC5A_C24R2X = "FC5A-C24R2X";

        public const string FC5A_D16RX1 = "FC5A-D16RX1";

        public const string FC5A_D32X3 = "FC5A-D32X3";

        public const string FC5A_D12X1E = "FC5A-D12X1E";

        public const string FT1A_X12RX = "FT1A-12";

        public const string FT1A_X24RX = "FT1A-24";

        public const string FT1A_X40RX = "FT1A-40";

        public const string FT1A_X48XX = "FT1A-48";

        /// <summary>
        /// Unlike the other FT1A values, this one has a space instead of a hyphen.
        /// </summary>
        public const string FT1A_XTOUCH = "FT1A Touch";

        public const string MicroSmart = "MicroSmart";

        ////Legacy Controller Names
        public const string Legacy_FC4A_C10R2 = "FC4A-C10R2";

        /// <summary>
        /// Each legacy value is its current counterpart with the suffix removed, so "FC4A-C16R2X"
        /// becomes "FC4A-C16R2".
        /// </summary>
        public const string Legacy_FC4A_C16R2 = "FC4A-C16R2";

        public const string Legacy_FC4A_C24R2 = "FC4A-C24R2";

        public const string Legacy_FC4A_D20 = "FC4A-D20";

        public const string Legacy_FC4A_D20R = "FC4A-D20R";

        public const string Legacy_FC4A_D40 = "FC4A-D40";

        public const string Legacy_FC5A_C10R2 = "FC5A-C10R2";

        public const string Legacy_FC5A_C16R2 = "FC5A-C16R2";

        public const string Legacy_FC5A_C24R2 = "FC5A-C24R2";

        public const string Legacy_FC5A_D16R = "FC5A-D16R";

        public const string Legacy_FC5A_D32 = "FC5A-D32";



        /// <summary>
        /// These values contain the literal letters XXX or XX. An equality test against them
        /// succeeds only on that exact text.
        /// </summary>
        public const string FC6A_C16XXXE = "FC6A-C16XXXE";

        public const string FC6A_C24XXXE = "FC6A-C24XXXE";

        public const string FC6A_C40XXXE = "FC6A-C40XXXE";

        public const string FC6B_C16XXX = "FC6B-C16XXX";

        public const string FC6B_C24XXX = "FC6B-C24XXX";

        public const string FC6B_C40XXX = "FC6B-C40XXX";


        public const string FC6A_C40XXXEJ = "FC6A-C40XXXEJ";


        public const string FC6A_D16XXCEE = "FC6A-D16XXCEE";

        public const string FC6A_D32XXCEE = "FC6A-D32XXCEE";

        public const string FC6B_D16XXC = "FC6B-D16XXC";

        public const string FC6B_D32XXC = "FC6B-D32XXC";



        /// <summary>
        /// One string names three families, separated by slashes.
        /// </summary>
        public const string HG5_4_3G_V = "HG5G/4G/3G-V";
        public const string HG2G_V = "HG2G-V";

        /// <summary>
        /// FT2A_TOUCH and FT1J are the two values GetDifferentDisplayNames rewrites.
        /// </summary>
        public const string FT2A_TOUCH = "FT2A Touch";

        public const string FT1J = "FT1J";
    }
}
