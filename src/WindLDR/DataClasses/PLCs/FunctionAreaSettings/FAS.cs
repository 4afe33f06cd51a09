/*
 * Checks and converts the controller's function area settings, a raw byte array kept alongside
 * per-setting fields and properties. CheckFunctionAreaSettings validates the Modbus tables and key
 * matrix, then scans rungs, port settings and option flags. Each requirement it finds is passed to
 * UpgradeVersionNo, which only ever raises a running minimum processor version, and the result is
 * written to byte 92 of the array. SetFunctionAreaByteArray and RestoreFASData replace the array
 * and then call FASToDataMembers so the fields follow the bytes; RestoreFASData acts only after
 * StoreFASData has saved a backup. Serial settings from a new project are packed into per-port
 * words, and the compare methods add rows to a compare result tree.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

using WindLDR.Globals;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using CommonInterfaces;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using TCE.ICore.Interfaces;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.DataClasses.ExpansionModules;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
   /// <summary>
   /// This class is used to establish common FAS methods for the PLCs
   /// </summary>
   public partial class FAS : IFunctionAreaSettings
   {
      /// <summary>
      /// This function checks the functon area settings and updates the processor version number used solely for compatibility checks
      /// </summary>
      /// <param name="program"></param>
      /// <param name="a_SymbolTable"></param>
      public virtual void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable a_SymbolTable)
      {
         // The editor is cast directly, so a program that does not implement ILadder throws
         // InvalidCastException before any check runs.
         ILadder ladder = (ILadder)program;

         // The Modbus checks, the key matrix check and the whole version computation run only when
         // IsFc5aBrick() is true; the byte 39 port role adjustment at the end of the method runs
         // for every controller.
         if (ladder.GetPlc().IsFc5aBrick())
         {
            // Each table entry maps a port key to a list of ushort words: three header words, then
            // one group of four words per entry. This same table is reused further down for the
            // port 3 and higher Modbus slave checks.
            Hashtable modbusInfoTable = ladder.GetModbusInfo();
            bool modbusErrorActionsChanged = false;
            foreach (DictionaryEntry modbusInfo in modbusInfoTable)
            {
               List<ushort> arrModbusInfoPerPort = (List<ushort>)modbusInfo.Value;
               // A list of three words or fewer holds no entries and skips the range checks, but
               // it still goes through the error status check below.
               if (arrModbusInfoPerPort.Count > 3)
               {
                  // Integer division counts only complete groups of four words after the header.
                  // For example, 43 words give (43 - 3) / 4 = 10 entries, and 45 words also give
                  // 10 because the two extra words are dropped.
                  int nTotEntry = (arrModbusInfoPerPort.Count - 3) / 4;
                  // More than 255 entries adds one error and sets the count to zero, so no entry
                  // on that port is range checked.
                  if (nTotEntry > 255)
                  {
                     string strMsg = xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006");
                     IError er = new WindLDR.MessageHandler.Error();
                     er.ErrorMessage = strMsg;
                     er.ModuleType = WindLDR.CommonExceptions.Facility.GeneralModule;
                     WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(er);
                     nTotEntry = 0;
                  }

                  for (int index = 0; index < nTotEntry; index++)
                  {
                     // For entry index 2 the group starts at word 3 + 2 * 4 = 11. Word 11 holds
                     // the enable flag in bit 7 (0x80), word 12 is passed to the range check as
                     // its count argument, and word 13 holds the data register address.
                     uint isDecinal = arrModbusInfoPerPort[3 + index * 4 + 1]; // as per FAS configuration
                     bool isDataRegAddLocaleEnabled = (arrModbusInfoPerPort[3 + index * 4] & (0x1 << 7)) != 0;

                     if (isDataRegAddLocaleEnabled)
                     {
                        string allocationNumber = "D";
                        UInt16 dataRegAddressLocale = arrModbusInfoPerPort[3 + index * 4 + 2];
                        // Format "0000" pads to at least four digits without truncating: an
                        // address of 5 gives "D0005" and 12345 gives "D12345".
                        allocationNumber += dataRegAddressLocale.ToString("0000");

                        // The first entry whose data register range fails adds one error, and the
                        // break leaves this port's entry loop, so later entries on the same port
                        // are not checked.
                        if (!TagValidator.Instance.OperandRangeCheck(allocationNumber, EnumDataTypes.Word, isDecinal))
                        {
                           string strMsg = xmlResourceManager.GetMLString("IDS_EXTRA_DATAREGISTER_DISABLED");

                           IError er = new WindLDR.MessageHandler.Error();
                           er.ErrorMessage = strMsg;
                           er.ModuleType = WindLDR.CommonExceptions.Facility.GeneralModule;
                           WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(er);
                           break;
                        }
                     }
                  }
               }

               // Runs for every port, whatever its entry count. A false result on any port makes
               // the version rise to 9 further down.
               if (!GetErrorStatusUpdate((int)modbusInfo.Key, arrModbusInfoPerPort))
               {
                  modbusErrorActionsChanged = true;
               }
            }

            // The method's boolean result is discarded here; a setting out of range only adds
            // errors to the message list and does not stop the version computation.
            if (keyMatrix != null)
            {
               // Validate key matrix settings.
               IsKeyMatrixSettingValid();
            }

            // Now init the version number to the least value
            byte updated_version = 1;

            int elementCount = ladder.GetRungCount();
            for (int i = 0; i < elementCount; i++)
            {
               // Null rungs and commented rungs add no requirement; only elements of active rungs
               // are inspected.
               IRung rung = ladder.GetRung(i);

               // Add not null condition to pass CheckFunctionAreaSettings during project open.
               if ((rung != null) && (rung.IsRungCommented() == false))
               {
                  int rungElementsCount = rung.GetRungElementCount();
                  for (int elementIndex = 0; elementIndex < rungElementsCount; elementIndex++)
                  {
                     IRungElement element = rung.GetRungElement(elementIndex);
                     if (element != null)
                     {
                        // Each coil type maps to the version it needs. Some types need it only
                        // with a given data type, operand or communication data value, and types
                        // not listed add nothing.
                        int coilType = element.GetCoilType();

                        switch (coilType)
                        {
                           case (int)CoilList.Coil_RSTP:        //// RSTP
                              UpgradeVersionNo(ref updated_version, 2);
                              break;

                           case (int)CoilList.Coil_Shift_Minus:    ////-(sR-) 
                           case (int)CoilList.Coil_Shift_Plus:    ////-(sR+) 
                           case (int)CoilList.Coil_SET:     //// S
                           case (int)CoilList.Coil_RST:     //// R
                           case (int)CoilList.Coil_SET0:    //// S0
                           case (int)CoilList.Coil_RST0:    //// R0
                           case (int)CoilList.Coil_NOP:	  //// NOP
                           case (int)CoilList.Coil_NOPN:    //// NOPN
                           case (int)CoilList.Coil_SOTU:    //// SOTU
                           case (int)CoilList.Coil_SOTD:    //// SOTD
                           case (int)CoilList.Coil_ALT:    //// ALT
                           case (int)CoilList.Coil_pSET:	//// SET
                           case (int)CoilList.Coil_pRST:    //// RST
                           case (int)CoilList.Coil_I:    //// I
                           case (int)CoilList.Coil_PD:    //// PD
                           case (int)CoilList.Coil_ED:    //// ED
                           case (int)CoilList.Coil_CM:    //// CM
                           case (int)CoilList.Coil_CMP:    //// CMP
                           case (int)CoilList.Coil_COLCLASS_MOV:
                              UpgradeVersionNo(ref updated_version, 3);
                              break;

                           case (int)CoilList.Coil_DELAY1:
                           case (int)CoilList.Coil_FIFO:
                              UpgradeVersionNo(ref updated_version, 4);
                              break;

                           case (int)CoilList.Coil_PIDCONT:
                           case (int)CoilList.Coil_PIDRUN:
                              // PID coils need version 3 only when their data type is Float; the
                              // same coils with other data types add nothing.
                              if (element.DataType == EnumDataTypes.Float)
                              {
                                 UpgradeVersionNo(ref updated_version, 3);
                              }
                              break;

                           case (int)CoilList.Coil_RS:        //// RS
                           case (int)CoilList.Coil_STEP:      //// STEP
                              // RS and STEP coils need version 3 only when their data type is
                              // LOGIC.
                              if (element.DataType == EnumDataTypes.LOGIC)
                              {
                                 UpgradeVersionNo(ref updated_version, 3);
                              }
                              break;

                           case (int)CoilList.Coil_Modbus:
                           case       (int)CoilList.Coil_OMRON:
                           case       (int)CoilList.Coil_MBUSR:

                              // Operand 0 that is neither a server nor a client connection string
                              // is treated as a serial port reference: the tag name of its
                              // allocation number is converted to a port number, and any port
                              // above 2 needs version 2.
                              if (WindLDR.Globals.Functions.GlobalFunctions.IsValidServerConnectionString(element.GetOperand(0).AllocationNumber) == false &&
                                  WindLDR.Globals.Functions.GlobalFunctions.IsValidClientConnectionString(element.GetOperand(0).AllocationNumber) == false)
                              {
                                 int portNo;
                                 GlobalFunctions.ConvertStringToInt32(a_SymbolTable.GetTagName(element.GetOperand(0).AllocationNumber), out portNo);
                                 if (portNo > 2)
                                 {
                                    UpgradeVersionNo(ref updated_version, 2);
                                 }

                                 // C-more display (FC6A-C10R1CE) error
                                 if (coilType == (int)CoilList.Coil_Modbus && ladder.GetPlc().IsFc5a())
                                 {
                                    // On Fc5a controllers, Modbus coils are scanned item by item;
                                    // the first non-empty item containing both "(" and "V" raises
                                    // the version to 3, and the break ends the scan for this
                                    // element.
                                    for (int dataItem = 0; dataItem < element.GetCommunicationDataItemsInContainer(); dataItem++)
                                    {
                                       string communicationDataItem = element.GetCommunicationData(dataItem);

                                       if (!string.IsNullOrEmpty(communicationDataItem))
                                       {
                                          if (communicationDataItem.Contains("(") && communicationDataItem.Contains("V"))
                                          {
                                             UpgradeVersionNo(ref updated_version, 3);
                                             break;
                                          }
                                       }
                                    }
                                 }
                              }

                              break;

                           case (int)CoilList.Coil_Modbus_RTU_Send:
                           case (int)CoilList.Coil_Modbus_RTU_Receive:
                           case (int)CoilList.Coil_Modbus_ASCII_Send:
                           case (int)CoilList.Coil_Modbus_ASCII_Receive:
                           case       (int)CoilList.Coil_OMRON_Receive:
                           case       (int)CoilList.Coil_OMRON_Send:
                           case (int)CoilList.Coil_RAD_Receive:
                           case (int)CoilList.Coil_RAD_Send:
                           case (int)CoilList.Coil_MaintenanceReceive:
                           case (int)CoilList.Coil_COLCLASS_XCHG:
                              UpgradeVersionNo(ref updated_version, 4);
                              break;

                           case (int)CoilList.Coil_AS_M_Receive:
                           case (int)CoilList.Coil_AS_M_Send:
                           case (int)CoilList.Coil_AS_M_SendRecv:
                              UpgradeVersionNo(ref updated_version, 3);
                              break;

                           case (int)CoilList.Coil_FAINS:     //// FAIns
                           case (int)CoilList.Coil_FASCHG:    //// FASchg
                           case (int)CoilList.Coil_COLCLASS_P_XCHG:
                           case (int)CoilList.Coil_PulsePWM:
                           case (int)CoilList.Coil_FreqOut:
                           case (int)CoilList.Coil_SPDControl:
                              {
                                 // These coil types depend on the symbol behind operand 0. When no
                                 // symbol exists, the continue moves straight to the next rung
                                 // element, which skips only this element because nothing follows
                                 // the switch.
                                 OperandStruct FAIns_Index = element.GetOperand(0);
                                 ISymbol symbol = a_SymbolTable.Find(FAIns_Index.AllocationNumber);
                                 if (symbol == null)
                                 {
                                    continue;
                                 }

                                 // Get and compare the original string without updating for forced comment
                                 string orMLStr = xmlResourceManager.GetMLString("IDS_OR", "OR");
                                 // GetTagName(false) returns the tag name without the forced
                                 // comment update, and it is compared with the localized "OR"
                                 // text, which falls back to "OR" when the resource is missing.
                                 if (symbol.GetTagName(false) == orMLStr)
                                 {
                                    UpgradeVersionNo(ref updated_version, 3);
                                 }
                                 break;
                              }
                           case (int)CoilList.Coil_SendInfraredSignals:
                              {
                                 // Communication data item 7 is parsed with int.Parse, so a null,
                                 // empty or non-numeric value throws and ends the whole check. For
                                 // example, a count of 10001 needs version 11, while 10000 adds
                                 // nothing.
                                 var count = int.Parse(element.GetCommunicationData(7));
                                 if (count > 10000)
                                 {
                                    UpgradeVersionNo(ref updated_version, 11);
                                 }
                              }

                              break;

                           default:
                              break;
                        }
                     }
                  }
               }
            }

            // With port 2 set as a Modbus slave, an empty Modbus table adds a conversion error.
            // Otherwise the list under key 2 needs version 2 when it has at least three words and
            // starts with 0xFFFE; a missing key yields null and is skipped.
            if (GetCommunicationPrt(2) == Communication.ModbusSlave || GetCommunicationPrt(2) == Communication.ModbusSlaveMaintenance)
            {
               int maxModbusState = ladder.GetModbusInfo().Count;
               if (maxModbusState.Equals(0))
               {
                  string strmsg = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + xmlResourceManager.GetMLString("MODBUS_INFO_CORRUPED");
                  IError er = new WindLDR.MessageHandler.Error();
                  er.ErrorMessage = strmsg;
                  er.ModuleType = WindLDR.CommonExceptions.Facility.GeneralModule;
                  WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(er);
               }
               else
               {
                  List<ushort> arrPortInfo = (List<ushort>)ladder.GetModbusInfo()[2];
                  if (arrPortInfo != null && arrPortInfo.Count >= 3 && arrPortInfo[0] == 0xFFFE)
                  {
                     // Implies that Port 2 modbus data address range settings exist in the FAS
                     UpgradeVersionNo(ref updated_version, 2);
                  }
               }

            }

            // Ports 3 to PortCount inclusive are compared with the default serial setup (Serial,
            // 9600, 7 data bits, even parity, 1 stop bit, timeout 500, device 0 and the resource
            // retry cycle). The first port that differs in any value needs version 2 and ends the
            // scan.
            int PortCount = GetPlcComPortCount();
            for (int port = 3; port <= PortCount; port++)
            {
               if (GetCommunicationPrt(port) != Communication.Serial ||
               (GetPortBaudRate(port)) != "9600" ||
               (GetPortDataBits(port)) != "7" ||
               GetPortParity(port) != xmlResourceManager.GetMLString("IDS_EVEN") ||
               (GetPortStopBit(port)) != "1" ||
               (GetPortTimeout(port)) != "500" ||
                (GetPortCommunicationDevice(port)) != "0" ||
               (GetPortRetryCycle(port)) != xmlResourceManager.GetMLString("IDS_M97FASMessage_021"))
               {
                  UpgradeVersionNo(ref updated_version, 2);
                  break;
               }
            }

            {
               // The three listed modes on port 1 and the two listed modes on port 2 each need
               // version 4; both ports are checked independently.
               Communication CurrentCommunicationSettingPort = GetCommunicationPrt(1);
               if (CurrentCommunicationSettingPort == Communication.OMRON_Master ||
                  CurrentCommunicationSettingPort == Communication.OMRON_Slave ||
                  CurrentCommunicationSettingPort == Communication.RAD_Slave)
               {
                  UpgradeVersionNo(ref updated_version, 4);
               }
               CurrentCommunicationSettingPort = GetCommunicationPrt(2);
               if (CurrentCommunicationSettingPort == Communication.RAD_Master ||
                  CurrentCommunicationSettingPort == Communication.RAD_Slave)
               {
                  UpgradeVersionNo(ref updated_version, 4);
               }
               for (int port = 3; port <= PortCount; port++)
               {
                  CurrentCommunicationSettingPort = GetCommunicationPrt(port);
                  switch (CurrentCommunicationSettingPort)
                  {
                     case Communication.ModbusSlave:
                     case Communication.ModbusSlaveMaintenance:
                        // Each port from 3 up set as a Modbus slave either adds a conversion error
                        // when the table read at the start is empty, so one error per such port,
                        // or needs version 5.
                        int maxModbusState = modbusInfoTable.Count;
                        if (maxModbusState.Equals(0))
                        {
                           string strmsg = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + xmlResourceManager.GetMLString("MODBUS_INFO_CORRUPED");
                           IError er = new WindLDR.MessageHandler.Error();
                           er.ErrorMessage = strmsg;
                           er.ModuleType = WindLDR.CommonExceptions.Facility.GeneralModule;
                           WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(er);
                        }
                        else
                        {
                           UpgradeVersionNo(ref updated_version, 5);
                        }
                        break;

                     case Communication.ModbusMaster:
                     case Communication.ModbusMasterMaintenance:
                     case Communication.OMRON_Master:
                     case Communication.OMRON_Slave:
                        UpgradeVersionNo(ref updated_version, 5);
                        break;
                     case Communication.Serial:
                     case Communication.User:
                        // Baud rates are compared as exact strings, so only "57600" and "115200"
                        // on a Serial or User port need version 5.
                        if (GetPortBaudRate(port).Equals("57600") ||
                           GetPortBaudRate(port).Equals("115200"))
                        {
                         UpgradeVersionNo(ref updated_version, 5);
                        }
                        break;

                     default:
                        break;
                  }
               }

               // Any existing key matrix settings need version 4, independently of the range check
               // done earlier.
               if (KeyMatrix.KeyMatrixSettingsExist())
               {
                  UpgradeVersionNo(ref updated_version, 4);
               }

               // Bit 0x10 of the AS-Interface master settings needs version 2 and bit 0x08 needs
               // version 3; bit 0x40 of byte 75 of the array also needs version 3.
               if ((ASInterfaceMasterSettings & 0x10) > 0)
               {
                  UpgradeVersionNo(ref updated_version, 2);
               }
               if ((ASInterfaceMasterSettings & 0x08) > 0)
               {
                  UpgradeVersionNo(ref updated_version, 3);
               }
               if ((arrFunctionAreaSettings[75] & 0x40) > 0)
               {
                  UpgradeVersionNo(ref updated_version, 3);
               }

               // A power-up selection of 0 asks for version 1, which never changes the result
               // because the version starts at 1; 1 or 2 need version 5, and other values add
               // nothing.
               switch (this.RunStopSelectionAtPowerUp)
               {
                     case 0:
                     UpgradeVersionNo(ref updated_version, 1);
                     break;

                  case 1:
                  case 2:
                     UpgradeVersionNo(ref updated_version, 5);
                     break;

                  default: break;
               }

               if (this.IsRefreshIn10msSelected == true)
               {
                  UpgradeVersionNo(ref updated_version, 5);
               }

               if (this.isClearDRsForSlaveAddresses == true)
               {
                  UpgradeVersionNo(ref updated_version, 5);
               }

               WindLDR.CommonInterfaces.IExpansionModulesInfo ExpansionModuleInfo = ladder.ExpansionModulesInfo;
               if (ExpansionModuleInfo != null && ExpansionModuleInfo.IsTemperatureControlModuleUsed())
               {
                  UpgradeVersionNo(ref updated_version, 6);
               }

               // Only the low three bits of the protection mode count. For example, 0x0E & 0x07 =
               // 6 and 0x0F & 0x07 = 7 both need version 4, while 0x0D gives 5 and adds nothing.
               if ((UserProgramProtectionMode & 0x07) == 6 ||
                  (UserProgramProtectionMode & 0x07) == 7)
               {
                  UpgradeVersionNo(ref updated_version, 4);
               }

               // COD & Security
               CalFWVersionForProtectedSubroutine(ref updated_version, ladder);
               CalFWVersionForEmailConfiguration(ref updated_version, ladder);

               if (modbusErrorActionsChanged)
               {
                  UpgradeVersionNo(ref updated_version, 9);
               }

               //Update the version number
               arrFunctionAreaSettings[92] = updated_version;

            }
         }

         //Controlling the new port3 ports setting when used in port "3"
         if (GetCommunicationPrt(2) == Communication.ModbusMaster || GetCommunicationPrt(2) == Communication.ModbusMasterMaintenance)
         {
            //Master role will be set to operational , maintenance set to False
            arrFunctionAreaSettings[39] &= (0x07);
            // The preceding AND keeps only bits 0 to 2 before 0x10 is set. For example, 0x2D
            // becomes 0x05 and then 0x15.
            arrFunctionAreaSettings[39] |= (0x10);
         }
         else if (GetCommunicationPrt(2) == Communication.RAD_Master)
         {
            // This branch only ORs 0x20 into byte 39 and clears nothing, so bits already set,
            // including 0x10, stay set.
            arrFunctionAreaSettings[39] |= (0x20);
         }
         return;
      }

      /// <summary>
      /// This function is responsible for checking the current filter settings and shifting them according to the new filter changes
      /// </summary>
      public virtual void CheckFiltersOnAnalogInputCartridge()
      {
         // Returns unless either of the two left cartridge slots supports an analog I/O cartridge.
         if (!PLCTypeDependentFunctionality.Instance.SupportsAnalogIOCartridge(EnumCartridgeSlotType.LeftSlot1)
             && !PLCTypeDependentFunctionality.Instance.SupportsAnalogIOCartridge(EnumCartridgeSlotType.LeftSlot2))
         {
            // return if analog cartridge is not supported 
            return;
         }

         // go thru the three supported cartridges
         for (int cartridgeIndex = 0; cartridgeIndex < 3; ++cartridgeIndex)
         {
            string m_analogCartridgeType = null;
            // Cartridge types on FT1A controllers are read at offsets 288 and 304 for indexes 0
            // and 1, and index 2 is skipped. Other controllers pass the index itself to
            // GetAnalogCartridgeType.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
               int startIndex;
               switch (cartridgeIndex)
               {
                  case 0: startIndex = 288; break;
                  case 1: startIndex = 304; break;
                  default: continue;
               }

               m_analogCartridgeType = GetAnalogCartridgeType(startIndex);
            }
            else
            {
               m_analogCartridgeType = GetAnalogCartridgeType(cartridgeIndex);
            }

            // Only cartridges that IsAnalogCartridge accepts get their filters adjusted. The
            // settings array is picked by index and changed in place, so the change shows through
            // the matching AnalogCartridgesSettings property.
            if (FC6AExpansionModulesInfo.IsAnalogCartridge(m_analogCartridgeType))
            {
               byte[] settings;
               switch (cartridgeIndex)
               {
                  case 0: settings = AnalogCartridgesSettings1; break;
                  case 1: settings = AnalogCartridgesSettings2; break;
                  case 2: settings = AnalogCartridgesSettings3; break;
                  default: continue;
               }

               // Catridge A & B
               byte[] cartridgeAAndBstatus = new byte[2];
               // Bytes 2 and 3 hold the status of channels 0 and 1; a clear bit 7 (0x80) marks the
               // channel as an analog input, and only such channels are adjusted.
               cartridgeAAndBstatus[0] = settings[2];
               cartridgeAAndBstatus[1] = settings[3];

               // Channel 0's filter value is the 16-bit word at offset 8 and channel 1's is at
               // offset 14, read by BitConverter in the machine's byte order.
               int[] filterOddSectionPositions = { 8, 14 };
               for (int channel = 0; channel < 2; ++channel)
               {
                  if ((cartridgeAAndBstatus[channel] & (0x80)) == 0)
                  {
                     // is Analog input
                     int iFilterValue = System.BitConverter.ToUInt16(settings, filterOddSectionPositions[channel]);
                     // Values not divisible by 50 are rounded down to the nearest multiple of 50:
                     // 137 becomes 100 and 49 becomes 0. Values already divisible are left as they
                     // are.
                     if (iFilterValue % 50 != 0)
                     {
                        iFilterValue = (ushort)(iFilterValue / 50) * 50;
                        // GetBytes on an int returns four bytes; only the first two are copied
                        // back over the two-byte filter field.
                        Array.Copy(System.BitConverter.GetBytes(iFilterValue), 0, settings, filterOddSectionPositions[channel], 2);
                     }
                  }
               }
            }
         }

         return;
      }

      /// <summary>
      /// This function updates the version number within the function area settings
      /// </summary>
      /// <param name="updated_version"></param>
      /// <param name="version"></param>
      public virtual void UpgradeVersionNo(ref byte updated_version, int version)
      {
         // The version is only raised, never lowered. With 3 held, a request for 2 keeps 3 and a
         // request for 5 sets 5.
         if (updated_version < version)
         {
            updated_version = (byte)version;
         }
      }

      /// <summary>
      /// This function sets the function area byte array
      /// </summary>
      /// <param name="a_functionAreaSettingData"></param>
      public virtual void SetFunctionAreaByteArray(byte[] a_functionAreaSettingData)
      {
         // The array reference is stored without copying, so later in-place edits by the caller
         // show up here. FASToDataMembers, which is empty in this class, then refreshes the
         // per-setting fields.
         this.arrFunctionAreaSettings = a_functionAreaSettingData;
         this.FASToDataMembers();

         // Simulator port settings and the two global flags are refreshed from the new array, so
         // the globals reflect the last array set through this method.
         this.InitializeCOMSettingsForSimulator();
         GlobalFunctions.IsEnableExtraDataRegister = this.IsEnableExtraDataRegister();
         GlobalFunctions.IsEndianUpperWord = this.IsEndianUpperWord;
      }

      /// <summary>
      /// This function returns the function area settings
      /// </summary>
      /// <returns></returns>
      public virtual byte[] GetFunctionAreaByteArray()
      {
         return this.arrFunctionAreaSettings;
      }

      /// <summary>
      /// This function keeps a backup of the function area settings
      /// </summary>
      public virtual void StoreFASData()
      {
         // Only the array reference is kept as the backup. Replacing arrFunctionAreaSettings later
         // leaves the backup intact, but edits made in place to the same array also show in it.
         // The key matrix is cloned, so its later changes do not reach the backup.
         this.arrFunctionAreaSettingsLocal = this.arrFunctionAreaSettings;
         this.keyMatrixClone = this.KeyMatrix.Clone();
         this.obfuscationForRestore = this.Obfuscation;
         this.securityModeForRestore = this.SecurityMode;
      }

      /// <summary>
      /// This function restores the function area settings
      /// </summary>
      public virtual void RestoreFASData()
      {
         // Restores only when a backup exists. Clearing the backup afterwards makes any further
         // restore do nothing until StoreFASData runs again.
         if (this.arrFunctionAreaSettingsLocal != null)
         {
            this.arrFunctionAreaSettings = this.arrFunctionAreaSettingsLocal;
            // Fields are re-read from the restored bytes before the key matrix and the two
            // security values are put back.
            this.FASToDataMembers();
            this.keyMatrix = this.keyMatrixClone;
            this.arrFunctionAreaSettingsLocal = null;
            this.Obfuscation = this.obfuscationForRestore;
            this.SecurityMode = this.securityModeForRestore;
         }
      }

      /// <summary>
      /// This function sets the communication settings for serial communication with new project
      /// </summary>
      /// <param name="communicationSettings"></param>
      public void SetCommunicationSettingsForCreateProject(global::TCE.ICore.Interfaces.IComSerialize communicationSettings)
      {
         // The as cast yields null for any other settings type, and PortInfo then throws
         // NullReferenceException. Only ports whose cable type is "Serial" or "1:N Communication"
         // are processed; other cable types are ignored.
         foreach (MainPortInformation mainPortInformation in (communicationSettings as ProjectSettingInformation).PortInfo)
         {
            switch (mainPortInformation.CableType)
            {
               case "Serial":
               case "1:N Communication":
                  SetCommunicationSettingsForSerialCommunication(mainPortInformation);
                  break;
            }
         }
      }

      /// <summary>
      /// Whether a baud rate is allowed for the maintenance protocol depends on the PLC type and
      /// port. The listed small FT1A types need less than 38400, the larger FT1A types less than
      /// 115200 on ports 1 and 2 and up to 115200 on ports 3 to 7, and the listed FC6A types less
      /// than 115200. Any other type or port returns false, which makes the caller fall back to
      /// 9600.
      /// </summary>
      private bool BaudRateSupportedInMaintenanceProtocol(int port, int baudRate)
      {
         bool baudrateSupported = false;
         switch (GlobalFunctions.PLCType)
         {
            case EnumPLCTypes.FT1A12RA:
            case EnumPLCTypes.FT1A12SA:
            case EnumPLCTypes.FT1A12AT:
            case EnumPLCTypes.FT1A12TA:
            case EnumPLCTypes.FT1A14KA:
            case EnumPLCTypes.FT1A14RA:
            case EnumPLCTypes.FT1A14SA:
               baudrateSupported = (baudRate < 38400);
               break;

            case EnumPLCTypes.FT1A24RA:
            case EnumPLCTypes.FT1A_24SA:
            case EnumPLCTypes.FT1A24AT:
            case EnumPLCTypes.FT1A24TA:
            case EnumPLCTypes.FT1A30KA:
            case EnumPLCTypes.FT1A40KA:
               if ((port == 1) || (port == 2))
               {
                  baudrateSupported = (baudRate < 115200);
               }
               else if ((port >= 3) && (port <= 7))
               {
                  baudrateSupported = (baudRate <= 115200);
               }
               break;

            case EnumPLCTypes.FC6A_14POINT:
            case EnumPLCTypes.FC6A_24POINT:
            case EnumPLCTypes.FC6A_30POINT:
            case EnumPLCTypes.FC6A_40POINT:
               baudrateSupported = (baudRate < 115200);
               break;
         }

         return baudrateSupported;
      }

      /// <summary>
      /// This function sets the communication settings for serial communication
      /// </summary>
      /// <param name="mainPortInformation"></param>
      private void SetCommunicationSettingsForSerialCommunication(MainPortInformation mainPortInformation)
      {
         byte byteCommSelectInput = 0;
         byte byteCommTimeOver = 0;
         byte byteCommFormat = 0;
         byte byteCommMode = 0;
         byte byteCommDevice = 0;

         // Setting momentary state to 9600 
         int state = 3; ;
         // The port number is the last character of the port text, so "Port 2" gives "2". The same
         // one-character string later selects the target in SetCommunicationSettingsForPort, and
         // an empty port text throws in Substring.
         string temp = mainPortInformation.Port;
         temp = temp.Substring(temp.Length - 1, 1);
         int portNo = 1;
         int baudrate = 9600;
         // The port parse, the baud rate parse and the support check must all succeed. If the port
         // text fails to parse, TryParse leaves portNo at 0, and the warning then names port 0.
         if (int.TryParse(temp.Trim(), out portNo) &&
            int.TryParse(mainPortInformation.Baudrate.Trim(), out baudrate) &&
            BaudRateSupportedInMaintenanceProtocol(portNo, baudrate))
         {
            // Setting baud rate according to selection.
            switch (mainPortInformation.Baudrate)
            {
               case "1200":
                  state = 0;
                  break;
               case "2400":
                  state = 1;
                  break;
               case "4800":
                  state = 2;
                  break;
               case "9600":
                  state = 3;
                  break;
               case "19200":
                  state = 4;
                  break;
               case "38400":
                  state = 5;
                  break;
               case "57600":
                  state = 6;
                  break;
               case "115200":
                  state = 7;
                  break;
            }
         }
         else
         {
            // This shall not happen normally. Choose 9600 and update the user with message
            state = 3;
            // Marks the settings as modified so the forced 9600 is kept. The message is added at
            // Information severity, and a failure while adding it is only shown in a message box.
            IsModified = true;

            string strMsg = xmlResourceManager.GetMLString("BAUD_RATE_WARNING", "Baud Rate of Maintenance protocol (Port {0}) is changed to 9600 bps");
            strMsg = string.Format(strMsg, portNo);
            try
            {
               IError er = new WindLDR.MessageHandler.Error();
               er.SeverityType = WindLDR.CommonExceptions.Severity.Information;
               er.ModuleType = WindLDR.CommonExceptions.Facility.GeneralModule;
               er.ErrorMessage = strMsg;
               WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(er);
            }
            catch (Exception e)
            {
               MessageBox.Show(e.Message);
            }
         }

         // Setting baudrate
         byteCommFormat &= 248; // Clearing the baudrate bits
         // 248 (0xF8) clears bits 0 to 2 before the code is set; for example, 19200 gives code 4
         // and a format byte of 0x04.
         byteCommFormat |= (byte)state;


         // Setting databits
         int temp_no = -1;
         switch (mainPortInformation.DataBits)
         {
            case "7":
               temp_no = 0;
               break;
            case "8":
               temp_no = 1;
               break;

         }

         // Only "7" clears bit 5 (0x20); "8" or any other text sets it, giving 8 data bits.
         if (temp_no == 0)
         {
            byte mask = 32;     // Setting 5th bit to zero, clearing it;
            byteCommFormat &= (byte)(~mask);
         }
         else
         {
            byteCommFormat |= (byte)32;    // Setting 5th bit to 1.
         }

         // Setting parity
         switch (mainPortInformation.Parity)
         {
            case "None":
               state = 0;
               break;
            case "Odd":
               state = 1;
               break;
            case "Even":
               state = 2;
               break;
         }
         // 231 (0xE7) clears bits 3 and 4, which take the parity code: None is 0, Odd 1 and Even
         // 2, so Even adds 2 << 3 = 0x10.
         byteCommFormat &= 231;    // Clearing 3rd and 4th bit.
         byteCommFormat |= (byte)(state << 3);     // Setting 4,3 bits with parity states.

         // Setting stop bit
         int index = -1;
         switch (mainPortInformation.StopBits)
         {
            case "1":
               index = 0;
               break;
            case "2":
               index = 1;
               break;
         }

         // Only "1" clears bit 6 (0x40); "2" or any other text sets it. For example, 9600, 8 data
         // bits, even parity and 1 stop bit give 0x03 | 0x20 | 0x10 = 0x33.
         if (index == 0)
         {
            byte mask = 64;   //Setting 6 th bit to 0, clearing.
            byteCommFormat &= (byte)(~mask);
         }
         else
         {
            byteCommFormat |= (byte)64;
         }

         // Fixed
         byteCommTimeOver = 50;

         if (!string.IsNullOrEmpty(mainPortInformation.DeviceNo))
         {
            // DeviceNo is parsed with int.Parse, so non-numeric text throws. Empty or null text
            // gives device 0.
            byteCommDevice = (byte)(int.Parse(mainPortInformation.DeviceNo));
         }
         else
         {
            byteCommDevice = 00;
         }

         byteCommSelectInput = 0xFF;

         // The settings are stored only when the port character is "1" or "2"; any other port is
         // dropped. DataMembersToFAS then writes the fields into the array, although it is empty
         // in this class.
         SetCommunicationSettingsForPort(temp, byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode, byteCommDevice);

         // Writing the communication settings back to the FAS.
         this.DataMembersToFAS();
      }

      /// <summary>
      /// This function sets the communication settings for port number
      /// </summary>
      /// <param name="port"></param>
      /// <param name="byteCommSelectInput"></param>
      /// <param name="byteCommTimeOver"></param>
      /// <param name="byteCommFormat"></param>
      /// <param name="byteCommMode"></param>
      /// <param name="byteCommDevice"></param>
      public virtual void SetCommunicationSettingsForPort(string port, byte byteCommSelectInput, byte byteCommTimeOver, byte byteCommFormat, byte byteCommMode, byte byteCommDevice)
      {
         if (port == "1")
         {
            // The four bytes become one UInt32 in the machine's byte order. On a little-endian
            // machine {0xFF, 50, 0x33, 0} gives 0x003332FF, with the select input byte lowest.
            byte[] serializedData = { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode };
            CommunicationParametersPort1 = BitConverter.ToUInt32(serializedData, 0);
            CommunicationDeviceNoPort1 = byteCommDevice;
         }
         else if (port == "2")
         {
            byte[] serializedData = { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode };
            CommunicationParametersPort2 = BitConverter.ToUInt32(serializedData, 0);
            CommunicationDeviceNoPort2 = byteCommDevice;
         }
      }

      /// <summary>
      /// This function sets the data members to FAS
      /// </summary>
      public virtual void DataMembersToFAS()
      {
      }

      /// <summary>
      /// This function transforms the FAS to data members
      /// </summary>
      public virtual void FASToDataMembers()
      {
      }

      /// <summary>
      /// This function gets the used device address
      /// </summary>
      /// <param name="program"></param>
      /// <returns></returns>
      public virtual List<UsedDeviceAddress> GetUsedDeviceAddress(IProgramEditor program = null)
      {
         return new List<UsedDeviceAddress>();
      }

      /// <summary>
      /// This function is responsible for determining if the two phases encoders are used or not
      /// </summary>
      /// <returns></returns>
      public virtual bool IsEnabledTwoPhaseHSCx6Mode()
      {
         return false;
      }

      /// <summary>
      /// This function is responsible for determining if the port number passed in is in range of the total amount of COM ports the PLC has
      /// </summary>
      /// <param name="portNo"></param>
      /// <returns></returns>
      public virtual bool IsEnablePort(int portNo)
      {
         int portCount = GetPlcComPortCount();
         bool bEnablePort = false;
         // Valid port indexes run from 0 to one below the port count. For example, a count of 3
         // enables 0, 1 and 2 but not 3, and negative numbers are rejected.
         if ((0 <= portNo) && (portNo < portCount))
         {
            bEnablePort = true;
         }
         return bEnablePort;
      }

      /// <summary>
      /// This function initializes the COM settings for the simulator
      /// </summary>
      public void InitializeCOMSettingsForSimulator()
      {
         // enablePort and comSetting must have at least GetPlcComPortCount entries; controllers
         // with communication modules have more ports than the nine first allotted.
         if (enablePort.Length < GetPlcComPortCount())
         {
            // The arrays are only ever grown. Array.Resize keeps existing entries, and new entries
            // start as false and null until the loop below fills them.
            Array.Resize(ref enablePort, GetPlcComPortCount());
            Array.Resize(ref comSetting, GetPlcComPortCount());
         }
         for (int port = 0; port < GetPlcComPortCount(); port++)
         {
            // With IsEnablePort as defined in this class, every index in this loop is enabled.
            // GetCommunicationSetting here returns false without filling its argument, so
            // comSetting entries can remain null.
            if (IsEnablePort(port))
            {
               enablePort[port] = true;
               GetCommunicationSetting(port, ref comSetting[port]);
            }
            else
            {
               enablePort[port] = false;
            }
         }
      }

      /// <summary>
      /// This function checks and changes the baud rate based upon the settings
      /// </summary>
      /// <param name="fas"></param>
      /// <param name="portNo"></param>
      /// <param name="offset"></param>
      /// <param name="maxBaudrateSupported"></param>
      /// <returns></returns>
      public bool CheckAndChangeBaudRate(byte[] fas, int portNo, int offset, int maxBaudrateSupported)
      {
         bool isModified = false;
         // Compares the 3-bit baud code in the low bits of fas[offset] with the highest code
         // allowed. For example, code 7 with a maximum of 5 is replaced by code 3, while code 5 is
         // kept.
         if ((fas[offset] & 0x07) > maxBaudrateSupported)
         {
            // Mask 0xF8 clears the baud bits 0 to 2 while keeping the rest of the byte. Example: 0x17
            // becomes 0x13. The array is changed in place.
            fas[offset] = (byte)((0xF8 & fas[offset]) | 0x03); // 0x03 -> 9600 bps

            FASFunctions.AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("BAUD_RATE_WARNING"), portNo));
            // Sets both the object's IsModified flag and the returned result, so a caller can tell
            // which port check changed the array.
            IsModified = true;
            isModified = true;
         }

         return isModified;
      }

      /// <summary>
      /// This function gets the communication setting for a specific port number
      /// </summary>
      /// <param name="nPortNo"></param>
      /// <param name="pSetting"></param>
      /// <returns></returns>
      public virtual bool GetCommunicationSetting(int nPortNo, ref byte[] pSetting)
      {
         return false;
      }

      /// <summary>
      /// This function gets the communication setting for port
      /// </summary>
      /// <param name="nPortNo"></param>
      /// <returns></returns>
      public virtual byte[] GetCommunicationSetting(int nPortNo)
      {
         // Returns the cached per-port entry filled by InitializeCOMSettingsForSimulator; the
         // entry can be null, and an index outside the array throws IndexOutOfRangeException.
         return comSetting[nPortNo];
      }

      /// <summary>
      /// This function gets the maximum baud rate
      /// </summary>
      /// <param name="portNo"></param>
      /// <param name="Offset"></param>
      /// <param name="arrFunctionAreaSettings"></param>
      /// <returns></returns>
      protected virtual byte GetMaxBaudRate(int portNo, int Offset, byte[] arrFunctionAreaSettings)
      {
         return 0;
      }

      public virtual int ObfuscationCODHeaderPos
      {
         get
         {
            return 7;
         }
      }

      public virtual int SecurityModeCODHeaderPos
      {
         get
         {
            return 46;
         }
      }

      /* Getter and Setter functions for all members */

      public byte OperationSwitchRunStop
      {
         set
         {
            this.operationSwitchRunStop = value;
         }
         get
         {
            return this.operationSwitchRunStop;
         }
      }

      public byte OperationSwitchEnableDisable
      {
         set
         {
            this.operationSwitchEnableDisable = value;
         }
         get
         {
            return this.operationSwitchEnableDisable;
         }
      }

      public byte[] AnalogCartridgesSettings3
      {
         set
         {
            this.analogCartridgesSettings3 = value;
         }
         get
         {
            return this.analogCartridgesSettings3;
         }
      }

      public byte[] AnalogCartridgesSettings2
      {
         set
         {
            this.analogCartridgesSettings2 = value;
         }
         get
         {
            return this.analogCartridgesSettings2;
         }
      }

      /// <summary>
      /// The array is returned by reference; CheckFiltersOnAnalogInputCartridge rounds its filter
      /// words in place through this property.
      /// </summary>
      public byte[] AnalogCartridgesSettings1
      {
         set
         {
            this.analogCartridgesSettings1 = value;
         }
         get
         {
            return this.analogCartridgesSettings1;
         }
      }

      public string SelectedAnalogCatridgeType3
      {
         set
         {
            this.selectedAnalogCatridgeType3 = value;
         }
         get
         {
            return this.selectedAnalogCatridgeType3;
         }
      }

      public string SelectedAnalogCatridgeType1
      {
         set
         {
            this.selectedAnalogCatridgeType1 = value;
         }
         get
         {
            return this.selectedAnalogCatridgeType1;
         }
      }

      public string SelectedAnalogCatridgeType2
      {
         set
         {
            this.selectedAnalogCatridgeType2 = value;
         }
         get
         {
            return this.selectedAnalogCatridgeType2;
         }
      }

      /// <summary>
      /// Unlike SetFunctionAreaByteArray, this setter only replaces the array: the fields,
      /// simulator port settings and global flags are not refreshed.
      /// </summary>
      public byte[] FunctionAreaSettings
      {
         set
         {
            this.arrFunctionAreaSettings = value;
         }
         get
         {
            return this.arrFunctionAreaSettings;
         }
      }

      public UInt16 CRCCode
      {
         set
         {
            this.crcCode = value;
         }
         get
         {
            return this.crcCode;
         }
      }

      public byte PLCCode
      {
         set
         {
            this.plcCode = value;
         }
         get
         {
            return this.plcCode;
         }
      }

      public byte[] UserProgramSize
      {
         set
         {
            this.userProgramSize = value;
         }
         get
         {
            return this.userProgramSize;
         }
      }

      public byte StopInput
      {
         set
         {
            this.stopInput = value;
         }
         get
         {
            return (byte)this.stopInput;
         }
      }

      public byte ResetInput
      {
         set
         {
            this.resetInput = value;
         }
         get
         {
            return (byte)this.resetInput;
         }
      }

      public UInt16 InternalRelayFirstOperand
      {
         set
         {
            this.internalRelayFirstOperand = value;
         }
         get
         {
            return (UInt16)this.internalRelayFirstOperand;
         }
      }


      public UInt16 InternalRelayLastOperand
      {
         set
         {
            this.internalRelayLastOperand = value;
         }
         get
         {
            return (UInt16)this.internalRelayLastOperand;
         }
      }

      public UInt16 ShiftRegisterFirstOperand
      {
         set
         {
            this.shiftRegisterFirstOperand = value;
         }
         get
         {
            return (UInt16)this.shiftRegisterFirstOperand;
         }
      }


      public UInt16 ShiftRegisterLastOperand
      {
         set
         {
            this.shiftRegisterLastOperand = value;
         }
         get
         {
            return (UInt16)this.shiftRegisterLastOperand;
         }
      }

      public UInt16 CounterFirstOperand
      {
         set
         {
            this.counterFirstOperand = value;
         }
         get
         {
            return (UInt16)this.counterFirstOperand;
         }
      }

      public UInt16 CounterLastOperand
      {
         set
         {
            this.counterLastOperand = value;
         }
         get
         {
            return (UInt16)this.counterLastOperand;
         }
      }

      public UInt16 DataRegisterLastOperand
      {
         set
         {
            this.dataRegisterLastOperand = value;
         }
         get
         {
            return (UInt16)this.dataRegisterLastOperand;
         }
      }

      public UInt16 DataRegisterFirstOperand
      {
         set
         {
            this.dataRegisterFirstOperand = value;
         }
         get
         {
            return (UInt16)this.dataRegisterFirstOperand;
         }
      }

      public UInt16 InternalRelayFirstOperandM10000
      {
         set
         {
            this.internalRelayFirstOperandM10000 = value;
         }
         get
         {
            return (UInt16)this.internalRelayFirstOperandM10000;
         }
      }

      public UInt16 InternalRelayLastOperandM17497
      {
         set
         {
            this.internalRelayLastOperandM17497 = value;
         }
         get
         {
            return (UInt16)this.internalRelayLastOperandM17497;
         }
      }

      public UInt16 DataRegisterFirstOperandD10000
      {
         set
         {
            this.dataRegisterFirstOperandD10000 = value;
         }
         get
         {
            return (UInt16)this.dataRegisterFirstOperandD10000;
         }
      }

      public UInt16 DataRegisterLastOperandD55999
      {
         set
         {
            this.dataRegisterLastOperandD55999 = value;
         }
         get
         {
            return (UInt16)this.dataRegisterLastOperandD55999;
         }
      }

      public byte InputFilterGroup1
      {
         set
         {
            this.inputFilterGroup1 = value;
         }
         get
         {
            return this.inputFilterGroup1;
         }
      }

      public byte InputFilterGroup2
      {
         set
         {
            this.inputFilterGroup2 = value;
         }
         get
         {
            return this.inputFilterGroup2;
         }
      }

      public byte InputFilterGroup3
      {
         set
         {
            this.inputFilterGroup3 = value;
         }
         get
         {
            return this.inputFilterGroup3;
         }
      }

      public byte InputFilterGroup4
      {
         set
         {
            this.inputFilterGroup4 = value;
         }
         get
         {
            return this.inputFilterGroup4;
         }
      }

      public byte TimerInterruptInterval
      {
         set
         {
            this.timerInterruptInterval = value;
         }
         get
         {
            return this.timerInterruptInterval;
         }
      }

      public byte DataLogAndTraceSettings
      {
         set
         {
            this.dataLogAndTraceSettings = value;
         }
         get
         {
            return this.dataLogAndTraceSettings;
         }
      }

      /// <summary>
      /// Holds the four packed bytes written by SetCommunicationSettingsForPort for port 1: select
      /// input, time over, format and mode.
      /// </summary>
      public virtual UInt32 CommunicationParametersPort1
      {
         set
         {
            this.communicationParametersPort1 = value;
         }
         get
         {
            return this.communicationParametersPort1;
         }
      }

      public virtual UInt32 CommunicationParametersPort2
      {
         set
         {
            this.communicationParametersPort2 = value;
         }
         get
         {
            return this.communicationParametersPort2;
         }
      }

      public virtual byte CommunicationDeviceNoPort1
      {
         set
         {
            this.communicationDeviceNoPort1 = value;
         }
         get
         {
            return this.communicationDeviceNoPort1;
         }
      }

      public virtual byte CommunicationDeviceNoPort2
      {
         set
         {
            this.communicationDeviceNoPort2 = value;
         }
         get
         {
            return this.communicationDeviceNoPort2;
         }
      }

      public byte[] DatalinkCommunicationSettings
      {
         set
         {
            this.datalinkCommunicationSettings = value;
         }
         get
         {
            return this.datalinkCommunicationSettings;
         }
      }

      public byte RunStopSelectionAtError
      {
         set
         {
            this.runStopSelectionAtError = value;
         }
         get
         {
            return this.runStopSelectionAtError;
         }
      }

      /// <summary>
      /// In CheckFunctionAreaSettings, a value of 1 or 2 here needs version 5.
      /// </summary>
      public byte RunStopSelectionAtPowerUp
      {
         set
         {
            this.runStopSelectionAtPowerUp = value;
         }
         get
         {
            return this.runStopSelectionAtPowerUp;
         }
      }
      /// <summary>
      /// When true, CheckFunctionAreaSettings raises the version to 5; the check for clearing data
      /// registers below reads its field directly with the same effect.
      /// </summary>
      public bool IsRefreshIn10msSelected
      {
         set
         {
            this.isRefreshIn10msSelected = value;
         }
         get
         {
            return this.isRefreshIn10msSelected;
         }
      }

      public bool IsClearDRsForSlaveAddresses
      {
         set { this.isClearDRsForSlaveAddresses = value; }
         get { return this.isClearDRsForSlaveAddresses; }
      }

      public bool Is128kbEnabled
      {
         set
         {
            this.is128kbEnabled = value;
         }
         get
         {
            return this.is128kbEnabled;
         }
      }

      /// <summary>
      /// Checks that each enabled key matrix set lies within the input, output and internal relay
      /// ranges of the controller: its inputs and outputs from the first one on, and one internal
      /// relay per key (inputs times outputs). Each set out of range adds one error to the
      /// message list; returns false when any set is out of range.
      /// </summary>
      protected bool IsKeyMatrixSettingValid()
      {
         bool isValid = true;
         for (int i = 0; i < keyMatrix.KeySetEnabled.Length; i++)
         {
            if (!keyMatrix.KeySetEnabled[i])
            {
               continue;
            }
            // One internal relay per key. For example, 4 inputs and 8 outputs need 32 internal
            // relays starting from the first internal relay operand.
            uint keys = (uint)(keyMatrix.NumberOfInputs[i] * keyMatrix.NumberOfOutputs[i]);
            if (!TagValidator.Instance.OperandRangeCheck(keyMatrix.GetInputRelayOperandString(i), EnumDataTypes.Bit, (uint)keyMatrix.NumberOfInputs[i])
               || !TagValidator.Instance.OperandRangeCheck(keyMatrix.GetOutputRelayOperandString(i), EnumDataTypes.Bit, (uint)keyMatrix.NumberOfOutputs[i])
               || !TagValidator.Instance.OperandRangeCheck(keyMatrix.GetInternalRelayOperandString(i), EnumDataTypes.Bit, keys))
            {
               IError er = new WindLDR.MessageHandler.Error();
               // The message always names the first input operand, even when the output or
               // internal relay range was the one that failed.
               er.ErrorMessage = xmlResourceManager.GetMLString("IDS_UserSyntaxError_051") + " (" + xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_INPUT") + " " + keyMatrix.GetInputRelayOperandString(i) + ")";
               er.ModuleType = WindLDR.CommonExceptions.Facility.GeneralModule;
               WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(er);
               isValid = false;
            }
         }
         return isValid;
      }

      /// <summary>
      /// Compares the analog input settings; controllers without built-in analog inputs add no
      /// rows, models that have them override this.
      /// </summary>
      public virtual void CompareAnalogInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
      {
      }

      /// <summary>
      /// Compares the communication options (cartridges and options of the ports); controllers
      /// without such options add no rows, models that have them override this.
      /// </summary>
      public virtual void CompareCommunicationOptions(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
      {
      }

      /// <summary>
      /// Adds the remote host list group: one row per host number up to the longer list, host,
      /// port and Ethernet port of each side, marked different where the hosts differ.
      /// </summary>
      public void CompareRemoteHostList(IRemoteHostList currentList, IRemoteHostList plcList, ICompareResult compareResult)
      {
         // A null list counts as having no hosts. Rows run up to the longer list, so 3 current
         // hosts against 1 in the controller give rows "1" to "3", with rows 2 and 3 unmatched and
         // empty on the controller side.
         int currentCount = (currentList == null) ? 0 : currentList.GetNumberOfRemoteHosts();
         int plcCount = (plcList == null) ? 0 : plcList.GetNumberOfRemoteHosts();
         ICompareResultRow hostListRow = new CompareResultRow(LoadString("REMOTE_HOST"), string.Empty, string.Empty);
         for (int i = 0; i < Math.Max(currentCount, plcCount); i++)
         {
            IRemoteHost currentHost = (i < currentCount) ? currentList.GetRemoteHost(i) : null;
            IRemoteHost plcHost = (i < plcCount) ? plcList.GetRemoteHost(i) : null;
            // Two hosts match only when both exist and CompareTo reports them equal. The port and
            // Ethernet child rows below carry no match flag of their own.
            bool isMatch = currentHost != null && plcHost != null && currentHost.CompareTo(plcHost);
            ICompareResultRow hostRow = new CompareResultRow((i + 1).ToString(),
               (currentHost == null) ? string.Empty : currentHost.Host, (plcHost == null) ? string.Empty : plcHost.Host, isMatch);
            hostRow.AddChildNode(new CompareResultRow(LoadString("PORT_NUMBER_1"),
               (currentHost == null) ? string.Empty : currentHost.Port.ToString(), (plcHost == null) ? string.Empty : plcHost.Port.ToString()));
            hostRow.AddChildNode(new CompareResultRow(LoadString("ETHERNET_PORT_0"),
               (currentHost == null) ? string.Empty : currentHost.EthernetPortNumber.ToString(), (plcHost == null) ? string.Empty : plcHost.EthernetPortNumber.ToString()));
            hostListRow.AddChildNode(hostRow);
         }
         // The group row is added even when both lists are empty, in which case it has no
         // children.
         compareResult.CompareFASResult.AddChildNode(hostListRow);
      }
   }
}
