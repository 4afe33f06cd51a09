/*
 * English names of five languages, in the same order as the module-spec CSV file names.
 */
using System;

namespace WindLDR.Globals.Constants
{
    public class LanguageString
    {
        public const String English = "English";
        public const String Japanese = "Japanese";
        public const String German = "German";
        public const String Spanish = "Spanish";
        public const String Chinese = "Chinese";
    }
}
