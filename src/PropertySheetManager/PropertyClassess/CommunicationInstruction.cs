using PropertySheetManager.Control;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Property sheet of the communication instructions (CDISP, TXD, RXD, ETXD, ERXD and the communication macro): a row for each of their operands; the communication data stays with the instruction dialog.
    /// </summary>
    public class CommunicationInstruction : OperandSettingsPropertySheet
    {
        public CommunicationInstruction(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder, IProgram currentProgram)
            : base(element, tagManagerProvider, symbolTable, ladder, currentProgram)
        {
            // The items the Source row's dialog shows and edits (LDRTextBoxWithButton).
            this.propertyInfo.communicationDataList.AddRange(element.GetCommunicationData());
        }

        /// <summary>
        /// S1, the number of data items, is the Source row (CommunicationSource), whose button opens the Source
        /// dialog; the operand rows are D1 and D2 (TagName_0 and TagName_1, as LDRExpandedProperty reads them).
        /// </summary>
        protected override int FirstOperand
        {
            get { return 2; }
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            this.noOfEditableOperands = 2;
            base.InitPropertySheetGroupDisplayData();
        }

        public override void CreateProperties()
        {
            base.CreateProperties();
            this.AddProperty("PortNo", "COMM_PORT_0", "Comm. Port", typeof(DataTypeDropDownList));
            this.AddProperty(CommunicationSource, "SOURCE_0", "Source", typeof(LDRTextBoxWithButton));
        }

        public override void SetPropertyDefValuesAndControls()
        {
            base.SetPropertyDefValuesAndControls();
            // An ERXD on FC5A lists connections (S1 as "Server Connection 1", C1 as "Client Connection 1"), on FC6A "Connection 1"
            // as 17 (16 + n), which the port lookup reads as port numbers: its entry (S1 or 17 for a new one) is chosen first.
            if (IsConnection)
            {
                string connection = this.RungElement.GetOperand(0).AllocationNumber ?? string.Empty;
                int number;
                this.mapPropertyValue["PortNo"] = IsFC6A ? XMLResourceManager.Default.GetMLString("CONNECTION_0", "Connection") + " " + (int.TryParse(connection, out number) && number > 16 ? number - 16 : 1)
                    : string.Format(XMLResourceManager.Default.GetMLString(connection.StartsWith("C") ? "CLIENT_CONNECTION_NO_0" : "SERVER_CONNECTION_NO_0"), connection.Length > 1 ? connection.Substring(1) : "1");
                // A new one takes the S1 shown (with none it converted to code 0E, which the upload reads as an RXD).
                if (connection == string.Empty)
                {
                    SetConnection(IsFC6A ? "17" : "S1");
                }
            }
            this.propertyInfo.ListOfDataTypes = this.AddAndSelectComPortItem(this.propertyInfo.ListOfDataTypes);
            this.mapPropertyValue[CommunicationSource] = this.RungElement.GetOperand(1).AllocationNumber;
        }

        /// <summary>
        /// The port chosen ("Port 1") goes to operand 0 and the Source dialog's items to the instruction, with the operands.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            // An instruction placed with fewer operands gets its D2 slot.
            this.RungElement.SetOperand(3, this.RungElement.GetOperand(3));
            // S1 is the items' count, a constant as the rung rebuild types a number (one typed in the bar is refused as a device).
            this.RungElement.GetOperand(1).EnumOperandFieldType = EnumOperandFieldType.ConstantField;
            string port = this.mapPropertyValue["PortNo"] == null ? string.Empty : this.mapPropertyValue["PortNo"].ToString();
            if (this.commandID == WindLDR.Globals.Constants.CursorTypes.TXD || this.commandID == WindLDR.Globals.Constants.CursorTypes.RXD)
            {
                this.RungElement.GetOperand(0).AllocationNumber = port.Substring(port.LastIndexOf(' ') + 1);
                // The port's symbol, as the CWRD/CWWT sheet adds it: the rung check looks the port up in the table (FC4A/FC5A).
                this.tagManager.AddNewSymbol(this.symbolTable.SymbolTableID, this.RungElement.GetOperand(0).AllocationNumber, string.Empty, this.RungElement.GetOperand(0).AllocationNumber, true, 1, EnumOperandFieldType.Port);
            }
            else if (IsConnection && port != string.Empty)
            {
                SetConnection(IsFC6A ? (16 + int.Parse(port.Substring(port.LastIndexOf(' ') + 1))).ToString()
                    : (port.StartsWith(XMLResourceManager.Default.GetMLString("CLIENT_CONNECTION_0", "Client")) ? "C" : "S") + port.Substring(port.LastIndexOf(' ') + 1));
            }
            this.RungElement.SetCommunicationDataSize(this.propertyInfo.communicationDataList.Count);
            this.propertyInfo.communicationDataList.ForEach(item => this.RungElement.SetCommunicationData(this.RungElement.GetCommunicationDataItemsInContainer(), item));
            return base.UpdateAddRungElement(propertyNumber);
        }

        /// <summary>
        /// S1..S8 or C1..C3 (FC5A) or 17..32 (FC6A) as operand 0, as the family's encoder reads it and the upload gives it back (a
        /// V16 or V8 symbol, as the decoder registers it, that the rung check finds).
        /// </summary>
        private void SetConnection(string connection)
        {
            this.RungElement.GetOperand(0).AllocationNumber = connection;
            this.tagManager.AddNewSymbol(this.symbolTable.SymbolTableID, connection, string.Empty, connection, true, 1, IsFC6A ? EnumOperandFieldType.V8 : EnumOperandFieldType.V16);
        }

        private bool IsConnection
        {
            get { return this.commandID == WindLDR.Globals.Constants.CursorTypes.ERXD && (WindLDR.Globals.Functions.GlobalFunctions.IsFC5A(WindLDR.Globals.Functions.GlobalFunctions.PLCType) || IsFC6A); }
        }

        private static bool IsFC6A
        {
            get { return WindLDR.Globals.Functions.GlobalFunctions.IsFC6A(WindLDR.Globals.Functions.GlobalFunctions.PLCType); }
        }

        /// <summary>
        /// The grid button of this instruction opens the tag list, so the sheet has no settings
        /// row; its other settings are edited in the instruction dialog.
        /// </summary>
        protected override bool HasSettingsRow
        {
            get { return false; }
        }
    }
}
