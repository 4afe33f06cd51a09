/*
 * Builds a static lookup from a PLC model name and a tag-comment language to a CSV file name, then
 * resolves the current PLC and language against it into a full path. StoreCsvFilePath fills
 * csvList from the configured PLC list and must run before GetCSVFilePath. GetCSVFilePath scans
 * the dictionary for a key equal to the current selection and returns an empty string when nothing
 * matches. Model names are grouped by series, so several models share one file per language.
 */
using System.Collections.Generic;
using System.IO;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.ConfigurationManagement
{


    /// <summary>
    /// Holds no instance state; all data lives in the static csvList, which every caller shares.
    /// </summary>
    public class TCEHelper
    {

        /// <summary>
        /// Keys pair a language with a PLC name, and values are bare file names that are joined to
        /// the configuration directories only in GetCSVFilePath. Because the field is static and
        /// public, it holds whatever the most recent StoreCsvFilePath call produced.
        /// </summary>
        public static Dictionary<CSVTagCommentInfo, string> csvList = new Dictionary<CSVTagCommentInfo, string>();
        public static void StoreCsvFilePath()
        {
            PLCList pLCList = ConfigurationManager.Instance.GetPLCList();
            // Clearing first makes each call rebuild the table from the current PLC list instead
            // of appending to entries left by an earlier call.
            csvList.Clear();
            foreach (PLCListPLCInfo pLCInfo in pLCList.PLCInfo)
            {
                // Only PlcName of this object is read; each dictionary key is a fresh
                // CSVTagCommentInfo built from a language and that name.
                CSVTagCommentInfo info = new CSVTagCommentInfo();

                info.PlcName = pLCInfo.PLCName;
                // A name not listed in any case adds nothing, so GetCSVFilePath later returns an
                // empty string for that PLC.
                switch (info.PlcName)
                {
                    // OpenNet gets English and Japanese entries only; GetCSVFilePath maps every
                    // other language to English for this name so that a lookup still finds a file.
                    case "OpenNet":
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, info.PlcName), "OpenNet_en.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, info.PlcName), "OpenNet_jp.csv");
                        break;
                    // Every model in this group shares the same five series files, one per
                    // language; for example, FC4A-D20X3 with German resolves to Fc4aSeries_DE.csv.
                    case "FC4A-C10R2X":
                    case "FC4A-D20RX1":
                    case "FC4A-C16R2X":
                    case "FC4A-C24R2X":
                    case "FC4A-D20X3":
                    case "FC4A-D40X3":
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, info.PlcName), "Fc4aSeries_EN.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, info.PlcName), "Fc4aSeries_JP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, info.PlcName), "Fc4aSeries_CH.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, info.PlcName), "Fc4aSeries_SP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, info.PlcName), "Fc4aSeries_DE.csv");
                        break;
                    case "FC5A-C10R2X":
                    case "FC5A-C16R2X":
                    case "FC5A-D16RX1":
                    case "FC5A-C24R2X":
                    case "FC5A-D12X1E":
                    case "FC5A-D32X3":
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, info.PlcName), "Fc5aSeries_EN.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, info.PlcName), "Fc5aSeries_JP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, info.PlcName), "Fc5aSeries_CH.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, info.PlcName), "Fc5aSeries_SP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, info.PlcName), "Fc5aSeries_DE.csv");
                        break;
                    case "FT1A-12":
                    case "FT1A-24":
                    case "FT1A-40":
                    case "FT1A-48":
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, info.PlcName), "FT1ASeries_EN.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, info.PlcName), "FT1ASeries_JP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, info.PlcName), "FT1ASeries_CH.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, info.PlcName), "FT1ASeries_SP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, info.PlcName), "FT1ASeries_DE.csv");
                        break;
                    // For this model the Spanish and German keys point at the English file, so
                    // users of those languages get the English comments.
                    case "FT1A Touch":
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, info.PlcName), "FT1ATouch_EN.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, info.PlcName), "FT1ATouch_JP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, info.PlcName), "FT1ATouch_CH.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, info.PlcName), "FT1ATouch_EN.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, info.PlcName), "FT1ATouch_EN.csv");

                        break;
                    // FC6B and FC6A model names alike map to the Fc6aSeries files.
                    case "FC6B-C40XXX":
                    case "FC6B-C16XXX":
                    case "FC6B-C24XXX":
                    case "FC6A-C16XXXE":
                    case "FC6A-C24XXXE":
                    case "FC6A-C40XXXE":
                    case "FC6A-C40XXXEJ":
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, info.PlcName), "Fc6aSeries_EN.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, info.PlcName), "Fc6aSeries_JP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, info.PlcName), "Fc6aSeries_CH.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, info.PlcName), "Fc6aSeries_SP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, info.PlcName), "Fc6aSeries_DE.csv");
                        break;
                }
            }
        }
        /// <summary>
        /// Builds a key from the current TCE language and the current PLC name and returns the
        /// absolute CSV path. It returns an empty string when csvList has no equal key, which
        /// includes the case where StoreCsvFilePath has not yet run.
        /// </summary>
        public static string GetCSVFilePath()
        {
            CSVTagCommentInfo selectedInfo = new CSVTagCommentInfo
            {
                CurrentLanguage = XMLResourceManager.GetLanguageCodeForTCE(),
                PlcName = Globals.Functions.GlobalFunctions.CurrentPLC
            };

            string LdderFileLocation = string.Empty;
            // OpenNet only has English and Japanese entries, so any other language falls back to
            // English here; for example, Chinese with OpenNet becomes English and finds
            // OpenNet_en.csv.
            if (selectedInfo.PlcName.Equals("OpenNet"))
            {
                if (!selectedInfo.CurrentLanguage.Equals(XMLResourceManager.LaunguageCodeForTCE.Japanese))
                {
                    selectedInfo.CurrentLanguage = XMLResourceManager.LaunguageCodeForTCE.English;
                }
            }
            // Matching goes through a linear scan with Equals rather than a hashed lookup, so it
            // depends only on CSVTagCommentInfo.Equals, and the first equal key wins.
            foreach (KeyValuePair<CSVTagCommentInfo, string> pair in csvList)
            {
                // The path is the application directory, one separator, then TCE_ConfigPath,
                // WLR_CSVConfig and the file name concatenated as they are; no separator is
                // inserted between those last parts, so any separator has to be part of the values
                // themselves.
                if(pair.Key.Equals(selectedInfo))
                {
                    // The file name built here is the sheet name stored in the dictionary value.
                    LdderFileLocation = ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar.ToString() +
                        ConfigurationManager.TCE_ConfigPath + ConfigurationManager.WLR_CSVConfig +
                        pair.Value;
                    return LdderFileLocation;
                }
            }
            // Reached when no key matches, for example for an unlisted PLC name or a language that
            // has no entry for that model.
            return string.Empty;
        }
    }
}
