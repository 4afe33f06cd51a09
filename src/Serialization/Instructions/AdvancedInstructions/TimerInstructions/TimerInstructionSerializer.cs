using System;
using System.IO;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace Serialization.Instructions.AdvancedInstructions.TimerInstructions
{
    using WindLDR.Serialization.Instructions.AdvancedInstructions;
    using CommonInterfaces;
    

    /// <summary>
    /// Shared layout for yearly and weekly timers: coil type, start and end points, coil type
    /// version, operands, file version, then configuration.
    /// </summary>
    class TimerInstructionSerializer : AdvancedInstructionSerializer
    {
        private const int FileVersion = 1;
        private const int CoilVersion = 1;

        /// <summary>
        /// Constructor of class
        /// </summary>
        /// <param name="symbolTable">reference of symbol table</param>
        public TimerInstructionSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        /// <summary>
        /// Writes a rung element to in buffer
        /// </summary>
        /// <param name="rungElement">the rung element to be written</param>
        /// <param name="buffer">buffer to write</param>
        /// <returns>true if succeeds in writing</returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                int coilType = rungElement.GetCoilType();
                buffer.Add(coilType);

                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);

                int coilTypeVersion = 1;
                buffer.Add(coilTypeVersion);
                WriteAllOperands(buffer, rungElement);

                // Read consumes this value without branching on it. It must stay between the
                // operands and the configuration.
                buffer.Add(FileVersion);

                WriteConfigurationData(buffer, rungElement.RungElementConfiguration);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the two flags as one byte each, then the subclass parameter data. A configuration
        /// that is not a timer writes nothing at all.
        /// </summary>
        protected override void WriteConfigurationData(DataBuffer buffer, IRungElementConfiguration rungConfigurationData)
        {
            ITimerConfigurationData _timerRungConfiguration = rungConfigurationData as ITimerConfigurationData;

            if (_timerRungConfiguration != null)
            {
                bool tempValue;

                if (_timerRungConfiguration.IsDataRegisterCheck)
                {
                    tempValue = true;
                }
                else
                {
                    tempValue = false;
                }
                WriteBoolean(buffer, tempValue);

                if (_timerRungConfiguration.IsPulseOutChecked)
                {
                    tempValue = true;
                }
                else
                {
                    tempValue = false;
                }
                WriteBoolean(buffer, tempValue);

                WriteParameterData(buffer, _timerRungConfiguration);
            }
        }

        /// <summary>
        /// Reads the data and formulate a rung element
        /// </summary>
        /// <param name="coilType">coils type to form</param>
        /// <param name="binaryReader">binary reader to read from</param>
        /// <returns>returns the rung element</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            // The caller has already read the coil type, so reading starts at the start point.
            IRungElement rungElenent = GetNewRungElement(coilType);

            rungElenent.StartPosition = ReadPoint(binaryReader);
            rungElenent.EndPosition = ReadPoint(binaryReader);

            // This value and the file version are read only to advance the stream. Nothing depends
            // on what they hold.
            int coilTypeVersion = binaryReader.ReadInt32();

            int noOfOperand = binaryReader.ReadInt32();
            for (int i = 0, j = 0; i < noOfOperand; i++)
            {
                rungElenent.SetOperand(j++, ReadOperand(binaryReader));
            }

            int fileVersion = binaryReader.ReadInt32();

            rungElenent.RungElementConfiguration = ReadConfigurationData(coilType, binaryReader);

            //return reference to rungElement
            return rungElenent;
        }
        /// <summary>
        /// Reads the configuration data of a rung element
        /// </summary>
        /// <param name="coilType">coil type of rung element</param>
        /// <param name="binaryReader">binary reader to read</param>
        public override IRungElementConfiguration ReadConfigurationData(int coilType, BinaryReader binaryReader)
        {
            IRungElementConfiguration rungConfigurationData = null;

            // Only 1361 (yearly) and 1362 (weekly) get a configuration. Any other coil type
            // returns null and reads no configuration bytes.
            switch (coilType)
            {
                case 1361:
                    rungConfigurationData = new CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer.YearlyTimerConfiguration();
                    break;

                case 1362:
                    rungConfigurationData = new CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer.WeeklyTimerConfiguration();
                    break;

                default:
                    break;
            }

            if ((rungConfigurationData != null) && (rungConfigurationData is ITimerConfigurationData))
            {
                ITimerConfigurationData _timerRungConfiguration = rungConfigurationData as ITimerConfigurationData;
                if (_timerRungConfiguration != null)
                {
                    _timerRungConfiguration.IsDataRegisterCheck = ReadBoolean(binaryReader);

                    _timerRungConfiguration.IsPulseOutChecked = ReadBoolean(binaryReader);

                    // The subclass reads its parameter block here, in the order its
                    // WriteParameterData wrote it.
                    ReadParameterData(coilType, binaryReader, _timerRungConfiguration);
                }
            }

            return rungConfigurationData;
        }

        /// <summary>
        /// Writes the timer parameter data to buffer
        /// </summary>
        protected virtual void WriteParameterData(DataBuffer buffer, ITimerConfigurationData timerConfiguration)
        {
        }

        /// <summary>
        /// Reads the timer parameter data
        /// </summary>
        protected virtual ITimerConfigurationData ReadParameterData(int coilType, BinaryReader binaryReader, ITimerConfigurationData timerConfiguration)
        {
            return timerConfiguration;
        }

        /// <summary>
        /// Writes the boolean value to buffer
        /// </summary>
        public void WriteBoolean(DataBuffer buffer, bool value)
        {
            // Convert.ToByte gives 1 for true and 0 for false, the one-byte form that
            // BinaryReader.ReadBoolean reads back.
            buffer.Add(Convert.ToByte(value));
        }

        /// <summary>
        /// Write the integer value to the buffer
        /// </summary>
        public void WriteInteger(DataBuffer buffer, int value)
        {
            buffer.Add(value);
        }

        /// <summary>
        /// Retrieves the boolean value form buffer
        /// </summary>
        public bool ReadBoolean(BinaryReader binaryReader)
        {
            return binaryReader.ReadBoolean();
        }

        /// <summary>
        /// Returns the integer value stored in the buffer
        /// </summary>
        /// <returns>Returns the integer value stored in the buffer</returns>
        public int ReadInteger(BinaryReader binaryReader)
        {
            return binaryReader.ReadInt32();
        }
    }
}
