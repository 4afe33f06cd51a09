/*
 * Builds cross-reference records for a ladder or function-block program and turns the tag names
 * and comments of the operands it finds into one binary block. Ladder programs are walked rung by
 * rung through ProcessSymbolAll or ProcessAllProgramsFromLadder, which can also run
 * ProcessSymbolSettings over the device addresses used by PLC settings sections; function-block
 * diagrams go through ProcessSymbolForFBD. Each pass stores its records in the crossReferenceInfo
 * list and rebuilds the shared device map in CrossReferenceGloabal.CrossREFMaster, counting uses
 * per device. GetTagAndCommentSize computes the block size and, as a side effect, refills
 * crossReferenceInfo, which GetBinaryDataForTagAndComment then reads without rebuilding, so the
 * size call has to come first. Both passes keep the previous record's operand type in the opeType
 * field and read the SDR/SIR range fields filled by GetRangeOfSDRSIR.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WindLDR.UserControls;

namespace WindLDR.DataClasses.Online
{
    /// <summary>
    /// Holds the cross-reference records of the last processing pass and the per-pass state
    /// (current program, symbol table, last operand type, special register ranges) that the size
    /// and binary methods below read, so one instance must not run two passes at the same time.
    /// </summary>
    [Serializable]
    public class CrossReference
    {
        /// <summary>
        /// Set by ProcessSymbolForFBD from the program editor; it is the diagram whose FBPElements
        /// are scanned and which is passed to each block's GetCrossReferenceData.
        /// </summary>
        private ICircuitDiagram cirucitDiagram = null;
        /// <summary>
        /// Set by each ProcessSymbol overload; CalculateRungIndex and ProcessHSCRFOperand read it,
        /// so those helpers only work after ProcessSymbol has stored the program being processed.
        /// </summary>
        private IProgram iLadder = null;
        private ISymbolTable iSymbolTable = null;
        /// <summary>
        /// One CrossReferenceInformation per processed program: for ladder passes index i belongs
        /// to the i-th program in AllPrograms, followed by one extra entry for settings sections
        /// when device usage counting is enabled; for function-block passes only index 0 is used.
        /// </summary>
        private List<ICrossReferenceInformation> crossReferenceInfo;

        /// <summary>
        /// GetMLString is called with a resource key and a fallback text; the fallback is what
        /// appears when no localized string is found for that key.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Operand type of the previously handled record. A new operand type group is counted, and
        /// in the binary pass a new type byte is written, only when a record's type differs from
        /// this value, so it is reset to Bit at the start of each size or binary pass.
        /// </summary>
        EnumOperandTypes opeType = EnumOperandTypes.Bit;
        /// <summary>
        /// Length caps for text fields; the tag name and comment caps of 255 match the single
        /// length byte written before each text in the binary records.
        /// </summary>
        const int MAX_SIZE_FILENAME = 255;       //External File Name
        const int MAX_SIZE_TAGNAME = 255;        //TagName
        const int MAX_SIZE_COMMENT = 255;        //Comment
        const int MAX_SIZE_CUSTOM_MON_NAME = 255;//Custom Monitor Name
        const int MAX_SIZE_RUNG_COMMENT = 65535;//Rung Comment

        /// <summary>
        /// Inclusive address ranges of special data registers (SDR) and special internal relays
        /// (SIR) for the current PLC; every size or binary pass zeroes them and then refills them
        /// through GetRangeOfSDRSIR before the range checks run.
        /// </summary>
        private int minforSDR = 0;
        private int maxforSDR = 0;
        private int minforSIR = 0;
        private int maxforSIR = 0;

        /// <summary>
        /// Starts with an empty record list; nothing is read from it until a processing method has
        /// added at least one CrossReferenceInformation.
        /// </summary>
        public CrossReference()
        {
            crossReferenceInfo = new List<ICrossReferenceInformation>();
        }

        /// <summary>
        /// Returns the live list itself, so callers see later passes clear and refill it and any
        /// change they make affects the next binary pass.
        /// </summary>
        public List<ICrossReferenceInformation> GetCrossReferenceData
        {
            get { return crossReferenceInfo; }
        }

        /// <summary>
        /// Size pass for a function-block program: collects the diagram's records, keeps one record
        /// per symbol and adds each one's encoded tag and comment size to totalSize, counting
        /// operand type changes in nOpeTypes.
        /// </summary>
        public void ProcessAllCircuitsFromFBD(global::CommonInterfaces.IProgramEditor program, ref int totalSize, ref byte nOpeTypes, ISymbolTable symbolTable, bool isExclude)
        {
            // The range fields are cleared so values from an earlier PLC never survive if
            // GetRangeOfSDRSIR below cannot find a range.
            minforSDR = 0;
            maxforSDR = 0;
            minforSIR = 0;
            maxforSIR = 0;

            // Must run first: it clears crossReferenceInfo and puts all diagram records into entry
            // 0, which the next line reads.
            ProcessSymbolForFBD(program, symbolTable);
            // GroupBy keeps groups in the order each symbol first appears and Last picks the final
            // record of each group, so a symbol used in three blocks contributes one record, the
            // one from the block scanned last.
            List<ICrossReferenceData> crossReferenceDataList = GetCrossReferenceData[0].GroupBy(x => x.SymbolName).Select(g => g.Last()).ToList();
            // The SDR and SIR ranges have to be loaded before ProcessTagCommentForSelectedCRWData,
            // which compares parsed D and M addresses against them.
            GetRangeOfSDRSIR();
            foreach (var item in crossReferenceDataList)
            {
                // totalSize and nOpeTypes are passed by reference and grow with every record that
                // has a tag name or comment to store; records that return false add nothing.
                ProcessTagCommentForSelectedCRWData(item, symbolTable, isExclude, ref totalSize, ref nOpeTypes);
            }
        }

        /// <summary>
        /// Collects cross-reference records from every function block of the diagram into
        /// crossReferenceInfo[0] and rebuilds the shared device map with one entry per symbol, each
        /// listing where that symbol is used.
        /// </summary>
        public void ProcessSymbolForFBD(global::CommonInterfaces.IProgramEditor program, ISymbolTable symbolTable)
        {
            // A null program leaves both crossReferenceInfo and the device map untouched.
            if (program == null)
            {
                return;
            }

            //Clear Cross Referenced data for devices
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF_KeepTagAndComment();
            // The Keep call just above must come before AllClear, and RestoreTagAndComment at the
            // end must come after the map has been refilled, so the three calls stay in this order
            // around the scan.
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF_AllClear();

            cirucitDiagram = program as ICircuitDiagram;
            iSymbolTable = symbolTable;
            // Every record from this pass is labelled with this single localized name, since a
            // diagram is handled as one program.
            string mainProgramName = xmlResourceManager.GetMLString("MAIN_CIRCUIT_0", "Main Circuit");

            ITagValidator tagValidator = TagValidator.Instance;
            // The validator's static range list is cleared both before and after the scan, so
            // ranges collected while blocks build their records do not leak into other callers.
            tagValidator.ClearStaticTagRangeList();
            // Clearing and then adding exactly one entry is what makes index 0 valid for
            // ProcessAllCircuitsFromFBD and GetBinaryDataForTagAndCommentForFBD.
            crossReferenceInfo.Clear();

            ICrossReferenceInformation crossReferenceData = new CrossReferenceInformation();
            crossReferenceInfo.Add(crossReferenceData);

            // The dialog doubles as a cancel signal: once the user closes it, IsDisposed becomes
            // true and the loop below stops.
            ProgressDialog frmProgressDialog = new ProgressDialog(xmlResourceManager.GetMLString("CROSS_REFERENCE_0", "Cross Reference"));
            frmProgressDialog.Show();

            try
            {
                var data = from element in cirucitDiagram.FBPElements
                           where (element is IFunctionBlock)
                           select element;

                // Comment and key input blocks are left out, so they neither produce records nor
                // count toward the progress total.
                var filterData = data
                                .Where(element => element.FunctionBlockType != FBType.Comment)
                                .Where(a => a.FunctionBlockType != FBType.KeyInput);
                int i = 0;
                int count = filterData.Count();

                foreach (IFBEntity element in filterData)
                {
                    IFunctionBlock function = (IFunctionBlock)element;

                    // Blocks already scanned keep their records and device map entries when the
                    // scan is cancelled here; later blocks are simply not processed.
                    if (frmProgressDialog.IsDisposed)
                    {
                        break;
                    }

                    // The result is cast to the concrete CrossReferenceInformation so it can be
                    // indexed by position below.
                    CrossReferenceInformation crossReferenceInformation = (CrossReferenceInformation)function.GetCrossReferenceData(symbolTable, cirucitDiagram);
                    int count1 = crossReferenceInformation.Count;
                    // Progress is measured by blocks done before this one, using integer division:
                    // with 8 blocks, the block at i = 3 shows 300 / 8 = 37 percent. count is at
                    // least 1 here because the loop body only runs when there are elements.
                    frmProgressDialog.PercentCompleted = (i * 100) / (count);

                    for (int j = 0; j < count1; j++)
                    {
                        ICrossReferenceData itemData = crossReferenceInformation[j];

                        // Function-block records use program ID -1, the same value ladder records
                        // use for the main program.
                        itemData.ProgramID = -1;    //self programID -1
                        itemData.FBDProgramName = mainProgramName;
                        crossReferenceInfo[0].Add(itemData);

                        // Create clear info
                        if (!string.IsNullOrEmpty(itemData.SymbolName))
                        {
                            string deviceName = itemData.SymbolName;

                            IDevice_CrossREF deviceCrossRef = null;

                            Boolean existDevice = false;
                            // get device cross referenced table
                            if (!CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF.TryGetValue(deviceName.Replace(" ", ""), out deviceCrossRef))
                            {
                                // First sighting of this device: the map entry is keyed by the
                                // name with all spaces removed, so "D 100" and "D100" land in the
                                // same entry.
                                deviceCrossRef = new Device_CrossREF(deviceName);
                                deviceCrossRef.Key = deviceName.Replace(" ", ""); // remove spaces, 2 Operand Instructions
                                CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF.Add(deviceCrossRef.Key, deviceCrossRef);
                            }
                            else
                            {
                                existDevice = true;
                            }

                            // When the device already has an allocation number, its Key property
                            // is switched to that number without spaces; the dictionary entry
                            // itself stays under the space-free device name.
                            if (String.IsNullOrEmpty(deviceCrossRef.AllocationNo))
                            {
                                deviceCrossRef.Key = deviceCrossRef.Key.Replace(" ", "");
                            }
                            else
                            {
                                deviceCrossRef.Key = deviceCrossRef.AllocationNo.Replace(" ", "");
                            }

                            if (deviceCrossRef != null)
                            {
                                // only inrement if exists device ( all ready )
                                if (existDevice)
                                {
                                    // Used counts extra occurrences: the first record of a device
                                    // sets it to 0, and each later record in the same pass adds 1,
                                    // so a device used three times ends with Used = 2.
                                    deviceCrossRef.Used += 1;
                                }
                                else
                                {
                                    deviceCrossRef.Used = 0;
                                }

                                // only clear data if it is the first we've found this device
                                if (!existDevice)
                                {
                                    // The usage list is only emptied on the first hit of this
                                    // pass, so later hits add to the list instead of replacing it.
                                    deviceCrossRef.CrossRefList.Clear();
                                }

                                //  crInfo_item
                                CrossReference_CrossREF cr_crf = new CrossReference_CrossREF();

                                // Every usage entry is typed as an output bit, and that same value
                                // is OR-ed into the device's ColorCode below.
                                cr_crf.Type = (uint)global::Common.Defines.DeviceType.OutBit;
                                cr_crf.ProgramID = itemData.ProgramID;
                                cr_crf.ProgramName = itemData.ProgramName;
                                // Function-block usages have no rung, line or repeat count, so
                                // these fields get the shared unset value and the text columns get
                                // "-".
                                cr_crf.Rung = CrossReferenceGlobalFunctions.UnsetValueInt;
                                cr_crf.Line = CrossReferenceGlobalFunctions.UnsetValueInt;
                                cr_crf.Symbol = "-";
                                cr_crf.Operand = "-";
                                cr_crf.DataType = itemData.DataType;
                                cr_crf.Rep = CrossReferenceGlobalFunctions.UnsetValueInt;
                                cr_crf.Commented = "-";
                                cr_crf.PointX = itemData.Point.X;
                                cr_crf.PointY = itemData.Point.Y;
                                cr_crf.fbdPrgramName = itemData.FBDProgramName;
                                cr_crf.blockType = itemData.BlockType;
                                cr_crf.fbdDeviceAddress = itemData.DeviceAddress;
                                cr_crf.parameterName = itemData.Parameter;
                                cr_crf.fbdDataType = itemData.FBDDataType;

                                // The usage keeps the block's position and parameter details so
                                // the device map can point back to where the symbol appears in the
                                // diagram.
                                deviceCrossRef.CrossRefList.Add(cr_crf);

                                // ColorCode is a bit mask collecting the type bits of all usages
                                // of this device.
                                deviceCrossRef.ColorCode |= cr_crf.Type;
                            }
                        }
                    }

                    // i counts handled blocks only for the progress value; it does not index the
                    // records.
                    i++;
                }
            }
            catch
            {

            }
            finally
            {
                // Runs on success, cancel or any exception from the loop; the dialog is only
                // touched if the user has not already closed it.
                if (!frmProgressDialog.IsDisposed)
                {
                    frmProgressDialog.PercentCompleted = 100;
                    frmProgressDialog.Close();
                }
            }

            // Restore then runs even when the scan was cancelled, so devices found so far get
            // their stored tag names and comments back.
            tagValidator.ClearStaticTagRangeList();

            // Update CrossReferenced data for devices
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF_RestoreTagAndComment();
        }

        /// <summary>
        /// Binary pass for a function-block program. It does not rescan the diagram: it reads
        /// crossReferenceInfo[0] as left by the previous ProcessSymbolForFBD run, normally the size
        /// pass.
        /// </summary>
        private void GetBinaryDataForTagAndCommentForFBD(global::CommonInterfaces.IProgramEditor program, ISymbolTable symbolTable, ArrayList binaryData, bool isExcludeSIRDIR, ref byte nOpeTypes, ref int nOperands, List<byte> data, List<string> processedDevices)
        {
            // Same range reset and reload as the size pass, so exclusion of special registers uses
            // the current PLC's ranges.
            minforSDR = 0;
            maxforSDR = 0;
            minforSIR = 0;
            maxforSIR = 0;
            GetRangeOfSDRSIR();

            // Uses the same grouping as ProcessAllCircuitsFromFBD, one record per symbol, the last
            // one found, so the records written here are the ones counted there.
            var crossReferenceDataList = GetCrossReferenceData[0].GroupBy(x => x.SymbolName).Select(g => g.Last()).ToList();

            foreach (var item in crossReferenceDataList)
            {
                // processedDevices prevents a symbol from being written twice; the Count test only
                // saves a search while the list is still empty.
                if (processedDevices.Count > 0)
                {
                    if (processedDevices.Contains(item.SymbolName))
                    {
                        continue;
                    }
                }
                // A symbol is marked as processed only when a record was actually written for it;
                // skipped symbols stay unmarked.
                if (GetBinaryDataFromSelectedCRWData(item, symbolTable, isExcludeSIRDIR, ref nOpeTypes, ref nOperands, binaryData, data))
                {
                    processedDevices.Add(item.SymbolName);
                }
            }
        }

        /// <summary>
        /// Populate crossReferenceInfo and symbolTable objects
        /// </summary>
        /// <param name="ladder"></param>
        /// <param name="symbolTable"></param>
        public void ProcessSymbol(IProgram ladder, ISymbolTable symbolTable, int noOfPrograms, ProgressDialog progressDialog, int indexOfProgram, ICrossReferenceInformation crInfo)
        {
            // A null program returns at once, before any field is changed or the progress dialog
            // is touched.
            if (ladder == null)
            {
                return;
            }

            // iLadder must be set before CalculateRungIndex runs for the elements of this program.
            iLadder = ladder;
            iSymbolTable = symbolTable;
            string mainProgramName = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
            ITagValidator tagValidator = TagValidator.Instance;
            // Matching clear after the rung loop keeps validator ranges from one program out of
            // the next.
            tagValidator.ClearStaticTagRangeList();

            int rungElementCount = 0;
            bool isRungCommented = false;

            // startPercent is the dialog's value when this program starts, so each program's
            // progress is added on top of the programs already done.
            int startPercent = 0;

            if (progressDialog != null)
            {
                startPercent = progressDialog.PercentCompleted;
            }

            try
            {
                // The rung count is read once; rungs are fetched by index and null rungs are
                // skipped.
                int noOfRungs = ladder.RungList.Count;
                for (int i = 0; i < noOfRungs; i++)
                {
                    IRung rung = ladder.GetRung(i);

                    if (progressDialog.IsDisposed)
                    {
                        break;
                    }

                    if (rung != null)
                    {
                        rungElementCount = rung.GetRungElementCount();

                        // Rungs without elements add no records and do not advance startPercent.
                        if (rungElementCount == 0)
                        {
                            continue;
                        }

                        // Whether the whole rung is commented out decides how CalculateRungIndex
                        // fills the Commented and LineNumber columns for every record of this
                        // rung.
                        isRungCommented = rung.IsRungCommented();

                        for (int j = 0; j < rungElementCount; j++)
                        {
                            if (progressDialog != null)
                            {
                                // Each element's share is scaled by rung count and program count
                                // with integer division: with 4 programs, 10 rungs and a rung of 5
                                // elements, element j = 4 adds (400 / 5) / 10 / 4 = 2 percent to
                                // startPercent.
                                progressDialog.PercentCompleted = startPercent + ((j * 100) / rungElementCount) / noOfRungs / noOfPrograms;
                            }

                            IRungElement rungElement = rung.GetRungElement(j);

                            int coilType = rungElement.GetCoilType();

                            // END coils and label coils in the LBLPROGRAM to LBLCOMMON range
                            // produce no cross-reference records.
                            if (coilType == CoilTypes.ENDCOIL || (coilType >= CoilTypes.LBLPROGRAM && coilType <= CoilTypes.LBLCOMMON))
                            {
                                continue;
                            }

                            // This local shadows the field of the same name; the records come from
                            // the element itself, looked up against the symbol table.
                            CrossReferenceInformation crossReferenceInfo = (CrossReferenceInformation)rungElement.ProcessRungElement(symbolTable);
                            {
                                int count = crossReferenceInfo.Count;

                                for (int k = 0; k < count; k++)
                                {
                                    ICrossReferenceData crForRungElement = crossReferenceInfo[k];

                                    // The record is labelled by program kind: ID -1 means the main
                                    // program, otherwise subroutines and user-defined macros use
                                    // their display text.
                                    crForRungElement.ProgramID = ladder.ID;
                                    if (ladder.ID == -1)   //self programID
                                    {
                                        crForRungElement.ProgramName = mainProgramName;
                                    }
                                    else if (ladder is Subroutine)
                                    {
                                        crForRungElement.ProgramName = (ladder as ISubroutine).DisplayText;

                                    }
                                    else if (ladder is UserDefineMacro)
                                    {
                                        crForRungElement.ProgramName = (ladder as IUserDefineMacro).DisplayText;
                                    }
                                    else
                                    {
                                        // Records from any other program kind are dropped here:
                                        // they are neither added to crInfo nor entered in the
                                        // device map.
                                        continue;
                                    }

                                    // Fills RungIndex, Point, LineNumber and Commented on the
                                    // record, which must be done before the record is copied into
                                    // the device map below.
                                    CalculateRungIndex(i, rungElement, crForRungElement, isRungCommented);
                                    // Records go into the crInfo passed in by the caller, not into
                                    // the field, so the caller decides which entry of
                                    // crossReferenceInfo receives them.
                                    crInfo.Add(crForRungElement);

                                    // Create clear info
                                    if (!string.IsNullOrEmpty(crForRungElement.SymbolName))
                                    {
                                        string deviceName = crForRungElement.SymbolName;

                                        IDevice_CrossREF deviceCrossRef = null;

                                        Boolean existDevice = false;
                                        // get device cross referenced table
                                        if (!CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF.TryGetValue(deviceName.Replace(" ", ""), out deviceCrossRef))
                                        {
                                            // A device not yet in the map gets a new entry keyed
                                            // by its name without spaces, the same key form used
                                            // for the lookup above.
                                            deviceCrossRef = new Device_CrossREF(deviceName);
                                            deviceCrossRef.Key = deviceName.Replace(" ", ""); // remove spaces, 2 Operand Instructions
                                            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF.Add(deviceCrossRef.Key, deviceCrossRef);
                                        }
                                        else
                                        {
                                            existDevice = true;
                                        }

                                        // Only the entry's Key property takes the allocation
                                        // number form; lookups in this pass still use the
                                        // space-free device name.
                                        if (String.IsNullOrEmpty(deviceCrossRef.AllocationNo))
                                        {
                                            deviceCrossRef.Key = deviceCrossRef.Key.Replace(" ", "");
                                        }
                                        else
                                        {
                                            deviceCrossRef.Key = deviceCrossRef.AllocationNo.Replace(" ", "");
                                        }

                                        if (deviceCrossRef != null)
                                        {
                                            // only inrement if exists device ( all ready )
                                            if (existDevice)
                                            {
                                                // The first hit of a device in a full pass sets Used
                                                // to 0, and each further hit, from any program of
                                                // the same pass, adds 1.
                                                deviceCrossRef.Used += 1;
                                            }
                                            else
                                            {
                                                deviceCrossRef.Used = 0;
                                            }

                                            // only clear data if it is the first we've found this device
                                            if (!existDevice)
                                            {
                                                deviceCrossRef.CrossRefList.Clear();
                                            }

                                            //  crInfo_item
                                            CrossReference_CrossREF cr_crf = new CrossReference_CrossREF();

                                            cr_crf.Type = (uint)global::Common.Defines.DeviceType.OutBit;
                                            cr_crf.ProgramID = crForRungElement.ProgramID;
                                            cr_crf.ProgramName = crForRungElement.ProgramName;
                                            // A RungIndex of -1 marks a record without a rung; it
                                            // is stored as the shared unset value, otherwise as
                                            // the 1-based rung number set by CalculateRungIndex.
                                            cr_crf.Rung = crForRungElement.RungIndex == -1 ? CrossReferenceGlobalFunctions.UnsetValueInt : crForRungElement.RungIndex;
                                            // LineNumber and RepeatCount are text and may hold
                                            // "-", so they are converted through ConvertToInt
                                            // instead of being parsed directly.
                                            cr_crf.Line = CrossReferenceGlobalFunctions.ConvertToInt(crForRungElement.LineNumber);
                                            cr_crf.Symbol = crForRungElement.Symbol;
                                            cr_crf.Operand = crForRungElement.OperandPrompt;
                                            cr_crf.DataType = crForRungElement.DataType;
                                            cr_crf.Rep = CrossReferenceGlobalFunctions.ConvertToInt(crForRungElement.RepeatCount);
                                            cr_crf.Commented = crForRungElement.Commented;
                                            cr_crf.PointX = crForRungElement.Point.X;
                                            cr_crf.PointY = crForRungElement.Point.Y;
                                            cr_crf.fbdPrgramName = crForRungElement.FBDProgramName;
                                            cr_crf.blockType = crForRungElement.BlockType;
                                            cr_crf.fbdDeviceAddress = crForRungElement.DeviceAddress;
                                            // For ladder usages the parameter name field is filled
                                            // from FBDProgramName.
                                            cr_crf.parameterName = crForRungElement.FBDProgramName;
                                            cr_crf.fbdDataType = crForRungElement.FBDDataType;

                                            deviceCrossRef.CrossRefList.Add(cr_crf);

                                            deviceCrossRef.ColorCode |= cr_crf.Type;
                                        }
                                    }
                                }
                            }

                            // Empties the collection returned for this element after its records
                            // have been copied into crInfo; the field named crossReferenceInfo is
                            // not affected.
                            crossReferenceInfo.Clear();
                        }

                        // After each non-empty rung the current progress becomes the base for the
                        // next rung, so the small per-element steps add up.
                        startPercent = progressDialog.PercentCompleted;
                    }
                }
            }
            catch (Exception exception)
            {
                // On any failure the dialog is closed, the message is written to the console and
                // the exception is thrown again for the caller.
                progressDialog.Close();
                Console.WriteLine(exception.Message);
                throw exception;
            }
            finally
            {
                if (progressDialog != null)
                {
                    if (!progressDialog.IsDisposed)
                    {
                        // However the loop ended, progress is set to the end of this program's
                        // share: program index 1 of 4 gives (2 × 100) / 4 = 50 percent.
                        int percent = (indexOfProgram + 1);
                        progressDialog.PercentCompleted = ((percent) * 100 / noOfPrograms);
                    }
                }
            }
            tagValidator.ClearStaticTagRangeList();
        }


        /// <summary>
        /// Populate crossReferenceInfo and symbolTable objects
        /// </summary>
        /// <param name="ladder"></param>
        /// <param name="symbolTable"></param>
        public void ProcessSymbol(IProgram ladder, ISymbolTable symbolTable, int noOfPrograms, ProgressDialog progressDialog, int indexOfProgram, ICrossReferenceInformation crInfo, List<UsedDeviceAddress> operands)
        {
            // Overload for device addresses used outside rungs, such as settings sections; each
            // UsedDeviceAddress becomes one record in crInfo and one usage in the device map.
            iLadder = ladder;
            iSymbolTable = symbolTable;

            int startPercent = 0;

            if (progressDialog != null)
            {
                startPercent = progressDialog.PercentCompleted;
            }

            try
            {
                // An empty operand list adds nothing and skips the division below, since the loop
                // body never runs.
                for (int i = 0; i < operands.Count; i++)
                {
                    if (progressDialog != null)
                    {
                        // Progress here is split only by program count: with 12 operands and 5
                        // steps in total, operand i = 6 adds (600 / 12) / 5 = 10 percent to the
                        // start value.
                        progressDialog.PercentCompleted = startPercent + ((i * 100) / operands.Count) / noOfPrograms;
                    }

                    ICrossReferenceData crossRefData = new CrossReferenceData();

                    // The tag name and comment come from the symbol table by allocation number;
                    // with no matching symbol the allocation number itself is shown as the tag
                    // name and the comment is empty.
                    ISymbol curSymbol = symbolTable.GetSymbolFromAllocationNumber(operands[i].AllocationNo);

                    if (curSymbol != null)
                    {
                        crossRefData.Comment = curSymbol.GetComment();
                        crossRefData.TagName = curSymbol.GetTagName(false);
                    }
                    else
                    {
                        // Empty rather than null, so later checks such as Equals(string.Empty) on
                        // the comment do not fail.
                        crossRefData.Comment = string.Empty;
                        crossRefData.TagName = operands[i].AllocationNo;
                    }

                    crossRefData.ProgramID = ladder.ID;

                    crossRefData.ProgramName = operands[i].Location;

                    crossRefData.Commented = "-";

                    crossRefData.LineNumber = operands[i].LineNo;

                    crossRefData.DataType = operands[i].DataType.ToString();

                    crossRefData.OperandPrompt = "-";

                    crossRefData.RepeatCount = "-";

                    crossRefData.Symbol = "-";

                    crossRefData.SymbolName = operands[i].AllocationNo;

                    crossRefData.Point = new Point(0, 0);

                    // These records have no rung, so -1 is stored, the same marker the rung-based
                    // overload turns into the unset value.
                    crossRefData.RungIndex = -1;

                    // All sections of one ProcessSymbolSettings call add to the same crInfo
                    // object, so their records end up in one entry.
                    crInfo.Add(crossRefData);

                    // Create clear info
                    if (!string.IsNullOrEmpty(crossRefData.SymbolName))
                    {
                        string deviceName = crossRefData.SymbolName;

                        IDevice_CrossREF deviceCrossRef = null;

                        Boolean existDevice = false;
                        // get device cross referenced table
                        if (!CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF.TryGetValue(deviceName.Replace(" ", ""), out deviceCrossRef))
                        {
                            // Same device map update as in the rung-based overload: new devices
                            // start with Used = 0 and an empty usage list, repeats add 1 to Used.
                            deviceCrossRef = new Device_CrossREF(deviceName);
                            deviceCrossRef.Key = deviceName.Replace(" ", ""); // remove spaces, 2 Operand Instructions
                            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF.Add(deviceCrossRef.Key, deviceCrossRef);
                        }
                        else
                        {
                            existDevice = true;
                        }

                        if (String.IsNullOrEmpty(deviceCrossRef.AllocationNo))
                        {
                            deviceCrossRef.Key = deviceCrossRef.Key.Replace(" ", "");
                        }
                        else
                        {
                            // The Key property switches to the allocation number without spaces
                            // when one is set; the dictionary entry keeps its original key.
                            deviceCrossRef.Key = deviceCrossRef.AllocationNo.Replace(" ", "");
                        }

                        if (deviceCrossRef != null)
                        {
                            // only inrement if exists device ( all ready )
                            if (existDevice)
                            {
                                // Settings usages count toward the same Used value as rung usages
                                // of the same device within one full pass.
                                deviceCrossRef.Used += 1;
                            }
                            else
                            {
                                deviceCrossRef.Used = 0;
                            }

                            // only clear data if it is the first we've found this device
                            if (!existDevice)
                            {
                                deviceCrossRef.CrossRefList.Clear();
                            }

                            //  crInfo_item
                            CrossReference_CrossREF cr_crf = new CrossReference_CrossREF();

                            cr_crf.Type = (uint)global::Common.Defines.DeviceType.OutBit;
                            cr_crf.ProgramID = crossRefData.ProgramID;
                            cr_crf.ProgramName = crossRefData.ProgramName;
                            cr_crf.Rung = CrossReferenceGlobalFunctions.UnsetValueInt;
                            cr_crf.Line = CrossReferenceGlobalFunctions.UnsetValueInt;
                            cr_crf.Symbol = "-";
                            cr_crf.Operand = "-";
                            cr_crf.DataType = crossRefData.DataType;
                            cr_crf.Rep = CrossReferenceGlobalFunctions.UnsetValueInt;
                            cr_crf.Commented = "-";
                            cr_crf.PointX = crossRefData.Point.X;
                            cr_crf.PointY = crossRefData.Point.Y;
                            cr_crf.fbdPrgramName = crossRefData.FBDProgramName;
                            cr_crf.blockType = crossRefData.BlockType;
                            cr_crf.fbdDeviceAddress = crossRefData.DeviceAddress;
                            cr_crf.parameterName = crossRefData.FBDProgramName;
                            cr_crf.fbdDataType = crossRefData.FBDDataType;

                            deviceCrossRef.CrossRefList.Add(cr_crf);

                            deviceCrossRef.ColorCode |= cr_crf.Type;
                        }
                    }

                }

            }
            catch (Exception exception)
            {
                if (progressDialog != null)
                {
                    progressDialog.Close();
                }

                Console.WriteLine(exception.Message);
                throw exception;
            }
            finally
            {
                // As in the rung-based overload, progress ends at the end of this step's share,
                // here (indexOfProgram + 1) × 100 / noOfPrograms.
                if (progressDialog != null)
                {
                    if (!progressDialog.IsDisposed)
                    {
                        int percent = (indexOfProgram + 1);
                        progressDialog.PercentCompleted = ((percent) * 100 / noOfPrograms);
                    }
                }
            }
        }

        /// <summary>
        /// Populate crossReferenceInfo and symbolTable objects
        /// </summary>
        /// <param name="mainProgram"></param>
        /// <param name="symbolTable"></param>
        public List<ICrossReferenceInformation> ProcessSymbolAll(ILadder mainProgram, ISymbolTable symbolTable)
        {
            //Clear Cross Referenced data for devices
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF_KeepTagAndComment();
            // AllClear runs before the null check, so a null main program still leaves the device
            // map emptied.
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF_AllClear();

            List<ICrossReferenceInformation> crInfoList = new List<ICrossReferenceInformation>();
            // A null program returns an empty list and does not touch crossReferenceInfo.
            if (mainProgram == null)
            {
                return crInfoList;
            }
            ProgressDialog frmProgressDialog = new ProgressDialog(xmlResourceManager.GetMLString("CROSS_REFERENCE_0", "Cross Reference"));
            frmProgressDialog.Show();

            int idx = 0;

            /* So that the operand count in the Cross Reference for built-in functions is not 0 when a Twido program file is generated. */
            int noOfPrograms = (from p in mainProgram.AllPrograms
                                select p).Count();

            // The PLC type decides whether settings sections are scanned and how many extra
            // progress steps they need.
            EnumPLCTypes plcType = mainProgram.GetPlc().GetPLCType();

            // Settings sections are added to the step count so the progress bar reaches its end
            // only after ProcessSymbolSettings has run as well.
            if (GlobalFunctions.IsEnableDeviceUsageCountCrossRef(plcType))
            {
                noOfPrograms += GetProcessSymbolSettingsCount(plcType);
            }

            // The field list is cleared so that its indexes line up with idx: entry idx is added
            // right before program idx is processed.
            this.crossReferenceInfo.Clear();

            // Programs are handled in AllPrograms order, and idx is both the position in
            // crossReferenceInfo and the progress step index.
            foreach (IProgram program in mainProgram.AllPrograms)
            {
                // A closed dialog stops the loop; programs not yet reached get no entry in either
                // list.
                if (frmProgressDialog.IsDisposed)
                    break;
                ICrossReferenceInformation crossReferenceData = new CrossReferenceInformation();
                this.crossReferenceInfo.Add(crossReferenceData);

                // The new entry is passed as the target, so this call fills
                // crossReferenceInfo[idx] directly.
                ProcessSymbol(program, symbolTable, noOfPrograms, frmProgressDialog, idx, this.crossReferenceInfo[idx]);
                List<ICrossReferenceInformation> crossReferenceInfo = GetCrossReferenceData;
                // The returned list holds the same entry objects as the field, not copies.
                crInfoList.Add(crossReferenceInfo[idx]);

                idx++;
            }

            // The settings step runs even if the dialog was closed during the program loop.
            if (GlobalFunctions.IsEnableDeviceUsageCountCrossRef(plcType))
            {
                // idx is passed by reference, so each settings section takes the next progress
                // step after the last program.
                ICrossReferenceInformation mainProgramInfo = ProcessSymbolSettings(mainProgram, symbolTable, noOfPrograms, frmProgressDialog, ref idx);
                this.crossReferenceInfo.Add(mainProgramInfo);
                crInfoList.Add(mainProgramInfo);
            }

            // The dialog is only updated and closed if the user has not closed it already.
            if (!frmProgressDialog.IsDisposed)
            {
                frmProgressDialog.PercentCompleted = 100;
                frmProgressDialog.Close();
            }

            // Update CrossReferenced data for devices
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF_RestoreTagAndComment();

            return crInfoList;
        }

        /// <summary>
        /// Must equal the number of ProcessSymbol calls ProcessSymbolSettings makes for this PLC
        /// type: one for the PLC settings, one per enabled section, and two each for FTP (client
        /// and server) and email (messages and address book). A PLC with only script and FTP
        /// enabled gives 1 + 1 + 2 = 4 steps.
        /// </summary>
        private int GetProcessSymbolSettingsCount(EnumPLCTypes plcType)
        {
            return
                1 +//PLC Setting
                 (GlobalFunctions.IsEnableScript(plcType) ? 1 : 0) + //script
                 (GlobalFunctions.IsEnableRemoteHost(plcType) ? 1 : 0) + //remote host
                 (GlobalFunctions.IsEnableFTP(plcType) ? 2 : 0) + //FTP
                 (GlobalFunctions.IsEnableBACnetIP(plcType) ? 1 : 0) + //BACNET IP
                 (GlobalFunctions.IsEnableEtherNetIP(plcType) ? 1 : 0) + //Ethernet IP
                 (GlobalFunctions.IsEnableRecipe(plcType) ? 1 : 0) + //Recipe
                 (GlobalFunctions.IsEnableEmail(plcType) ? 2 : 0) + //Supervisor and Client
                 (GlobalFunctions.IsEnablePIDModule(plcType) ? 1 : 0) +
                 (GlobalFunctions.IsEnableMQTTSettings(plcType) ? 1 : 0) +
                 (GlobalFunctions.IsEnableMCProtocol(plcType) ? 1 : 0);
        }

        /// <summary>
        /// Runs the address-list ProcessSymbol once per settings section enabled for this PLC type,
        /// all into one new CrossReferenceInformation, and returns it; indexOfProgram advances by
        /// one per call and keeps counting after the caller returns.
        /// </summary>
        public ICrossReferenceInformation ProcessSymbolSettings(ILadder mainProgram, ISymbolTable symbolTable, int noOfPrograms, ProgressDialog progressDialog, ref int indexOfProgram)
        {
            // One shared entry for all settings sections, so callers append it to
            // crossReferenceInfo as a single extra entry.
            ICrossReferenceInformation crInfo = new CrossReferenceInformation();
            EnumPLCTypes plcType = mainProgram.GetPlc().GetPLCType();
            // The function area settings are always scanned, matching the fixed 1 in
            // GetProcessSymbolSettingsCount.
            ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo,
                mainProgram.GetPlc().GetFunctionAreaSettings().GetUsedDeviceAddress(mainProgram));

            if (GlobalFunctions.IsEnableScript(plcType))
                ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo,
                    mainProgram.ScriptTable.GetUsedDeviceAddress());

            if (GlobalFunctions.IsEnableRemoteHost(plcType))
                ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo,
                    mainProgram.RemoteHostList.GetUsedDeviceAddress(mainProgram));

            if (GlobalFunctions.IsEnableFTP(plcType))
            {
                ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo,
                    mainProgram.FTPClientSetting.GetUsedDeviceAddress(mainProgram));
                ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo,
                    mainProgram.FTPServerList.GetUsedDeviceAddress());
            }

            if (GlobalFunctions.IsEnableBACnetIP(plcType))
                ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo,
                    mainProgram.BACnetIPDataTableData.GetUsedDeviceAddress());

            if (GlobalFunctions.IsEnableEtherNetIP(plcType))
                ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo,
                    mainProgram.EtherNetIPDataTableData.GetUsedDeviceAddress());

            if (GlobalFunctions.IsEnableRecipe(plcType))
                ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo,
                    mainProgram.RecipeBlockList.GetUsedDeviceAddress(mainProgram));

            if(GlobalFunctions.IsEnableEmail(plcType))
            {
                ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo,
                    mainProgram.Emails.GetUsedDeviceAddress(mainProgram));
                ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo,
                    mainProgram.EmailAddressBook.GetUsedDeviceAddress());
            }

            if(GlobalFunctions.IsEnablePIDModule(plcType))
            {
                // Addresses of every PID module across all expansion module groups are merged into
                // one list, so all PID modules together take a single progress step.
                List<UsedDeviceAddress> usedDeviceAddresses = new List<UsedDeviceAddress>();
                // Modules that are not FC6APIDModule are skipped by the as-cast null check.
                foreach (var item in mainProgram.FC6AExpansionModulesInfo.FC6AExpansionModuleList)
                {
                    foreach (var expansionModule in item)
                    {
                        FC6APIDModule pidModule = expansionModule as FC6APIDModule;
                        if (pidModule != null)
                        {
                            usedDeviceAddresses.AddRange(pidModule.PIDModuleBlock.GetUsedDeviceAddress());
                        }
                    }
                }

                ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo, usedDeviceAddresses);
            }

            if (GlobalFunctions.IsEnableMQTTSettings(plcType))
            {
                ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo, mainProgram.MQTT.GetUsedDeviceAddress());
            }
            if (GlobalFunctions.IsEnableMCProtocol(plcType))
            {
                // Addresses from every protocol table are merged into one list and processed as
                // one step.
                var Operands=new List<UsedDeviceAddress>();
                foreach (var item in mainProgram.PLCProtocolTableList)
                {
                    Operands.AddRange(item.GetUsedDeviceAddress());
                }
                ProcessSymbol(mainProgram, symbolTable, noOfPrograms, progressDialog, indexOfProgram++, crInfo, Operands);
            }

            return crInfo;
        }

        /// <summary>
        /// Looks up the symbol for an allocation number: returns its tag name and comment, or the
        /// allocation number itself with an empty comment when no symbol exists.
        /// </summary>
        private string FindTagNameAndComment(string allocationNumber, ISymbolTable symbolTable, out string strComment)
        {
            ISymbol tagSymbol = symbolTable.GetSymbolFromAllocationNumber(allocationNumber);
            strComment = string.Empty;

            if (tagSymbol != null)
            {
                strComment = tagSymbol.GetComment();
                return tagSymbol.GetTagName(false); ;
            }
            return allocationNumber;
        }

        /// <summary>
        /// Calculate Rung Index 
        /// </summary>
        /// <param name="selectedRungIndex"></param>
        /// <param name="rungElement"></param>
        public void CalculateRungIndex(int selectedRungIndex, IRungElement rungElement, ICrossReferenceData data, bool isRungCommented)
        {
            //get rung position ie row and column
            Point rungPosition = rungElement.StartPosition;

            // StartPosition gives the element's column in X and row in Y inside the rung grid.
            int row = rungPosition.Y;
            int column = rungPosition.X;

            // A row of -1 means no row inside the rung is known; row and column are then replaced
            // with fallback values.
            if (row.Equals(-1))
            {
                row = selectedRungIndex;
                column++;
            }

            // The rung index stored on the record is 1-based: loop index 0 becomes rung 1.
            selectedRungIndex++;	// 1 based index
            column++;				// 1 based index

            data.RungIndex = selectedRungIndex;

            // OperandIndex numbers the boxes of a multi-box instruction one after another, left to
            // right and then down.
            int operandIndex = data.OperandIndex;              // 1 based index - continuous instruction box number
            // The box is located by wrapping OperandIndex over the element's width: at start (2,1)
            // with width 3, index 4 gives (2 + 1, 1 + 1) = (3, 2).
            Point pos = new Point(rungPosition.X + operandIndex % rungElement.GetRungElementSize().Width, rungPosition.Y + operandIndex / rungElement.GetRungElementSize().Width);

            // An index that lands below the element's last row falls back to the element's first
            // row: with height 2 and index 7 the row would be 1 + 2 = 3, and 3 − 1 = 2 is more
            // than 1, so the row becomes 1.
            if (pos.Y - rungElement.StartPosition.Y > rungElement.GetRungElementSize().Height - 1) // 0 based index
            {
                pos.Y = rungElement.StartPosition.Y; 	// 0 based index
            }

            // Get rung number from calulated rung index and add the row no to calculate the line number.
            row = (int)iLadder.GetRung(selectedRungIndex - 1).StartLineNumber + pos.Y;

            data.Point = pos;

            // The line shown is the rung's StartLineNumber plus the box's row; records in a
            // commented-out rung show "Commented" and "-" as line number instead.
            if (isRungCommented)
            {
                data.Commented = "Commented";
                data.LineNumber  = "-";
            }
            else
            {
                data.Commented = "-";
                data.LineNumber = row.ToString(); 
            }
        }

        /// <summary>
        /// Works out register operands for a high-speed counter instruction from the instance
        /// number in operand 0; the values depend on whether the PLC is a brick or book type.
        /// </summary>
        private void ProcessHSCRFOperand(IRungElement iRungElement, int operandNumber, int rungIndex, int nOccupiedOperands, int nRepeats, EnumDataTypes enumDataTypes)
        {
            //By default 16 bit current value
            string currentValue = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8060";

            //Get instance number of High-Speed Counter.
            short a = Convert.ToInt16(GlobalFunctions.GetAllocationNumberFromOperand(iRungElement.GetOperand(0)));

            // The operand starts at the default current-value register and can be stepped forward
            // from there.
            MonitorOperand mon = new MonitorOperand(currentValue);

            // So that the Cross Reference is displayed for HSCR/HSC/HSCRF
            if (iLadder.GetPlc().IsFc5aBrick())
            {
                // For brick PLCs the operand is stepped by two per instance above the first:
                // instance 3 increments it by (3 − 1) × 2 = 4.
                string currentValue1 = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8045";
                mon.IncrementOperand((uint)(a - 1) * 2);
                string checkValue = mon.OperandString;
            }
            else if (iLadder.GetPlc().IsFc5aBook())
            {
                // For book PLCs only instances 1 to 4 select another register; any other instance
                // number keeps the default value.
                switch (a)
                {
                    case 1:
                        currentValue = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8210";
                        break;
                    case 2:
                        currentValue = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8218";
                        break;
                    case 3:
                        currentValue = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8222";
                        break;
                    case 4:
                        currentValue = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + "8226";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Get the SDR SIR Range
        /// </summary>
        /// <returns></returns>
        private void GetRangeOfSDRSIR()
        {
            // Reads the current PLC's tag ranges; First throws when the list has no range of the
            // requested type.
            List<PLCRange> tagRangeList = ConfigurationManager.Instance.GetTagRangeForCurrentPLC();
            // Start and end are both inclusive: the checks later use >= StartRange and <=
            // EndRange.
            PLCRange tempRange = tagRangeList.Where(x => x.OperandType == EnumOperandTypes.SpecialInternalRelay).First();

            if (tempRange != null)
            {
                minforSIR = (int)tempRange.StartRange;
                maxforSIR = (int)tempRange.EndRange;
            }

            // The same list is searched again for the special data register range, which sets
            // minforSDR and maxforSDR.
            tempRange = tagRangeList.Where(x => x.OperandType == EnumOperandTypes.SpecialDataRegister).First();

            if (tempRange != null)
            {
                minforSDR = (int)tempRange.StartRange;
                maxforSDR = (int)tempRange.EndRange;
            }
        }

        /// <summary>
        /// Size pass for one record: returns true and adds the record's encoded size to totalSize
        /// when it has a tag name or comment to store; returns false, adding nothing, when it is
        /// skipped or has nothing to store.
        /// </summary>
        private bool ProcessTagCommentForSelectedCRWData(ICrossReferenceData item, ISymbolTable symbolTable, bool isExclude, ref int totalSize, ref byte nOpeTypes)
        {
            int byteSize = 0;
            // Process tag name
            string tmpTagName = item.TagName;
            // Comment and allocation number are looked up again by tag name, so the current symbol
            // table counts, not the text stored on the record.
            string tmpComment = symbolTable.GetComment(tmpTagName);
            string tmpAllocNum = symbolTable.GetAllocationNumber(tmpTagName);
            bool isTValue = false;
            // Records whose tag does not resolve to a valid allocation number are skipped.
            if (!GlobalFunctions.IsValidAllocationNumber(tmpAllocNum))   // because of operand_integercomponent built-func
            {
                return false;
            }

            // Indexed (indirect) addresses are not stored, so they return false here.
            if (GlobalFunctions.IsValidIndirectionAllocationNumber(tmpAllocNum)) // are written by an index format
            {
                return false;
            }

            // Only D and M addresses are checked against the special ranges; any other prefix
            // leaves isTValue false.
            string sf = tmpAllocNum.Substring(0, 1);
            if (sf.Equals("D"))
            {
                // The operand type is taken from the record's SymbolName, while the digits are cut
                // from the allocation number looked up above.
                if (GlobalFunctions.GetOperandTypeFromAllocationNumber(item.SymbolName) == EnumOperandTypes.BIT_OF_DWORD)
                {
                    // For a bit of a double word the leading letter and the last three characters
                    // are dropped before parsing; otherwise only the leading letter is dropped.
                    sf = tmpAllocNum.Substring(1, tmpAllocNum.Length - 4);
                }
                else
                {
                    sf = tmpAllocNum.Substring(1, tmpAllocNum.Length - 1);
                }
                // int.Parse throws if the remaining text is not a plain number, which ends the
                // whole pass with that exception.
                int addr = int.Parse(sf);
                // With an SDR range of, for example, 8000 to 8499, "D8010" parses to 8010 and
                // counts as special; the range is inclusive at both ends.
                if (addr >= minforSDR && addr <= maxforSDR)
                {
                    isTValue = true;
                }
                else
                {
                    isTValue = false;
                }
            }
            else if (sf.Equals("M"))
            {
                // M addresses are checked against the SIR range in the same way, for example
                // "M8005" parses to 8005.
                sf = tmpAllocNum.Substring(1, tmpAllocNum.Length - 1);
                int addr = int.Parse(sf);
                if (addr >= minforSIR && addr <= maxforSIR)
                {
                    isTValue = true;
                }
                else
                {
                    isTValue = false;
                }
            }

            // A tag name equal to the allocation number is not stored, since it adds nothing to
            // the address.
            if (tmpTagName != string.Empty && tmpTagName != tmpAllocNum)
            {
                // A special register is only left out when isExclude is true; with isExclude false
                // everything is counted.
                if (!isTValue || !isExclude)
                {
                    byteSize++;
                    int tagNameLength = System.Text.Encoding.UTF8.GetByteCount(tmpTagName);
                    if (MAX_SIZE_TAGNAME < tagNameLength)
                    {
                        tagNameLength = MAX_SIZE_TAGNAME;
                    }
                    byteSize = byteSize + tagNameLength;
                }
            }

            // Each stored text costs one length byte plus its UTF-8 length capped at 255, so a
            // 300-byte comment adds 1 + 255 = 256.
            if (!tmpComment.Equals(string.Empty))
            {
                if (!isTValue || !isExclude)
                {
                    byteSize++;
                    int mainComLen = System.Text.Encoding.UTF8.GetByteCount(tmpComment);
                    if (mainComLen > MAX_SIZE_COMMENT)
                    {
                        mainComLen = MAX_SIZE_COMMENT;
                    }
                    byteSize = byteSize + mainComLen;
                }
            }

            // A record with neither a tag name nor a comment to store is not counted and not
            // marked as processed by the caller.
            if (byteSize == 0)
            {
                return false;
            }

            // The 3 bytes are a 2-byte address and a 1-byte flag field, plus 2 more address bytes
            // for ladder programs when the structure uses 4-byte addresses, matching what
            // GetBinaryDataFromSelectedCRWData writes for each record.
            byteSize += 3;	// 2byte(operand) + 1byte(specification of size)
            if (!GlobalFunctions.IsFBDProgram() && PLCTypeDependentFunctionality.Instance.GetSizeOfAddressForTagNamesAndCommentsInCMTStruct() == 4)
            {
                byteSize += 2;
            }
            // Example: a 5-byte tag name and a 10-byte comment give 6 + 11 + 3 = 20 bytes, or 22
            // when addresses take 4 bytes in a ladder program.
            totalSize = totalSize + byteSize;

            // add to the number of operand types
            if (tmpAllocNum.IndexOf(".") >= 0)
            {
                // Addresses with a dot are cut to the text ending two characters before the dot,
                // and that prefix is what decides the operand type below.
                tmpAllocNum = tmpAllocNum.Substring(0, tmpAllocNum.IndexOf(".") - 1);
            }

            // nOpeTypes counts type changes between consecutive counted records, so records must
            // come in the same order as in the binary pass for the count to fit the written data.
            if (GlobalFunctions.GetOperandType(tmpAllocNum) != opeType)
            {
                nOpeTypes += 1;
                opeType = GlobalFunctions.GetOperandType(tmpAllocNum);
            }

            return true;
        }

        /// <summary>
        /// Size pass for a ladder program: rebuilds crossReferenceInfo and the device map program
        /// by program, as ProcessSymbolAll does, and adds the encoded size of each distinct,
        /// uncommented symbol to totalSize.
        /// </summary>
        private void ProcessAllProgramsFromLadder(global::CommonInterfaces.IProgramEditor program, ref int totalSize, ref byte nOpeTypes, ISymbolTable symbolTable, bool isExclude)
        {
            // Range fields are zeroed and reloaded before any record is sized, because
            // ProcessTagCommentForSelectedCRWData compares against them.
            minforSDR = 0;
            maxforSDR = 0;
            minforSIR = 0;
            maxforSIR = 0;

            // The editor is expected to be an ILadder; AllPrograms and GetPlc are read from it
            // below.
            ILadder mainProgram = program as ILadder;
            GetRangeOfSDRSIR();
            //Clear Cross Referenced data for devices
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF_KeepTagAndComment();
            // As in ProcessSymbolAll, Keep comes first, AllClear empties the map, and Restore
            // after the loops puts back stored tag names and comments.
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF_AllClear();
            // Shared across all programs and the settings entry, so a symbol used in several
            // programs is sized only once.
            List<string> processedDevices = new List<string>();

            ProgressDialog frmProgressDialog = new ProgressDialog(xmlResourceManager.GetMLString("CROSS_REFERENCE_0", "Cross Reference"));
            frmProgressDialog.Show();

            int idx = 0;
            // noOfPrograms counts programs plus settings sections, so the progress steps cover
            // both loops.
            int noOfPrograms = (from p in mainProgram.AllPrograms
                                select p).Count();

            EnumPLCTypes plcType = mainProgram.GetPlc().GetPLCType();

            if (GlobalFunctions.IsEnableDeviceUsageCountCrossRef(plcType))
            {
                noOfPrograms += GetProcessSymbolSettingsCount(plcType);
            }

            // This refill of the field is what the later binary pass reads, so the size pass must
            // run before GetBinaryDataForTagAndComment.
            this.crossReferenceInfo.Clear();

            foreach (IProgram item in mainProgram.AllPrograms)
            {
                if (frmProgressDialog.IsDisposed)
                    break;

                // Entry idx is added right before program idx is processed, keeping field indexes
                // and idx in step.
                ICrossReferenceInformation crossReferenceInfo1 = new CrossReferenceInformation();
                this.crossReferenceInfo.Add(crossReferenceInfo1);
                ProcessSymbol(item, symbolTable, noOfPrograms, frmProgressDialog, idx, this.crossReferenceInfo[idx]);
                // Commented-out usages are dropped, duplicates merged by tag name and the rest
                // sorted by symbol name; GetBinaryDataForTagAndCommentForLadder applies the same
                // three steps, so both passes see records in the same order.
                ICrossReferenceInformation crossReferenceInformation = this.GetCrossReferenceData[idx].GetUncommentedCrossReference().GetDistinctTagNames();
                crossReferenceInformation.SortBySymbolName();

                for (int crossRefCount = 0; crossRefCount < crossReferenceInformation.Count; crossRefCount++)
                {
                    // Symbols already counted for an earlier program are skipped so they are not
                    // counted twice.
                    if (processedDevices.Count > 0)
                    {
                        if (processedDevices.Contains(crossReferenceInformation[crossRefCount].SymbolName))
                        {
                            continue;
                        }
                    }
                    if (ProcessTagCommentForSelectedCRWData(crossReferenceInformation[crossRefCount], symbolTable, isExclude, ref totalSize, ref nOpeTypes))
                    {
                        processedDevices.Add(crossReferenceInformation[crossRefCount].SymbolName);
                    }
                }

                idx++;
            }

            // The settings entry is added to the field as well, so the binary pass writes settings
            // symbols too.
            if (GlobalFunctions.IsEnableDeviceUsageCountCrossRef(plcType))
            {
                ICrossReferenceInformation mainProgramInfo = ProcessSymbolSettings(mainProgram, symbolTable, noOfPrograms, frmProgressDialog, ref idx);
                this.crossReferenceInfo.Add(mainProgramInfo);
                // The filtered and sorted copy is used only for sizing; the unfiltered entry stays
                // in the field for the binary pass to filter again.
                mainProgramInfo = mainProgramInfo.GetUncommentedCrossReference().GetDistinctTagNames();
                mainProgramInfo.SortBySymbolName();
                ////To calculate tag and comment size for PLC Settings in this function and 
                ////corresponding binary data in GetBinaryDataForTagAndCommentForLadder()
                for (int crossRefCount = 0; crossRefCount < mainProgramInfo.Count; crossRefCount++)
                {
                    if (processedDevices.Count > 0)
                    {
                        if (processedDevices.Contains(mainProgramInfo[crossRefCount].SymbolName))
                        {
                            continue;
                        }
                    }

                    if (ProcessTagCommentForSelectedCRWData(mainProgramInfo[crossRefCount], symbolTable, isExclude, ref totalSize, ref nOpeTypes))
                    {
                        processedDevices.Add(mainProgramInfo[crossRefCount].SymbolName);
                    }
                }
            }

            // The dialog is only updated and closed if the user has not closed it already.
            if (!frmProgressDialog.IsDisposed)
            {
                frmProgressDialog.PercentCompleted = 100;
                frmProgressDialog.Close();
            }

            // Update CrossReferenced data for devices
            CrossReferenceGloabal.CrossREFMaster.DevicesCrossREF_RestoreTagAndComment();
        }

        /// <summary>
        /// Returns the number of bytes the tag and comment block will take, or 0 when no record has
        /// a tag name or comment; picks the function-block or ladder size pass from the current
        /// program kind.
        /// </summary>
        public int GetTagAndCommentSize(global::CommonInterfaces.IProgramEditor program, ISymbolTable symbolTable, bool isExclude)
        {
            int totalSize = 0;
            byte nOpeTypes = 0;

            // Resetting to Bit makes the type counting start the same way each time; the binary
            // pass resets it in the same way.
            opeType = EnumOperandTypes.Bit;

            // IsFBDProgram picks the pass; the binary pass uses the same test, so both walk the
            // same kind of program.
            if (GlobalFunctions.IsFBDProgram())
            {
                ProcessAllCircuitsFromFBD(program, ref totalSize, ref nOpeTypes, symbolTable, isExclude);
            }
            else
            {
                ProcessAllProgramsFromLadder(program, ref totalSize, ref nOpeTypes, symbolTable, isExclude);
            }

            // no tag or comments in cross reference
            if (totalSize != 0)
            {
                // Each type group is written as one type byte and a 4-byte operand count, and the
                // binary pass inserts two bytes at the front (memory area type and type count),
                // which the next line's 2 accounts for. Example: 2 type groups and 40 record bytes
                // give 40 + 10 + 2 = 52.
                totalSize += nOpeTypes * 5;	// (4 : size of an operand type) + (1 : memory area type)
                totalSize += 2;						// to enter edn code
            }
            return totalSize;
        }

        /// <summary>
        /// Gets the binary data for tag names and comments of all programs
        /// from the collected cross reference data.
        /// </summary>
        public void GetBinaryDataForTagAndComment(global::CommonInterfaces.IProgramEditor programEditor, ISymbolTable symbolTable, ArrayList binaryData, bool isExcludeSIRDIR)
        {
            try
            {
                // Counters for the whole block: nOpeTypes counts type groups, nOperands counts
                // records in the open group and is reset each time a group is written out.
                byte nOpeTypes = 0;
                int nOperands = 0;
                // Must be reset so the first record opens a type group in the same way as in the
                // size pass.
                opeType = EnumOperandTypes.Bit;

                List<byte> data = new List<byte>();
                // Shared by all programs of one call, so each symbol is written at most once in
                // the whole block.
                List<string> processedDevices = new List<string>();
                // No rescan happens in either branch; both read crossReferenceInfo as left by the
                // last processing pass, normally GetTagAndCommentSize.
                if (!GlobalFunctions.IsFBDProgram())
                {
                    ILadder mainProgram = programEditor as ILadder;
                    GetBinaryDataForTagAndCommentForLadder(mainProgram, symbolTable, binaryData, isExcludeSIRDIR, ref nOpeTypes, ref nOperands, data, processedDevices);
                }
                else
                {
                    ICircuitDiagram fbdProgram = programEditor as ICircuitDiagram;
                    GetBinaryDataForTagAndCommentForFBD(fbdProgram, symbolTable, binaryData, isExcludeSIRDIR, ref nOpeTypes, ref nOperands, data, processedDevices);
                }

                // make binary data for operand list
                if (0 < nOperands)
                {
                    // Writes the last open group: its operand count as 4 little-endian bytes, then
                    // its buffered records. A count of 300 (0x12C) is written as 0x2C, 0x01, 0x00,
                    // 0x00.
                    binaryData.Add((byte)(nOperands & 0xFF));
                    binaryData.Add((byte)((nOperands >> 8) & 0xFF));
                    binaryData.Add((byte)((nOperands >> 16) & 0xFF));
                    binaryData.Add((byte)((nOperands >> 24) & 0xFF));

                    nOperands = 0;

                    binaryData.AddRange(data.ToArray());

                    data.Clear();
                }

                // The two header bytes are only added when at least one type group was written;
                // with nothing to store binaryData gets no bytes at all.
                if (0 < nOpeTypes)	// if operand list exists - leave enough place for finalizing
                {
                    // Both inserts go to position 0, so after the second one the order is memory
                    // area type first, then the type count.
                    binaryData.Insert(0, nOpeTypes);	// input number of operand types in binary
                    binaryData.Insert(0, (byte)MemoryAreaTypes.COMMENT); // input memory area type in binary
                }
            }
            catch (Exception ex)
            {
                // The message is written to the console and the exception is thrown again for the
                // caller.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Binary pass for one record. On success it may first close the previous type group and
        /// start a new one in binaryData, then appends this record to data as address bytes, a flag
        /// byte and length-prefixed tag name and comment, and returns true; a false return writes
        /// nothing.
        /// </summary>
        private bool GetBinaryDataFromSelectedCRWData(ICrossReferenceData tempInfo, ISymbolTable symbolTable, bool isExcludeSIRDIR, ref byte nOpeTypes, ref int nOperands, ArrayList binaryData, List<byte> data)
        {
            // Tag name, allocation number and comment are looked up again in the symbol table,
            // matching what the size pass reads.
            string tagName = tempInfo.TagName;
            string strallocationnumber = symbolTable.GetAllocationNumber(tagName);
            string comment = symbolTable.GetComment(tagName);

            // A tag name equal to the allocation number is treated as no tag name, the same rule
            // the size pass uses.
            if (string.IsNullOrEmpty(tagName) || tagName.Equals(strallocationnumber))
            {
                tagName = string.Empty;
            }

            // A record whose tag does not resolve to a valid allocation number is skipped without
            // changing any counter.
            if (!GlobalFunctions.IsValidAllocationNumber(strallocationnumber))
            {
                return false;
            }

            // Records with nothing to store are skipped, matching the size pass, which counts them
            // as zero bytes.
            if (string.IsNullOrEmpty(tagName) && string.IsNullOrEmpty(comment))
            {
                return false;
            }

            // Only D and M addresses are checked against the special ranges; other prefixes go
            // straight on to the type check.
            string strCheckOperand = strallocationnumber.Substring(0, 1);
            // The allocation number is parsed once; its operand type, address number and bit
            // position are read below.
            MonitorOperand mOperandTemp = new MonitorOperand(strallocationnumber);

            if (strCheckOperand.Equals("D"))
            {
                // For a bit of a double word the leading letter and the last three characters are
                // dropped before parsing; otherwise only the leading letter is dropped.
                if (mOperandTemp.OperandType == EnumOperandTypes.BIT_OF_DWORD)
                {
                    strCheckOperand = strallocationnumber.Substring(1, strallocationnumber.Length - 4);
                }

                else
                {
                    strCheckOperand = strallocationnumber.Substring(1, strallocationnumber.Length - 1);
                }
                // int.Parse throws on non-numeric text, which reaches the caller through
                // GetBinaryDataForTagAndComment.
                int addr = int.Parse(strCheckOperand);
                // The range is inclusive: with an SDR range of 8000 to 8499 and isExcludeSIRDIR
                // true, "D8499" is skipped and "D8500" is written.
                if (addr >= minforSDR && addr <= maxforSDR && isExcludeSIRDIR)
                {
                    return false;
                }
            }
            else if (strCheckOperand.Equals("M"))
            {
                // M addresses use the SIR range; everything after the leading letter has to be
                // digits.
                strCheckOperand = strallocationnumber.Substring(1, strallocationnumber.Length - 1);
                int addr = int.Parse(strCheckOperand);
                if (addr >= minforSIR && addr <= maxforSIR && isExcludeSIRDIR)
                {
                    return false;
                }
            }

            // newOpeType decides whether a new group starts; timers and counters are split further
            // into their subtypes, such as current and preset values.
            EnumOperandTypes newOpeType = mOperandTemp.OperandType;
            switch (mOperandTemp.OperandType)
            {
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                    newOpeType = GlobalFunctions.GetTimerCounterType(mOperandTemp.OperandString);
                    break;
                default:
                    // Addresses containing a dot take their type from the text ending two
                    // characters before the dot.
                    if (strallocationnumber.IndexOf(".") > 0)
                    {
                        newOpeType = GlobalFunctions.GetOperandType(strallocationnumber.Substring(0, strallocationnumber.IndexOf(".") - 1));
                    }
                    else
                    {
                        newOpeType = mOperandTemp.OperandType;
                    }
                    break;
            }


            // A change of type closes the previous group, if it has records, and opens a new one;
            // records of the same type in a row share one group.
            if (!opeType.Equals(newOpeType))
            {
                if (0 < nOperands)
                {
                    // The closed group is written as its 4-byte little-endian record count
                    // followed by its buffered records, and the buffer is emptied for the new
                    // group.
                    binaryData.Add((byte)(nOperands & 0xFF));
                    binaryData.Add((byte)((nOperands >> 8) & 0xFF));
                    binaryData.Add((byte)((nOperands >> 16) & 0xFF));
                    binaryData.Add((byte)((nOperands >> 24) & 0xFF));
                    nOperands = 0;

                    binaryData.AddRange(data.ToArray());

                    data.Clear();
                }
                // The new group's type byte is chosen from the parsed operand type; several bit
                // kinds share one code, and word-style types share another.
                switch (mOperandTemp.OperandType)
                {
                    case EnumOperandTypes.InputRelay:
                        {
                            binaryData.Add((byte)0);
                        }
                        break;

                    case EnumOperandTypes.OutputRelay:
                        {
                            binaryData.Add((byte)1);
                        }
                        break;

                    case EnumOperandTypes.InternalRelay:
                    case EnumOperandTypes.BIT_M:
                    case EnumOperandTypes.LINK_RELAY_L:
                    case EnumOperandTypes.LinkRegisterBit:
                        {
                            binaryData.Add((byte)2);
                        }
                        break;

                    case EnumOperandTypes.ShiftRegister:
                        {
                            binaryData.Add((byte)3);
                        }
                        break;

                    case EnumOperandTypes.WORD_D:
                    case EnumOperandTypes.DOUBLE_WORD_D:
                    case EnumOperandTypes.BIT_OF_DWORD:
                        {
                            binaryData.Add((byte)6);
                        }
                        break;

                    // Timers and counters take their code from their subtype; a subtype not listed
                    // here is written as 255.
                    case EnumOperandTypes.Timer:
                    case EnumOperandTypes.Counter:
                        {
                            switch (GlobalFunctions.GetTimerCounterType(mOperandTemp.OperandString))
                            {
                                case EnumOperandTypes.Timer:
                                    {
                                        binaryData.Add((byte)4);
                                    }
                                    break;

                                case EnumOperandTypes.TimerCurrent:
                                    {
                                        binaryData.Add((byte)10);
                                    }
                                    break;

                                case EnumOperandTypes.TimerPreset:
                                    {
                                        binaryData.Add((byte)11);
                                    }
                                    break;

                                case EnumOperandTypes.Counter:
                                    {
                                        binaryData.Add((byte)5);
                                    }
                                    break;

                                case EnumOperandTypes.CounterCurrent:
                                    {
                                        binaryData.Add((byte)12);
                                    }
                                    break;

                                case EnumOperandTypes.CounterPreset:
                                    {
                                        binaryData.Add((byte)13);
                                    }
                                    break;

                                default:
                                    {
                                        binaryData.Add((byte)255);
                                    }
                                    break;
                            }
                        }
                        break;

                    case EnumOperandTypes.System:
                        {
                            binaryData.Add((byte)6);
                        }
                        break;

                    case EnumOperandTypes.TEMP:
                    case EnumOperandTypes.BIT_OF_TEMP:
                        {
                            binaryData.Add((byte)7);
                        }
                        break;

                    case EnumOperandTypes.TEMP_32:
                        {
                            binaryData.Add((byte)16);
                        }
                        break;

                    case EnumOperandTypes.DOUBLEWORD_TIMER_VALUE_T:
                        {
                            binaryData.Add((byte)14);
                        }
                        break;

                    case EnumOperandTypes.DOUBLEWORD_TIMER_VALUE_ST:
                        {
                            binaryData.Add((byte)15);
                        }
                        break;

                    // Any type not listed above is written with the same code as data registers.
                    default:
                        {
                            binaryData.Add((byte)6);
                        }
                        break;
                }

                // nOpeTypes is a byte, so more than 255 groups would wrap back to 0.
                nOpeTypes += 1;
            }

            // Updated for every written record, so the next record compares against this one's
            // type.
            opeType = newOpeType;

            // The address is stored low byte first: 2 bytes, or 4 for ladder programs when the PLC
            // uses 4-byte addresses, the same rule the size pass uses for its extra 2 bytes.
            uint allo = (uint)(mOperandTemp.AllocationNumber);
            data.Add((byte)(allo & 0xFF));
            data.Add((byte)((allo >> 8) & 0xFF));
            if (!GlobalFunctions.IsFBDProgram())
            {
                //for GU
                if (PLCTypeDependentFunctionality.Instance.GetSizeOfAddressForTagNamesAndCommentsInCMTStruct() == 4)
                {
                    data.Add((byte)((allo >> 16) & 0xFF));
                    data.Add((byte)((allo >> 24) & 0xFF));
                }
            }

            // Flag byte: bit 0 marks a tag name, bit 1 a comment, bit 2 a bit-of-word operand, and
            // the upper four bits hold the low four bits of that bit position. Bit 3 with both
            // texts gives 0x30 | 0x04 | 0x01 | 0x02 = 0x37.
            byte allType = 0;
            if (EnumOperandTypes.BIT_OF_DWORD.Equals(mOperandTemp.OperandType) ||
                EnumOperandTypes.BIT_OF_TEMP.Equals(mOperandTemp.OperandType))
            {
                allType |= (byte)((mOperandTemp.GetBitAddressOfWordOperand() << 4) & 0xF0);
                allType |= 0x04;
            }

            if (!tagName.Equals(string.Empty))
            {
                allType |= 0x01;
            }

            if (!comment.Equals(string.Empty))
            {
                allType |= 0x02;
            }

            //Add type data
            data.Add(allType);

            //Add tagName 

            if (!tagName.Equals(string.Empty))
            {
                // UTF-8 byte count, not character count, decides the length byte; a 300-byte tag
                // name is stored as 255 and only its first 255 bytes follow.
                int tagNameLength = System.Text.Encoding.UTF8.GetByteCount(tagName);
                if (MAX_SIZE_TAGNAME < tagNameLength)
                {
                    tagNameLength = MAX_SIZE_TAGNAME;
                }
                // The length byte is capped at 255, and that many of the tag name's bytes follow it.
                data.Add((byte)tagNameLength);
                byte[] tagNameBytes = new byte[tagNameLength];
                Array.Copy(System.Text.Encoding.UTF8.GetBytes(tagName), tagNameBytes, tagNameLength);
                data.AddRange(tagNameBytes);
            }

            if (!comment.Equals(string.Empty))
            {
                // Comments follow the same rule as tag names: one length byte capped at 255, then
                // that many UTF-8 bytes.
                int commentLength = System.Text.Encoding.UTF8.GetByteCount(comment);
                if (commentLength > MAX_SIZE_COMMENT)
                {
                    commentLength = MAX_SIZE_COMMENT;
                }

                data.Add((byte)commentLength);
                byte[] mainComBytes = new byte[commentLength];
                Array.Copy(System.Text.Encoding.UTF8.GetBytes(comment), mainComBytes, commentLength);
                data.AddRange(mainComBytes);
            }

            // Counts records in the open group; the count is written when the group is closed here
            // or at the end of GetBinaryDataForTagAndComment.
            nOperands += 1;
            return true;
        }

        /// <summary>
        /// Ladder binary pass: walks every entry of crossReferenceInfo, the programs first and then
        /// the settings entry if the size pass added one, and writes each distinct uncommented
        /// symbol once.
        /// </summary>
        private void GetBinaryDataForTagAndCommentForLadder(global::CommonInterfaces.IProgramEditor editorProgram, ISymbolTable symbolTable, ArrayList binaryData, bool isExcludeSIRDIR, ref byte nOpeTypes, ref int nOperands, List<byte> data, List<string> processedDevices)
        {
            // Ranges are zeroed and reloaded so the exclusion checks use the current PLC's SDR and
            // SIR limits.
            minforSDR = 0;
            maxforSDR = 0;
            minforSIR = 0;
            maxforSIR = 0;
            GetRangeOfSDRSIR();


            // Entries are read as the last pass left them; this method never clears or refills the
            // list.
            foreach (ICrossReferenceInformation item in this.GetCrossReferenceData)
            {

                // Same filtering and sorting as ProcessAllProgramsFromLadder, so records arrive in
                // the same order the size pass counted them.
                ICrossReferenceInformation crossReferenceInformation = item.GetUncommentedCrossReference().GetDistinctTagNames();
                crossReferenceInformation.SortBySymbolName();
                for (int crossRefCount = 0; crossRefCount < crossReferenceInformation.Count; crossRefCount++)
                {
                    // A symbol written for an earlier entry is skipped, so the record count
                    // matches the size pass, which skips repeats in the same way.
                    if (processedDevices.Count > 0)
                    {
                        if (processedDevices.Contains(crossReferenceInformation[crossRefCount].SymbolName))
                        {
                            continue;
                        }
                    }

                    if (GetBinaryDataFromSelectedCRWData(crossReferenceInformation[crossRefCount], symbolTable, isExcludeSIRDIR, ref nOpeTypes, ref nOperands, binaryData, data))
                    {
                        processedDevices.Add(crossReferenceInformation[crossRefCount].SymbolName);
                    }
                }
            }
        }

        /// <summary>
        /// Check for ADO null value
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        private bool ColumnEqual(object A, object B)
        {
            // Compares two values to see if they are equal. Also compares DBNULL.Value.
            if (A == DBNull.Value && B == DBNull.Value) //  both are DBNull.Value
                return true;
            // Reached when at most one value is DBNull; exactly one DBNull means the values
            // differ.
            if (A == DBNull.Value || B == DBNull.Value) //  only one is DBNull.Value
                return false;
            // Neither value is DBNull here; A must not be null, since Equals is called on it, and
            // value types are compared by their own Equals.
            return (A.Equals(B));  // value type standard comparison
        }
    }
}
