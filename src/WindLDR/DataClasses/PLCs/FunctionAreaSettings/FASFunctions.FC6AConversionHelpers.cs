/*
 * Carries function area settings, Modbus master and client register lists, auto-ping blocks and
 * expansion module blocks over when a project's PLC model changes between the book and brick
 * layouts handled by FAS_FC6A_Book and FAS_FC6A. The two ModifyFAS overloads reset the new
 * settings to their defaults, copy the old settings array over them, put back values that belong
 * to the new model and then call FASToDataMembers on the result. ConvertModbusInfoFC6AtoFC6A
 * routes each port's register list to one of the word-level converters. Those converters widen
 * 16-bit operand addresses to 32-bit low/high word pairs or narrow them back, and reshape the
 * repeated register groups to match. The byte-level helpers do the same for 0x80-byte expansion
 * module blocks and for auto-ping blocks, while the module helpers keep the ladder's module lists
 * and the settings object in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Provides fucntions for operation on function area settings.
    /// </summary> 
    public partial class FASFunctions
    {
        /// <summary>
        /// Modify the information of function area settings for the specified PLC, 
        /// </summary>
        /// <param name="fasFC6ABookNew"></param>
        /// <param name="newPLC"></param>
        /// <param name="fasFC6ABookOld"></param>
        /// <param name="oldPLC"></param>
        /// <param name="ladder"></param>
        /// <returns></returns>
        public IFunctionAreaSettings ModifyFAS(FAS_FC6A_Book fasFC6ABookNew, IPlc newPLC, FAS_FC6A_Book fasFC6ABookOld, IPlc oldPLC, ILadder ladder)
        {
            // Initialize
            fasFC6ABookNew.InitializeFunctionAreaSetting();
            // Both resets run before anything is read, so the CPU module type and two-phase
            // counter mode captured next are the new model's defaults; they must be read before
            // the array copy overwrites them with the old model's values, and the type is written
            // back right after that copy.
            fasFC6ABookNew.InitializeExpansionModuleSettings();

            // Store PLC-type info temporaty
            int mPLCInfo = fasFC6ABookNew.ReadCPUModuleType();

            // Store x6 HSC mode
            bool b2SpecialHSp = fasFC6ABookNew.IsEnabledTwoPhaseHSCx6Mode();

            // Copy old fas to new
            Array.Copy(fasFC6ABookOld.FunctionAreaSettings, fasFC6ABookNew.FunctionAreaSettings, fasFC6ABookNew.FunctionAreaSettings.Length);

            // Recover type
            fasFC6ABookNew.WriteCPUModuleType(mPLCInfo);

            // Convert input filters
            int nOldPoints = (oldPLC.GetPLCType() == EnumPLCTypes.FC6A_B20RXTT) ? 8 : 16;
            // The model tested here has 8 filterable input points and every other model has 16, so
            // both counts are either 8 or 16.
            int nNewPoints = (newPLC.GetPLCType() == EnumPLCTypes.FC6A_B20RXTT) ? 8 : 16;


            // Starts as the old count and drops to the new one only when the new model has fewer
            // points, so the loops below copy only points that both models have.
            int nMinPoints = nOldPoints;
            if (nNewPoints < nOldPoints)
            {
                nMinPoints = nNewPoints;
                var inputI = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I") ;
                // With 16 old and 8 new points the message names points 9 and 16, each prefixed
                // with the input character string read just above.
                AddFASWarningToInfoWindow(string.Format(
                    xmlResourceManager.GetMLString("IDS_INPUT_FILTER_SETTINGS_CONV", "Input filter settings of {0} to {1} have been lost."), 
                    inputI + (nNewPoints + 1).ToString(), 
                    inputI + nOldPoints.ToString()));
            }
            // Every filter is reset to 3 first, so points past nMinPoints end up at the default
            // rather than at whatever the array copy left there.
            for (int i = 0; i < fasFC6ABookNew.InputFilters.Length; i++)
            {
                fasFC6ABookNew.InputFilters[i] = 3;	// Default 3
            }

            // For this target model the filters of the first 12 points are copied as they are, and
            // those from index 12 on are limited.
            if (newPLC.GetPLCType() == EnumPLCTypes.FC6A_B20XYTT)
            {
                for (int i = 0; i < nMinPoints; i++)
                {
                    if (i < 12)
                    {
                        fasFC6ABookNew.InputFilters[i] = fasFC6ABookOld.InputFilters[i];
                    }
                    else
                    {
                        // A value above 4 is replaced by the default 3 and values 0 to 4 are kept;
                        // for example, an old value of 6 at index 13 becomes 3, while 4 stays 4.
                        fasFC6ABookNew.InputFilters[i] = (fasFC6ABookOld.InputFilters[i] > 4) ? (byte)3 : fasFC6ABookOld.InputFilters[i];
                    }
                }
            }
            else
            {
                // Other targets take the first nMinPoints old filter values unchanged, with no
                // range check.
                for (int i = 0; i < nMinPoints; i++)
                {
                    fasFC6ABookNew.InputFilters[i] = fasFC6ABookOld.InputFilters[i];
                }
            }

            // Copy others
            fasFC6ABookNew.EnableDataRegisterMonitoringCPU = fasFC6ABookOld.EnableDataRegisterMonitoringCPU;
            fasFC6ABookNew.MonitoringIntervalCPU = fasFC6ABookOld.MonitoringIntervalCPU;
            fasFC6ABookNew.RedirectLocationCPU = fasFC6ABookOld.RedirectLocationCPU;
            fasFC6ABookNew.TrendMonitorIntervalCPU = fasFC6ABookOld.TrendMonitorIntervalCPU;
            fasFC6ABookNew.WebServerSelectedLanguageCPU = fasFC6ABookOld.WebServerSelectedLanguageCPU;

            fasFC6ABookNew.EnableDataRegisterMonitoring = fasFC6ABookOld.EnableDataRegisterMonitoring;
            fasFC6ABookNew.MonitoringInterval = fasFC6ABookOld.MonitoringInterval;
            fasFC6ABookNew.RedirectLocation = fasFC6ABookOld.RedirectLocation;
            fasFC6ABookNew.IsRedirectTargetCPU = fasFC6ABookOld.IsRedirectTargetCPU;

            fasFC6ABookNew.TrendMonitorInterval = fasFC6ABookOld.TrendMonitorInterval;
            fasFC6ABookNew.WebServerSelectedLanguage = fasFC6ABookOld.WebServerSelectedLanguage;

            // b2SpecialHSp was read from the freshly initialized new book, so this compares the
            // new model's default counter mode with the old book's; when they differ, the copied
            // special input settings are reset and the user is warned, otherwise the copied ones
            // are kept.
            if (b2SpecialHSp != fasFC6ABookOld.IsEnabledTwoPhaseHSCx6Mode()) // x6 HSC mode changed
            {
                fasFC6ABookNew.InitializeSpecialInput();
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_SPECIAL_INPUTS_LOST_0"));
            }

            // Copy security fas settings
            fasFC6ABookNew.Obfuscation = fasFC6ABookOld.Obfuscation;
            fasFC6ABookNew.SecurityMode = fasFC6ABookOld.SecurityMode;
            // Runs after every array and property write above, so it works on the final converted
            // state.
            fasFC6ABookNew.FASToDataMembers();

            // The object passed in as fasFC6ABookNew is returned, changed in place.
            return fasFC6ABookNew;
        }

        /// <summary>
        /// Modify the function area settings between two models of the same layout (FC6A brick or
        /// FC6B book to FC6A brick or FC6B book): the old settings are taken over, the new model
        /// keeps its CPU module type, and expansion modules the new model cannot hold are removed.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC6A fasFC6ABrickNew, IPlc newPLC, FAS_FC6A fasFC6ABrickOld, IPlc oldPLC, ILadder ladder)
        {
            // Only the settings array is reset here, with no expansion module reset; the CPU type
            // is read before the copy so that it can be put back afterwards.
            fasFC6ABrickNew.InitializeFunctionAreaSetting();
            int mPLCInfo = fasFC6ABrickNew.ReadCPUModuleType();

            // The copy length is the shorter of the two arrays, so a longer old array is cut off
            // and a longer new array keeps its initialized tail.
            Array.Copy(fasFC6ABrickOld.FunctionAreaSettings, fasFC6ABrickNew.FunctionAreaSettings,
                       Math.Min(fasFC6ABrickOld.FunctionAreaSettings.Length, fasFC6ABrickNew.FunctionAreaSettings.Length));
            fasFC6ABrickNew.WriteCPUModuleType(mPLCInfo);

            // For this model every expansion module is removed from the ladder and the settings,
            // whatever the old model had.
            if (newPLC.GetPLCType() == EnumPLCTypes.FC6A_Brick_CAN_E)
            {
                RemoveAllExpansionModule(ladder, fasFC6ABrickNew);
            }
            // Safety relay modules are removed when the new model's type-dependent functionality
            // reports no support for them; this test is separate from the one above, so both
            // removals can happen.
            if (PLCTypeDependentFunctionality.GetInstance(newPLC.GetPLCType()).SupportsSafetyRelayModule() == false)
            {
                RemoveSafetyRelayModule(ladder, fasFC6ABrickNew);
            }

            fasFC6ABrickNew.Obfuscation = fasFC6ABrickOld.Obfuscation;
            fasFC6ABrickNew.SecurityMode = fasFC6ABrickOld.SecurityMode;
            // Runs after the module removals so it works on the final settings; fasFC6ABrickNew is
            // returned changed in place.
            fasFC6ABrickNew.FASToDataMembers();

            return fasFC6ABrickNew;
        }

        /// <summary>
        /// Set general command settings of comm. port 2/3.
        /// </summary>
        /// <param name="ComParamPortArr">Comm. parameter array of Port 2/3.</param>
        public void SetComOptionToFC6A(ref byte[] ComParamPortArr)
        {
            // Arrays shorter than 4 bytes have no byte 3 to test, so byte 0 is simply cleared.
            if (ComParamPortArr.Length < 4) // Advan serial port.
            {
                ComParamPortArr[0] = 0;
                return;
            }

            // Only the high nibble of byte 3 is compared; for example, 0x6A keeps part of byte 0,
            // while 0x5A clears it.
            if ((ComParamPortArr[3] & 0xF0) == 0x60)
            {
                // The 0x1F mask keeps bits 0 to 4; for example, 0xE5 becomes 0x05.
                ComParamPortArr[0] &= 0x1F; // Set parity, data bit, stop bit and Hw control. Do not set baudrate.
            }
            else
            {
                ComParamPortArr[0] = 0; // Reset to use just general communication setting.
            }
        }

        /// <summary>
        /// Convert information of Modbus master/client registers.
        /// </summary>
        /// <param name="newPLC"></param>
        /// <param name="oldPLC"></param>
        /// <param name="htModbusInfo">key:PortNo(0-3), value(List<ushort>):info for modbus registers of a port</param>
        /// <returns>Hashtable(key[int]:MaxMasterRegisters+portNo,value[List<IGeneralPortFAS>]:new system register information for get and set)</returns>
        public Hashtable ConvertModbusInfoFC6AtoFC6A(IPlc newPLC, IPlc oldPLC, Hashtable htModbusInfo)
        {
            // Keys below a model's port limit hold master register lists and keys from the limit
            // upward hold client lists, so the limit decides both which converter applies and how
            // client keys move.
            Hashtable htCurrent = htModbusInfo;
            Hashtable htNew = new Hashtable();
            // The limit is 34 for standard book models and 10 for every other model; the client
            // slot count below is 16 or 8 in the same way.
            int nOldMaxPortNo = (GlobalFunctions.IsFC6ABookStandard(oldPLC.GetPLCType())) ? 34 : 10;
            int nNewMaxPortNo = (GlobalFunctions.IsFC6ABookStandard(newPLC.GetPLCType())) ? 34 : 10;
            bool bOldIsBook = GlobalFunctions.IsFC6ABookStandard(oldPLC.GetPLCType());
            int nNewMaxModuleNum = (GlobalFunctions.IsFC6ABookStandard(newPLC.GetPLCType())) ? 16 : 8;

            // For a cut-down target, only keys below the new limit survive, each converted with a
            // master converter chosen by the old model; every other entry is dropped.
            if (GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()))
            {
                foreach (DictionaryEntry dictionaryEntry in htCurrent)
                {
                    int nKey = Convert.ToInt32(dictionaryEntry.Key);
                    if (nKey < nNewMaxPortNo)
                    {
                        if (GlobalFunctions.IsFC6ABookStandard(oldPLC.GetPLCType()))
                        {
                            htNew.Add(nKey, ConvertModbusMasterFromFC6ABook((List<ushort>)dictionaryEntry.Value, newPLC));
                        }
                        else
                        {
                            htNew.Add(nKey, ConvertModbusMasterFC6ABrickToFC6ABrick((List<ushort>)dictionaryEntry.Value, newPLC));
                        }
                    }
                }
                return htNew;
            }
            else if (nOldMaxPortNo == nNewMaxPortNo)
            {
                // Equal limits mean the same key layout, so the input table itself is returned and
                // no list is converted.
                return htModbusInfo;
            }
            else
            {
                foreach (DictionaryEntry dictionaryEntry in htCurrent)
                {
                    int nKey = Convert.ToInt32(dictionaryEntry.Key);
                    int nCurrentKey = 0;
                    if (nKey < nOldMaxPortNo)   // original is Master
                    {
                        nCurrentKey = nKey;
                        // A master key keeps its number but is dropped when it does not fit under
                        // the new limit; for example, going from 34 to 10, key 20 is dropped and
                        // key 5 stays 5.
                        if (nCurrentKey < nNewMaxPortNo)
                        {
                            if (GlobalFunctions.IsFC6ABookStandard(oldPLC.GetPLCType()))
                            {
                                htNew.Add(nCurrentKey, ConvertModbusMasterFromFC6ABook((List<ushort>)dictionaryEntry.Value, newPLC));
                            }
                            else    // oldPlc is FC6A Brick
                            {
                                htNew.Add(nCurrentKey, ConvertModbusMasterToFC6ABook((List<ushort>)dictionaryEntry.Value, newPLC));
                            }
                        }
                    }
                    else    // original is Client
                    {
                        // Client keys keep their distance from the limit: going from 10 to 34, key
                        // 12 becomes 36, and going from 34 to 10, key 40 becomes 16.
                        nCurrentKey = nKey - nOldMaxPortNo + nNewMaxPortNo;
                        // A shifted client key is kept only below the new limit plus the new
                        // client slot count, which is 50 or 18; for example, going from 34 to 10,
                        // key 48 shifts to 24 and is dropped.
                        if (nCurrentKey < (nNewMaxPortNo + nNewMaxModuleNum))
                        {
                            // client's key is shift
                            if (GlobalFunctions.IsFC6ABookStandard(oldPLC.GetPLCType()))
                            {
                                htNew.Add(nCurrentKey, ConvertModbusClientFromFC6ABook((List<ushort>)dictionaryEntry.Value, newPLC));
                            }
                            else // oldPlc is FC6A Brick
                            {
                                htNew.Add(nCurrentKey, ConvertModbusClientToFC6ABook((List<ushort>)dictionaryEntry.Value, newPLC));
                            }
                        }
                    }
                }
                return htNew;
            }
        }

        /// <summary>
        /// Returns false only when the port's list holds more than 255 groups of 4 values after its
        /// first 3 values; a missing port, or a list of 3 or fewer values, passes.
        /// </summary>
        private bool CheckModbusInfoCntFC5A(Hashtable htModbusInfo, int portNo)
        {
            if (htModbusInfo.ContainsKey(portNo))
            {
                List<ushort> modbusInfoList = (List<ushort>)htModbusInfo[portNo];
                int nTargetCntIdx = 3;
                int nTargetMemSize = 4;

                if (modbusInfoList.Count > nTargetCntIdx)
                {
                    // For example, 1027 values give (1027 - 3) / 4 = 256 groups and fail, while
                    // 1023 give 255 and pass; a partial trailing group is not counted by the
                    // integer division.
                    int registerCount = (modbusInfoList.Count - nTargetCntIdx) / nTargetMemSize;	// There is Target system register before Registers
                    // There are only 0~255 Modbus slaves.
                    if (registerCount > 0xFF)
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Returns byte 4 as the slave number only when the array has exactly 5 bytes and byte 3 is
        /// 0x00, 0x30 or 0x40; any other length or function code gives 0.
        /// </summary>
        static private byte SetCommSlaveNumberToFC6xPortX(byte[] byteCommParam)
        {
            if (byteCommParam.Length != 5)
                return 0;

            byte byteFunctionCode = byteCommParam[3];
            byte byteLowerComProtColumn = byteCommParam[4];
            byte byteCommSlaveNumber = 0;

            switch (byteFunctionCode)
            {
                case 0x00:
                case 0x30:
                case 0x40:
                    byteCommSlaveNumber = byteLowerComProtColumn;
                    break;
                default:
                    break;
            }
            return byteCommSlaveNumber;
        }

        /// <summary>
        /// Keeps the brick word layout and only passes operand addresses through
        /// ConvertAddress16to16. The layout is 3 fixed words, the first a bit address and the next
        /// two integer addresses, then groups of 4 words whose third word is an integer address.
        /// </summary>
        public List<ushort> ConvertModbusMasterFC6ABrickToFC6ABrick(List<ushort> from, IPlc plcbook)
        {
            List<ushort> toListUInt16 = new List<ushort>();
            // type is the model type name for plcbook, and every address conversion in the list
            // uses it.
            string type = GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(plcbook.GetPLCType()));

            // The value 0xFFFE in the first word is copied as it is instead of being converted.
            if (from[0] == 0xFFFE)
                toListUInt16.Add(0xFFFE);
            else
                toListUInt16.Add(ConvertAddress16to16(from[0], type, EnumOperandTypes.Bit));
            toListUInt16.Add(ConvertAddress16to16(from[1], type, EnumOperandTypes.IntegerOperand));
            toListUInt16.Add(ConvertAddress16to16(from[2], type, EnumOperandTypes.IntegerOperand));

            // From Document (polling adderss' register number)
            // [WP742-079] FC6A Series MICROSMART USER’S MANUAL (FEH203) REV. 3.3 - Page 466.
            int nRemainLength = from.Count - 3/*FC6A master fixed parameter count*/;
            int nIndex = 0;
            // A full group of 4 must remain; for example, 11 words leave 8 after the fixed part
            // and give two groups, while 1 to 3 trailing words are dropped.
            while (nRemainLength > 3)
            {
                toListUInt16.Add(from[nIndex + 3]);
                toListUInt16.Add(from[nIndex + 4]);
                toListUInt16.Add(ConvertAddress16to16(from[nIndex + 5], type, EnumOperandTypes.IntegerOperand));
                toListUInt16.Add(from[nIndex + 6]);

                nRemainLength -= 4;
                nIndex += 4;
            }

            return toListUInt16;
        }

        /// <summary>
        /// Narrows a book client list to brick layout: word 0 keeps only bit 0, word pairs 1-2, 3-4
        /// and 5-6 are joined into 32-bit addresses and each is converted to one 16-bit address,
        /// and word 7 is not carried over.
        /// </summary>
        public List<ushort> ConvertModbusClientFromFC6ABook(List<ushort> book, IPlc plcbrick)
        {
            List<ushort> toListUInt16 = new List<ushort>();
            string type = GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(plcbrick.GetPLCType()));
            toListUInt16.Add((ushort)(book[0] & 0x0001));
            uint startingAddress = GlobalFunctions.MakeLong(book[1], book[2]);
            // The joined value 0xFFFFFFFE becomes 0xFFFE without conversion.
            if (startingAddress == 0xFFFFFFFE)
            {
                toListUInt16.Add(0xFFFE);
            }
            else
            {
                toListUInt16.Add(ConvertAddress32to16(startingAddress, type, EnumOperandTypes.Bit));
            }
            startingAddress = GlobalFunctions.MakeLong(book[3], book[4]);
            toListUInt16.Add(ConvertAddress32to16(startingAddress, type, EnumOperandTypes.IntegerOperand));
            startingAddress = GlobalFunctions.MakeLong(book[5], book[6]);
            toListUInt16.Add(ConvertAddress32to16(startingAddress, type, EnumOperandTypes.IntegerOperand));

            // From Document (polling adderss' register number)
            // [WP742-079] FC6A Series MICROSMART USER’S MANUAL (FEH203) REV. 3.3 - Page 466.
            int nRemainLength = book.Count - 8/*FC6A client fixed parameter count*/;
            int nIndex = 0;
            // Each book group of 6 words becomes 5: two words copied, a 32-bit address pair
            // narrowed to one word, then two more copied; for example, 20 words leave 12 and give
            // two groups.
            while (nRemainLength > 5)
            {
                toListUInt16.Add(book[nIndex + 8]);
                toListUInt16.Add(book[nIndex + 9]);
                startingAddress = GlobalFunctions.MakeLong(book[nIndex + 10], book[nIndex + 11]);
                toListUInt16.Add(ConvertAddress32to16(startingAddress, type, EnumOperandTypes.IntegerOperand));
                toListUInt16.Add(book[nIndex + 12]);
                toListUInt16.Add(book[nIndex + 13]);

                nRemainLength -= 6;
                nIndex += 6;
            }

            return toListUInt16;
        }

        /// <summary>
        /// Widens a brick client list to book layout, the inverse of
        /// ConvertModbusClientFromFC6ABook: word 0 is copied, the three addresses become low/high
        /// word pairs, and a zero word fills position 7.
        /// </summary>
        public List<ushort> ConvertModbusClientToFC6ABook(List<ushort> brick, IPlc plcbook)
        {
            List<ushort> toListUInt16 = new List<ushort>();
            string type = GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(plcbook.GetPLCType()));
            uint startingAddress = 0;
            toListUInt16.Add(brick[0]);
            // 0xFFFE maps to 0xFFFFFFFE instead of being converted, matching the reverse
            // converter.
            if (brick[1] == 0xFFFE)
            {
                startingAddress = 0xFFFFFFFE;
            }
            else
            {
                startingAddress = ConvertAddress16to32(brick[1], type, EnumOperandTypes.Bit);
            }
            toListUInt16.Add(GlobalFunctions.LOWWORD(startingAddress));
            toListUInt16.Add(GlobalFunctions.HIWORD(startingAddress));
            startingAddress = ConvertAddress16to32(brick[2], type, EnumOperandTypes.IntegerOperand);
            toListUInt16.Add(GlobalFunctions.LOWWORD(startingAddress));
            toListUInt16.Add(GlobalFunctions.HIWORD(startingAddress));
            startingAddress = ConvertAddress16to32(brick[3], type, EnumOperandTypes.IntegerOperand);
            toListUInt16.Add(GlobalFunctions.LOWWORD(startingAddress));
            toListUInt16.Add(GlobalFunctions.HIWORD(startingAddress));

            toListUInt16.Add(0x0000);	// From document


            // From Document (polling adderss' register number)
            // [WP742-079] FC6A Series MICROSMART USER’S MANUAL (FEH203) REV. 3.3 - Page 466.
            int nRemainLength = brick.Count - 4/*FC6A client fixed parameter count*/;
            int nIndex = 0;
            // Each brick group of 5 words becomes 6, its third word widened to a low/high pair; a
            // remainder of 4 words or fewer is dropped, so 14 words give two groups.
            while (nRemainLength > 4)
            {
                toListUInt16.Add(brick[nIndex + 4]);
                toListUInt16.Add(brick[nIndex + 5]);
                startingAddress = ConvertAddress16to32(brick[nIndex + 6], type, EnumOperandTypes.IntegerOperand);
                toListUInt16.Add(GlobalFunctions.LOWWORD(startingAddress));
                toListUInt16.Add(GlobalFunctions.HIWORD(startingAddress));
                toListUInt16.Add(brick[nIndex + 7]);
                toListUInt16.Add(brick[nIndex + 8]);

                nRemainLength -= 5;
                nIndex += 5;
            }

            return toListUInt16;
        }

        /// <summary>
        /// Narrows a book master list: pairs 0-1, 2-3 and 4-5 form the bit address and two integer
        /// addresses, and word 6 is not carried over, giving the 3 fixed brick words.
        /// </summary>
        public List<ushort> ConvertModbusMasterFromFC6ABook(List<ushort> book, IPlc plcbrick)
        {
            List<ushort> toListUInt16 = new List<ushort>();
            string type = GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(plcbrick.GetPLCType()));

            uint startingAddress = GlobalFunctions.MakeLong(book[0], book[1]);
            if (startingAddress == 0xFFFFFFFE)
                toListUInt16.Add(0xFFFE);
            else
                toListUInt16.Add(ConvertAddress32to16(startingAddress, type, EnumOperandTypes.Bit));
            startingAddress = GlobalFunctions.MakeLong(book[2], book[3]);
            toListUInt16.Add(ConvertAddress32to16(startingAddress, type, EnumOperandTypes.IntegerOperand));
            startingAddress = GlobalFunctions.MakeLong(book[4], book[5]);
            toListUInt16.Add(ConvertAddress32to16(startingAddress, type, EnumOperandTypes.IntegerOperand));

            // From Document (polling adderss' register number)
            // [WP742-079] FC6A Series MICROSMART USER’S MANUAL (FEH203) REV. 3.3 - Page 466.
            int nRemainLength = book.Count - 7/*FC6A master fixed parameter count*/;
            int nIndex = 0;
            // Book groups are 6 words: two copied, a pair narrowed to one address, one copied, and
            // the sixth skipped, so each yields 4 brick words; 19 words leave 12 and give two
            // groups.
            while (nRemainLength > 5)
            {
                toListUInt16.Add(book[nIndex + 7]);
                toListUInt16.Add(book[nIndex + 8]);
                startingAddress = GlobalFunctions.MakeLong(book[nIndex + 9], book[nIndex + 10]);
                toListUInt16.Add(ConvertAddress32to16(startingAddress, type, EnumOperandTypes.IntegerOperand));
                toListUInt16.Add(book[nIndex + 11]);
 
                nRemainLength -= 6;
                nIndex += 6;
            }

            return toListUInt16;
        }

        /// <summary>
        /// Widens a brick master list, the inverse of ConvertModbusMasterFromFC6ABook: the three
        /// addresses become low/high pairs followed by a zero word, and each group of 4 becomes 6
        /// ending with a zero word.
        /// </summary>
        public List<ushort> ConvertModbusMasterToFC6ABook(List<ushort> brick, IPlc plcbook)
        {
            List<ushort> toListUInt16 = new List<ushort>();
            string type = GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(plcbook.GetPLCType()));
            uint startingAddress = 0;
            if (brick[0] == 0xFFFE)
            {
                startingAddress = 0xFFFFFFFE;
            }
            else
            {
                startingAddress = ConvertAddress16to32(brick[0], type, EnumOperandTypes.Bit);
            }
            toListUInt16.Add(GlobalFunctions.LOWWORD(startingAddress));
            toListUInt16.Add(GlobalFunctions.HIWORD(startingAddress));
            startingAddress = ConvertAddress16to32(brick[1], type, EnumOperandTypes.IntegerOperand);
            toListUInt16.Add(GlobalFunctions.LOWWORD(startingAddress));
            toListUInt16.Add(GlobalFunctions.HIWORD(startingAddress));
            startingAddress = ConvertAddress16to32(brick[2], type, EnumOperandTypes.IntegerOperand);
            toListUInt16.Add(GlobalFunctions.LOWWORD(startingAddress));
            toListUInt16.Add(GlobalFunctions.HIWORD(startingAddress));

            toListUInt16.Add(0x0000);	// Added by spec.

            // From Document (polling adderss' register number)
            // [WP742-079] FC6A Series MICROSMART USER’S MANUAL (FEH203) REV. 3.3 - Page 466.
            int nRemainLength = brick.Count - 3/*FC6A master fixed parameter count*/;
            int nIndex = 0;
            // A full group of 4 must remain; for example, 11 brick words give 7 fixed words plus
            // two groups of 6, which is 19 book words.
            while (nRemainLength > 3)
            {
                toListUInt16.Add(brick[nIndex + 3]);
                toListUInt16.Add(brick[nIndex + 4]);
                startingAddress = ConvertAddress16to32(brick[nIndex + 5], type, EnumOperandTypes.IntegerOperand);
                toListUInt16.Add(GlobalFunctions.LOWWORD(startingAddress));
                toListUInt16.Add(GlobalFunctions.HIWORD(startingAddress));
                toListUInt16.Add(brick[nIndex + 6]);
                toListUInt16.Add(0x0000);	// Added by spec.

                nRemainLength -= 4;
                nIndex += 4;
            }

            return toListUInt16;
        }

        /// <summary>
        /// Builds a 16-byte brick block from a book block of at least 20 bytes. Bytes 0-1 are
        /// copied, 2-5 are zeroed, and book bytes 4-9 move to 6-11. The 32-bit operands at 0x0C and
        /// 0x10 are narrowed to 16-bit values at 12 and 14; book bytes 2-3 and 10-11 are not
        /// carried over.
        /// </summary>
        private byte[] ConvertAutoPingFromFC6ABook(byte[] book, IPlc plcbrick)
        {
            byte[] toByte = new byte[16];
            string type = GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(plcbrick.GetPLCType()));

            toByte[0] = book[0];
            toByte[1] = book[1];
            toByte[2] = toByte[3] = toByte[4] = toByte[5] = 0;
            toByte[6] = book[4];
            toByte[7] = book[5];
            toByte[8] = book[6];
            toByte[9] = book[7];
            toByte[10] = book[8];
            toByte[11] = book[9];

            // BitConverter reads and writes in the machine's byte order, and only the first two
            // bytes of each converted address are stored.
            uint operand = BitConverter.ToUInt32(book, 0x0c);
            byte[] bytes = BitConverter.GetBytes(ConvertAddress32to16(operand, type, EnumOperandTypes.IntegerOperand));
            toByte[12] = bytes[0];
            toByte[13] = bytes[1];

            operand = BitConverter.ToUInt32(book, 0x10);
            bytes = BitConverter.GetBytes(ConvertAddress32to16(operand, type, EnumOperandTypes.IntegerOperand));
            toByte[14] = bytes[0];
            toByte[15] = bytes[1];

            return toByte;
        }

        /// <summary>
        /// Inverse of ConvertAutoPingFromFC6ABook, giving 20 bytes. Bytes 2-3 and 10-11 get fixed
        /// values and brick bytes 6-11 move to 4-9. The 16-bit operands at 0x0C and 0x0E widen to
        /// 32-bit values at 12 and 16, and brick bytes 2-5 are dropped.
        /// </summary>
        private byte[] ConvertAutoPingToFC6ABook(byte[] brick, IPlc plcbook)
        {
            byte[] toByte = new byte[20];
            string type = GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(plcbook.GetPLCType()));

            toByte[0] = brick[0];
            toByte[1] = brick[1];
            toByte[2] = 0x0A;   // From document
            toByte[3] = 0x00;   // From document
            toByte[4] = brick[6];
            toByte[5] = brick[7];
            toByte[6] = brick[8];
            toByte[7] = brick[9];
            toByte[8] = brick[10];
            toByte[9] = brick[11];
            toByte[10] = toByte[11] = 0x00; // From document

            ushort operand = BitConverter.ToUInt16(brick, 0x0c);
            byte[] bytes = BitConverter.GetBytes(ConvertAddress16to32(operand, type, EnumOperandTypes.IntegerOperand));
            toByte[12] = bytes[0];
            toByte[13] = bytes[1];
            toByte[14] = bytes[2];
            toByte[15] = bytes[3];

            operand = BitConverter.ToUInt16(brick, 0x0e);
            bytes = BitConverter.GetBytes(ConvertAddress16to32(operand, type, EnumOperandTypes.IntegerOperand));
            toByte[16] = bytes[0];
            toByte[17] = bytes[1];
            toByte[18] = bytes[2];
            toByte[19] = bytes[3];
            return toByte;
        }

        /// <summary>
        /// Copy expansion module for common function code.
        /// </summary>
        /// <param name="oldPLC"></param>
        /// <param name="oldFAS"></param>
        /// <param name="newPLC"></param>	
        /// <param name="newFAS"></param>		
        /// <returns></returns>
        private void ConvertExpansionModuleSettings(IPlc newPLC, FAS_FC6A newFAS, IPlc oldPLC, FAS_FC6A oldFAS)
        {
            // Math.Min(address starting in w6080) / 128bytes + 1byte(Each expansion module type code(w6080 to w60bf) + each module's setting(w6208 to w67bf)) = FC6A Book's module count

            byte[] bOldExpanFAS = oldFAS.PreserveAllExpansionModules();   // Math.Min(16) x 128bytes
            // Both buffers hold one 0x80-byte block per module, and the first byte of each block
            // is read as its type code. The new buffer starts as the new model's current blocks,
            // so modules not copied below keep them; model pairs matched by no branch, such as
            // brick to brick, write the unchanged buffer back.
            byte[] bNewExpanFAS = newFAS.PreserveAllExpansionModules();   // Math.Min(16) x 128bytes

            // Only as many modules as both models allow are visited; for example, limits of 16 and
            // 8 give 8.
            int nMaxModules = (newFAS.MaxExpansionModule > oldFAS.MaxExpansionModule) ? oldFAS.MaxExpansionModule : newFAS.MaxExpansionModule;

            // Book to brick: analog I/O blocks are converted only when the old model is a standard
            // book; a cut-down book's blocks, and all non-analog blocks, are copied byte for byte.
            if (GlobalFunctions.IsFC6ABook(oldPLC.GetPLCType()) && GlobalFunctions.IsFC6ABrick(newPLC.GetPLCType()))
            {
                for (int nModuleNum = 0; nModuleNum < nMaxModules; nModuleNum++)
                {
                    if (GlobalFunctions.IsFC6ABookStandard(oldPLC.GetPLCType()) && FC6AExpansionModulesInfo.IsAnalogIOModule((FC6AExpansionModuleType)bOldExpanFAS[(nModuleNum) * 0x80]))   // Book standard
                    {
                        Array.Copy(ConvertAnalogModuleSettingsFromFC6ABook(newPLC, bOldExpanFAS, (nModuleNum) * 0x80), 0, bNewExpanFAS, (nModuleNum) * 0x80, 0x80);
                    }
                    else
                    {
                        Array.Copy(bOldExpanFAS, (nModuleNum) * 0x80, bNewExpanFAS, (nModuleNum) * 0x80, 0x80);
                    }
                }
            }
            else if (GlobalFunctions.IsFC6ABrick(oldPLC.GetPLCType()) && GlobalFunctions.IsFC6ABook(newPLC.GetPLCType()))
            {
                for (int nModuleNum = 0; nModuleNum < nMaxModules; nModuleNum++)
                {
                    // Brick to book: analog blocks are converted only for a standard book target;
                    // the rest are copied byte for byte.
                    if (GlobalFunctions.IsFC6ABookStandard(newPLC.GetPLCType()) && FC6AExpansionModulesInfo.IsAnalogIOModule((FC6AExpansionModuleType)bOldExpanFAS[(nModuleNum) * 0x80]))   // Book standard
                    {
                        Array.Copy(ConvertAnalogModuleSettingsToFC6ABook(newPLC, bOldExpanFAS, (nModuleNum) * 0x80), 0, bNewExpanFAS, nModuleNum * 0x80, 0x80);
                    }
                    else
                    {
                        Array.Copy(bOldExpanFAS, (nModuleNum) * 0x80, bNewExpanFAS, (nModuleNum) * 0x80, 0x80);
                    }
                }
            }
            else if (GlobalFunctions.IsFC6ABookStandard(oldPLC.GetPLCType()) && GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()))
            {
                for (int nModuleNum = 0; nModuleNum < nMaxModules; nModuleNum++)
                {
                    // Between standard and cut-down books, analog blocks use the same converters
                    // as the book-to-brick and brick-to-book cases, so the cut-down book's analog
                    // blocks are treated in the brick layout.
                    if (FC6AExpansionModulesInfo.IsAnalogIOModule((FC6AExpansionModuleType)bOldExpanFAS[(nModuleNum) * 0x80]))   // Book standard
                    {
                        Array.Copy(ConvertAnalogModuleSettingsFromFC6ABook(newPLC, bOldExpanFAS, (nModuleNum) * 0x80), 0, bNewExpanFAS, (nModuleNum) * 0x80, 0x80);
                    }
                    else
                    {
                        Array.Copy(bOldExpanFAS, (nModuleNum) * 0x80, bNewExpanFAS, (nModuleNum) * 0x80, 0x80);
                    }
                }
            }
            else if (GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType()) && GlobalFunctions.IsFC6ABookStandard(newPLC.GetPLCType()))
            {
                for (int nModuleNum = 0; nModuleNum < nMaxModules; nModuleNum++)
                {
                    if (FC6AExpansionModulesInfo.IsAnalogIOModule((FC6AExpansionModuleType)bOldExpanFAS[(nModuleNum) * 0x80]))   // Book standard
                    {
                        Array.Copy(ConvertAnalogModuleSettingsToFC6ABook(newPLC, bOldExpanFAS, (nModuleNum) * 0x80), 0, bNewExpanFAS, nModuleNum * 0x80, 0x80);
                    }
                    else
                    {
                        Array.Copy(bOldExpanFAS, (nModuleNum) * 0x80, bNewExpanFAS, (nModuleNum) * 0x80, 0x80);
                    }
                }
            }

            // Apply new data to new FAS.
            newFAS.RestoreAllExpansionModules(bNewExpanFAS);
        }

        /// <summary>
        /// Narrows one 0x80-byte analog block: the first 0x76 bytes are copied, the 32-bit operand
        /// at 0x78 becomes a 16-bit one at 0x76, and the 2 bytes at 0x7C move to 0x78; the offset
        /// picks the module, so module 2 starts at 0x100 and its operand is read at 0x178.
        /// </summary>
        private byte[] ConvertAnalogModuleSettingsFromFC6ABook(IPlc plcbrick, byte[] book, int offset = 0)   // 20 x 4bytes for book = 80bytes, 27 x 4bytes for brick = 108bytes, FC6S 15 x 6 : 9 x 4 = 84 : 60
        {
            byte[] toByte = new byte[0x80];
            string type = GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(plcbrick.GetPLCType()));
            Array.Copy(book, offset, toByte, 0, 0x76);	// 0x79 : Not word alignment.

            uint operand = BitConverter.ToUInt32(book, offset + 0x78);
            byte[] bytes = BitConverter.GetBytes(ConvertAddress32to16(operand, type, EnumOperandTypes.IntegerOperand));
            toByte[0x76] = bytes[0];
            toByte[0x77] = bytes[1];

            Array.Copy(book, offset + 0x7c, toByte, 0x78, 0x2);

            return toByte;
        }

        /// <summary>
        /// Inverse of the block above: the 16-bit operand at 0x76 widens to 32 bits at 0x78, the 2
        /// bytes at 0x78 move to 0x7C, and bytes 0x76-0x77 and 0x7E-0x7F of the result stay zero.
        /// </summary>
        private byte[] ConvertAnalogModuleSettingsToFC6ABook(IPlc plcbook, byte[] brick, int offset = 0)   // based on FC6A Book's
        {
            byte[] toByte = new byte[0x80];   // For Book 16
            string type = GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(plcbook.GetPLCType()));
            Array.Copy(brick, offset, toByte, 0, 0x76);	// 0x79 : Not word alignment.

            ushort operand = BitConverter.ToUInt16(brick, offset + 0x76);
            byte[] bytes = BitConverter.GetBytes(ConvertAddress16to32(operand, type, EnumOperandTypes.IntegerOperand));
            toByte[0x78] = bytes[0];
            toByte[0x79] = bytes[1];
            toByte[0x7a] = bytes[2];
            toByte[0x7b] = bytes[3];

            Array.Copy(brick, offset + 0x78, toByte, 0x7c, 0x2);
            return toByte;
        }

        /// <summary>
        /// The HMI module always takes slot No0 of node 0; the ladder entry is replaced first and
        /// then the settings flag is set to match, so the two agree.
        /// </summary>
        private void AddHMIModule(string moduleType, FAS_FC6A fas, ILadder ladder)
        {
            // Modify Ladder Data
            ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[(int)FC6AModulePosition.Node0][(int)FC6AHMIModuleSlotNo.No0] = new FC6AHMIModule(moduleType);
			
			// Update associated FAS
			fas.WriteUsedInfoOfHMIModule(true);
        }

        /// <summary>
        /// Removal puts an empty-type module in the slot instead of removing the entry, so the list
        /// keeps its length and the other slots keep their indexes; the settings flag is cleared to
        /// match.
        /// </summary>
        private void RemoveHMIModule(FAS_FC6A fas, ILadder ladder)
        {
            // Modify Ladder Data
            ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[(int)FC6AModulePosition.Node0][(int)FC6AHMIModuleSlotNo.No0] = new FC6AHMIModule(string.Empty);

			// Update associated FAS
			fas.WriteUsedInfoOfHMIModule(false);
        }

        /// <summary>
        /// The parameter block is all zero except byte 0, which holds the module type code looked
        /// up from moduleType; the block goes to AddExpansionModule with a new module object.
        /// </summary>
        private void AddCommunicationModule(string moduleType, FAS_FC6A fas, ILadder ladder)
        {
            // Modify Ladder Data

            byte[] bConvertedInitialModuleParam = new byte[0x80];
            bConvertedInitialModuleParam[0] = (byte)FC6AExpansionModulesInfo.GetExpansionModuleTypeForCommunicationModule(moduleType);
            // Set defalut values.
            AddExpansionModule(new FC6ACommunicationModule(moduleType), bConvertedInitialModuleParam, fas, ladder);
        }

        /// <summary>
        /// Adds a base module only when slot No1 of node 0 does not already hold one; Insert shifts
        /// the entries from that slot onward up by one instead of replacing one, and only book
        /// settings record the base module.
        /// </summary>
        private void AddCartridgeBaseModule(FAS_FC6A fas, ILadder ladder)
        {
            // Modify Ladder Data
            if (!ladder.FC6AExpansionModulesInfo.IsCartridgeBaseModule((int)FC6AModuleSlotNo.No1, (int)FC6AModulePosition.Node0))
            {
                ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[(int)FC6AModulePosition.Node0].Insert(
                    (int)FC6AModuleSlotNo.No1, new FC6ACartridgeBaseModule("FC6A-HPH1"));
                // Update associated FAS (security FAS only)
                if (fas is FAS_FC6A_Book)
                {
                    ((FAS_FC6A_Book)fas).SetCartridgeBaseModule("FC6A-HPH1");
                }
            }
        }

        /// <summary>
        /// Does nothing when the slot already has a cartridge. Otherwise slots No1 and No2 first
        /// get a base module and slot No3 gets the HMI module, and then the slot's default settings
        /// and ladder entry are written; any other slot number adds nothing.
        /// </summary>
        private void AddCartridgeModule(int slotNo, string moduleType, FAS_FC6A fas, ILadder ladder)
        {
            // Already exist
            if (ladder.FC6AExpansionModulesInfo.IsExistCatridgeModule(slotNo))
            {
                return;
            }

            // Automatic insert of Base and HMI module
            if (slotNo == (int)FC6AModuleSlotNo.No1 || slotNo == (int)FC6AModuleSlotNo.No2)
            {
                AddCartridgeBaseModule(fas, ladder);
            }
            else if (slotNo == (int)FC6AModuleSlotNo.No3)
            {
                AddHMIModule("FC6A-PH1", fas, ladder);
            }


			// Add cartridge module
            switch (slotNo)
            {
                // Slot No1 maps to the Node2Main cartridge position, No2 to Node2Sub and No3 to
                // Node2Front, each writing its own settings property before its ladder entry.
                case (int)FC6AModuleSlotNo.No1:
                    // For default value
                    fas.AnalogCartridgesSettings1 = fas.InitialiseDefaultCartridgeValues(moduleType);      // The following func. must be called later than their old value is referred.
                    ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[(int)FC6ACartridgePosition.Node2Main] = new FC6AAnalogCartridgeModule(moduleType);
                    break;
                case (int)FC6AModuleSlotNo.No2:
                    fas.AnalogCartridgesSettings2 = fas.InitialiseDefaultCartridgeValues(moduleType);
                    ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[(int)FC6ACartridgePosition.Node2Sub] = new FC6AAnalogCartridgeModule(moduleType);
                    break;
                case (int)FC6AModuleSlotNo.No3:
                    fas.AnalogCartridgesSettings3 = fas.InitialiseDefaultCartridgeValues(moduleType);
                    ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[(int)FC6ACartridgePosition.Node2Front] = new FC6AAnalogCartridgeModule(moduleType);
                    break;
                default:
                    break;
            }
        }

    }
}
