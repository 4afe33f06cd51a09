/*
 * Names one module-spec CSV file per language, differing only in the language code; LanguageString
 * lists the same five languages in this order.
 */
namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Expansion module infor csv file name
    /// </summary>
    public class ExpansionModuleInfoCSVFileName
    {
        public const string ResourcesInEnglish = "ModuleSpec_EN.csv";
        public const string ResourcesInJapanese = "ModuleSpec_JA.csv";
        public const string ResourcesInGerman = "ModuleSpec_DE.csv";
        public const string ResourcesInSpanish = "ModuleSpec_ES.csv";
        public const string ResourcesInChinese = "ModuleSpec_ZH.csv";
    }
}
