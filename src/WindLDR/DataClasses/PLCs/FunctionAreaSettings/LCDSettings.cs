/*
 * Holds the LCD display settings for a PLC and converts them both to display strings and to a
 * packed byte block. The getter and setter pairs (GetMSG…/SetMSG…,
 * GetMenuLanguageOptions/SetMenuLanguageOptions) map each enum field to a localized resource
 * string and back, for the user interface. GetBinaryData packs the same fields into four or five
 * bytes, and SetBinaryData unpacks them again. Both binary paths check GlobalFunctions.IsFC6A for
 * the current PLCType, which decides the block size and which of the editing flag or the menu
 * language uses byte 0. Initialize sets defaults from the selected application language.
 */
using System;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Every member reads and writes the same protected fields, so a value set through a string
    /// setter shows up in the next GetBinaryData call, and SetBinaryData changes what the string
    /// getters return.
    /// </summary>
    public class LCDSettings : ILCDSettings
    {
        /// <summary>
        /// The members run from 500 ms to 1000 ms in 100 ms steps. GetBinaryData maps each one to
        /// the BlinkSpeed constants 0x50 to 0xA0, which fill the high nibble of byte 1.
        /// </summary>
        public enum BlinkSpeed
        {
            Speed500ms,
            Speed600ms,
            Speed700ms,
            Speed800ms,
            Speed900ms,
            Speed1000ms
        }

        public enum MenuLanguageOptions
        {
            Japanese,
            English,
            Chinese
        }

        /// <summary>
        /// Maps to the ScrollSpeed constants 0x05 to 0x0A, which fill the low nibble of byte 1, so
        /// scroll and blink speed share one byte without overlapping.
        /// </summary>
        public enum ScrollSpeed
        {
            Speed500ms,
            Speed600ms,
            Speed700ms,
            Speed800ms,
            Speed900ms,
            Speed1000ms
        }

        /// <summary>
        /// Stored as bit 1 of byte 0: it is 0x00 for OneCharacter and 0x02 for OneDot.
        /// </summary>
        public enum ScrollUnit
        {
            OneCharacter,
            OneDot
        }

        /// <summary>
        /// Goes into bit 0 of byte 0 only when IsFC6A is false. On the other PLC type it is neither
        /// written nor read back by the binary methods.
        /// </summary>
        protected bool ladderProgramEditingMonitoringEnabled;
        /// <summary>
        /// When true, GetBinaryData writes zero into the two backlight bytes instead of
        /// backLightSettings. It starts false, and Initialize does not reset it.
        /// </summary>
        protected bool isAlwaysOnChecked;
        protected CharacterSet characterSet;
        protected ScrollUnit scrollUnit;
        protected ScrollSpeed scrollSpeed;
        protected BlinkSpeed blinkSpeed;
        protected MenuLanguageOptions languageOption;
        /// <summary>
        /// Layout of byte 0: bit 0 is the editing flag, bit 1 the scroll unit, bits 2 to 3 the menu
        /// language and bits 4 to 5 the character set. The fields don't overlap, so their values
        /// can be ORed together.
        /// </summary>
        public const byte LadderProgramEditingEnable = 0x01;
        public const byte LadderProgramEditingDisable = 0x00;
        public const byte IsAlwaysOnCheckedValue = 0x00;
        public const byte IsTurnOffCheckedValue = 0x01;
        public const byte CharacterSetEuropean = 0x00;
        public const byte CharacterSetJapanese = 0x10;
        public const byte CharacterSetChinese = 0x20;
        public const byte CharacterSetCyrillic = 0x30;
        public const byte MenuLanguageJapanese = 0x00;
        public const byte MenuLanguageEnglish = 0x04;
        public const byte MenuLanguageChinese = 0x08;
        public const byte ScrollUnitOneCharacter = 0x00;
        public const byte ScrollUnitOneDot = 0x02;
        /// <summary>
        /// These blink values use only the high nibble and the scroll values below use only the low
        /// nibble. SetBinaryData masks byte 1 with 0xF0 and 0x0F to split them apart.
        /// </summary>
        public const byte BlinkSpeed500ms = 0x50;
        public const byte BlinkSpeed600ms = 0x60;
        public const byte BlinkSpeed700ms = 0x70;
        public const byte BlinkSpeed800ms = 0x80;
        public const byte BlinkSpeed900ms = 0x90;
        public const byte BlinkSpeed1000ms = 0xA0;
        public const byte ScrollSpeed500ms = 0x05;
        public const byte ScrollSpeed600ms = 0x06;
        public const byte ScrollSpeed700ms = 0x07;
        public const byte ScrollSpeed800ms = 0x08;
        public const byte ScrollSpeed900ms = 0x09;
        public const byte ScrollSpeed1000ms = 0x0A;
        protected const int InitialAddress = 0x00;
        protected const int SpeedOffset = 0x01;
        /// <summary>
        /// Start of the two backlight bytes in the binary block; SetBinaryData reads its 16-bit
        /// value at this offset.
        /// </summary>
        protected const int backLightSettingsOffset = 0x02;
        protected XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// The backlight timeout in seconds, as two raw bytes. BitConverter reads them in machine
        /// byte order, so on a little-endian machine the default { 0x0A, 0x00 } reads as 10
        /// seconds.
        /// </summary>
        private byte[] backLightSettings = { 0x0A, 0x00 };

        public LCDSettings()
        {
            Initialize();
        }

        /// <summary>
        /// Resets the editing flag, the character set, the scroll unit, both speeds and the menu
        /// language. isAlwaysOnChecked and backLightSettings keep their current values.
        /// </summary>
        public void Initialize()
        {
            ladderProgramEditingMonitoringEnabled = true;
            SetDefaultCharacterSet();
            scrollUnit = ScrollUnit.OneCharacter;
            scrollSpeed = ScrollSpeed.Speed500ms;
            blinkSpeed = BlinkSpeed.Speed500ms;
            // Compares against the enum names as strings. Any selected language other than
            // Japanese or Chinese, English included, gives the English menu.
            if (WindLDROptionsData.Instance.SelectedLanguage == Languages.Japanese.ToString())
            {
                languageOption = MenuLanguageOptions.Japanese;
            }
            else if (WindLDROptionsData.Instance.SelectedLanguage == Languages.Chinese.ToString())
            {
                languageOption = MenuLanguageOptions.Chinese;
            }
            else
            {
                languageOption = MenuLanguageOptions.English;
            }
        }

        /// <summary>
        /// Enum.Parse throws when SelectedLanguage is not the exact name of a Languages member.
        /// Japanese and Chinese get their own character sets, and every other language falls back
        /// to European.
        /// </summary>
        private void SetDefaultCharacterSet()
        {
            var currentOptions = WindLDROptionsData.Instance;
            var languageOption = (Languages)Enum.Parse(typeof(Languages), currentOptions.SelectedLanguage);
            switch (languageOption)
            {
                case Languages.Japanese:
                    {
                        characterSet = CharacterSet.Japanese;
                        break;
                    }
                case Languages.Chinese:
                    {
                        characterSet = CharacterSet.Chinese;
                        break;
                    }
                default:
                    characterSet = CharacterSet.European;
                    break;
            }
        }

        /// <summary>
        /// Returns the localized "enable" or "disable" text for the flag. It has no matching string
        /// setter here; the flag is set through LadderProgramEditingEnabled.
        /// </summary>
        public string GetEnableLadderProgramEditingMonitoringAsString()
        {
            string ladderProgramEditingMonitoring;

            if (ladderProgramEditingMonitoringEnabled)
            {
                ladderProgramEditingMonitoring = xmlResourceManager.GetMLString("IDS_ENABLE");
            }
            else
            {
                ladderProgramEditingMonitoring = xmlResourceManager.GetMLString("IDS_DISABLE");
            }

            return ladderProgramEditingMonitoring;
        }

        /// <summary>
        /// Builds the backlight text from three parts joined by single spaces: the TURN_OFF_IN
        /// string, the seconds and the BACKLIGHT_SECOND_0 string. For example, with the default
        /// bytes this gives "&lt;TURN_OFF_IN&gt; 10 &lt;BACKLIGHT_SECOND_0&gt;". When always-on is
        /// set, only the ALWAYS_ON string is returned.
        /// </summary>
        public string GetIntTurnOffIn()
        {
            var timeOffIn = string.Empty;
            if (!isAlwaysOnChecked)
            {
                // Reads the two backlight bytes from offset 0 as an unsigned 16-bit count of
                // seconds, so the value ranges from 0 to 65535.
                var seconds = BitConverter.ToUInt16(backLightSettings, 0x00);
                timeOffIn = xmlResourceManager.GetMLString("TURN_OFF_IN") + new string(' ', 1) +
                            seconds + new string(' ', 1) +
                            xmlResourceManager.GetMLString("BACKLIGHT_SECOND_0");
            }
            else
            {
                timeOffIn = xmlResourceManager.GetMLString("ALWAYS_ON");
            }

            return timeOffIn;
        }

        /// <summary>
        /// European and any value outside the enum share one branch, so this method never returns
        /// null for a defined resource.
        /// </summary>
        public string GetMSGCharacterSet()
        {
            string msgCharacterSet = null;
            switch (characterSet)
            {
                case CharacterSet.European:
                default:
                    {
                        msgCharacterSet = xmlResourceManager.GetMLString("EMAIL_CHAR_SET_EUROPEAN");
                        break;
                    }
                case CharacterSet.Japanese:
                    {
                        msgCharacterSet = xmlResourceManager.GetMLString("CHAR_SET_JAPANESE");
                        break;
                    }
                case CharacterSet.Chinese:
                    {
                        msgCharacterSet = xmlResourceManager.GetMLString("CHAR_SET_CHINESE");
                        break;
                    }
                case CharacterSet.Cyrillic:
                    {
                        msgCharacterSet = xmlResourceManager.GetMLString("CHAR_SET_CYRILLIC");
                        break;
                    }
            }

            return msgCharacterSet;
        }

        /// <summary>
        /// Reverse lookup by comparing against each localized string in turn. Any string that
        /// doesn't match falls to European, including the EMAIL_CHAR_SET_EUROPEAN text returned by
        /// GetMSGCharacterSet, so a get followed by a set gives back the same value.
        /// </summary>
        public void SetMSGCharacterSet(string msgCharacterSet)
        {
            if (msgCharacterSet == xmlResourceManager.GetMLString("CHAR_SET_JAPANESE"))
            {
                characterSet = CharacterSet.Japanese;
            }
            else if (msgCharacterSet == xmlResourceManager.GetMLString("CHAR_SET_CHINESE"))
            {
                characterSet = CharacterSet.Chinese;
            }
            else if (msgCharacterSet == xmlResourceManager.GetMLString("CHAR_SET_CYRILLIC"))
            {
                characterSet = CharacterSet.Cyrillic;
            }
            else
            {
                characterSet = CharacterSet.European;
            }
        }

        /// <summary>
        /// Returns null if scrollUnit holds a value outside the two defined members.
        /// </summary>
        public string GetMSGScrollUnit()
        {
            string msgScrollUnit = null;
            switch (scrollUnit)
            {
                case ScrollUnit.OneCharacter:
                    {
                        msgScrollUnit = xmlResourceManager.GetMLString("ONE_CHARACTER_0");
                        break;
                    }
                case ScrollUnit.OneDot:
                    {
                        msgScrollUnit = xmlResourceManager.GetMLString("ONE_DOT_0");
                        break;
                    }
            }

            return msgScrollUnit;
        }

        /// <summary>
        /// Only the OneDot text is tested. Every other string, null included, selects OneCharacter.
        /// </summary>
        public void SetMSGScrollUnit(string msgScrollUnit)
        {
            if (msgScrollUnit == xmlResourceManager.GetMLString("ONE_DOT_0"))
            {
                scrollUnit = ScrollUnit.OneDot;
            }
            else
            {
                scrollUnit = ScrollUnit.OneCharacter;
            }
        }

        /// <summary>
        /// Uses the same resource keys as GetMSGBlinkSpeed, so both lists show identical texts.
        /// </summary>
        public string GetMSGScrollSpeed()
        {
            string msgScrollSpeed = null;
            switch (scrollSpeed)
            {
                case ScrollSpeed.Speed500ms:
                    {
                        msgScrollSpeed = xmlResourceManager.GetMLString("500_MS_0");
                        break;
                    }
                case ScrollSpeed.Speed600ms:
                    {
                        msgScrollSpeed = xmlResourceManager.GetMLString("600_MS_0");
                        break;
                    }
                case ScrollSpeed.Speed700ms:
                    {
                        msgScrollSpeed = xmlResourceManager.GetMLString("700_MS_0");
                        break;
                    }
                case ScrollSpeed.Speed800ms:
                    {
                        msgScrollSpeed = xmlResourceManager.GetMLString("800_MS_0");
                        break;
                    }
                case ScrollSpeed.Speed900ms:
                    {
                        msgScrollSpeed = xmlResourceManager.GetMLString("900_MS_0");
                        break;
                    }
                case ScrollSpeed.Speed1000ms:
                    {
                        msgScrollSpeed = xmlResourceManager.GetMLString("1000_MS_0");
                        break;
                    }
            }

            return msgScrollSpeed;
        }

        /// <summary>
        /// The 500 ms text is never tested directly: it and any text that doesn't match land in the
        /// final else branch.
        /// </summary>
        public void SetMSGScrollSpeed(string msgScrollSpeed)
        {
            if (msgScrollSpeed == xmlResourceManager.GetMLString("600_MS_0"))
            {
                scrollSpeed = ScrollSpeed.Speed600ms;
            }
            else if (msgScrollSpeed == xmlResourceManager.GetMLString("700_MS_0"))
            {
                scrollSpeed = ScrollSpeed.Speed700ms;
            }
            else if (msgScrollSpeed == xmlResourceManager.GetMLString("800_MS_0"))
            {
                scrollSpeed = ScrollSpeed.Speed800ms;
            }
            else if (msgScrollSpeed == xmlResourceManager.GetMLString("900_MS_0"))
            {
                scrollSpeed = ScrollSpeed.Speed900ms;
            }
            else if (msgScrollSpeed == xmlResourceManager.GetMLString("1000_MS_0"))
            {
                scrollSpeed = ScrollSpeed.Speed1000ms;
            }
            else
            {
                scrollSpeed = ScrollSpeed.Speed500ms;
            }
        }

        /// <summary>
        /// Returns null if blinkSpeed holds a value outside the enum.
        /// </summary>
        public string GetMSGBlinkSpeed()
        {
            string msgBlinkSpeed = null;
            switch (blinkSpeed)
            {
                case BlinkSpeed.Speed500ms:
                    {
                        msgBlinkSpeed = xmlResourceManager.GetMLString("500_MS_0");
                        break;
                    }
                case BlinkSpeed.Speed600ms:
                    {
                        msgBlinkSpeed = xmlResourceManager.GetMLString("600_MS_0");
                        break;
                    }
                case BlinkSpeed.Speed700ms:
                    {
                        msgBlinkSpeed = xmlResourceManager.GetMLString("700_MS_0");
                        break;
                    }
                case BlinkSpeed.Speed800ms:
                    {
                        msgBlinkSpeed = xmlResourceManager.GetMLString("800_MS_0");
                        break;
                    }
                case BlinkSpeed.Speed900ms:
                    {
                        msgBlinkSpeed = xmlResourceManager.GetMLString("900_MS_0");
                        break;
                    }
                case BlinkSpeed.Speed1000ms:
                    {
                        msgBlinkSpeed = xmlResourceManager.GetMLString("1000_MS_0");
                        break;
                    }
            }

            return msgBlinkSpeed;
        }

        /// <summary>
        /// Passes the English name as a second argument to GetMLString. SetMenuLanguageOptions
        /// passes the same arguments, so the strings compare equal.
        /// </summary>
        public string GetMenuLanguageOptions()
        {
            string menuLanguageOption = null;
            switch (languageOption)
            {
                case MenuLanguageOptions.Japanese:
                    {
                        menuLanguageOption = xmlResourceManager.GetMLString("MENU_LANGUAGE_COMB_ITEM_JP", "Japanese");
                        break;
                    }
                case MenuLanguageOptions.English:
                    {
                        menuLanguageOption = xmlResourceManager.GetMLString("MENU_LANGUAGE_COMB_ITEM_EN", "English");
                        break;
                    }
                case MenuLanguageOptions.Chinese:
                    {
                        menuLanguageOption = xmlResourceManager.GetMLString("MENU_LANGUAGE_COMB_ITEM_CH", "Chinese");
                        break;
                    }
            }

            return menuLanguageOption;
        }

        /// <summary>
        /// Works like SetMSGScrollSpeed: text that doesn't match, including the 500 ms text, sets
        /// 500 ms.
        /// </summary>
        public void SetMSGBlinkSpeed(string msgBlinkSpeed)
        {
            if (msgBlinkSpeed == xmlResourceManager.GetMLString("600_MS_0"))
            {
                blinkSpeed = BlinkSpeed.Speed600ms;
            }
            else if (msgBlinkSpeed == xmlResourceManager.GetMLString("700_MS_0"))
            {
                blinkSpeed = BlinkSpeed.Speed700ms;
            }
            else if (msgBlinkSpeed == xmlResourceManager.GetMLString("800_MS_0"))
            {
                blinkSpeed = BlinkSpeed.Speed800ms;
            }
            else if (msgBlinkSpeed == xmlResourceManager.GetMLString("900_MS_0"))
            {
                blinkSpeed = BlinkSpeed.Speed900ms;
            }
            else if (msgBlinkSpeed == xmlResourceManager.GetMLString("1000_MS_0"))
            {
                blinkSpeed = BlinkSpeed.Speed1000ms;
            }
            else
            {
                blinkSpeed = BlinkSpeed.Speed500ms;
            }
        }

        /// <summary>
        /// Unlike the other string setters, a text that doesn't match leaves languageOption
        /// unchanged instead of resetting it to a default.
        /// </summary>
        public void SetMenuLanguageOptions(string selectedMenuLanguage)
        {
            if (selectedMenuLanguage == xmlResourceManager.GetMLString("MENU_LANGUAGE_COMB_ITEM_JP", "Japanese"))
            {
                languageOption = MenuLanguageOptions.Japanese;
            }
            else if (selectedMenuLanguage == xmlResourceManager.GetMLString("MENU_LANGUAGE_COMB_ITEM_CH", "Chinese"))
            {
                languageOption = MenuLanguageOptions.Chinese;
            }
            else if (selectedMenuLanguage == xmlResourceManager.GetMLString("MENU_LANGUAGE_COMB_ITEM_EN", "English"))
            {
                languageOption = MenuLanguageOptions.English;
            }
        }
        public bool LadderProgramEditingEnabled
        {
            get { return ladderProgramEditingMonitoringEnabled; }
            set { ladderProgramEditingMonitoringEnabled = value; }
        }

        public bool IsAlwaysOnChecked
        {
            get { return isAlwaysOnChecked; }
            set { isAlwaysOnChecked = value; }
        }

        public CharacterSet CharacterSetting
        {
            get { return characterSet; }
            set { characterSet = value; }
        }

        public byte[] BackLightSettings
        {
            get { return backLightSettings; }
            set { backLightSettings = value; }
        }

        /// <summary>
        /// Four bytes: byte 0 holds the flags, byte 1 the speeds and bytes 2 to 3 the backlight
        /// timeout.
        /// </summary>
        public virtual int LCDSettingsBinaryCodeSize
        {
            get
            {
                return 0x04;
            }
        }

        /// <summary>
        /// Used when IsFC6A is true. GetBinaryData writes only bytes 0 to 3, so the fifth byte
        /// stays zero.
        /// </summary>
        public virtual int LCDSettingsBinaryCodeSizeForHMI
        {
            get
            {
                return 0x05;
            }
        }
        /// <summary>
        /// Example for a PLC where IsFC6A is false: editing enabled, Japanese character set and
        /// OneDot give byte 0 = 0x01 | 0x10 | 0x02 = 0x13. A 700 ms scroll and a 900 ms blink give
        /// byte 1 = 0x07 | 0x90 = 0x97. Bytes 2 to 3 then hold the backlight timeout.
        /// </summary>
        public virtual byte[] GetBinaryData()
        {
            byte[] binaryData;

            // A new byte array starts zeroed, so each later |= builds on a known value.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                binaryData = new byte[LCDSettingsBinaryCodeSizeForHMI];
            }
            else
            {
                binaryData = new byte[LCDSettingsBinaryCodeSize];
            }

            // This plain assignment has to come before the ORs that follow, or it would overwrite
            // their bits. When IsFC6A is true, bit 0 stays zero.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                if (LadderProgramEditingEnabled)
                {
                    binaryData[0x00] = LadderProgramEditingEnable;
                }
                else
                {
                    binaryData[0x00] = LadderProgramEditingDisable;
                }
            }

            // A value outside the four members adds no bits, which leaves 0x00 (European) in bits
            // 4 to 5.
            switch (characterSet)
            {
                case CharacterSet.European:
                    {
                        binaryData[0x00] |= CharacterSetEuropean;
                        break;
                    }
                case CharacterSet.Japanese:
                    {
                        binaryData[0x00] |= CharacterSetJapanese;
                        break;
                    }
                case CharacterSet.Chinese:
                    {
                        binaryData[0x00] |= CharacterSetChinese;
                        break;
                    }
                case CharacterSet.Cyrillic:
                    {
                        binaryData[0x00] |= CharacterSetCyrillic;
                        break;
                    }
            }

            switch (scrollUnit)
            {
                case ScrollUnit.OneCharacter:
                    {
                        binaryData[0x00] |= ScrollUnitOneCharacter;
                        break;
                    }
                case ScrollUnit.OneDot:
                    {
                        binaryData[0x00] |= ScrollUnitOneDot;
                        break;
                    }
            }

            // The menu language uses bits 2 to 3 only when IsFC6A is true. On the other type those
            // bits stay zero and languageOption is not stored.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                switch (languageOption)
                {
                    case MenuLanguageOptions.Japanese:
                        {
                            binaryData[0x00] |= MenuLanguageJapanese;
                            break;
                        }
                    case MenuLanguageOptions.English:
                        {
                            binaryData[0x00] |= MenuLanguageEnglish;
                            break;
                        }
                    case MenuLanguageOptions.Chinese:
                        {
                            binaryData[0x00] |= MenuLanguageChinese;
                            break;
                        }
                    default:
                        break;
                }
            }

            // Scroll speed sets byte 1 with a plain assignment. Blink speed is then ORed into its
            // high nibble, so this step must run first.
            switch (scrollSpeed)
            {
                case ScrollSpeed.Speed500ms:
                    {
                        binaryData[0x01] = ScrollSpeed500ms;
                        break;
                    }
                case ScrollSpeed.Speed600ms:
                    {
                        binaryData[0x01] = ScrollSpeed600ms;
                        break;
                    }
                case ScrollSpeed.Speed700ms:
                    {
                        binaryData[0x01] = ScrollSpeed700ms;
                        break;
                    }
                case ScrollSpeed.Speed800ms:
                    {
                        binaryData[0x01] = ScrollSpeed800ms;
                        break;
                    }
                case ScrollSpeed.Speed900ms:
                    {
                        binaryData[0x01] = ScrollSpeed900ms;
                        break;
                    }
                case ScrollSpeed.Speed1000ms:
                    {
                        binaryData[0x01] = ScrollSpeed1000ms;
                        break;
                    }
            }

            switch (blinkSpeed)
            {
                case BlinkSpeed.Speed500ms:
                    {
                        binaryData[0x01] |= BlinkSpeed500ms;
                        break;
                    }
                case BlinkSpeed.Speed600ms:
                    {
                        binaryData[0x01] |= BlinkSpeed600ms;
                        break;
                    }
                case BlinkSpeed.Speed700ms:
                    {
                        binaryData[0x01] |= BlinkSpeed700ms;
                        break;
                    }
                case BlinkSpeed.Speed800ms:
                    {
                        binaryData[0x01] |= BlinkSpeed800ms;
                        break;
                    }
                case BlinkSpeed.Speed900ms:
                    {
                        binaryData[0x01] |= BlinkSpeed900ms;
                        break;
                    }
                case BlinkSpeed.Speed1000ms:
                    {
                        binaryData[0x01] |= BlinkSpeed1000ms;
                        break;
                    }
            }

            // With always-on set, the timeout is sent as zero, which SetBinaryData reads back as
            // always-on. backLightSettings keeps the stored seconds for later.
            if (IsAlwaysOnChecked)
            {
                binaryData[0x02] = 0x00;
                binaryData[0x03] = 0x00;
            }
            else
            {
                // BackLightSettings must hold at least two bytes here. Its setter accepts any
                // array.
                binaryData[0x02] = BackLightSettings[0x00];
                binaryData[0x03] = BackLightSettings[0x01];
            }
            return binaryData;
        }

        /// <summary>
        /// binaryData needs at least four bytes, because the backlight check reads a 16-bit value
        /// at offset 2. Any field that the current PLC type does not encode keeps its current
        /// value.
        /// </summary>
        public virtual void SetBinaryData(byte[] binaryData)
        {
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // Masks with 0x01, so only bit 0 decides the editing flag.
                if ((binaryData[0x00] & 0x01) == LadderProgramEditingEnable)
                {
                    LadderProgramEditingEnabled = true;
                }
                else
                {
                    LadderProgramEditingEnabled = false;
                }
            }

            // The 0x30 mask can only produce 0x00, 0x10, 0x20 or 0x30, so one of the four cases
            // always matches.
            switch (binaryData[0x00] & 0x30)
            {
                case CharacterSetEuropean:
                    {
                        characterSet = CharacterSet.European;
                        break;
                    }
                case CharacterSetJapanese:
                    {
                        characterSet = CharacterSet.Japanese;
                        break;
                    }
                case CharacterSetChinese:
                    {
                        characterSet = CharacterSet.Chinese;
                        break;
                    }
                case CharacterSetCyrillic:
                    {
                        characterSet = CharacterSet.Cyrillic;
                        break;
                    }
            }

            // Masking with ScrollUnitOneDot (0x02) leaves only 0x00 or 0x02, so one of the two
            // cases always matches.
            switch (binaryData[0x00] & ScrollUnitOneDot)
            {
                case ScrollUnitOneCharacter:
                    {
                        scrollUnit = ScrollUnit.OneCharacter;
                        break;
                    }
                case ScrollUnitOneDot:
                    {
                        scrollUnit = ScrollUnit.OneDot;
                        break;
                    }
            }

            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // The 0x0C mask can produce 0x0C, which has no constant. It falls to the default
                // branch together with 0x00 and becomes Japanese.
                switch (binaryData[0x00] & 0x0C)
                {
                    case MenuLanguageJapanese:
                    default:
                        {
                            languageOption = MenuLanguageOptions.Japanese;
                            break;
                        }
                    case MenuLanguageEnglish:
                        {
                            languageOption = MenuLanguageOptions.English;
                            break;
                        }
                    case MenuLanguageChinese:
                        {
                            languageOption = MenuLanguageOptions.Chinese;
                            break;
                        }
                }
            }

            // A low nibble with no matching constant, such as 0x00 or 0x0B, becomes 500 ms. A byte
            // written by GetBinaryData with always-on set still carries its speeds here.
            switch (binaryData[0x01] & 0x0F)
            {
                case ScrollSpeed500ms:
                default:
                    {
                        scrollSpeed = ScrollSpeed.Speed500ms;
                        break;
                    }
                case ScrollSpeed600ms:
                    {
                        scrollSpeed = ScrollSpeed.Speed600ms;
                        break;
                    }
                case ScrollSpeed700ms:
                    {
                        scrollSpeed = ScrollSpeed.Speed700ms;
                        break;
                    }
                case ScrollSpeed800ms:
                    {
                        scrollSpeed = ScrollSpeed.Speed800ms;
                        break;
                    }
                case ScrollSpeed900ms:
                    {
                        scrollSpeed = ScrollSpeed.Speed900ms;
                        break;
                    }
                case ScrollSpeed1000ms:
                    {
                        scrollSpeed = ScrollSpeed.Speed1000ms;
                        break;
                    }

            }

            // Blink speed works the same way: a high nibble such as 0x00 or 0xF0 becomes 500 ms.
            switch (binaryData[0x01] & 0xF0)
            {
                case BlinkSpeed500ms:
                default:
                    {
                        blinkSpeed = BlinkSpeed.Speed500ms;
                        break;
                    }
                case BlinkSpeed600ms:
                    {
                        blinkSpeed = BlinkSpeed.Speed600ms;
                        break;
                    }
                case BlinkSpeed700ms:
                    {
                        blinkSpeed = BlinkSpeed.Speed700ms;
                        break;
                    }
                case BlinkSpeed800ms:
                    {
                        blinkSpeed = BlinkSpeed.Speed800ms;
                        break;
                    }
                case BlinkSpeed900ms:
                    {
                        blinkSpeed = BlinkSpeed.Speed900ms;
                        break;
                    }
                case BlinkSpeed1000ms:
                    {
                        blinkSpeed = BlinkSpeed.Speed1000ms;
                        break;
                    }
            }

            // A zero 16-bit value means always-on, and this check does not depend on byte order.
            // In that case backLightSettings is left alone, so an earlier timeout is kept.
            if (BitConverter.ToInt16(binaryData, backLightSettingsOffset) == 0)
            {
                IsAlwaysOnChecked = true;
            }
            else
            {
                IsAlwaysOnChecked = false;
                // Copies into the existing array instead of replacing it, so that array must hold
                // at least two bytes.
                Array.Copy(binaryData, 0x02, backLightSettings, 0, 0x02);
            }

        }

    }
}
