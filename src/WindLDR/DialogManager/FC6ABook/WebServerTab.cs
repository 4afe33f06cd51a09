/*
 * Moves the web server settings of the FC6A function area settings object into this tab's controls
 * and back. SetData fills the controls, and GetData writes them into the same object, building the
 * option byte bit by bit. Both methods hand the SSL settings to the embedded SSL control last.
 * GetData relies on the combo boxes having a selection, which SetData guarantees.
 */
using System;
using System.Text;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DialogManager.FC6ABook
{
	public class WebServerTab : WindLDR.DialogManager.UctrlWebServer
	{

		public WebServerTab()
		{
			this.Load += new EventHandler(WebServerTab_Load);
		}

		private void WebServerTab_Load(object sender, EventArgs e)
		{
            if (this.DesignMode)
                return;
		}

		public bool SetData(FAS_FC6A_Book objFAS, ILadder ladder, IHttpsTable httpsTableLocal)
		{
			// The port is kept as two bytes in machine byte order. GetData writes it back with
			// BitConverter.GetBytes, so { 80, 0 } reads as 80 on a little-endian machine.
			nudWebServerPort.Value = (int)BitConverter.ToUInt16(objFAS.WebServerPortNumberCPU, 0);
			chkAccountModeSingle.Checked = !objFAS.IsWSUserSettingsCPU();
			txtWebServerUserName.Text
				= objFAS.GetStringFromByteArray(objFAS.WebServerUserNameCPU);
			txtwebServerPassword.Text
				= objFAS.GetStringFromByteArray(objFAS.WebServerPasswordCPU);
			chkAccountModeMulti.Checked = !chkAccountModeSingle.Checked;
			chkDataRegMonitoring.Checked = objFAS.EnableDataRegisterMonitoringCPU;
			nudMonitoringInterval.Value = objFAS.MonitoringIntervalCPU;
			nudTrendMonitorInterval.Value = objFAS.TrendMonitorIntervalCPU;
			chkRequireUserNamePWBeforeCGI.Checked = objFAS.WSSOption_RequireUsernamePassBeforeCGIForCPU;

			// These two values are stored as keys and shown as localized text, so they are looked
			// up through the resource manager instead of by their raw value.
			if (objFAS.RedirectLocationCPU == "DISABLE_REDIRECT" ||
				objFAS.RedirectLocationCPU == "SYSTEM_WEB_TOP_PAGE")
			{
				cmbRedirectTarget.SelectedIndex
					= cmbRedirectTarget.Items.IndexOf(
					XMLResourceManager.Default.GetMLString(objFAS.RedirectLocationCPU)
					);
			}
			else
			{
				cmbRedirectTarget.SelectedIndex =
					cmbRedirectTarget.Items.IndexOf(objFAS.RedirectLocationCPU);

				// An unknown custom location falls back to index 1, which GetData saves back as
				// SYSTEM_WEB_TOP_PAGE.
				if (cmbRedirectTarget.SelectedIndex == -1)
				{
					cmbRedirectTarget.SelectedIndex = 1;
				}
				rdoCPUModule.Checked = objFAS.IsRedirectTargetCPU;
				rdoSDMemoryCard.Checked = !objFAS.IsRedirectTargetCPU;
			}

			chkUseSystemWebPage.Checked = objFAS.IsSystemWebPageUsedCPU();

			cmbLanguage.SelectedIndex = cmbLanguage.FindStringExact(
				objFAS.WebServerSelectedLanguageCPU);
			// Without a selection here, cmbLanguage.SelectedItem in GetData would be null.
			if (cmbLanguage.SelectedIndex == -1)
			{
				cmbLanguage.SelectedIndex = 0;
			}
			chkUseWebPageEditor.Checked = objFAS.IsWebPageEditorUsedCPU();
			chkEnableWebServer.Checked = objFAS.IsEnableWebServerCPU();
			this.uctrlWebServerSSL.SetData(objFAS, httpsTableLocal);
			return true;
		}

		public bool GetData(FAS_FC6A_Book objFAS, ILadder ladder)
		{
			// In the option byte, bit 0x01 enables the server and bit 0x02 marks multi-account
			// mode. For example, an enabled server in multi mode that uses the editor but not the
			// system page gives 0x01|0x02|0x04|0x08 = 0x0F.
			if (chkEnableWebServer.Checked)
			{
				objFAS.EnableWSOptionsCPU = 0x01;

				objFAS.EnableWSOptionsCPU |= (byte)(chkAccountModeSingle.Checked ? 0x00 : 0x02);

				objFAS.WebServerUserNameCPU = GlobalFunctions.GetByteArrayFromString(
					txtWebServerUserName.Text, objFAS.WebServerUserNameCPU.Length);
				objFAS.WebServerPasswordCPU = GlobalFunctions.GetByteArrayFromString(
					txtwebServerPassword.Text, objFAS.WebServerPasswordCPU.Length);

				objFAS.WebServerPortNumberCPU = BitConverter.GetBytes((ushort) nudWebServerPort.Value);
			}
			else
			{
				// A disabled server keeps its account mode bit, but its name, password and port
				// are reset to fixed defaults.
				objFAS.EnableWSOptionsCPU = 0;
				objFAS.EnableWSOptionsCPU |= (byte)(chkAccountModeSingle.Checked ? 0x00 : 0x02);

				objFAS.WebServerUserNameCPU = GlobalFunctions.GetByteArrayFromString(
					"administrator", objFAS.WebServerUserNameCPU.Length);
				objFAS.WebServerPasswordCPU = GlobalFunctions.GetByteArrayFromString(
					"password", objFAS.WebServerPasswordCPU.Length);

				// This is port 80 in little-endian order.
				objFAS.WebServerPortNumberCPU = new byte[] { 80, 0 };
			}

			objFAS.EnableDataRegisterMonitoringCPU = chkDataRegMonitoring.Checked;
			objFAS.MonitoringIntervalCPU = nudMonitoringInterval.Value;
			objFAS.TrendMonitorIntervalCPU = nudTrendMonitorInterval.Value;
			objFAS.WSSOption_RequireUsernamePassBeforeCGIForCPU = chkRequireUserNamePWBeforeCGI.Checked;

			// Indexes 0 and 1 are the localized special entries, so they map back to their keys.
			// Any other index stores the displayed text itself.
			if (cmbRedirectTarget.SelectedIndex == 0)
			{
				objFAS.RedirectLocationCPU = "DISABLE_REDIRECT";
			}
			else if (cmbRedirectTarget.SelectedIndex == 1)
			{
				objFAS.RedirectLocationCPU = "SYSTEM_WEB_TOP_PAGE";
			}
			else
			{
				objFAS.RedirectLocationCPU = cmbRedirectTarget.SelectedItem.ToString();
			}

			objFAS.IsRedirectTargetCPU = rdoCPUModule.Checked;

			// Bit 0x08 works inverted: it is cleared when the system web page is used.
			byte bitWSOption_SelectSystemWebPage = 8;
			if (chkUseSystemWebPage.Checked)
			{
				objFAS.EnableWSOptionsCPU &= (byte)~bitWSOption_SelectSystemWebPage;
			}
			else
			{
				objFAS.EnableWSOptionsCPU |= bitWSOption_SelectSystemWebPage;
			}

			objFAS.WebServerSelectedLanguageCPU = cmbLanguage.SelectedItem.ToString();
			byte bitWSOption_SelectWebPageEditor = 4;
			if (chkUseWebPageEditor.Checked)
			{
				objFAS.EnableWSOptionsCPU |= bitWSOption_SelectWebPageEditor;
			}
			else
			{
				objFAS.EnableWSOptionsCPU &= (byte)~bitWSOption_SelectWebPageEditor;
			}

            // A failure in the SSL control makes the whole save fail, even though the fields above
            // have already been written to objFAS.
            if (!this.uctrlWebServerSSL.GetData(objFAS, ladder))
                return false;

			return true;
		}
	}
}
