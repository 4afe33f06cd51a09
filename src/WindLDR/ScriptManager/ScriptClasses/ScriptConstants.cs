/*
 * Holds the script limits, keyword lists, device bracket characters, instruction-table column
 * names and status strings as constants.
 */
namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ScriptConstants
    {
        /// <summary>
        /// Each keyword has a space on both sides, including the first and the last, so a lookup
        /// for a word wrapped in spaces matches whole words only; for example " asw " is not found
        /// inside " asword ".
        /// </summary>
        public const string ScriptKeywords = " if else while break return switch case default asword asw asinteger asi asdoubleword asd aslong asl asfloat asf ";

        /// <summary>
        /// The same list without the type keywords that begin with "as", with the same space
        /// padding.
        /// </summary>
        public const string ScriptKeywordsForMultipleDataTypeUnsupported = " if else while break return switch case default ";

        //Device delimiters
        public const char ScriptDeviceStartIdentifier = '[';
        /// <summary>
        /// CStringTokenizer also marks '[' and ']' as word characters and reads a bracketed run as
        /// one token.
        /// </summary>
        public const char ScriptDeviceEndIdentifier = ']';

        public const int DefaultScriptNo = 1;

        //Max limit of Lines per Script
        public const int MaxNoOfLinesInScript = 20;

        //Max limit oof chars per line of Script
        public const int MaxNoOfCharsPerLine = 100;

        //Max no of Scripts
        public const int MaxNoOfWLRScripts = 255;

        //Max no of Scripts
        public const int MaxNoOfWNVScripts = 32000;

        //Max length of Script Name
        public const int MaxLenOfScriptName = 40;

        /// <summary>
        /// These column name values must match the columns of the table they are used to read,
        /// spelling included.
        /// </summary>
        public const string ScriptInstructionFunctionCol = "Function";

        public const string ScriptInstructionKeyCol = "Key";

        public const string ScriptInstructionCategoryCol = "Category";

        public const string ScriptInstructionDescriptionCol = "Description";

        public const string ScriptInstructionFormatCol = "Format";

        public const string ScriptInstructionDataTypeCol = "DataType";

        public const string ScriptInstructionReturnValueCol = "ReturnValue";

        public const string ScriptInstructionCodeCol = "Code";

        public const string ScriptInstructionMinNoOfParamatersCol = "MinNoOfParamaters";

        public const string ScriptInstructionMaxNoOfParamatersCol = "MaxNoOfParamaters";

        public const string ScriptInstructionUseFT1ACol = "UseFT1A";

        public const string ScriptInstructionUseFC6ACol = "UseFC6A";

        public const string Error_OK = "OK";
         
        public const string Error_NG = "NG";

        public const string Script_Not_Used = "not used";
    }
}
