/*
 * Writes and reads a PIDD instruction: the common element header (coil type, two points, a version
 * Int32 of 1, operands), followed by a fixed sequence of PIDD settings. The settings carry no tags
 * or lengths, so WriteConfigurationData and ReadConfigurationData must list the same fields in the
 * same order and widths. Read marks operand 0 as a network address after reading it. When reading,
 * LadderFileVersion decides how far the settings go. Fields gated at 860, 81200 and 81600 are read
 * only when the file is at least that new; otherwise they keep the values a new PIDDSettings has.
 * Writing puts every field in the buffer, whatever the version.
 */
using System;
using System.IO;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Serializer class for PIDD control.
    /// </summary>
    internal class PIDDControlSerializer : AdvancedInstructionSerializer
    {
        #region Data Members

        /// <summary>
        /// Written after the two points; Read reads the matching Int32 into a local so that the
        /// operand count after it lines up.
        /// </summary>
        private int coilTypeVersion = 1;

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the PIDDControlSerializer class.
        /// </summary>
        /// <param name="symbolTable">Symbol Table.</param>
        /// <param name="ladderFileVersion">Ladder File version number.</param>
        public PIDDControlSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        #endregion

        #region Public

        /// <summary>
        /// Serializes the element to the data buffer.
        /// </summary>
        /// <param name="rungElement">Element to be serialzed.</param>
        /// <param name="buffer">DataBuffer instance to which the data has to written.</param>
        /// <returns>True or False.</returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);
                buffer.Add(this.coilTypeVersion);
                WriteAllOperands(buffer, rungElement);
                // The settings follow the operands directly. If the configuration is null or not a
                // PIDDSettings, nothing is written after the operands.
                this.WriteConfigurationData(buffer, rungElement.RungElementConfiguration);
                return true;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Writes PIDD configuration data.
        /// </summary>
        /// <param name="buffer">DataBuffer instance to which the data has to written.</param>
        /// <param name="rungConfigurationData">PIDD configuration object.</param>
        protected override void WriteConfigurationData(DataBuffer buffer, IRungElementConfiguration rungConfigurationData)
        {
            PIDDSettings piddSettings = rungConfigurationData as PIDDSettings;
            if (piddSettings != null)
            {
                // Flags are written as Int32 1 or 0 and read back with != 0. The PIDD and cascade
                // numbers go through Convert.ToInt16, which throws OverflowException outside
                // -32768 to 32767.
                buffer.Add(Convert.ToInt32(piddSettings.CascadeControl));
                buffer.Add(Convert.ToInt16(piddSettings.CascadePIDDnumber));
                buffer.Add(Convert.ToInt16(piddSettings.PiddNumber));
                buffer.Add(Convert.ToInt32(piddSettings.DirectControl));
                buffer.Add(Convert.ToInt32(piddSettings.KpDependent));
                // Each double is eight bytes from BitConverter.GetBytes and is read back with
                // ReadDouble in the same position.
                buffer.Add(BitConverter.GetBytes(piddSettings.PvUpperRangeValue));
                buffer.Add(BitConverter.GetBytes(piddSettings.PvLowerRangeValue));
                // SamplingTime is read back as a UInt32, so what this Add writes has to be four
                // bytes for the following doubles to line up.
                buffer.Add(piddSettings.SamplingTime);
                buffer.Add(BitConverter.GetBytes(piddSettings.SetPoint));
                buffer.Add(BitConverter.GetBytes(piddSettings.SpHighLimit));
                buffer.Add(BitConverter.GetBytes(piddSettings.SpLowLimit));
                buffer.Add(BitConverter.GetBytes(piddSettings.MvHighLimit));
                buffer.Add(BitConverter.GetBytes(piddSettings.MvLowLimit));
                buffer.Add(BitConverter.GetBytes(piddSettings.Kp));
                buffer.Add(BitConverter.GetBytes(piddSettings.Ki));
                buffer.Add(BitConverter.GetBytes(piddSettings.Kd));
                buffer.Add(Convert.ToInt32(piddSettings.DerivativeEnabled));
                buffer.Add(Convert.ToInt32(piddSettings.DecayEnabled));
                buffer.Add(BitConverter.GetBytes(piddSettings.KFactor));
                buffer.Add(Convert.ToInt32(piddSettings.PVTrackingEnabled));
                buffer.Add(Convert.ToInt32(piddSettings.AnalogInputEnable));
                // The node, module and input numbers are Int16 values; on reading, the node number
                // is present only from version 860.
                buffer.Add(Convert.ToInt16(piddSettings.SelectedNodeNumber));
                buffer.Add(Convert.ToInt16(piddSettings.SelectedAnalogInputModule));
                buffer.Add(Convert.ToInt16(piddSettings.SelectedAnalogInput));
                // BitConverter.GetBytes(bool) writes a single byte, read back with ReadBoolean.
                // From here on several flags use this one-byte form instead of an Int32.
                buffer.Add(BitConverter.GetBytes(piddSettings.AnalogValue));
                buffer.Add(BitConverter.GetBytes(piddSettings.AnalogOutputEnable));
                // These three are read back as Int32 values, in the order module, output, node
                // number.
                buffer.Add(piddSettings.SelectedAnalogOutputModule);
                buffer.Add(piddSettings.SelectedAnalogOutput);
                buffer.Add(piddSettings.SelectedAnalogOutputNodeNumber);
                buffer.Add(BitConverter.GetBytes(piddSettings.DataRegisterOutputMaximumValue));
                buffer.Add(BitConverter.GetBytes(piddSettings.DataRegisterOutputMinimumValue));
                buffer.Add(BitConverter.GetBytes(piddSettings.DigitalValue));
                buffer.Add(BitConverter.GetBytes(piddSettings.ControlPeriod));
                buffer.Add(BitConverter.GetBytes(piddSettings.EnableAutoTuning));
                buffer.Add(BitConverter.GetBytes(piddSettings.KpHighLimit));
                buffer.Add(BitConverter.GetBytes(piddSettings.KpLowLimit));
                buffer.Add(BitConverter.GetBytes(piddSettings.KiHighLimit));
                buffer.Add(BitConverter.GetBytes(piddSettings.KiLowLimit));
                buffer.Add(BitConverter.GetBytes(piddSettings.DeadBand));
                // The last two values are read only for files at version 81600 or later.
                buffer.Add(BitConverter.GetBytes(piddSettings.STCycle));
                buffer.Add(BitConverter.GetBytes(piddSettings.STUpdateCycle));
            }
        }

        /// <summary>
        /// Reads an IRungElement from the memory buffer passed to it and returns it.
        /// </summary>
        /// <param name="coilType">Coil type.</param>
        /// <param name="binaryReader">BinaryReader Object.</param>
        /// <returns>IRungElement read from the memory buffer.</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement element = GetNewRungElement(coilType);
            element.StartPosition = ReadPoint(binaryReader);
            element.EndPosition = ReadPoint(binaryReader);
            int coilTypeVersion = binaryReader.ReadInt32();
            int operandCount = binaryReader.ReadInt32();
            int sourceCount = 0;
            int index = 0;
            for (; sourceCount < operandCount; sourceCount++)
            {
                // Each operand is read whole. Operand 0 is then retyped as a network address;
                // GetOperand(sourceCount) reaches it because index and sourceCount advance
                // together.
                element.SetOperand(index++, this.ReadOperand(binaryReader));
                if (sourceCount == 0)
                {
                    element.GetOperand(sourceCount).EnumOperandFieldType = EnumOperandFieldType.NetworkAddress;
                }
            }

            // Calls this class's own ReadConfigurationData(BinaryReader), which depends on
            // LadderFileVersion to know how many fields follow.
            element.RungElementConfiguration = this.ReadConfigurationData(binaryReader);
            return element;
        }

        /// <summary>
        /// Reads PIDD configuration.
        /// </summary>
        /// <param name="binaryReader">BinaryReader instance.</param>
        /// <returns>PIDD settings object.</returns>
        private PIDDSettings ReadConfigurationData(BinaryReader binaryReader)
        {
            // Any field skipped for an older file version keeps whatever value PIDDSettings gives
            // it when constructed.
            PIDDSettings piddSettings = new PIDDSettings();

            // The order and widths mirror WriteConfigurationData up to the version gates: Int32
            // for flags, Int16 for numbers, doubles for values, and UInt32 for SamplingTime.
            piddSettings.CascadeControl = binaryReader.ReadInt32() != 0;
            piddSettings.CascadePIDDnumber = binaryReader.ReadInt16();
            piddSettings.PiddNumber = binaryReader.ReadInt16();
            piddSettings.DirectControl = binaryReader.ReadInt32() != 0;
            piddSettings.KpDependent = binaryReader.ReadInt32() != 0;
            piddSettings.PvUpperRangeValue = binaryReader.ReadDouble();
            piddSettings.PvLowerRangeValue = binaryReader.ReadDouble();
            piddSettings.SamplingTime = binaryReader.ReadUInt32();
            piddSettings.SetPoint = binaryReader.ReadDouble();
            piddSettings.SpHighLimit = binaryReader.ReadDouble();
            piddSettings.SpLowLimit = binaryReader.ReadDouble();
            piddSettings.MvHighLimit = binaryReader.ReadDouble();
            piddSettings.MvLowLimit = binaryReader.ReadDouble();
            piddSettings.Kp = binaryReader.ReadDouble();
            piddSettings.Ki = binaryReader.ReadDouble();
            piddSettings.Kd = binaryReader.ReadDouble();
            piddSettings.DerivativeEnabled = binaryReader.ReadInt32() != 0;
            piddSettings.DecayEnabled = binaryReader.ReadInt32() != 0;
            piddSettings.KFactor = binaryReader.ReadDouble();
            piddSettings.PVTrackingEnabled = binaryReader.ReadInt32() != 0;
            piddSettings.AnalogInputEnable = binaryReader.ReadInt32() != 0;

            // SelectedNodeNumber is read only from version 860. For version 859 the next Int16 is
            // already SelectedAnalogInputModule.
            if (this.LadderFileVersion >= 860)
            {
                piddSettings.SelectedNodeNumber = binaryReader.ReadInt16();
            }

            piddSettings.SelectedAnalogInputModule = binaryReader.ReadInt16();
            piddSettings.SelectedAnalogInput = binaryReader.ReadInt16();

            // The analog output and auto-tuning fields follow only from version 81200. For
            // example, a version-860 file stops after SelectedAnalogInput, and a version-81200
            // file stops after DeadBand.
            if (this.LadderFileVersion >= 81200)
            {
                // These flags are single bytes, read with ReadBoolean (true for any non-zero
                // byte), unlike the Int32 flags read earlier.
                piddSettings.AnalogValue = binaryReader.ReadBoolean();
                piddSettings.AnalogOutputEnable = binaryReader.ReadBoolean();
                piddSettings.SelectedAnalogOutputModule = binaryReader.ReadInt32();
                piddSettings.SelectedAnalogOutput = binaryReader.ReadInt32();
                piddSettings.SelectedAnalogOutputNodeNumber = binaryReader.ReadInt32();
                piddSettings.DataRegisterOutputMaximumValue = binaryReader.ReadDouble();
                piddSettings.DataRegisterOutputMinimumValue = binaryReader.ReadDouble();
                piddSettings.DigitalValue = binaryReader.ReadBoolean();
                piddSettings.ControlPeriod = binaryReader.ReadDouble();
                piddSettings.EnableAutoTuning = binaryReader.ReadBoolean();
                piddSettings.KpHighLimit = binaryReader.ReadDouble();
                piddSettings.KpLowLimit = binaryReader.ReadDouble();
                piddSettings.KiHighLimit = binaryReader.ReadDouble();
                piddSettings.KiLowLimit = binaryReader.ReadDouble();
                piddSettings.DeadBand = binaryReader.ReadDouble();

                // The self-tuning cycles sit inside the 81200 block, so they are read only when
                // both gates pass; any version of 81600 or more passes both.
                if (this.LadderFileVersion >= 81600)
                {
                    piddSettings.STCycle = binaryReader.ReadInt32();
                    piddSettings.STUpdateCycle = binaryReader.ReadInt32();
                }
            }

            return piddSettings;
        }

        #endregion
    }
}
