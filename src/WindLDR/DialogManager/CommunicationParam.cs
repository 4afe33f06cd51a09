/*
 * Lets the user edit one packed serial-port setting held in a byte array supplied by the caller.
 * The caller sets CommSetting and CommPortNumber. On Load, the form fills the baud and timeout
 * lists, decodes byte 5 and the timeout bytes into the five combo boxes through the Get...Item
 * helpers, and selects the matching items. OK reads the selections back, re-encodes byte 5 with
 * GetCommSettingInternalCode, writes the timeout word into bytes 2 and 3, passes the array to
 * delgetCommSetting and closes. Default writes fixed values into the same array and shows them
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MonitorSimulationManager;

namespace WindLDR.DialogManager
{
	/// <summary>
	/// Dialog that edits a packed serial setting. Bytes 2 and 3 hold the receive timeout and byte 5
	/// holds the line format. The other bytes of the array are passed back unchanged.
	/// </summary>
	public class CommunicationParam : System.Windows.Forms.Form
	{
		/// <summary>
		/// Byte 2 is the high byte and byte 3 the low byte of the timeout, counted in 10 ms units.
		/// Byte 5 is the bit field built by GetCommSettingInternalCode.
		/// </summary>
		private byte[]		m_bCommSetting = new byte[8];
		/// <summary>
		/// Stays 0 unless the caller sets CommPortNumber, so by default the 38400 entry is listed.
		/// </summary>
		private int			commPortNumber;
        private string IDS_NONE ;
        private string IDS_ODD;
        private string IDS_EVEN ;
		/// <summary>
		/// Called from OK with this array itself, not a copy.
		/// </summary>
		public getCommSetting delgetCommSetting;

		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shared default instance; the constructor reads the three parity strings from it by key.
        /// </summary>
        private WindLDR.Globals.ResourceManagement.XMLResourceManager xmlResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;

		#region Initializatoion Of Com Parameter
		public CommunicationParam()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Runs after InitializeComponent, so the controls it is given already exist; the
            // parity texts are assigned after this call, so they end up as the IDS_ strings.
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);
            IDS_NONE = xmlResourceManager.GetMLString("NONE_0");
            IDS_ODD = xmlResourceManager.GetMLString("IDS_ODD");
            IDS_EVEN = xmlResourceManager.GetMLString("IDS_EVEN");
            // GetCommSettingInternalCode compares the selected parity text with these same
            // strings, so the item texts and IDS_ values must stay equal.
            cmbParity_itemEven.Text = IDS_EVEN;
            cmbParity_itemOdd.Text = IDS_ODD;
            cmbParity_itemNone.Text = IDS_NONE;


        
		}

		private void CommunicationParam_Load(object sender, System.EventArgs e)
		{

			// The lists must be filled before SetDialogComponent picks indexes. Setting
			// SelectedIndex 0 on an empty list throws.
			InitialiseDialog();
			InitialData();
			SetDialogComponent();
		}

				
		private void InitialiseDialog()
		{
			// Only port 0 offers 38400, and it goes first. So index 0 is 38400 on port 0 and 19200
			// on any other port.
			if (CommPortNumber == 0)	// Built-in port
			{
				m_cbxBaudRate.Items.Add((object)cmbBaudRate_item38400);
			}
			m_cbxBaudRate.Items.AddRange(new object[]{cmbBaudRate_item19200, cmbBaudRate_item9600, cmbBaudRate_item4800, 
														 cmbBaudRate_item2400,	 cmbBaudRate_item1200 }); 
		}

		private void InitialData()
		{
			// Gives 255 entries, 10 ms to 2550 ms. Entry i stands for (i + 1) * 10 ms, which OK
			// relies on.
			for(int iIndex = 10; iIndex < 2560; iIndex += 10)
			{
				// The text format, the value followed by " ms", must match the string
				// SetDialogComponent builds when it searches this list.
				m_cbxTimeOut.Items.Add(iIndex.ToString() + " ms");
			}
		}

		/// <summary>
		/// Decodes byte 5 and the timeout bytes into the lists. Any value with no matching item
		/// falls back to the first entry. For example, code 5 (38400) on a port other than 0 shows
		/// 19200.
		/// </summary>
		private void SetDialogComponent()
		{				
			int		iIndex = -1;

			//Setting Baud Rate.
			DevComponents.Editors.ComboItem myComboItemBaud = GetBaudRateItem(m_bCommSetting[5]);
			// The helpers return the same item objects that the designer code and InitialiseDialog
			// put in the lists, so IndexOf can find them; the 38400 item is found only when port 0
			// added it.
			iIndex = m_cbxBaudRate.Items.IndexOf(myComboItemBaud);
			if (iIndex > -1)
				m_cbxBaudRate.SelectedIndex = iIndex;
			else
				m_cbxBaudRate.SelectedIndex = 0;
			
			//Setting Data Bits.
			DevComponents.Editors.ComboItem myComboItemDataBits = GetDataBitsItem(m_bCommSetting[5]);
			iIndex = m_cbxDataBits.Items.IndexOf(myComboItemDataBits);
			if (iIndex > -1)
				m_cbxDataBits.SelectedIndex = iIndex;
			else
				m_cbxDataBits.SelectedIndex = 0;
			
			//Setting Parity.
			DevComponents.Editors.ComboItem myComboItemParity = GetParityItem(m_bCommSetting[5]);
			iIndex = m_cbxParity.Items.IndexOf(myComboItemParity);
			if (iIndex > -1)
				m_cbxParity.SelectedIndex = iIndex;
			else
				m_cbxParity.SelectedIndex = 0;
			
			//Setting Stop Bits.
			DevComponents.Editors.ComboItem myComboItemStop = GetStopBitsItem(m_bCommSetting[5]);
			iIndex = m_cbxStopBits.Items.IndexOf(myComboItemStop);
			if (iIndex > -1)
				m_cbxStopBits.SelectedIndex = iIndex;
			else
				m_cbxStopBits.SelectedIndex = 0;	
			
			//Setting Terminator Code.
			DevComponents.Editors.ComboItem myComboItemTerminator = GetTerminateCodeItem(m_bCommSetting[5]);
			iIndex = m_cbxTerminatorCode.Items.IndexOf(myComboItemTerminator);
			if (iIndex > -1)
				m_cbxTerminatorCode.SelectedIndex = iIndex;
			else
				m_cbxTerminatorCode.SelectedIndex = 0;

			//Setting receive time-out.
			uint time_dout = Convert.ToUInt16(WindLDR.Globals.Functions.GlobalFunctions.MakeWord(m_bCommSetting[3], m_bCommSetting[2]) * 10);
            // time_dout is the stored word times 10, so 50 is matched as "500 ms".
            // Convert.ToUInt16 throws OverflowException if the product passes 65535.
            for (int i = 0; i < m_cbxTimeOut.Items.Count; i++)
            {
                // Only timeout words 1 to 255 can match: word 0 gives "0 ms" and word 256 gives
                // "2560 ms", and InitialData created neither. The texts are unique, so at most one
                // index matches.
                if (m_cbxTimeOut.Items[i].ToString() == (time_dout.ToString() + " ms"))
                    iIndex = m_cbxTimeOut.Items.IndexOf(m_cbxTimeOut.Items[i]);
            }
			if (iIndex > -1)
				m_cbxTimeOut.SelectedIndex = iIndex;
			else
				m_cbxTimeOut.SelectedIndex = 0;
		}
        #endregion

		#region Util Function

		#region Settings
		/// <summary>
		/// Bits 0-2 hold the baud code (0 = 1200 up to 5 = 38400). Bits 3-4 hold parity (0x8 odd,
		/// 0x10 even), bit 5 is 8 data bits, bit 6 is 2 stop bits and bit 7 is CR/LF. Example:
		/// 9600, 8, even, 1, CR gives 3 + 0x20 + 0x10 = 0x33. Unknown strings add nothing, so an
		/// unknown baud rate encodes as 1200.
		/// </summary>
		private byte GetCommSettingInternalCode(string BaudRate, string DataBits, string Parity, string StopBits, string TerminateCode)
		{
			// Starting at 0 means 1200 baud, 7 data bits, no parity, 1 stop bit and CR, and each
			// recognised string adds its bits on top of that.
			byte	ReturnValue = 0;
			
			//Check BaudRate.
			switch (BaudRate)
			{
				case "1200":
					ReturnValue = 0;
					break;
				case "2400":
					ReturnValue = 1;
					break;
				case "4800":
					ReturnValue = 2;
					break;
				case "9600":
					ReturnValue = 3;
					break;
				case "19200":
					ReturnValue = 4;
					break;
				case "38400":
					ReturnValue = 5;
					break;
				default:
					break;
			}
			
			//Check Data Bits
			if (DataBits  == "7")	ReturnValue += 0;
			else if (DataBits == "8")	ReturnValue += 0x20;
			
			//Check Parity
			if (Parity == IDS_NONE)  	ReturnValue += 0;
			else if (Parity == IDS_ODD)	ReturnValue += 0x8;
			else if (Parity == IDS_EVEN)	ReturnValue += 0x10;
			
			//Check Stop Bits
			if (StopBits == "1")			ReturnValue += 0;
			else if (StopBits == "2")	ReturnValue += 0x40;

			//Check Terminate Code
			if (TerminateCode == "CR")		ReturnValue += 0;
			else if (TerminateCode == "CR/LF")	ReturnValue += 0x80;
				
			// Each field adds to its own bit range, so the sum never carries into another field:
			// the largest value, 5 + 0x20 + 0x10 + 0x40 + 0x80, is 0xF5 and fits in a byte.
			return ReturnValue;
		}

		/// <summary>
		/// Reads only the low three bits, so higher bits such as the 0x80 terminator flag do not
		/// affect the baud item; 0x33 gives 3, which is the 9600 item.
		/// </summary>
		private DevComponents.Editors.ComboItem GetBaudRateItem(byte InternalCode)
		{
			DevComponents.Editors.ComboItem	ReturnValue;

			// Codes 6 and 7 have no baud rate and show as 9600.
			switch (InternalCode & 7)
			{
				case 0:
					ReturnValue = cmbBaudRate_item1200;
					break;
				case 1:
					ReturnValue = cmbBaudRate_item2400;
					break;
				case 2:
					ReturnValue = cmbBaudRate_item4800;
					break;
				case 3:
					ReturnValue = cmbBaudRate_item9600;
					break;
				case 4:
					ReturnValue = cmbBaudRate_item19200;
					break;
				case 5:
					ReturnValue = cmbBaudRate_item38400;
					break;
				default:
					ReturnValue = cmbBaudRate_item9600;
					break;
			}
			return ReturnValue;
		}

		private DevComponents.Editors.ComboItem GetDataBitsItem(byte InternalCode)
		{
			DevComponents.Editors.ComboItem	ReturnValue;

			// Reads bit 5 alone; the mask leaves only 0 or 1, so the default branch is never
			// taken. 0x33 gives 1, which is the 8 item.
			switch ((InternalCode >> 5) & 1)
			{
				case 0:
					ReturnValue = cmbDataBits_item7;
					break;
				case 1:
					ReturnValue = cmbDataBits_item8;
					break;
				default:
					ReturnValue = cmbDataBits_item7;
					break;
			}
			return ReturnValue;
		}
		/// <summary>
		/// Reads bits 3 and 4 as a two-bit value: 0x33 shifted right by 3 is 6, and 6 &amp; 3 is 2,
		/// which is the Even item.
		/// </summary>
		private DevComponents.Editors.ComboItem GetParityItem(byte InternalCode)
		{
			DevComponents.Editors.ComboItem	ReturnValue;

			// The unused value 3 shows as Odd.
			switch ((InternalCode >> 3) & 3)
			{
				case 0:
					ReturnValue = cmbParity_itemNone;
					break;
				case 1:
					ReturnValue = cmbParity_itemOdd;
					break;
				case 2:
					ReturnValue = cmbParity_itemEven;
					break;
				default:
					ReturnValue = cmbParity_itemOdd;
					break;
			}
			return ReturnValue;	
		}

		private DevComponents.Editors.ComboItem GetStopBitsItem(byte InternalCode)
		{
			DevComponents.Editors.ComboItem	ReturnValue;
			
			// Bit 6 alone picks 1 or 2 stop bits; 0x40 or 0xC0 gives the 2 item.
			switch ((InternalCode >> 6) & 1)
			{
				case 0:
					ReturnValue = cmbStopBit_item1;
					break;
				case 1:
					ReturnValue = cmbStopBit_Item2;
					break;
				default:
					ReturnValue = cmbStopBit_item1;
					break;
			}
			return ReturnValue;	

		}

		private DevComponents.Editors.ComboItem GetTerminateCodeItem(byte InternalCode)
		{
			DevComponents.Editors.ComboItem	ReturnValue;

			// Bit 7 alone picks CR or CR/LF; any byte from 0x80 up gives CR/LF.
			switch ((InternalCode >> 7) & 1)
			{
				case 0:
					ReturnValue = cmbTerminatorCode_itemCR;
					break;
				case 1:
					ReturnValue = cmbTerminatorCode_itemCRLF;
					break;
				default:
					ReturnValue = cmbTerminatorCode_itemCR;
					break;
			}
			return ReturnValue;	
		}
		/// <summary>
		/// Keeps the low 8 bits by truncation; 0x01F4 (500) gives 0xF4.
		/// </summary>
		private Byte LOWbyte(UInt16 l_uint)
		{
			return (byte)(l_uint);			
		}

		/// <summary>
		/// 0x01F4 shifted right by 8 is 0x01, and the mask keeps only that byte.
		/// </summary>
		private Byte HIbyte(UInt16 l_uint)
		{
			return (byte)((l_uint >> 8) & 0xFF);			
		}
		#endregion;
		#endregion

		#region Properties
		/// <summary>
		/// The array must have at least 6 bytes and be set before the form loads. Load reads it
		/// once.
		/// </summary>
		public byte[] CommSetting
		{
			get { return m_bCommSetting; }
			// Stores the caller's reference, so OK and Default write straight into the caller's
			// array.
			set { m_bCommSetting = value; }
		}

		/// <summary>
		/// Must be set before the form loads, because it decides whether 38400 is listed.
		/// </summary>
		public int CommPortNumber
		{
			get { return commPortNumber; }
			set { commPortNumber = value; }
		}
		#endregion

		#region UI Event Handlers
        
		/// <summary>
		/// Needs every list to have a selection, which SetDialogComponent provides at load;
		/// otherwise SelectedItem would be null and the ToString calls below would throw.
		/// </summary>
		private void m_btnOK_Click(object sender, System.EventArgs e)
		{
		        string	BaudRate;   string DataBits;
		        string Parity;  string StopBits;  string TerminateCode;
		        int   time_out = 0;
        
		        // These strings are compared with fixed texts and with the IDS_ strings in
		        // GetCommSettingInternalCode, so each item's ToString must return its displayed
		        // text.
		        BaudRate = m_cbxBaudRate.SelectedItem.ToString();
		        DataBits = m_cbxDataBits.SelectedItem.ToString();
		        Parity = m_cbxParity.SelectedItem.ToString();
		        StopBits = m_cbxStopBits.SelectedItem.ToString();
		        TerminateCode = m_cbxTerminatorCode.SelectedItem.ToString();
			
		        // Only bytes 2, 3 and 5 are written here; the rest of the array keeps what the
		        // caller supplied.
		        m_bCommSetting[5] = GetCommSettingInternalCode(BaudRate,DataBits,Parity,StopBits,TerminateCode);
        
                // Index 49 gives 500 ms, and 50 is stored. The stored word is always SelectedIndex
                // + 1, from 1 to 255, so byte 2 is always 0.
                time_out = ((m_cbxTimeOut.SelectedIndex + 1)) * 10;

		        // time_out / 10 equals SelectedIndex + 1, so the multiply and divide cancel out;
		        // index 254 stores 255, giving byte 2 = 0 and byte 3 = 0xFF.
		        m_bCommSetting[2] = HIbyte((UInt16)(time_out / 10));
		        m_bCommSetting[3] = LOWbyte((UInt16)(time_out / 10));
        
		        // The delegate receives the array before the form closes; with no delegate
		        // attached, the changes exist only in the shared array.
		        if (delgetCommSetting != null)
			        delgetCommSetting(m_bCommSetting);
           
                this.Close();
		}

		/// <summary>
		/// Leaves the array untouched, so any values Default already wrote stay in the caller's
		/// array.
		/// </summary>
		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}

		private void m_btnDefault_Click(object sender, System.EventArgs e)
		{
			// 19 is 0x13: baud code 3 (9600), parity bits 2 (even), 7 data bits, 1 stop bit, CR.
			// Timeout word 50 is 500 ms. These go into the array shared with the caller.
			m_bCommSetting[5] = 19;
			m_bCommSetting[3] = 50;
			m_bCommSetting[2] = 0;
			// Shows the new bytes; 9600 is listed on every port, so the baud lookup finds it.
			SetDialogComponent();
		}
		#endregion

		#region IDisposable implementation
		/// <summary>
		/// Disposes the components container when there is one, then the base Form disposes its
		/// controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls and fills the data bits, parity, stop bits and terminator lists with
		/// fixed items; the baud and timeout lists stay empty until Load. Parity is listed as Even,
		/// Odd, None, so a fallback to index 0 shows Even.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.m_btnOK = new DevComponents.DotNetBar.ButtonX();
            this.m_cbxTimeOut = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.m_cbxTerminatorCode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbTerminatorCode_itemCR = new DevComponents.Editors.ComboItem();
            this.cmbTerminatorCode_itemCRLF = new DevComponents.Editors.ComboItem();
            this.m_cbxStopBits = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbStopBit_item1 = new DevComponents.Editors.ComboItem();
            this.cmbStopBit_Item2 = new DevComponents.Editors.ComboItem();
            this.m_cbxParity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbParity_itemEven = new DevComponents.Editors.ComboItem();
            this.cmbParity_itemOdd = new DevComponents.Editors.ComboItem();
            this.cmbParity_itemNone = new DevComponents.Editors.ComboItem();
            this.m_cbxDataBits = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbDataBits_item7 = new DevComponents.Editors.ComboItem();
            this.cmbDataBits_item8 = new DevComponents.Editors.ComboItem();
            this.m_cbxBaudRate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbBaudRate_item38400 = new DevComponents.Editors.ComboItem();
            this.cmbBaudRate_item19200 = new DevComponents.Editors.ComboItem();
            this.cmbBaudRate_item9600 = new DevComponents.Editors.ComboItem();
            this.cmbBaudRate_item4800 = new DevComponents.Editors.ComboItem();
            this.cmbBaudRate_item2400 = new DevComponents.Editors.ComboItem();
            this.cmbBaudRate_item1200 = new DevComponents.Editors.ComboItem();
            this.label2 = new DevComponents.DotNetBar.LabelX();
            this.m_lblTerminatorCode = new DevComponents.DotNetBar.LabelX();
            this.lbl_StopBits = new DevComponents.DotNetBar.LabelX();
            this.m_lblParity = new DevComponents.DotNetBar.LabelX();
            this.m_lblDataBits = new DevComponents.DotNetBar.LabelX();
            this.m_lblBaudRate = new DevComponents.DotNetBar.LabelX();
            this.m_btnDefault = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.SuspendLayout();
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(368, 39);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(90, 24);
            this.m_btnCancel.TabIndex = 14;
            this.m_btnCancel.Tag = "TXT=CANCEL_0;";
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.ThemeAware = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.m_btnOK.Location = new System.Drawing.Point(368, 8);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(90, 24);
            this.m_btnOK.TabIndex = 13;
            this.m_btnOK.Tag = "TXT=OK_0;";
            this.m_btnOK.Text = "OK";
            this.m_btnOK.ThemeAware = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_cbxTimeOut
            // 
            this.m_cbxTimeOut.DisplayMember = "Text";
            this.m_cbxTimeOut.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cbxTimeOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbxTimeOut.FormattingEnabled = true;
            this.m_cbxTimeOut.ItemHeight = 15;
            this.m_cbxTimeOut.Location = new System.Drawing.Point(237, 163);
            this.m_cbxTimeOut.Name = "m_cbxTimeOut";
            this.m_cbxTimeOut.Size = new System.Drawing.Size(121, 21);
            this.m_cbxTimeOut.TabIndex = 12;
            // 
            // m_cbxTerminatorCode
            // 
            this.m_cbxTerminatorCode.DisplayMember = "Text";
            this.m_cbxTerminatorCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cbxTerminatorCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbxTerminatorCode.FormattingEnabled = true;
            this.m_cbxTerminatorCode.ItemHeight = 15;
            this.m_cbxTerminatorCode.Items.AddRange(new object[] {
            this.cmbTerminatorCode_itemCR,
            this.cmbTerminatorCode_itemCRLF});
            this.m_cbxTerminatorCode.Location = new System.Drawing.Point(237, 132);
            this.m_cbxTerminatorCode.Name = "m_cbxTerminatorCode";
            this.m_cbxTerminatorCode.Size = new System.Drawing.Size(121, 21);
            this.m_cbxTerminatorCode.TabIndex = 11;
            // 
            // cmbTerminatorCode_itemCR
            // 
            this.cmbTerminatorCode_itemCR.Text = "CR";
            // 
            // cmbTerminatorCode_itemCRLF
            // 
            this.cmbTerminatorCode_itemCRLF.Text = "CR/LF";
            // 
            // m_cbxStopBits
            // 
            this.m_cbxStopBits.DisplayMember = "Text";
            this.m_cbxStopBits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cbxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbxStopBits.FormattingEnabled = true;
            this.m_cbxStopBits.ItemHeight = 15;
            this.m_cbxStopBits.Items.AddRange(new object[] {
            this.cmbStopBit_item1,
            this.cmbStopBit_Item2});
            this.m_cbxStopBits.Location = new System.Drawing.Point(237, 101);
            this.m_cbxStopBits.Name = "m_cbxStopBits";
            this.m_cbxStopBits.Size = new System.Drawing.Size(121, 21);
            this.m_cbxStopBits.TabIndex = 10;
            // 
            // cmbStopBit_item1
            // 
            this.cmbStopBit_item1.Text = "1";
            // 
            // cmbStopBit_Item2
            // 
            this.cmbStopBit_Item2.Text = "2";
            // 
            // m_cbxParity
            // 
            this.m_cbxParity.DisplayMember = "Text";
            this.m_cbxParity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cbxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbxParity.FormattingEnabled = true;
            this.m_cbxParity.ItemHeight = 15;
            this.m_cbxParity.Items.AddRange(new object[] {
            this.cmbParity_itemEven,
            this.cmbParity_itemOdd,
            this.cmbParity_itemNone});
            this.m_cbxParity.Location = new System.Drawing.Point(237, 70);
            this.m_cbxParity.Name = "m_cbxParity";
            this.m_cbxParity.Size = new System.Drawing.Size(121, 21);
            this.m_cbxParity.TabIndex = 9;
            // 
            // cmbParity_itemEven
            // 
            this.cmbParity_itemEven.Text = "Even";
            // 
            // cmbParity_itemOdd
            // 
            this.cmbParity_itemOdd.Text = "Odd";
            // 
            // cmbParity_itemNone
            // 
            this.cmbParity_itemNone.Text = "None";
            // 
            // m_cbxDataBits
            // 
            this.m_cbxDataBits.DisplayMember = "Text";
            this.m_cbxDataBits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cbxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbxDataBits.FormattingEnabled = true;
            this.m_cbxDataBits.ItemHeight = 15;
            this.m_cbxDataBits.Items.AddRange(new object[] {
            this.cmbDataBits_item7,
            this.cmbDataBits_item8});
            this.m_cbxDataBits.Location = new System.Drawing.Point(237, 39);
            this.m_cbxDataBits.Name = "m_cbxDataBits";
            this.m_cbxDataBits.Size = new System.Drawing.Size(121, 21);
            this.m_cbxDataBits.TabIndex = 8;
            // 
            // cmbDataBits_item7
            // 
            this.cmbDataBits_item7.Text = "7";
            // 
            // cmbDataBits_item8
            // 
            this.cmbDataBits_item8.Text = "8";
            // 
            // m_cbxBaudRate
            // 
            this.m_cbxBaudRate.DisplayMember = "Text";
            this.m_cbxBaudRate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cbxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbxBaudRate.FormattingEnabled = true;
            this.m_cbxBaudRate.ItemHeight = 15;
            this.m_cbxBaudRate.Location = new System.Drawing.Point(237, 8);
            this.m_cbxBaudRate.Name = "m_cbxBaudRate";
            this.m_cbxBaudRate.Size = new System.Drawing.Size(121, 21);
            this.m_cbxBaudRate.TabIndex = 7;
            // 
            // cmbBaudRate_item38400
            // 
            this.cmbBaudRate_item38400.Text = "38400";
            // 
            // cmbBaudRate_item19200
            // 
            this.cmbBaudRate_item19200.Text = "19200";
            // 
            // cmbBaudRate_item9600
            // 
            this.cmbBaudRate_item9600.Text = "9600";
            // 
            // cmbBaudRate_item4800
            // 
            this.cmbBaudRate_item4800.Text = "4800";
            // 
            // cmbBaudRate_item2400
            // 
            this.cmbBaudRate_item2400.Text = "2400";
            // 
            // cmbBaudRate_item1200
            // 
            this.cmbBaudRate_item1200.Text = "1200";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(13, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 14);
            this.label2.TabIndex = 6;
            this.label2.Tag = "TXT=RECEIVE_TIMEOUT_0;";
            this.label2.Text = "Receive Timeout:";
            // 
            // m_lblTerminatorCode
            // 
            this.m_lblTerminatorCode.AutoSize = true;
            this.m_lblTerminatorCode.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTerminatorCode.Location = new System.Drawing.Point(13, 139);
            this.m_lblTerminatorCode.Name = "m_lblTerminatorCode";
            this.m_lblTerminatorCode.Size = new System.Drawing.Size(88, 14);
            this.m_lblTerminatorCode.TabIndex = 4;
            this.m_lblTerminatorCode.Tag = "TXT=TERMINATOR_CODE_0;";
            this.m_lblTerminatorCode.Text = "Terminator Code:";
            // 
            // lbl_StopBits
            // 
            this.lbl_StopBits.AutoSize = true;
            this.lbl_StopBits.BackColor = System.Drawing.Color.Transparent;
            this.lbl_StopBits.Location = new System.Drawing.Point(13, 108);
            this.lbl_StopBits.Name = "lbl_StopBits";
            this.lbl_StopBits.Size = new System.Drawing.Size(49, 14);
            this.lbl_StopBits.TabIndex = 3;
            this.lbl_StopBits.Tag = "TXT=STOP_BITS_0;";
            this.lbl_StopBits.Text = "Stop Bits:";
            // 
            // m_lblParity
            // 
            this.m_lblParity.AutoSize = true;
            this.m_lblParity.BackColor = System.Drawing.Color.Transparent;
            this.m_lblParity.Location = new System.Drawing.Point(13, 77);
            this.m_lblParity.Name = "m_lblParity";
            this.m_lblParity.Size = new System.Drawing.Size(34, 14);
            this.m_lblParity.TabIndex = 2;
            this.m_lblParity.Tag = "TXT=PARITY_0;";
            this.m_lblParity.Text = "Parity:";
            // 
            // m_lblDataBits
            // 
            this.m_lblDataBits.AutoSize = true;
            this.m_lblDataBits.BackColor = System.Drawing.Color.Transparent;
            this.m_lblDataBits.Location = new System.Drawing.Point(12, 46);
            this.m_lblDataBits.Name = "m_lblDataBits";
            this.m_lblDataBits.Size = new System.Drawing.Size(50, 14);
            this.m_lblDataBits.TabIndex = 1;
            this.m_lblDataBits.Tag = "TXT=DATA_BITS_0;";
            this.m_lblDataBits.Text = "Data Bits:";
            // 
            // m_lblBaudRate
            // 
            this.m_lblBaudRate.AutoSize = true;
            this.m_lblBaudRate.BackColor = System.Drawing.Color.Transparent;
            this.m_lblBaudRate.Location = new System.Drawing.Point(12, 15);
            this.m_lblBaudRate.Name = "m_lblBaudRate";
            this.m_lblBaudRate.Size = new System.Drawing.Size(56, 14);
            this.m_lblBaudRate.TabIndex = 0;
            this.m_lblBaudRate.Tag = "TXT=BAUD_RATE_0;";
            this.m_lblBaudRate.Text = "Baud Rate:";
            // 
            // m_btnDefault
            // 
            this.m_btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_btnDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.m_btnDefault.Location = new System.Drawing.Point(368, 70);
            this.m_btnDefault.Name = "m_btnDefault";
            this.m_btnDefault.Size = new System.Drawing.Size(90, 24);
            this.m_btnDefault.TabIndex = 15;
            this.m_btnDefault.Tag = "TXT=DEFAULT_1;";
            this.m_btnDefault.Text = "&Default";
            this.m_btnDefault.ThemeAware = true;
            this.m_btnDefault.Click += new System.EventHandler(this.m_btnDefault_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(76, 266);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "labelX1";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "1200";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "2400";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "4800";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "9600";
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "19200";
            // 
            // CommunicationParam
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(472, 202);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnDefault);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_cbxTimeOut);
            this.Controls.Add(this.m_cbxTerminatorCode);
            this.Controls.Add(this.m_lblBaudRate);
            this.Controls.Add(this.m_cbxStopBits);
            this.Controls.Add(this.m_lblDataBits);
            this.Controls.Add(this.m_cbxParity);
            this.Controls.Add(this.m_lblParity);
            this.Controls.Add(this.m_cbxDataBits);
            this.Controls.Add(this.lbl_StopBits);
            this.Controls.Add(this.m_cbxBaudRate);
            this.Controls.Add(this.m_lblTerminatorCode);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommunicationParam";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=COMMUNICATION_PARAMETERS_0;";
            this.Text = "Communication Parameters";
            this.Load += new System.EventHandler(this.CommunicationParam_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        /// <summary>
        /// These item objects are what the Get...Item methods return, so they must be the same
        /// instances that were placed in the lists.
        /// </summary>
        private DevComponents.Editors.ComboItem cmbDataBits_item7;
        private DevComponents.Editors.ComboItem cmbDataBits_item8;
        private DevComponents.Editors.ComboItem cmbParity_itemEven;
        private DevComponents.Editors.ComboItem cmbParity_itemOdd;
        private DevComponents.Editors.ComboItem cmbParity_itemNone;
        private DevComponents.Editors.ComboItem cmbStopBit_item1;
        private DevComponents.Editors.ComboItem cmbStopBit_Item2;
        private DevComponents.Editors.ComboItem cmbTerminatorCode_itemCR;
        private DevComponents.Editors.ComboItem cmbTerminatorCode_itemCRLF;
        private DevComponents.DotNetBar.LabelX m_lblTerminatorCode;
        private DevComponents.DotNetBar.LabelX lbl_StopBits;
        private DevComponents.DotNetBar.LabelX m_lblDataBits;
        private DevComponents.DotNetBar.LabelX m_lblParity;
        private DevComponents.DotNetBar.LabelX label2;
        private DevComponents.DotNetBar.ButtonX m_btnOK;
        private DevComponents.DotNetBar.ButtonX m_btnDefault;
        private DevComponents.DotNetBar.ButtonX m_btnCancel;
        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.LabelX m_lblBaudRate;
        private DevComponents.DotNetBar.Controls.ComboBoxEx m_cbxBaudRate;
        private DevComponents.DotNetBar.Controls.ComboBoxEx m_cbxTimeOut;
        private DevComponents.DotNetBar.Controls.ComboBoxEx m_cbxTerminatorCode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx m_cbxStopBits;
        private DevComponents.DotNetBar.Controls.ComboBoxEx m_cbxParity;
        private DevComponents.DotNetBar.Controls.ComboBoxEx m_cbxDataBits;
        /// <summary>
        /// Only the 38400 item is added conditionally; InitialiseDialog always adds the other five
        /// baud items.
        /// </summary>
        private DevComponents.Editors.ComboItem cmbBaudRate_item38400;
        private DevComponents.Editors.ComboItem cmbBaudRate_item19200;
        private DevComponents.Editors.ComboItem cmbBaudRate_item9600;
        private DevComponents.Editors.ComboItem cmbBaudRate_item4800;
        private DevComponents.Editors.ComboItem cmbBaudRate_item2400;
        private DevComponents.Editors.ComboItem cmbBaudRate_item1200;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem1;
	}
}
