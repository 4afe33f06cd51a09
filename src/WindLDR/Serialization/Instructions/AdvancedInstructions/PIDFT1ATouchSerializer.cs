/*
 * Reads and writes the touch PID instruction, whose element holds coil type, start and end points,
 * an Int32 layout version, the operands, and then a configuration block. The configuration block
 * has input settings, control settings and output settings, in that order. The stream carries no
 * field tags, so Write and Read must list fields in the same order and width: Int32 values,
 * doubles as eight bytes, and two single-byte control fields. Some fields exist only under
 * conditions: node numbers from ladder file version 860, alarm entries from 173, module-type
 * fields by version 90000 and PLC type, and the output data type when the PLC supports a data
 * register for PIDA analog output.
 */
using CommonInterfaces;
using System;
using System.IO;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Structures;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class PIDFT1ATouchSerializer : AdvancedInstructionSerializer
    {
        /// <summary>
        /// Set in the constructor, it selects the FC6A and PLC-specific branches on both read and
        /// write.
        /// </summary>
        EnumPLCTypes PLCType;
        /// <summary>
        /// Layout version written right after the end point. Read consumes an Int32 at the same
        /// position.
        /// </summary>
        int coilTypeVersion = 1;

        public PIDFT1ATouchSerializer(ISymbolTable symbolTable, int ladderFileVersion, EnumPLCTypes plcType)
            : base(symbolTable, ladderFileVersion)
        {
            PLCType = plcType;
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                // The coil type goes first because the caller reads it to choose a serializer and
                // passes it into Read, which does not read it again.
                buffer.Add(rungElement.GetCoilType());

                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);

                buffer.Add(coilTypeVersion);

                WriteAllOperands(buffer, rungElement);
                // The configuration block follows the operands directly, matching the order Read
                // uses.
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
            // Any configuration that is not a PIDTouchSettings writes no configuration bytes at
            // all.
            if (rungConfigurationData is PIDTouchSettings)
            {
                PIDTouchSettings aPIDTouchConfiguration = rungConfigurationData as PIDTouchSettings;
                WritePIDTouchTableData(buffer, aPIDTouchConfiguration);

            }
        }

        /// <summary>
        /// The order here, input, then control, then output, must match ReadConfigurationData.
        /// </summary>
        private void WritePIDTouchTableData(DataBuffer buffer, PIDTouchSettings aPIDTouchConfiguration)
        {
            PIDTouchInputSetting aPIDTouchInputSetting = aPIDTouchConfiguration.PIDTouchInputSettings;
            WritePIDTouchInputSetting(buffer, aPIDTouchInputSetting);
            PIDTouchControlSetting aPIDTouchControlSetting = aPIDTouchConfiguration.PIDTouchControlSettingss;
            WritePIDTouchControlSetting(buffer, aPIDTouchControlSetting);
            PIDTouchOutputSetting aPIDTouchOutputSetting = aPIDTouchConfiguration.PIDTouchOutputSettingss;
            WritePIDTouchOutputSetting(buffer, aPIDTouchOutputSetting);

        }
        private void WritePIDTouchOutputSetting(DataBuffer buffer, PIDTouchOutputSetting pIDTouchOutputSetting)
        {

            // Booleans are written as Int32 1 or 0, and the reader turns them back with != 0.
            buffer.Add(Convert.ToInt32(pIDTouchOutputSetting.AnalogOutput));
            // The node number is written unconditionally, while the reader expects it only in
            // files of version 860 or later.
            buffer.Add(pIDTouchOutputSetting.NodeNumberForOutput);
            buffer.Add(Convert.ToInt32(pIDTouchOutputSetting.DataRregisterOutput));
            buffer.Add(pIDTouchOutputSetting.CmbAnalogOutput);
            buffer.Add(pIDTouchOutputSetting.MaxValueOutput);
            buffer.Add(pIDTouchOutputSetting.MinValueOutput);
            buffer.Add(pIDTouchOutputSetting.ManipulatedVariableLimit);
            buffer.Add(pIDTouchOutputSetting.UpperLimit);
            buffer.Add(pIDTouchOutputSetting.LowerLimit);
            // BitConverter.GetBytes on a double yields eight bytes, read back with ReadDouble.
            buffer.Add(BitConverter.GetBytes(pIDTouchOutputSetting.ManualModeOutputMV));
            buffer.Add(pIDTouchOutputSetting.OutputMVRateOfChange);
            buffer.Add(pIDTouchOutputSetting.ProportionalBandOffset);
            buffer.Add(BitConverter.GetBytes(pIDTouchOutputSetting.ControlPeriod));
            buffer.Add(pIDTouchOutputSetting.MinValueMV);
            buffer.Add(pIDTouchOutputSetting.MaxValueMV);
            // Files below version 90000 carry the output module type only for FC6A PLCs.
            if (this.LadderFileVersion < 90000)
            {
                if(GlobalFunctions.IsFC6A(PLCType))
                {
                    buffer.Add(pIDTouchOutputSetting.ModuleTypeForOutput);
                }
            }
            else 
            {          
                // From version 90000 the field is present only when the PLC has at least one
                // selectable analog output module for PIDA, and the reader applies the same test.
                var moduletype = PLCTypeDependentFunctionality.GetInstance(PLCType).GetSelectableModuleListInAnalogOutputForPIDA();
                if (moduletype.Count != 0)
                {
                    buffer.Add(pIDTouchOutputSetting.ModuleTypeForOutput);
                }
            }
            // The output data type is written only for PLCs that support a data register for PIDA
            // analog output, and the same check gates the read.
            if (PLCTypeDependentFunctionality.GetInstance(PLCType).SupportsDataRegisterForAnalogOutputOfPIDA())
            {
                buffer.Add(pIDTouchOutputSetting.DataTypeForOutput);
            }

        }
        private void WritePIDTouchControlSetting(DataBuffer buffer, PIDTouchControlSetting pIDTouchControlSetting)
        {
            buffer.Add(pIDTouchControlSetting.ControlMode);
            buffer.Add(pIDTouchControlSetting.ControlAction);
            buffer.Add(pIDTouchControlSetting.SetPoint);
            // The three times and the band are doubles, eight bytes each.
            buffer.Add(BitConverter.GetBytes(pIDTouchControlSetting.ProportionalBand));
            buffer.Add(BitConverter.GetBytes(pIDTouchControlSetting.IntegralTime));
            buffer.Add(BitConverter.GetBytes(pIDTouchControlSetting.DerivativeTime));
            // Read takes DerivativeGain and AntiRestWindup as single bytes, so their width on
            // write depends on the Add overload chosen for their declared type.
            buffer.Add(pIDTouchControlSetting.DerivativeGain);
            buffer.Add(pIDTouchControlSetting.AntiRestWindup);
            buffer.Add(pIDTouchControlSetting.AtsBias);

        }
        private void WritePIDTouchInputSetting(DataBuffer buffer, PIDTouchInputSetting aPIDTouchInputSetting)
        {
            // Input fields follow the reader's order: AnalogInput, node number, combo value, data
            // register flag, then data type.
            buffer.Add(System.Convert.ToInt32(aPIDTouchInputSetting.AnalogInput));
            buffer.Add(aPIDTouchInputSetting.NodeNumberForInput);            
            buffer.Add(aPIDTouchInputSetting.CmbAnalogInput);
            buffer.Add(Convert.ToInt32(aPIDTouchInputSetting.DataRregister));
            buffer.Add(aPIDTouchInputSetting.DataType);
            buffer.Add(aPIDTouchInputSetting.MaxValue);
            buffer.Add(aPIDTouchInputSetting.MinValue);
            buffer.Add(aPIDTouchInputSetting.HighAlarmValue);
            buffer.Add(aPIDTouchInputSetting.LowAlarmValue);
            buffer.Add(BitConverter.GetBytes(aPIDTouchInputSetting.SamplingPeriod));
            buffer.Add(aPIDTouchInputSetting.MinValuePV);
            buffer.Add(aPIDTouchInputSetting.MaxValuePV);
            buffer.Add(aPIDTouchInputSetting.DataTypeForPV);
            // For example, a file of version 860 for an FC6A PLC gets the input module type, while
            // a file of version 90000 gets it only if the selectable input module list is
            // non-empty.
            if (this.LadderFileVersion < 90000)
            {
                if (GlobalFunctions.IsFC6A(PLCType))
                {
                    buffer.Add(aPIDTouchInputSetting.ModuleTypeForInputTab);
                }
            }
            else
            {
                var analogInputModuleListForPIDA = PLCTypeDependentFunctionality.GetInstance(PLCType).GetSelectableModuleListInAnalogInputForPIDA();
                if (analogInputModuleListForPIDA.Count != 0)
                {
                    buffer.Add(aPIDTouchInputSetting.ModuleTypeForInputTab);
                }
            }
           

            // Each alarm entry is four Int32 values. The reader reads exactly four entries, and
            // only in files of version 173 or later.
            foreach (var item in aPIDTouchInputSetting.PIDTouchAlarmSettingsList)
            {
                buffer.Add(item.PIDTouchAlarmType);
                buffer.Add(item.PIDTouchAlarmValue);
                buffer.Add(item.PIDTouchHysteresis);
                buffer.Add(item.PIDTouchDelay);
            }


        }
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            // coilType was already consumed by the caller, so the stream begins here at the start
            // point.
            IRungElement rungElement = GetNewRungElement(coilType);
            rungElement.StartPosition = ReadPoint(binaryReader);
            rungElement.EndPosition = ReadPoint(binaryReader);

            // This consumes the layout version that Write stores from coilTypeVersion. Field
            // gating depends on LadderFileVersion instead.
            int version = binaryReader.ReadInt32();

            int totalOperandCount = binaryReader.ReadInt32();
            int operandIndex = 0, counter = 0;
            for (; operandIndex < totalOperandCount; operandIndex++)
            {
                // Operands here go through ReadOperand rather than a length-prefixed
                // ReadAllOperands loop.
                rungElement.SetOperand(counter++, ReadOperand(binaryReader));
                if (operandIndex == 0)
                {
                    // Only the first operand has its field type reset to the enum default after
                    // reading. Because counter equals operandIndex here, GetOperand returns the
                    // operand that was just set.
                    rungElement.GetOperand(operandIndex).EnumOperandFieldType = default(EnumOperandFieldType);
                }
            }
            rungElement.RungElementConfiguration = ReadConfigurationData(coilType, binaryReader);
            return rungElement;
        }
        public override IRungElementConfiguration ReadConfigurationData(int coilType, BinaryReader binaryReader)
        {
            // The three setting groups are read in the same order WritePIDTouchTableData writes
            // them.
            PIDTouchSettings pIDTouchConfiguration = new PIDTouchSettings();
            if (pIDTouchConfiguration is PIDTouchSettings)
            {
                PIDTouchInputSetting aPIDTouchInputSetting = new PIDTouchInputSetting();
                // Each group is filled in place through ref and then attached to the
                // configuration.
                ReadPIDTouchInputSettingsData(binaryReader, ref aPIDTouchInputSetting);
                pIDTouchConfiguration.PIDTouchInputSettings = aPIDTouchInputSetting;
                PIDTouchControlSetting aPIDTouchControlSetting = new PIDTouchControlSetting();
                ReadPIDTouchControlSettingsData(binaryReader, ref aPIDTouchControlSetting);
                pIDTouchConfiguration.PIDTouchControlSettingss = aPIDTouchControlSetting;
                PIDTouchOutputSetting aPIDTouchOutputSetting = new PIDTouchOutputSetting();
                ReadPIDTouchOutputSettingData(binaryReader, ref aPIDTouchOutputSetting);
                pIDTouchConfiguration.PIDTouchOutputSettingss = aPIDTouchOutputSetting;
            }
            return pIDTouchConfiguration;
        }

        private void ReadPIDTouchOutputSettingData(BinaryReader binaryReader, ref PIDTouchOutputSetting aPIDTouchOutputSetting)
        {
            // Int32 flags are read as booleans, where any non-zero value means true.
            aPIDTouchOutputSetting.AnalogOutput = binaryReader.ReadInt32() != 0;
            // Files before version 860 have no node number, so the field keeps its default value.
            if (this.LadderFileVersion >= 860)
            {
                aPIDTouchOutputSetting.NodeNumberForOutput = binaryReader.ReadInt32();
            }
            aPIDTouchOutputSetting.DataRregisterOutput = binaryReader.ReadInt32() != 0;
            aPIDTouchOutputSetting.CmbAnalogOutput = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.MaxValueOutput = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.MinValueOutput = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.ManipulatedVariableLimit = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.UpperLimit = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.LowerLimit = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.ManualModeOutputMV = binaryReader.ReadDouble();
            aPIDTouchOutputSetting.OutputMVRateOfChange = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.ProportionalBandOffset = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.ControlPeriod = binaryReader.ReadDouble();
            aPIDTouchOutputSetting.MinValueMV = binaryReader.ReadInt32();
            aPIDTouchOutputSetting.MaxValueMV = binaryReader.ReadInt32();
            // This is the same version and PLC gate as in WritePIDTouchOutputSetting, so the
            // optional module type is consumed only where it was written.
            if (this.LadderFileVersion < 90000)
            {
                if (GlobalFunctions.IsFC6A(PLCType))
                {
                    aPIDTouchOutputSetting.ModuleTypeForOutput = binaryReader.ReadInt32();
                }
            }
            else
            {
                var moduletype = PLCTypeDependentFunctionality.GetInstance(PLCType).GetSelectableModuleListInAnalogOutputForPIDA();
                if (moduletype.Count != 0)
                {
                    aPIDTouchOutputSetting.ModuleTypeForOutput = binaryReader.ReadInt32();
                }
            }
            // The output data type is present only for PLCs that support a data register for PIDA
            // analog output.
            if (PLCTypeDependentFunctionality.GetInstance(PLCType).SupportsDataRegisterForAnalogOutputOfPIDA())
            {
                aPIDTouchOutputSetting.DataTypeForOutput = binaryReader.ReadInt32();
            }

        }
        private void ReadPIDTouchControlSettingsData(BinaryReader binaryReader, ref PIDTouchControlSetting aPIDTouchControlSetting)
        {
            aPIDTouchControlSetting.ControlMode = binaryReader.ReadInt32();
            aPIDTouchControlSetting.ControlAction = binaryReader.ReadInt32();
            aPIDTouchControlSetting.SetPoint = binaryReader.ReadInt32();
            aPIDTouchControlSetting.ProportionalBand = binaryReader.ReadDouble();
            aPIDTouchControlSetting.IntegralTime = binaryReader.ReadDouble();
            aPIDTouchControlSetting.DerivativeTime = binaryReader.ReadDouble();
            // DerivativeGain and AntiRestWindup are one byte each, while AtsBias is a full Int32.
            aPIDTouchControlSetting.DerivativeGain = binaryReader.ReadByte();
            aPIDTouchControlSetting.AntiRestWindup = binaryReader.ReadByte();
            aPIDTouchControlSetting.AtsBias = binaryReader.ReadInt32();
        }

        private void ReadPIDTouchInputSettingsData(BinaryReader binaryReader, ref PIDTouchInputSetting pIDTouchInputSetting)
        {

            pIDTouchInputSetting.AnalogInput = binaryReader.ReadInt32() != 0;

            // Node numbers exist only in files of version 860 or later.
            if (this.LadderFileVersion >= 860)
            {
                pIDTouchInputSetting.NodeNumberForInput = binaryReader.ReadInt32();
            }
            pIDTouchInputSetting.CmbAnalogInput = binaryReader.ReadInt32();
            pIDTouchInputSetting.DataRregister = binaryReader.ReadInt32() != 0;
            pIDTouchInputSetting.DataType = binaryReader.ReadInt32();
            pIDTouchInputSetting.MaxValue = binaryReader.ReadInt32();
            pIDTouchInputSetting.MinValue = binaryReader.ReadInt32();
            pIDTouchInputSetting.HighAlarmValue = binaryReader.ReadInt32();
            pIDTouchInputSetting.LowAlarmValue = binaryReader.ReadInt32();
            pIDTouchInputSetting.SamplingPeriod = binaryReader.ReadDouble();
            pIDTouchInputSetting.MinValuePV = binaryReader.ReadInt32();
            pIDTouchInputSetting.MaxValuePV = binaryReader.ReadInt32();
            pIDTouchInputSetting.DataTypeForPV = binaryReader.ReadInt32();
            // Below version 90000 the module type is read only for FC6A PLCs. From 90000 it is
            // read when the PLC lists any selectable analog input module for PIDA.
            if (this.LadderFileVersion < 90000)
            {
                if (GlobalFunctions.IsFC6A(PLCType))
                {
                    pIDTouchInputSetting.ModuleTypeForInputTab = binaryReader.ReadInt32();
                }
            }
            else
            {
                var analogInputModuleListForPIDA = PLCTypeDependentFunctionality.GetInstance(PLCType).GetSelectableModuleListInAnalogInputForPIDA();
                if (analogInputModuleListForPIDA.Count != 0)
                {
                    pIDTouchInputSetting.ModuleTypeForInputTab = binaryReader.ReadInt32();
                }
            }
            // Alarm entries exist from version 173 and are read as exactly four entries.
            if (this.LadderFileVersion >= 173)
            {
                for (int i = 0; i < 4; i++)
                {
                    // This indexes into the existing PIDTouchAlarmSettingsList, so a new
                    // PIDTouchInputSetting must already hold four entries or the indexer throws.
                    pIDTouchInputSetting.PIDTouchAlarmSettingsList[i].PIDTouchAlarmType = binaryReader.ReadInt32();
                    pIDTouchInputSetting.PIDTouchAlarmSettingsList[i].PIDTouchAlarmValue = binaryReader.ReadInt32();
                    pIDTouchInputSetting.PIDTouchAlarmSettingsList[i].PIDTouchHysteresis = binaryReader.ReadInt32();
                    pIDTouchInputSetting.PIDTouchAlarmSettingsList[i].PIDTouchDelay = binaryReader.ReadInt32();
                }
            }
        }
    }
}
