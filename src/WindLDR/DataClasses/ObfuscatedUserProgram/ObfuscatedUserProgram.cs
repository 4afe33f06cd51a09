using System;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using System.IO;
using WindLDR.Globals.ObfuscatedFile;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DataClasses.ObfuscatedUserProgram
{
    public static class ObfuscatedCommonFunctions
    {
        /// <summary>
        /// Turns a version number scaled by 100 into two-decimal text: 250 becomes 250 / 100.0 =
        /// 2.5, formatted as "2.50" with the current culture's decimal separator.
        /// </summary>
        public static string GetVersionStr(int versionVal)
        {
            return string.Format("{0:f2}", versionVal / 100.0f);
        }
        /// <summary>
        /// Fills the SV2 protection-mode text with the lowest system software version for the
        /// controller family, e.g. "2.50" for an FT1A controller; an unlisted family returns an
        /// empty string rather than the template with its {0} placeholder.
        /// </summary>
        public static string GetStringOfSecurityLevelForEnhancedModeSV2(EnumPLCTypes plcType)
        {
            // FAS_PROGRAM_PRPTECTION_ENHANCED_PROTECTION_SV2 = Enhanced protection mode SV2 (System software Version.{0} or later) Recommended;"
            // FAS_PROGRAM_PRPTECTION_ENHANCED_PROTECTION_SV1 = Enhanced protection mode SV1 (System software Version.{0} or later);"
            // FAS_PROGRAM_PRPTECTION_COMPATIBLE_MODE_0 = Compatibility mode (System software Version.{0} or prior);"
            string retVal = XMLResourceManager.Default.GetMLString(
                "FAS_PROGRAM_PRPTECTION_ENHANCED_PROTECTION_SV2",
                "Enhanced protection mode SV2 (System software Version.{0} or later) Recommended");

            string ver = string.Empty;
            if (GlobalFunctions.IsFT1AController(plcType))
            {
                ver = GetVersionStr(250);
            }
            else if (GlobalFunctions.IsFC6ABrickStandard(plcType) ||
                     GlobalFunctions.IsFC6ABrickCAN(plcType))
            {
                ver = GetVersionStr(270);
            }
            else if (GlobalFunctions.IsFC6ABrickCutDown(plcType))
            {
                ver = GetVersionStr(270);
            }
            else if (GlobalFunctions.IsFC6ABookStandard(plcType))
            {
                ver = GetVersionStr(250);
            }
            else if (GlobalFunctions.IsFC6ABookCutDown(plcType))
            {
                ver = GetVersionStr(270);
            }
            else
            {
                return string.Empty;
            }

            return string.Format(retVal, ver);
        }
        /// <summary>
        /// Same lookup for the SV1 text; here FC6A Book standard needs "2.00" (200 / 100), while
        /// the other listed families use "2.40".
        /// </summary>
        public static string GetStringOfSecurityLevelForEnhancedModeSV1(EnumPLCTypes plcType)
        {
            string retVal = XMLResourceManager.Default.GetMLString(
                "FAS_PROGRAM_PRPTECTION_ENHANCED_PROTECTION_SV1",
                "Enhanced protection mode SV1 (System software Version.{0} or later)");

            string ver = string.Empty;
            if (GlobalFunctions.IsFT1AController(plcType))
            {
                ver = GetVersionStr(240);
            }
            else if (GlobalFunctions.IsFC6ABrickStandard(plcType) ||
                     GlobalFunctions.IsFC6ABrickCAN(plcType))
            {
                ver = GetVersionStr(240);
            }
            else if (GlobalFunctions.IsFC6ABrickCutDown(plcType))
            {
                ver = GetVersionStr(240);
            }
            else if (GlobalFunctions.IsFC6ABookStandard(plcType))
            {
                ver = GetVersionStr(200);
            }
            else if (GlobalFunctions.IsFC6ABookCutDown(plcType))
            {
                ver = GetVersionStr(240);
            }
            else
            {
                return string.Empty;
            }

            return string.Format(retVal, ver);
        }
        /// <summary>
        /// The compatibility text names the last version that still counts ("or prior"), e.g. 191
        /// gives "1.91" for FC6A Book standard; types outside the five listed families return an
        /// empty string.
        /// </summary>
        public static string GetStringOfSecurityLevelForCompatibleMode(EnumPLCTypes plcType)
        {
            string retVal = XMLResourceManager.Default.GetMLString(
                "FAS_PROGRAM_PRPTECTION_COMPATIBLE_MODE_0",
                "Compatibility mode (System software Version.{0} or prior)");

            string ver = string.Empty;
            if (GlobalFunctions.IsFC6ABookStandard(plcType))
            {
                ver = GetVersionStr(191);
            }
            else if (GlobalFunctions.IsFC6ABookCutDown(plcType))
            {
                ver = GetVersionStr(231);
            }
            else if (GlobalFunctions.IsFC6ABrickStandard(plcType) ||
                     GlobalFunctions.IsFC6ABrickCAN(plcType))
            {
                ver = GetVersionStr(232);
            }
            else if (GlobalFunctions.IsFC6ABrickCutDown(plcType))
            {
                ver = GetVersionStr(231);
            }
            else if (GlobalFunctions.IsFT1AController(plcType))
            {
                ver = GetVersionStr(231);
            }
            else
            {
                return string.Empty;
            }

            return string.Format(retVal, ver);
        }
    } // public static class ObfuscatedCommonFunctions

    public static class ObfuscatedUserProgram
    {
        // "Common object" classes
        class CODHeader
        {
            /// <summary>
            /// Deserialize fills the fields in declaration order: one four-byte value, four single
            /// bytes, then four four-byte values, 24 bytes in all, matching readMaxSize.
            /// </summary>
            public UInt32 CRCOfHeaderArea;
            public byte PLCTypeCode;
            public byte RequiredSystemVersion;
            public byte ProgramType;
            /// <summary>
            /// IsEnabledObfusucation tests this byte: zero means the image is not encoded, and any
            /// other value means it is.
            /// </summary>
            public byte Obfusucation;
            public UInt32 CRCOfFunctionAreaSettings;
            public UInt32 CRCOfLADFBDArea;
            public UInt32 SizeOfLADFBDArea;
            public UInt32 CRCOfCommentData;

            /// <summary>
            /// The stream in Deserialize covers exactly these 24 bytes, so a .cod array shorter
            /// than that makes the MemoryStream constructor throw ArgumentException.
            /// </summary>
            private const int readMaxSize = 24;
            /// <summary>
            /// Reads four bytes and converts them with BitConverter, so the value is taken in the
            /// machine's byte order (little-endian on common platforms).
            /// </summary>
            private static void ReadBinary(MemoryStream ms, out UInt32 readValue)
            {
                byte[] buffer = new byte[4];
                ms.Read(buffer, 0, buffer.Length);
                readValue = BitConverter.ToUInt32(buffer, 0);
            }
            private static void ReadBinary(MemoryStream ms, out byte retValue)
            {
                byte[] buffer = new byte[1];
                ms.Read(buffer, 0, buffer.Length);
                retValue = buffer[0];
            }

            /// <summary>
            /// Fields are read one after another, so the order of these calls defines the header
            /// layout; moving one shifts every field after it.
            /// </summary>
            public static CODHeader Deserialize(byte[] codArray)
            {
                CODHeader retVal = new CODHeader();

                using (MemoryStream ms = new MemoryStream(codArray, 0, readMaxSize))
                {
                    ReadBinary(ms, out retVal.CRCOfHeaderArea);
                    ReadBinary(ms, out retVal.PLCTypeCode);
                    ReadBinary(ms, out retVal.RequiredSystemVersion);
                    ReadBinary(ms, out retVal.ProgramType);
                    ReadBinary(ms, out retVal.Obfusucation);
                    ReadBinary(ms, out retVal.CRCOfFunctionAreaSettings);
                    ReadBinary(ms, out retVal.CRCOfLADFBDArea);
                    ReadBinary(ms, out retVal.SizeOfLADFBDArea);
                    ReadBinary(ms, out retVal.CRCOfCommentData);
                }

                return retVal;
            }
        } // private class CODHeader

        /// <summary>
        /// Asks the PLC-type-specific functionality object whether comment data is kept in a
        /// separate .cmt file for this type.
        /// </summary>
        public static bool NeedsCMTFile(EnumPLCTypes plcType)
        {
            return PLCTypeDependentFunctionality.GetInstance(plcType).IsCommentDataSavedAsCMTSeparately();
        }

        public static bool NeedsObfuscatedDownloadFiles(byte[] codArray, EnumPLCTypes plcType)
        {
            return IsEnabledObfusucation(codArray, plcType);
        }

        /// <summary>
        /// For file version 1, only PLC type codes 14 through 17 are supported; any other file
        /// version returns true for every type code.
        /// </summary>
        public static bool IsSupportedObfuscatedForZLD(int fileVersion, UInt16 plcType)
        {
            if (1 == fileVersion)
            {
                switch (plcType)
                {
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                        return true;
                    default:
                        return false;
                }
            }
            return true;
        }

        public static bool NeedsUnObfuscatedUploadFiles(byte[] codArray, out EnumPLCTypes plcType)
        {
            plcType = GetPLCTypeFromCOD(codArray);

            return IsEnabledObfusucation(codArray, plcType);
        }

        /// <summary>
        /// Encodes in place, the .cmt array first and then the .cod array, returning false at the
        /// first failed Encode, so the .cod step does not run when the .cmt step fails. A null or
        /// empty cmtArray is skipped, but codArray must not be null.
        /// </summary>
        public static bool ConvertToObfuscatedDownloadFiles(EnumPLCTypes plcType, ref byte[] codArray, ref byte[] cmtArray)
        {
            //////////////////////////////////////////////
            //  for *.cmt
            //////////////////////////////////////////////
            if ((null != cmtArray) && (0 != cmtArray.Length))
            {
                // The first 8 bytes of the .cmt array stay as they are; an array of 8 bytes or
                // fewer has nothing to encode and passes.
                int destStart = 8;
                int destLength = cmtArray.Length - destStart;
                if (0 < destLength)
                {
                    if (ObfuscatorLib.Instance.Encode(destStart, destLength, ref cmtArray) == false)
                    {
                        return false;
                    }
                }
            }

            //////////////////////////////////////////////
            //  for *.cod
            //////////////////////////////////////////////
            int codDataStart = 48;
            // The first 48 bytes of the .cod array, which include the 24-byte header, stay
            // unencoded; e.g. a 100-byte array has bytes 48 to 99 (52 bytes) encoded.
            int codDataLength = codArray.Length - codDataStart;
            if (0 < codDataLength)
            {
                // The key number is byte 0, the first byte of CRCOfHeaderArea; because it lies
                // outside the encoded range, the decode side reads back the same value.
                byte keyNo = codArray[0];
                if (ObfuscatorLib.Instance.Encode(codDataStart, codDataLength, ref codArray, 0, keyNo) == false)
                {
                    return false;
                }
            }

            return true;
        }

        public static bool ConvertToUnObfuscatedUploadFiles(EnumPLCTypes plcType, ref byte[] codArray, ref byte[] cmtArray)
        {
            //////////////////////////////////////////////
            //  for *.cmt
            //////////////////////////////////////////////
            if ((null != cmtArray) && (0 != cmtArray.Length))
            {
                int destStart = 8;
                int destLength = cmtArray.Length - destStart;
                if (0 < destLength)
                {
                    if (ObfuscatorLib.Instance.Decode(destStart, destLength, ref cmtArray) == false)
                    {
                        return false;
                    }
                }
            }

            //////////////////////////////////////////////
            //  for *.cod
            //////////////////////////////////////////////
            int codDataStart = 48;
            int codDataLength = codArray.Length - codDataStart;
            if (0 < codDataLength)
            {
                // Byte 0 is outside the decoded range, so this is the key byte that was used when
                // encoding.
                byte keyNo = codArray[0];
                if (ObfuscatorLib.Instance.Decode(codDataStart, codDataLength, ref codArray, 0, keyNo) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Maps the raw PLCTypeCode byte from the header to an EnumPLCTypes value through
        /// GlobalFunctions.
        /// </summary>
        private static EnumPLCTypes GetPLCTypeFromCOD(byte[] codArray)
        {
            CODHeader header = CODHeader.Deserialize(codArray);
            return GlobalFunctions.GetEnumPLCTypeFromPLCTypeCode(header.PLCTypeCode);
        }
        
        //////////////////////////////////////////////////////////////////
        // Verification
        //////////////////////////////////////////////////////////////////
        private static bool IsEnabledObfusucation(byte[] codArray, EnumPLCTypes plcType)
        {
            // A type that is neither an FT1A controller nor FC6A returns false before the header
            // is read, so its .cod array is never parsed and need not be 24 bytes long.
            if (   !GlobalFunctions.IsFT1AController(plcType)
                && !GlobalFunctions.IsFC6A(plcType))
            {
                return false;
            }

            CODHeader header = CODHeader.Deserialize(codArray);

            // Only a zero Obfusucation byte counts as off; any nonzero value turns conversion on.
            if (header.Obfusucation == 0)
            {
                return false;
            }

            return true;
        }
    } // public static class ObfuscatedUserProgram
}
