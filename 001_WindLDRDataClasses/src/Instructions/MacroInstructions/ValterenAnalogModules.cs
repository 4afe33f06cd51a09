using System;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// The analog module slots of one analog module setting instruction (ANST), read from the
    /// instruction's communication data in the order the ANST dialog writes them: per slot one
    /// module type entry (-1 for an unused slot), then for a group 0 module 3 channels of signal
    /// type, data type, minimum and maximum; for any other module its data register, an enabled
    /// flag and 8 channels of filter, signal type, data type, magnification, minimum and maximum,
    /// plus 2 thermistor blocks (type, R0, T0, B, table) for TC_D2 and 2 error setting entries for
    /// AD_V2_i/AD_V2_v. At most one module per operand after the first is taken.
    /// </summary>
    public class ValterenAnalogModules
    {
        private const int DEFAULT_NUM_MODULES = 7;

        private ValterenAnalogModule[] modules;

        public ValterenAnalogModules(IRungElement rungElement)
        {
            modules = new ValterenAnalogModule[DEFAULT_NUM_MODULES];
            for (int i = 0; i < modules.Length; i++)
            {
                modules[i] = new ValterenAnalogModule();
            }

            int itemCount = rungElement.GetCommunicationDataItemsInContainer();
            int maxModules = rungElement.GetNoOfOperands() - 1;
            int takenModules = 0;
            int comIndex = 0;

            for (int nModule = 0; nModule < modules.Length; nModule++)
            {
                ValterenAnalogModule module = modules[nModule];
                if (itemCount <= comIndex)
                {
                    module.SetEnabled(false);
                    continue;
                }

                string data = rungElement.GetCommunicationData(comIndex++);
                int typeData = string.IsNullOrEmpty(data) ? 0 : Convert.ToInt32(data);
                if (typeData == -1 || takenModules >= maxModules)
                {
                    module.SetEnabled(false);
                    continue;
                }
                module.SetModuleFileType((ValterenAnalogModule.Analog_Module_Type_for_File)typeData);
                takenModules++;

                if (module.IsModuleGroup() == ValterenAnalogModule.Module_Group.GROUP_AL_AD_TC)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        module.SetSignalType(i, (ValterenAnalogModule.Signal_Type)ReadInt(rungElement, ref comIndex));
                        module.SetDataType(i, (ValterenAnalogModule.Data_Type)ReadInt(rungElement, ref comIndex));
                        module.SetMinimumValue(i, ReadInt(rungElement, ref comIndex));
                        module.SetMaximumValue(i, ReadInt(rungElement, ref comIndex));
                    }
                }
                else
                {
                    module.SetDRallocation(rungElement.GetCommunicationData(comIndex++));
                    module.SetEnabled(rungElement.GetCommunicationData(comIndex++).Equals("1"));
                    for (int i = 0; i < 8; i++)
                    {
                        comIndex++;     // filter value
                        module.SetSignalType(i, (ValterenAnalogModule.Signal_Type)ReadInt(rungElement, ref comIndex));
                        module.SetDataType(i, (ValterenAnalogModule.Data_Type)ReadInt(rungElement, ref comIndex));
                        comIndex++;     // magnification
                        module.SetMinimumValue(i, ReadInt(rungElement, ref comIndex));
                        module.SetMaximumValue(i, ReadInt(rungElement, ref comIndex));
                    }
                }

                if (module.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.TC_D2)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        module.SetThermistorType(i, (ValterenAnalogModule.Thermistor_Type)ReadInt(rungElement, ref comIndex));
                        module.SetThermistorR0Value(i, ReadInt(rungElement, ref comIndex));
                        module.SetThermistorT0Value(i, ReadInt(rungElement, ref comIndex));
                        module.SetThermistorBValue(i, ReadInt(rungElement, ref comIndex));
                        comIndex++;     // thermistor table
                    }
                }
                if (module.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.AD_V2_i ||
                    module.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.AD_V2_v)
                {
                    comIndex += 2;      // error setting check and tolerances
                }
            }
        }

        /// <summary>
        /// The module slots, indexed by slot number from 0.
        /// </summary>
        public ValterenAnalogModule[] Module
        {
            get { return modules; }
        }

        public int GetNumModule()
        {
            return modules.Length;
        }

        public bool GetEnabled(int moduleIndex)
        {
            return modules[moduleIndex].GetEnabled();
        }

        public ValterenAnalogModule GetModule(int moduleIndex)
        {
            return modules[moduleIndex];
        }

        private static int ReadInt(IRungElement rungElement, ref int comIndex)
        {
            return Convert.ToInt32(rungElement.GetCommunicationData(comIndex++));
        }
    }
}
