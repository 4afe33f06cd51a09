/*
 * Converts a ramp-pulse rung element to and from the ladder's binary form. Write emits the coil
 * type, the start and end points, a coil type version, the operands and then the configuration.
 * Read is handed a coil type the caller has already consumed and reads the rest in the same order.
 * The configuration is five Int32 settings followed by a ramp table keyed by step number. The read
 * side rebuilds that table before handing it to a fresh ARAMPConfiguration.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Serialization.Instructions.AdvancedInstructions;
using WindLDR.CommonInterfaces.RungManagement;
using System.IO;
using WindLDR.Globals.Enums;
using WindLDR.Globals;
using CommonInterfaces;

namespace Serialization.Instructions.AdvancedInstructions.Pulse
{
    using WindLDR.DataClasses.Instructions.AdvancedInstructions;

    class ArampSerializer : AdvancedInstructionSerializer
    {
        /// <summary>
        /// Written after the end point; Read consumes it at that position but does not branch on
        /// it.
        /// </summary>
        int coilTypeVersion = 1;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="symbolTable">reference of symbol table</param>
        public ArampSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                int coilType = rungElement.GetCoilType();
                buffer.Add(coilType);

                // Only the first start position is stored; Read restores it into StartPosition.
                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);

                buffer.Add(coilTypeVersion);

                WriteAllOperands(buffer, rungElement);

                WriteConfigurationData(buffer, rungElement.RungElementConfiguration);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void WriteConfigurationData(DataBuffer buffer, IRungElementConfiguration rungConfigurationData)
        {
            // When the configuration is not an ARAMPConfiguration, nothing is written after the
            // operands.
            ARAMPConfiguration _arampConfiguration = rungConfigurationData as ARAMPConfiguration;
            if (_arampConfiguration != null)
            {
                buffer.Add(_arampConfiguration.OperationMode);
                buffer.Add(_arampConfiguration.ReversibleControl);
                buffer.Add(_arampConfiguration.NoOfSteps);
                buffer.Add(_arampConfiguration.StartStepNo);
                buffer.Add(_arampConfiguration.InterruptStepNo);

                WriteRampTableData(buffer, _arampConfiguration);
            }
        }

        

        private void WriteRampTableData(DataBuffer buffer, ARAMPConfiguration aRampConfiguration)
        {
            System.Collections.Generic.SortedList<int, RampTableSetting> rampTableSettingList = aRampConfiguration.GetRampTableSettingList();
            int noOfSteps = rampTableSettingList.Count;
            // The count written is the table's actual entry count, separate from the NoOfSteps
            // setting written above, and it is what ReadRampTableData loops on.
            buffer.Add(noOfSteps);

            // SortedList enumerates in ascending key order, so entries land in the stream sorted
            // by step number whatever order they were added in.
            foreach (KeyValuePair<int, RampTableSetting> keyValuePair in rampTableSettingList)
            {
                int index = keyValuePair.Key;
                // On the read side each entry is seven Int32 values: the step number key and six
                // settings. With two entries the whole configuration is 5 + 1 + 14 = 20 Int32
                // values, or 80 bytes.
                buffer.Add(index);

                RampTableSetting rampTableSetting = keyValuePair.Value;
                buffer.Add(rampTableSetting.SteadyPulsFreq);
                buffer.Add(rampTableSetting.FreqChangeTime);
                buffer.Add(rampTableSetting.PresetValue);
                buffer.Add(rampTableSetting.ControlDirection);
                buffer.Add(rampTableSetting.AcceDecControl);
                buffer.Add(rampTableSetting.NextStepNo);
            }
        }

        /// <summary>
        /// Reads the data and formulate a rung element to return
        /// </summary>
        /// <param name="coilType">type of coil to formulate</param>
        /// <param name="binaryReader">binary reader to read from</param>
        /// <returns>rung element formulated</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElenent = GetNewRungElement(coilType);

            rungElenent.StartPosition = ReadPoint(binaryReader);
            rungElenent.EndPosition = ReadPoint(binaryReader);

            int coilTypeVer = binaryReader.ReadInt32();

            int noOfOperand = binaryReader.ReadInt32();
            // The operand count comes first; j advances in step with i, so operand k lands in slot
            // k.
            for (int i = 0, j = 0; i < noOfOperand; i++)
            {
                rungElenent.SetOperand(j++, ReadOperand(binaryReader));
                if (i == 0)
                {
                    // Only the first operand is tagged as an input field; the rest keep whatever
                    // type ReadOperand gave them.
                    rungElenent.GetOperand(i).EnumOperandFieldType = EnumOperandFieldType.OPERAND_INPUT;
                }
            }

            rungElenent.RungElementConfiguration = ReadConfigurationData(coilType, binaryReader);

            //Return rung element
            return rungElenent;
        }

        /// <summary>
        /// Returns the formulated rung element configuration from binary reader
        /// </summary>
        /// <param name="coilType">coil type of rung elenent</param>
        /// <param name="binaryReader">Binary reader to read</param>
        /// <returns>formulated rung element</returns>
        public override IRungElementConfiguration ReadConfigurationData(int coilType, BinaryReader binaryReader)
        {
            // A new configuration is always built, so this method never returns null even though
            // the write side may skip the configuration.
            ARAMPConfiguration _arampConfiguration = new ARAMPConfiguration();
            if (_arampConfiguration != null)
            {
                _arampConfiguration.OperationMode = binaryReader.ReadInt32();
                _arampConfiguration.ReversibleControl = binaryReader.ReadInt32();
                _arampConfiguration.NoOfSteps = binaryReader.ReadInt32();
                _arampConfiguration.StartStepNo = binaryReader.ReadInt32();
                _arampConfiguration.InterruptStepNo = binaryReader.ReadInt32();

                this.ReadRampTableData(binaryReader, ref _arampConfiguration);
            }

            return _arampConfiguration;
        }

        private void ReadRampTableData(BinaryReader binaryReader, ref ARAMPConfiguration aRampConfigurationData)
        {
            int noOfSteps = binaryReader.ReadInt32();
            // The stored count only presizes the list; entries are still added one by one below.
            System.Collections.Generic.SortedList<int, RampTableSetting> rampTableSettingList = new System.Collections.Generic.SortedList<int, RampTableSetting>(noOfSteps);
            for (int index = 0; index < noOfSteps; index++)
            {
                RampTableSetting rampTableSetting = new RampTableSetting();

                int indexStepNo = binaryReader.ReadInt32();

                rampTableSetting.SteadyPulsFreq = binaryReader.ReadInt32();
                rampTableSetting.FreqChangeTime = binaryReader.ReadInt32();
                rampTableSetting.PresetValue = binaryReader.ReadInt32();
                rampTableSetting.ControlDirection = binaryReader.ReadInt32();
                rampTableSetting.AcceDecControl = binaryReader.ReadInt32();
                rampTableSetting.NextStepNo = binaryReader.ReadInt32();

                // SortedList.Add throws ArgumentException on a repeated step number, so a file
                // with duplicate keys fails the whole Read, with no catch here.
                rampTableSettingList.Add(indexStepNo, rampTableSetting);
            }

            // The list is attached only after every entry is read, so a failure partway leaves the
            // configuration without a table and the exception propagates to the caller.
            aRampConfigurationData.SetRampTableSettingList(rampTableSettingList);
        }
    }
}
