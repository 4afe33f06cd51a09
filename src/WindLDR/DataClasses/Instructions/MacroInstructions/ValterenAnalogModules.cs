using System;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// The slots of the analog module setting instruction (ANST): up to seven analog modules,
    /// read from the instruction's communication data.
    /// </summary>
    [Serializable]
    public class ValterenAnalogModules
    {
        /// <summary>
        /// Slots of a book type CPU; brick types use four of them.
        /// </summary>
        public const int MAX_MODULE = 7;

        private int numModule = MAX_MODULE;

        /// <summary>
        /// The slots, indexed from 0.
        /// </summary>
        public ValterenAnalogModule[] Module { get; } = new ValterenAnalogModule[MAX_MODULE];

        /// <summary>
        /// Seven enabled slots with default settings.
        /// </summary>
        public ValterenAnalogModules()
        {
            for (int i = 0; i < MAX_MODULE; i++)
            {
                this.Module[i] = new ValterenAnalogModule();
            }
        }

        /// <summary>
        /// Reads the slots from an ANST instruction's communication data. Each slot starts with its
        /// module type, -1 for an unused slot. An analog I/O module then has three channels of
        /// signal type, data type, minimum and maximum; any other module has its data register
        /// allocation, its enabled flag ("1") and eight channels of filter, signal type, data type,
        /// magnification, minimum and maximum, the thermistor module two thermistor settings of
        /// type, R0, T0, B and table, and the current input modules their input error check and
        /// tolerances. At most as many modules are taken as the instruction has
        /// operands after the first; the slots after the data end are disabled.
        /// </summary>
        public ValterenAnalogModules(IRungElement rungElement)
            : this()
        {
            int count = rungElement.GetCommunicationDataItemsInContainer();
            int maxModules = rungElement.GetOperandList().Count - 1;
            int index = 0;
            int taken = 0;
            for (int nModule = 0; nModule < this.numModule; nModule++)
            {
                ValterenAnalogModule module = this.Module[nModule];
                // Once the instruction's modules are all taken, the entries after them are not
                // read: a disabled slot stores only its type entry, so they are out of step.
                if (index >= count || taken >= maxModules)
                {
                    module.SetEnabled(false);
                    continue;
                }
                string data = rungElement.GetCommunicationData(index++);
                int type = string.IsNullOrEmpty(data) ? 0 : Convert.ToInt32(data);
                if (type == -1)
                {
                    module.SetEnabled(false);
                    continue;
                }
                module.SetModuleFileType((ValterenAnalogModule.Analog_Module_Type_for_File)type);
                taken++;
                if (module.IsModuleGroup() == ValterenAnalogModule.Module_Group.Analog_I_O_module)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        module.SetSignalType(i, (ValterenAnalogModule.Signal_Type)Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                        module.SetDataType(i, (ValterenAnalogModule.Data_Type)Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                        module.SetMinimumValue(i, Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                        module.SetMaximumValue(i, Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                    }
                    continue;
                }
                module.SetDRallocation(rungElement.GetCommunicationData(index++));
                module.SetEnabled(rungElement.GetCommunicationData(index++).Equals("1"));
                for (int i = 0; i < ValterenAnalogModule.MAX_CHANNEL; i++)
                {
                    // A filter value is stored for every channel; it counts only where the module
                    // has a filter.
                    data = rungElement.GetCommunicationData(index++);
                    module.SetFilterValue(i, module.IsEnableFilter() ? Convert.ToInt32(data) : 0);
                    module.SetSignalType(i, (ValterenAnalogModule.Signal_Type)Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                    module.SetDataType(i, (ValterenAnalogModule.Data_Type)Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                    module.SetDataMag(i, (ValterenAnalogModule.Magnification)Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                    module.SetMinimumValue(i, Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                    module.SetMaximumValue(i, Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                }
                if (module.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1)
                {
                    for (int i = 0; i < ValterenAnalogModule.MAX_THERMISTOR; i++)
                    {
                        module.SetThermistorType(i, (ValterenAnalogModule.Thermistor_Type)Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                        module.SetThermistorR0Value(i, Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                        module.SetThermistorT0Value(i, Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                        module.SetThermistorBValue(i, Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                        module.SetThermistorTable(i, Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                    }
                }
                if (module.HasAnalogInputErrorSettings())
                {
                    module.SetAnalogInputErrorSettingsCheck(Convert.ToInt32(rungElement.GetCommunicationData(index++)));
                    // Minimum tolerance in the upper bits, maximum in the low four.
                    int tolerance = Convert.ToInt32(rungElement.GetCommunicationData(index++));
                    module.SetMinimumValueTolerance(tolerance >> 4);
                    module.SetMaximumValueTolerance(tolerance ^ ((tolerance >> 4) << 4));
                }
            }
        }

        /// <summary>
        /// A copy of the given slots, to go back to when an edit is cancelled.
        /// </summary>
        public ValterenAnalogModules(ValterenAnalogModules other)
        {
            this.numModule = other.numModule;
            for (int i = 0; i < MAX_MODULE; i++)
            {
                this.Module[i] = other.Module[i].Copy();
            }
        }

        /// <summary>
        /// Writes the slots into the instruction's communication data in the layout the
        /// constructor reads (an unused slot stores only -1) and registers the operand symbol of
        /// each module in use.
        /// </summary>
        public void SetMemmberVariableToRungElementData(IRungElement rungElement, ISymbolTable symbolTable)
        {
            rungElement.SetCommunicationDataSize(0);
            int index = 0;
            for (int nModule = 0; nModule < this.numModule; nModule++)
            {
                ValterenAnalogModule module = this.Module[nModule];
                if (!module.GetEnabled())
                {
                    rungElement.SetCommunicationData(index++, "-1");
                    continue;
                }
                symbolTable.CheckAndAdd(module.GetModuleTypeStr().Substring(5));
                rungElement.SetCommunicationData(index++, ((int)module.GetModuleFileType()).ToString());
                if (module.IsModuleGroup() == ValterenAnalogModule.Module_Group.Analog_I_O_module)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        rungElement.SetCommunicationData(index++, ((int)module.GetSignalType(i)).ToString());
                        rungElement.SetCommunicationData(index++, ((int)module.GetDataType(i)).ToString());
                        rungElement.SetCommunicationData(index++, module.GetMinimumValue(i).ToString());
                        rungElement.SetCommunicationData(index++, module.GetMaximumValue(i).ToString());
                    }
                    continue;
                }
                rungElement.SetCommunicationData(index++, module.GetDRallocation(0));
                rungElement.SetCommunicationData(index++, "1");
                for (int i = 0; i < ValterenAnalogModule.MAX_CHANNEL; i++)
                {
                    rungElement.SetCommunicationData(index++, module.GetFilterValue(i).ToString());
                    rungElement.SetCommunicationData(index++, ((int)module.GetSignalType(i)).ToString());
                    rungElement.SetCommunicationData(index++, ((int)module.GetDataType(i)).ToString());
                    rungElement.SetCommunicationData(index++, ((int)module.GetDataMag(i)).ToString());
                    rungElement.SetCommunicationData(index++, module.GetMinimumValue(i).ToString());
                    rungElement.SetCommunicationData(index++, module.GetMaximumValue(i).ToString());
                }
                if (module.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1)
                {
                    for (int i = 0; i < ValterenAnalogModule.MAX_THERMISTOR; i++)
                    {
                        rungElement.SetCommunicationData(index++, ((int)module.GetThermistorType(i)).ToString());
                        rungElement.SetCommunicationData(index++, module.GetThermistorR0Value(i).ToString());
                        rungElement.SetCommunicationData(index++, module.GetThermistorT0Value(i).ToString());
                        rungElement.SetCommunicationData(index++, module.GetThermistorBValue(i).ToString());
                        rungElement.SetCommunicationData(index++, module.GetThermistorTable(i).ToString());
                    }
                }
                if (module.HasAnalogInputErrorSettings())
                {
                    rungElement.SetCommunicationData(index++, module.GetAnalogInputErrorSettingsCheck().ToString());
                    rungElement.SetCommunicationData(index++, ((module.GetMinimumValueTolerance() << 4) | module.GetMaximumValueTolerance()).ToString());
                }
            }
        }

        /// <summary>
        /// Number of slots in use (7, or 4 on brick types).
        /// </summary>
        public int GetNumModule()
        {
            return this.numModule;
        }

        public void SetNumModule(int number)
        {
            this.numModule = Math.Max(0, Math.Min(number, MAX_MODULE));
        }

        public bool GetEnabled(int nModuleID)
        {
            return this.Module[nModuleID].GetEnabled();
        }

        public void SetEnabled(int nModuleID, bool isEnabled)
        {
            this.Module[nModuleID].SetEnabled(isEnabled);
        }

        public ValterenAnalogModule GetModule(int nModuleID)
        {
            return this.Module[nModuleID];
        }

        #region Settings of one slot

        public ValterenAnalogModule.Analog_Module_Type GetModuleType(int nModuleID)
        {
            return this.Module[nModuleID].GetModuleType();
        }

        public void SetModuleType(int nModuleID, ValterenAnalogModule.Analog_Module_Type type)
        {
            this.Module[nModuleID].SetModuleType(type);
        }

        public string GetModuleTypeStr(int nModuleID)
        {
            return this.Module[nModuleID].GetModuleTypeStr();
        }

        public ValterenAnalogModule.Module_Group IsModuleGroup(int nModuleID)
        {
            return this.Module[nModuleID].IsModuleGroup();
        }

        public string GetDRallocation(int nModuleID, uint offset)
        {
            return this.Module[nModuleID].GetDRallocation(offset);
        }

        public void SetDRallocation(int nModuleID, string allocation)
        {
            this.Module[nModuleID].SetDRallocation(allocation);
        }

        /// <summary>
        /// Data register that holds the data of a channel (for the analog I/O modules channel 2 is
        /// the output), in the module's data register area.
        /// </summary>
        public string GetDataOperand(int nModuleID, int channel)
        {
            return GetDRallocation(nModuleID, (uint)GetChannelRegisterOffset(nModuleID, channel, false));
        }

        /// <summary>
        /// Data register that holds the status of a channel, in the module's data register area.
        /// </summary>
        public string GetStatusOperand(int nModuleID, int channel)
        {
            return GetDRallocation(nModuleID, (uint)GetChannelRegisterOffset(nModuleID, channel, true));
        }

        /// <summary>
        /// Place of a channel's data or status register in the module's area, as the parameter
        /// dialog lays the area out: the analog I/O modules take six registers a channel (data,
        /// then status); the input modules keep eight data registers from the 46th and eight status
        /// registers after them; the two- and four-channel output modules keep their data and then
        /// their status registers from the 8th and the 16th.
        /// </summary>
        private int GetChannelRegisterOffset(int nModuleID, int channel, bool status)
        {
            switch (GetModuleType(nModuleID))
            {
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1:
                    return (status ? 54 : 46) + channel;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1:
                    return (status ? 10 : 8) + channel;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1:
                    return (status ? 20 : 16) + channel;
                default:
                    return channel * 6 + (status ? 1 : 0);
            }
        }

        public ValterenAnalogModule.Signal_Type GetSignalType(int nModuleID, int channel)
        {
            return this.Module[nModuleID].GetSignalType(channel);
        }

        public void SetSignalType(int nModuleID, int channel, ValterenAnalogModule.Signal_Type type)
        {
            this.Module[nModuleID].SetSignalType(channel, type);
        }

        public ValterenAnalogModule.Data_Type GetDataType(int nModuleID, int channel)
        {
            return this.Module[nModuleID].GetDataType(channel);
        }

        public void SetDataType(int nModuleID, int channel, ValterenAnalogModule.Data_Type type)
        {
            this.Module[nModuleID].SetDataType(channel, type);
        }

        public void SetDataMag(int nModuleID, int channel, ValterenAnalogModule.Magnification magnification)
        {
            this.Module[nModuleID].SetDataMag(channel, magnification);
        }

        /// <summary>
        /// The channel's data is scaled by 100 (magnification code 3: x1, x10 and x100 are 1 to 3).
        /// </summary>
        public bool IsMagnification100(int nModuleID, int channel)
        {
            return channel >= 0 && channel < ValterenAnalogModule.MAX_CHANNEL && (int)this.Module[nModuleID].GetDataMag(channel) == 3;
        }

        public void SetFilterValue(int nModuleID, int channel, int value)
        {
            this.Module[nModuleID].SetFilterValue(channel, value);
        }

        public void SetMinimumValue(int nModuleID, int channel, int value)
        {
            this.Module[nModuleID].SetMinimumValue(channel, value);
        }

        public void SetMaximumValue(int nModuleID, int channel, int value)
        {
            this.Module[nModuleID].SetMaximumValue(channel, value);
        }

        /// <summary>
        /// Thermistor setting a channel uses: the first for channels 0 to 3, the second for 4 to 7.
        /// </summary>
        public int GetThermistorID(int nModuleID, int channel)
        {
            return channel / 4;
        }

        public ValterenAnalogModule.Thermistor_Type GetThermistorType(int nModuleID, int thermistor)
        {
            return this.Module[nModuleID].GetThermistorType(thermistor);
        }

        public void SetThermistorType(int nModuleID, int thermistor, ValterenAnalogModule.Thermistor_Type type)
        {
            this.Module[nModuleID].SetThermistorType(thermistor, type);
        }

        public int GetThermistorR0Value(int nModuleID, int thermistor)
        {
            return this.Module[nModuleID].GetThermistorR0Value(thermistor);
        }

        public int GetThermistorT0Value(int nModuleID, int thermistor)
        {
            return this.Module[nModuleID].GetThermistorT0Value(thermistor);
        }

        public void SetThermistorR0Value(int nModuleID, int thermistor, int value)
        {
            this.Module[nModuleID].SetThermistorR0Value(thermistor, value);
        }

        public void SetThermistorT0Value(int nModuleID, int thermistor, int value)
        {
            this.Module[nModuleID].SetThermistorT0Value(thermistor, value);
        }

        public int GetThermistorBValue(int nModuleID, int thermistor)
        {
            return this.Module[nModuleID].GetThermistorBValue(thermistor);
        }

        public void SetThermistorBValue(int nModuleID, int thermistor, int value)
        {
            this.Module[nModuleID].SetThermistorBValue(thermistor, value);
        }

        public void SetThermistorTable(int nModuleID, int thermistor, int value)
        {
            this.Module[nModuleID].SetThermistorTable(thermistor, value);
        }

        #endregion Settings of one slot

        /// <summary>
        /// Data register of the first analog I/O module group and the registers each group takes
        /// (its first to its 20th). The code gives the 20-register step; the first register is a
        /// chosen value, not one the code gives.
        /// </summary>
        private const int AnalogIOGroupTopRegister = 760;
        private const int AnalogIOGroupRegisters = 20;

        /// <summary>
        /// The first data register of the group-th module of a group: analog I/O modules take
        /// consecutive 20-register groups in slot order; the other modules keep their own
        /// allocation and get none here.
        /// </summary>
        public static string GetGroupTopOperand(ValterenAnalogModule.Module_Group moduleGroup, int group)
        {
            if (moduleGroup != ValterenAnalogModule.Module_Group.Analog_I_O_module)
            {
                return string.Empty;
            }
            return "D" + (AnalogIOGroupTopRegister + group * AnalogIOGroupRegisters).ToString("0000");
        }
    }
}
