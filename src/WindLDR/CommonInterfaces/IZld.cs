using System;
using System.Collections;
using System.Collections.Generic;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Types of file that is being uploaded or downloaded to/from the PLC
    /// </summary>
    public enum fileType
    {
        /// <summary>
        /// Numbered from 0 in declaration order.
        /// </summary>
        programData = 0,
        commentData,
        systemData,
        subsystemData,
        /// <summary>
        /// No file; loads nothing.
        /// </summary>
        INVALID,
        /// <summary>
        /// The controller's system web pages and their English text file, chosen by web page version.
        /// </summary>
        Web_Page,
        Web_English_Text_Cod
    };

    /// <summary>
    /// ZLD File Types
    /// </summary>
    public enum ZLDFileTypeID
    {
        /// <summary>
        /// Small values identify content files; values from 0x1000 up identify controller and
        /// module types.
        /// </summary>
        codfile = 0x10,			        // program file extension
        cmtfile = 0x11,			        // comment file extension

        FC6AC16XXXE = 0x1012,
        FC6AC24XXXE = 0x1013,
        FC6AC40XXXE = 0x1014,
        FC6BC16XXX  = 0x1015,
        FC6BC24XXX  = 0x1016,
        FC6BC40XXX  = 0x1017,
        FC6AC40XXXEJ = 0x1018,
        FC6AD16XXCEE = 0x1019,
        FC6AD32XXCEE = 0x101a,
        FC6BD16XXC  = 0x101b,
        FC6BD32XXC  = 0x101c,
        /// <summary>
        /// Equals the value for FC6AD16XXCEE plus 0x100.
        /// </summary>
        FC6AD16XXCEE_SUB = 0x1119,
        FC6AD32XXCEE_SUB = 0x111a,

        FC6AJ2C1    = 0x2020, // FC6A-J2C1 ActuatorConnection
        FC6AJ4A1    = 0x2021, // FC6A-J4A1 ActuatorConnection
        FC6AJ8A1    = 0x2022, // FC6A-J8A1 ActuatorConnection

        FC6AK4A1	= 0x2024, // FC6A-K4A1 Temperature Control
        FC6AL06A1   = 0x2025, // FC6A-L06A1 Expansion Cartridge Analog
        FC6AL03CN1  = 0x2026, // FC6A-L03CN1 Expansion Cartridge Analog

        FC6AJ4CN1 = 0x2027, // FC6A-J4CN1 Expansion Module Current
        FC6AJ8CU1 = 0x2028, // FC6A-J8CU1 ExpansionModule Voltage/Current

        FC6AF2M1    = 0x2029, // FC6A-F2M1  RS Interface Module
        FC6AF2MR1   = 0x202a, // FC6A-F2MR1  RS Interface Module
        /// <summary>
        /// Listed out of numeric order; its value sits between FC6AJ8A1 and FC6AK4A1.
        /// </summary>
        FC6AK2A1    = 0x2023, // FC6A-K2A1  Temperature Control
        FC6AJ4CH1Y  = 0x202b, // FC6AJ4CH1 + Y
        FC6APH1     = 0x2018, // FC6A-PH1 ExpansionCartridge for PowerSupplyModule
        FC6AEXM1M   = 0x202c, // FC6A-EXM1M Master Unit
        FC6AEXM1S   = 0x201a, // CommunicationCartridge
        FC6ASIF52   = 0x202e, // FC6A-SIF52 CommunicationCartridge for PID Module and Booster Module
        FC6APC4     = 0x300c, // PowerSupplyModule
        /// <summary>
        /// System web pages of a controller other than the book standard ones (value chosen here,
        /// below the first controller type; the code does not give it).
        /// </summary>
        SystemWebPageCod = 0x1011,
    };

    /// <summary>
    /// File Version Identifiers
    /// </summary>
    public static class ZLDFileVar
    {
        /// <summary>
        /// Version numbers begin at 1.
        /// </summary>
        public const ushort ZLD_File_V1 = 1;
        public const ushort ZLD_File_V2 = 2;
        public const ushort ZLD_File_V3 = 3;
    }

    /// <summary>
    /// Result Codes from the IZLD Operations
    /// </summary>
    public enum ZLDResultCode
    {
        /// <summary>
        /// Failure is 0, so an unset result reads as failure.
        /// </summary>
        Failure = 0,
        Success = 1,
        ArgumentError = 2,
        FileError = 3,
    };

    /// <summary>
    /// Interface to ZLD objects
    /// </summary>
    public interface IZld
    {
        #region From ZLDClass

        /// <summary>
        /// Returns an IZld for the given file path.
        /// </summary>
        IZld GetInterface ( string zldfilepath );

        IZld GetInterface ( EnumPLCTypes enumPLCTypes );

        #endregion

        #region From ZLDClassForUpdate

        UInt16 GetPlcType ( EnumPLCTypes enumPLCTypes );

        EnumPLCTypes GetPlcTypeFromZLD ( UInt16 plcType );

        /// <summary>
        /// Produces a 16-bit CRC-CCITT over the whole array.
        /// </summary>
        UInt16 CalculateCRCccitt(byte[] byteArray);

        /// <summary>
        /// Builds the file content into datalist; cmtFileInclude controls whether the comment data
        /// is included.
        /// </summary>
        void makeZldFileData(
           Byte[] binaryData, Byte[] cmtFileData, Byte[] systemSoftwareData,
            UInt16 systemVersion, string selectedSystem, int cmtFileInclude,
            ref ArrayList datalist);

        void makeZldFileData(
            List<ZLDFileInfo> fileList,
            UInt16 systemVersion,
            ref ArrayList datalist);

        /// <summary>
        /// reffileversion is passed by ref and receives the version found.
        /// </summary>
        bool GetFileData(
            ref Byte[] data, fileType filetype, string fileName, string selectedSystem,
            ref string reffileversion);

        /// <summary>
        /// bReqSysCheck is passed by ref alongside the bool result.
        /// </summary>
        bool IsIncludeSystemData(
            string zldfilepath, ref bool bReqSysCheck);

        /// <summary>
        /// Splits a file into its parts, returned through fileList by ref.
        /// </summary>
        ZLDResultCode DivideZLDFile(
            string zldPath,
            ref List<ZLDFileInfo> fileList );

        #endregion
    }
}
