namespace WindLDR.DataClasses.ExpansionModules
{
    #region References
    
	using System;
	using WindLDR.CommonInterfaces;
    using WindLDR.Globals.ResourceManagement;

	#endregion

	/// <summary>
	/// This class stores all the data and methods related to Expansion Module.
	/// </summary>
	[Serializable]
	public class FC6AExpansionModule : IFC6AExpansionModule
	{
		#region Fields
        /// <summary>
        /// Holds the module type string exactly as passed in; the constructor does no validation,
        /// so null or an unknown type string is stored as given.
        /// </summary>
        private string moduleType = string.Empty;
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes the object of this class.
		/// </summary>
        public FC6AExpansionModule(string moduleType)
		{
            // Every subclass passes its type string through here, and each DeepClone rebuilds the
            // copy from this value alone, so it is the one field all clones share.
            this.moduleType = moduleType;
		}		
		#endregion
		#region Properties
        /// <summary>
        /// Gets or sets the expansion module type of the current object.
        /// </summary>
        public string FC6AExpansionModuleType
        {
            get { return this.moduleType; }
            // The setter leaves any type-dependent state in a subclass unchanged; for
            // FC6APIDModule the PID block built for the old type stays in place.
            set { this.moduleType = value; }
        }
		#endregion
	}

    /// <summary>
    /// This class stores all the data and methods related to Analog IO Expansion Module.
    /// </summary>
    [Serializable]
    public class FC6AAnalogIOModule : FC6AExpansionModule
    {
        #region Fields
        /// <summary>
        /// Defaults to false; DeepClone copies it explicitly because the constructor never sets it.
        /// </summary>
        private bool isAnalogModuleConfigured;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes the object of this class.
        /// </summary>
        public FC6AAnalogIOModule(string moduleType)
            : base(moduleType)
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the value to indicate whether analog module is configured.
        /// </summary>
        public bool IsAnalogModuleConfigured
        {
            get { return this.isAnalogModuleConfigured; }
            set { this.isAnalogModuleConfigured = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method is used to get number of input channels of particular module.
        /// </summary>
        /// <param name="moduleType"></param>
        /// <returns></returns>
        public static int GetNoOfInputChannelsForCurrentModule(string moduleType)
        {
            // The default case also returns 0, so an unknown type string and an output-only module
            // give the same input count. Callers cannot tell them apart from the result.
            int inputChannelCount = 0;

            // The match is an exact, case-sensitive string comparison. A null moduleType falls to
            // the default case, because a C# string switch does not throw on null.
            switch(moduleType)
            {
                // Type strings come in pairs that share one channel count, such as "FC6A-J2C1" and
                // "FC6A-J2C4". When adding a type, list both members of the pair.
                case "FC6A-J2C1":
                case "FC6A-J2C4":
                    inputChannelCount = 2;
                    break;

                case "FC6A-J4A1":
                case "FC6A-J4A4":
                    inputChannelCount = 4;
                    break;

                case "FC6A-J8A1":
                case "FC6A-J8A4":
                    inputChannelCount = 8;
                    break;

                case "FC6A-J4CN1":
                case "FC6A-J4CN4":
                    inputChannelCount = 4;
                    break;

                case "FC6A-J8CU1":
                case "FC6A-J8CU4":
                    inputChannelCount = 8;
                    break;

                // These types are listed explicitly with 0 inputs. They get their channels from
                // GetNoOfOutputChannelsForCurrentModule instead: 4 outputs for K4A1/K4A4 and 2 for
                // K2A1/K2A4.
                case "FC6A-K4A1":
                case "FC6A-K4A4":
                    inputChannelCount = 0;
                    break;

                // This is a mixed module. Its 4 inputs are paired with the 2 outputs returned by
                // the output-count method, so it has 6 channels in all.
                case "FC6A-L06A1":
                case "FC6A-L06A4":
                    inputChannelCount = 4;
                    break;

                // This is a mixed module with 2 inputs here and 1 output in the output-count
                // method.
                case "FC6A-L03CN1":
                case "FC6A-L03CN4":
                    inputChannelCount = 2;
                    break;

                case "FC6A-J4CH1Y":
                case "FC6A-J4CH4Y":
                    inputChannelCount = 4;
                    break;

                case "FC6A-K2A1":
                case "FC6A-K2A4":
                    inputChannelCount = 0;
                    break;

                default:
                    inputChannelCount = 0;
                    break;


            }

            return inputChannelCount;
        }

        /// <summary>
        /// This method is used to get number of output channels of particular module.
        /// </summary>
        /// <param name="moduleType"></param>
        /// <returns></returns>
        public static int GetNoOfOutputChannelsForCurrentModule(string moduleType)
        {
            // The same type strings are listed in the input-count method. When adding a type,
            // update both switches so its input and output counts stay consistent.
            int outputChannelCount = 0;

            // As in the input method, a null or unknown type falls to the default case and returns
            // 0 outputs.
            switch(moduleType)
            {
                // These input-only types have 0 outputs; their channel counts come from the
                // input-count method.
                case "FC6A-J2C1":
                case "FC6A-J2C4":
                case "FC6A-J4A1":
                case "FC6A-J4A4":
                case "FC6A-J8A1":
                case "FC6A-J8A4":
                case "FC6A-J4CN1":
                case "FC6A-J4CN4":
                case "FC6A-J8CU1":
                case "FC6A-J8CU4":
                    outputChannelCount = 0;
                    break;

                case "FC6A-K4A1":
                case "FC6A-K4A4":
                    outputChannelCount = 4;
                    break;

                case "FC6A-L06A1":
                case "FC6A-L06A4":
                    outputChannelCount = 2;
                    break;

                case "FC6A-L03CN1":
                case "FC6A-L03CN4":
                    outputChannelCount = 1;
                    break;

                case "FC6A-J4CH1Y":
                case "FC6A-J4CH4Y":
                    outputChannelCount = 0; 
                    break;

                case "FC6A-K2A1":
                case "FC6A-K2A4":
                    outputChannelCount = 2;
                    break;

                default:
                    outputChannelCount = 0;
                    break;


            }

            return outputChannelCount;
        }

        /// <summary>
        /// This method parses the signal type value for the corresponding signal type
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetSignalTypeFromCode(int code)
        {
            // Every branch assigns str, so the compiler's definite-assignment check holds without
            // an initial value.
            string str;
            XMLResourceManager resManager = XMLResourceManager.Default;
            // The codes run from 0 to 23. Code 0 and any value outside that range, including
            // negatives, give the "Unused" text, so a bad code never throws here.
            switch (code)
            {
                case 1:
                    // The second argument is the fallback text used when the key is not found in
                    // the resource file. Codes 1 to 4 are voltage and current ranges.
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
                    break;
                case 2:
                    // This key follows a different naming pattern from its neighbours. Renumbering
                    // the SIGNAL_TYPE_ITEM keys does not affect it.
                    str = resManager.GetMLString("FC6A_SIGNALTYPE_0","-10 to +10V DC");
                    break;
                case 3:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC");
                    break;
                case 4:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC");
                    break;
                case 5:
                    // Codes 5 to 13 are thermocouple types.
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K");
                    break;
                case 6:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J");
                    break;
                case 7:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R");
                    break;
                case 8:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S");
                    break;
                case 9:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
                    break;
                case 10:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E");
                    break;
                case 11:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T");
                    break;
                case 12:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N");
                    break;
                case 13:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
                    break;
                case 14:
                    // Codes 14 to 17 are resistance temperature sensors.
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100");
                    break;
                case 15:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000");
                    break;
                case 16:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100");
                    break;
                case 17:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000");
                    break;
                case 18:
                    // Codes 18 to 23 use the ANALOG_PARAM_CONFIG resource keys instead of the
                    // SIGNAL_TYPE_ITEM series.
                    str = resManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor");
                    break;
                case 19:
                    str = resManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor");
                    break;
                case 20:
                    str = resManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)");
                    break;
                case 21:
                    str = resManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter");
                    break;
                case 22:
                    str = resManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC");
                    break;
                case 23:
                    str = resManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC");
                    break;
                // Case 0 is listed to show that 0 is the deliberate "Unused" code, not just an
                // out-of-range value.
                case 0:
                default:
                    str = resManager.GetMLString("SIGNAL_TYPE_ITEM_17","Unused");
                    break;
            }
            return str;
        }

        /// <summary>
        /// Method to clone all the members of this object.
        /// </summary>
        /// <returns></returns>
        public FC6AAnalogIOModule DeepClone()
        {
            // The copy is built from the type string, and the configured flag is then copied
            // across, because the constructor leaves it at false.
            FC6AAnalogIOModule newFC6AAnalogIOModule = new FC6AAnalogIOModule(this.FC6AExpansionModuleType);
            newFC6AAnalogIOModule.IsAnalogModuleConfigured = this.IsAnalogModuleConfigured;
            return newFC6AAnalogIOModule;
        } 
        #endregion
    }

    /// <summary>
    /// This class stores all the data and methods related to Expansion Module.
    /// </summary>
    [Serializable]
    public class FC6AAnalogCartridgeModule : FC6AExpansionModule
    {
        #region Constructors
        /// <summary>
        /// Initializes the object of this class.
        /// </summary>
        public FC6AAnalogCartridgeModule(string moduleType)
            : base(moduleType)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Method to clone all the members of this object.
        /// </summary>
        /// <returns></returns>
        public FC6AAnalogCartridgeModule DeepClone()
        {
            // This class has no state beyond the type string, so rebuilding from that string makes
            // a complete copy.
            FC6AAnalogCartridgeModule newFC6AAnalogCartridgeModule = new FC6AAnalogCartridgeModule(this.FC6AExpansionModuleType);
            return newFC6AAnalogCartridgeModule;
        }
        #endregion
    }
    /// <summary>
    /// This class stores all the data and methods related to Digital Expansion Module.
    /// </summary>
    [Serializable]
    public class FC6ADigitalModule : FC6AExpansionModule
    {

        #region Constructors
        /// <summary>
        /// Initializes the object of this class.
        /// </summary>
        public FC6ADigitalModule(string moduleType)
            : base(moduleType)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Method to clone all the members of this object.
        /// </summary>
        /// <returns></returns>
        public FC6ADigitalModule DeepClone()
        {
            // This class has no state beyond the type string, so rebuilding from that string makes
            // a complete copy.
            FC6ADigitalModule newFC6ADigitalModule = new FC6ADigitalModule(this.FC6AExpansionModuleType);
            return newFC6ADigitalModule;
        }
        #endregion
    }
    /// <summary>
    /// This class stores all the data and methods related to PID Expansion Module.
    /// </summary>
    [Serializable]
    public class FC6APIDModule : FC6AExpansionModule
    {
        #region Fields
        /// <summary>
        /// The constructor always fills this, but the public setter accepts null. DeepClone then
        /// fails with a NullReferenceException when it calls DeepClone on this block.
        /// </summary>
        private ITemperatureModuleBlocks pidModuleBlock;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes the object of this class.
        /// </summary>
        public FC6APIDModule(string moduleType)
            : base(moduleType)
        {
            // The block is created during construction, so a new instance always has settings that
            // match its type.
            CreatePIDModuleBlock(moduleType);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Method to create PID module block for the corresponding type created.
        /// </summary>
        /// <param name="moduleType">Module type for which PID module block needs to be created.</param>
        private void CreatePIDModuleBlock(string moduleType)
        {
            // The string type is mapped to the enum type that TemperatureModuleBlocks needs to
            // choose its block layout.
            Globals.Enums.MicroSmartExpansionModuleType type = FC6AExpansionModulesInfo.GetMicroSmartExpansionModuleTypeForPIDModule(moduleType);
            // Assigning through the property replaces any block already present.
            this.PIDModuleBlock = new TemperatureModuleBlocks(type);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the value of PID module block.
        /// </summary>
        public ITemperatureModuleBlocks PIDModuleBlock
        {
            get { return this.pidModuleBlock; }
            set { this.pidModuleBlock = value; }
        }

        #endregion

        /// <summary>
        /// Method to clone all the members of this object.
        /// </summary>
        /// <returns></returns>
        public FC6APIDModule DeepClone()
        {
            // The constructor builds a fresh default block first; the next line then replaces it
            // with a clone of this block. Without that step, the copy would lose the user's
            // settings.
            FC6APIDModule newFC6APIDModule = new FC6APIDModule(this.FC6AExpansionModuleType);
            // This throws a NullReferenceException if PIDModuleBlock has been set to null.
            newFC6APIDModule.PIDModuleBlock = this.PIDModuleBlock.DeepClone();
            return newFC6APIDModule;
        }
    }

    /// <summary>
    /// This class stores all the data and methods related to Expansion Module.
    /// </summary>
    [Serializable]
    public class FC6AHMIModule : FC6AExpansionModule
    {
        #region Constructors
        /// <summary>
        /// Initializes the object of this class.
        /// </summary>
        public FC6AHMIModule(string moduleType)
            : base(moduleType)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Method to clone all the members of this object.
        /// </summary>
        /// <returns></returns>
        public FC6AHMIModule DeepClone()
        {
            // This class has no state beyond the type string, so rebuilding from that string makes
            // a complete copy.
            FC6AHMIModule newFC6AHMIModule = new FC6AHMIModule(this.FC6AExpansionModuleType);
            return newFC6AHMIModule;
        }
        #endregion
    }

    /// <summary>
    /// This class stores all the data and methods related to Expansion Module.
    /// </summary>
    [Serializable]
    public class FC6ACPUModule : FC6AExpansionModule
    {
        #region Constructors
        /// <summary>
        /// Initializes the object of this class.
        /// </summary>
        public FC6ACPUModule(string moduleType)
            : base(moduleType)
        {
        } 
        #endregion

        #region Methods
        /// <summary>
        /// Method to clone all the members of this object.
        /// </summary>
        /// <returns></returns>
        public FC6ACPUModule DeepClone()
        {
            // This class has no state beyond the type string, so rebuilding from that string makes
            // a complete copy.
            FC6ACPUModule newFC6ACPUModule = new FC6ACPUModule(this.FC6AExpansionModuleType);
            return newFC6ACPUModule;
        } 
        #endregion
    }

    /// <summary>
    /// This class stores all the data and methods related to Expansion Module.
    /// </summary>
    [Serializable]
    public class FC6ABoosterModule : FC6AExpansionModule
    {
        #region Constructors
        /// <summary>
        /// Initializes the object of this class.
        /// </summary>
        public FC6ABoosterModule(string moduleType)
            : base(moduleType)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Method to clone all the members of this object.
        /// </summary>
        /// <returns></returns>
        public FC6ABoosterModule DeepClone()
        {
            // This class has no state beyond the type string, so rebuilding from that string makes
            // a complete copy.
            FC6ABoosterModule newFC6ABoosterModule = new FC6ABoosterModule(this.FC6AExpansionModuleType);
            return newFC6ABoosterModule;
        }
        #endregion
    }

    /// <summary>
    /// This class stores all the data and methods related to Expansion Module.
    /// </summary>
    [Serializable]
    public class FC6AConnectionModule : FC6AExpansionModule
    {
        #region Constructors
        /// <summary>
        /// Initializes the object of this class.
        /// </summary>
        public FC6AConnectionModule(string moduleType)
            : base(moduleType)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Method to clone all the members of this object.
        /// </summary>
        /// <returns></returns>
        public FC6AConnectionModule DeepClone()
        {
            // This class has no state beyond the type string, so rebuilding from that string makes
            // a complete copy.
            FC6AConnectionModule newFC6AConnectionModule = new FC6AConnectionModule(this.FC6AExpansionModuleType);
            return newFC6AConnectionModule;
        }
        #endregion
    }

    /// <summary>
    /// This class stores all the data and methods related to Expansion Module.
    /// </summary>
    [Serializable]
    public class FC6ACartridgeBaseModule : FC6AExpansionModule
    {
        #region Constructors
        /// <summary>
        /// Initializes the object of this class.
        /// </summary>
        public FC6ACartridgeBaseModule(string moduleType)
            : base(moduleType)
        {
        } 
        #endregion
        #region Methods
        /// <summary>
        /// Method to clone all the members of this object.
        /// </summary>
        /// <returns></returns>
        public FC6ACartridgeBaseModule DeepClone()
        {
            // This class has no state beyond the type string, so rebuilding from that string makes
            // a complete copy.
            FC6ACartridgeBaseModule newFC6ACartridgeBaseModule = new FC6ACartridgeBaseModule(this.FC6AExpansionModuleType);
            return newFC6ACartridgeBaseModule;
        }
        #endregion
    }
    
    /// <summary>
    /// This class stores all the data and methods related to Expansion Module.
    /// </summary>
    [Serializable]
    public class FC6ACommunicationModule : FC6AExpansionModule
    {
        #region Constructors
        /// <summary>
        /// Initializes the object of this class.
        /// </summary>
        public FC6ACommunicationModule(string moduleType)
            : base(moduleType)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Method to clone all the members of this object.
        /// </summary>
        /// <returns></returns>
        public FC6ACommunicationModule DeepClone()
        {
            // This class has no state beyond the type string, so rebuilding from that string makes
            // a complete copy.
            FC6ACommunicationModule newFC6ACommunicationModule = new FC6ACommunicationModule(this.FC6AExpansionModuleType);
            return newFC6ACommunicationModule;
        }
        #endregion
    }

    /// <summary>
    /// This class stores all the data and methods related to Expansion Module.
    /// </summary>
    [Serializable]
    public class FC6ASafetyRelayModule : FC6AExpansionModule
    {
        #region Constructors
        /// <summary>
        /// Initializes the object of this class.
        /// </summary>
        public FC6ASafetyRelayModule(string moduleType)
            : base(moduleType)
        {
        } 
        #endregion
        #region Methods
        /// <summary>
        /// Method to clone all the members of this object.
        /// </summary>
        /// <returns></returns>
        public FC6ASafetyRelayModule DeepClone()
        {
            // This class has no state beyond the type string, so rebuilding from that string makes
            // a complete copy.
            FC6ASafetyRelayModule newFC6ASafetyRelayModule = new FC6ASafetyRelayModule(this.FC6AExpansionModuleType);
            return newFC6ASafetyRelayModule;
        }
        #endregion
    }

}
