namespace WindLDR.DataClasses.ExpansionModules
{
    #region References
	using System;
	using WindLDR.Globals.Enums;
    using WindLDR.Globals.Structures;
    using WindLDR.Globals.Functions;
    using WindLDR.CommonInterfaces;
    using WindLDR.Globals.ResourceManagement;

	#endregion

	/// <summary>
	/// This class stores all the data and methods related to Expansion Modules.
	/// </summary>
	public class ExpansionModulesInfo : IExpansionModulesInfo
	{
		#region Constants
        /// <summary>
        /// Specifies the maximum number of modules supported.
        /// </summary>
        private const int MaximumModuleNumber = 7;
        /// <summary>
        /// Specifies the slot number for slot1
        /// </summary>
        private const int SLOT1 = 0;
        /// <summary>
        /// Specifies the slot number for slot2
        /// </summary>
        private const int SLOT2 = 1;
        /// <summary>
        /// Specifies the slot number for slot3
        /// </summary>
        private const int SLOT3 = 2;
        /// <summary>
        /// Specifies the slot number for slot4
        /// </summary>
        private const int SLOT4 = 3;
        /// <summary>
        /// Specifies the slot number for slot5
        /// </summary>
        private const int SLOT5 = 4;
        /// <summary>
        /// Specifies the slot number for slot6
        /// </summary>
        private const int SLOT6 = 5;
        /// <summary>
        /// Specifies the slot number for slot7
        /// </summary>
        private const int SLOT7 = 6;
		#endregion

		#region Fields
        /// <summary>
        /// Arrays are always allocated at MaximumModuleNumber (7), but only the first
        /// quantityOfModules entries are used. quantityOfModules can be 4, 7 or 0, depending on the
        /// PLC type.
        /// </summary>
        private int quantityOfModules;
        private MicroSmartExpansionModuleType[] moduleTypes = new MicroSmartExpansionModuleType[MaximumModuleNumber];
        /// <summary>
        /// The array is declared as the interface type, but its runtime element type is
        /// TemperatureModuleBlocks. Storing any other ITemperatureModuleBlocks implementation
        /// throws an ArrayTypeMismatchException.
        /// </summary>
        private ITemperatureModuleBlocks[] temperatureModuleBlocks = new TemperatureModuleBlocks[MaximumModuleNumber];

        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
		#endregion

        #region Constructors
        /// <summary>
        /// Initializes the objects of this class.  Sets the number of modules
        /// to the maximum supported by the current PLC type.
        /// </summary>
        public ExpansionModulesInfo()
		{
            // The count depends on the PLC type selected when the object is built. If the PLC type
            // changes later, existing instances are not resized.
            this.quantityOfModules = GetMaximumQuantityOfModules();
            for (int index = 0; index < quantityOfModules; index++)
            {
                // OTHER_MODULES is the "empty or other module" default. It is not a temperature control
                // module, so no blocks are created for it.
                this.moduleTypes[index] = MicroSmartExpansionModuleType.OTHER_MODULES;
                this.temperatureModuleBlocks[index] = null;
            }
		}
		#endregion

        #region Properties
        /// <summary>
        /// Gets or sets the value to indicate that how many expansion modules are present in the current application.
        /// </summary>
        public int QuantityOfModules
        {
            get { return this.quantityOfModules; }
            set 
            {
                // There is no range check. A value above 7 lets the slot < quantityOfModules
                // guards pass and then index past the end of the arrays.
                this.quantityOfModules = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Method to clone all the members of this object.
        /// </summary>
        /// <returns></returns>
        public IExpansionModulesInfo DeepClone()
        {
            // The fresh object sizes itself for the current PLC type, and the count is then
            // overwritten with this object's count. The arrays are always 7 long, so copying any
            // count up to 7 fits.
            ExpansionModulesInfo newExpansionModulesInfo = new ExpansionModulesInfo();
            newExpansionModulesInfo.quantityOfModules = quantityOfModules;
            // Only the used slots are copied. The remaining slots keep the new object's defaults.
            Array.Copy(this.moduleTypes, newExpansionModulesInfo.moduleTypes, this.quantityOfModules);
            for (int count = 0; count < this.quantityOfModules; count++)
            {
                // Blocks are deep-cloned so that editing the copy does not change this object's
                // settings.
                if (this.temperatureModuleBlocks[count] != null)
                    newExpansionModulesInfo.temperatureModuleBlocks[count] = this.temperatureModuleBlocks[count].DeepClone();
            }
            return newExpansionModulesInfo;
        }
        /// <summary>
        /// Gets the starting data register value, for the selected temperature control module.
        /// </summary>
        /// <param name="slot">The module position.</param>
        /// <returns>The start data register.</returns>
        public string GetStartDataRegister(int slot)
        {
            string dataRegister = string.Empty;
            // Only the upper bound is checked. A negative slot throws an IndexOutOfRangeException.
            if (slot < this.quantityOfModules)
            {
                // A slot holding a non-temperature module gets an empty string, even if a block
                // object is still present there, for example one set through SetModuleSettings.
                if (IsTemperatureControlModule(this.moduleTypes[slot]))
                {
                    if (this.temperatureModuleBlocks[slot] != null)
                        dataRegister = this.temperatureModuleBlocks[slot].StartDataRegister;
                }
            }
            return dataRegister;
        }

        /// <summary>
        /// Sets the starting data register value, for the selected temperature control module.
        /// </summary>
        /// <param name="slot">The module position.</param>
        /// <param name="startDR">The start data register.</param>
        public void SetStartDataRegister(int slot, OperandStruct startDR)
        {
            // Writes to an out-of-range slot, a non-temperature slot or a slot with no block are
            // ignored without any error. Only the operand's allocation number is stored.
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(this.moduleTypes[slot]))
                {
                    if (this.temperatureModuleBlocks[slot] != null)
                        this.temperatureModuleBlocks[slot].StartDataRegister = startDR.AllocationNumber;
                }
            }
        }

        /// <summary>
        /// Gets the starting internal relay value, for the selected temperature control module.
        /// </summary>
        /// <param name="slot">The module position.</param>
        /// <returns>The start internal relay.</returns>
        public string GetStartInternalRelay(int slot)
        {
            string internalRelay = string.Empty;
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(this.moduleTypes[slot]))
                {
                    if (this.temperatureModuleBlocks[slot] != null)
                        internalRelay = this.temperatureModuleBlocks[slot].StartInternalRelay;
                }
            }
            return internalRelay;
        }

        /// <summary>
        /// Sets the starting internal relay value, for the selected temperature control module.
        /// </summary>
        /// <param name="slot">The module position.</param>
        /// <param name="startIR">The start internal relay.</param>
        public void SetStartInternalRelay(int slot, OperandStruct startIR)
        {
            // Writes to an out-of-range slot, a non-temperature slot or a slot with no block are
            // ignored without any error.
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(this.moduleTypes[slot]))
                {
                    if (this.temperatureModuleBlocks[slot] != null)
                        this.temperatureModuleBlocks[slot].StartInternalRelay = startIR.AllocationNumber;
                }
            }
        }

        /// <summary>
        /// Gets the quantity of data registers for the selected temperature control module.
        /// </summary>
        /// <param name="slot">The module position.</param>
        /// <returns>The data register quantity.</returns>
        public int GetQuantityOfDataRegisters(int slot)
        {
            // An out-of-range slot, a non-temperature slot or an empty slot returns 0.
            int dependencyDataRegistersQuantity = 0;
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(this.moduleTypes[slot]))
                {
                    if (this.temperatureModuleBlocks[slot] != null)
                        dependencyDataRegistersQuantity = this.temperatureModuleBlocks[slot].DataRegisterQuantity;
                }
            }
            return dependencyDataRegistersQuantity;
        }

        /// <summary>
        /// Gets the quantity of internal relays for the selected temperature control module.
        /// </summary>
        /// <param name="slot">The module position.</param>
        /// <returns>The internal relay quantity.</returns>
        public int GetQuantityOfInternalRelays(int slot)
        {
            int dependencyInternalRelaysQuantity = 0;
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(this.moduleTypes[slot]))
                {
                    if (this.temperatureModuleBlocks[slot] != null)
                        dependencyInternalRelaysQuantity = this.temperatureModuleBlocks[slot].InternalRelayQuantity;
                }
            }
            return dependencyInternalRelaysQuantity;
        }
        /// <summary>
        /// Gets the module type for the selected module.
        /// </summary>
        /// <param name="slot">The module position.</param>
        /// <returns>The expansion module type.</returns>
        public MicroSmartExpansionModuleType GetModuleType(int slot)
        {
            // An out-of-range slot reports OTHER_MODULES, the same value as an empty slot.
            MicroSmartExpansionModuleType moduleType = MicroSmartExpansionModuleType.OTHER_MODULES;
            if (slot < this.quantityOfModules)
            {
                moduleType = this.moduleTypes[slot];
            }
            return moduleType;
        }

        /// <summary>
        /// Gets the value to indicate whether temperature control module is present in the current application.
        /// </summary>
        /// <returns>True if temp control module is used, otherwise false.</returns>
        public bool IsTemperatureControlModuleUsed()
        {
            bool isTemperatureControlModuleUsed = false;
            for (int slot = 0; slot < this.quantityOfModules; slot++)
            {
                if (IsTemperatureControlModule(GetModuleType(slot)))
                {
                    isTemperatureControlModuleUsed = true;
                    break;
                }
            }
            return isTemperatureControlModuleUsed;
        }
        
        /// <summary>
        /// Sets the module type for the selected module.
        /// </summary>
        /// <param name="slot">The module position.</param>
        /// <param name="moduleType">The expansion module type to set.</param>
        public void SetModuleType(int slot, MicroSmartExpansionModuleType moduleType)
        {
            // An out-of-range slot is ignored without any error.
            if (slot < this.quantityOfModules)
            {
                this.moduleTypes[slot] = moduleType;
                // An existing block is kept when the slot changes from one temperature type to
                // another, so the old settings carry over. Any other module type removes the
                // block, and its settings are lost.
                if (IsTemperatureControlModule(moduleType))
                {
                    if (this.temperatureModuleBlocks[slot] == null)
                        this.temperatureModuleBlocks[slot] = new TemperatureModuleBlocks(moduleType);
                }
                else
                {
                    this.temperatureModuleBlocks[slot] = null;
                }
            }
        }

        /// <summary>
        /// Gets the name that should be displayed in Expansion Modules Editor for each
        /// particular module type.
        /// </summary>
        /// <param name="moduleType">The expansion module type.</param>
        /// <returns>The expansion module name.</returns>
        public string GetModuleName(MicroSmartExpansionModuleType moduleType)
        {
            // Unlisted types return an empty string.
            string moduleName = string.Empty;
            switch (moduleType)
            {
                case MicroSmartExpansionModuleType.OTHER_MODULES:
                    moduleName = xmlResourceManager.GetMLString("OTHER_MODULES_0");
                    break;
                case MicroSmartExpansionModuleType.IO_MODULES:
                    moduleName = xmlResourceManager.GetMLString("IO_MODULES_0");
                    break;
                case MicroSmartExpansionModuleType.ANALOG_L03A1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_L03A1");
                    break;
                case MicroSmartExpansionModuleType.ANALOG_L03AP1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_L03AP1");
                    break;
                case MicroSmartExpansionModuleType.ANALOG_J2A1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_J2A1");
                    break;
                case MicroSmartExpansionModuleType.ANALOG_J4CN1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_J4CN1");
                    break;
                case MicroSmartExpansionModuleType.ANALOG_J8C1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_J8C1");
                    break;
                case MicroSmartExpansionModuleType.ANALOG_J8AT1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_J8AT1");
                    break;
                case MicroSmartExpansionModuleType.ANALOG_K1A1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_K1A1");
                    break;
                case MicroSmartExpansionModuleType.ANALOG_K2C1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_K2C1");
                    break;
                case MicroSmartExpansionModuleType.ANALOG_K4A1:
                    moduleName = xmlResourceManager.GetMLString("IDS_ANALOG_K4A1");
                    break;
                case MicroSmartExpansionModuleType.FC5A_F2MR2:
                    // Temperature modules use fixed model names instead of resource strings, so
                    // the display text is the same in every language.
                    moduleName = "FC5A-F2MR2";
                    break;
                case MicroSmartExpansionModuleType.FC5A_F2M2:
                    moduleName = "FC5A-F2M2";
                    break;
                case MicroSmartExpansionModuleType.ICL_13A_RR_MM:
                    moduleName = "ICL-13A-RR/MM";
                    break;
                case MicroSmartExpansionModuleType.ICL_13A_AA_MM:
                    moduleName = "ICL-13A-AA/MM";
                    break;
                case MicroSmartExpansionModuleType.ICL_13A_RR_MM_W:
                    moduleName = "ICL-13A-RR/MM,W";
                    break;
                case MicroSmartExpansionModuleType.ICL_13A_AA_MM_W:
                    moduleName = "ICL-13A-AA/MM,W";
                    break;
                default:
                    moduleName = string.Empty;
                    break;
            }
            return moduleName;
        }

        /// <summary>
        /// Gets the temperature module block settings.
        /// </summary>
        /// <param name="slot">The module position.</param>
        /// <returns>The temperature module blocks.</returns>
        public ITemperatureModuleBlocks GetModuleSettings(int slot)
        {
            ITemperatureModuleBlocks temperatureModuleBlocks = null;
            if (slot < this.quantityOfModules)
            {
                if (IsTemperatureControlModule(this.moduleTypes[slot]))
                {
                    if (this.temperatureModuleBlocks[slot] != null)
                        temperatureModuleBlocks = this.temperatureModuleBlocks[slot]; 
                }
            }
            return temperatureModuleBlocks;
        }

        /// <summary>
        /// Sets the temperature module block settings.
        /// </summary>
        /// <param name="slot">The module position.</param>
        /// <param name="moduleBlocks">The temperature module block to set.</param>
        public void SetModuleSettings(int slot, ITemperatureModuleBlocks moduleBlocks)
        {
            if (slot < this.quantityOfModules)
            {
                // Unlike SetModuleType, this stores the block whatever type the slot holds, and
                // null is accepted. The Get methods still hide a block stored in a non-temperature
                // slot.
                this.temperatureModuleBlocks[slot] = moduleBlocks;
            }
        }

        /// <summary>
        /// This method gets the settings of all temperature control modules and writes them into the PLC.
        /// </summary>
        /// <param name="protocol">The protocol instance</param>
        public void WriteTemperatureControlModuleParameters(IProtocol protocol)
        {
            // The first argument is always SLOT1 (0); each module's own position is passed as the
            // second argument.
            for (int slot = 0; slot < this.quantityOfModules; slot++)
            {
                if (IsTemperatureControlModule(this.moduleTypes[slot]))
                {
                    if (this.temperatureModuleBlocks[slot] != null)
                        this.temperatureModuleBlocks[slot].WriteAllParameters(SLOT1, slot, protocol, ExpansionModulesInfo.GetModuleString(this.moduleTypes[slot]));
                }
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// This static method checks whether the module type indicates a
        /// temperature control module or not.
        /// </summary>
        /// <param name="moduleType">The expansion module type.</param>
        /// <returns>True if temperature control module, otherwise false.</returns>
        public static bool IsTemperatureControlModule(MicroSmartExpansionModuleType moduleType)
        {
            // Only these six types count as temperature control modules. FC6A_F2MRx and FC6A_F2Mx
            // are not included, although GetModuleString recognises them.
            bool isTempControlModule = false;
            switch (moduleType)
            {
                case MicroSmartExpansionModuleType.FC5A_F2MR2:
                case MicroSmartExpansionModuleType.FC5A_F2M2:
                case MicroSmartExpansionModuleType.ICL_13A_RR_MM:
                case MicroSmartExpansionModuleType.ICL_13A_AA_MM:
                case MicroSmartExpansionModuleType.ICL_13A_RR_MM_W:
                case MicroSmartExpansionModuleType.ICL_13A_AA_MM_W:
                    isTempControlModule = true;
                    break;
                default:
                    isTempControlModule = false;
                    break;
            }
            return isTempControlModule;
        }

        /// <summary>
        /// This static method returns the maximum quantity of modules supported.
        /// </summary>
        /// <returns>The maximum module quantity.</returns>
        public static int GetMaximumQuantityOfModules()
        {
            int maxQuantityOfModules;
            // The result depends on the global PLC type at the moment of the call: 4 slots for
            // the all-in-one C24, 7 for the slim models, and 0 for any other PLC, in which
            // case no slots are used.
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC5A_C24R2:
                    maxQuantityOfModules = 4;
                    break;
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    maxQuantityOfModules = 7;
                    break;
                default:
                    maxQuantityOfModules = 0;
                    break;
            }
            return maxQuantityOfModules;
        }

        /// <summary>
        /// This method handles the text shown for the module based on the type of the module
        /// </summary>
        /// <param name="type">The expansion module type.</param>
        public static string GetModuleString(MicroSmartExpansionModuleType type)
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            string moduleString = string.Empty;
            // The F2 variants use the "TEMP_MODULE" text. Every other type, including types that
            // are not temperature modules, falls through to the alternative text.
            if ((type == MicroSmartExpansionModuleType.FC5A_F2MR2) ||
                (type == MicroSmartExpansionModuleType.FC5A_F2M2) ||
                (type == MicroSmartExpansionModuleType.FC6A_F2MRx) ||
                (type == MicroSmartExpansionModuleType.FC6A_F2Mx))
            {
                moduleString = xmlResourceManager.GetMLString("TEMP_MODULE");
            }
            else
            {
                moduleString = xmlResourceManager.GetMLString("TEMP_MODULE_SHINKO_VER");
            }
            return moduleString;
        }
		#endregion
	}


}
