/*
 * Drives several tabs of a settings dialog. Each class wraps an interface that exposes one tab's
 * controls. Most classes fill that tab's combo boxes with localized strings from the shared XML
 * resource manager, and the event handlers respond to check-box and combo-box changes by enabling,
 * showing or prefilling related controls. A class is built with its tab interface, its Set...Tab
 * method fills the lists, and the handlers then read the current control state on every event
 * instead of keeping their own. Several branches depend on the global PLC type, and some
 * index-based logic relies on the order in which the setup methods add items.
 */
using System;
using DevComponents.DotNetBar;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    #region Email Settings

    /// <summary>
    /// Handles the e-mail settings tab: SMTP port defaults, account fields, the data-register
    /// option and the character set, encoding and separator combos.
    /// </summary>
    public class FASEmailSettingsTabCode
    {
        /// <summary>
        /// Every handler reads and writes controls only through this interface, so it must be set
        /// by the constructor before any event fires.
        /// </summary>
        IFASEmailSettingsTab fasEmailSettingsTab;
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// This default instance is replaced by the provider passed to the constructor, and only
        /// that provider is used to convert the typed data-register text.
        /// </summary>
        ITagProvider tagManager = new TagProvider();

        public FASEmailSettingsTabCode(IFASEmailSettingsTab objEmailSettingsTab, ITagProvider tagManagerProvider)
        {
            this.fasEmailSettingsTab = objEmailSettingsTab;
            this.tagManager = tagManagerProvider;
        }

        public void chkUseAuthentication_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // Picks the well-known SMTP ports: 587 (submission) when authentication is on, 25
            // otherwise. This handler ignores the SSL box, unlike
            // chkSSLandAuthentication_CheckedChanged.
            fasEmailSettingsTab.NudSMTPServerPort.Value = fasEmailSettingsTab.ChkUseAuthentication.Checked ? 587 : 25;
            // The account name and password label/text pairs are enabled exactly when
            // authentication is checked, so credentials can only be edited with authentication on.
            fasEmailSettingsTab.LblAccountName.Enabled = fasEmailSettingsTab.TxtAccountName.Enabled = fasEmailSettingsTab.ChkUseAuthentication.Checked;
            fasEmailSettingsTab.LblAccountPassword.Enabled = fasEmailSettingsTab.TxtAccountPassword.Enabled = fasEmailSettingsTab.ChkUseAuthentication.Checked;
        }

        /// <summary>
        /// Shared handler for the SSL and authentication boxes. SSL takes priority over
        /// authentication when choosing the port, so checking both gives 465.
        /// </summary>
        public void chkSSLandAuthentication_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // SSL is checked default port is to 465.
            if (fasEmailSettingsTab.ChkSSL.Checked)
            {
                fasEmailSettingsTab.NudSMTPServerPort.Value = 465;
            }
            // SSL is unchecked and Authentication is checked default port is to 587.
            else if (fasEmailSettingsTab.ChkUseAuthentication.Checked)
            {
                fasEmailSettingsTab.NudSMTPServerPort.Value = 587;
            }
            // SSL and Authentication both are unchecked default port is to 25.
            else
            {
                fasEmailSettingsTab.NudSMTPServerPort.Value = 25;
            }
            // The account fields follow only the authentication box, whatever the SSL state, so
            // they stay in step with the port choice above.
            fasEmailSettingsTab.LblAccountName.Enabled = fasEmailSettingsTab.TxtAccountName.Enabled = fasEmailSettingsTab.ChkUseAuthentication.Checked;
            fasEmailSettingsTab.LblAccountPassword.Enabled = fasEmailSettingsTab.TxtAccountPassword.Enabled = fasEmailSettingsTab.ChkUseAuthentication.Checked;

        }

        public void chkUseDRForEMailSettings_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // Toggling the option always clears the register text and the range label, so a stale
            // range from an earlier entry is never shown.
            fasEmailSettingsTab.TxtDataRegisterForEMail.Enabled = fasEmailSettingsTab.ChkDRforConfiguringEmailSettings.Checked;
            fasEmailSettingsTab.TxtDataRegisterForEMail.Text = string.Empty;
            fasEmailSettingsTab.LblDataRegisterRangeForEMail.Visible = fasEmailSettingsTab.ChkDRforConfiguringEmailSettings.Checked;
            fasEmailSettingsTab.LblDataRegisterRangeForEMail.Text = string.Empty;
        }

        /// <summary>
        /// Validates the typed data register and, when it is usable, shows the block of registers
        /// the e-mail settings will occupy.
        /// </summary>
        public void txtUseDRForEMailSettings_TextChanged(Object sender, EventArgs e)
        {
            // Only the register text box is handled. For any other sender the label text is
            // cleared but its visibility is left as it was.
            if (sender == fasEmailSettingsTab.TxtDataRegisterForEMail)
            {
                TagValidator tagValidator = TagValidator.Instance;
                // The raw text is passed through the tag provider first, so a value typed in
                // another form is checked in its converted allocation-number form.
                String str = HelperFunctions.ConvertAllocationNumber(tagManager, fasEmailSettingsTab.TxtDataRegisterForEMail.Text);
                // All three checks must pass: the conversion gives a non-empty string, it is a
                // valid allocation number, and its prefix is a data-register operand type.
                // Otherwise the label is hidden and cleared.
                if (!String.IsNullOrEmpty(str) && GlobalFunctions.IsValidAllocationNumber(str) && GlobalFunctions.IsDataRegister(GlobalFunctions.GetOperandTypeFromPrefix(str)))
                {
                    String rangeText = xmlResourceManager.GetMLString("DR_ALLOCATION_RANGE_0", "D{0} - D{1}");
                    int num = GlobalFunctions.GetAllocationNumberValue(str);
                    // The block length depends on the PLC type: 108 registers for FC6A types, 107
                    // for others.
                    uint dataTypeLength = Convert.ToUInt32(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) ? 108 : 107);

                    // Both ends are padded to four digits. For example, a start of 100 on an FC6A
                    // type gives 100 + 108 - 1 = 207, shown as "D0100 - D0207"; on other types the
                    // end is D0206.
                    rangeText = string.Format(rangeText, (num).ToString("0000"), (num + dataTypeLength - 1).ToString("0000"));
                    // XD operands are accepted by the earlier checks, but the range label stays
                    // hidden for them.
                    if (GlobalFunctions.GetOperandTypeFromAllocationNumber(str.Trim().ToString()) == EnumOperandTypes.XD)
                    {
                        fasEmailSettingsTab.LblDataRegisterRangeForEMail.Visible = false;
                    }
                    else if (tagValidator.OperandRangeCheck(str, EnumDataTypes.NotSet, dataTypeLength))
                    {
                        fasEmailSettingsTab.LblDataRegisterRangeForEMail.Visible = true;
                        fasEmailSettingsTab.LblDataRegisterRangeForEMail.Text = rangeText;
                    }
                    else
                    {
                        fasEmailSettingsTab.LblDataRegisterRangeForEMail.Visible = false;
                        fasEmailSettingsTab.LblDataRegisterRangeForEMail.Text = string.Empty;
                    }
                }
                else
                {
                    fasEmailSettingsTab.LblDataRegisterRangeForEMail.Visible = false;
                    fasEmailSettingsTab.LblDataRegisterRangeForEMail.Text = string.Empty;
                }
            }
            else
            {
                fasEmailSettingsTab.LblDataRegisterRangeForEMail.Text = string.Empty;
            }
        }

        /// <summary>
        /// Updates the Encoding combo with the default values when Character combo selection changes
        /// For ASCII and Japanese-JIS, the encoding type default is None
        /// For others, default is Base64
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CmbCharacterSet_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Base64 is the default. None is chosen only for the ASCII and Japanese items. The
            // handler expects an item to be selected, because SelectedItem is converted to a
            // string without a null check.
            string encodingType = xmlResourceManager.GetMLString("EMAIL_ENCODING_BASE64");
            if (fasEmailSettingsTab.CmbCharacterSet.SelectedItem.ToString() == xmlResourceManager.GetMLString("EMAIL_CHAR_SET_ASCII") ||
               fasEmailSettingsTab.CmbCharacterSet.SelectedItem.ToString() == xmlResourceManager.GetMLString("EMAIL_CHAR_SET_JAPANESE"))
            {
                encodingType = xmlResourceManager.GetMLString("EMAIL_ENCODING_NONE");
            }
            // The assignment selects an existing item only because these are the same resource
            // strings that SetEmailSettingsTab adds to the encoding combo.
            fasEmailSettingsTab.CmbEncodingType.SelectedItem = encodingType;
        }

        public void CmbDecimalSymbol_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Pairs the lists by index, as SetEmailSettingsTab fills them. A period decimal symbol
            // (index 0) selects the comma separator (index 0), and a comma decimal symbol (index
            // 1) selects the semicolon (index 1), so the separator never equals the decimal
            // symbol.
            fasEmailSettingsTab.CmbSeperator.SelectedIndex = fasEmailSettingsTab.CmbDecimalSymbol.SelectedIndex;
        }

        /// <summary>
        /// Fills the four e-mail combos. The order of items matters, because the encoding and
        /// separator handlers select entries by text and by index.
        /// </summary>
        public void SetEmailSettingsTab()
        {
            string cmbItemOfEuropeanCharSet = xmlResourceManager.GetMLString("CHAR_SET_EUROPEAN");

            // FC6A types use a different resource key for the European character-set item. The
            // rest of the list is the same for all types.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                cmbItemOfEuropeanCharSet = xmlResourceManager.GetMLString("EMAIL_CHAR_SET_EUROPEAN");

            // ASCII and Japanese come first, and they are the two items that
            // CmbCharacterSet_SelectedIndexChanged maps to no encoding.
            string[] cmbCharacterSetItems = new string[] {xmlResourceManager.GetMLString("EMAIL_CHAR_SET_ASCII"),
                                                           xmlResourceManager.GetMLString("EMAIL_CHAR_SET_JAPANESE"),
                                                           xmlResourceManager.GetMLString("CHAR_SET_CHINESE"),
                                                           cmbItemOfEuropeanCharSet,
                                                           xmlResourceManager.GetMLString("EMAIL_CHAR_SET_UNICODE")};

            Utility.AddItemsToComboBox(fasEmailSettingsTab.CmbCharacterSet, cmbCharacterSetItems);

            string[] cmbEncodingTypeItems = new string[] {xmlResourceManager.GetMLString("EMAIL_ENCODING_NONE"),
                                                           xmlResourceManager.GetMLString("EMAIL_ENCODING_BASE64")};

            Utility.AddItemsToComboBox(fasEmailSettingsTab.CmbEncodingType, cmbEncodingTypeItems);

            string[] cmbDecimalSymbolitems = new string[] {xmlResourceManager.GetMLString("DECIMAL_SYMBOL_PERIOD"),
                                                            xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA")};

            Utility.AddItemsToComboBox(fasEmailSettingsTab.CmbDecimalSymbol, cmbDecimalSymbolitems);

            // The separator list is ordered comma then semicolon so that its indexes line up with
            // the decimal-symbol list (period, comma).
            string[] seperatorItems = new string[] {xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA"),
                                                     xmlResourceManager.GetMLString("SEPARATING_CHARACTER_SEMICOLON")};

            Utility.AddItemsToComboBox(fasEmailSettingsTab.CmbSeperator, seperatorItems);

        }

        public object symbolTableID { get; set; }
    }
    #endregion

    #region External Devices

    /// <summary>
    /// Fills the separating-character and decimal-symbol combos of the external-devices tab for the
    /// FT1A model family.
    /// </summary>
    public class FASExternalDevicesTabCodeForFT1A
    {
        IFASExternalDevicesTabForFT1A fasDialog;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        public FASExternalDevicesTabCodeForFT1A(IFASExternalDevicesTabForFT1A objDialog)
        {
            fasDialog = objDialog;
        }

        /// <summary>
        /// Sets External Devices Tab.
        /// </summary>
        public void SetExternalDevicesTab()
        {
            // Set settings for separating character and decimal symbol combo boxes in External Devices tab.
            string[] arrSeparatorCombo = new string[] {
                xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA"),
                xmlResourceManager.GetMLString("SEPARATING_CHARACTER_SEMICOLON")};

            // These use the same items in the same order as the e-mail tab (separator: comma,
            // semicolon; decimal: period, comma), so index 0 and 1 mean the same pairings. This
            // class has no handler that syncs them.
            string[] arrDecimalSymol = new string[] {
                xmlResourceManager.GetMLString("DECIMAL_SYMBOL_PERIOD"),
                xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA")};

            Utility.AddItemsToComboBox(fasDialog.CmbSeparatingCharacter, arrSeparatorCombo);
            Utility.AddItemsToComboBox(fasDialog.CmbDecimalSymbol, arrDecimalSymol);
        }
    }

    #endregion

    #region LCD Settings
    /// <summary>
    /// Fills the LCD message combos and, depending on PLC type and program kind, adds the language
    /// options or shows or hides the ladder-program settings.
    /// </summary>
    public class FASLCDSettingsTabCode
    {
        IFASLCDSettingsTab fasDialog;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        public FASLCDSettingsTabCode(IFASLCDSettingsTab objDialog)
        {
            fasDialog = objDialog;
        }

        /// <summary>
        /// Sets LCD Settings Tab.
        /// </summary>
        public void SetLCDSettingsTab()
        {
            // Set settings for Character Set combo box in LCD settings tab.
            string[] arrMSGCharacterSetItems = new string[] {xmlResourceManager.GetMLString("EMAIL_CHAR_SET_EUROPEAN"),
                                                               xmlResourceManager.GetMLString("CHAR_SET_JAPANESE"),
                                                               xmlResourceManager.GetMLString("CHAR_SET_CHINESE"),
                                                                xmlResourceManager.GetMLString("CHAR_SET_CYRILLIC") };


            // Set settings for Scroll unit combo box in LCD settings tab.
            string[] arrMSGScrollUnit = new string[] {xmlResourceManager.GetMLString("ONE_CHARACTER_0"),
                                                       xmlResourceManager.GetMLString("ONE_DOT_0")};

            // The language options (Japanese, English, Chinese) fall back to the given English
            // words when the resource key is missing, and they are added only for FC6A brick
            // types.
            string[] arrLCDTabOptions = new string[] {xmlResourceManager.GetMLString
                ("MENU_LANGUAGE_COMB_ITEM_JP","Japanese"),

            xmlResourceManager.GetMLString("MENU_LANGUAGE_COMB_ITEM_EN","English"),

            xmlResourceManager.GetMLString("MENU_LANGUAGE_COMB_ITEM_CH","Chinese")};

            // Set settings for Scroll Speed combo box in LCD settings tab.
            string itemStr500ms = xmlResourceManager.GetMLString("500_MS_0");
            // The six speed strings run from 500 to 1000 ms in 100 ms steps. Scroll speed and
            // blink speed get the same items in the same order, so an index means the same speed
            // in both combos.
            string itemStr600ms = xmlResourceManager.GetMLString("600_MS_0");
            string itemStr700ms = xmlResourceManager.GetMLString("700_MS_0");
            string itemStr800ms = xmlResourceManager.GetMLString("800_MS_0");
            string itemStr900ms = xmlResourceManager.GetMLString("900_MS_0");
            string itemStr1000ms = xmlResourceManager.GetMLString("1000_MS_0");

            string[] arrMSGScrollSpeed = new string[] {itemStr500ms,
                                                         itemStr600ms,
                                                         itemStr700ms,
                                                         itemStr800ms,
                                                         itemStr900ms,
                                                         itemStr1000ms};

            // Set settings for Blink Speed combo box in LCD settings tab.
            string[] arrMSGBlinkSpeed = new string[] {itemStr500ms,
                                                        itemStr600ms,
                                                        itemStr700ms,
                                                        itemStr800ms,
                                                        itemStr900ms,
                                                        itemStr1000ms};

            Utility.AddItemsToComboBox(fasDialog.CmbMSGCharacterSet, arrMSGCharacterSetItems);
            Utility.AddItemsToComboBox(fasDialog.CmbMSGScrollUnit, arrMSGScrollUnit);
            Utility.AddItemsToComboBox(fasDialog.CmbMSGScrollSpeed, arrMSGScrollSpeed);
            Utility.AddItemsToComboBox(fasDialog.CmbMSGBlinkSpeed, arrMSGBlinkSpeed);


            // Brick types get the language combo filled. Every other type goes to the
            // ladder-settings branch below, so exactly one of the two branches applies.
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
            {
                Utility.AddItemsToComboBox(fasDialog.CmbLCDTabOptions, arrLCDTabOptions);
            }

            if (!GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
            {
                // For FBD programs the ladder monitoring controls are hidden, and for other
                // programs they are shown. On brick types their visibility is left untouched.
                if (GlobalFunctions.IsFBDProgram())
                    ShowHideLadderProgramSettings(false);

                else
                    ShowHideLadderProgramSettings(true);

            }
        }

        /// <summary>
        /// Shows or hides the Ladder Program settings.
        /// </summary>
        /// <param name="visible">Boolean value for visibility of Ladder Program settings.</param>
        private void ShowHideLadderProgramSettings(bool visible)
        {
            // The label, its container and the monitor-mode check box are switched together, so
            // none of them is left visible without the others.
            fasDialog.LadderProgramEditingMonitoring.Visible = visible;
            fasDialog.LadderProgramEditingMonitoringContainer.Visible = visible;
            fasDialog.CheckBoxEnableLadMonitorMode.Visible = visible;
        }
    }
    #endregion

    #region Network Management

    /// <summary>
    /// Handles the SNTP part of the network-management tab: enabling its controls and filling the
    /// adjustment day, time, time-zone and cycle lists.
    /// </summary>
    public class FASNetworkManagementTabCode
    {
        IFASNetworkManagementTab fasNetworkManagementTab;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        public FASNetworkManagementTabCode(IFASNetworkManagementTab objNetworkManagementTab)
        {
            fasNetworkManagementTab = objNetworkManagementTab;
        }

        /// <summary>
        /// Enables the SNTP controls from the enable box. Brick types also get address-source and
        /// acquisition controls, and the handler ends by refreshing the adjustment-time controls.
        /// </summary>
        public void chkEnableSntpAdjustment_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            fasNetworkManagementTab.LblSntpServerName.Enabled = fasNetworkManagementTab.TxtSntpServerName.Enabled = fasNetworkManagementTab.ChkEnableSntpAdjustment.Checked;
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
            {
                // On brick types, the auto-acquisition, IP-address and host-name boxes are usable
                // only while SNTP is enabled.
                fasNetworkManagementTab.ChkAutoAcqusition.Enabled = fasNetworkManagementTab.ChkIpAddress.Enabled = fasNetworkManagementTab.ChkHostName.Enabled = fasNetworkManagementTab.ChkEnableSntpAdjustment.Checked;

                if (fasNetworkManagementTab.ChkEnableSntpAdjustment.Checked)
                {
                    // The server is given either by IP address or by host name. For example, with
                    // SNTP on and the IP box checked, the address field is enabled and the
                    // host-name field is disabled.
                    fasNetworkManagementTab.TxtIPAddressManagment.Enabled = fasNetworkManagementTab.ChkIpAddress.Checked;
                    fasNetworkManagementTab.TxtHostName.Enabled = !fasNetworkManagementTab.TxtIPAddressManagment.Enabled;
                    // Without auto acquisition, both the cycle and power-on boxes are disabled,
                    // and the cycle combo keeps whatever enabled state it had.
                    if (!fasNetworkManagementTab.ChkAutoAcqusition.Checked)
                    {
                        fasNetworkManagementTab.ChkCycle.Enabled = false;
                        fasNetworkManagementTab.ChkPowerOn.Enabled = false;
                    }
                    else
                    {
                        fasNetworkManagementTab.ChkCycle.Enabled = fasNetworkManagementTab.ChkPowerOn.Enabled = fasNetworkManagementTab.ChkAutoAcqusition.Checked;
                        fasNetworkManagementTab.CmbCycle.Enabled = fasNetworkManagementTab.ChkCycle.Checked;
                    }
                }
                else
                {
                    // With SNTP off, every brick-only address and acquisition control is disabled,
                    // including the cycle combo.
                    fasNetworkManagementTab.TxtIPAddressManagment.Enabled = fasNetworkManagementTab.TxtHostName.Enabled = fasNetworkManagementTab.ChkEnableSntpAdjustment.Checked;
                    fasNetworkManagementTab.CmbCycle.Enabled = fasNetworkManagementTab.ChkCycle.Enabled = fasNetworkManagementTab.ChkPowerOn.Enabled = fasNetworkManagementTab.ChkAutoAcqusition.Enabled = fasNetworkManagementTab.ChkEnableSntpAdjustment.Checked;
                }
            }
            // Enable SNTP should only effect the "SNTP Server" port text box and port number label
            fasNetworkManagementTab.LblSNTPServerPort.Enabled = fasNetworkManagementTab.NudSNTPServerPort.Enabled = fasNetworkManagementTab.ChkEnableSntpAdjustment.Checked;

            fasNetworkManagementTab.LblSntpAutoAdjustment.Enabled = fasNetworkManagementTab.CmbSntpAdjustDate.Enabled = fasNetworkManagementTab.ChkEnableSntpAdjustment.Checked;
            fasNetworkManagementTab.LblSntpTimezone.Enabled = fasNetworkManagementTab.CmbSntpTimezone.Enabled = fasNetworkManagementTab.ChkEnableSntpAdjustment.Checked;

            // The adjustment-time controls depend on both the enable box and the day combo, so
            // they are refreshed here whenever the enable box changes.
            cmbSntpAdjustDate_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Event Handler for Auto Adjustment comboBox index change event.
        /// This event handler enables or disables the label and timing comboBox.
        /// </summary>
        public void cmbSntpAdjustDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the start-up entry added first by SetNetworkManagementTab, which needs no
            // time of day. The time combo is enabled only when SNTP is on and an everyday or
            // weekday entry is chosen.
            if (fasNetworkManagementTab.ChkEnableSntpAdjustment.Checked && fasNetworkManagementTab.CmbSntpAdjustDate.SelectedIndex != 0)
            {
                fasNetworkManagementTab.LblSntpAutoAdjustmentAt.Enabled = true;
                fasNetworkManagementTab.CmbSntpAdjustTime.Enabled = true;
            }
            else
            {
                fasNetworkManagementTab.LblSntpAutoAdjustmentAt.Enabled = false;
                fasNetworkManagementTab.CmbSntpAdjustTime.Enabled = false;
            }
        }

        /// <summary>
        /// Sets Network Management Tab.
        /// </summary>
        public void SetNetworkManagementTab()
        {
            // Sets the SNTP Auto Adjustment combo box items.
            string[] cmbSntpAdjustDateItems = new string[] {
                xmlResourceManager.GetMLString("SNTP_START_UP"),
                xmlResourceManager.GetMLString("SNTP_EVERY_DAY"),
                xmlResourceManager.GetMLString("SNTP_EVERY_SUNDAY"),
                xmlResourceManager.GetMLString("SNTP_EVERY_MONDAY"),
                xmlResourceManager.GetMLString("SNTP_EVERY_TUESDAY"),
                xmlResourceManager.GetMLString("SNTP_EVERY_WEDNESDAY"),
                xmlResourceManager.GetMLString("SNTP_EVERY_THURSDAY"),
                xmlResourceManager.GetMLString("SNTP_EVERY_FRIDAY"),
                xmlResourceManager.GetMLString("SNTP_EVERY_SATURDAY")
                };

            // The day items must keep start-up at index 0 for the check in
            // cmbSntpAdjustDate_SelectedIndexChanged. After it come every day, then Sunday through
            // Saturday.
            Utility.AddItemsToComboBox(fasNetworkManagementTab.CmbSntpAdjustDate, cmbSntpAdjustDateItems);

            // Sets the SNTP Auto Adjustment time
            var windLdrOptionsData = WindLDROptionsData.Instance;
            string dateFormat = string.Empty;
            // The time list follows the system clock format. Hour 13 appears as "01:00 PM" (with
            // the culture's designator) in 12-hour mode and as "13:00" otherwise.
            if (GlobalFunctions.GetSystemTimeFormat() == "12 hour")
            {
                dateFormat = "hh:mm tt";
            }
            else
            {
                dateFormat = "HH:mm";
            }
            // Adds 24 whole-hour entries, index 0 being midnight. The fixed date only supplies a
            // valid DateTime; just the hour is formatted.
            for (int hourCount = 0; hourCount < 24; hourCount++)
            {
                DateTime dt = new DateTime(2010, 8, 5, hourCount, 0, 0);
                string tempStr = dt.ToString(dateFormat);
                fasNetworkManagementTab.CmbSntpAdjustTime.Items.Add(tempStr);
            }

            // On PLC types that support it, an extra first entry uses the calendar-and-clock time
            // zone. The combo is widened to the measured width of that text plus 25 pixels so the
            // entry fits.
            if (GlobalFunctions.IsEnableTimeZoneSettingsOnCalendarClock(GlobalFunctions.PLCType))
            {
                fasNetworkManagementTab.CmbSntpTimezone.Items.Add(XMLResourceManager.Default.GetMLString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0"));
                fasNetworkManagementTab.CmbSntpTimezone.Width = (int)fasNetworkManagementTab.CmbSntpTimezone.CreateGraphics().MeasureString(XMLResourceManager.Default.GetMLString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0"), fasNetworkManagementTab.CmbSntpTimezone.Font).Width + 25;
            }

            if (GlobalFunctions.IsUsedUTCFormat(GlobalFunctions.PLCType))
            {
                // The UTC list runs from +14 down to +0 (15 entries) and then -1 to -12 (12
                // entries), 27 items in all, after the optional entry above.
                for (int hourCount = 14; 0 <= hourCount; --hourCount)
                {
                    fasNetworkManagementTab.CmbSntpTimezone.Items.Add(string.Format(XMLResourceManager.Default.GetMLString("UTC_0"), "+" + hourCount));
                }

                for (int hourCount = 1; hourCount <= 12; ++hourCount)
                {
                    fasNetworkManagementTab.CmbSntpTimezone.Items.Add(string.Format(XMLResourceManager.Default.GetMLString("UTC_0"), "-" + (hourCount)));
                }
            }
            else
            {
                // The GMT list runs upward from -12 to +13, 26 items. A negative hour already
                // formats with its sign, so -5 gives "GMT-05:00", while 5 needs the explicit plus
                // sign and gives "GMT+05:00". Indexes therefore mean different offsets in the two
                // formats.
                for (int hourCount = -12; hourCount <= 13; hourCount++)
                {
                    string tempStr;
                    if (hourCount < 0)
                        tempStr = "GMT" + hourCount.ToString("D2") + ":00";
                    else
                        tempStr = "GMT+" + hourCount.ToString("D2") + ":00";

                    fasNetworkManagementTab.CmbSntpTimezone.Items.Add(tempStr);
                }
            }

            // The cycle list is filled only when the tab exposes a cycle combo. The brick-only
            // branch of the enable handler is the one that uses it.
            if (fasNetworkManagementTab.CmbCycle != null)
            {
                string[] cmbCycleItems = new string[] {
                    xmlResourceManager.GetMLString("EVERY_TEN_MINUTES_0"),
                    xmlResourceManager.GetMLString("EVERY_HOUR_0"),
                    xmlResourceManager.GetMLString("EVERY_DAY_0"),
                    xmlResourceManager.GetMLString("EVERY_WEEK_0"),
                    xmlResourceManager.GetMLString("EVERY_30_DAYS_0")
                    };

                Utility.AddItemsToComboBox(fasNetworkManagementTab.CmbCycle, cmbCycleItems);
            }
        }
    }
    #endregion

    #region Network Settings

    /// <summary>
    /// Handles the network-settings tab: the IP address mode decides which address fields and which
    /// DNS modes can be used.
    /// </summary>
    public class FASNetworkSettingsTabCode
    {
        IFASNetworkSettingsTab fasNetworkSettingsTab;

        public FASNetworkSettingsTabCode(IFASNetworkSettingsTab objNetworkSettingsTab)
        {
            this.fasNetworkSettingsTab = objNetworkSettingsTab;
        }

        public void chkIpAddress_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // The IP address, subnet mask and default gateway pairs are editable only in manual
            // mode.
            fasNetworkSettingsTab.LblIpAddress.Enabled = fasNetworkSettingsTab.TxtIPAddress.Enabled = fasNetworkSettingsTab.ChkIpAddressManual.Checked;
            fasNetworkSettingsTab.LblSubnetMask.Enabled = fasNetworkSettingsTab.TxtSubnetMask.Enabled = fasNetworkSettingsTab.ChkIpAddressManual.Checked;
            fasNetworkSettingsTab.LblDefaultGateway.Enabled = fasNetworkSettingsTab.TxtDefaultGateway.Enabled = fasNetworkSettingsTab.ChkIpAddressManual.Checked;

            // Each IP mode forces a matching DNS mode and disables the others: data-register IP
            // gives data-register DNS, manual IP gives manual DNS, and any other IP mode gives
            // automatic DNS.
            if (fasNetworkSettingsTab.ChkIpAddressDR.Checked)
            {
                fasNetworkSettingsTab.ChkDnsAuto.Enabled = false;
                fasNetworkSettingsTab.ChkDnsDR.Enabled = true;
                fasNetworkSettingsTab.ChkDnsManual.Enabled = false;
                fasNetworkSettingsTab.ChkDnsDR.Checked = true;
            }
            else if (fasNetworkSettingsTab.ChkIpAddressManual.Checked)
            {
                fasNetworkSettingsTab.ChkDnsAuto.Enabled = false;
                fasNetworkSettingsTab.ChkDnsDR.Enabled = false;
                fasNetworkSettingsTab.ChkDnsManual.Enabled = true;
                fasNetworkSettingsTab.ChkDnsManual.Checked = true;
            }
            else
            {
                fasNetworkSettingsTab.ChkDnsAuto.Enabled = true;
                fasNetworkSettingsTab.ChkDnsAuto.Checked = true;
                fasNetworkSettingsTab.ChkDnsDR.Enabled = false;
                fasNetworkSettingsTab.ChkDnsManual.Enabled = false;
            }
        }

        public void chkDns_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // Only manual DNS makes the primary and secondary server fields editable. The
            // automatic and data-register modes leave them disabled.
            fasNetworkSettingsTab.LblPrimaryDns.Enabled = fasNetworkSettingsTab.TxtPrimaryDns.Enabled = fasNetworkSettingsTab.ChkDnsManual.Checked;
            fasNetworkSettingsTab.LblSecondaryDns.Enabled = fasNetworkSettingsTab.TxtSecondaryDns.Enabled = fasNetworkSettingsTab.ChkDnsManual.Checked;
        }

        public void SetNetworkSettingsTab()
        {
        }
    }
    #endregion
}
