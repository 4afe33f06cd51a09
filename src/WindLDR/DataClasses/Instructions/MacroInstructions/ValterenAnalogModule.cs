using System;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// One slot of the analog module setting instruction (ANST) of the FC4A/FC5A controllers: the
    /// analog module in the slot, its data register allocation and, per channel, the signal type,
    /// data type, range and filter, plus the two thermistor settings of the thermistor module.
    /// Also builds the operands of the RUNA instructions that exchange module data.
    /// </summary>
    [Serializable]
    public class ValterenAnalogModule
    {
        #region Enumerations

        /// <summary>
        /// Analog module of a slot, numbered as the module code in the machine code of the analog
        /// module instruction.
        /// </summary>
        public enum Analog_Module_Type
        {
            FC4A_L03A1 = 1,
            FC4A_L03AP1 = 2,
            FC4A_J2A1 = 3,
            FC4A_J4CN1 = 4,
            FC4A_J8C1 = 5,
            FC4A_J8AT1 = 6,
            FC4A_K1A1 = 7,
            FC4A_K2C1 = 8,
            FC4A_K4A1 = 9
        }

        /// <summary>
        /// Module type as stored in the instruction's data; it keeps the numbers of
        /// Analog_Module_Type.
        /// </summary>
        public enum Analog_Module_Type_for_File
        {
        }

        /// <summary>
        /// Layout of a module's settings: the analog I/O modules (two inputs and one output, or
        /// part of that frame) keep three channels and a fixed data register area; the other
        /// modules keep eight channels and a data register allocation of their own.
        /// </summary>
        public enum Module_Group
        {
            Analog_I_O_module = 0,
            Analog_module = 1
        }

        /// <summary>
        /// Physical signal of a channel: voltage and current first, then the thermocouples, then
        /// the resistance thermometers.
        /// </summary>
        public enum Signal_Type
        {
            VOLTAGE_INPUT = 0,
            CURRENT_INPUT = 1,
            TYPE_K = 2,
            TYPE_J = 3,
            TYPE_T = 4,
            PT_100 = 5,
            PT_1000 = 6,
            NI_100 = 7,
            NI_1000 = 8,
            NOT_USED = 255
        }

        /// <summary>
        /// Data a channel delivers.
        /// </summary>
        public enum Data_Type
        {
            BINARY_DATA = 0,
            OPTIONAL_RANGE = 1,
            CELSIUS = 2,
            FAHRENHEIT = 3,
            RESISTANCE = 4,
            NOT_SETTING = 255
        }

        /// <summary>
        /// Thermistor of the thermistor module: TYPE_A is given by its R0, T0 and B values; any
        /// other stored number is a thermistor given by its resistance table.
        /// </summary>
        public enum Thermistor_Type
        {
            TYPE_A = 0
        }

        /// <summary>
        /// Magnification code of a channel's data, stored as a number (1 to 15).
        /// </summary>
        public enum Magnification
        {
        }

        #endregion Enumerations

        #region Constants and member variables

        /// <summary>
        /// Channels kept per module (the largest module has eight).
        /// </summary>
        public const int MAX_CHANNEL = 8;

        /// <summary>
        /// Thermistor settings of the thermistor module: one for channels 0 to 3, one for 4 to 7.
        /// </summary>
        public const int MAX_THERMISTOR = 2;

        /// <summary>
        /// Byte offset of parameter 04/05 (data format and signal) of channel 0 in the 128-byte
        /// expansion module setting block an imported module gets; each channel takes
        /// ANALOG_MODULE_CHANNEL_PARAM_04_BYTES. Parameter 07 (range) follows for 8 channels of
        /// ANALOG_MODULE_CHANNEL_PARAM_07_BYTES, up to the thermistor block at byte 70.
        /// </summary>
        public const int P_ANALOG_MODULE_PARAMETER_04_OFFSET = 6;
        public const int ANALOG_MODULE_CHANNEL_PARAM_04_BYTES = 2;
        public const int P_ANALOG_MODULE_PARAMETER_07_OFFSET = 22;
        public const int ANALOG_MODULE_CHANNEL_PARAM_07_BYTES = 6;

        private const string STR_READ_ACCESS = "READ";
        private const string STR_WRITE_ACCESS = "WRITE";

        private bool enabled = true;
        private Analog_Module_Type moduleType = Analog_Module_Type.FC4A_L03A1;
        private string drAllocation = string.Empty;
        private Signal_Type[] signalType = new Signal_Type[MAX_CHANNEL];
        private Data_Type[] dataType = new Data_Type[MAX_CHANNEL];
        private Magnification[] dataMag = new Magnification[MAX_CHANNEL];
        private int[] minimumValue = new int[MAX_CHANNEL];
        private int[] maximumValue = new int[MAX_CHANNEL];
        private int[] filterValue = new int[MAX_CHANNEL];
        private Thermistor_Type[] thermistorType = new Thermistor_Type[MAX_THERMISTOR];
        private int[] thermistorR0Value = new int[MAX_THERMISTOR];
        private int[] thermistorT0Value = new int[MAX_THERMISTOR];
        private int[] thermistorBValue = new int[MAX_THERMISTOR];
        private int[] thermistorTable = new int[MAX_THERMISTOR];
        private int analogInputErrorSettingsCheck;
        private int minimumValueTolerance;
        private int maximumValueTolerance;

        #endregion Constants and member variables

        #region Module

        /// <summary>
        /// A copy of this slot that shares none of its settings.
        /// </summary>
        internal ValterenAnalogModule Copy()
        {
            ValterenAnalogModule copy = (ValterenAnalogModule)this.MemberwiseClone();
            copy.signalType = (Signal_Type[])this.signalType.Clone();
            copy.dataType = (Data_Type[])this.dataType.Clone();
            copy.dataMag = (Magnification[])this.dataMag.Clone();
            copy.minimumValue = (int[])this.minimumValue.Clone();
            copy.maximumValue = (int[])this.maximumValue.Clone();
            copy.filterValue = (int[])this.filterValue.Clone();
            copy.thermistorType = (Thermistor_Type[])this.thermistorType.Clone();
            copy.thermistorR0Value = (int[])this.thermistorR0Value.Clone();
            copy.thermistorT0Value = (int[])this.thermistorT0Value.Clone();
            copy.thermistorBValue = (int[])this.thermistorBValue.Clone();
            copy.thermistorTable = (int[])this.thermistorTable.Clone();
            return copy;
        }

        public bool GetEnabled()
        {
            return this.enabled;
        }

        public void SetEnabled(bool isEnabled)
        {
            this.enabled = isEnabled;
        }

        public Analog_Module_Type GetModuleType()
        {
            return this.moduleType;
        }

        public void SetModuleType(Analog_Module_Type type)
        {
            this.moduleType = type;
        }

        public Analog_Module_Type_for_File GetModuleFileType()
        {
            return (Analog_Module_Type_for_File)(int)this.moduleType;
        }

        public void SetModuleFileType(Analog_Module_Type_for_File type)
        {
            this.moduleType = (Analog_Module_Type)(int)type;
        }

        /// <summary>
        /// Model name of the module, e.g. "FC4A-L03A1"; without its first five characters it is the
        /// module's operand symbol.
        /// </summary>
        public string GetModuleTypeStr()
        {
            return this.moduleType.ToString().Replace('_', '-');
        }

        /// <summary>
        /// The modules in the three-channel frame of two inputs and one output (L03A1, L03AP1,
        /// J2A1, K1A1) form the analog I/O group; the others keep eight channels.
        /// </summary>
        public Module_Group IsModuleGroup()
        {
            switch (this.moduleType)
            {
                case Analog_Module_Type.FC4A_L03A1:
                case Analog_Module_Type.FC4A_L03AP1:
                case Analog_Module_Type.FC4A_J2A1:
                case Analog_Module_Type.FC4A_K1A1:
                    return Module_Group.Analog_I_O_module;
                default:
                    return Module_Group.Analog_module;
            }
        }

        /// <summary>
        /// Only the input modules (J) have an input filter.
        /// </summary>
        public bool IsEnableFilter()
        {
            return this.moduleType == Analog_Module_Type.FC4A_J4CN1
                || this.moduleType == Analog_Module_Type.FC4A_J8C1
                || this.moduleType == Analog_Module_Type.FC4A_J8AT1;
        }

        /// <summary>
        /// Whether the module has the given channel: its model name gives the number of channels
        /// (L03: 3, J2/K2: 2, J4/K4: 4, J8: 8, K1: 1).
        /// </summary>
        public bool IsChannelValid(int channel)
        {
            int channels;
            switch (this.moduleType)
            {
                case Analog_Module_Type.FC4A_L03A1:
                case Analog_Module_Type.FC4A_L03AP1:
                    channels = 3;
                    break;
                case Analog_Module_Type.FC4A_J2A1:
                case Analog_Module_Type.FC4A_K2C1:
                    channels = 2;
                    break;
                case Analog_Module_Type.FC4A_J4CN1:
                case Analog_Module_Type.FC4A_K4A1:
                    channels = 4;
                    break;
                case Analog_Module_Type.FC4A_K1A1:
                    channels = 1;
                    break;
                default:
                    channels = MAX_CHANNEL;
                    break;
            }
            return channel >= 0 && channel < channels;
        }

        /// <summary>
        /// First data register of the module's area, advanced by the given number of registers.
        /// </summary>
        public string GetDRallocation(uint offset)
        {
            if (offset == 0 || string.IsNullOrEmpty(this.drAllocation))
            {
                return this.drAllocation;
            }
            MonitorOperand operand = new MonitorOperand(this.drAllocation);
            operand.IncrementOperand(offset);
            return operand.OperandString;
        }

        public void SetDRallocation(string allocation)
        {
            this.drAllocation = allocation ?? string.Empty;
        }

        #endregion Module

        #region Channels

        public Signal_Type GetSignalType(int channel)
        {
            return this.signalType[channel];
        }

        public void SetSignalType(int channel, Signal_Type type)
        {
            this.signalType[channel] = type;
        }

        public Data_Type GetDataType(int channel)
        {
            return this.dataType[channel];
        }

        public void SetDataType(int channel, Data_Type type)
        {
            this.dataType[channel] = type;
        }

        public int GetMinimumValue(int channel)
        {
            return this.minimumValue[channel];
        }

        public void SetMinimumValue(int channel, int value)
        {
            this.minimumValue[channel] = value;
        }

        public int GetMaximumValue(int channel)
        {
            return this.maximumValue[channel];
        }

        public void SetMaximumValue(int channel, int value)
        {
            this.maximumValue[channel] = value;
        }

        public Magnification GetDataMag(int channel)
        {
            return this.dataMag[channel];
        }

        public void SetDataMag(int channel, Magnification magnification)
        {
            this.dataMag[channel] = magnification;
        }

        public int GetFilterValue(int channel)
        {
            return this.filterValue[channel];
        }

        public void SetFilterValue(int channel, int value)
        {
            this.filterValue[channel] = value;
        }

        #endregion Channels

        #region Thermistor

        public Thermistor_Type GetThermistorType(int thermistor)
        {
            return this.thermistorType[thermistor];
        }

        public void SetThermistorType(int thermistor, Thermistor_Type type)
        {
            this.thermistorType[thermistor] = type;
        }

        public int GetThermistorR0Value(int thermistor)
        {
            return this.thermistorR0Value[thermistor];
        }

        public void SetThermistorR0Value(int thermistor, int value)
        {
            this.thermistorR0Value[thermistor] = value;
        }

        public int GetThermistorT0Value(int thermistor)
        {
            return this.thermistorT0Value[thermistor];
        }

        public void SetThermistorT0Value(int thermistor, int value)
        {
            this.thermistorT0Value[thermistor] = value;
        }

        public int GetThermistorBValue(int thermistor)
        {
            return this.thermistorBValue[thermistor];
        }

        public void SetThermistorBValue(int thermistor, int value)
        {
            this.thermistorBValue[thermistor] = value;
        }

        public int GetThermistorTable(int thermistor)
        {
            return this.thermistorTable[thermistor];
        }

        public void SetThermistorTable(int thermistor, int value)
        {
            this.thermistorTable[thermistor] = value;
        }

        #endregion Thermistor

        #region Input error settings

        /// <summary>
        /// The current input modules (J4CN1, J8C1) keep an input error check with tolerances.
        /// </summary>
        public bool HasAnalogInputErrorSettings()
        {
            return this.moduleType == Analog_Module_Type.FC4A_J4CN1 || this.moduleType == Analog_Module_Type.FC4A_J8C1;
        }

        /// <summary>
        /// 1 when the analog input error check is set.
        /// </summary>
        public int GetAnalogInputErrorSettingsCheck()
        {
            return this.analogInputErrorSettingsCheck;
        }

        public void SetAnalogInputErrorSettingsCheck(int value)
        {
            this.analogInputErrorSettingsCheck = value;
        }

        public int GetMinimumValueTolerance()
        {
            return this.minimumValueTolerance;
        }

        public void SetMinimumValueTolerance(int value)
        {
            this.minimumValueTolerance = value;
        }

        public int GetMaximumValueTolerance()
        {
            return this.maximumValueTolerance;
        }

        public void SetMaximumValueTolerance(int value)
        {
            this.maximumValueTolerance = value;
        }

        #endregion Input error settings

        #region RUNA operands

        /// <summary>
        /// Builds the operand for a tag name, device or constant. An operand not yet in the symbol
        /// table is added as a new symbol of its own text.
        /// </summary>
        public static OperandStruct GetOperandStruct(string operandString, ISymbolTable symbolTable)
        {
            OperandStruct operandStruct = new OperandStruct();
            if (String.IsNullOrEmpty(operandString))
            {
                return operandStruct;
            }
            ISymbol symbol = symbolTable.Find(operandString);
            if (symbol == null)
            {
                symbol = new Symbol(operandString, String.Empty, operandString, true);
                symbolTable.Add(symbol);
                operandStruct.AllocationNumber = operandString;
            }
            else
            {
                operandStruct.AllocationNumber = symbol.GetAllocationNumber();
            }
            operandStruct.EnumOperandFieldType = symbol.GetSymbolType();
            return operandStruct;
        }

        /// <summary>
        /// Sets the operands of a RUNA instruction: access mode, source, destination, slot, data
        /// block (the module's data address) and the number of bytes.
        /// </summary>
        public static void SetParamaterOfRUNA(RungElement runa,
            int nInstMode,                // Instruction mode 0:Read (from expansion) 1:Write (to expansion)
            EnumDataTypes nDataType,
            string strS1Operand,          // Source (operand to copy from)
            string strD1Operand,          // Destination (operand to write to)
            int nRepeat,                  // Repeat flag.  Zero - off, Non-Zero - On
            int nSlotNo,                  // Slot number of expansion module
            int nDataBlock,               // Data block number to access on expansion module
            int nDataSize,                // Specify the number of byte to be read or written
            ISymbolTable symbolTable)
        {
            const int FIELD_INDEX_INSTRUCTION = 0;
            const int FIELD_INDEX_SOURCE = 1;
            const int FIELD_INDEX_DESTINATION = 2;
            const int FIELD_INDEX_SLOT = 3;
            const int FIELD_INDEX_DATABLOCK = 4;
            const int FIELD_INDEX_DATASIZE = 5;

            OperandStruct operand;
            if (nInstMode == BlockInstruction.ACCESS_READ)
            {
                operand = GetOperandStruct(STR_READ_ACCESS, symbolTable);
                operand.EnumOperandFieldType = EnumOperandFieldType.READ_ACCESS;
            }
            else
            {
                operand = GetOperandStruct(STR_WRITE_ACCESS, symbolTable);
                operand.EnumOperandFieldType = EnumOperandFieldType.WRITE_ACCESS;
            }
            runa.SetOperand(FIELD_INDEX_INSTRUCTION, operand);
            runa.SetOperand(FIELD_INDEX_SOURCE, GetOperandStruct(strS1Operand, symbolTable));
            if (nInstMode == BlockInstruction.ACCESS_WRITE)
            {
                // Only a write repeats; a read ignores the repeat argument.
                runa.SetRepeatFlag(FIELD_INDEX_SOURCE, (nRepeat != 0));
            }
            runa.SetOperand(FIELD_INDEX_DESTINATION, GetOperandStruct(strD1Operand, symbolTable));
            runa.SetOperand(FIELD_INDEX_SLOT, GetOperandStruct(nSlotNo.ToString(), symbolTable));
            runa.SetOperand(FIELD_INDEX_DATABLOCK, GetOperandStruct(nDataBlock.ToString(), symbolTable));
            runa.SetOperand(FIELD_INDEX_DATASIZE, GetOperandStruct(nDataSize.ToString(), symbolTable));
            runa.DataType = nDataType;
        }

        #endregion RUNA operands
    }
}
