/*
 * Lists the detailed controller model names as public string constants, and IsContain reports
 * whether a given string is one of them. IsContain finds the list by reflection over the class's
 * own public fields, so the constants are the only registry: adding a public string constant here
 * makes it recognized with no other change. Each constant's name is its value with the hyphen
 * turned into an underscore, because a hyphen cannot appear in a C# identifier. Since these are
 * const, their values are copied into calling code at compile time, so changing one needs those
 * callers rebuilt.
 */
using System;

namespace WindLDR.Globals.Constants
{
    public class DetailedPLCName
    {
        /// <summary>
        /// The first group covers names beginning "FC6A-C" and "FC6B-C" with C16, C24 and C40
        /// variants; the "FC6A" names end in "E" or "EJ", while the "FC6B" names have no such
        /// ending.
        /// </summary>
        public const string FC6A_C16K1CE = "FC6A-C16K1CE";
        public const string FC6A_C16K4CE = "FC6A-C16K4CE";
        public const string FC6A_C16K1DE = "FC6A-C16K1DE";
        public const string FC6A_C16K4DE = "FC6A-C16K4DE";
        public const string FC6A_C16P1CE = "FC6A-C16P1CE";
        public const string FC6A_C16P4CE = "FC6A-C16P4CE";
        public const string FC6A_C16P1DE = "FC6A-C16P1DE";
        public const string FC6A_C16P4DE = "FC6A-C16P4DE";
        public const string FC6A_C16R1AE = "FC6A-C16R1AE";
        public const string FC6A_C16R4AE = "FC6A-C16R4AE";
        public const string FC6A_C16R1CE = "FC6A-C16R1CE";
        public const string FC6A_C16R4CE = "FC6A-C16R4CE";
        public const string FC6A_C16R1DE = "FC6A-C16R1DE";
        public const string FC6A_C16R4DE = "FC6A-C16R4DE";
        public const string FC6A_C24K1CE = "FC6A-C24K1CE";
        public const string FC6A_C24K4CE = "FC6A-C24K4CE";
        public const string FC6A_C24P1CE = "FC6A-C24P1CE";
        public const string FC6A_C24P4CE = "FC6A-C24P4CE";
        public const string FC6A_C24R1AE = "FC6A-C24R1AE";
        public const string FC6A_C24R4AE = "FC6A-C24R4AE";
        public const string FC6A_C24R1CE = "FC6A-C24R1CE";
        public const string FC6A_C24R4CE = "FC6A-C24R4CE";
        public const string FC6A_C40K1CE = "FC6A-C40K1CE";
        public const string FC6A_C40K4CE = "FC6A-C40K4CE";
        public const string FC6A_C40K1DE = "FC6A-C40K1DE";
        public const string FC6A_C40K4DE = "FC6A-C40K4DE";
        public const string FC6A_C40P1CE = "FC6A-C40P1CE";
        public const string FC6A_C40P4CE = "FC6A-C40P4CE";
        public const string FC6A_C40P1DE = "FC6A-C40P1DE";
        public const string FC6A_C40P4DE = "FC6A-C40P4DE";
        public const string FC6A_C40R1AE = "FC6A-C40R1AE";
        public const string FC6A_C40R4AE = "FC6A-C40R4AE";
        public const string FC6A_C40R1CE = "FC6A-C40R1CE";
        public const string FC6A_C40R4CE = "FC6A-C40R4CE";
        public const string FC6A_C40R1DE = "FC6A-C40R1DE";
        public const string FC6A_C40R4DE = "FC6A-C40R4DE";
        public const string FC6A_C40K1CEJ = "FC6A-C40K1CEJ";
        public const string FC6A_C40K4CEJ = "FC6A-C40K4CEJ";
        public const string FC6A_C40K1DEJ = "FC6A-C40K1DEJ";
        public const string FC6A_C40K4DEJ = "FC6A-C40K4DEJ";
        public const string FC6A_C40P1CEJ = "FC6A-C40P1CEJ";
        public const string FC6A_C40P4CEJ = "FC6A-C40P4CEJ";
        public const string FC6A_C40P1DEJ = "FC6A-C40P1DEJ";
        public const string FC6A_C40P4DEJ = "FC6A-C40P4DEJ";
        public const string FC6A_C40R1AEJ = "FC6A-C40R1AEJ";
        public const string FC6A_C40R4AEJ = "FC6A-C40R4AEJ";
        public const string FC6A_C40R1CEJ = "FC6A-C40R1CEJ";
        public const string FC6A_C40R4CEJ = "FC6A-C40R4CEJ";
        public const string FC6A_C40R1DEJ = "FC6A-C40R1DEJ";
        public const string FC6A_C40R4DEJ = "FC6A-C40R4DEJ";
        public const string FC6B_C16K1C = "FC6B-C16K1C";
        public const string FC6B_C16K4C = "FC6B-C16K4C";
        public const string FC6B_C16P1C = "FC6B-C16P1C";
        public const string FC6B_C16P4C = "FC6B-C16P4C";
        public const string FC6B_C16R1A = "FC6B-C16R1A";
        public const string FC6B_C16R4A = "FC6B-C16R4A";
        public const string FC6B_C16R1C = "FC6B-C16R1C";
        public const string FC6B_C16R4C = "FC6B-C16R4C";
        public const string FC6B_C24K1C = "FC6B-C24K1C";
        public const string FC6B_C24K4C = "FC6B-C24K4C";
        public const string FC6B_C24P1C = "FC6B-C24P1C";
        public const string FC6B_C24P4C = "FC6B-C24P4C";
        public const string FC6B_C24R1A = "FC6B-C24R1A";
        public const string FC6B_C24R4A = "FC6B-C24R4A";
        public const string FC6B_C24R1C = "FC6B-C24R1C";
        public const string FC6B_C24R4C = "FC6B-C24R4C";
        public const string FC6B_C40K1C = "FC6B-C40K1C";
        public const string FC6B_C40K4C = "FC6B-C40K4C";
        public const string FC6B_C40P1C = "FC6B-C40P1C";
        public const string FC6B_C40P4C = "FC6B-C40P4C";
        public const string FC6B_C40R1A = "FC6B-C40R1A";
        public const string FC6B_C40R4A = "FC6B-C40R4A";
        public const string FC6B_C40R1C = "FC6B-C40R1C";
        public const string FC6B_C40R4C = "FC6B-C40R4C";

        /// <summary>
        /// A second group of "FC6A-D" names, with D16 and D32 variants, each ending in "EE".
        /// </summary>
        public const string FC6A_D16R1CEE = "FC6A-D16R1CEE";
        public const string FC6A_D16R4CEE = "FC6A-D16R4CEE";
        public const string FC6A_D16P1CEE = "FC6A-D16P1CEE";
        public const string FC6A_D16P4CEE = "FC6A-D16P4CEE";
        public const string FC6A_D16K1CEE = "FC6A-D16K1CEE";
        public const string FC6A_D16K4CEE = "FC6A-D16K4CEE";
        public const string FC6A_D32P3CEE = "FC6A-D32P3CEE";
        public const string FC6A_D32P4CEE = "FC6A-D32P4CEE";
        public const string FC6A_D32K3CEE = "FC6A-D32K3CEE";
        public const string FC6A_D32K4CEE = "FC6A-D32K4CEE";

        /// <summary>
        /// The matching "FC6B-D" names carry the same D16 and D32 variants as the group above,
        /// without the "EE" ending.
        /// </summary>
        public const string FC6B_D16R1C = "FC6B-D16R1C";
        public const string FC6B_D16R4C = "FC6B-D16R4C";
        public const string FC6B_D16P1C = "FC6B-D16P1C";
        public const string FC6B_D16P4C = "FC6B-D16P4C";
        public const string FC6B_D16K1C = "FC6B-D16K1C";
        public const string FC6B_D16K4C = "FC6B-D16K4C";
        public const string FC6B_D32P3C = "FC6B-D32P3C";
        public const string FC6B_D32P4C = "FC6B-D32P4C";
        public const string FC6B_D32K3C = "FC6B-D32K3C";
        public const string FC6B_D32K4C = "FC6B-D32K4C";
 

        /// <summary>
        /// Returns true only when argDetailedPLCName exactly equals one constant's value. The
        /// comparison is ordinal and case-sensitive, so "fc6a-c16k1ce", or a name with surrounding
        /// spaces, yields false. A null or empty argument also yields false, because no constant
        /// holds either value. Each call walks the fields again, so the cost grows with the length
        /// of the list.
        /// </summary>
        public static bool IsContain(string argDetailedPLCName)
        {
            bool bResult = false;

            Type type = typeof(DetailedPLCName);

            // GetFields() with no binding flags returns public static and public instance fields,
            // and that includes const fields; a constant made private or internal would no longer
            // be found.
            foreach (var field in type.GetFields())
            {
                // For a static or const field, GetValue ignores the object passed in, so passing
                // the Type works. The as-cast turns any non-string field into null, so the check
                // below skips it.
                string strValue = field.GetValue(type) as string;
                if (strValue != null)
                {
                    if (strValue == argDetailedPLCName)
                    {
                        bResult = true;
                        // Stopping at the first match is enough, because any later match could
                        // only give the same true.
                        break;
                    }
                }
            }
            return bResult;
        }
    }
}
