using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;

using CommonInterfaces = WindLDR.CommonInterfaces;


namespace WindLDR.Serialization
{
    /// <summary>
    /// This Class Generates A File For A Particular Cross Reference
    /// And writes to the designated file.
    /// </summary>
    class CrossReferenceSerializer
    {
        #region Private Members

        /// <summary>
        /// This is an Instance Of The ResourceManager Class.
        /// Which Reads From The ResourceManager XML Object.
        /// </summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// The Following Constants Are The Indexes Where The 
        /// Information In The Cross Reference List Has To Be
        /// Placed During The Serialization Of The Data.
        /// </summary>
        const int IndexOfProgram = 0;
        /// <summary>
        /// Each column starts at the previous start plus its width, for example Rung at 20 and Line
        /// at 30; a line is cut to LengthOfXRefString, which is 140.
        /// </summary>
        const int IndexOfRung = IndexOfProgram + 20;
        const int IndexOfLine = IndexOfRung + 10;
        const int IndexOfSymbol = IndexOfLine + 10;
        const int IndexOfOperand = IndexOfSymbol + 13;
        const int IndexOfDatatype = IndexOfOperand + 14;
        const int IndexOfRepeat = IndexOfDatatype + 14;
        const int IndexOfCommented = IndexOfRepeat + 12;
        const int LengthOfXRefString = IndexOfCommented + 47;

        #endregion Private Members

        /// <summary>
        /// This Method Will Generate A File For The Cross Reference Information.
        /// It Will Open The File By The Name 'Filename' and Write Data
        /// To The File.
        /// </summary>
        /// <param name="symbolTable">SymbolTable Section For The Project</param>
        /// <param name="filename">File Name With Which The Cross Reference File Is To Be Generated ( with Full 
        /// Path Is Required ) </param>
        /// <param name="crossReferenceDataInfoList">
        ///                         List Of Cross Reference Details Contained In CrossRefereceInformation Object
        ///                         For Each Cross Reference Element
        /// </param>
        /// <returns>True : If There Exists A Cross Reference For The Project
        ///          False : Otherwise
        /// </returns>
        public bool ExportCrossReference(CommonInterfaces.TagManager.ISymbolTable symbolTable, string filename,
            List<CommonInterfaces.RungManagement.ICrossReferenceInformation> crossReferenceDataInfoList)
        {
            // An empty list still creates or truncates the file, leaving it empty, and reports
            // success.
            if (crossReferenceDataInfoList.Count < 1)
            {
                using (StreamWriter dummyStreamWriter = new StreamWriter(filename))
                {
                }

                return true;
            }

            // The export covers symbol table allocations plus any "-" entries from the
            // cross-reference data, listed once each.
            IList<CommonInterfaces.TagManager.ISymbol> symbolList = symbolTable.GetSymbolList(false);
            StringBuilder commonHeadingString = new StringBuilder();

            commonHeadingString.Append(xmlResourceManager.GetMLString("PROGRAM_0"));
            commonHeadingString.Append("            ");
            commonHeadingString.Append(xmlResourceManager.GetMLString("RUNG_0"));
            commonHeadingString.Append("      ");
            commonHeadingString.Append(xmlResourceManager.GetMLString("IDS_LINE"));
            commonHeadingString.Append("      ");
            commonHeadingString.Append(xmlResourceManager.GetMLString("COIL_ID_0"));
            commonHeadingString.Append("      ");
            commonHeadingString.Append(xmlResourceManager.GetMLString("OPERAND_0"));
            commonHeadingString.Append("      ");
            commonHeadingString.Append(xmlResourceManager.GetMLString("DATA_TYPE_0"));
            commonHeadingString.Append("      ");
            commonHeadingString.Append(xmlResourceManager.GetMLString("REPEAT_0"));
            commonHeadingString.Append("      ");
            commonHeadingString.Append(xmlResourceManager.GetMLString("COMMENTED_0"));
            commonHeadingString.Append("      ");

            List<string> xrefOutputStrings = new List<string>();

            // cross reference must be generated only for available variables
            List<string> allocationList = new List<string>();

            try
            {
                for (int index = 0; index < symbolList.Count; index++)
                {
                    // Only devices, as the cross reference window lists them: a constant (a timer's
                    // preset) is a symbol too, and its use is listed under the instruction's device.
                    // A device read back with a project or typed in a property sheet keeps another
                    // symbol type, so its allocation number decides.
                    if (symbolList[index].GetSymbolType() == WindLDR.Globals.Enums.EnumOperandFieldType.eDevice || WindLDR.Globals.Functions.GlobalFunctions.IsValidAllocationNumber(symbolList[index].GetAllocationNumber()))
                    {
                        allocationList.Add(symbolList[index].GetAllocationNumber());
                    }
                }

                // crossreferenceinfo list contains bookmarks too, so they need to be included in this list.
                foreach (CommonInterfaces.RungManagement.ICrossReferenceInformation crossRefinfo in crossReferenceDataInfoList)
                {
                    foreach (CommonInterfaces.RungManagement.ICrossReferenceData data in crossRefinfo)
                    {
                        if (data.Symbol == "-" && !allocationList.Contains(data.SymbolName))
                        {
                            allocationList.Add(data.SymbolName);
                        }

                    }
                }

                string[] sortedList = allocationList.ToArray();
               
                // DeviceStringCompare parses the strings and sorts them numerically
                Array.Sort(sortedList, new DeviceStringCompare());
                allocationList = new List<string>(sortedList);

                // Leading blank line; each allocation block that has references also ends with a
                // blank line.
                xrefOutputStrings.Add(string.Empty);
                for (int index = 0; index < allocationList.Count; index++)
                {
                    string allocationNumber = allocationList[index];

                    string tagName = symbolTable.GetTagName(allocationNumber);
                    string commentString = symbolTable.GetComment(allocationNumber);

                    // If device allocated has no symbol entries and if the
                    //device is bookmark, then symbol entries must be created.
                    //if memory device (includes system devices too)
                    if (string.IsNullOrEmpty(tagName))
                    {
                        tagName = allocationNumber;
                    }

                    // Shows the tag name only when it differs from the allocation number.
                    if (tagName.Length != 0 && !tagName.Equals(allocationNumber))
                    {
                        string allocationNumberString = string.Empty;

                        allocationNumberString = (xmlResourceManager.GetMLString("ALLOCATION_NUMBER_1")) + allocationNumber + "   ";
                        allocationNumberString += (xmlResourceManager.GetMLString("TAG NAME_0")) + tagName;

                        xrefOutputStrings.Add(allocationNumberString);
                    }
                    else
                    {
                        xrefOutputStrings.Add((xmlResourceManager.GetMLString("ALLOCATION_NUMBER_1")) + allocationNumber);
                    }

                    if (!string.IsNullOrEmpty(commentString))
                    {
                        // Line breaks are turned into spaces so a comment stays on one output
                        // line.
                        commentString = commentString.Replace("\r\n", " ");
                        commentString = commentString.Replace("\n", " ");
                        xrefOutputStrings.Add(xmlResourceManager.GetMLString("COMMENT_1") + " " + commentString);
                    }

                    xrefOutputStrings.Add(commonHeadingString.ToString());

                    bool foundRef = false;
                    foreach (CommonInterfaces.RungManagement.ICrossReferenceInformation crossReferenceInfo in crossReferenceDataInfoList)
                    {
                        CommonInterfaces.RungManagement.ICrossReferenceInformation searchResult = crossReferenceInfo.SearchTagName(tagName);
                        if (searchResult.Count != 0)
                        {
                            foundRef = true;
                            for (int searchIndex = 0; searchIndex < searchResult.Count; searchIndex++)
                            {
                                StringBuilder xrefString = new StringBuilder();
                                // Starts from 160 spaces. Each Insert pushes the padding right,
                                // and the Remove cuts back to 140 characters, so every field lands
                                // at its fixed column. A field longer than its width pushes later
                                // columns along.
                                xrefString.Append(string.Format("{0,160}", string.Empty));

                                xrefString = xrefString.Insert(IndexOfProgram, searchResult[searchIndex].ProgramName.ToString());
                                xrefString.Remove(LengthOfXRefString, xrefString.Length - LengthOfXRefString);

                                // Entries whose Symbol is "-" print only the program name.
                                if (searchResult[searchIndex].Symbol != "-")
                                {
                                    xrefString = xrefString.Insert(IndexOfRung, searchResult[searchIndex].RungIndex == -1 ? "-" : searchResult[searchIndex].RungIndex.ToString());
                                    xrefString.Remove(LengthOfXRefString, xrefString.Length - LengthOfXRefString);

                                    xrefString = xrefString.Insert(IndexOfLine, searchResult[searchIndex].LineNumber);
                                    xrefString.Remove(LengthOfXRefString, xrefString.Length - LengthOfXRefString);

                                    xrefString = xrefString.Insert(IndexOfSymbol, searchResult[searchIndex].Symbol);
                                    xrefString.Remove(LengthOfXRefString, xrefString.Length - LengthOfXRefString);

                                    xrefString = xrefString.Insert(IndexOfOperand, searchResult[searchIndex].OperandPrompt);
                                    xrefString.Remove(LengthOfXRefString, xrefString.Length - LengthOfXRefString);

                                    xrefString = xrefString.Insert(IndexOfDatatype, searchResult[searchIndex].DataType);
                                    xrefString.Remove(LengthOfXRefString, xrefString.Length - LengthOfXRefString);

                                    xrefString = xrefString.Insert(IndexOfRepeat, searchResult[searchIndex].RepeatCount);
                                    xrefString.Remove(LengthOfXRefString, xrefString.Length - LengthOfXRefString);

                                    xrefString = xrefString.Insert(IndexOfCommented, searchResult[searchIndex].Commented);
                                    xrefString.Remove(LengthOfXRefString, xrefString.Length - LengthOfXRefString);
                                }

                                xrefOutputStrings.Add(xrefString.ToString());
                            }
                        }
                    }

                    // With no references, the heading, the optional comment line and the
                    // allocation line are removed in reverse order, so the block leaves no trace.
                    if (!foundRef)
                    {
                        xrefOutputStrings.RemoveAt(xrefOutputStrings.Count - 1);

                        if (!string.IsNullOrEmpty(commentString))
                        {
                            xrefOutputStrings.RemoveAt(xrefOutputStrings.Count - 1);
                        }

                        xrefOutputStrings.RemoveAt(xrefOutputStrings.Count - 1);
                    }
                    else
                    {
                        xrefOutputStrings.Add(string.Empty);
                    }
                }

                using (StreamWriter streamWriter = new StreamWriter(filename))
                {
                    foreach (String outString in xrefOutputStrings)
                    {
                        streamWriter.WriteLine(outString);
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
    }

    // Compares device strings so that they sort numerically
    public class DeviceStringCompare : IComparer
    {
        /// <summary>
        /// Group 1 is the text before the number and group 2 is a number with at least two digits,
        /// such as "10" or "1.5"; a one-digit address does not match and is compared as plain text.
        /// </summary>
        static string _numRegex = @"^(.*?)([0-9]+\.?[0-9]+).*?$";
        static Regex regex = new Regex(_numRegex);

        public int Compare(object x, object y)
        {
            string vx = Convert.ToString(x);
            string vy = Convert.ToString(y);

            if (vx == vy)
            {
                return 0;
            }

            Match matchx = regex.Match(vx);

            // Check string for no Alpha and no Numeric
            string compareValueX = String.Empty;
            string compareValueY = String.Empty;
            double? numValX = null;
            double? numValY = null;

            if(matchx.Success)
            {
                compareValueX = matchx.Groups[1].Value;
                numValX = Convert.ToDouble(matchx.Groups[2].Value);
            }
            
            Match matchy = regex.Match(vy);

            // Check string for no Alpha and no Numeric
            if(matchy.Success)
            {
                compareValueY = matchy.Groups[1].Value;
                numValY = Convert.ToDouble(matchy.Groups[2].Value);
            }

            int res = String.Compare(compareValueX, compareValueY);

            if(res == 0)
            {
                // When the prefixes are equal, a string without a number sorts before one with a
                // number.
                if( !numValX.HasValue && numValY.HasValue)
                {
                    res = -1;
                }
                else if( numValX.HasValue && !numValY.HasValue)
                {
                    res = 1;
                }
                else if( !numValX.HasValue && !numValY.HasValue)
                {
                    res = String.Compare(vx,vy);
                }
                else 
                {
                    double diff = (double)(numValX - numValY);
                    if(diff  == 0)
                    {
                        // Equal numbers fall back to full string order, so the result stays
                        // deterministic.
                        res = String.Compare(vx, vy);
                    }
                    else if (diff < 0)
                    {
                        res = -1;
                    }
                    else
                    {
                        res = 1;
                    }
                }
            }

            return res;
        }
    }
}
