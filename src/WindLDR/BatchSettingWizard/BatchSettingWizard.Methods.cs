/*
 * Validates the PLC certificate page of a certificate wizard, builds an RSA root certificate and a
 * PLC certificate signed by it, and handles the wizard's control events. Validation runs when Next
 * is clicked. The PLC page check normalizes address text, then creates the PLC certificate so that
 * its DER size can be tested. The root and PLC certificates and their private keys are held in
 * four shared fields. Each create call disposes and replaces the previous pair, and FormClosed
 * disposes all four. Finish exports the root pair (or nulls) to the service client before closing,
 * because closing disposes that pair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.DialogManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.WCFForBatchSettingWizard;
using WLRNV4CommonDialog.SSLTLS;
using WLRNV4CommonDialog.MQTT.Dialog;

namespace WindLDR.BatchSettingWizard
{
    public partial class BatchSettingWizard : Form
    {
        #region ValidateInputValueForWP5PLCsCertificate

        /// <summary>
        /// Validates input values on "PLC's certificate" page.
        /// </summary>
        protected bool ValidateInputValueForWP5PLCsCertificate()
        {
            // The four optional subject fields are checked as check box and text box pairs, using
            // the printable-string error message. A false result returns before any other check
            // runs.
            if (ValidateNotPrintableOfTextBoxAndCheckBox(
                new List<Tuple<CheckBoxX, TextBoxX>>()
                    {
                        Tuple.Create(chkStateProvinceForPLCCert, txtStateProvinceForPLCCert),
                        Tuple.Create(chkLocalityForPLCCert, txtLocalityForPLCCert),
                        Tuple.Create(chkOrgNameForPLCCert, txtOrgNameForPLCCert),
                        Tuple.Create(chkOrgUnitForPLCCert, txtOrgUnitForPLCCert),
                    },
                XMLResourceManager.Default.GetMLString("ERROR_PRINTABLESTRING_0",
                        "Only alphanumeric characters, following special characters, and space character are allowed.\n' ( ) - . / : ?" )
               ) == false)
            {
                // Returns before the dummy loop, so the PLC certificate is not rebuilt when a
                // subject field fails.
                return false;
            }

            // Stays false unless every check in the loop passes and execution reaches the end of
            // the loop body.
            bool retIsValue = false;
            // The do/while(false) runs once. Each failed check shows its message, focuses the
            // offending control and breaks out, so the method has a single return that reads
            // retIsValue.
            do // Dummy Loop
            {
                // The country is validated only when its check box is ticked. An unticked country
                // is never included in the subject, so its text is ignored.
                if (chkCountryForPLCCert.Checked)
                {
                    // On failure, the capital-letters message is shown and focus moves to the
                    // country text box.
                    if (TLSSSLHelperFunctions.ValidateCertificateCountry(txtCountryForPLCCert.Text) == false)
                    {
                        string msgError
                            = XMLResourceManager.Default.GetMLString( "ERROR_CAPITAL_LETTERS_0", 
                                "Only capital letters (A-Z) are allowed." );
                        DispErrorMessageBox( msgError );
                        txtCountryForPLCCert.Focus();
                        break;
                    }
                }

                // The common-name check and the subject alternative name (SAN) check share one
                // message text. The actions differ only in which control receives focus.
                Action errActionCN = () => 
                {
                    string msgError
                        = XMLResourceManager.Default.GetMLString( "ERROR_INVALID_CN_SANS_0",
                            "Invalid domain name or IP address." );
                    DispErrorMessageBox( msgError );
                    txtCommonNameForPLCCert.Focus();
                };
                // rIndex is used as a row index into column 0 of the SAN grid, so the highlighted
                // row is the list position that failed.
                Action<int> errActionSAN = ( rIndex ) =>
                {
                    string msgError
                        = XMLResourceManager.Default.GetMLString( "ERROR_INVALID_CN_SANS_0",
                            "Invalid domain name or IP address." );
                    DispErrorMessageBox( msgError );
                    dgvSubjectAlternativeName.Focus();
                    dgvSubjectAlternativeName[0, rIndex].Selected = true;
                };

                // The common name must first pass ValidateIPAddress. If it fails, the check stops
                // here with the common-name error.
                if ( TLSSSLHelperFunctions.ValidateIPAddress( txtCommonNameForPLCCert.Text ) == false )
                {
                    errActionCN();
                    break;
                }
                
                // When IsIPAddress_ish reports that the text does not look like an address, it
                // must also pass ValidateHostName. Address-like text skips the host-name check.
                if ( TLSSSLHelperFunctions.IsIPAddress_ish( txtCommonNameForPLCCert.Text ) == false
                    && TLSSSLHelperFunctions.ValidateHostName( txtCommonNameForPLCCert.Text ) == false )
                {
                    errActionCN();
                    break;
                }

                // Each SAN goes through the same two checks as the common name. The first failure
                // selects its row, and isValid stops the outer loop, because a break inside the
                // for loop only leaves the for loop.
                var sanList = GetListValuesOfSubjectAlternativeNames();
                var isValid = true;
                for ( var i = 0; i < sanList.Count; ++i )
                {
                    var currentStrSAN = sanList[i];
                    if ( TLSSSLHelperFunctions.ValidateIPAddress( currentStrSAN ) == false )
                    {
                        errActionSAN( i );
                        isValid = false;
                        break;
                    }

                    if ( TLSSSLHelperFunctions.IsIPAddress_ish( currentStrSAN ) == false
                        && TLSSSLHelperFunctions.ValidateHostName( currentStrSAN ) == false )
                    {
                        errActionSAN( i );
                        isValid = false;
                        break;
                    }
                }
                // Carries the inner loop's failure out of the dummy loop.
                if ( isValid == false ) break;

                // Only the date parts are compared, so equal days pass. Day 5 to day 5 is valid,
                // while "Valid to" on day 4 with "Valid from" on day 5 is rejected.
                if (dtiValidToForPLCCert.Value.Date < dtiValidFromForPLCCert.Value.Date)
                {
                    string msgError
                        = XMLResourceManager.Default.GetMLString("ERROR_VALID_FROM_0",
                        "\"Valid from\" must be equal to or earlier than \"Valid to\".");
                    DispErrorMessageBox(msgError);
                    dtiValidFromForPLCCert.Focus();
                    break;
                }

                // The PLC validity range must lie inside the root certificate's range. If the root
                // starts on day 10, a PLC "Valid from" of day 9 is rejected, and day 10 passes.
                DateTime dateOfRootCert = GetDateOfRootCertificate( EnumDateType.From );
                if (dtiValidFromForPLCCert.Value.Date < dateOfRootCert.Date)
                {
                    string msgError
                        = string.Format( XMLResourceManager.Default.GetMLString("ERROR_PLC_CERT_VALID_FROM_0",
                            "\"Valid from\" must be equal to or later than {0} (\"Valid from\" of the Certification Authority's root certificate)."),
                            dateOfRootCert.ToShortDateString() );
                    DispErrorMessageBox(msgError);
                    dtiValidFromForPLCCert.Focus();
                    break;
                }

                // Same rule at the other end. If the root ends on day 200, a PLC "Valid to" of day
                // 201 is rejected.
                dateOfRootCert = GetDateOfRootCertificate( EnumDateType.To );
                if (dateOfRootCert.Date < dtiValidToForPLCCert.Value.Date)
                {
                    string msgError
                        = string.Format( XMLResourceManager.Default.GetMLString( "ERROR_PLC_CERT_VALID_TO_0",
                            "\"Valid to\" must be equal to or earlier than {0} (\"Valid to\" of the Certification Authority's root certificate)."),
                            dateOfRootCert.ToShortDateString() );
                    DispErrorMessageBox(msgError);
                    dtiValidToForPLCCert.Focus();
                    break;
                }

                // Post Processing
                PostProcessForWP5PLCsCertificate();

                // Runs only after every input check has passed. Post-processing first rewrites the
                // common name and SAN cells, so the certificate is built from the trimmed address
                // text. The new certificate and key already replace the fields before the size
                // test below.
                CreatePLCsCertificate(ref rootCACertificate, ref rootCAPrivateKey, ref plcCertificate, ref plcPrivateKey);
                // The DER encoding is measured against a fixed 2048-byte limit. Longer subject
                // text, more SANs or a larger key raise the size.
                int certificateSize = plcCertificate.Export(X509ContentType.Cert).Length;
                const int maxBufferSize = 2048;
                // When the size is exceeded, the new pair stays in the fields, but the method
                // returns false so the wizard stays on this page.
                if ( maxBufferSize < certificateSize )
                {
                    string msgError
                        = XMLResourceManager.Default.GetMLString( "ERROR_DER_FILE_SIZE_0",
                            "Size of the certificate to be created exceeds 2K bytes. Decrease number of characters for each setting item to reduce the size." );
                    DispErrorMessageBox(msgError);
                    break;
                }

                retIsValue = true;
            } while (false);

            return retIsValue;
        }

        /// <summary>
        /// Rewrites the common name text box and each non-empty SAN cell in column 0. Address-like
        /// values are rebuilt from their parsed segments, and all other text is left as it is.
        /// </summary>
        private void PostProcessForWP5PLCsCertificate()
        {
            // Trim unnecessary zero for IP addresses.
            // e.g. Removes 0s in the following cases:
            //     1) "192.168.001.124" -> 192.168.1.124
            //     2) "0192.168.1.0124" -> 192.168.1.124

            Func<string, string> funcTrimZero = (text) => 
            {
                int[] seg;
                // Text that IsIPAddress_ish does not treat as address-like is returned unchanged,
                // so host names pass through untouched.
                if ( TLSSSLHelperFunctions.IsIPAddress_ish( text, out seg ) == false )
                {
                    // This function must be executed only after validation.
                    return text;
                }

                return string.Format( "{0}.{1}.{2}.{3}", seg[0], seg[1], seg[2], seg[3] );
            };

            // "Common name" in the "PLC's certificate" page.
            txtCommonNameForPLCCert.Text = funcTrimZero( txtCommonNameForPLCCert.Text );

            // Subject Alternative Names.
            // DataGridView in the "PLC's certificate" page.
            for ( int rIndex = 0; rIndex < dgvSubjectAlternativeName.RowCount; ++rIndex )
            {
                // Null cells and cells whose text is empty are skipped, so they stay as they are.
                var cellValue = dgvSubjectAlternativeName[0, rIndex].Value;
                if ( cellValue != null && string.IsNullOrEmpty( cellValue.ToString() ) == false )
                {
                    dgvSubjectAlternativeName[0, rIndex].Value = funcTrimZero( cellValue.ToString() );
                }
            }
        }

        #endregion ValidateInputValueForWP5PLCsCertificate

        #region Create Item and Item Value of Subject Name

        /// <summary>
        /// Creates item and value from item list of subject name.
        /// </summary>
        /// <param name="item">Subject name item</param>
        /// <param name="checkBox">Item checkbox of each item list</param>
        /// <param name="textBox">Item value text box of each item list</param>
        /// <param name="itemList">Item list of subject name</param>
        private void CreateItemValue(string item, CheckBoxX checkBox, TextBoxX textBox, ref List<string> itemList)
        {
            // An unticked item is left out entirely, even if its text box holds text. Ticked items
            // are added as "key=value" with the text inserted as typed.
            if (checkBox.Checked)
            {
                itemList.Add(string.Format("{0}={1}", item, textBox.Text));
            }
        }

        /// <summary>
        /// Creates one string of subject name.
        /// </summary>
        /// <param name="itemList">Item list of subject name</param>
        private string MakeOneStringFromStringList(List<string> itemList)
        {
            // Joins the items with ", ". For example, ["CN=Root", "O=Shop"] gives "CN=Root,
            // O=Shop", and an empty list gives an empty string.
            string retStr = string.Empty;
            for (int i = 0; i < itemList.Count; ++i)
            {
                retStr += itemList[i];
                if (i != itemList.Count - 1)
                {
                    retStr += ", ";
                }
            }

            return retStr;
        }

        /// <summary>
        /// Gets common name of new root CA.
        /// </summary>
        private string GetCommonNameOfNewRootCA()
        {
            // The text box value is inserted after "CN=" without any change.
            return string.Format("CN={0}", this.txtCommonNameForRootCert.Text);
        }

        /// <summary>
        /// Gets subject name of new root CA.
        /// </summary>
        private string GetSubjectNameOfNewRootCA()
        {
            // Items are added in the fixed order CN, C, S, L, O, OU. Only CN is always present,
            // and the resulting string is parsed by X500DistinguishedName in
            // CreateRootCertificate.
            var itemList = new List<string>();

            // Common name (required)
            itemList.Add(GetCommonNameOfNewRootCA());

            // Country (optional)
            CreateItemValue("C", this.chkCountryForRootCert,
                this.txtCountryForRootCert, ref itemList);
            // State or Province (optional)
            CreateItemValue("S", this.chkStateProvinceForRootCert,
                this.txtStateProvinceForRootCert, ref itemList);
            // Locality (optional)
            CreateItemValue("L", this.chkLocalityForRootCert,
                this.txtLocalityForRootCert, ref itemList);
            // Organization (optional)
            CreateItemValue("O", this.chkOrgNameForRootCert,
                this.txtOrgNameForRootCert, ref itemList);
            // Organizational unit (optional)
            CreateItemValue("OU", this.chkOrgUnitForRootCert,
                this.txtOrgUnitForRootCert, ref itemList);

            return MakeOneStringFromStringList(itemList);
        }

        /// <summary>
        /// Gets subject name of reuse root CA.
        /// </summary>
        private string GetSubjectNameOfReuseRootCA()
        {
            // Prefers Issuer and falls back to Subject. An empty string is returned when no reused
            // certificate is loaded or both names are empty.
            string retStr = string.Empty;

            if (rootCACertificate != null)
            {
                if (string.IsNullOrEmpty(rootCACertificate.Issuer) == false)
                {
                    retStr = rootCACertificate.Issuer;
                }
                else if (string.IsNullOrEmpty(rootCACertificate.Subject) == false)
                {
                    retStr = rootCACertificate.Subject;
                }
            }

            return retStr;
        }

        /// <summary>
        /// Gets subject name of PLC.
        /// </summary>
        private string GetSubjectNameOfPLC()
        {
            // Builds the PLC subject in the same CN, C, S, L, O, OU order as the root subject,
            // from the PLC page's controls. The common name is read after post-processing has
            // trimmed it.
            var itemList = new List<string>();

            // Common name (required)
            itemList.Add(string.Format("CN={0}", this.txtCommonNameForPLCCert.Text));

            // Country (optional)
            CreateItemValue("C", this.chkCountryForPLCCert,
                this.txtCountryForPLCCert, ref itemList);
            // State or Province (optional)
            CreateItemValue("S", this.chkStateProvinceForPLCCert,
                this.txtStateProvinceForPLCCert, ref itemList);
            // Locality (optional)
            CreateItemValue("L", this.chkLocalityForPLCCert,
                this.txtLocalityForPLCCert, ref itemList);
            // Organization (optional)
            CreateItemValue("O", this.chkOrgNameForPLCCert,
                this.txtOrgNameForPLCCert, ref itemList);
            // Organizational unit (optional)
            CreateItemValue("OU", this.chkOrgUnitForPLCCert,
                this.txtOrgUnitForPLCCert, ref itemList);

            return MakeOneStringFromStringList(itemList);
        }

        #endregion Create Item and Item Value of Subject Name

        #region Create Certification Authority's Root Certificate and PLC's Certificate

        /// <summary>
        /// Gets private key size.
        /// </summary>
        private int GetPrivateKeySize()
        {
            // Any state other than the 2048-bit radio button being checked yields 1024 bits. The
            // size applies only to the PLC key.
            if (this.radioKey2048bitForPrivateKey.Checked == false)
            {
                return 1024;
            }
            else
            {
                return 2048;
            }
        }

        /// <summary>
        /// Gets DateTimeOffset of valid from.
        /// </summary>
        /// <param name="src">Source date of creating DateTimeOffset of valid from</param>
        private DateTimeOffset GetTimeValidFrom(DateTime src)
        {
            // Uses midnight at the start of the chosen day. The offset comes from the DateTime's
            // Kind, so a local or unspecified value receives the local time zone offset.
            return new DateTimeOffset(src.Date);
        }

        /// <summary>
        /// Gets DateTimeOffset of valid to.
        /// </summary>
        /// <param name="src">Source date of creating DateTimeOffset of valid to</param>
        private DateTimeOffset GetTimeValidTo(DateTime src)
        {
            // Uses the last second of the chosen day, 23:59:59 in local time, so a range from day
            // 5 to day 5 covers the whole day.
            return new DateTimeOffset(new DateTime(src.Year, src.Month, src.Day, 23, 59, 59));
        }

        /// <summary>
        /// Disposes private key (RSACryptoServiceProvider).
        /// </summary>
        /// <param name="rsaObj">Object of RSACryptoServiceProvider</param>
        private void DisposePrivateKey(ref RSACryptoServiceProvider rsaObj)
        {
            // Disposes without setting the caller's variable to null, so the variable still refers
            // to the disposed object until the caller overwrites it. Any exception is logged
            // through the service client and swallowed.
            try
            {
                if (rsaObj != null)
                {
                    rsaObj.Dispose();
                }

                return;
            }
            catch (Exception ex)
            {
                BatchSettingWizardWCFClient.Instance.SendExceptionLog(ex.Message, ex.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Disposes certificate (X509Certificate2).
        /// </summary>
        /// <param name="certObj">Object of X509Certificate2</param>
        private void DisposeCertificate(ref X509Certificate2 certObj)
        {
            // Same pattern as DisposePrivateKey for certificates. The reference is left in place,
            // and any failure is logged and swallowed.
            try
            {
                if (certObj != null)
                {
                    certObj.Dispose();
                }

                return;
            }
            catch (Exception ex)
            {
                BatchSettingWizardWCFClient.Instance.SendExceptionLog(ex.Message, ex.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Creates new root certificate.
        /// </summary>
        /// <param name="argCertificate">Root certificate</param>
        /// <param name="argPrivateKey">Private key</param>
        private void CreateRootCertificate(ref X509Certificate2 argCertificate, ref RSACryptoServiceProvider argPrivateKey)
        {
            try
            {
                // The root key is always 2048 bits, whatever the PLC key-size radio button says.
                var copiedPrivateKey = new RSACryptoServiceProvider( 2048 );

                var request = new CertificateRequest(
                    new X500DistinguishedName(GetSubjectNameOfNewRootCA()),
                    copiedPrivateKey,
                    HashAlgorithmName.SHA256,
                    RSASignaturePadding.Pkcs1);
                // Marks the certificate as a CA with no path-length limit, and marks this
                // extension as critical.
                request.CertificateExtensions.Add(
                    new X509BasicConstraintsExtension(true, false, 0, true));
                // Derives the subject key identifier from the request's public key.
                request.CertificateExtensions.Add(
                    new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
                // The root key may only sign certificates, and this usage is marked critical.
                request.CertificateExtensions.Add(
                     new X509KeyUsageExtension(
                        X509KeyUsageFlags.KeyCertSign,
                        critical: true));

                DateTimeOffset validFrom = GetTimeValidFrom(this.dtiValidFromForRootCert.Value);
                DateTimeOffset validTo = GetTimeValidTo(this.dtiValidToForRootCert.Value);
                // The issuer name is the same subject string, so the certificate is self-signed
                // with its own key.
                X500DistinguishedName dn = new X500DistinguishedName(GetSubjectNameOfNewRootCA());

                // The returned certificate carries no private key. That is why the key is kept
                // separately in argPrivateKey and exported on its own at Finish.
                var rootCert = request.Create(dn,
                X509SignatureGenerator.CreateForRSA(copiedPrivateKey, RSASignaturePadding.Pkcs1),
                validFrom, validTo, TLSSSLHelperFunctions.CreateSerialNo());

                // The old objects are disposed only after the new certificate exists. If creation
                // throws, the caller's previous certificate and key remain unchanged.
                DisposeCertificate(ref argCertificate);
                argCertificate = rootCert;
                DisposePrivateKey(ref argPrivateKey);
                argPrivateKey = copiedPrivateKey;

                return;
            }
            catch (Exception ex)
            {
                // Logs the exception and rethrows it, so the caller sees the failure.
                BatchSettingWizardWCFClient.Instance.SendExceptionLog(ex.Message, ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Creates new PLC's certificate.
        /// </summary>
        /// <param name="argRootCACertificate">Root certificate</param>
        /// <param name="argRootCAPrivateKey">Private key</param>
        /// <param name="argPLCCertificate">PLC's certificate</param>
        /// <param name="argPLCPrivateKey">Private key</param>
        private void CreatePLCsCertificate(
            ref X509Certificate2 argRootCACertificate, ref RSACryptoServiceProvider argRootCAPrivateKey,
            ref X509Certificate2 argPLCCertificate, ref RSACryptoServiceProvider argPLCPrivateKey)
        {
            try
            {
                // The PLC key size follows the 1024/2048-bit radio buttons.
                var copiedPrivateKey = new RSACryptoServiceProvider( GetPrivateKeySize() );

                var request = new CertificateRequest(
                    new X500DistinguishedName(GetSubjectNameOfPLC()),
                    copiedPrivateKey,
                    HashAlgorithmName.SHA256,
                    RSASignaturePadding.Pkcs1);
                // Marks the PLC certificate as not a CA. This extension is not critical.
                request.CertificateExtensions.Add(
                    new X509BasicConstraintsExtension(false, false, 0, false));

                // DNS names and IP addresses come from separate helpers and are added to one
                // subject alternative name extension. Each IP string is converted with
                // GetIPAddressFromString.
                var sanBuilder = new SubjectAlternativeNameBuilder();
                foreach ( var dns in GetDNSNamesOfSubjectAlternativeNames() )
                {
                    sanBuilder.AddDnsName( dns );
                }
                foreach ( var ip in GetIPAddressesOfSubjectAlternativeNames() )
                {
                    sanBuilder.AddIpAddress( GetIPAddressFromString( ip ) );
                }
                request.CertificateExtensions.Add( sanBuilder.Build() );

                var ekuOids = new OidCollection {
                    // 1.3.6.1.5.5.7.3.1 Extended Key Usage "TLS Web Server Authentication"
                    new Oid( "1.3.6.1.5.5.7.3.1" ),
                    // 1.3.6.1.5.5.7.3.2 Extended Key Usage "TLS Web Client Authentication"
                    new Oid( "1.3.6.1.5.5.7.3.2" ),
                };
                request.CertificateExtensions.Add(
                    new X509EnhancedKeyUsageExtension(ekuOids, false));

                request.CertificateExtensions.Add(
                    new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
                // Permits digital signatures and key encipherment, and this usage is marked
                // critical.
                request.CertificateExtensions.Add(
                     new X509KeyUsageExtension(
                        X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment,
                        critical: true));

                DateTimeOffset validFrom = GetTimeValidFrom(this.dtiValidFromForPLCCert.Value);
                DateTimeOffset validTo = GetTimeValidTo(this.dtiValidToForPLCCert.Value);

                // The issuer name is taken from the root certificate's subject and the certificate
                // is signed with the root private key, so the PLC certificate chains to that root.
                // A null root certificate throws here, and the exception is logged and rethrown.
                var issuerDN = new X500DistinguishedName(argRootCACertificate.Subject);
                var generator = X509SignatureGenerator.CreateForRSA(argRootCAPrivateKey, RSASignaturePadding.Pkcs1);
                var serialNumber = TLSSSLHelperFunctions.CreateSerialNo();
                var plcCert = request.Create(issuerDN, generator, validFrom, validTo, serialNumber);

                // As with the root certificate, the old PLC pair is replaced only after the new
                // certificate has been built.
                DisposeCertificate(ref argPLCCertificate);
                argPLCCertificate = plcCert;
                DisposePrivateKey(ref argPLCPrivateKey);
                argPLCPrivateKey = copiedPrivateKey;

                return;
            }
            catch (Exception ex)
            {
                BatchSettingWizardWCFClient.Instance.SendExceptionLog(ex.Message, ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Imports certificate into root certificate store.
        /// </summary>
        /// <param name="importCert">Certificate object</param>
        private EnumImportStateOfRootCert ImportRootCertificate(X509Certificate2 importCert, 
                                                                bool isReuse)
        {
            // Starts as importOK and changes only for a duplicate found during reuse or for a
            // caught exception.
            EnumImportStateOfRootCert retRet = EnumImportStateOfRootCert.importOK;

            // Whether "importCert" is already imported or not.
            Func<X509Certificate2, X509Store, bool> funcFindSameRootCert = 
                    (myCert, store) =>
                    {
                        // A certificate in the store counts as the same one when both its Issuer
                        // and its Thumbprint match.
                        var enumurator = store.Certificates.GetEnumerator();
                        while( enumurator.MoveNext() )
                        {
                            var currCert = enumurator.Current;
                            if ( currCert.Issuer == myCert.Issuer 
                                && currCert.Thumbprint == myCert.Thumbprint )
                            {
                                return true;
                            }
                        }
                        return false;
                    };

            try
            {
                // The form is disabled while the store is open, and the finally block re-enables
                // it on every path.
                this.Enabled = false;

                // Adding to the current user's Root store makes Windows ask the user for
                // confirmation. That is the source of the CryptographicException handled below.
                using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
                {
                    store.Open(OpenFlags.ReadWrite);

                    // The duplicate check runs only when reusing a certificate. A newly created
                    // certificate is always added.
                    if ( isReuse == true && funcFindSameRootCert( importCert, store ) == true )
                    {
                        retRet = EnumImportStateOfRootCert.alreadyImport;
                    }
                    else
                    {
                        store.Add(importCert);
                    }

                    store.Close();
                }

                return retRet;
            }
            catch (CryptographicException ceEx)
            {
                // A CryptographicException, which includes the user declining the confirmation, is
                // logged and reported as canceledbyUser.
                BatchSettingWizardWCFClient.Instance.SendExceptionLog( ceEx.Message, ceEx.StackTrace);
                retRet = EnumImportStateOfRootCert.canceledbyUser;
                return retRet;
            }
            catch (Exception ex)
            {
                BatchSettingWizardWCFClient.Instance.SendExceptionLog(ex.Message, ex.StackTrace);
                retRet = EnumImportStateOfRootCert.alreadyImport; // Deceives nominal processes as "Already Import".
                return retRet;
            }
            finally
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Open Certificate Management (certmgr.msc).
        /// </summary>
        private void OpenProcessOfCertmgr()
        {
            // Opens the Certificate Manager through the shell. Disposing the Process object does
            // not close the opened console, and launch failures are logged and ignored.
            try
            {
                using (Process cerMagProcess = new Process())
                {
                    cerMagProcess.StartInfo.FileName = "certmgr.msc";
                    cerMagProcess.StartInfo.UseShellExecute = true;
                    cerMagProcess.StartInfo.CreateNoWindow = true;
                    cerMagProcess.Start();
                }
            }
            catch (Exception ex)
            {
                BatchSettingWizardWCFClient.Instance.SendExceptionLog(ex.Message, ex.StackTrace);
            }
        }

        #endregion // Create Certification Authority's Root Certificate and PLC's Certificate

        #region Control Events

        private void BatchSettingWizard_Load( object sender, EventArgs e )
        {
            // Centers the form on a point supplied by the service client. For a parent center of
            // (800, 450) and a 400×300 form, the location is (600, 300).
            Point parenPos = BatchSettingWizardWCFClient.Instance.SendRequestCenterPosOfParentWindow();
            int childPosX = parenPos.X - this.Width / 2;
            int childPosY = parenPos.Y - this.Height / 2;
            this.Location = new Point( childPosX, childPosY );
        }

        private void BatchSettingWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the four shared certificate and key fields, then tells the service client
            // that the window has closed.
            DisposeCertificate(ref rootCACertificate);
            DisposeCertificate(ref plcCertificate);
            DisposePrivateKey(ref rootCAPrivateKey);
            DisposePrivateKey(ref plcPrivateKey);

            BatchSettingWizardWCFClient.Instance
                .SendNotification(EnumSendNotificateType.CloseClientWindow, string.Empty);
        }

        /// <summary>
        /// Does nothing when the current index is not a defined page value. Otherwise the target
        /// page is looked up by its title, and the confirm and finished pages are prepared before
        /// they are shown.
        /// </summary>
        private void wizardControl_WizardPageChanging(object sender, WizardCancelPageChangeEventArgs e)
        {
            // If selected page indexes are invalid, don't execute.
            if ((Enum.IsDefined(typeof(EnumWPIndex), wizardControl.SelectedPageIndex)) == false)
            {
                return;
            }

            // Execute the events of "wp6ConfirmSettingItems" and "wp7Finished", when the selected page is changed.
            EnumWPIndex changedPageIndex = GetIndexOfWizardPage(e.NewPage.PageTitle);
            if (changedPageIndex == EnumWPIndex.wp6ConfirmSettingItems)
            {
                WizardPageChangedForWP6ConfirmSettingItems();
            }
            else if (changedPageIndex == EnumWPIndex.wp7Finished)
            {
                WizardPageChangedForWP7Finished();
            }
        }

        /// <summary>
        /// Only the root certificate page and the PLC certificate page are validated. A false
        /// result cancels the move, so the wizard stays on the current page.
        /// </summary>
        private void wizardControl_NextButtonClick(object sender, CancelEventArgs e)
        {
            // If selected page indexes are invalid, don't execute.
            if ((Enum.IsDefined(typeof(EnumWPIndex), wizardControl.SelectedPageIndex)) == false)
            {
                return;
            }

            // Execute the events of "wp3CertificationAuthoritysRootCertificate" and "wp5PLCsCertificate",
            // when the selected page is the each page.
            EnumWPIndex currentPageIndex = (EnumWPIndex)Enum.ToObject(typeof(EnumWPIndex), wizardControl.SelectedPageIndex);
            bool isValue = true;
            switch (currentPageIndex)
            {
                case EnumWPIndex.wp3CertificationAuthoritysRootCertificate:
                    isValue = ValidateInputValueForWP3CertificationAuthoritysRootCertificate();
                    break;
                case EnumWPIndex.wp5PLCsCertificate:
                    isValue = ValidateInputValueForWP5PLCsCertificate();
                    break;
                default:
                    break;
            }

            e.Cancel = (isValue == false);
        }

        /// <summary>
        /// The form closes only on Yes. Closing raises FormClosed, which disposes the certificate
        /// fields.
        /// </summary>
        private void wizardControl_CancelButtonClick(object sender, CancelEventArgs e)
        {
            string message
                = XMLResourceManager.Default.GetMLString( "QUESTION_CANCEL_0", "Do you cancel?" );
            string title
                = XMLResourceManager.Default.GetMLString( "IDS_WINDLDR", "WindLDR" );
            if ( System.Windows.Forms.MessageBox.Show( message, 
                                                        title, 
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The export happens before Close because FormClosed disposes the root pair. Discard, or a
        /// missing certificate or key, sends two nulls. Otherwise the DER certificate bytes and the
        /// exported private key bytes are sent.
        /// </summary>
        private void wizardControl_FinishButtonClick(object sender, CancelEventArgs e)
        {
            byte[] retBinarySelfSignedCertificate, retBinaryPrivateKey;
            if (this.radioDiscard.Checked)
            {
                retBinarySelfSignedCertificate = null;
                retBinaryPrivateKey = null;
            }
            else
            {
                if (rootCACertificate != null && rootCAPrivateKey != null)
                {
                    retBinarySelfSignedCertificate = rootCACertificate.Export( X509ContentType.Cert );
                    retBinaryPrivateKey = TLSCryptographyHelper.ExportToPrivateKeyByteArray( rootCAPrivateKey );
                }
                else
                {
                    retBinarySelfSignedCertificate = null;
                    retBinaryPrivateKey = null;
                }
            }
            BatchSettingWizardWCFClient.Instance.SendRootCertificateAndPrivateKey( retBinarySelfSignedCertificate, retBinaryPrivateKey );

            this.Close();
        }

        // "wp1WelcomToBatchSettingsWizard" page.
        private void lblWelcomDescription_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            this.OpenProcessOfCertmgr();
        }

        // "wp2Notes" page.
        private void radioNotesAccept_CheckedChanged(object sender, EventArgs e)
        {
            if (radioNotesAccept.Checked)
            {
                // Page index 1 is the notes page, so Next is enabled only while the accept option
                // is checked.
                wizardControl.WizardPages[1].NextButtonEnabled = eWizardButtonState.True;
            }
            else
            {
                wizardControl.WizardPages[1].NextButtonEnabled = eWizardButtonState.False;
            }
        }

        // "wp3CertificationAuthoritysRootCertificate" page.
        private void radioCreateCertificationAuhoritysRootCertificate_CheckedChanged(object sender, EventArgs e)
        {
            // Creating a new root enables the input panel and disables Details. Reusing a root
            // does the reverse.
            if (radioCreateCertificationAuhoritysRootCertificate.Checked)
            {
                panelCreateCertificationAuthoritysRootCertificate.Enabled = true;
                btnDetails.Enabled = false;
            }
            else
            {
                panelCreateCertificationAuthoritysRootCertificate.Enabled = false;
                btnDetails.Enabled = true;
            }
            EnabledNextButtonForRootCertPage();
        }

        private void txtCommonNameForRootCert_TextChanged(object sender, EventArgs e)
        {
            EnabledNextButtonForRootCertPage();
        }

        /// <summary>
        /// Next on page index 2 is disabled only when creating a root with an empty common name.
        /// Text made only of spaces still enables it.
        /// </summary>
        private void EnabledNextButtonForRootCertPage()
        {
            eWizardButtonState nextButtonState;
            if ( this.radioCreateCertificationAuhoritysRootCertificate.Checked )
            {
                if (this.txtCommonNameForRootCert.Text == string.Empty )
                {
                    nextButtonState = eWizardButtonState.False;
                }
                else
                {
                    nextButtonState = eWizardButtonState.True;
                }
            }
            else
            {
                nextButtonState = eWizardButtonState.True;
            }

            this.wizardControl.WizardPages[2].NextButtonEnabled = nextButtonState;
        }

        private void chkAnyForRootCert_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Enables the text box paired with the clicked check box in
                // dicRootCertPageCtrlList. Any exception, including an unmatched sender that makes
                // First throw, is silently ignored.
                var anyCheckBox = sender as CheckBoxX;
                dicRootCertPageCtrlList.First( item => ( item.Key == anyCheckBox ) ).Value.Enabled
                                = anyCheckBox.Checked;
            }
            catch
            { }
        }

        /// <summary>
        /// Shows each information of the certificate authority that is reused.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            string dlgTitle = XMLResourceManager.Default.GetMLString( "CERTIFICATE_0", "Certificate:" );

            // The details dialog opens only when reused root certificate bytes are loaded.
            // Otherwise the click does nothing.
            if (reuseRootCACertificateArray != null)
            {
                var certList = new List<byte[]> { reuseRootCACertificateArray };
                using ( var dlgCertInfo = new CertificateInformation( dlgTitle, certList ) )
                {
                    dlgCertInfo.ShowDialog();
                }
            }
        }

        private void radioKey2048bitForPrivateKey_CheckedChanged(object sender, EventArgs e)
        {
            // The explanation text contains LinkArea markers, and SetHyperLinkForLinkLabel is then
            // applied to the label.
            if (radioKey2048bitForPrivateKey.Checked)
            {
                this.lblExplainingEachKeyLength.Text
                    = XMLResourceManager.Default.GetMLString( "KEY_LENGTH_2048BITS_DESCRIPTION_0", "Create a PLC's private key with a encryption method RSA, and key length of 2048 bits, which is commonly used for SSL/TLS communications. It is said that the security of encryption using this key length will be ensured until around 2030 (see &lt;LinkArea&gt;NIST Special Publication 800-57 Part 1&lt;/LinkArea&gt; for details).");
            }
            else
            {
                this.lblExplainingEachKeyLength.Text
                    = XMLResourceManager.Default.GetMLString( "KEY_LENGTH_1024BITS_DESCRIPTION_0", "Create a PLC's private key with a encryption method RSA, and key length of 1024 bits. Encryption processing speed of PLC is faster than key length of 2048 bits, but commonly, encryption with this key length is not recommended (see &lt;LinkArea&gt;NIST Special Publication 800-57 Part 1&lt;/LinkArea&gt; for details).");
            }
            SetHyperLinkForLinkLabel(this.lblExplainingEachKeyLength);            
        }

        private void lblExplainingEachKeyLength_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the referenced publication in the default browser through the shell.
            System.Diagnostics.Process.Start("https://csrc.nist.gov/publications/detail/sp/800-57-part-1/rev-5/final");
        }

        protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
        {
            // Escape while editing a SAN cell cancels the edit and consumes the key, so the form
            // does not handle it further. Otherwise the key goes through normal processing.
            if ( keyData == Keys.Escape )
            {
                if ( this.dgvSubjectAlternativeName.IsCurrentCellInEditMode )
                {
                    this.dgvSubjectAlternativeName.CancelEdit();
                    this.dgvSubjectAlternativeName.EndEdit();
                    return true;
                }
            }
            return base.ProcessCmdKey( ref msg, keyData );
        }

        #endregion Control Events
    }
}
