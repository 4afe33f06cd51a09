/*
 * Holds the partial class's shared static state: delegate types, runtime flags, nullable platform
 * flags and compiled regular expressions for operand names, numbers and hex text, plus a few
 * stateless helpers. Every field is static, so any part of GlobalFunctions that reads or writes
 * one affects the whole application. The helpers copy byte arrays, parse strings into defined enum
 * values, map FC6x controller types to a yes/no answer for communication port 3, and move a device
 * number to the edge of a gap described by a flat list of range bounds.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.Globals.Functions
{
    public partial class GlobalFunctions
    {
        public delegate void UpdateCommunicationSettings();

        public delegate void RefreshScreen();

        public delegate void UpdateProjectWindowOperandData();

        public delegate void InformationWindow(bool refresh);

        private static Dictionary<int, List<int>> mapInsructionIndex = new Dictionary<int, List<int>>();

        /// <summary>
        /// Starts unsignaled. Each Set releases a single waiting thread and then resets
        /// automatically, so two waiters never see the same signal.
        /// </summary>
        public static readonly AutoResetEvent AssociationWaitHandle = new AutoResetEvent(false);
        #region VARIABLES

        #region PROPERTIES

        public static bool ProgramDeviceAddressTranslationMode { get; set; } = false;

        #endregion

        #region PRIVATE VARIABLES

        private static bool isApplicationModeTrial = false;
        private static bool enableExtraDataRegister = false;
        private static bool isEndianUpperWord = true;
        private static bool isChangingEndianUpperWord = true;
        private static bool hasSimulationBeenRunForFirstTime = false;
        private static bool isInDebugMode = false;
        private static bool isSaveScriptIntermediateCode = false;
        private static bool isUnnecessaryLeftClick = false;
        private static bool isInlineExpansionMode = false;
        private static EnumEditorMode enumEditorMode = EnumEditorMode.Edit;
        /// <summary>
        /// Matches any single character that is neither a digit nor a dot, so IsMatch is true for
        /// "1a" or "-5" and false for "12.5".
        /// </summary>
        private static Regex notPositivePattern = new Regex("[^0-9.]");
        private static Regex positivePattern = new Regex("^[.][0-9]+$|[0-9]*[.]*[0-9]+$");
        /// <summary>
        /// This pattern, the next two and OperandPrefix_UMACRO have no anchors, so IsMatch is true
        /// whenever any listed prefix occurs anywhere in the text; for example, "XYZ" matches
        /// because of X.
        /// </summary>
        private static Regex japaneseOperandPrefix= new Regex("X|Y|M|T|TC|TP|C|CC|CP|R|L|D|B|AI");
        private static Regex englishOperandPrefix = new Regex("I|Q|M|T|TC|TP|C|CC|CP|R|L|D|B|AI");
        private static Regex japaneseOperandPrefix_FT1A = new Regex("I|Q|M|T|TC|TP|C|CC|CP|R|L|D|B|AI");
        private static Regex OperandPrefix_UMACRO = new Regex("I|Q|M|T|TC|TP|C|CC|CP|R|D|A|P|@");
        /// <summary>
        /// Anchored at both ends and case-insensitive. The text is a prefix, one or more digits,
        /// then an optional bit suffix made of a dot, any leading zeros and a number from 0 to 15.
        /// "D100.05" matches with BitNumber ".05", "d100" matches with no bit, and "D100.16" fails.
        /// When T matches but a letter follows, the engine backtracks to TC or TP, so "TC5" still
        /// yields the prefix TC.
        /// </summary>
        private static Regex allocationNumberPattern = new Regex(
            @"\A(?<OperandPrefix>I|Q|M|R|T|TC|TP|C|CC|CP|L|D|X|Y|B|AI)(?<DeviceAddress>[0-9]{1,})(?<BitNumber>[.](0*)([0-9]|1[0-5]))?$",
            RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        private static Regex allocationNumberPattern_UMACRO = new Regex(@"\A(?<OperandPrefix>I|Q|M|R|T|TC|TP|C|CC|CP|L|D|X|Y|B|AI|A|P|@)(?<DeviceAddress>[0-9]{1,})(?<BitNumber>[.](0*)([0-9]|1[0-5]))?$",
          RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// Splits an indexed operand into two groups: "D100:P3" gives DeviceData "D100" and
        /// IndexRegister "P3". Text with a bit suffix, such as "D100.1:P3", does not match.
        /// </summary>
        private static Regex allocationNumberPattern_IndirectionDevice = new Regex(@"\A(?<DeviceData>(?:I|Q|M|R|T|TC|TP|C|CC|CP|D)[0-9]{1,}):(?<IndexRegister>P(?:[0-9]{1,}))$",
            RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        private static Regex notIntegerPattern = new Regex(@"[^0-9]", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        /// <summary>
        /// An optional leading sign, then digits only: "-42" and "+7" match, while "4.2" and the
        /// empty string do not.
        /// </summary>
        private static Regex signedIntegerPattern = new Regex("^[+|-]?[0-9]+$", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        private static Regex integerPattern = new Regex("^[0-9]+$", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        private static Regex notWholePattern = new Regex(@"[^A-Z]", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        /// <summary>
        /// A dollar sign followed by one or more hex digits in either case, so "$1aF" matches and
        /// "1AF" or "$" do not. hexString below is the same pattern without the dollar sign.
        /// </summary>
        private static Regex windLDRHexString = new Regex(@"^\$[0-9A-F]+$", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        private static Regex hexString = new Regex("^[0-9A-F]+$", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        /// <summary>
        /// These three flags start as null, which is distinct from false, so a value that has not
        /// been set yet can be told apart from a stored false.
        /// </summary>
        private static bool? isWindows7 = null;
        private static bool? isWindowsVistaOr7 = null;
        private static bool? is64BitProcessor = null;
        /// <summary>
        /// Not anchored at the start. It looks for a D register with an optional bit suffix,
        /// followed by a parenthesised list of type letters at the end of the text, e.g. "D10(W)"
        /// or "D10.3( F )", with spaces allowed inside the parentheses.
        /// </summary>
        private static Regex dataRegisterWithTypePattern = new Regex(@"D([0-9]{1,})([.](0*)([0-9]|1[0-5]))*\(\s*[W|I|D|L|F|S]*\s*\)$",
            RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        private static Regex dataBlockPattern = new Regex(@"([0-9])*(d\d+\.?([0]?[0-9]|[0-1][0-5])?)(\([W|I|D|L|F|S]*\))$",
            RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
         /// <summary>
         /// This pattern and the client pattern below are case-sensitive and anchored: "S1" and
         /// "C20" match, "s1" and "S" do not.
         /// </summary>
         private static Regex serverConnectionPattern = new Regex(@"^S[0-9]+$");

        private static Regex clientConnectionPattern = new Regex(@"^C[0-9]+$");
        private static string tagFileNameForNV = string.Empty;
        private static bool isValueChangedFromDialog = false;
        private static bool isWNV3 = false;
        private static bool isEnhancedFT1ATouchAnalogSelected = false;

        private static EnumPLCTypes enumPLCTypeOfNV4 = EnumPLCTypes.Undefined;

        private static List<double> inputRelayDeviceLst = new List<double>();
        private static List<double> outputRelayDeviceLst = new List<double>();
        private static bool isMessageBoxWindowOpen = false;
        private static string nvIniFileName = string.Empty;
        private static string customHTMLRootFolderPath = string.Empty;
        private static TALVINIAApplications applicationInvoker = TALVINIAApplications.None;
        private static bool isSimulationRunning = false;
        /// <summary>
        /// volatile makes each read fetch the latest written value, so a flag set on one thread is
        /// seen on another without locking. It does not make a read followed by a write atomic.
        /// </summary>
        private static volatile bool isAssociationSimulation = false;
        private static volatile bool isSimulationPLCError = false;

        #endregion

        #region PUBLIC VARIABLES

        public static INIFile windLDRIni = null;
        public static INIFile windLDRApplicationIni = null;
        public static string CurrentWindLDRAppliInfoFileName = "ApplicationInfo.ini";
        public static string getAssemblyDescription = string.Empty;
        #endregion PUBLIC VARIABLES

        private static ENUM_WEBPAGE_TARGET_DRIVE webPagesTargetDrive = ENUM_WEBPAGE_TARGET_DRIVE.HMI_MODULES_ROM;

        #endregion VARIABLES




        #region FT1A RELATED

        private static FT1AProgramType progType = FT1AProgramType.LadderDiagram;
        private static FT1AProgramType oldPrgType = FT1AProgramType.LadderDiagram;

        #endregion

        #region METHODS

        /// <summary>
        /// Returns true only for the C40 and D16/D32 variants listed below. The C16 and C24 types,
        /// and any type not named here, return false.
        /// </summary>
        public static bool CanUseCommunicationPort3OnFC6x(EnumPLCTypes plcTypes)
        {
            switch (plcTypes)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                    return false;

                case EnumPLCTypes.FC6A_C24XXXE:
                    return false;

                case EnumPLCTypes.FC6A_C40XXXE:
                    return true;

                case EnumPLCTypes.FC6B_C16XXX:
                    return false;

                case EnumPLCTypes.FC6B_C24XXX:
                    return false;

                case EnumPLCTypes.FC6B_C40XXX:
                    return true;

                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return true;

                case EnumPLCTypes.FC6A_D16XXCEE:
                    return true;

                case EnumPLCTypes.FC6A_D32XXCEE:
                    return true;

                case EnumPLCTypes.FC6B_D16XXC:
                    return true;

                case EnumPLCTypes.FC6B_D32XXC:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Copies a byte array to a new byte array
        /// </summary>
        /// <param name="srcArray">byte array to be copied</param>
        /// <returns>a byte array created from the copy</returns>
        public static byte[] ByteArrayCopy(byte[] srcArray)
        {
            // A null source gives null rather than an exception. An empty array gives a new empty
            // array; otherwise every byte is copied into a separate array, so changing the copy
            // leaves the source untouched.
            if (srcArray == null)
            {
                return null;
            }

            byte[] dstArray = new byte[srcArray.Length];
            Array.Copy(srcArray, dstArray, dstArray.Length);

            return dstArray;
        }

        /// <summary>
        /// Parse the string to verify if it contains an Enum value corresponding to that string
        /// </summary>
        /// <typeparam name="TEnum">Enum</typeparam>
        /// <param name="strVal">string to check</param>
        /// <param name="result">reference to be updated with the result of the verification</param>
        /// <returns>true: the string contains an Enum value; false: no Enum value corresponding to the string</returns>
        public static bool ToEnum<TEnum>(string strVal, out TEnum result) where TEnum : struct
        {
            // Enum.TryParse also accepts numeric text, so "99" succeeds even when no member has
            // that value; IsDefined then rejects it. In that case result still holds the parsed
            // undefined value although the method returns false. Member names must match case
            // exactly, because TryParse is called without ignoreCase.
            if (Enum.TryParse(strVal, out result))
            {
                if (Enum.IsDefined(typeof(TEnum), result))
                {
                    return true;
                }
            }
            return false;
        }

        #region MAPPING DEVICE RELATED METHODS

        /// <summary>
        /// Reads the list in pairs starting at index 1, (range[1], range[2]], (range[3], range[4]]
        /// and so on, while the index stays below Count - 2. A number above the first bound and at
        /// most the second is raised to the second. With [0, 7, 10, 17, 20, 27], 8 becomes 10, 18
        /// becomes 20 and 5 is returned unchanged. Only the first matching pair applies, and the
        /// cast drops any fraction in the bound.
        /// </summary>
        private static long IncrementDecive(List<double> deviceRange, long numericPart)
        {
            for (int i = 1; i < deviceRange.Count - 2; i += 2)
            {
                if (numericPart > deviceRange[i] && numericPart <= deviceRange[i + 1])
                {
                    numericPart = (long)deviceRange[i + 1];
                    break;
                }
            }

            return numericPart;
        }

        /// <summary>
        /// Walks the pairs from the end, testing [range[i-1], range[i]) for i = Count - 2, Count -
        /// 4 and so on while i stays above 1. A number inside a pair is lowered to the lower bound.
        /// With [0, 7, 10, 17, 20, 27], 18 becomes 17, 9 becomes 7 and 20 is unchanged. For a list
        /// of even length these are the same pairs IncrementDecive checks, but the number moves
        /// toward the opposite end.
        /// </summary>
        private static long DecrementDecive(List<double> deviceRange, long numericPart)
        {
            for (int i = deviceRange.Count - 2; i > 1; i -= 2)
            {
                if (numericPart < deviceRange[i] && numericPart >= deviceRange[i - 1])
                {
                    numericPart = (long)deviceRange[i - 1];
                    break;
                }
            }

            return numericPart;
        }

        #endregion


        #endregion

    }
}
