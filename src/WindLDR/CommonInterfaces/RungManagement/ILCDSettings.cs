using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// LCD display settings, passed to the controller as a block of bytes.
    /// </summary>
    public interface ILCDSettings
	{
		void Initialize();

        //if Enable Ladder Program Editing and Monitoring
        string GetEnableLadderProgramEditingMonitoringAsString();
        /// <summary>
        /// Returns the backlight turn-off time as text.
        /// </summary>
        string GetIntTurnOffIn();
        //get the setting's string - Message Character Set
        string GetMSGCharacterSet();
        //set - Message Character Set
        void SetMSGCharacterSet(string msgCharacterSet);
        //get the setting's string - Message Scroll Unit
        string GetMSGScrollUnit();
        //set - Message Scroll Unit
        void SetMSGScrollUnit(string msgScrollUnit);
        //get the setting's string - Message Scroll Speed
        string GetMSGScrollSpeed();
        //set - Message Scroll Speed
        void SetMSGScrollSpeed(string msgScrollSpeed);
        //get the setting's string - Message Blink Speed
        string GetMSGBlinkSpeed();
        //get the setting's string- Menu Language Options
        string GetMenuLanguageOptions();
        //set - Message Blink Speed
        void SetMSGBlinkSpeed(string msgBlinkSpeed);
        //set - Menu Language Options
        void SetMenuLanguageOptions(string selectedMenuLanguage);

        /// <summary>
        /// Gives the settings as bytes; SetBinaryData must get a block of the same layout.
        /// </summary>
        byte[] GetBinaryData();

        void SetBinaryData(byte[] binaryData);

        bool LadderProgramEditingEnabled { get; set; }

        bool IsAlwaysOnChecked { get; set; }

        Enums.CharacterSet CharacterSetting { get; set; }

        byte[] BackLightSettings { get; set; }

        /// <summary>
        /// The CPU and HMI binary blocks differ in size, so use the one for the target when sizing
        /// buffers.
        /// </summary>
        int LCDSettingsBinaryCodeSize { get; }
        int LCDSettingsBinaryCodeSizeForHMI { get; }
    }
}
