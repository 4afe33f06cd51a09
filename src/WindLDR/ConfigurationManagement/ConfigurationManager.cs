/*
 * Loads configuration XML resources through ConfigurationDataManager streams and turns them into
 * typed DataSets or plain objects: instruction sets, instruction and device tag ranges, error and
 * button lists, PLC lists, and script, tooltip and expansion-module files. A single lazily created
 * instance serves all callers. Parsed instruction and tag range data sit in static Hashtables
 * keyed by PLC name or file name, so repeat calls skip file reads until
 * ResetInstructionDataForLanguageChange clears the instruction caches. Searches by instruction id,
 * cursor id or name use List.Find predicates that read an instance field set just before each
 * search. Device properties are built from the tag range dataset only after LoadLanguage has
 * loaded the TCE resource strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;

using WindLDR.CommonInterfaces.ConfigurationManagent;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Configuration;
using WindLDR.CommonExceptions;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;
using Common.Multilang;

namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// Reads configuration files
    /// </summary>
    /// 
	/// <example>
	/// <code>
	///		//Creation  of instance
	///		IConfigurationManager ifConfigMgr= ConfigurationManager.Instance;
	///		
	/// </code>
	/// </example>

    public class ConfigurationManager : IConfigurationManager
    {
        #region Constructor

        /// <summary>
        /// Private, so the only instance comes from the Instance property. Field initializers run
        /// before this body, so each relative path is prefixed exactly once. For example,
        /// InstructionPath becomes "\\configurationData\\Instructions\\". Because the singleton
        /// runs this constructor only once, the prefix is never applied twice.
        /// </summary>
        private ConfigurationManager()
        {
            InstructionPath = configurationPath + InstructionPath;
            tagPath = configurationPath + tagPath;
            errrorMessagePath = configurationPath + errrorMessagePath;
        }

        #endregion

        #region Public Methods

       /// <summary>
       /// Read the xml file for getinstructionsfor given plc, returns the instructionlist.
       /// </summary>
		/// <param name="plcName">The Catageory of PLC as a string</param>
		/// <returns>InstructionList object which is having all instruction details for given plc</returns>
        public InstructionList GetInstructionsList(string plcName)
        {
            // Joins the PLC's own instruction file, which supplies the ids, Ports, Outputs,
            // MaxQuantity and DataType rows, to the shared Instructions, Cursor and Icon files. It
            // then localizes the names and caches the result. This empty list is replaced on a
            // cache hit and filled row by row on a miss.
            InstructionList instructionList = new InstructionList();

            if (htInstructionSet.ContainsKey(plcName))
            {
                // A hit returns the cached object itself, not a copy. Changes a caller makes to it
                // therefore show up in every later call that reads the same key.
                instructionList = (InstructionList)htInstructionSet[plcName];
            }
            else
            {
                DataSet dsInstruction = new DataSet("Instruction");
                try
                {
                    // In an FBD program the file name comes from
                    // PLCInstructionSetFileNameOfLadder, otherwise from PLCInstructionSetFileName.
                    // The plcName argument does not choose the file; it only serves as the key
                    // checked above.
                    string plcInstructionSetFileName = GlobalFunctions.IsFBDProgram() ? GlobalFunctions.PLCInstructionSetFileNameOfLadder
                                                   : GlobalFunctions.PLCInstructionSetFileName;
                    DSPLCInstructions dsPLCInstruction = GetPLCInstructionList(plcInstructionSetFileName);

                    // A missing PLC instruction file returns null and caches nothing, so the next
                    // call tries the read again. ValidateCoil checks for this null; GetDataTypes,
                    // GetNoOfCommPorts and the other lookups dereference the result directly.
                    if (dsPLCInstruction == null) return null;
                    // Merging the first table of each dataset into one DataSet lets the loop below
                    // address the tables by name: PLCInstructions, Instruction, Cursor and Icon.
                    // If one of the three shared getters returns null, the Tables access throws
                    // and the catch below reports an XmlLoadException.
                    dsInstruction.Merge(dsPLCInstruction.Tables[0]);
                    dsInstruction.Merge(GetInstructionSet().Tables[0]);
                    dsInstruction.Merge(GetCursorSet().Tables[0]);
                    dsInstruction.Merge(GetIconSet().Tables[0]);

                    // Set the primary key with id
                    for (int index = 0; index < dsInstruction.Tables.Count; index++)
                    {
                        // DataRowCollection.Find needs a primary key, so the first column of every
                        // merged table, its id, becomes that key. Duplicate ids in any file make
                        // assigning the key throw, which ends the whole load through the catch.
                        DataColumn[] primaryKey = new DataColumn[1];
                        primaryKey[0] = dsInstruction.Tables[index].Columns[0];
                        dsInstruction.Tables[index].PrimaryKey = primaryKey;
                    }

                    instructionList.Instruction = new List<InstructionListInstruction>();

                    // One InstructionListInstruction is built per PLC instruction row. The output
                    // follows the PLC file's order, and instructions absent from that file never
                    // appear in the list.
                    for (int plcRowIndex = 0; plcRowIndex < dsInstruction.Tables["PLCInstructions"].Rows.Count; plcRowIndex++)
                    {
                        DataRow plcInstructionRow = dsInstruction.Tables["PLCInstructions"].Rows[plcRowIndex];
                        // The PLC row's first column must hold an Int32 for the cast. If no
                        // Instruction row has that id, Find returns null, the next field access
                        // throws, and the whole load fails.
                        DataRow instructionRow = dsInstruction.Tables["Instruction"].Rows.Find((int)plcInstructionRow[0]);

                        InstructionListInstruction instructionListInstruction = new InstructionListInstruction();

                        // Convert.ToInt16 throws OverflowException for ids outside -32768..32767.
                        // ShowInToolBar must convert to a boolean, such as the text "true" or
                        // "false".
                        instructionListInstruction.InstructionId = Convert.ToInt16(instructionRow[0].ToString());
                        instructionListInstruction.InstructionName = instructionRow["InstructionName"].ToString();
                        instructionListInstruction.InstructionType = instructionRow["InstructionType"].ToString();
                        instructionListInstruction.InstructionCategory = instructionRow["InstructionCategory"].ToString();
                        instructionListInstruction.ToolTip = instructionRow["ToolTip"].ToString();
                        instructionListInstruction.ShowInToolBar = Convert.ToBoolean(instructionRow["ShowInToolBar"]);

                        // CursorID and IconID in the Instruction row are keys into the Cursor and
                        // Icon tables. The rows found here supply only the cursor and icon names.
                        // A dangling id yields a null row, and reading its name fails the load.
                        DataRow cursorRow = dsInstruction.Tables["Cursor"].Rows.Find((int)instructionRow["CursorID"]);
                        DataRow iconRow = dsInstruction.Tables["Icon"].Rows.Find((int)instructionRow["IconID"]);
                        instructionListInstruction.CursorId = Convert.ToInt16(instructionRow["CursorId"].ToString());
                        instructionListInstruction.IconId = Convert.ToInt16(instructionRow["IconId"].ToString());
                        instructionListInstruction.CursorName = cursorRow["CursorName"].ToString();
                        instructionListInstruction.IconName = iconRow["IconName"].ToString();
                        instructionListInstruction.MnemonicSymbol = instructionRow["MnemonicSymbol"].ToString();
                        instructionListInstruction.SymbolName = instructionRow["SymbolName"].ToString();                        
                        // HelpID is optional. An empty value leaves the property at its default;
                        // any other text must parse as Int32.
                        string helpID = instructionRow["HelpID"].ToString();
                        if (!string.IsNullOrEmpty(helpID))
                        {
                            instructionListInstruction.HelpID = Convert.ToInt32(helpID);
                        }
                        // Ports, Outputs and MaxQuantity are optional per PLC, and empty text
                        // leaves each at its default. GetNoOfCommPorts, GetNoOfOutputs and
                        // GetMaxQuantity then return that default for the instruction.
                        string ports = plcInstructionRow["Ports"].ToString();
                        if (!string.IsNullOrEmpty(ports))
                        {
                            instructionListInstruction.Ports = Convert.ToInt16(ports);
                        }
                        string outputs = plcInstructionRow["Outputs"].ToString();
                        if (!string.IsNullOrEmpty(outputs))
                        {
                            instructionListInstruction.Outputs = Convert.ToInt16(outputs);
                        }
                        string maxQuanitity = plcInstructionRow["MaxQuantity"].ToString();
                        if (!string.IsNullOrEmpty(maxQuanitity))
                        {
                            instructionListInstruction.MaxQuanity = Convert.ToInt16(maxQuanitity);
                        }
                        string instructionID = plcInstructionRow["InstructionId"].ToString();

                        // DataType rows are nested under PLCInstructions rows. This filter expects
                        // the PLCInstructions_Id link value to equal the row's position: the third
                        // row (index 2) collects every DataType row whose PLCInstructions_Id is
                        // '2'. The query runs against dsPLCInstruction because the merge copied
                        // only its first table.
                        DSPLCInstructions.DataTypeRow[] typeRow = (DSPLCInstructions.DataTypeRow[])dsPLCInstruction.Tables["DataType"].Select("PLCInstructions_Id = '" + plcRowIndex.ToString() + "'");
                        foreach (DSPLCInstructions.DataTypeRow drType in typeRow)
                        {
                            // Each match adds its type name as plain text. GetDataTypes later maps
                            // these strings to EnumDataTypes and skips names it does not know.
                            instructionListInstruction.DataTypes.Add(drType.DataType_Column);
                        }

                        // Appended in loop order, so list index matches the PLC file's row order.
                        instructionList.Instruction.Add(instructionListInstruction);
                    }

                    // Add multilingual mapped text to instruction text if any 
                    AssignMultilingualTextToInstructionData(instructionList.Instruction);
                    // Localization has already been applied, so the cache holds translated names.
                    // The key is GlobalFunctions.CurrentPLC rather than plcName, so the check
                    // above finds this entry only when plcName equals the current PLC.
                    htInstructionSet[GlobalFunctions.CurrentPLC] = instructionList;

                }
                catch (Exception ex)
                {
                    // Any failure from reading, merging, keying or converting is rethrown as
                    // XmlLoadException with the XML_MERGE_EXCEPTION id and the original exception
                    // inside. Nothing is cached in that case.
                    throw new XmlLoadException(Facility.ConfigurationManager, (short)(GlobalConstants.ErrorIDs.XML_MERGE_EXCEPTION), "ToolBar Set", "XML Laod Exception", ex);
                }
            }

            // Either the cached list or the one just built; null is returned only from the
            // missing-file path above.
            return instructionList;
        }

        /// <summary>
        /// Gets the print settings as a PrintSettingsSchema
        /// </summary>
        /// <param name="filename">the filename and path</param>
        /// <returns>The PrintSettingsSchema object</returns>
        public PrintSettingsSchema GetPrintSettings(string filename)
        {
            // On failure the error is written to the console and the schema object created before
            // the read is returned. Callers therefore get a possibly empty or partly filled object
            // rather than null, unless the constructor itself threw.
            PrintSettingsSchema printSettingsSchema = null;
            try
            {
                printSettingsSchema = new PrintSettingsSchema();

                // sets the prints schema.
                printSettingsSchema.ReadXml(filename);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return printSettingsSchema;
            }

            // The caller owns the returned schema; it is not cached here, so each call reads the
            // file again.
            return printSettingsSchema;
        }
        /// <summary>
        /// Saves the print settings to an xml file. UI tier should pass the proper print settings schema according to the use.
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <param name="printSettingsSchema">The settings to save</param>
        /// <returns>True for success/false for failure</returns>
        public bool SetPrintSettings(string fileName, PrintSettingsSchema printSettingsSchema)
        {
            // Writes the whole schema to fileName, replacing any existing content. The result is
            // true only when WriteXml returns without throwing.
            bool isSuccesfull = false;
            try
            {
                // writes the dataset to an xml file.
                printSettingsSchema.WriteXml(fileName);
                isSuccesfull = true;
            }
            catch (Exception ex)
            {
                // The exception is written to the console and reported to the caller only as
                // false.
                Console.WriteLine(ex.Message);
                return isSuccesfull;
            }
            return isSuccesfull;
        }

        /// <summary>
        /// Method will return operand info for current plc
        /// </summary>
        /// <param name="operandType">The operand type</param>
        /// <returns>returns the operand info for current plc</returns>
        public OperandInfo GetOperandInfoForCurrentPLC(EnumOperandTypes operandType)
        {
            // Summarizes one operand type of the current PLC from GetTagRange. StartRange comes
            // from the first row in table order, EndRange is the largest EndRange of all rows, and
            // NoOfOperands is the sum of per-row counts. Types without a case below return this
            // object unchanged.
            OperandInfo operandInfo = new OperandInfo();

            // GetTagRange returns null when the tag range file is not found, and every case below
            // dereferences list. A found file is therefore a precondition of this method.
            TagRangeList list = GetTagRange();
            int tagListCount = 0;
            // Ensures only the first row seen sets StartRange. Later rows can raise EndRange but
            // never lower StartRange, even when they start at a smaller number.
            bool blnFirstTime = true;

            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                    tagListCount = list.Input.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.Input[tagIndex].StartRange;
                            operandInfo.EndRange = list.Input[tagIndex].EndRange;
                        }
                        else
                        {
                            // Keeps EndRange at the maximum. Rows 0..27 and then 100..127 give
                            // StartRange 0 and EndRange 127.
                            if (operandInfo.EndRange < list.Input[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.Input[tagIndex].EndRange;
                            }
                        }

                        // Grouped count: Start 0, End 7 gives (7+3)*8/10 = 8, and Start 0, End 27
                        // gives 30*8/10 = 24. Integer division drops remainders, so Start 0, End 5
                        // gives 64/10 = 6.
                        int totalOperandsInRow = ((list.Input[tagIndex].EndRange - list.Input[tagIndex].StartRange + 3) * 8) / 10;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                        blnFirstTime = false;
                    }
                    break;
                // Output rows follow the same first-start, maximum-end and grouped-count rule as
                // the input rows.
                case EnumOperandTypes.OutputRelay:
                    tagListCount = list.Output.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.Output[tagIndex].StartRange;
                            operandInfo.EndRange = list.Output[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.Output[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.Output[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        
                        int totalOperandsInRow =
                            ((list.Output[tagIndex].EndRange - list.Output[tagIndex].StartRange + 3) * 8) / 10;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;
                // Internal relays use the grouped count too: Start 0, End 17 adds (17+3)*8/10 =
                // 16.
                case EnumOperandTypes.InternalRelay:
                    tagListCount = list.InternalRelay.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.InternalRelay[tagIndex].StartRange;
                            operandInfo.EndRange = list.InternalRelay[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.InternalRelay[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.InternalRelay[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            ((list.InternalRelay[tagIndex].EndRange - list.InternalRelay[tagIndex].StartRange + 3) * 8) / 10;
                        operandInfo.NoOfOperands += totalOperandsInRow;

                    }
                    break;
                // Special internal relays and the read-only special internal relays below are
                // summed into one OperandInfo. There is no break between the two loops.
                case EnumOperandTypes.SpecialInternalRelay:
                    tagListCount = list.SpecialInternalRelay.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.SpecialInternalRelay[tagIndex].StartRange;
                            operandInfo.EndRange = list.SpecialInternalRelay[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.SpecialInternalRelay[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.SpecialInternalRelay[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            ((list.SpecialInternalRelay[tagIndex].EndRange - list.SpecialInternalRelay[tagIndex].StartRange + 3) * 8) / 10;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }

                    // blnFirstTime is not reset, so read-only rows only extend EndRange and add
                    // counts. They set StartRange only when the SpecialInternalRelay table had no
                    // rows. Example: special 0..7 and read-only 100..107 give StartRange 0,
                    // EndRange 107 and 8 + 8 = 16 operands.
                    tagListCount = list.ReadOnlySpecialInternalRelay.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.ReadOnlySpecialInternalRelay[tagIndex].StartRange;
                            operandInfo.EndRange = list.ReadOnlySpecialInternalRelay[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.ReadOnlySpecialInternalRelay[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.ReadOnlySpecialInternalRelay[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            ((list.ReadOnlySpecialInternalRelay[tagIndex].EndRange - list.ReadOnlySpecialInternalRelay[tagIndex].StartRange + 3) * 8) / 10;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;

                // Asi internal relays use the grouped count as well.
                case EnumOperandTypes.AsiInternalRelay:
                    tagListCount = list.AsiInternalRelay.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.AsiInternalRelay[tagIndex].StartRange;
                            operandInfo.EndRange = list.AsiInternalRelay[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.AsiInternalRelay[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.AsiInternalRelay[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            ((list.AsiInternalRelay[tagIndex].EndRange - list.AsiInternalRelay[tagIndex].StartRange + 3) * 8) / 10;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;

                // Shift registers count every number in the range inclusively: Start 0, End 127
                // adds 128. The timer, counter and most data register cases below use the same End
                // - Start + 1 rule.
                case EnumOperandTypes.ShiftRegister:
                    tagListCount = list.ShiftRegister.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.ShiftRegister[tagIndex].StartRange;
                            operandInfo.EndRange = list.ShiftRegister[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.ShiftRegister[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.ShiftRegister[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            list.ShiftRegister[tagIndex].EndRange - list.ShiftRegister[tagIndex].StartRange + 1;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;
                // Timers use the inclusive count: Start 0, End 255 adds 256.
                case EnumOperandTypes.Timer:
                    tagListCount = list.Timer.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.Timer[tagIndex].StartRange;
                            operandInfo.EndRange = list.Timer[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.Timer[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.Timer[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                             list.Timer[tagIndex].EndRange - list.Timer[tagIndex].StartRange + 1;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;
                // Counters use the inclusive count End - Start + 1.
                case EnumOperandTypes.Counter:
                    tagListCount = list.Counter.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.Counter[tagIndex].StartRange;
                            operandInfo.EndRange = list.Counter[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.Counter[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.Counter[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            list.Counter[tagIndex].EndRange - list.Counter[tagIndex].StartRange + 1;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;
                // Data registers: rows 0..1999 and 10000..59999 give StartRange 0, EndRange 59999
                // and NoOfOperands 2000 + 50000 = 52000.
                case EnumOperandTypes.DataRegister:
                    tagListCount = list.DataRegister.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.DataRegister[tagIndex].StartRange;
                            operandInfo.EndRange = list.DataRegister[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.DataRegister[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.DataRegister[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            list.DataRegister[tagIndex].EndRange - list.DataRegister[tagIndex].StartRange + 1;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;

                // Extended data registers use the inclusive count.
                case EnumOperandTypes.ExtendedDataRegister:
                    tagListCount = list.ExtendedDataRegister.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.ExtendedDataRegister[tagIndex].StartRange;
                            operandInfo.EndRange = list.ExtendedDataRegister[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.ExtendedDataRegister[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.ExtendedDataRegister[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            list.ExtendedDataRegister[tagIndex].EndRange - list.ExtendedDataRegister[tagIndex].StartRange + 1;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;
                // Special data registers use the inclusive count.
                case EnumOperandTypes.SpecialDataRegister:
                    tagListCount = list.SpecialDataRegister.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.SpecialDataRegister[tagIndex].StartRange;
                            operandInfo.EndRange = list.SpecialDataRegister[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.SpecialDataRegister[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.SpecialDataRegister[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            list.SpecialDataRegister[tagIndex].EndRange - list.SpecialDataRegister[tagIndex].StartRange + 1;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;
                // Values are cast to int. The count subtracts before adding 1, so Start 0, End 9
                // gives 10.
                case EnumOperandTypes.ExtraDataRegister:
                    tagListCount = list.ExtraDataRegister.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = (int)list.ExtraDataRegister[tagIndex].StartRange;
                            operandInfo.EndRange = (int)list.ExtraDataRegister[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < (int)list.ExtraDataRegister[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = (int)list.ExtraDataRegister[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            (int)(list.ExtraDataRegister[tagIndex].EndRange - list.ExtraDataRegister[tagIndex].StartRange) + 1;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;
                // Asi data registers use the inclusive count.
                case EnumOperandTypes.AsiDataRegister:
                    tagListCount = list.AsiDataRegister.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.AsiDataRegister[tagIndex].StartRange;
                            operandInfo.EndRange = list.AsiDataRegister[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.AsiDataRegister[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.AsiDataRegister[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            list.AsiDataRegister[tagIndex].EndRange - list.AsiDataRegister[tagIndex].StartRange + 1;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;
                // GetTagRange parses LinkRegister ranges as float, so each value is truncated to
                // int before comparing and counting. The grouped rule applies: Start 0, End 7
                // gives ((7-0+3)*8)/10 = 8.
                case EnumOperandTypes.LinkRegister:
                    tagListCount = list.LinkRegister.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = (int)list.LinkRegister[tagIndex].StartRange;
                            operandInfo.EndRange = (int)list.LinkRegister[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < (int)list.LinkRegister[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = (int)list.LinkRegister[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            (((int)list.LinkRegister[tagIndex].EndRange - (int)list.LinkRegister[tagIndex].StartRange + 3) * 8) / 10;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;
                // Non-retentive data registers use the inclusive count.
                case EnumOperandTypes.NonRetentiveDataRegister:
                    tagListCount = list.NonRetentiveDataRegister.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.NonRetentiveDataRegister[tagIndex].StartRange;
                            operandInfo.EndRange = list.NonRetentiveDataRegister[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.NonRetentiveDataRegister[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.NonRetentiveDataRegister[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                            list.NonRetentiveDataRegister[tagIndex].EndRange - list.NonRetentiveDataRegister[tagIndex].StartRange + 1;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;
                // BlockRelay reads the FunctionBlock rows and counts them with the grouped rule.
                case EnumOperandTypes.BlockRelay:
                    tagListCount = list.FunctionBlock.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.FunctionBlock[tagIndex].StartRange;
                            operandInfo.EndRange = list.FunctionBlock[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.FunctionBlock[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.FunctionBlock[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                        ((list.FunctionBlock[tagIndex].EndRange - list.FunctionBlock[tagIndex].StartRange + 3) * 8) / 10;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;
                // Analog inputs use the grouped count as well: Start 0, End 7 adds 8.
                case EnumOperandTypes.AnalogInput:
                    tagListCount = list.AnalogInput.Length;
                    for (int tagIndex = 0; tagIndex < tagListCount; tagIndex++)
                    {
                        if (blnFirstTime) //Assign start range only once
                        {
                            operandInfo.StartRange = list.AnalogInput[tagIndex].StartRange;
                            operandInfo.EndRange = list.AnalogInput[tagIndex].EndRange;
                        }
                        else
                        {
                            if (operandInfo.EndRange < list.AnalogInput[tagIndex].EndRange)
                            {
                                operandInfo.EndRange = list.AnalogInput[tagIndex].EndRange;
                            }
                        }

                        blnFirstTime = false;
                        int totalOperandsInRow =
                        ((list.AnalogInput[tagIndex].EndRange - list.AnalogInput[tagIndex].StartRange + 3) * 8) / 10;
                        operandInfo.NoOfOperands += totalOperandsInRow;
                    }
                    break;
            }

            // For types without a case, IndexRegister for example, the object still holds its
            // constructor values.
            return operandInfo;
        }
        /// <summary>
        /// Gets complete instruction list without filtering based on the PLC
        /// </summary>
        /// <returns>An InstructionList object containing the complete instruction list</returns>
        public InstructionList GetCompleteInstructionList()
        {
            // Returns every instruction in Instructions.xml, unfiltered by PLC, with localized
            // names, cached under the "Instructions" key. Unlike GetInstructionsList, it leaves
            // cursor and icon names, ports, outputs, quantity and data types unset.
            InstructionList completeInstructionList = new InstructionList();

            //Check if htCompleteInstructionSet already instructions data
            //In case if the data is already present, file read operation is bypassed and data available
            //in the htCompleteInstructionSet is used
            if (htCompleteInstructionSet != null && htCompleteInstructionSet.Count != 0)
            {
                // A non-empty cache holds only the "Instructions" entry, so the stored list is
                // returned without any file access.
                completeInstructionList = (InstructionList)htCompleteInstructionSet["Instructions"];
                return completeInstructionList;
            }

            // The cache is replaced before loading. If the load throws, it stays empty and the
            // next call reads the file again.
            htCompleteInstructionSet = new Hashtable();
            DataSet dsInstruction = new DataSet("Instruction");
            try
            {                
                // Only the instruction table is merged, so the key loop below keys just that one
                // table.
                dsInstruction.Merge(GetInstructionSet().Tables[0]);
                // Set the primary key with id
                for (int index = 0; index < dsInstruction.Tables.Count; index++)
                {
                    DataColumn[] primaryKey = new DataColumn[1];
                    primaryKey[0] = dsInstruction.Tables[index].Columns[0];
                    dsInstruction.Tables[index].PrimaryKey = primaryKey;
                }

                completeInstructionList.Instruction = new List<InstructionListInstruction>();

                // One entry per Instruction row, in file order.
                for (int instructionRowIndex = 0; instructionRowIndex < dsInstruction.Tables["Instruction"].Rows.Count; instructionRowIndex++)
                {
                    DataRow instructionRow = dsInstruction.Tables["Instruction"].Rows[instructionRowIndex];

                    InstructionListInstruction instructionListInstruction = new InstructionListInstruction();

                    instructionListInstruction.InstructionId = Convert.ToInt16(instructionRow[0].ToString());
                    instructionListInstruction.InstructionName = instructionRow["InstructionName"].ToString();
                    instructionListInstruction.InstructionType = instructionRow["InstructionType"].ToString();
                    instructionListInstruction.InstructionCategory = instructionRow["InstructionCategory"].ToString();
                    instructionListInstruction.ToolTip = instructionRow["ToolTip"].ToString();
                    instructionListInstruction.ShowInToolBar = Convert.ToBoolean(instructionRow["ShowInToolBar"]);
                    instructionListInstruction.CursorId = Convert.ToInt16(instructionRow["CursorId"].ToString());
                    instructionListInstruction.IconId = Convert.ToInt16(instructionRow["IconId"].ToString());
                    instructionListInstruction.MnemonicSymbol = instructionRow["MnemonicSymbol"].ToString();
                    instructionListInstruction.SymbolName = instructionRow["SymbolName"].ToString();
                    // HelpID is optional. Empty text leaves the default; otherwise Convert.ToInt32
                    // converts the cell.
                    if (!instructionRow["HelpID"].ToString().Equals(string.Empty))
                    {
                        instructionListInstruction.HelpID = Convert.ToInt32(instructionRow["HelpID"]);
                    }
                    completeInstructionList.Instruction.Add(instructionListInstruction);
                }

                // Add multilingual mapped text to instruction text if any 
                AssignMultilingualTextToInstructionData(completeInstructionList.Instruction);
                // Add cannot meet an existing key here because the table was created empty above.
                htCompleteInstructionSet.Add("Instructions", completeInstructionList);
            }
            catch (Exception ex)
            {
                // Wraps any failure, including a null from GetInstructionSet, in XmlLoadException.
                throw new XmlLoadException(Facility.ConfigurationManager, (short)(GlobalConstants.ErrorIDs.XML_MERGE_EXCEPTION), "ToolBar Set", "XML Laod Exception", ex);
            }

            return completeInstructionList;
        }

        /// <summary>
        /// Read the xml file
        /// and get the cursor list
       ///</summary>
		/// <returns>The DSCursorSet dataset</returns>
        public DSCursorSet GetCursorSet()
        {
            //Read the cursor dataset from configuration manager
            string cursorFileName = "Cursor.xml";
            // Cursor.xml is read from the OPENNETResources folder on every call, with no caching.
            Stream cursorStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.OPENNETResources, cursorFileName);
            if (cursorStream != null)
            {
                DSCursorSet cursorDataset = new DSCursorSet();
                // Parse errors propagate to the caller because this method has no catch.
                // GetInstructionsList turns them into XmlLoadException.
                cursorDataset.ReadXml(new StreamReader(cursorStream));
                return cursorDataset;
            }
            // Null when the resource stream is not found.
            return null;
        }

        /// <summary>
        /// Read the xml file for super tooltip.
        /// and get the Supertooltip list
        /// </summary>
        /// <returns>The DSSuperToolTipList dataset</returns>
        public DSSuperToolTipList GetSuperToolTipList()
        {
            // Loads the tooltip list for the selected UI language. Null is returned when the
            // stream is not found or any exception occurs.
            DSSuperToolTipList superToolTipDataset = null;
            try
            {
                // The name follows the selected language. English and any language without its own
                // file map to SuperToolTipList.xml.
                string superTooltipFileName = GetSuperTooltipFileName();

                Stream superTooltipStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Resources, superTooltipFileName);
                if (superTooltipStream != null)
                {
                    superToolTipDataset = new DSSuperToolTipList();
                    superToolTipDataset.ReadXml(new StreamReader(superTooltipStream));
                }
            }
            catch(Exception exp)
            {
                // The error message is shown to the user and swallowed, so callers see only the
                // null result.
                MessageBox.Show(exp.Message);
            }

            return superToolTipDataset;
        }

        /// <summary>
        /// Read the xml file for WLR script instructions.
        /// </summary>
        /// <returns>The WLR script instructions as DataSet</returns>
        public DataSet GetWLRScriptInstructions()
        {
            // Returns a new DataSet holding a copy of the first table of the WLR script file for
            // the selected language. It returns null when the stream is not found, the file has no
            // tables, or reading fails.
            ScriptInstructionList wlrScriptInstructionList = null;
            DataSet wlrScriptInstructionDataSet = null;
            WindLDROptionsData windLDROptions =  WindLDROptionsData.Instance;
            try
            {
                string wlrScriptFileName = string.Empty;

                 // Only English, Japanese, Chinese, German and Spanish map to a file. For any
                 // other language the name stays empty.
                 switch (windLDROptions.SelectedLanguage)
                    {
                        case "English":
                            wlrScriptFileName = "WLRScriptResources_EN.xml";
                            break;
                        case "Japanese":
                            wlrScriptFileName = "WLRScriptResources_JP.xml";
                            break;
                        case "Chinese":
                            wlrScriptFileName = "WLRScriptResources_CH.xml";
                            break;
                        case "German":
                            wlrScriptFileName = "WLRScriptResources_DE.xml";
                            break;
                        case "Spanish":
                            wlrScriptFileName = "WLRScriptResources_SP.xml";
                            break;
                    }


                 Stream wlrScriptStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.OPENNETResources, wlrScriptFileName);
                 if (wlrScriptStream != null)
                 {
                     wlrScriptInstructionList = new ScriptInstructionList();
                     wlrScriptInstructionList.ReadXml(new StreamReader(wlrScriptStream));
                     // Copy is needed because a DataTable can belong to only one DataSet, and
                     // adding the typed set's own table would throw. The copy carries both schema
                     // and rows.
                     if(wlrScriptInstructionList.Tables.Count > 0)
                     {
                         wlrScriptInstructionDataSet = new DataSet();
                         wlrScriptInstructionDataSet.Tables.Add(wlrScriptInstructionList.Tables[0].Copy());
                     }
                 }
            }
            catch (Exception exp)
            {
                // Errors are shown to the user and swallowed, so callers must handle a null
                // result.
                MessageBox.Show(exp.Message);
            }

            return wlrScriptInstructionDataSet;

        }

        /// <summary>
        /// Read the xml file for WNV script instructions.
        /// </summary>
        /// <returns>The WNV script instructions as Dataset</returns>
        public DataSet GetWNVScriptInstructions()
        {
            // Same pattern as the WLR loader, for the WNV script file.
            ScriptInstructionList wnvScriptInstructionList = null;
            DataSet wnvScriptInstructionDataSet = null;
            WindLDROptionsData windLDROptions = WindLDROptionsData.Instance;
            try
            {
                string wnvScriptFileName = string.Empty;

                        // Only English, Japanese and Chinese map to a WNV file. Other languages
                        // leave the name empty.
                        switch (windLDROptions.SelectedLanguage)
                        {
                            case "English":
                                wnvScriptFileName = "WNVScriptResource_EN.xml";
                                break;
                            case "Japanese":
                                wnvScriptFileName = "WNVScriptResource_JP.xml";
                                break;
                            case "Chinese":
                                wnvScriptFileName = "WNVScriptResource_CH.xml";
                                break;
                        }


                        Stream wlrScriptStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.OPENNETResources, wnvScriptFileName);
                        if (wlrScriptStream != null)
                        {
                            wnvScriptInstructionList = new ScriptInstructionList();
                            wnvScriptInstructionList.ReadXml(new StreamReader(wlrScriptStream));
                            if(wnvScriptInstructionList.Tables.Count > 0)
                            {
                                wnvScriptInstructionDataSet = new DataSet();
                                // Copy detaches the table from the typed set so it can be added to
                                // the new DataSet.
                                wnvScriptInstructionDataSet.Tables.Add(wnvScriptInstructionList.Tables[0].Copy());
                            }
                        }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }

            return wnvScriptInstructionDataSet;


        }

        /// <summary>
        /// Read the xml file 
        /// and get the iconDataset.
        ///</summary>
		/// <returns>The DSIconList dataset</returns>
        public DSIconList GetIconSet()
        {
            //Get the Iconlist fromglobalfunction
            string iconFileName = "Icon.xml";

            // Icon.xml is read fresh on every call. GetInstructionsList merges its first table to
            // resolve each IconID.
            Stream iconStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.OPENNETResources, iconFileName);

            if (iconStream != null)
            {
                DSIconList iconDataset = new DSIconList();
                iconDataset.ReadXml(new StreamReader(iconStream));
                return iconDataset;
            }

            // Null when the resource stream is not found.
            return null;
        }

        /// <summary>
        /// Read the xml file getInstructionSet
        /// and get the InstructionList dataset.
        ///</summary>
		/// <returns>The DSInstructionList dataset</returns>
        public DSInstructionList GetInstructionSet()
        {
            string sInstructionSetFileName = "Instructions.xml";
            
            // Instructions.xml is read fresh on every call. GetInstructionsList,
            // GetCompleteInstructionList and the GetInstructionName fallback depend on it.
            Stream instructionSetStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.OPENNETResources, sInstructionSetFileName);

            if (instructionSetStream != null)
            {
                DSInstructionList instrcutionSetDataset = new DSInstructionList();
                instrcutionSetDataset.ReadXml(new StreamReader(instructionSetStream));
                return instrcutionSetDataset;
            }

            return null;
        }

        /// <summary>
        /// Read the xml file
        /// and get the plc instruction list.
        /// </summary>
		/// <param name="plcName">The PLC Instructions xml file path to load. Pass the instructions file name. IF FBD mode, pass FBDInstructions.xml</param>
		/// <returns>The DSPLCInstructions dataset</returns>
        public DSPLCInstructions GetPLCInstructionList(string plcName)
        {
            // plcName is used as the resource file name in the OPENNETResources folder. The result
            // is null when that file is not found.
            Stream instructionStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.OPENNETResources, plcName);

            if (instructionStream != null)
            {
                DSPLCInstructions plcInstructionList = new DSPLCInstructions();
                plcInstructionList.ReadXml(new StreamReader(instructionStream));
                return plcInstructionList;
            }
            return null;
        }

        /// <summary>
        /// Replace multilingual text if any, to the instruction symbol name and category
        /// </summary>
        /// <param name="instructionList">The instruction list</param>
        public void AssignMultilingualTextToInstructionData(List<InstructionListInstruction> instructionList)
        {
            // Overwrites SymbolName and InstructionCategory in place with localized strings. The
            // keys are "INST_" and "INST_GRP_" plus the trimmed mnemonic: for mnemonic " ABC "
            // they are "INST_ABC" and "INST_GRP_ABC". A missing key or an empty value leaves the
            // field unchanged.
            string multilingualName = string.Empty;
            Hashtable hashTblMultiLingualText = XMLResourceManager.Default.GetResourceHashTable;
            // A null list is ignored. Each instruction's MnemonicSymbol must not be null, since
            // Trim is called on it.
            if (instructionList != null)
            {
                int i = 0;
                foreach (InstructionListInstruction instruction in instructionList)
                {
                    i++;
                    string keyName = "INST_" + instruction.MnemonicSymbol.Trim();
                    if (hashTblMultiLingualText.ContainsKey(keyName)) multilingualName = hashTblMultiLingualText[keyName].ToString();
                    if (multilingualName.Length != 0)
                        instruction.SymbolName = multilingualName;

                    // Resetting after each lookup stops one key's text from being applied to a
                    // later field whose own key is missing.
                    multilingualName = string.Empty;
                    keyName = "INST_GRP_" + instruction.MnemonicSymbol.Trim();
                    if (hashTblMultiLingualText.ContainsKey(keyName)) multilingualName = hashTblMultiLingualText[keyName].ToString();
                    if (multilingualName.Length != 0)
                        instruction.InstructionCategory = multilingualName;

                    multilingualName = string.Empty;
                }
            }
        }

        /// <summary>
        /// Replace multilingual text if any, to the instruction symbol name and category
        /// </summary>
        /// <param name="instructionRow">An DSInstructionList.Instruction row data</param>
        public void AssignMultilingualTextToInstructionRow(DSInstructionList.InstructionRow instructionRow)
        {
            // Applies the same localization to one typed Instruction row. The row itself changes,
            // so its owning dataset sees the new text.
            string multilingualName = string.Empty;
            Hashtable hashTblMultiLingualText = XMLResourceManager.Default.GetResourceHashTable;
            if (instructionRow != null)
            {
                string keyName = "INST_" + instructionRow.MnemonicSymbol.Trim();
                if (hashTblMultiLingualText.ContainsKey(keyName)) multilingualName = hashTblMultiLingualText[keyName].ToString();
                if (multilingualName.Length != 0)
                    instructionRow.SymbolName = multilingualName;

                multilingualName = string.Empty;
                keyName = "INST_GRP_" + instructionRow.MnemonicSymbol.Trim();
                if (hashTblMultiLingualText.ContainsKey(keyName)) multilingualName = hashTblMultiLingualText[keyName].ToString();
                if (multilingualName.Length != 0)
                    instructionRow.InstructionCategory = multilingualName;

                multilingualName = string.Empty;
            }
        }

        /// <summary>
        /// Read the xml file getTagRangeList
        /// and get the TagRangeList dataset.
        ///</summary>
		/// <returns>The TagRangeList object</returns>
        public TagRangeList GetTagRange()
        {

            // In Monitor mode with a connected PLC known, the connected PLC's tag range file
            // replaces the project's file. Both cases share the cache below.
            string tagRangeFileName = GlobalFunctions.PLCTagRangeFileName;
            if ((GlobalFunctions.CurrentConnectedPLC != EnumPLCTypes.Undefined)
                && (EnumEditorMode.Monitor == GlobalFunctions.EditorMode))
            {
                tagRangeFileName = GlobalFunctions.GetTagRangeFileNameForPLC(GlobalFunctions.CurrentConnectedPLC);
            }

            TagRangeList tagRangeList = new TagRangeList();
            // Results are cached by file name, so switching between project and connected PLC
            // keeps both parsed lists.
            if (htTagRangeList.ContainsKey(tagRangeFileName))
            {
                tagRangeList = (TagRangeList)htTagRangeList[tagRangeFileName];
            }
            else
            {
                DSTagRangeList dsTagRangeList = new DSTagRangeList();
                try
                {
                    Stream tagRangeStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationLogic, tagRangeFileName);
                    

                    // A missing file returns null and caches nothing.
                    if (tagRangeStream == null) return null;
                    dsTagRangeList.ReadXml(new StreamReader(tagRangeStream));

                    // Every array is sized to its table's row count before filling. A table with
                    // no rows therefore yields an empty array, not null, and
                    // GetOperandInfoForCurrentPLC relies on that when it reads .Length.
                    tagRangeList.Input = new TagRangeListInput[dsTagRangeList.Input.Count];
                    tagRangeList.Output = new TagRangeListOutput[dsTagRangeList.Output.Count];
                    tagRangeList.InternalRelay = new TagRangeListInternalRelay[dsTagRangeList.InternalRelay.Count];
                    tagRangeList.AsiInternalRelay = new TagRangeListAsiInternalRelay[dsTagRangeList.AsiInternalRelay.Count];
                    tagRangeList.SpecialInternalRelay = new TagRangeListSpecialInternalRelay[dsTagRangeList.SpecialInternalRelay.Count];
                    tagRangeList.ReadOnlySpecialInternalRelay = new TagRangeListReadOnlySpecialInternalRelay[dsTagRangeList.ReadOnlySpecialInternalRelay.Count];
                    tagRangeList.Timer = new TagRangeListTimer[dsTagRangeList.Timer.Count];
                    tagRangeList.Counter = new TagRangeListCounter[dsTagRangeList.Counter.Count];
                    tagRangeList.LinkRegister = new TagRangeListLinkRegister[dsTagRangeList.LinkRegister.Count];
                    tagRangeList.ShiftRegister = new TagRangeListShiftRegister[dsTagRangeList.ShiftRegister.Count];
                    tagRangeList.DataRegister = new TagRangeListDataRegister[dsTagRangeList.DataRegister.Count];
                    tagRangeList.AsiDataRegister = new TagRangeListAsiDataRegister[dsTagRangeList.AsiDataRegister.Count];
                    tagRangeList.ExtendedDataRegister = new TagRangeListExtendedDataRegister[dsTagRangeList.ExtendedDataRegister.Count];
                    tagRangeList.SpecialDataRegister = new TagRangeListSpecialDataRegister[dsTagRangeList.SpecialDataRegister.Count];
                    tagRangeList.ExtraDataRegister = new TagRangeListExtraDataRegister[dsTagRangeList.ExtraDataRegister.Count];
                    tagRangeList.NonRetentiveDataRegister = new TagRangeListNonRetentiveDataRegister[dsTagRangeList.NonRetentiveDataRegister.Count];
                    tagRangeList.FunctionBlock = new TagRangeListFunctionBlockRelay[dsTagRangeList.FunctionBlock.Count];
                    tagRangeList.AnalogInput = new TagRangeListAnalogInput[dsTagRangeList.AnalogInput.Count];
                    tagRangeList.IndexRegister = new TagRangeListIndexRegister[dsTagRangeList.IndexRegister.Count];
                    tagRangeList.UmacroLocalDevice = new TagRangeListUmacroLocalDevice[dsTagRangeList.UmacroLocalDevice.Count];
                    tagRangeList.Unknown = new TagRangeListUnknown[dsTagRangeList.Unknown.Count];

                    // Each table is copied row by row. StartRange and EndRange go through
                    // int.Parse in the current culture, and the flags through Convert.ToBoolean. A
                    // value such as "7.5" makes int.Parse throw and fails the whole load.
                    for (int iterator = 0; iterator < dsTagRangeList.Input.Count; iterator++)
                    {
                        DataRow rowTagRangeInput = dsTagRangeList.Input.Rows[iterator];
                        TagRangeListInput tagRangeListInput = new TagRangeListInput();
                        tagRangeListInput.StartRange = int.Parse(rowTagRangeInput[STARTRANGE].ToString());
                        tagRangeListInput.EndRange = int.Parse(rowTagRangeInput[ENDRANGE].ToString());
                        tagRangeListInput.isTalviniaOctetNumber = System.Convert.ToBoolean(rowTagRangeInput[OCTET].ToString());
                        tagRangeListInput.isBitDevice = Convert.ToBoolean(rowTagRangeInput[BITDEV]);
                        tagRangeList.Input[iterator] = tagRangeListInput;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.Output.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.Output.Rows[iterator];
                        TagRangeListOutput tagRangeListOutput = new TagRangeListOutput();
                        tagRangeListOutput.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListOutput.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListOutput.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListOutput.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.Output[iterator] = tagRangeListOutput;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.InternalRelay.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.InternalRelay.Rows[iterator];
                        TagRangeListInternalRelay tagRangeListInternalRelay = new TagRangeListInternalRelay();
                        tagRangeListInternalRelay.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListInternalRelay.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListInternalRelay.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListInternalRelay.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.InternalRelay[iterator] = tagRangeListInternalRelay;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.AsiInternalRelay.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.AsiInternalRelay.Rows[iterator];
                        TagRangeListAsiInternalRelay tagRangeListAsiInternalRelay = new TagRangeListAsiInternalRelay();
                        tagRangeListAsiInternalRelay.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListAsiInternalRelay.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListAsiInternalRelay.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListAsiInternalRelay.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.AsiInternalRelay[iterator] = tagRangeListAsiInternalRelay;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.SpecialInternalRelay.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.SpecialInternalRelay.Rows[iterator];
                        TagRangeListSpecialInternalRelay tagRangeListSpecialInternalRelay = new TagRangeListSpecialInternalRelay();
                        tagRangeListSpecialInternalRelay.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListSpecialInternalRelay.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListSpecialInternalRelay.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListSpecialInternalRelay.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.SpecialInternalRelay[iterator] = tagRangeListSpecialInternalRelay;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.ReadOnlySpecialInternalRelay.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.ReadOnlySpecialInternalRelay.Rows[iterator];
                        TagRangeListReadOnlySpecialInternalRelay tagRangeListReadOnlySpecialInternalRelay = new TagRangeListReadOnlySpecialInternalRelay();
                        tagRangeListReadOnlySpecialInternalRelay.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListReadOnlySpecialInternalRelay.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListReadOnlySpecialInternalRelay.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListReadOnlySpecialInternalRelay.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.ReadOnlySpecialInternalRelay[iterator] = tagRangeListReadOnlySpecialInternalRelay;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.ShiftRegister.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.ShiftRegister.Rows[iterator];
                        TagRangeListShiftRegister tagRangeListShiftRegister = new TagRangeListShiftRegister();
                        tagRangeListShiftRegister.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListShiftRegister.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListShiftRegister.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListShiftRegister.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.ShiftRegister[iterator] = tagRangeListShiftRegister;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.Timer.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.Timer.Rows[iterator];
                        TagRangeListTimer tagRangeListTimer = new TagRangeListTimer();
                        tagRangeListTimer.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListTimer.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListTimer.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListTimer.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.Timer[iterator] = tagRangeListTimer;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.Counter.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.Counter.Rows[iterator];
                        TagRangeListCounter tagRangeListCounter = new TagRangeListCounter();
                        tagRangeListCounter.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListCounter.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListCounter.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListCounter.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.Counter[iterator] = tagRangeListCounter;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.DataRegister.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.DataRegister.Rows[iterator];
                        TagRangeListDataRegister tagRangeListDataRegister = new TagRangeListDataRegister();
                        tagRangeListDataRegister.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListDataRegister.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListDataRegister.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListDataRegister.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.DataRegister[iterator] = tagRangeListDataRegister;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.AsiDataRegister.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.AsiDataRegister.Rows[iterator];
                        TagRangeListAsiDataRegister tagRangeListAsiDataRegister = new TagRangeListAsiDataRegister();
                        tagRangeListAsiDataRegister.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListAsiDataRegister.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        // AsiDataRegister rows fill BitMinimum instead of the octet flag.
                        tagRangeListAsiDataRegister.BitMinimum = int.Parse(rowTagRange[BITMIN].ToString());
                        tagRangeListAsiDataRegister.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.AsiDataRegister[iterator] = tagRangeListAsiDataRegister;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.SpecialDataRegister.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.SpecialDataRegister.Rows[iterator];
                        TagRangeListSpecialDataRegister tagRangeListSpecialDataRegister = new TagRangeListSpecialDataRegister();
                        tagRangeListSpecialDataRegister.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListSpecialDataRegister.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListSpecialDataRegister.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListSpecialDataRegister.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.SpecialDataRegister[iterator] = tagRangeListSpecialDataRegister;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.ExtendedDataRegister.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.ExtendedDataRegister.Rows[iterator];
                        TagRangeListExtendedDataRegister tagRangeListExtendedDataRegister = new TagRangeListExtendedDataRegister();
                        tagRangeListExtendedDataRegister.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListExtendedDataRegister.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListExtendedDataRegister.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListExtendedDataRegister.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.ExtendedDataRegister[iterator] = tagRangeListExtendedDataRegister;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.ExtraDataRegister.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.ExtraDataRegister.Rows[iterator];
                        TagRangeListExtraDataRegister tagRangeListExtraDataRegister = new TagRangeListExtraDataRegister();
                        tagRangeListExtraDataRegister.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListExtraDataRegister.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListExtraDataRegister.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListExtraDataRegister.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.ExtraDataRegister[iterator] = tagRangeListExtraDataRegister;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.LinkRegister.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.LinkRegister.Rows[iterator];
                        TagRangeListLinkRegister tagRangeListLinkRegister = new TagRangeListLinkRegister();
                        // LinkRegister ranges are parsed as float, so fractional values survive
                        // here. GetOperandInfoForCurrentPLC later truncates them to int.
                        tagRangeListLinkRegister.StartRange = float.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListLinkRegister.EndRange = float.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListLinkRegister.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListLinkRegister.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.LinkRegister[iterator] = tagRangeListLinkRegister;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.NonRetentiveDataRegister.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.NonRetentiveDataRegister.Rows[iterator];
                        TagRangeListNonRetentiveDataRegister tagRangeListNonRetentiveDataRegister = new TagRangeListNonRetentiveDataRegister();
                        tagRangeListNonRetentiveDataRegister.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListNonRetentiveDataRegister.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListNonRetentiveDataRegister.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListNonRetentiveDataRegister.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.NonRetentiveDataRegister[iterator] = tagRangeListNonRetentiveDataRegister;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.FunctionBlock.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.FunctionBlock.Rows[iterator];
                        TagRangeListFunctionBlockRelay tagRangeListFunctionBlockRelay = new TagRangeListFunctionBlockRelay();
                        tagRangeListFunctionBlockRelay.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListFunctionBlockRelay.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListFunctionBlockRelay.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListFunctionBlockRelay.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.FunctionBlock[iterator] = tagRangeListFunctionBlockRelay;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.AnalogInput.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.AnalogInput.Rows[iterator];
                        TagRangeListAnalogInput tagRangeListAnalogInput = new TagRangeListAnalogInput();
                        tagRangeListAnalogInput.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListAnalogInput.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListAnalogInput.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListAnalogInput.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.AnalogInput[iterator] = tagRangeListAnalogInput;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.IndexRegister.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.IndexRegister.Rows[iterator];
                        TagRangeListIndexRegister tagRangeListIndexRegister = new TagRangeListIndexRegister();
                        tagRangeListIndexRegister.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListIndexRegister.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListIndexRegister.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListIndexRegister.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.IndexRegister[iterator] = tagRangeListIndexRegister;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.UmacroLocalDevice.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.UmacroLocalDevice.Rows[iterator];
                        TagRangeListUmacroLocalDevice tagRangeListUmacroLocalDevice = new TagRangeListUmacroLocalDevice();
                        tagRangeListUmacroLocalDevice.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListUmacroLocalDevice.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListUmacroLocalDevice.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange[OCTET]);
                        tagRangeListUmacroLocalDevice.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV]);
                        tagRangeList.UmacroLocalDevice[iterator] = tagRangeListUmacroLocalDevice;
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.Unknown.Count; iterator++)
                    {
                        DataRow rowTagRange = dsTagRangeList.Unknown.Rows[iterator];
                        TagRangeListUnknown tagRangeListUnknown = new TagRangeListUnknown();
                        tagRangeListUnknown.StartRange = int.Parse(rowTagRange[STARTRANGE].ToString());
                        tagRangeListUnknown.EndRange = int.Parse(rowTagRange[ENDRANGE].ToString());
                        tagRangeListUnknown.isTalviniaOctetNumber = Convert.ToBoolean(rowTagRange["iSTalviniaOctetNumber"]);
                        tagRangeListUnknown.isBitDevice = Convert.ToBoolean(rowTagRange[BITDEV].ToString());
                        tagRangeList.Unknown[iterator] = tagRangeListUnknown;
                    }

                    // Only a fully built list is cached. A throw above leaves the key absent, so
                    // the next call retries.
                    htTagRangeList.Add(tagRangeFileName, tagRangeList);
                }
                catch (Exception ex)
                {
                    // Parse, conversion and missing-column errors are rethrown as XmlLoadException
                    // with the cause inside.
                    throw new XmlLoadException(Facility.ConfigurationManager, (short)(GlobalConstants.ErrorIDs.XML_MERGE_EXCEPTION), "ToolBar Set", "XML Laod Exception", ex);
                }
            }

            return tagRangeList;
        }

        /// <summary>
        /// Gets the structured tag range dataset
        /// </summary>
        /// <returns>The DSTagRangeList dataset containing the taglist properties</returns>
        public DSTagRangeList GetTagRangeDataSet()
        {
            // Returns the project's tag range file as its typed DataSet, cached by file name.
            // Unlike GetTagRange, it ignores Monitor mode and the connected PLC.
            string tagRangeFileName = GlobalFunctions.PLCTagRangeFileName;
            
            DSTagRangeList tagRangeList = new DSTagRangeList();
            if (htTagRangeDataSetList.ContainsKey(tagRangeFileName))
            {
                // The cached DataSet is shared, so GetDevicePropertiesForPLC and any other caller
                // all read the same instance.
                tagRangeList = (DSTagRangeList)htTagRangeDataSetList[tagRangeFileName];
            }
            else
            {
                try
                {
                    Stream tagRangeStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationLogic, tagRangeFileName);

                    // A missing file returns null without caching.
                    if (tagRangeStream == null) return null;
                    tagRangeList.ReadXml(new StreamReader(tagRangeStream));

                    // The entry is added only after ReadXml succeeds.
                    htTagRangeDataSetList.Add(tagRangeFileName, tagRangeList);
                }
                catch (Exception ex)
                {
                    throw new XmlLoadException(Facility.ConfigurationManager, (short)(GlobalConstants.ErrorIDs.XML_MERGE_EXCEPTION), "ToolBar Set", "XML Laod Exception", ex);
                }
            }

            return tagRangeList;
			
         }       


        /// <summary>
        /// Gets the Range for specified plc type and operand type.
        /// </summary>
        /// <param name="plcType">The plc type</param>
        /// <param name="operandType">The oprand type</param>
        /// <param name="StartRange">The Tag start range</param>
        /// <returns>A PLC Range object containing the operand values</returns>
        public PLCRange GetOperandTagRange(EnumPLCTypes plcType, EnumOperandTypes operandType, int StartRange)
        {

            // Reads the given PLC's tag range file on every call, with no cache, and builds one
            // PLCRange from the table for the operand type. Only InternalRelay, ShiftRegister,
            // Counter and DataRegister are handled.
            DSTagRangeList dsTagRangeList = new DSTagRangeList();
            List<PLCRange> list = new List<PLCRange>();
            PLCRange plcRange= null;

            try
            {
                // The file name comes from the plcType argument, not from the current project.
                Stream tagRangeStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationLogic, GlobalFunctions.GetTagRangeFileNameForPLC(plcType));
              
                if (tagRangeStream == null) return null;
                dsTagRangeList.ReadXml(new StreamReader(tagRangeStream));

                int tagIndex = 0;

                switch (operandType)
                {
                    case EnumOperandTypes.InternalRelay:
                        // StartRange 10000 selects the second InternalRelay row (index 1); any
                        // other value uses the first row. If the table is too short, the result
                        // stays null.
                        if (StartRange == 10000)
                        {
                            tagIndex++;
                        }
                        if (tagIndex < dsTagRangeList.InternalRelay.Count)
                        {
                            DataRow drPLcInstruction = dsTagRangeList.InternalRelay.Rows[tagIndex];
                            // The row is parsed by GetPLCRangeForSingleOperand, and the operand
                            // type is then set from this case.
                            plcRange = GetPLCRangeForSingleOperand(drPLcInstruction);
                            plcRange.OperandType = EnumOperandTypes.InternalRelay;
                        }
                        break;
                    case EnumOperandTypes.ShiftRegister:
                        // Shift registers and counters always use their first row, whatever
                        // StartRange is.
                        if (tagIndex < dsTagRangeList.ShiftRegister.Count)
                        {
                            DataRow drPLcInstruction = dsTagRangeList.ShiftRegister.Rows[tagIndex];
                            plcRange = GetPLCRangeForSingleOperand(drPLcInstruction);
                            plcRange.OperandType = EnumOperandTypes.ShiftRegister;
                        }

                        break;
                    case EnumOperandTypes.Counter:

                        if (tagIndex < dsTagRangeList.Counter.Count)
                        {
                            DataRow drPLcInstruction = dsTagRangeList.Counter.Rows[tagIndex];
                            plcRange = GetPLCRangeForSingleOperand(drPLcInstruction);
                            plcRange.OperandType = EnumOperandTypes.Counter;
                        }

                        break;
                    case EnumOperandTypes.DataRegister:
                        // The same 10000 rule applies: it picks the second DataRegister row.
                        if (StartRange == 10000)
                        {
                            tagIndex++;
                        }
                        if (tagIndex < dsTagRangeList.DataRegister.Count)
                        {
                            DataRow drPLcInstruction = dsTagRangeList.DataRegister.Rows[tagIndex];
                            plcRange = GetPLCRangeForSingleOperand(drPLcInstruction);
                            plcRange.OperandType = EnumOperandTypes.DataRegister;
                        }

                        break;
                    // Other operand types leave plcRange null.
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                throw new XmlLoadException(Facility.ConfigurationManager, (short)(GlobalConstants.ErrorIDs.XML_MERGE_EXCEPTION), "ToolBar Set", "XML Laod Exception", ex);
            }
            // Null when the file is missing, the type is not handled, or the row index is past the
            // table's end.
            return plcRange;
        }

        private PLCRange GetPLCRangeForSingleOperand(DataRow drPLcInstruction)
        {
            // Start, end and the bit, word and long limits are required and parsed as double in
            // the current culture. A missing column or a bad number throws to the caller, which
            // wraps it in XmlLoadException.
            PLCRange plcRange = new PLCRange();
            plcRange.StartRange = double.Parse(drPLcInstruction[STARTRANGE].ToString());
            plcRange.EndRange = double.Parse(drPLcInstruction[ENDRANGE].ToString());
            plcRange.BitMinimum = double.Parse(drPLcInstruction[BITMIN].ToString());
            plcRange.BitMaximum = double.Parse(drPLcInstruction[BITMAX].ToString());
            plcRange.WordMinimum = double.Parse(drPLcInstruction[WORDMIN].ToString());
            plcRange.WordMaximum = double.Parse(drPLcInstruction[WORDMAX].ToString()); ;
            plcRange.LongMinimum = double.Parse(drPLcInstruction[LONGMIN].ToString());
            plcRange.LongMaximum = double.Parse(drPLcInstruction[LONGMAX].ToString());

            // ByteMinimum and ByteMaximum are optional. When a table lacks those columns, or holds
            // empty or unparsable values, the empty catch leaves the defaults.
            try
            {
                if (!string.IsNullOrEmpty(drPLcInstruction["ByteMinimum"].ToString()))
                    plcRange.ByteMinimum = double.Parse(drPLcInstruction["ByteMinimum"].ToString());
                if (!string.IsNullOrEmpty(drPLcInstruction["ByteMaximum"].ToString()))
                    plcRange.ByteMaximum = double.Parse(drPLcInstruction["ByteMaximum"].ToString());
            }
            catch { }


            // Both flags must be boolean text such as "True" or "False".
            plcRange.IsTalviniaOctet = Convert.ToBoolean(drPLcInstruction[OCTET].ToString());
            plcRange.IsBitDevice = Convert.ToBoolean(drPLcInstruction[BITDEV]);
            return plcRange;
        }

        /// <summary>
        /// Read the xml file getTagRangeList 
        /// for a given PLC and get the TagRangeList dataset.
        ///</summary>
		/// <param name="tagRangeFileName">The tag range xml file to load</param>
		/// <returns>An List of PLCRange object</returns>
        public List<PLCRange> GetTagRangeList(string tagRangeFileName)
        {
            // Builds a flat PLCRange list for any tag range file and tags each row with its
            // operand type. Rows are grouped by table in the order of the loops below, and the
            // list is cached by file name.
            DSTagRangeList dsTagRangeList = new DSTagRangeList();
            List<PLCRange> list = new List<PLCRange>();
            // This cache is shared with GetTagRangeForCurrentPLC, which also adds FunctionBlock,
            // AnalogInput, UmacroArgument and UmacroLocalDevice rows. For a given file name,
            // whichever method loads first decides which rows the cached list holds.
            if (htTagRangeListForCurrentPlc.ContainsKey(tagRangeFileName))
            {
                list = (List<PLCRange>)htTagRangeListForCurrentPlc[tagRangeFileName];
            }
            else
            {
                try
                {
                    Stream tagRangeStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationLogic, tagRangeFileName);
                    
                    // A missing file returns null and leaves the cache untouched.
                    if (tagRangeStream == null) return null;
                    dsTagRangeList.ReadXml(new StreamReader(tagRangeStream));
                    // Get Tables  //0-19. Input, Output, InternalRelay, SpecialInternalRelay, Timer, Counter, LinkRegister, Shift Register, Data Register,ASIDataRegister
                    //SpecialDataRegister,ExtraDataRegister,ExtendedDataRegister,ASIInternalRelay,ReadOnlySpecialInternalRelay

                    for (int iterator = 0; iterator < dsTagRangeList.Input.Count; iterator++)
                    {
                        // Each row becomes a PLCRange through GetPLCRangeForSingleOperand and then
                        // takes the operand type of its table.
                        DataRow rowPLcInstruction = dsTagRangeList.Input.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.InputRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.Output.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.Output.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.OutputRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.InternalRelay.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.InternalRelay.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.InternalRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.AsiInternalRelay.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.AsiInternalRelay.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.AsiInternalRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.SpecialInternalRelay.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.SpecialInternalRelay.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.SpecialInternalRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.ReadOnlySpecialInternalRelay.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.ReadOnlySpecialInternalRelay.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.ReadOnlySpecialInternalRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.ShiftRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.ShiftRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.ShiftRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.Timer.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.Timer.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.Timer;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.Counter.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.Counter.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.Counter;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.DataRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.DataRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.DataRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.AsiDataRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.AsiDataRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.AsiDataRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.ExtendedDataRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.ExtendedDataRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.ExtendedDataRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.SpecialDataRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.SpecialDataRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.SpecialDataRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.ExtraDataRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.ExtraDataRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.ExtraDataRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.LinkRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.LinkRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.LinkRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.NonRetentiveDataRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.NonRetentiveDataRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.NonRetentiveDataRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.IndexRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.IndexRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.IndexRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.Unknown.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.Unknown.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        // Rows of the Unknown table are tagged EnumOperandTypes.Undefined.
                        plcRange.OperandType = EnumOperandTypes.Undefined;
                        list.Add(plcRange);
                    }

                    // The cached list is the same instance that is returned, so a caller that
                    // modifies it alters what later calls receive.
                    htTagRangeListForCurrentPlc.Add(tagRangeFileName, list);
                }
                catch (Exception ex)
                {
                    throw new XmlLoadException(Facility.ConfigurationManager, (short)(GlobalConstants.ErrorIDs.XML_MERGE_EXCEPTION), "ToolBar Set", "XML Laod Exception", ex);
                }
            }

            return list;
        }

        /// <summary>
        /// Gets the tag ranges for the current PLC from its tag range file.
        /// </summary>
        /// <returns>A list of PLCRange object</returns>
        public List<PLCRange> GetTagRangeForCurrentPLC()
        {
            // Flattens the current project's tag range file like GetTagRangeList does. Unknown
            // rows come before FunctionBlock, AnalogInput, UmacroArgument and UmacroLocalDevice,
            // and IndexRegister comes last.
            List<PLCRange> list = new List<PLCRange>();
            // The key is PLCTagRangeFileName, the same key GetTagRangeList uses when passed that
            // file name.
            if (htTagRangeListForCurrentPlc.ContainsKey(GlobalFunctions.PLCTagRangeFileName))
            {
                list = (List<PLCRange>)htTagRangeListForCurrentPlc[GlobalFunctions.PLCTagRangeFileName];
            }
            else
            {
                try
                {
                    Stream tagRangeStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationLogic, GlobalFunctions.PLCTagRangeFileName);

                    // A missing file returns null, and nothing is cached.
                    if (tagRangeStream == null) return null;

                    DSTagRangeList dsTagRangeList = new DSTagRangeList();
                    dsTagRangeList.ReadXml(new StreamReader(tagRangeStream));
                    // Get Tables  //0-19. Input, Output, InternalRelay, SpecialInternalRelay, Timer, Counter, LinkRegister, Shift Register, Data Register,ASIDataRegister
                    //SpecialDataRegister,ExtraDataRegister,ExtendedDataRegister,ASIInternalRelay,ReadOnlySpecialInternalRelay
                    for (int iterator = 0; iterator < dsTagRangeList.Input.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.Input.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.InputRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.Output.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.Output.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.OutputRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.InternalRelay.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.InternalRelay.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.InternalRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.AsiInternalRelay.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.AsiInternalRelay.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.AsiInternalRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.SpecialInternalRelay.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.SpecialInternalRelay.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.SpecialInternalRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.ReadOnlySpecialInternalRelay.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.ReadOnlySpecialInternalRelay.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.ReadOnlySpecialInternalRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.ShiftRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.ShiftRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.ShiftRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.Timer.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.Timer.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.Timer;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.Counter.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.Counter.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.Counter;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.DataRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.DataRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.DataRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.AsiDataRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.AsiDataRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.AsiDataRegister;
                        list.Add(plcRange);
                    }
                    for (int iterator = 0; iterator < dsTagRangeList.ExtendedDataRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.ExtendedDataRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.ExtendedDataRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.SpecialDataRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.SpecialDataRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.SpecialDataRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.ExtraDataRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.ExtraDataRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.ExtraDataRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.LinkRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.LinkRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.LinkRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.NonRetentiveDataRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.NonRetentiveDataRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.NonRetentiveDataRegister;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.Unknown.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.Unknown.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.Undefined;
                        list.Add(plcRange);
                    }

                    // FunctionBlock rows are tagged BlockRelay, matching the BlockRelay case in
                    // GetOperandInfoForCurrentPLC.
                    for (int iterator = 0; iterator < dsTagRangeList.FunctionBlock.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.FunctionBlock.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.BlockRelay;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.AnalogInput.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.AnalogInput.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.AnalogInput;
                        list.Add(plcRange);
                    }

                    // UmacroArgument rows are included only by this method, not by
                    // GetTagRangeList.
                    for (int iterator = 0; iterator < dsTagRangeList.UmacroArgument.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.UmacroArgument.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.UmacroArgument;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.UmacroLocalDevice.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.UmacroLocalDevice.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.UmacroLocalDevice;
                        list.Add(plcRange);
                    }

                    for (int iterator = 0; iterator < dsTagRangeList.IndexRegister.Count; iterator++)
                    {
                        DataRow rowPLcInstruction = dsTagRangeList.IndexRegister.Rows[iterator];
                        PLCRange plcRange = GetPLCRangeForSingleOperand(rowPLcInstruction);
                        plcRange.OperandType = EnumOperandTypes.IndexRegister;
                        list.Add(plcRange);
                    }


                    // Added only after every table has been read, so a failure leaves no partial
                    // list in the cache.
                    htTagRangeListForCurrentPlc.Add(GlobalFunctions.PLCTagRangeFileName, list);
                }
                catch (Exception ex)
                {
                    throw new XmlLoadException(Facility.ConfigurationManager, (short)(GlobalConstants.ErrorIDs.XML_MERGE_EXCEPTION), "ToolBar Set", "XML Laod Exception", ex);
                }

            }

            return list;
        }

        /// <summary>
        /// Gets the instruction row of the instruction tag range data for the given instruction name.
        /// </summary>
        /// <param name="instructionName">The instruction name to search for</param>
        /// <returns>The instruction row, null if it is not found</returns>
        public DSInstructionTagRange.InstructionRow GetInstructionRow(string instructionName)
        {
            // Picks the instruction tag range file, loads or reuses it, and returns the
            // Instruction row whose Name equals instructionName. The FBD file is used only for FBD
            // programs while UseLDRFile is false.
            string instructionTagRangeFileName = string.Empty;
            if (GlobalFunctions.IsFBDProgram() && !useLDRFile)
            {
                instructionTagRangeFileName = GlobalFunctions.FBDPLCTagRangeFileName;
            }
            else
            {
                instructionTagRangeFileName = GlobalFunctions.PLCInstructionTangRangeFileName;
            }

            try
            {
                DSInstructionTagRange instructionTagRange;
                // Loaded files are cached by name, so flipping UseLDRFile only changes which
                // cached entry is read.
                if (htDSInstructionTagRange.ContainsKey(instructionTagRangeFileName))
                {
                    instructionTagRange = (DSInstructionTagRange)htDSInstructionTagRange[instructionTagRangeFileName];
                }
                else
                {
                    Stream instructionTagRangeStream = null;
                    if (GlobalFunctions.IsFBDProgram() && !useLDRFile)
                    {
                        // FBD files come through GetConfigurationDataResourceFBD rather than the
                        // general resource call.
                        instructionTagRangeStream = ConfigurationDataManager.Instance.GetConfigurationDataResourceFBD(ConfigurationFolder.ConfigurationLogic, instructionTagRangeFileName);
                    }
                    else
                    {
                        instructionTagRangeStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationLogic, instructionTagRangeFileName);
                    }

                    // A missing file returns null, and nothing is cached.
                    if (instructionTagRangeStream == null) return null;

                    instructionTagRange = new DSInstructionTagRange();
                    instructionTagRange.ReadXml(instructionTagRangeStream, XmlReadMode.Auto);
                    // Cached only after ReadXml succeeds, so a bad file is read again on the next
                    // call.
                    htDSInstructionTagRange.Add(instructionTagRangeFileName, instructionTagRange);
                }

                // Select returns an empty array, not null, when nothing matches. Indexing that
                // array then throws, and the empty catch turns it into a null result, as it does
                // for any load error.
                DSInstructionTagRange.InstructionRow[] instructionRows = (DSInstructionTagRange.InstructionRow[])instructionTagRange.Instruction.Select("Name = '" + instructionName + "'");
                if (instructionRows != null)
                {
                    return instructionRows[0];
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Gets the instruction name for the given cursor id.
        /// </summary>
		/// <param name="cursorId">Cursor id for which the instruction symbol name is to be fetched.</param>
		/// <returns>A list holding the instruction name if it is found</returns>
        public ArrayList GetInstructionName(int cursorId)
        {
            // Returns a one-element list "MNEMONIC (SymbolName)" for the instruction using
            // cursorId. It returns an empty list when the current PLC's set is not yet cached or
            // nothing matches.
            string schemaName = string.Empty;
            string instructionFileName;
            string schemaFile = string.Empty;
            ArrayList instructionNames = new ArrayList();

            // Only the already cached set for GlobalFunctions.CurrentPLC is searched; this method
            // never loads it.
            if (htInstructionSet.ContainsKey(GlobalFunctions.CurrentPLC))
            {
                // FindInstructionWithCursorID reads this field, so it must be assigned before Find
                // runs.
                cusorIDToSearch = cursorId;

                // find the instruction using given predicate
                InstructionListInstruction listItem = ((InstructionList)htInstructionSet[GlobalFunctions.CurrentPLC]).Instruction.Find(FindInstructionWithCursorID);
                //if instruction is found
                if (listItem != null)
                {
                    // Cursor id 1239 on an FC6A PLC shows the localized "PID_1" string instead of
                    // mnemonic and symbol.
                    if (listItem.CursorId == 1239 && GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        instructionNames.Add(XMLResourceManager.Default.GetMLString("PID_1"));
                    }
                    else
                    {
                        // Mnemonic "ABC" with symbol name "Sample" yields "ABC (Sample)".
                        instructionNames.Add(listItem.MnemonicSymbol + " (" + listItem.SymbolName + ")");
                    }
                }
                else //if instruction is not found in the default instructions list
                {
                    GetXMLFileNameInformation("instructions", out instructionFileName, out schemaName, out schemaFile);

                    //get the instructions.xml file
                    Stream instructionStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.OPENNETResources, "Instructions.xml");

                    // Null, not an empty list, when Instructions.xml cannot be opened.
                    if (instructionStream == null) return null;

                    DSInstructionList instructionSetDataset = new DSInstructionList();
                    instructionSetDataset.ReadXml(new StreamReader(instructionStream));
                    //get the instruction xml rows
                    DSInstructionList.InstructionRow[] instRows = (DSInstructionList.InstructionRow[])instructionSetDataset.InstructionList.Select("CursorId =" + cursorId.ToString());
                    // When the PLC's list lacks the cursor, the full Instructions.xml is searched
                    // by CursorId. Only the first match is localized and formatted.
                    if (instRows.Length != 0)
                    {
                        // Localizing here changes only this freshly read dataset, which is dropped
                        // when the method returns.
                        AssignMultilingualTextToInstructionRow(instRows[0]);
                        instructionNames.Add(instRows[0].MnemonicSymbol + " (" + instRows[0].SymbolName + ")");
                    }
                }
            }

            return instructionNames;
        }

        /// <summary>
        /// Read the xml file.
        /// and get the buttonDataset.
        ///</summary>
		/// <returns>The DSButtonList dataset</returns>
        public DSButtonList GetButtonList()
        {
            // ButtonList.xml is resolved through GetXMLFileNameInformation and read from the
            // ErrorMessages folder on every call.
            string plcInstructionFileName = string.Empty;
            string schemaName = string.Empty;
            string schemaFile = string.Empty;
            GetXMLFileNameInformation("buttonlist", out plcInstructionFileName, out schemaName, out schemaFile);

            System.IO.Stream coilStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ErrorMessages, plcInstructionFileName);

            // Null when the button list file is not found.
            if (coilStream == null) return null;

            DSButtonList coilDataset = new DSButtonList();
            coilDataset.ReadXml(new StreamReader(coilStream));
            return coilDataset;
        }

        /// <summary>
        /// returns the error information. 
        /// provides the error message id, name and description.
        /// </summary>
		/// <param name="fileName">The xml file name</param>
		/// <param name="errorId">The error ID to search for</param>
		/// <returns>The error information as an ErrorInfo object</returns>
        public ErrorInfo GetErrorInformation(string fileName, int errorId)
        {
            // Builds an ErrorInfo from the Error row whose ErrorId equals errorId, resolving each
            // of its nested button references against ButtonList.xml. With no matching row, the
            // ErrorInfo keeps its default fields.
            DSErorrList errorListDS = null;
            ErrorInfo errorInfo = new ErrorInfo();
            // Loaded before the error file. If it is null, the first button lookup throws and the
            // catch reports XmlLoadException.
            DSButtonList buttonList = GetButtonList();

            errorListDS = new DSErorrList();
            try
            {                
                System.IO.Stream errorListStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ErrorMessages, fileName);

                // A missing error file returns null.
                if (errorListStream == null) return null;

                errorListDS.ReadXml(new StreamReader(errorListStream));

                // The id is compared numerically in the filter, and only the first matching row is
                // used.
                DSErorrList.ErrorRow[] errorListRows = (DSErorrList.ErrorRow[])errorListDS.Error.Select("ErrorId =" + errorId.ToString());

                if (errorListRows.Length != 0)
                {
                    errorInfo.ErrorId = errorListRows[0].Error_Id;
                    errorInfo.ErrorName = errorListRows[0].ErrorName;
                    errorInfo.ErrorDescription = errorListRows[0].ErrorDescription;
                    // The error's child ButtonList rows hold the referenced ids, and their count
                    // sizes the result array.
                    DSErorrList.ButtonListRow[] buttonListRows = errorListRows[0].GetButtonListRows();
                    errorInfo.ButtonList = new ButtonListButton[buttonListRows.Length];
                    for (int i = 0; i < buttonListRows.Length; i++)
                    {
                        ButtonListButton button = new ButtonListButton();
                        // Every referenced ButtonId must exist in ButtonList.xml, because the
                        // first match is read directly.
                        DSButtonList.ButtonRow[] buttons = (DSButtonList.ButtonRow[])buttonList.Button.Select("ButtonId = "
                            + buttonListRows[i].ButtonId.ToString());
                        button.ButtonId = buttons[0].ButtonId;
                        button.ButtonName = buttons[0].ButtonName;
                        button.ButtonProperty = buttons[0].ButtonProperty;
                        errorInfo.ButtonList[i] = button;
                    }
                }


            }
            catch (Exception ex)
            {
                // Any failure, including an unresolved button, becomes XmlLoadException with
                // NVU_CONFIG_LANGUAGE_FILE_ERROR.
                throw new XmlLoadException(Facility.ConfigurationManager, (short)(GlobalConstants.ErrorIDs.NVU_CONFIG_LANGUAGE_FILE_ERROR), "Invalid Xml", ex);
            }
            return errorInfo;
        }

        /// <summary>
        /// Read the xml file
        /// </summary>
		/// <param name="a_sPLCName">PLC Name to find the PLC Id</param>
		/// <returns>The PLC Id for the given PLC Name</returns>
        public int GetPLCID(string a_sPLCName)
        {
            // Looks up a PLC id by exact PLCName in plclist.xml. A result of 0 means the file or
            // the name was not found.
            DSPLCList PLCListDS = new DSPLCList();
            int plcId = 0;

            try
            {
                System.IO.Stream instructionsStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Resources, "plclist.xml");

                if (instructionsStream == null) return plcId;

                PLCListDS.ReadXml(new StreamReader(instructionsStream));

                // The name is compared exactly inside quotes in the filter. If names repeat, the
                // first row wins.
                DSPLCList.PLCInfoRow[] plcListRow = (DSPLCList.PLCInfoRow[])PLCListDS.PLCInfo.Select("PLCName = '" + a_sPLCName + "'");

                if (plcListRow.Length != 0)
                {
                    plcId = plcListRow[0].PLCID;
                }
            }
            catch (Exception ex)
            {
                throw new XmlLoadException(Facility.ConfigurationManager, (short)(GlobalConstants.ErrorIDs.NVU_CONFIG_LANGUAGE_FILE_ERROR), "Invalid Xml", ex);
            }
            return plcId;
        }

        /// <summary>
        /// Gets the PLC list from the PLClist xml file
        /// </summary>
        /// <returns>A list of PLCInfo objects</returns>
        public PLCList GetPLCList()
        {
            // Reads every PLCInfo row of plclist.xml into a PLCList array in table order.
            DSPLCList PLCListDS = new DSPLCList();
            PLCList plcList = new PLCList();

            try
            {

                System.IO.Stream plcListStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.Resources, "plclist.xml");

                // Null when plclist.xml is not found.
                if (plcListStream == null) return null;
                PLCListDS.ReadXml(new StreamReader(plcListStream));

                PLCListPLCInfo plcInfoElement = new PLCListPLCInfo();

                // Select() with no filter returns every row, so the array length matches the row
                // count used by the loop.
                DSPLCList.PLCInfoRow[] PLCRows = (DSPLCList.PLCInfoRow[])PLCListDS.PLCInfo.Select();
                plcList.PLCInfo = new PLCListPLCInfo[PLCRows.Length];
                for (int i = 0; i < PLCListDS.PLCInfo.Count; i++)
                {
                    plcInfoElement.PLCID = PLCRows[i].PLCID;
                    plcInfoElement.PLCName = PLCRows[i].PLCName;
                    plcInfoElement.configurationPath = PLCRows[i].configurationPath;
                    plcInfoElement.isObsoletePLCType = PLCRows[i].isObsoletePLCType;
                    plcList.PLCInfo[i] = plcInfoElement;
                    // A fresh element after each store keeps every array slot a distinct object.
                    // Reusing one element would leave all slots holding the last row's values.
                    plcInfoElement = new PLCListPLCInfo();
                }
            }
            catch (Exception ex)
            {
                throw new XmlLoadException(Facility.ConfigurationManager, (short)(GlobalConstants.ErrorIDs.NVU_CONFIG_LANGUAGE_FILE_ERROR), "Invalid Xml", ex);
            }
            return plcList;
        }

        #endregion

        #region Public Methods from IConfigurationManager

        public List<EnumDataTypes> GetDataTypes(string plcName, int coilType)
        {
            // Returns the data types allowed for the instruction whose InstructionId equals
            // coilType on the named PLC. The PLC's instruction file must exist, because
            // GetInstructionsList's null result is dereferenced here.
            InstructionList instructionList = GetInstructionsList(plcName);
            for (int instrCount = 0; instrCount < instructionList.Instruction.Count; instrCount++)
            {
                if (instructionList.Instruction[instrCount].InstructionId == coilType)
                {
                    List<EnumDataTypes> datatypeList = new List<EnumDataTypes>();
                    for (int dtCount = 0; dtCount < instructionList.Instruction[instrCount].DataTypes.Count; dtCount++)
                    {
                        // Names other than Word, Integer, Double, Long and Float are skipped. An
                        // instruction whose types are all unknown therefore yields an empty list
                        // rather than null.
                        switch (instructionList.Instruction[instrCount].DataTypes[dtCount])
                        {
                            case "Word":
                                datatypeList.Add(EnumDataTypes.Word);
                                break;
                            case "Integer":
                                datatypeList.Add(EnumDataTypes.Integer);
                                break;
                            case "Double":
                                datatypeList.Add(EnumDataTypes.Double);
                                break;
                            case "Long":
                                datatypeList.Add(EnumDataTypes.Long);
                                break;
                            case "Float":
                                datatypeList.Add(EnumDataTypes.Float);
                                break;
                        }

                    }
                    // Returns at the first instruction with that id; later duplicates are never
                    // read.
                    return datatypeList;
                }
            }
            // Null means no instruction in the list has that id.
            return null;
        }

        public int GetNoOfCommPorts(int coilType)
        {
            // FindInstruction compares against coilTypeToSearch, so the field is set first. The
            // current PLC's list is searched, and 0 is returned when nothing has this id.
            coilTypeToSearch = coilType;

            InstructionList instructionList = GetInstructionsList(GlobalFunctions.CurrentPLC);

            InstructionListInstruction instruction = instructionList.Instruction.Find(FindInstruction);

            if (instruction != null)
            {
                return instruction.Ports;
            }

            return 0;
        }

        public int GetNoOfOutputs(int coilType)
        {
            // Same lookup as GetNoOfCommPorts, returning Outputs.
            coilTypeToSearch = coilType;

            InstructionList instructionList = GetInstructionsList(GlobalFunctions.CurrentPLC);

            InstructionListInstruction instruction = instructionList.Instruction.Find(FindInstruction);

            if (instruction != null)
            {
                return instruction.Outputs;
            }

            return 0;
        }

        public int GetMaxQuantity(int coilType)
        {
            // Same lookup, returning MaxQuanity. An empty MaxQuantity in the file leaves the
            // property at its default.
            coilTypeToSearch = coilType;            

            InstructionList instructionList = GetInstructionsList(GlobalFunctions.CurrentPLC);

            InstructionListInstruction instruction = instructionList.Instruction.Find(FindInstruction);

            if (instruction != null)
            {
                return instruction.MaxQuanity;
            }

            return 0;
        }

        public int GetNoOfOccupiedOperands(string cursorType, string operandID)
        {
            // cursorType is passed where GetValidAllocationNumbers expects an instruction name,
            // with the Default data type. The result is 0 when there is no allocation row or its
            // NoOccupiedOperands is null.
            DSInstructionTagRange.AllocationNumberRow row = GetValidAllocationNumbers(cursorType, operandID, EnumDataTypes.Default);

            if (row == null || row.IsNoOccupiedOperandsNull())
            {
                return 0;
            }
            return Convert.ToInt32(row.NoOccupiedOperands);
        }

        public InstructionListInstruction GetInstruction(int coilType)
        {
            // Searches the complete, unfiltered list, so it also finds instructions the current
            // PLC lacks.
            coilTypeToSearch = coilType;

            InstructionList instructionList = GetCompleteInstructionList();

            return instructionList.Instruction.Find(FindInstruction);
        }

        public InstructionListInstruction GetInstruction(string instName)
        {
            instructionName = instName; 
            
            // The mnemonic is the text before the first '(': "ABC (Sample)" becomes "ABC". The
            // argument must contain '('; otherwise IndexOf returns -1 and Substring throws
            // ArgumentOutOfRangeException.
            instName = instName.Substring(0, instName.IndexOf('(')).Trim();

            InstructionList instructionList = GetCompleteInstructionList();
            foreach (InstructionListInstruction instructionListInstruction in instructionList.Instruction)
            {
                // The first instruction in list order wins if its mnemonic equals the text exactly
                // and its name contains it.
                if (instructionListInstruction.InstructionName.Contains(instName) 
                    &&
                    instructionListInstruction.MnemonicSymbol.Equals(instName))
                {
                    return instructionListInstruction;
                }
            }

            return null;
        }

        public InstructionListInstruction GetInstruction(string PLC, int coilType)
        {
            // Searches the named PLC's list, so that PLC's instruction file must exist; a null
            // list would make Find throw.
            coilTypeToSearch = coilType;

            InstructionList instructionList = GetInstructionsList(PLC);

            InstructionListInstruction instruction = instructionList.Instruction.Find(FindInstruction);

            if (instruction != null)
            {
                return instruction;
            }

            return null;
        }

        public int GetHelpID(int coilType)
        {
            // Set before the switch so the default branch's Find sees it.
            coilTypeToSearch = coilType;

            switch (coilType)
            {
                case 1016:
                case 1017:
                case 1018: //Hide HelpID for Open Close and Window load instructions as we dont have any help data for these instructions
                    return 0;

                case 1035:
                case 1036:
                case 1037: //Hide HelpID for N.O. N.C. Window instructions as we dont have any help data for these instructions
                    return 0;

                default:
                    // Searches the complete list. An instruction without a HelpID yields the
                    // property's default.
                    InstructionList instructionList = GetCompleteInstructionList();
                    InstructionListInstruction instruction = instructionList.Instruction.Find(FindInstruction);

                    if (instruction != null)
                        return instruction.HelpID;

                    return 0;
            }            
        }

        public DSInstructionTagRange.AllocationNumberRow GetValidAllocationNumbers(string instructionID,
                                                                                  string operandID, EnumDataTypes dataType)
        {
            try
            {
                // Finds the instruction row by name, then the operand whose Number equals
                // operandID, and picks an AllocationNumber row. An exact InstructionDataType match
                // wins immediately; otherwise the last "Default" row seen is kept.
                DSInstructionTagRange.InstructionRow instrRow = GetInstructionRow(instructionID);
                DSInstructionTagRange.AllocationNumberRow selectionAllocationNumberRow = null;
                foreach (DSInstructionTagRange.OperandRow drOperand in instrRow.GetOperandRows())
                {
                    if (drOperand.Number == operandID)
                    {
                        foreach (DSInstructionTagRange.AllocationNumberRow fox in drOperand.GetAllocationNumberRows())
                        {
                            // Rows Default, Word with dataType Word return Word. Rows Word,
                            // Default with Integer return Default. With neither a Default row nor
                            // a match, the result is null.
                            if (fox.InstructionDataType.Equals("Default"))
                            {
                                selectionAllocationNumberRow = fox;
                            }
                            if (fox.InstructionDataType == dataType.ToString())
                            {
                                selectionAllocationNumberRow = fox;
                                break;
                            }
                        }

                        // Only the first operand with that number is examined, and the method
                        // returns here even when no row fits.
                        return selectionAllocationNumberRow;
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing instruction row makes GetOperandRows throw. The message goes to the
                // console and null is returned.
                Console.WriteLine(ex.Message);
            }

            return null;
        }

        public List<InstructionInfo> GetInstructionInfoList()
        {
            // Reads the current PLC's instruction info file into one InstructionInfo per
            // InstructionInfo row. Machine code bytes come from the nested MachineCode and
            // MachineCodeByte tables. Any conversion error becomes XmlLoadException.
            DSInstructionInfo dsInstructionInfo = new DSInstructionInfo();
            List<InstructionInfo> instructionInfoList = new List<InstructionInfo>();
            try
            {
                System.IO.Stream instructionInfoStream = null;
                instructionInfoStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.OPENNETResources, GlobalFunctions.PLCInstructionInfoFileName);

                // Null when the instruction info file is not found.
                if (instructionInfoStream == null) return null;

                dsInstructionInfo.ReadXml(new StreamReader(instructionInfoStream));

                for (int instructionInfoCount = 0; instructionInfoCount < dsInstructionInfo.Tables["InstructionInfo"].Rows.Count; instructionInfoCount++)
                {
                    DataRow instructionRow = dsInstructionInfo.Tables["InstructionInfo"].Rows[instructionInfoCount];

                    InstructionInfo instructionInfo = new InstructionInfo();
                    instructionInfo.OperatorName = instructionRow["OperatorName"].ToString();
                    // Convert.ToUInt16 throws for negative values or values above 65535.
                    instructionInfo.OperatorID = Convert.ToUInt16(instructionRow["OperatorID"]);
                    int machineCodeSize = Convert.ToUInt16(instructionRow["MachineCodeSize"]);
                    // The MachineCodeSize property holds the value as a byte, while the array is
                    // sized from the int.
                    instructionInfo.MachineCodeSize = (byte)machineCodeSize;
                    instructionInfo.MachineCode = new byte[machineCodeSize];
                    string infoID = instructionRow["InstructionInfo_Id"].ToString();
                    // MachineCodeByte rows are linked through their MachineCode row's MachineCode_Id
                    // (numbered among the rows with code), which the MachineCode row links to the
                    // instruction's InstructionInfo_Id. At least MachineCodeSize rows must match,
                    // or the loop below indexes past the end and the load fails.
                    DataRow[] codeRows = dsInstructionInfo.Tables["MachineCode"].Select("InstructionInfo_Id ='" + infoID + "'");
                    DataRow[] operandRows = dsInstructionInfo.Tables["MachineCodeByte"].Select("MachineCode_Id ='" + (codeRows.Length > 0 ? codeRows[0]["MachineCode_Id"] : -1) + "'");
                    for (int machinceCodeCount = 0; machinceCodeCount < machineCodeSize; machinceCodeCount++)
                    {
                        DataRow opRow = operandRows[machinceCodeCount];
                        // Each byte's text has a two-character prefix that Substring(2) drops
                        // before base-16 parsing: "0x1F" gives 31. Text shorter than two
                        // characters makes Substring throw.
                        instructionInfo.MachineCode[machinceCodeCount] = Convert.ToByte(opRow.ItemArray[0].ToString().Substring(2), 16); ;
                    }

                    // Each Convert.ToByte throws OverflowException for values outside 0..255.
                    instructionInfo.StepSize = Convert.ToByte(instructionRow["StepSize"]);
                    instructionInfo.NumberOfOperands = Convert.ToByte(instructionRow["NumberOfOperands"]);
                    instructionInfo.Mnemonic = Convert.ToByte(instructionRow["Mnemonic"]);
                    instructionInfo.HasRepeatCycleOperand = Convert.ToBoolean(instructionRow["HasRepeatCycleOperand"]);
                    instructionInfo.InstructionType = Convert.ToByte(instructionRow["InstructionType"]);
                    instructionInfo.OperandType = Convert.ToByte(instructionRow["OperandType"]);
                    instructionInfoList.Add(instructionInfo);
                }
            }
            catch (Exception ex)
            {
                throw new XmlLoadException(Facility.ConfigurationManager, (short)(GlobalConstants.ErrorIDs.XML_MERGE_EXCEPTION), "Compiler Information", "XML Load Exception", ex);
            }
            return instructionInfoList;
        }

        /// <summary>
        /// Gets the xml file name information based on the PLCtype
        /// </summary>
		/// <param name="plcName">The PLC Name</param>
		/// <param name="plcInstructionFileName">An empty string that gets the Instruction file Name.</param>
		/// <param name="schemaName">An empty string that gets the schema name.</param>
		/// <param name="schemaFile">An empty string that gets the schma file name</param>
        public void GetXMLFileNameInformation(string plcName, out string plcInstructionFileName, out string schemaName, out string schemaFile)
        {		
			
            // Maps a key, compared after invariant lower-casing, to a data file name, schema name
            // and schema file. "ButtonList" and "buttonlist" are therefore equal.
            plcName = plcName.ToLowerInvariant();
            switch (plcName)
            {
                case "buttonlist":
                    plcInstructionFileName = "ButtonList.xml";
                    schemaName = "ButtonList.xml";
                    schemaFile = "xsdButtonList";
                    break;

                case "configurationmanager":
                    plcInstructionFileName = "CongfigurationManagerErrorList.xml";
                    schemaName = "xsdErorrList";
                    schemaFile = "ErrorList.xsd";
                    break;

                case "tagmanager":
                    plcInstructionFileName = "TagManagerErrorList.xml";
                    schemaName = "xsdErorrList";
                    schemaFile = "ErrorList.xsd";
                    break;

                case "opennetconstantrange":
                    plcInstructionFileName = "PLCInstructionsConstantRange.xml";
                    schemaName = "xsdInstructionConstantRange";
                    schemaFile = "PLCInstructionsConstantRange.xsd";
                    break;

                case "simulation":
                    plcInstructionFileName = "SimulationFileMenuToolbar.xml";
                    schemaName = "xsdMenuToolBar";
                    schemaFile = "FileMenuToolbar.xsd";
                    break;

                case "monitor":
                    plcInstructionFileName = "MonitorFileMenuToolbar.xml";
                    schemaName = "xsdMenuToolBar";
                    schemaFile = "FileMenuToolbar.xsd";
                    break;

                case "plclist":
                    plcInstructionFileName = "plclist.xml";
                    schemaName = "xsdPLCList";
                    schemaFile = "plclist.xsd";
                    break;

                case "emptytoolbar":
                    plcInstructionFileName = "EmptyFileMenuToolbar.xml";
                    schemaName = "xsdMenuToolBar";
                    schemaFile = "FileMenuToolbar.xsd";
                    break;

                // Every key not listed, including "instructions", receives these values.
                default:
                    plcInstructionFileName = "OPenNet.xml";
                    schemaName = "xsdPLCInstructionsSet";
                    schemaFile = "OpenNetIns.xsd";
                    break;
            }
        }
        /// <summary>
        /// Resets the instruction data, when UI language is changed, when current Instruction set is changed
        /// </summary>
        public void ResetInstructionDataForLanguageChange()
        {
            // Clears both instruction caches so the next lookups reread the files with the current
            // language's names. The tag range caches are left as they are.
            // htCompleteInstructionSet is null until GetCompleteInstructionList first runs, hence
            // the null check.
            if (htCompleteInstructionSet != null)
                htCompleteInstructionSet.Clear();
            htInstructionSet.Clear();
        }
        /// <summary>
        /// Gets or sets the cached instruction sets
        /// </summary>
        public System.Collections.Hashtable InstructionSet
        {
            get
            {
                // Exposes the shared static cache itself. The setter replaces it for every caller,
                // and a null value makes the next ContainsKey throw.
                return htInstructionSet;
            }
            set
            {
                htInstructionSet = value;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Function to finding window resoruce file required according to selection from options
        /// </summary>
        /// <returns></returns>
        private string GetWindLDRResourceFileName()
        {
            // Compares the selected language with Languages enum names and returns the matching
            // resource file. Any other value falls back to the English file.
            WindLDROptionsData windLDROptions = WindLDROptionsData.Instance;

            if (windLDROptions.SelectedLanguage == Languages.English.ToString())
                return "WindLDRResources.xml";
            else if (windLDROptions.SelectedLanguage == Languages.Japanese.ToString())
                return "WindLDRResources_JP.xml";
            else if (windLDROptions.SelectedLanguage == Languages.German.ToString())
                return "WindLDRResources_DE.xml";
            else if (windLDROptions.SelectedLanguage == Languages.Spanish.ToString())
                return "WindLDRResources_SP.xml";
            else if (windLDROptions.SelectedLanguage == Languages.Chinese.ToString())
                return "WindLDRResources_CH.xml";

            return "WindLDRResources.xml";
        }

        /// <summary>
        /// Function to finding supertooltip resource file required according to selection from options
        /// </summary>
        /// /// <returns></returns>
        private string GetSuperTooltipFileName()
        {
            // Same language mapping for the tooltip list, falling back to SuperToolTipList.xml.
            WindLDROptionsData windLDROptions = WindLDROptionsData.Instance;

            if (windLDROptions.SelectedLanguage == Languages.English.ToString())
                return "SuperToolTipList.xml";
            else if (windLDROptions.SelectedLanguage == Languages.Japanese.ToString())
                return "SuperToolTipList_JP.xml";
            else if (windLDROptions.SelectedLanguage == Languages.German.ToString())
                return "SuperToolTipList_DE.xml";
            else if (windLDROptions.SelectedLanguage == Languages.Spanish.ToString())
                return "SuperToolTipList_SP.xml";
            else if (windLDROptions.SelectedLanguage == Languages.Chinese.ToString())
                return "SuperToolTipList_CH.xml";

            return "SuperToolTipList.xml";
        }

        /// <summary>
        /// Function to find the TCE resource file name required according to the language selected from options.
        /// </summary>
        /// <returns></returns>
        public string GetTCEResourceFileName()
        {
            // Same mapping for the TCE resource file. LoadLanguage searches ApplicationPath for
            // this name.
            WindLDROptionsData windLDROptions = WindLDROptionsData.Instance;

            if (windLDROptions.SelectedLanguage == Languages.English.ToString())
                return "TCE_EN.xml";
            else if (windLDROptions.SelectedLanguage == Languages.Japanese.ToString())
                return "TCE_JP.xml";
            else if (windLDROptions.SelectedLanguage == Languages.German.ToString())
                return "TCE_DE.xml";
            else if (windLDROptions.SelectedLanguage == Languages.Spanish.ToString())
                return "TCE_SP.xml";
            else if (windLDROptions.SelectedLanguage == Languages.Chinese.ToString())
                return "TCE_CH.xml";

            return "TCE_EN.xml";
        }


        /// <summary>
        /// Function to find whether the given coil can be present in the given plc.
        /// </summary>
        /// <param name="PLC"></param>
        /// <param name="coilType"></param>
        /// <returns></returns>
        public bool ValidateCoil(string PLC, int coilType)
        {
            // Sets coilTypeToSearch before Find. The coil is valid when the PLC's instruction list
            // contains its id.
            coilTypeToSearch = coilType;
            InstructionList instructionList = GetInstructionsList(PLC);
            // A missing PLC instruction file makes the coil invalid instead of throwing.
            if (instructionList == null)
                return false;
            InstructionListInstruction instrList = instructionList.Instruction.Find(FindInstruction);
            if (instrList != null)
            {
                // Cursor id 1403 is accepted only when the enhanced FT1A touch analog option is
                // selected.
                if (instrList.CursorId == 1403)
                {
                    if (!GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
                        return false;
                }
                return true;
            }
            return false;
        }

        public List<int> GetDependentOperand(string instructionID, string operandNumber, EnumDataTypes dataType)
        {
            // Returns the Dependency values of the chosen allocation row as ints. The result is
            // null when there is no row or no dependency.
            DSInstructionTagRange.AllocationNumberRow allocation = GetValidAllocationNumbers(instructionID, operandNumber, dataType);
            DSInstructionTagRange.DependencyRow[] rows = null;
            if (allocation != null)
            {
                rows = allocation.GetDependencyRows();
            }

            if ((rows == null) || rows.Length < 1)
            {
                return null;
            }
            List<int> list = new List<int>();
            foreach (DSInstructionTagRange.DependencyRow row in rows)
            {
                // int.Parse throws on non-numeric text, and this method does not catch it.
                list.Add(int.Parse(row.Dependency_Column));
            }

            return list;

        }


        public bool ValidateDataType(string plcName, int coilType, EnumDataTypes dataType)
        {
            // False for unknown instructions and for instructions with no recognized type names.
            List<EnumDataTypes> enumList = GetDataTypes(plcName, coilType);

            if (enumList == null || enumList.Count <= 0) return false;

            return enumList.Contains(dataType);
        }

        /// <summary>
        /// Return the device properties of the current PLC as a string dictionary
        /// </summary>
        /// <returns>
        /// The string dictionary contains propertyname and propertyvalue structured APIDevice
        /// </returns>
        public Dictionary<string, IDeviceProperty> GetDevicePropertiesForPLC()
        {
            // LoadLanguage must run first because AssignDeviceProperty reads descriptions and
            // symbols from ResourceManager. The new dictionary replaces the deviceProperties field
            // and is returned as that same instance.
            LoadLanguage();
            DSTagRangeList dsTagRange = GetTagRangeDataSet();
            deviceProperties = PopulateDeviceProperties(dsTagRange);
            return deviceProperties;
        }

        #endregion

        #region Private Predicates

        /// <summary>
        /// Predicate to search the given instruction(coil)
        /// to search package of list items.
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        private bool FindInstruction(InstructionListInstruction Instruction)
        {
            // Reads coilTypeToSearch, which callers assign just before List.Find. Two searches
            // must not overlap on the shared instance.
            return Instruction.InstructionId == coilTypeToSearch;
        }

        /// <summary>
        /// Predicate to search the given instruction(coil)
        /// to search package of list items.
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        private bool FindInstructionForName(InstructionListInstruction Instruction)
        {
            // Exact, case-sensitive comparison against the instructionName field.
            return Instruction.InstructionName == instructionName;
        }

        /// <summary>
        /// Predicate to search the given instruction(coil)
        /// based on cursor id of list items.
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        private bool FindInstructionWithCursorID(InstructionListInstruction Instruction)
        {
            // Matches on cusorIDToSearch, which GetInstructionName sets before calling Find.
            return Instruction.CursorId == cusorIDToSearch;
        }

        #endregion

        #region IConfigurationManager Members

        /// <summary>
        /// Returns the instruction type as EnumOpearandType enumeration for the given instruction and operand Id
        /// </summary>
        /// <param name="instructionID">The instruction id</param>
        /// <param name="operandID">The operand id</param>
        /// <returns>The EnumOperandType for the given instruction and operand Ids</returns>
        public EnumOperandTypes GetValidTimerCounterType(string instructionID, string operandID,
                                                        EnumDataTypes dataType, EnumOperandTypes operandType)
        {
            // Classifies a timer or counter operand from its allocation row. The order is contact,
            // then current, then preset, and a Float data type also means preset. The result is
            // None when nothing matches or an exception occurs.
            DSInstructionTagRange.AllocationNumberRow allocationRow = GetValidAllocationNumbers(instructionID,operandID, dataType);
            try
            {
                if (allocationRow == null)
                {
                    return EnumOperandTypes.None;
                }
                // Operand types other than Timer and Counter fall through to None.
                switch (operandType)
                {
                    case EnumOperandTypes.Timer:
                        {
                        // Values are compared with "Yes" exactly, so "yes" does not match.
                        if (!allocationRow.IsTimerContactNull() && allocationRow.TimerContact.Equals("Yes"))
                        {
                            return EnumOperandTypes.Timer;
                        }

                        if (!allocationRow.IsTimerCurrentNull() && allocationRow.TimerCurrent.Equals("Yes"))
                        {
                            return EnumOperandTypes.TimerCurrent;
                        }
                        if (!allocationRow.IsTimerPresetNull() && allocationRow.TimerPreset.Equals("Yes"))
                        {
                            return EnumOperandTypes.TimerPreset;
                        }
                        if (allocationRow.DataType.Equals("Float") || (!allocationRow.IsDataTypeNull() && allocationRow.DataType.Equals("Float")))
                        {
                            return EnumOperandTypes.TimerPreset;
                        }
                    }
                        break;
                    // Counters use the same precedence with the counter columns: contact, current,
                    // preset, then Float.
                    case EnumOperandTypes.Counter:
                        {
                            if (!allocationRow.IsCounterContactNull() && allocationRow.CounterContact.Equals("Yes"))
                            {
                                return EnumOperandTypes.Counter;
                            }

                            if (!allocationRow.IsCounterCurrentNull() && allocationRow.CounterCurrent.Equals("Yes"))
                            {
                                return EnumOperandTypes.CounterCurrent;
                            }

                            if (!allocationRow.IsCounterPresetNull() && allocationRow.CounterPreset.Equals("Yes"))
                            {
                                return EnumOperandTypes.CounterPreset;
                            }
                            if (allocationRow.DataType.Equals("Float") || (!allocationRow.IsDataTypeNull() && allocationRow.DataType.Equals("Float")))
                            {
                                return EnumOperandTypes.CounterPreset;
                            }
                        }
                        break;
                }

                return EnumOperandTypes.None;
            }
            catch (Exception exception)
            {
                // Any exception is logged to the console and reported as None.
                Console.WriteLine("Unknown exception in GetValidTimerCounterType(...)\n Message : {0}", exception.Message);
                return EnumOperandTypes.None;
            }
        }

        /// <summary>
        /// Gets the SystemUpgrade Filename
        /// </summary>
        /// <returns></returns>
        public string GetSystemUpgradeFilename()
        {
            // Returns the full path of the upgrade executable only when it and its configuration
            // file both sit directly in ApplicationPath. Otherwise it returns an empty string.
            string applicationFullPath = ApplicationPath + Path.DirectorySeparatorChar;
            if (File.Exists(applicationFullPath + systemUpgradeExecutable) &&
                File.Exists(applicationFullPath + systemUpgradeConfiguration))
            {
                return applicationFullPath + systemUpgradeExecutable;
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets Custom HTMLToMPFS Convertor Executable Path
        /// </summary>
        /// <returns></returns>
        public string GetCustomHTMLtoMPFSConvertorPath()
        {
            // The converter executable must sit directly in ApplicationPath. Otherwise the result
            // is an empty string.
            string applicationFullPath = ApplicationPath + Path.DirectorySeparatorChar;
            if (File.Exists(applicationFullPath + customHTMLToMPFSExecutable))
            {
                return applicationFullPath + customHTMLToMPFSExecutable;
            }
            return string.Empty;
        }

        #endregion

        #region IConfigurationManager Members

        private Dictionary<string, IDeviceProperty> PopulateDeviceProperties(DSTagRangeList dsTagRange)
        {
            // Turns each table of the tag range dataset into device properties keyed
            // "TableName_rowIndex", in table and row order. Empty tables add nothing.
            Dictionary<string, IDeviceProperty> deviceProperties = new Dictionary<string, IDeviceProperty>();
            IDeviceProperty deviceProperty;
            const int TABINDEX_ANALOG_INPUT_TOUCH = 0;
            const int TABINDEX_SPECIAL_ANALOG_INPUT = 2;
            string ResourceString = string.Empty;
            uint result;
            DataRow selectedRow = null;
            // Only the first character of the culture's decimal separator is used to cut off
            // fractions below.
            char numberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            try
            {
                for (int tableCount = 0; tableCount < dsTagRange.Tables.Count; tableCount++)
                {
                    // break ends the whole table loop, not just this table. In an FBD program,
                    // FunctionBlock and every later table are skipped.
                    if (dsTagRange.Tables[tableCount].TableName == "FunctionBlock" && GlobalFunctions.ProgramType == FT1AProgramType.FunctionBlockDiagram)
                    {
                        break;
                    }
                    // On FT1A display PLCs in ladder mode without the enhanced touch analog
                    // option, AnalogInput gets two entries with fixed ranges instead of its file
                    // ranges.
                    if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType) && dsTagRange.Tables[tableCount].TableName == "AnalogInput" && GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram
                        && !GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
                    {
                        #region AnalogInputForFT1A
                        // Rows 0 and 1 of AnalogInput supply the identity fields, so that table
                        // must have at least two rows.
                        for (int j = TABINDEX_ANALOG_INPUT_TOUCH; j < TABINDEX_SPECIAL_ANALOG_INPUT; j++)
                        {
                            deviceProperty = AssignDeviceProperty(dsTagRange, ref ResourceString, ref selectedRow, tableCount, j);

                            // Row 0 gets 0..1 and row 1 gets 0x0A..0x25 (10..37), used for all
                            // four limit pairs.
                            if (j == TABINDEX_ANALOG_INPUT_TOUCH)
                            {
                                PopulateAnalogInputDeviceAddressForFT1ATOUCH(deviceProperties, deviceProperty, ResourceString, selectedRow, numberDecimalSeparator, j, MINVALUEANALOGTOUCH1, MAXVALUEANALOGTOUCH1);
                            }
                            else
                            {
                                PopulateAnalogInputDeviceAddressForFT1ATOUCH(deviceProperties, deviceProperty, ResourceString, selectedRow, numberDecimalSeparator, j, MINVALUEANALOGTOUCH2, MAXVALUEANALOGTOUCH2);
                            }
                        }
                        #endregion
                    }
                    else if (dsTagRange.Tables[tableCount].Rows.Count > 0)
                    {
                        #region OtherDevices
                        // Each row's start, end and bit, word and long limits become Min1/Max1
                        // through Min4/Max4.
                        for (int tableRow = 0; tableRow < dsTagRange.Tables[tableCount].Rows.Count; tableRow++)
                        {
                            deviceProperty = AssignDeviceProperty(dsTagRange, ref ResourceString, ref selectedRow, tableCount, tableRow);

                            // Only the integer part before the separator is parsed: "100.5" gives
                            // 100. TryParse writes 0 on failure, so an empty, negative or
                            // non-numeric value becomes 0 without an exception.
                            uint.TryParse(selectedRow[STARTRANGE].ToString().Split(numberDecimalSeparator)[0], out result);
                            deviceProperty.Min1 = result ;
                            uint.TryParse(selectedRow[ENDRANGE].ToString().Split(numberDecimalSeparator)[0], out result);
                            deviceProperty.Max1 = result;
                            deviceProperty.DisplayText = ResourceString;
                            uint.TryParse(selectedRow[BITMIN].ToString().Split(numberDecimalSeparator)[0], out result);
                            deviceProperty.Min2 = result;
                            uint.TryParse(selectedRow[BITMAX].ToString().Split(numberDecimalSeparator)[0], out result);
                            deviceProperty.Max2 = result;
                            uint.TryParse(selectedRow[WORDMIN].ToString().Split(numberDecimalSeparator)[0], out result);
                            deviceProperty.Min3 = result;
                            uint.TryParse(selectedRow[WORDMAX].ToString().Split(numberDecimalSeparator)[0], out result);
                            deviceProperty.Max3 = result;
                            uint.TryParse(selectedRow[LONGMIN].ToString().Split(numberDecimalSeparator)[0], out result);
                            deviceProperty.Min4 = result;
                            uint.TryParse(selectedRow[LONGMAX].ToString().Split(numberDecimalSeparator)[0], out result);
                            deviceProperty.Max4 = result;
                            // Keys stay unique while table names differ, since the row index
                            // completes each key.
                            deviceProperties.Add(deviceProperty.Name + "_" + tableRow.ToString(), deviceProperty);
                        }
                        #endregion
                    }
                }
            }
            catch (Exception exp)
            {
                // The error is logged with its source and then rethrown to the caller.
                Console.WriteLine(exp.Source + ": " + exp.Message);
                throw exp;
            }
            return deviceProperties;
        }

        /// <summary>
        /// Assign the DeviceProperty variables for all the devices across tables.
        /// </summary>
        /// <param name="dsTagRange">DataSet contains all the tables which has the information about devices</param>
        /// <param name="ResourceString">ControlText contains the Locale language.</param>
        /// <param name="selectedRow">A single row of a table</param>
        /// <param name="iTable">TableIndex in DataSet</param>
        /// <param name="iRows">RowIndex in Table</param>
        /// <returns></returns>
        private IDeviceProperty AssignDeviceProperty(DSTagRangeList dsTagRange, ref string ResourceString, ref DataRow selectedRow, int iTable, int iRows)
        {
            // Copies identity fields from one row: the name from the table, ID, resource id, the
            // bit flag, the octet flag and the GetGradual value. selectedRow is returned by ref so
            // the caller reads range columns from the same row.
            IDeviceProperty deviceProperty = new DeviceProperty();
            selectedRow = dsTagRange.Tables[iTable].Rows[iRows];
            deviceProperty.Name = dsTagRange.Tables[iTable].TableName;
            deviceProperty.ID = selectedRow[ID].ToString();
            // Boolean.Parse accepts only "True" or "False" text in any case and throws otherwise.
            // PopulateDeviceProperties logs that exception and rethrows it.
            deviceProperty.IsBit = Boolean.Parse(selectedRow[BITDEV].ToString());
            deviceProperty.Gradual = GetGradual(selectedRow[OCTET].ToString()).ToString();
            deviceProperty.ResourceID = selectedRow[RESOURCEID].ToString();
            // Description and symbol come from ResourceManager, so LoadLanguage must have run
            // before this call.
            ResourceString = ResourceManager.Instance.GetDescription(deviceProperty.ResourceID);
            deviceProperty.Symbol = ResourceManager.Instance.GetString(deviceProperty.ResourceID);
            deviceProperty.TALVINIAOctet = Boolean.Parse(selectedRow[OCTET].ToString());
            return deviceProperty;
        }

        private static void PopulateAnalogInputDeviceAddressForFT1ATOUCH(Dictionary<string, IDeviceProperty> deviceProperties, IDeviceProperty deviceProperty, string ResourceString, DataRow selectedRow, char decimalSeperator, int iRows, uint minValue, uint maxValue)
        {
            // Writes the same minValue..maxValue pair into all four limit pairs and adds the
            // property under "Name_row".
            deviceProperty.Min1 = minValue;
            deviceProperty.Max1 = maxValue;
            deviceProperty.DisplayText = ResourceString;
            deviceProperty.Min2 = minValue;
            deviceProperty.Max2 = maxValue;
            deviceProperty.Min3 = minValue;
            deviceProperty.Max3 = maxValue;
            deviceProperty.Min4 = minValue;
            deviceProperty.Max4 = maxValue;
            // Dictionary.Add throws if the same key was already added.
            deviceProperties.Add(deviceProperty.Name + "_" + iRows.ToString(), deviceProperty);
        }

        /// <summary>
        /// Function to convert the units of AddressGradual as integer for the selected BIT/TagName
        /// </summary>
        /// <param name="tagRangeValue">The Input/Output value of the BIT/TagName</param>
        /// <returns></returns>
        private int GetGradual(string tagRangeValue)
        {
            // "TRUE" in any case selects OCTAL_N; every other text, including empty, selects
            // DECIMAL_N.
            return (tagRangeValue.ToUpperInvariant().Equals("TRUE"))
                ? (int)GlobalConstants.Octal.OCTAL_N
                : (int)GlobalConstants.Octal.DECIMAL_N;
        }

        /// <summary>
        /// Loads the language XML file.
        /// </summary>
        private void LoadLanguage()
        {
            // Searches ApplicationPath and all its subfolders for the current language's TCE file
            // and loads the first match. ApplicationPath must name an existing directory, or
            // GetFiles throws.
            string[] resourceFiles = Directory.GetFiles(ApplicationPath, GetTCEResourceFileName(), SearchOption.AllDirectories);
            if (resourceFiles.Length != 0)
            {
                // The location must be set before LoadResources, which reads from it. With no
                // match, neither call runs.
                ResourceManager.Instance.ResourceLocation = resourceFiles[0];
                ResourceManager.Instance.LoadResources();
            }
        }
        #endregion IConfigurationManager Members

        #region Singleton Members

        public static ConfigurationManager Instance
        {
            get
            {
                // Created lazily on first access, with no locking.
                if (ConfigurationManager.instance == null)
                {
                    ConfigurationManager.instance = new ConfigurationManager();
                }
                return ConfigurationManager.instance;
            }

        }

        #endregion Singleton Members

        #region Private data area

        /// <summary>
        /// Singleton instance
        /// </summary>
        private static ConfigurationManager instance = null;

        /// <summary>
        /// Base directory for the executable checks and LoadLanguage; it must be set before those
        /// run.
        /// </summary>
        public static string ApplicationPath = string.Empty;

        protected static string ErrorMessage = string.Empty;

        protected static bool boolValidXml = true;

        /// <summary>
        /// Chooses the file in GetInstructionRow. While true, which is the default, the ladder file
        /// is used even for FBD programs.
        /// </summary>
        static public bool UseLDRFile
        {
            get
            {
                return useLDRFile;
                }
            set
            {
                useLDRFile = value;
            }
        }

        /// <summary>
        /// Relative folder names, which the constructor prefixes with configurationPath.
        /// </summary>
        private string InstructionPath = "Instructions\\";
        protected string tagPath = "Tag\\";
        protected string configurationPath = "\\configurationData\\";
        /// <summary>
        /// Path info access
        /// </summary>
        public static string TCE_ConfigPath = "TCE.Config";
        public static string WLRConfigurationDataPath = "WLRConfig\\";
        public static string WLR_CSVConfig = "\\Lng\\" ;
        private string errrorMessagePath = "\\ErrorMessages\\";
        private string systemUpgradeExecutable = "SystemUpgrade.exe";
        private string systemUpgradeConfiguration = "SystemUpdate.ini";
        private string customHTMLToMPFSExecutable = "MPFS2.exe";

        /// <summary>
        /// Search keys read by the Find predicates. Each lookup assigns its key just before calling
        /// Find.
        /// </summary>
        private int coilTypeToSearch;
        private int cusorIDToSearch;
        private string instructionName;

        //static Hashtables for storing the objects
        private static Hashtable htInstructionSet = new Hashtable();
        /// <summary>
        /// The tag range caches are keyed by file name: htTagRangeList for GetTagRange,
        /// htTagRangeDataSetList for GetTagRangeDataSet, and htTagRangeListForCurrentPlc shared by
        /// both list builders. htDSInstructionTagRange holds instruction tag range files.
        /// </summary>
        private static Hashtable htTagRangeList = new Hashtable();
        private static Hashtable htDSInstructionTagRange = new Hashtable();
        private static Hashtable htTagRangeListForCurrentPlc = new Hashtable();
        /// <summary>
        /// Null until GetCompleteInstructionList first runs; afterwards it holds at most the
        /// "Instructions" entry.
        /// </summary>
        private static Hashtable htCompleteInstructionSet = null;
        private static Hashtable htTagRangeDataSetList = new Hashtable();
        private static bool useLDRFile = true;
        /// <summary>
        /// Replaced on each GetDevicePropertiesForPLC call.
        /// </summary>
        private Dictionary<string, IDeviceProperty> deviceProperties = new Dictionary<string, IDeviceProperty>();
        /// <summary>
        /// Column names shared by the tag range readers and PopulateDeviceProperties.
        /// </summary>
        private const string STARTRANGE = "StartRange";
        private const string ENDRANGE = "EndRange";
        private const string BITMIN = "BitMinimum";
        private const string BITMAX = "BitMaximum";
        private const string WORDMIN = "WordMinimum";
        private const string WORDMAX = "WordMaximum";
        private const string LONGMIN = "LongMinimum";
        private const string LONGMAX = "LongMaximum";
        private const string BITDEV = "isBitDevice";
        private const string OCTET = "isTalviniaOctetNumber";
        private const string RESOURCEID = "ResourceID";
        private const string ID = "ID";
        /// <summary>
        /// Fixed limits for the two FT1A touch analog entries in PopulateDeviceProperties.
        /// </summary>
        private uint MINVALUEANALOGTOUCH1 = 0x00;
        private uint MAXVALUEANALOGTOUCH1 = 0x01;
        private uint MINVALUEANALOGTOUCH2 = 0x0A;
        private uint MAXVALUEANALOGTOUCH2 = 0x25;

        #endregion Private data area

        #region IConfigurationManager Members


        /// <summary>
        /// Gets the fc6a expansion module list
        /// </summary>
        /// <returns></returns>
        public FC6AExpansionModuleList GetFC6AExpansionModuleList()
        {
            // Reads the FC6A expansion module file fresh on each call. The result is null when it
            // is not found or reading fails.
            FC6AExpansionModuleList expansionModuleList = null;
            WindLDROptionsData windLDROptions = WindLDROptionsData.Instance;

            try
            {
                Stream expansionModuleInfoStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.OPENNETResources, "FC6A-ExpansionModuleInfo.xml");

                if (expansionModuleInfoStream != null)
                {
                    expansionModuleList = new FC6AExpansionModuleList();
                    expansionModuleList.ReadXml(new StreamReader(expansionModuleInfoStream));
                }

            }
            catch (Exception exp)
            {
                // The error is shown to the user and swallowed, so callers see only the null
                // result.
                MessageBox.Show(exp.Message);
            }

            return expansionModuleList;
        }


        #endregion
    }
}
