/*
 * Static helpers for TLS/SSL property dialogs: they import and export certificate and private key
 * bytes through Windows Forms file dialogs, turn DER conversion error codes into localized
 * messages, check text typed for certificate fields, IP addresses and host names, format dates by
 * the UI language and make random serial numbers. An import picks a path with SelectFileToOpen,
 * converts the file with TLSCryptographyHelper, then hands the bytes to the caller's callback or
 * shows an error. An export picks a path with SelectFileToSave, then writes through
 * FileExportCertificateOrPrivateKeyFile, which adds the required extension with CheckExtension.
 * The class holds no fields; the only shared state read is the WindLDROptionsData singleton.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WLRNV4CommonDialog.Functions;
using WLRNV4CommonDialog.SSLTLS;

namespace WindLDR.DialogManager
{
    #region Public Static Class

    /// <summary>
    /// Helper functions for TLS/SSL Properties
    /// </summary>
    public static class TLSSSLHelperFunctions
    {
        #region Public Static Methods

        /// <summary>
        /// Check extension
        /// </summary>
        /// <param name="filePath">file path</param>
        /// <param name="ext">extension</param>
        /// <returns>path with extension</returns>
        public static string CheckExtension(string filePath, string ext)
        {
            // The path comes back unchanged when its extension already matches. Only the file's
            // extension is lowercased, so only a lowercase ext such as ".crt" can match:
            // "cert.CRT" stays as is, while "cert.pem" becomes "cert.pem.crt".
            string path = filePath;
            if (Path.GetExtension(filePath).ToLowerInvariant() != ext)
            {
                string checkPath = filePath + ext;
                // The extension is added only if the result stays under 260 characters. For
                // example, a 257-character path plus ".crt" is 261, so the path is returned
                // without the extension.
                if (checkPath.Length < 260)
                {
                    path = checkPath;
                }
            }

            return path;
        }

        /// <summary>
        /// Select file for importing
        /// </summary>
        /// <param name="filename">file path</param>
        /// <param name="filter">filter setting</param>
        /// <returns>True if an item is selected</returns>
        public static DialogResult SelectFileToOpen(out string filename, string filter)
        {
            // Assigned first so the out parameter holds an empty string on every exit that doesn't
            // reach OK, including cancel and exceptions.
            filename = string.Empty;
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.CheckFileExists = true;
                    ofd.CheckPathExists = true;
                    ofd.Filter = filter;

                    DialogResult dr = ofd.ShowDialog();
                    // Any result other than OK, such as Cancel, is passed back to the caller as it
                    // is, and filename stays empty.
                    if (dr != DialogResult.OK)
                        return dr;

                    filename = ofd.FileName;
                }
            }
            catch
            {
                // Any exception while creating or showing the dialog is reported as Cancel, so
                // callers handle it the same way as a user cancel.
                return DialogResult.Cancel;
            }

            return DialogResult.OK;
        }

        /// <summary>
        /// Select file path to save
        /// </summary>
        /// <param name="filename">file path</param>
        /// <param name="filter">filter setting</param>
        /// <returns>True if a file name is specified</returns>
        public static DialogResult SelectFileToSave(ref string filename, string filter)
        {
            DialogResult result = DialogResult.None;
            // The loop exists only to show the dialog again after a PathTooLongException warning.
            // Every other outcome ends it with break.
            while (true)
            {
                try
                {
                    using (SaveFileDialog sfd = new SaveFileDialog())
                    {
                        // The dialog adds no extension. Export callers add it later through
                        // CheckExtension, based on the file type they write.
                        sfd.AddExtension = false;
                        sfd.CheckFileExists = false;
                        sfd.CheckPathExists = true;
                        // On entry, filename seeds the dialog. It is overwritten only when the
                        // user confirms with OK; otherwise the caller's value stays.
                        sfd.FileName = filename;
                        sfd.Filter = filter;

                        DialogResult dr = sfd.ShowDialog();
                        if (DialogResult.OK == dr)
                        {
                            filename = sfd.FileName;
                        }

                        result = dr;
                        break;
                    }
                }
                catch (PathTooLongException ptle)
                {
                    // The exception text is shown as a warning. The loop then reopens the dialog
                    // with the same initial file name.
                    System.Windows.Forms.MessageBox.Show(ptle.Message, string.Empty,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch
                {
                    // Any other exception ends the loop and is reported as Cancel.
                    result = DialogResult.Cancel;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Execute open file dialog and import cetificate file
        /// </summary>
        /// <param name="importOKAction">Action to execute when completed import</param>
        public static void FileImportCertificate(Action<byte[]> importOKAction)
        {
            byte[] buffer;
            string path;

            // Each localized entry is a "description|pattern" pair. Joining three of them with '|'
            // gives the dialog three filter choices. The second argument of GetMLString is the
            // text used as the default.
            string openFileFilter = string.Format(@"{0}|{1}|{2}",
                                              XMLResourceManager.Default.GetMLString("FILE_TYPE_CERTIFICATE", "Certificate (*.crt, *.pem)|*.crt; *.pem"),
                                              XMLResourceManager.Default.GetMLString("FILE_TYPE_CERTIFICATE_DER", "Certificate (*.der)|*.der"),
                                              XMLResourceManager.Default.GetMLString("ALL_FILES", "All Files (*.*) | *.*"));
            if (DialogResult.OK == TLSSSLHelperFunctions.SelectFileToOpen(out path, openFileFilter))
            {
                // The chosen file is converted to DER bytes. The buffer goes to the callback only
                // when the result is NoError, so the callback never sees a failed conversion.
                EnumDERConvertErrorType errorType = TLSCryptographyHelper.ConvertToDERForCertificateFile(path, out buffer);
                if (errorType == EnumDERConvertErrorType.NoError)
                {
                    importOKAction(buffer);
                }
                else
                {
                    // Certificate import passes defaultMaxPrivateKeySize only to fill the message
                    // placeholder. That placeholder appears only in the KeyLengthInvalid text.
                    MessageBox.Show(GetErrorMessageForTLSCyptographyHelper(errorType, TLSCryptographyHelper.defaultMaxPrivateKeySize),
                                XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Execute save file dialog and export cetificate file
        /// </summary>
        /// <param name="exportByteArray">byte string to export</param>
        /// <param name="defaultFileName">default file name</param>
        public static void FileExportCertificate(byte[] exportByteArray, string defaultFileName = "")
        {
            // defaultFileName seeds the save dialog. SelectFileToSave replaces path only when the
            // user confirms.
            string path = defaultFileName;

            string openFileFilter = string.Format(@"{0}|{1}",
                                              XMLResourceManager.Default.GetMLString("FILE_TYPE_CERTIFICATE_1", "Certificate (*.crt)|*.crt"),
                                              XMLResourceManager.Default.GetMLString("ALL_FILES", "All Files (*.*) | *.*"));
            if (DialogResult.OK == TLSSSLHelperFunctions.SelectFileToSave(ref path, openFileFilter))
            {
                // ".crt" is added whatever filter was chosen. Choosing All Files and typing
                // "server.pem" writes "server.pem.crt".
                if (!FileExportCertificateOrPrivateKeyFile(path, ".crt", exportByteArray))
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("FILE_EXPORT_FAILED", @"Failed to save the file."),
                                XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Execute open file dialog and import private key file
        /// </summary>
        /// <param name="importOKAction">Action to execute when completed import</param>
        /// <param name="maxPrivateKeySize">Max key size</param>
        public static void FileImportPrivateKey(Action<byte[]> importOKAction, int maxPrivateKeySize)
        {
            byte[] buffer;
            string path;

            string openFileFilter = string.Format(@"{0}|{1}|{2}",
                                              XMLResourceManager.Default.GetMLString("FILE_TYPE_PRIVATEKEY", "Private Key (*.key, *.pem)|*.key; *.pem"),
                                              XMLResourceManager.Default.GetMLString("FILE_TYPE_PRIVATEKEY_DER", "Private Key (*.der)|*.der"),
                                              XMLResourceManager.Default.GetMLString("ALL_FILES", "All Files (*.*) | *.*"));
            if (DialogResult.OK == TLSSSLHelperFunctions.SelectFileToOpen(out path, openFileFilter))
            {
                // Unlike certificate import, the caller's key size limit is passed both to the
                // conversion and to the error message, so the text names the same limit that was
                // checked.
                EnumDERConvertErrorType errorType = TLSCryptographyHelper.ConvertToDERForPrivateKeyFile(path, out buffer, maxPrivateKeySize);
                if (errorType == EnumDERConvertErrorType.NoError)
                {
                    importOKAction(buffer);
                }
                else
                {
                    MessageBox.Show(GetErrorMessageForTLSCyptographyHelper(errorType, maxPrivateKeySize),
                                XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Execute save file dialog and export private key file
        /// </summary>
        /// <param name="exportByteArray">byte string to export</param>
        /// <param name="defaultFileName">default file name</param>
        public static void FileExportPrivateKey(byte[] exportByteArray, string defaultFileName = "")
        {
            string path = defaultFileName;

            string openFileFilter = string.Format(@"{0}|{1}",
                                            XMLResourceManager.Default.GetMLString("FILE_TYPE_PRIVATEKEY_DER", "Private Key (*.der)|*.der"),
                                            XMLResourceManager.Default.GetMLString("ALL_FILES", "All Files (*.*) | *.*"));
            if (DialogResult.OK == TLSSSLHelperFunctions.SelectFileToSave(ref path, openFileFilter))
            {
                // Private keys are written with ".der" added when it is missing, so "key" becomes
                // "key.der".
                if (!FileExportCertificateOrPrivateKeyFile(path, ".der", exportByteArray))
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("FILE_EXPORT_FAILED", @"Failed to save the file."),
                                XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Get error messages for TLSCyptographyHelper
        /// </summary>
        /// <param name="errorType">error type</param>
        /// <param name="maxPrivateKeySize">Max key size</param>
        /// <returns>error message</returns>
        public static string GetErrorMessageForTLSCyptographyHelper(EnumDERConvertErrorType errorType, int maxPrivateKeySize)
        {
            string message;
            // Three error codes map to localized text; NoError and any other value give an empty
            // string. CanNotBinaryReadFile is reported with the certificate-size text.
            switch (errorType)
            {
                case EnumDERConvertErrorType.CanNotBinaryReadFile:
                    message = XMLResourceManager.Default.GetMLString("MQTT_ERROR_INVALID_SIZE_OF_CERTIFICATE_0",
                                                 @"Size of the certificate exceeds 2K bytes.");
                    break;
                case EnumDERConvertErrorType.Pemerr:
                    message = XMLResourceManager.Default.GetMLString("MQTT_ERROR_INVALID_PEM_0", @"File format is invalid.");
                    break;
                case EnumDERConvertErrorType.KeyLengthInvalid:
                    // maxPrivateKeySize fills {0}: for 2048 the default text reads "Key length of
                    // the private key exceeds 2048 bits."
                    message = string.Format(XMLResourceManager.Default.GetMLString("MQTT_ERROR_INVALID_KEY_LENGTH_0",
                                                      @"Key length of the private key exceeds {0} bits."), maxPrivateKeySize);
                    break;
                case EnumDERConvertErrorType.NoError:
                default:
                    message = string.Empty;
                    break;
            }

            return message;
        }

        /// <summary>
        /// Export Certificate or private key file
        /// </summary>
        /// <param name="filename">filename</param>
        /// <param name="extname">file extension</param>
        /// <param name="crtContents">file contents</param>
        /// <returns>True: OK.  false : NG</returns>
        public static bool FileExportCertificateOrPrivateKeyFile(string filename, string extname, byte[] crtContents)
        {
            try
            {
                // The extension is fixed before opening the file. FileMode.Create creates the file
                // or truncates an existing one, so an earlier file at that path is replaced.
                filename = CheckExtension(filename, extname);
                using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    // The whole array is written. A null array throws inside the try and produces
                    // false.
                    fs.Write(crtContents, 0, crtContents.Length);
                }
            }
            catch
            {
                // Any exception, such as a bad path, denied access or null contents, becomes
                // false. The export callers then show a generic save-failed message.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validate not printable string
        /// </summary>
        /// <param name="text">input text</param>
        /// <returns>True: OK.  false : NG</returns>
        public static bool ValidateNotPrintableString(string text)
        {
            bool isValid = true;
            // Matches any character outside the allowed set: ASCII letters, digits, apostrophe,
            // parentheses, hyphen, dot, slash, colon, question mark and space. One such character
            // makes the text invalid. An empty string has no match and passes, and null throws
            // ArgumentNullException from IsMatch.
            Regex regex = new Regex("[^A-Za-z0-9'()\\-./:? ]", RegexOptions.Compiled);
            if (regex.IsMatch(text))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Validate certificate subject's country
        /// </summary>
        /// <param name="text">input text</param>
        /// <returns>True: OK.  false : NG</returns>
        public static bool ValidateCertificateCountry(string text)
        {
            bool isValid = true;
            // Only uppercase ASCII letters are allowed, and the length isn't checked here: "" and
            // "USA" pass, while "us" fails.
            Regex regex = new Regex("[^A-Z]", RegexOptions.Compiled);
            if (regex.IsMatch(text))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Validate IP address or wildcard IP address
        /// </summary>
        /// <param name="text">input text</param>
        /// <returns>True: OK.  false : NG</returns>
        public static bool ValidateIPAddress(string text)
        {
            bool isValid;
            // Finds any character other than a digit or a dot.
            Regex regex = new Regex("[^0-9.]", RegexOptions.Compiled);
            // Null, empty text and any text with other characters, such as "*.1.2.3" or a host
            // name, are accepted here. Only pure digit-and-dot strings get the dotted-quad check
            // below.
            if (string.IsNullOrEmpty(text) || regex.IsMatch(text))
            {
                isValid = true; // empty string should be OK here
            }
            else
            {
                string[] arry = text.Split('.');

                // Exactly four dot-separated parts are required, so "1.2.3" and "1.2.3.4.5" fail.
                if (arry.Length != 4)
                {
                    isValid = false;
                }
                else
                {
                    isValid = true;
                    foreach (string s in arry)
                    {
                        byte b;
                        if (!byte.TryParse(s, out b))
                        {
                            isValid = false;
                            break;
                        }
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Validate hostname 
        /// </summary>
        /// <param name="text">input text</param>
        /// <returns>True: OK.  false : NG</returns>
        public static bool ValidateHostName(string text)
        {
            // Accepts "*" followed by zero or more labels. A label is 1 to 63 letters, digits or
            // hyphens, with hyphens only inside. Input is uppercased first, so the uppercase
            // classes also cover lowercase text: "*" and "*.example.com" match, "a.*" doesn't.
            // Null text throws at ToUpperInvariant.
            Regex regex = new Regex(@"^(\*)(\.([A-Z0-9]|[A-Z0-9][A-Z0-9\-]{0,61}[A-Z0-9]))*$", RegexOptions.Compiled);

            if (regex.IsMatch(text.ToUpperInvariant()))
            {
                return true;
            }

            // Text that isn't a wildcard name falls back to the shared host name check.
            if (CommonGlobalFunctions.IsValidHostNameString(text))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check IP address or can be drived as IP address style
        /// </summary>
        /// <param name="ipStr">IP string</param>
        /// <returns>Yes if is IP address or can be drived as IP address style</returns>
        public static bool IsIPAddress_ish(string ipStr)
        {
            int[] numberArray;
            // The parsed numbers are discarded; only the yes/no result is returned.
            return IsIPAddress_ish(ipStr, out numberArray);
        }

        /// <summary>
        /// Check IP address or can be drived as IP address style
        /// </summary>
        /// <param name="ipStr">IP string</param>
        /// <param name="numberArray">IP number array group</param>
        /// <returns>Yes if is IP address or can be drived as IP address style</returns>
        public static bool IsIPAddress_ish(string ipStr, out int[] numberArray)
        {
            numberArray = null;
            // The whole string must be four groups of one to three digits separated by dots.
            Regex ipTransRegex = new Regex(@"^([0-9]{1,3})\.([0-9]{1,3})\.([0-9]{1,3})\.([0-9]{1,3})$", RegexOptions.Compiled);
            if (string.IsNullOrEmpty(ipStr) || !ipTransRegex.IsMatch(ipStr))
            {
                return false;
            }

            Match m = ipTransRegex.Match(ipStr);
            List<int> l = new List<int>();
            for (int i = 1; i < 5; i++)
            {
                byte b;
                if (!byte.TryParse(m.Groups[i].Value, out b))
                {
                    return false;
                }

                l.Add(b);
            }

            numberArray = l.ToArray();
            return true;
        }

        /// <summary>
        /// Get date format string aclodring to multilingual setting
        /// </summary>
        /// <param name="dt">date</param>
        /// <returns>date string</returns>
        public static string GetDateAccordingToMultilingualSetting(this DateTime dt)
        {
            // Reads the global options singleton. The language name must match exactly; any other
            // value falls to the English month/day/year form.
            WindLDROptionsData data = WindLDROptionsData.Instance;

            string retStr;
            switch (data.SelectedLanguage)
            {
                case "Japanese":
                    // D2 pads month and day to two digits and D4 pads the year to four. Month 3
                    // prints as "03" here, but as "3" in the Chinese and English forms.
                    retStr = string.Format("{0:D4}/{1:D2}/{2:D2}", dt.Year, dt.Month, dt.Day);
                    break;
                case "Chinese":
                    retStr = string.Format("{0:D4}/{1}/{2}", dt.Year, dt.Month, dt.Day);
                    break;
                case "German":
                    // German uses day.month.year with dots and padding, while Spanish below uses
                    // the same order with slashes.
                    retStr = string.Format("{0:D2}.{1:D2}.{2:D4}", dt.Day, dt.Month, dt.Year);
                    break;
                case "Spanish":
                    retStr = string.Format("{0:D2}/{1:D2}/{2:D4}", dt.Day, dt.Month, dt.Year);
                    break;
                case "English":
                default:
                    retStr = string.Format("{0}/{1}/{2:D4}", dt.Month, dt.Day, dt.Year);
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// Creates serial number bytes from a 16-character random hexadecimal string.
        /// </summary>
        /// <returns>The serial no.</returns>
        public static byte[] CreateSerialNo()
        {
            List<byte> serialListNum = new List<byte>();
            // The "N" format gives 32 hex digits with no hyphens. The first 16 are kept, which
            // yields 8 bytes below.
            string serialNoString = System.Guid.NewGuid().ToString("N").Substring(0, 16).ToLowerInvariant();
            // Steps two characters at a time, parsing each pair as one hex byte. For example, "a3"
            // gives 0xA3, and 8 iterations give 8 bytes.
            for (int i = 0; i < 16; i += 2)
            {
                byte b;
                if (byte.TryParse(serialNoString[i].ToString() + serialNoString[i + 1].ToString(),
                                        System.Globalization.NumberStyles.HexNumber, null, out b))
                {
                    serialListNum.Add(b);
                }
                else
                {
                    // A pair that doesn't parse adds 0, so the result always holds exactly 8
                    // bytes.
                    serialListNum.Add(0);
                }
            }

            return serialListNum.ToArray();
        }
        #endregion
    }
    #endregion
}
