/*
 * Lets the user manage the web server's SSL/TLS material held in a CertificateInfo: a PLC
 * certificate and private key that can be imported, exported and inspected, and a root certificate
 * with its private key that an external batch setting wizard can supply and the wizard button's
 * drop-down can export. SetData must run first, because every handler reads the certificateInfo
 * field it stores. SetData then refreshes the status labels and enablement through
 * SetUICertificate, SetUIPrivateKey and SetUISubBtnOpenBatchSettingWizard. Opening the wizard
 * hosts a WindLDRWCFServer whose callbacks hand the root pair to the wizard and write back what it
 * sends, moving UI work onto this control's thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.WCFForBatchSettingWizard;
using WLRNV4CommonDialog.MQTT.Dialog;
using WLRNV4CommonDialog.SSLTLS;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses;

namespace WindLDR.DialogManager
{
    public partial class UctrlWebServerSSLCertificate : UserControl
    {
        /// <summary>
        /// Shared store for the PLC and root certificate and key arrays. It is null until SetData
        /// runs, so every refresh method and click handler depends on SetData having been called.
        /// </summary>
        private CertificateInfo certificateInfo;

        /// <summary>
        /// Export and Details start disabled, so nothing can be exported or shown before SetData
        /// reports which arrays exist.
        /// </summary>
        public UctrlWebServerSSLCertificate()
        {
            InitializeComponent();

            // At design time the designer's English texts are kept and the remaining setup is
            // skipped.
            if (DesignMode)
                return;

            #region 多語系轉換
            this.buttonItem2.Text = XMLResourceManager.Default.GetMLString("WEB_SERVER_EXPORT_CERTIFICATION_AUTHORITY'S_ROOT_CERTIFICATE_0", "Export Certification Authority's root certificate");
            this.buttonItem3.Text = XMLResourceManager.Default.GetMLString("WEB_SERVER_EXPORT_CERTIFICATION_AUTHORITY'S_PRIVATE_KEY_0", "Export Certification Authority's private key");
            #endregion

            this.btnOpenBatchSettingWizard.Visible = this.panelKeySettings.Visible = true;

            btnExportCertificate.Enabled = false;
            btnExportPrivateKey.Enabled = false;
            btnDetails.Enabled = false;
        }

        /// <summary>
        /// True when the running AppDomain's friendly name is exactly "DefaultDomain". Inside this
        /// class the name resolves to this property, so the constructor reads this check rather
        /// than the inherited component property.
        /// </summary>
        bool DesignMode
        {
            get => AppDomain.CurrentDomain.FriendlyName == "DefaultDomain";
        }

        /// <summary>
        /// 設定憑證允許設定項目
        /// </summary>
        void SetUICertificate()
        {
            bool enabled;
            // Certificate presence drives both Export and Details, since Details shows the stored
            // certificate. For example, after a successful import the label reads Imported and
            // both buttons become enabled.
            if (certificateInfo.CheckForDataExisting(CertificateInfo.EnumCertificateType.PLCCertificate))
            {
                this.lblImportCertificate.Text = XMLResourceManager.Default.GetMLString("MQTT_IMPORTED_0", "Imported");
                enabled = true;
            }
            else
            {
                this.lblImportCertificate.Text = XMLResourceManager.Default.GetMLString("MQTT_NOT_IMPORTED_0", "Not Imported");
                enabled = false;
            }

            btnExportCertificate.Enabled = enabled;
            btnDetails.Enabled = enabled;
        }

        /// <summary>
        /// 設定憑證秘密金鑰允許設定項目
        /// </summary>
        private void SetUIPrivateKey()
        {
            // Only the private-key Export button depends on the key; Details follows the
            // certificate alone.
            if (certificateInfo.CheckForDataExisting(CertificateInfo.EnumCertificateType.PLCPrivateKey))
            {
                this.lblImportPrivateKey.Text = XMLResourceManager.Default.GetMLString("MQTT_IMPORTED_0", "Imported");
                btnExportPrivateKey.Enabled = true;
            }
            else
            {
                this.lblImportPrivateKey.Text = XMLResourceManager.Default.GetMLString("MQTT_NOT_IMPORTED_0", "Not Imported");
                btnExportPrivateKey.Enabled = false;
            }
        }

        /// <summary>
        /// 設定選項按鈕 "Open batch setting wizard" 底下子選單啟用與否
        /// </summary>
        public void SetUISubBtnOpenBatchSettingWizard()
        {
            // Both root parts must exist. With a root certificate but no root private key, both
            // export items stay disabled.
            var enabled = certificateInfo.CheckForDataExisting(CertificateInfo.EnumCertificateType.RootCertificate) && certificateInfo.CheckForDataExisting(CertificateInfo.EnumCertificateType.RootPrivateKey);
            if (enabled)
            {
                this.buttonItem2.Enabled = true; // "Export Certification Authority's root certificate"
                this.buttonItem3.Enabled = true; // "Export Certification Authority's private key"
            }
            else
            {
                this.buttonItem2.Enabled = false; // "Export Certification Authority's root certificate"
                this.buttonItem3.Enabled = false; // "Export Certification Authority's private key"
            }
        }

        public void Initialize()
        {
        }

        public bool SetData(CertificateInfo argCertificateInfo)
        {
            this.certificateInfo = argCertificateInfo;

            // The three refreshes each read a different entry, so their order does not change the
            // result. The method always returns true.
            this.SetUICertificate();
            this.SetUIPrivateKey();
            this.SetUISubBtnOpenBatchSettingWizard();

            return true;
        }

        public void PostProcess()
        {

        }

        public bool GetData()
        {

            return true;
        }

        public bool ValidateData()
        {

            return true;
        }

        #region Option Event
        /// <summary>
        /// 打開批次設定精靈功能
        /// </summary>
        private void btnOpenBatchSettingWizard_Click(object sender, EventArgs e)
        {
            try
            {
                // The server is built with its callbacks set through a nested initializer on
                // ServiceIF, and InvokeBatchSettingWizard then starts the wizard. These callbacks
                // are the wizard's only way to read or change this control's data.
                new WindLDRWCFServer()
                {
                    ServiceIF =
                    {
                        EventSendNotification = new Func<EnumSendNotificateType, string, bool>((type, message) =>
                        {
                            bool result = false;
                            switch (type)
                            {
                                // Answers true only when the message is this process's id written
                                // in decimal. For example, process 4321 with the message "4321"
                                // matches, while any other text, including added spaces, gives
                                // false.
                                case EnumSendNotificateType.ServerHealthCheck:
                                    if (System.Diagnostics.Process.GetCurrentProcess().Id.ToString() == message)
                                    {
                                        result = true;
                                    }
                                    break;
                                case EnumSendNotificateType.CloseClientWindow:
                                    // Invoke waits until the UI thread has run the block, so true
                                    // is returned only after the parent is activated. Setting
                                    // TopMost on and straight back off raises the form to the
                                    // front without leaving it pinned; this is skipped when the
                                    // form is already topmost.
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        ParentForm.Activate();
                                        if (ParentForm.TopMost == false)
                                        {
                                            ParentForm.TopMost = true;
                                            ParentForm.TopMost = false;
                                        }
                                    }));
                                    result = true;
                                    break;
                                default:
                                    break;
                            }
                            return result;
                        }),

                        EventSendRequestRootCertificateAndPrivateKey = new Func<byte[][]>(() => // 呼叫端請求Root憑證及秘鑰
                        {
                            // Index 0 holds the root certificate and index 1 the root private key.
                            // Either may be null, which the export handlers' null checks allow
                            // for.
                            return new byte[][] {
                                certificateInfo.GetArray(CertificateInfo.EnumCertificateType.RootCertificate),
                                certificateInfo.GetArray(CertificateInfo.EnumCertificateType.RootPrivateKey)
                            };
                        }),

                        EventSendRequestCenterPosOfParentWindow = new Func<Point>(() => // 父視窗的中心點座標
                        {
                            // Integer centre of the parent form in screen coordinates. For
                            // example, a form at (100, 50) sized 801x600 gives (100 + 400, 50 +
                            // 300) = (500, 350).
                            return new Point(ParentForm.Location.X + ParentForm.Width / 2, ParentForm.Location.Y + ParentForm.Height / 2);
                        }),

                        EventSendPLCCertificateAndPrivateKey = new Func<byte[], byte[], bool>((plcCert, plcPrivateKey) => // PLC憑證及秘鑰解析後送至接收端
                        {
                            byte[] certificateArray = GlobalFunctions.ByteArrayCopy(plcCert);
                            byte[] privateKeyArray = GlobalFunctions.ByteArrayCopy(plcPrivateKey);
                            // BeginInvoke queues the update and returns at once, so the wizard
                            // receives true before the arrays are stored or the labels change.
                            this.BeginInvoke(new MethodInvoker(() =>
                            {
                                // Each array is stored before its refresh runs, so the label and
                                // buttons reflect the new data.
                                certificateInfo.SetArray(CertificateInfo.EnumCertificateType.PLCCertificate, certificateArray);
                                SetUICertificate();

                                certificateInfo.SetArray(CertificateInfo.EnumCertificateType.PLCPrivateKey, privateKeyArray);
                                SetUIPrivateKey();
                            }));
                            return true;
                        }),

                        EventSendRootCertificateAndPrivateKey = new Func<byte[], byte[], bool>((rootCert, rootPrivateKey) => // Root憑證及秘鑰解析後送至接收端
                        {
                            byte[] certificateArray = GlobalFunctions.ByteArrayCopy(rootCert);
                            byte[] privateKeyArray = GlobalFunctions.ByteArrayCopy(rootPrivateKey);
                            this.BeginInvoke(new MethodInvoker(() =>
                            {
                                certificateInfo.SetArray(CertificateInfo.EnumCertificateType.RootCertificate, certificateArray);
                                certificateInfo.SetArray(CertificateInfo.EnumCertificateType.RootPrivateKey, privateKeyArray);

                                // Same rule as SetUISubBtnOpenBatchSettingWizard: both export
                                // items become enabled only when both root parts exist.
                                bool enabled = certificateInfo.CheckForDataExisting(CertificateInfo.EnumCertificateType.RootCertificate) && certificateInfo.CheckForDataExisting(CertificateInfo.EnumCertificateType.RootPrivateKey);
                                if (enabled)
                                {
                                    this.buttonItem2.Enabled = true; // "Export Certification Authority's root certificate"
                                    this.buttonItem3.Enabled = true; // "Export Certification Authority's private key"
                                }
                                else
                                {
                                    this.buttonItem2.Enabled = false; // "Export Certification Authority's root certificate"
                                    this.buttonItem3.Enabled = false; // "Export Certification Authority's private key"
                                }
                            }));
                            return true;
                        }),

                        EventSendExceptionMessage = new Action<string, string>((message, stackTrace) =>
                        {
                            // Exceptions reported by the wizard are logged on the UI thread
                            // through the same error log as local failures.
                            this.BeginInvoke(new MethodInvoker(() =>
                            {
                                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(message, stackTrace, Globals.Enums.ErrorType.Error)); // 紀錄例外訊息
                            }));
                        })
                    }
                }.InvokeBatchSettingWizard();
            }
            catch (Exception e111)
            {
                // A failure while building the server or starting the wizard is logged, not
                // rethrown, so the click ends without a message to the user.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e111.Message, e111.StackTrace, Globals.Enums.ErrorType.Error)); // 紀錄例外訊息
            }
        }

        /// <summary>
        /// 匯出Root憑證
        /// </summary>
        private void buttonItem2_Click(object sender, EventArgs e)
        {
            byte[] cert = certificateInfo.GetArray(CertificateInfo.EnumCertificateType.RootCertificate);
            // Does nothing when no root certificate is stored. The menu item is enabled only while
            // both root parts exist.
            if (cert == null) return;
            TLSSSLHelperFunctions.FileExportCertificate(cert, Constant.SSLTLS.FileNameOfCertificateRootCA);
        }

        /// <summary>
        /// 匯出Root憑證私鑰
        /// </summary>
        private void buttonItem3_Click(object sender, EventArgs e)
        {
            byte[] privateKey = certificateInfo.GetArray(CertificateInfo.EnumCertificateType.RootPrivateKey);
            if (privateKey == null) return;
            TLSSSLHelperFunctions.FileExportPrivateKey(privateKey, Constant.SSLTLS.FileNameOfPrivatekyRootCA);
        }
        #endregion

        #region Button Event
        /// <summary>
        /// 憑證導入使用者端
        /// </summary>
        private void btnImportCertificate_Click(object sender, EventArgs e)
        {
            // Storing and refreshing happen inside the callback, so if the helper never calls it,
            // the stored certificate and label stay as they were.
            TLSSSLHelperFunctions.FileImportCertificate((contentsData) =>
            {
                this.certificateInfo.SetArray(CertificateInfo.EnumCertificateType.PLCCertificate, contentsData);
                this.SetUICertificate();
            });
        }

        /// <summary>
        /// 憑證導出使用者端
        /// </summary>
        private void btnExportCertificate_Click(object sender, EventArgs e)
        {
            // Exports under the fixed file name Certificate.crt. The button is enabled only while
            // a PLC certificate exists.
            TLSSSLHelperFunctions.FileExportCertificate(
                this.certificateInfo.GetArray(CertificateInfo.EnumCertificateType.PLCCertificate),
                "Certificate.crt"
            );
        }

        /// <summary>
        /// 顯示憑證明細
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            // The dialog caption uses the same resource key as lblCertificate. The list holds
            // exactly one entry, the PLC certificate.
            string labelText = XMLResourceManager.Default.GetMLString("CERTIFICATE_0", "Certificate:");
            List<byte[]> certificateArrayList = new List<byte[]>();
            certificateArrayList.Add(this.certificateInfo.GetArray(CertificateInfo.EnumCertificateType.PLCCertificate));

            using (CertificateInformation certInfoDialog = new CertificateInformation(labelText, certificateArrayList))
            {
                certInfoDialog.ShowDialog();
            }
        }

        /// <summary>
        /// 秘密金鑰導入使用者端
        /// </summary>
        private void btnImportPrivateKey_Click(object sender, EventArgs e)
        {
            // The callback updates the store and label. The last argument passes the helper's
            // default maximum private key size.
            TLSSSLHelperFunctions.FileImportPrivateKey((contentsData) =>
            {
                this.certificateInfo.SetArray(CertificateInfo.EnumCertificateType.PLCPrivateKey, contentsData);
                this.SetUIPrivateKey();
            }, TLSCryptographyHelper.defaultMaxPrivateKeySize);
        }

        /// <summary>
        /// 秘密金鑰導出使用者端
        /// </summary>
        private void btnExportPrivateKey_Click(object sender, EventArgs e)
        {
            // Exports under the fixed file name PrivateKey.der. The button is enabled only while a
            // PLC private key exists.
            TLSSSLHelperFunctions.FileExportPrivateKey(
                this.certificateInfo.GetArray(CertificateInfo.EnumCertificateType.PLCPrivateKey),
                "PrivateKey.der"
            );
        }
        #endregion
    }
}
