/*
 * Describes what an expansion module copy carries for pasting: the module and a slot 3 cartridge
 * as objects, their configuration and communication settings as raw bytes, Modbus info as an array
 * of 16-bit lists, and the copy source line and cartridge number.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Object representation of Expansion Module Clipboard (Copy / Paste)
    /// </summary>
    public interface IExpansionModuleClipboardDataObject
    {
        IFC6AExpansionModule ExpansionModule { get; set; }

        byte[] ModuleConfigData { get; set; }

        byte[] CartridgeConfigData { get; set; }

        IFC6AExpansionModule Slot3Cartridge { get; set; }

        int CopyFromLine { get; set; }

        int CartridgeNoOfCopySrc { get; set; }

        byte[] CommunicationSettingData { get; set; }

        List<UInt16>[] ModbusInfoData { get; set; }
    }
}
