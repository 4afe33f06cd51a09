/*
 * Converts an FC6A expansion setup between an in-memory model and a binary stream, and also builds
 * that model from the PLC's function area settings. The model is a list of module lists plus a
 * separate analog cartridge list: list 0 is the base unit, and each further list holds one
 * external slave. WriteExpansionModulesInfo and ReadExpansionModulesInfo must stay exact mirrors.
 * Both use the same layout: a module count, then a type tag and info string per module, with PID
 * modules followed by their temperature blocks via TemperatureModuleSerializer, then the cartridge
 * count and entries. The two Retrive methods fill the same model from settings getters and raw
 * setting bytes instead of a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Functions;
using CommonInterfaces;

namespace WindLDR.Serialization.ExpansionModules
{
    /// <summary>
    /// Keeps no state besides the tag constants, so one instance can serve any number of read,
    /// write or retrieve calls.
    /// </summary>
    public class FC6AExpansionModuleInfoSerializer
    {
        #region Variables 
        /// <summary>
        /// Each tag is written as the first string of a module record and matched by the reader's
        /// switch. Changing a value makes earlier files read back without that module, because an
        /// unmatched tag produces no object.
        /// </summary>
        private const string FC6AAnalogIOModule = "FC6AAnalogIOModule";
        private const string FC6ADigitalModule = "FC6ADigitalModule";
        private const string FC6AHMIModule = "FC6AHMIModule";
        private const string FC6ACPUModule = "FC6ACPUModule";
        private const string FC6ABoosterModule = "FC6ABoosterModule";
        private const string FC6APIDModule = "FC6APIDModule";
        private const string FC6AConnectionModule = "FC6AConnectionModule";
        private const string FC6ACartridgeBaseModule = "FC6ACartridgeBaseModule";
        private const string FC6ACommunicationModule = "CommunicationModule";
        private const string FC6ASafetyRelayModule = "FC6ASafetyRelayModule";
        #endregion

        #region Public Methods
        public void WriteExpansionModulesInfo(IFC6AExpansionModulesInfo expansionModulesInfo, Stream fileStream)
        {
            // The writer is not disposed, so the caller's stream stays open for whatever follows.
            // Strings go out length-prefixed, which is the form BinaryReader.ReadString expects on
            // the way back.
            BinaryWriter binaryWriter = new BinaryWriter(fileStream);

            // The count is the flat total over all lists. For example, a base list of 4 and one
            // slave list of 3 writes 7. List boundaries are not stored; the reader rebuilds them
            // from slave connection modules.
            int totalExpansionModule = 0;
            for (int i = 0; i < expansionModulesInfo.FC6AExpansionModuleList.Count; i++)
            {
                totalExpansionModule += expansionModulesInfo.FC6AExpansionModuleList[i].Count;
            }

            #region Stream 67
            binaryWriter.Write(totalExpansionModule); // total expansion modules   
            #endregion

            // Lists are walked in order, base first and then each slave. This puts each slave's
            // connection module ahead of that slave's other modules, which is what the reader
            // relies on to open a new list at the right point.
            for (int i = 0; i < expansionModulesInfo.FC6AExpansionModuleList.Count; i++)
            {
                for (int j = 0; j < expansionModulesInfo.FC6AExpansionModuleList[i].Count; j++)
                {
                    IFC6AExpansionModule expansionModule = expansionModulesInfo.FC6AExpansionModuleList[i][j];
                    if (expansionModule is WindLDR.DataClasses.ExpansionModules.FC6AAnalogIOModule)
                    {
                        #region Stream 68-76
                        binaryWriter.Write(FC6AAnalogIOModule);
                        // The second string is the module's type info, which the reader hands back
                        // to the matching constructor.
                        binaryWriter.Write(expansionModule.FC6AExpansionModuleType);
                        #endregion
                    }
                    else if (expansionModule is WindLDR.DataClasses.ExpansionModules.FC6ADigitalModule)
                    {
                        #region Stream 68-76
                        binaryWriter.Write(FC6ADigitalModule);
                        binaryWriter.Write(expansionModule.FC6AExpansionModuleType); 
                        #endregion
                    }
                    else if (expansionModule is WindLDR.DataClasses.ExpansionModules.FC6AHMIModule)
                    {
                        #region Stream 68-76
                        binaryWriter.Write(FC6AHMIModule);
                        binaryWriter.Write(expansionModule.FC6AExpansionModuleType);
                        #endregion
                    }
                    else if (expansionModule is WindLDR.DataClasses.ExpansionModules.FC6ACPUModule)
                    {
                        #region Stream 68-76
                        binaryWriter.Write(FC6ACPUModule);
                        binaryWriter.Write(expansionModule.FC6AExpansionModuleType); 
                        #endregion
                    }
                    else if (expansionModule is WindLDR.DataClasses.ExpansionModules.FC6ABoosterModule)
                    {
                        #region Stream 68-76
                        binaryWriter.Write(FC6ABoosterModule);
                        binaryWriter.Write(expansionModule.FC6AExpansionModuleType);
                        #endregion
                    }
                    else if (expansionModule is WindLDR.DataClasses.ExpansionModules.FC6APIDModule)
                    {
                        #region Stream 68-76
                        binaryWriter.Write(FC6APIDModule);
                        binaryWriter.Write(expansionModule.FC6AExpansionModuleType);
                        #endregion

                        // The temperature blocks are written on the same stream right after this
                        // module's two strings. The reader must fetch them at that same point,
                        // before it reads the next record's tag.
                        TemperatureModuleSerializer tempModuleSerializer = new TemperatureModuleSerializer();
                        tempModuleSerializer.WriteTemperatureModuleBlocks((expansionModule as WindLDR.DataClasses.ExpansionModules.FC6APIDModule).PIDModuleBlock, fileStream);
                    }
                    else if (expansionModule is WindLDR.DataClasses.ExpansionModules.FC6AConnectionModule)
                    {
                        #region Stream 68-76
                        binaryWriter.Write(FC6AConnectionModule);
                        binaryWriter.Write(expansionModule.FC6AExpansionModuleType);
                        #endregion
                    }
                    else if (expansionModule is WindLDR.DataClasses.ExpansionModules.FC6ACartridgeBaseModule)
                    {
                        #region Stream 68-76
                        binaryWriter.Write(FC6ACartridgeBaseModule);
                        binaryWriter.Write(expansionModule.FC6AExpansionModuleType); 
                        #endregion
                    }
                    else if (expansionModule is WindLDR.DataClasses.ExpansionModules.FC6ACommunicationModule)
                    {
                        #region Stream 68-76
                        binaryWriter.Write(FC6ACommunicationModule);
                        binaryWriter.Write(expansionModule.FC6AExpansionModuleType); 
                        #endregion
                    }
                    else if (expansionModule is WindLDR.DataClasses.ExpansionModules.FC6ASafetyRelayModule)
                    {
                        #region Stream 68-76
                        binaryWriter.Write(FC6ASafetyRelayModule);
                        binaryWriter.Write(expansionModule.FC6AExpansionModuleType); 
                        #endregion
                    }
                }
            }

            #region Stream 77-78
            // Cartridges are written by position. A null entry becomes the "NoCartridge" marker,
            // so an empty slot keeps its index when read back.
            binaryWriter.Write(expansionModulesInfo.FC6AAnalogCartridgeList.Count); // total cartridges
            #endregion

            for (int i = 0; i < expansionModulesInfo.FC6AAnalogCartridgeList.Count; i++)
            {
                IFC6AExpansionModule cartridge = expansionModulesInfo.FC6AAnalogCartridgeList[i];
                
                if(cartridge == null)
                {
                    #region Stream 79-80
                    binaryWriter.Write("NoCartridge");
                    #endregion
                }
                else
                {
                    #region Stream 79-80
                    binaryWriter.Write(cartridge.FC6AExpansionModuleType); 
                    #endregion
                }
            }
        }

        public IFC6AExpansionModulesInfo ReadExpansionModulesInfo(Stream fileStream)
        {
            IFC6AExpansionModulesInfo expansionModulesInfo = new FC6AExpansionModulesInfo();
            // The reader builds its own list of lists and replaces the model's list with it at the
            // end. It starts with one empty list, which receives modules until the first slave
            // connection module appears.
            List<List<IFC6AExpansionModule>> expansionModuleLists = new List<List<IFC6AExpansionModule>>();
            
            expansionModuleLists.Add(new List<IFC6AExpansionModule>()); // For Base
            
            BinaryReader binaryReader = new BinaryReader(fileStream);
            
            #region Stream 67
            int totalExpansionModule = binaryReader.ReadInt32(); // total expansion modules
            #endregion

            // This is the index of the list that new modules go into. It only moves forward when a
            // slave connection module is read, so every later module lands in that slave's list
            // until the next slave appears.
            int currentExpansionModule = 0;

            for (int i = 0; i < totalExpansionModule; i++)
            {
                #region Stream 68-72
                // Both strings are consumed for every record, even when the tag matches no case.
                // This keeps the stream aligned on the next record.
                string moduleType = binaryReader.ReadString();
                string moduleInfo = binaryReader.ReadString(); 
                #endregion

                IFC6AExpansionModule expansionModuleObject = null;

                switch (moduleType)
                {
                    case FC6ADigitalModule:
                        expansionModuleObject = new WindLDR.DataClasses.ExpansionModules.FC6ADigitalModule(moduleInfo);
                        break;

                    case FC6AAnalogIOModule:
                        // Analog modules read back are flagged as configured, the same as when
                        // they are built from settings.
                        expansionModuleObject = new WindLDR.DataClasses.ExpansionModules.FC6AAnalogIOModule(moduleInfo);
                        (expansionModuleObject as WindLDR.DataClasses.ExpansionModules.FC6AAnalogIOModule).IsAnalogModuleConfigured = true;
                        break;

                    case FC6AHMIModule:
                        expansionModuleObject = new WindLDR.DataClasses.ExpansionModules.FC6AHMIModule(moduleInfo);
                        break;

                    case FC6ACPUModule:
                        expansionModuleObject = new WindLDR.DataClasses.ExpansionModules.FC6ACPUModule(moduleInfo);
                        break;

                    case FC6ABoosterModule:
                        expansionModuleObject = new WindLDR.DataClasses.ExpansionModules.FC6ABoosterModule(moduleInfo);
                        break;

                    case FC6APIDModule:
                        expansionModuleObject = new WindLDR.DataClasses.ExpansionModules.FC6APIDModule(moduleInfo);
                        // This reads the blocks written after this record. If reading fails,
                        // ReadTemperatureModuleBlocks returns null instead of throwing, and the
                        // module is left with a null block.
                        TemperatureModuleSerializer tempModuleSerializer = new TemperatureModuleSerializer();
                        ITemperatureModuleBlocks temperatureModuleBlock = tempModuleSerializer.ReadTemperatureModuleBlocks(fileStream);
                        (expansionModuleObject as WindLDR.DataClasses.ExpansionModules.FC6APIDModule).PIDModuleBlock = temperatureModuleBlock;
                        break;

                    case FC6AConnectionModule:
                        expansionModuleObject = new WindLDR.DataClasses.ExpansionModules.FC6AConnectionModule(moduleInfo);

                        // Example: the records [Digital, Connection(slave), Digital] put the first
                        // digital module in list 0, and both the connection module and the second
                        // digital module in list 1. This happens because the new list is added
                        // before the connection module itself is stored.
                        if (FC6AExpansionModulesInfo.IsExpansionSlaveModule(moduleInfo)) // Expansion module is Slave module
                        {
                            expansionModuleLists.Add(new List<IFC6AExpansionModule>());
                            currentExpansionModule++;
                        }
                        break;

                    case FC6ACartridgeBaseModule:
                        expansionModuleObject = new WindLDR.DataClasses.ExpansionModules.FC6ACartridgeBaseModule(moduleInfo);
                        break;

                    case FC6ACommunicationModule:
                        expansionModuleObject = new WindLDR.DataClasses.ExpansionModules.FC6ACommunicationModule(moduleInfo);
                        break;

                    case FC6ASafetyRelayModule:
                        expansionModuleObject = new WindLDR.DataClasses.ExpansionModules.FC6ASafetyRelayModule(moduleInfo);
                        break;
                }

                // A tag with no matching case leaves the object null. The record is dropped, but
                // it still counted toward the loop total.
                if (expansionModuleObject != null)
                    expansionModuleLists[currentExpansionModule].Add(expansionModuleObject);
            }

            expansionModulesInfo.FC6AExpansionModuleList = expansionModuleLists;

            #region Stream 77-78
            int totalAnalogCartridge = binaryReader.ReadInt32(); // total cartridges 
            #endregion

            List<IFC6AExpansionModule> cartridgeModuleList = new List<IFC6AExpansionModule>();

            #region Stream 79-80
            for (int i = 0; i < totalAnalogCartridge; i++)
            {
                // Cartridge entries hold only the info string, with no tag. The marker restores a
                // null slot, and any other string becomes an analog cartridge module.
                string moduleInfo = binaryReader.ReadString();

                if (moduleInfo == "NoCartridge")
                    cartridgeModuleList.Add(null);
                else
                    cartridgeModuleList.Add(new FC6AAnalogCartridgeModule(moduleInfo));
            }
            #endregion

            expansionModulesInfo.FC6AAnalogCartridgeList = cartridgeModuleList;

            return expansionModulesInfo;
        }

        /// <summary>
        /// Builds the model from the PLC's function area settings rather than a file. Slave lists,
        /// the cartridge base, the external master and slave boosters are only handled when the
        /// settings are FAS_FC6A_Book; other settings take the booster and cut-down path further
        /// down.
        /// </summary>
        public IFC6AExpansionModulesInfo RetriveExpansionInfoFromFASData(ILadder ladder)
        {
            IFC6AExpansionModulesInfo expansionModulesInfo = new FC6AExpansionModulesInfo();

            IFASforExpansionModule fAS_ExpansionModules = (IFASforExpansionModule)ladder.GetPlc().GetFunctionAreaSettings();
            if (fAS_ExpansionModules is FAS_FC6A_Book)
            {
                #region External Slave Connection Module
                // Slave queries are 1-based and stop at the first empty name, so slaves must be
                // numbered from 1 with no gaps, up to 10. Each slave's new list is addressed as
                // index + 1, which requires the lists before it (base at 0, then earlier slaves)
                // to already exist.
                for (int index = 0; index < 10; index++) // External Slave Connection Module
                {
                    string moduleName = string.Empty;
                    (fAS_ExpansionModules as FAS_FC6A_Book).GetExternalSlaveModule(index + 1, ref moduleName);
                    if (string.IsNullOrEmpty(moduleName))
                        break;

                    expansionModulesInfo.FC6AExpansionModuleList.Add(new List<IFC6AExpansionModule>());
                    expansionModulesInfo.FC6AExpansionModuleList[index + 1].Add(new WindLDR.DataClasses.ExpansionModules.FC6AConnectionModule(moduleName)); // Add Connection Module 
                }
                #endregion
            }

            #region Expansion Modules
            for (int index = 1; index <= fAS_ExpansionModules.MaxExpansionModule; index++) // Digital & Analog
            {
                byte[] expansionModuleData = fAS_ExpansionModules.GetExpansionModuleDataFromFAS(index);

                // Byte 0 is the module type. Byte 1 selects the target list: 0 means the base,
                // otherwise the value minus 16. For example, 17 maps to list 1, the first slave,
                // and 18 maps to list 2.
                FC6AExpansionModuleType moduleType = (FC6AExpansionModuleType)Convert.ToInt32(expansionModuleData[0]);
                int moduleSlot = (expansionModuleData[1] == 0) ? expansionModuleData[1] : expansionModuleData[1] - 16;
                
                // The slot is computed before this check, but positions with no module add nothing
                // to any list.
                if (moduleType == FC6AExpansionModuleType.NO_MODULE)
                    continue;

                if (FC6AExpansionModulesInfo.IsDigitalIOModule(moduleType)) // Digital Module
                {
                    // For digital modules, byte 4 holds the digital I/O type. Combined with this
                    // position's terminal type, it becomes the info string the module is
                    // constructed with.
                    FC6ADigitalIOModuleType digitalIOModuleType = (FC6ADigitalIOModuleType)Convert.ToInt32(expansionModuleData[4]);
                    FC6AExpansionModuleTerminalType terminalType = fAS_ExpansionModules.GetExpansionModuleTerminalType(digitalIOModuleType, index);

                    IFC6AExpansionModule expansionModule = new WindLDR.DataClasses.ExpansionModules.FC6ADigitalModule(FC6AExpansionModulesInfo.SetExpansionModuleTypeForDigitalModule(digitalIOModuleType, terminalType));
                    
                    expansionModulesInfo.FC6AExpansionModuleList[moduleSlot].Add(expansionModule); 
                }
                else if (FC6AExpansionModulesInfo.IsAnalogIOModule(moduleType)) // Analog & Temperature Module
                {
                    FC6AExpansionModuleTerminalType terminalType = fAS_ExpansionModules.GetExpansionModuleTerminalType(moduleType, index);
                    String expansionModuleInfoString = FC6AExpansionModulesInfo.SetExpansionModuleTypeForAnalogPIDModule(moduleType, terminalType);

                    if (FC6AExpansionModulesInfo.IsPIDModule(moduleType)) // Temperature Module
                    { 
                        // The block layout follows the module: F2MR (relay) or F2M.
                        MicroSmartExpansionModuleType moduleFamily = MicroSmartExpansionModuleType.FC6A_F2MRx;
                        // Any other PID type keeps the F2MRx default set above.
                        if (moduleType == FC6AExpansionModuleType.ANALOG_FC6AF2MRx)
                            moduleFamily = MicroSmartExpansionModuleType.FC6A_F2MRx;
                        else if (moduleType == FC6AExpansionModuleType.ANALOG_FC6AF2Mx)
                            moduleFamily = MicroSmartExpansionModuleType.FC6A_F2Mx;

                        WindLDR.DataClasses.ExpansionModules.FC6APIDModule pidModule = new WindLDR.DataClasses.ExpansionModules.FC6APIDModule(expansionModuleInfoString);
                        // Modules built from settings get fresh default blocks for their family,
                        // not block values from a file.
                        pidModule.PIDModuleBlock = new TemperatureModuleBlocks(moduleFamily);
                        expansionModulesInfo.FC6AExpansionModuleList[moduleSlot].Add(pidModule);
                    }
                    else
                    {
                        IFC6AExpansionModule expansionModule = new WindLDR.DataClasses.ExpansionModules.FC6AAnalogIOModule(expansionModuleInfoString);
                        (expansionModule as WindLDR.DataClasses.ExpansionModules.FC6AAnalogIOModule).IsAnalogModuleConfigured = true;
                        expansionModulesInfo.FC6AExpansionModuleList[moduleSlot].Add(expansionModule);
                    }
                }
                else if (FC6AExpansionModulesInfo.IsCommunicationModule(moduleType)) // Communcation Module
                {
                    FC6AExpansionModuleTerminalType terminalType = fAS_ExpansionModules.GetExpansionModuleTerminalType(moduleType, index);
                    IFC6AExpansionModule expansionModule = new WindLDR.DataClasses.ExpansionModules.FC6ACommunicationModule(FC6AExpansionModulesInfo.SetExpansionModuleTypeForComunicationModule(moduleType, terminalType));

                    expansionModulesInfo.FC6AExpansionModuleList[moduleSlot].Add(expansionModule);
                }
                else if (FC6AExpansionModulesInfo.IsSafetyRelayModule(moduleType)) // SafetyRelay Module
                {
                    IFC6AExpansionModule expansionModule = new WindLDR.DataClasses.ExpansionModules.FC6ASafetyRelayModule(FC6AExpansionModulesInfo.SetExpansionModuleTypeForSafetyRelayModule(moduleType));

                    expansionModulesInfo.FC6AExpansionModuleList[moduleSlot].Add(expansionModule);
                }
            }
            #endregion

            if (fAS_ExpansionModules is FAS_FC6A_Book)
            {
                #region Cartridge Base Module
                string cartridgeBaseModuleInfo = string.Empty;
                int expansionPositionOfCartridgeBaseModule = 0;
                // This offset turns a 1-based expansion position into a base-list index. It is 2
                // normally and 3 once the cartridge base module has taken index 1, so position 1
                // becomes index 2 or 3.
                int positionForInsert = 2;

                (fAS_ExpansionModules as FAS_FC6A_Book).GetCartridgeBaseModule(ref cartridgeBaseModuleInfo);
                if (!string.IsNullOrEmpty(cartridgeBaseModuleInfo))
                { 
                    // The cartridge base module goes in at index 1, pushing everything already at
                    // index 1 or later back by one.
                    expansionModulesInfo.FC6AExpansionModuleList[0].Insert(1, new WindLDR.DataClasses.ExpansionModules.FC6ACartridgeBaseModule(cartridgeBaseModuleInfo));
                    positionForInsert++;
                }
                #endregion

                #region ExternalMaster & Booster
                (fAS_ExpansionModules as FAS_FC6A_Book).GetExternalMasterModule(ref cartridgeBaseModuleInfo, ref expansionPositionOfCartridgeBaseModule);
                // The external master name goes into the reused cartridgeBaseModuleInfo variable,
                // and its 1-based position into expansionPositionOfCartridgeBaseModule.
                if (!string.IsNullOrEmpty(cartridgeBaseModuleInfo))
                {
                    string boosterModuleInfo = string.Empty;
                    int expansionPositionOfBoosterModule = 0;
                    (fAS_ExpansionModules as FAS_FC6A_Book).GetExpansionInterfaceModuleOnExternalMasterSettings(ref boosterModuleInfo, ref expansionPositionOfBoosterModule);

                    if (!string.IsNullOrEmpty(boosterModuleInfo))
                    {
                        // The two modules are inserted in ascending position so the first insert
                        // does not shift the second. With no cartridge base, a connection at
                        // position 1 and a booster at 2 land at indexes 2 and 3. Inserting the
                        // booster first would put it at 3, and the connection inserted at 2 would
                        // then push it to 4.
                        if (expansionPositionOfCartridgeBaseModule < expansionPositionOfBoosterModule)
                        {
                            expansionModulesInfo.FC6AExpansionModuleList[0].Insert(positionForInsert + expansionPositionOfCartridgeBaseModule - 1, new WindLDR.DataClasses.ExpansionModules.FC6AConnectionModule(cartridgeBaseModuleInfo));
                            expansionModulesInfo.FC6AExpansionModuleList[0].Insert(positionForInsert + expansionPositionOfBoosterModule - 1, new WindLDR.DataClasses.ExpansionModules.FC6ABoosterModule(boosterModuleInfo));
                        }
                        else
                        {
                            expansionModulesInfo.FC6AExpansionModuleList[0].Insert(positionForInsert + expansionPositionOfBoosterModule - 1, new WindLDR.DataClasses.ExpansionModules.FC6ABoosterModule(boosterModuleInfo));
                            expansionModulesInfo.FC6AExpansionModuleList[0].Insert(positionForInsert + expansionPositionOfCartridgeBaseModule - 1, new WindLDR.DataClasses.ExpansionModules.FC6AConnectionModule(cartridgeBaseModuleInfo));
                        }
                    }
                    else
                    {
                        expansionModulesInfo.FC6AExpansionModuleList[0].Insert(positionForInsert + expansionPositionOfCartridgeBaseModule - 1, new WindLDR.DataClasses.ExpansionModules.FC6AConnectionModule(cartridgeBaseModuleInfo));
                    }
                }
                else
                {
                    (fAS_ExpansionModules as FAS_FC6A_Book).GetExpansionInterfaceModuleOnExternalMasterSettings(ref cartridgeBaseModuleInfo, ref expansionPositionOfCartridgeBaseModule);
                    
                    if (!string.IsNullOrEmpty(cartridgeBaseModuleInfo))
                        expansionModulesInfo.FC6AExpansionModuleList[0].Insert(positionForInsert + expansionPositionOfCartridgeBaseModule - 1, new WindLDR.DataClasses.ExpansionModules.FC6ABoosterModule(cartridgeBaseModuleInfo));
                }

                // Each slave's booster is inserted into that slave's list at its 1-based position
                // minus one, with no base-list offset. The same ref variables are reused for every
                // slave query.
                for (int index = 0; index < 10; index++) // 10 External Slave
                {
                    (fAS_ExpansionModules as FAS_FC6A_Book).GetExpansionInterfaceModuleOnExternalSlaveSettings(index + 1, ref cartridgeBaseModuleInfo, ref expansionPositionOfCartridgeBaseModule);
                    if (!string.IsNullOrEmpty(cartridgeBaseModuleInfo))
                        expansionModulesInfo.FC6AExpansionModuleList[index + 1].Insert(expansionPositionOfCartridgeBaseModule - 1, new WindLDR.DataClasses.ExpansionModules.FC6ABoosterModule(cartridgeBaseModuleInfo));
                }
                #endregion
            }
            else
            {
                // Cut-down models use non-Book settings but can still have a cartridge base, which
                // is read into index 1 of the base list as above.
                if (GlobalFunctions.IsFC6ABookCutDown(ladder.GetPlc().GetPLCType()))
                {
                    #region Cartridge Base Module In CutDown
                    string cartridgeBaseModuleInfo = string.Empty;
                    int positionForInsert = 2;

                    (fAS_ExpansionModules as FAS_FC6A).GetCartridgeBaseModule(ref cartridgeBaseModuleInfo);
                    if (!string.IsNullOrEmpty(cartridgeBaseModuleInfo))
                    {
                        expansionModulesInfo.FC6AExpansionModuleList[0].Insert(1, new WindLDR.DataClasses.ExpansionModules.FC6ACartridgeBaseModule(cartridgeBaseModuleInfo));
                        positionForInsert++;
                    }
                    #endregion
                }

                #region Booster For MSTW, MSHW, only 1-2 slot and IO2 cover the slot 1 & 2
                int slot = 1;
                string boosterModuleInfo = string.Empty;
                if (fAS_ExpansionModules.ReadUsedInfoOfBooster(out slot, out boosterModuleInfo))
                {
                    // The booster is inserted at slot + 2; for example, slot 1 gives index 3.
                    expansionModulesInfo.FC6AExpansionModuleList[0].Insert(slot + 2, new WindLDR.DataClasses.ExpansionModules.FC6ABoosterModule(boosterModuleInfo));
                } 
                #endregion
            }

            if (fAS_ExpansionModules.ReadUsedInfoOfHMIModule())
            {
                // When the HMI module is in use, a fixed "FC6A-PH1" HMI module replaces entry 0 of
                // the base list. List 0 must therefore already have an entry there.
                expansionModulesInfo.FC6AExpansionModuleList[0][0] = new WindLDR.DataClasses.ExpansionModules.FC6AHMIModule("FC6A-PH1");
            }

            #region Analog Cartridges
            // The three settings arrays map to cartridge positions 0, 1 and 2. Byte 0 is the
            // cartridge type, and byte 2 is passed with it to SetCartridgeType. A null array or
            // NOT_USED leaves that position as the new model created it.
            if (fAS_ExpansionModules.AnalogCartridgesSettings1 != null)
            {
                FC6ACartridgeType moduleType = (FC6ACartridgeType)Convert.ToInt32(fAS_ExpansionModules.AnalogCartridgesSettings1[0]);

                if (moduleType != FC6ACartridgeType.NOT_USED)
                {
                    expansionModulesInfo.FC6AAnalogCartridgeList[0] = new FC6AAnalogCartridgeModule(FC6AExpansionModulesInfo.SetCartridgeType(moduleType, fAS_ExpansionModules.AnalogCartridgesSettings1[2]));
                }
            }

            if (fAS_ExpansionModules.AnalogCartridgesSettings2 != null)
            {
                FC6ACartridgeType moduleType = (FC6ACartridgeType)Convert.ToInt32(fAS_ExpansionModules.AnalogCartridgesSettings2[0]);

                if (moduleType != FC6ACartridgeType.NOT_USED)
                {
                    expansionModulesInfo.FC6AAnalogCartridgeList[1] = new FC6AAnalogCartridgeModule(FC6AExpansionModulesInfo.SetCartridgeType(moduleType, fAS_ExpansionModules.AnalogCartridgesSettings2[2]));
                }
            }

            if (fAS_ExpansionModules.AnalogCartridgesSettings3 != null)
            {
                FC6ACartridgeType moduleType = (FC6ACartridgeType)Convert.ToInt32(fAS_ExpansionModules.AnalogCartridgesSettings3[0]);

                if (moduleType != FC6ACartridgeType.NOT_USED)
                {
                    expansionModulesInfo.FC6AAnalogCartridgeList[2] = new FC6AAnalogCartridgeModule(FC6AExpansionModulesInfo.SetCartridgeType(moduleType, fAS_ExpansionModules.AnalogCartridgesSettings3[2]));
                }
            }
            #endregion

            return expansionModulesInfo;
        }

        /// <summary>
        /// HGxG variant: the settings are cast straight to FAS_HGxG, and every module goes into
        /// list 0 regardless of its slot byte. No slaves, cartridge base, booster, HMI or
        /// cartridges are added.
        /// </summary>
        public IFC6AExpansionModulesInfo RetriveExpansionInfoFromFASDataForHGxGV(ILadder ladder)
        {
            IFC6AExpansionModulesInfo expansionModulesInfo = new FC6AExpansionModulesInfo();

            FAS_HGxG fAS_ExpansionModules = (FAS_HGxG)ladder.GetPlc().GetFunctionAreaSettings();

            #region Expansion Modules
            for (int index = 1; index <= fAS_ExpansionModules.MaxExpansionModule; index++) // Digital & Analog & Communcation
            {
                byte[] expansionModuleData = fAS_ExpansionModules.GetExpansionModuleDataFromFAS(index);

                FC6AExpansionModuleType moduleType = (FC6AExpansionModuleType)Convert.ToInt32(expansionModuleData[0]);

                // Communication modules are skipped here, just like empty positions.
                if (moduleType == FC6AExpansionModuleType.NO_MODULE ||
                    FC6AExpansionModulesInfo.IsCommunicationModule(moduleType)) // HGxG & HGxGV & not support communcation module
                    continue;

                if (FC6AExpansionModulesInfo.IsDigitalIOModule(moduleType)) // Digital Module
                {
                    FC6ADigitalIOModuleType digitalIOModuleType = (FC6ADigitalIOModuleType)Convert.ToInt32(expansionModuleData[4]);
                    FC6AExpansionModuleTerminalType terminalType = fAS_ExpansionModules.GetExpansionModuleTerminalType(digitalIOModuleType, index);

                    IFC6AExpansionModule expansionModule = new WindLDR.DataClasses.ExpansionModules.FC6ADigitalModule(FC6AExpansionModulesInfo.SetExpansionModuleTypeForDigitalModule(digitalIOModuleType, terminalType));

                    expansionModulesInfo.FC6AExpansionModuleList[0].Add(expansionModule);
                }
                else if (FC6AExpansionModulesInfo.IsAnalogIOModule(moduleType)) // Analog & Temperature Module
                {
                    FC6AExpansionModuleTerminalType terminalType = fAS_ExpansionModules.GetExpansionModuleTerminalType(moduleType, index);
                    String expansionModuleInfoString = FC6AExpansionModulesInfo.SetExpansionModuleTypeForAnalogPIDModule(moduleType, terminalType);

                    // PID types produce no module in this branch, so a temperature module's
                    // position adds nothing.
                    if (!FC6AExpansionModulesInfo.IsPIDModule(moduleType)) // Analog IO Module
                    { //  HGxG & HGxGV not support Temperature Module
                        IFC6AExpansionModule expansionModule = new WindLDR.DataClasses.ExpansionModules.FC6AAnalogIOModule(expansionModuleInfoString);
                        (expansionModule as WindLDR.DataClasses.ExpansionModules.FC6AAnalogIOModule).IsAnalogModuleConfigured = true;
                        expansionModulesInfo.FC6AExpansionModuleList[0].Add(expansionModule);
                    }
                }
            }
            #endregion

            return expansionModulesInfo;
        }
        #endregion Public Methods
    }
}
