using System;
using System.Linq;
using System.Drawing;

namespace WindLDR.Globals.Constants
{
    public class CommentDownloadSettingsINI
    {
        /// <summary>
        /// Key order matters if callers read or write these settings by index. Each entry is a key
        /// name under which a comment-download option is stored. New keys are best appended at the
        /// end so existing indexes keep their meaning.
        /// </summary>
        public static readonly string[] ProgramDownloadDialogKeyList = new string[] {
            "Download Comment",
            "Comment Download TagsComments",
            "Comment Download RungComments",
            "Comment Download CustomMonitors",
            "Comment Download FileName",
            "Comment Download RungCommentFormats",
            "Comment Download RemoteHostList",
            "Comment Download EmailAddressBook",
            "Comment Download_Exclude_SDR_SIR",
            "CommentDownloadRecipe",
            "CommentDownloadEDS",
            "Comment Download Text",
        };

        /// <summary>
        /// Value used for any key in ProgramDownloadDialogKeyList that is absent from the settings
        /// file. With 1, a missing key behaves as switched on.
        /// </summary>
        public const int DefaultValue = 1;

    }

    public class ApplicationInfoSections
    {
        // Section name in application_info.ini
        // it has mapping PLC type and Firmware name.
        public const string SupportedPLCTypeForWLR = "SupportedPLCTypeForWLR";
        /// <summary>
        /// The section name must match the settings file text exactly. The constant name is only
        /// how code refers to it.
        /// </summary>
        public const string SupportedPLCTypeForWNV3 = "SupportedPLCTypeForWNV3";
        public const string SupportedPLCTypeForWNV4 = "SupportedPLCTypeForWNV4";
        /// <summary>
        /// The member name says FT2ATouch but the section text it points to is
        /// "SupportedPLCTypeForFT2J". Renaming either side changes which section is read.
        /// </summary>
        public const string SupportedPLCTypeForFT2ATouch = "SupportedPLCTypeForFT2J";
        public const string SupportedPLCTypeForFT1J = "SupportedPLCTypeForFT1J"; //Added for FT1J
    }

    /// <summary>
    /// Version numbers are major*100 + minor, so 246 stands for 2.46. Code can compare them with
    /// &lt; and &gt;=. Different families reuse the same numbers, so only compare a version against
    /// constants of the same family.
    /// </summary>
    public class SystemVersion
    {
        // System version of FC4A.
        public const int FC4A_SYSTEM_VER_100 = 100;
        public const int FC4A_SYSTEM_VER_110 = 110;
        public const int FC4A_SYSTEM_VER_200 = 200;
        public const int FC4A_SYSTEM_VER_210 = 210;
        /// <summary>
        /// Declaration order is not numeric order here: 203, 204, 202 and 201 come after 210.
        /// Ordering comes from the values, never from where a constant sits.
        /// </summary>
        public const int FC4A_SYSTEM_VER_203 = 203;
        public const int FC4A_SYSTEM_VER_204 = 204;
        public const int FC4A_SYSTEM_VER_202 = 202;
        public const int FC4A_SYSTEM_VER_201 = 201;

        // System version of FC5A_A1S and FC5A_D1S.
        public const int FC5A_BRICK_SYSTEM_VER_100 = 100;
        public const int FC5A_BRICK_SYSTEM_VER_110 = 110;
        public const int FC5A_BRICK_SYSTEM_VER_200 = 200;
        public const int FC5A_BRICK_SYSTEM_VER_210 = 210;
        public const int FC5A_BRICK_SYSTEM_VER_220 = 220;
        public const int FC5A_BRICK_SYSTEM_VER_230 = 230;
        public const int FC5A_BRICK_SYSTEM_VER_236 = 236;//For W clean
        public const int FC5A_BRICK_SYSTEM_VER_240 = 240;
        public const int FC5A_BRICK_SYSTEM_VER_245 = 245;//new for CPUModell 0x41
        public const int FC5A_BRICK_SYSTEM_VER_246 = 246;//new for CPUModell 0x53

        // System version of FC5A_A1H and FC5A_D1H
        public const int FC5A_BOOK_SYSTEM_VER_100 = 100;
        public const int FC5A_BOOK_SYSTEM_VER_110 = 110;
        public const int FC5A_BOOK_SYSTEM_VER_200 = 200;
        public const int FC5A_BOOK_SYSTEM_VER_210 = 210;
        public const int FC5A_BOOK_SYSTEM_VER_220 = 220;
        public const int FC5A_BOOK_SYSTEM_VER_230 = 230;
        public const int FC5A_BOOK_SYSTEM_VER_236 = 236;//For W Clean
        public const int FC5A_BOOK_SYSTEM_VER_240 = 240;
        public const int FC5A_BOOK_SYSTEM_VER_245 = 245;//new for CPUModell 0x41
        public const int FC5A_BOOK_SYSTEM_VER_246 = 246;//new for CPUModell 0x53

        // System version of FC5A_A11
        public const int FC5A_D12_SYSTEM_VER_100 = 100;
        public const int FC5A_D12_SYSTEM_VER_117 = 117;
        public const int FC5A_D12_SYSTEM_VER_120 = 120;
        public const int FC5A_D12_SYSTEM_VER_123 = 123;    //V5.6 Add for A11 120,121,122,123 versions
        public const int FC5A_D12_SYSTEM_VER_130 = 130;
        /// FC5A_D12C1 and FC5A_D12S1 have one function that is different to FC5A_D12_SYSTEM_VER_131
        /// this is why version 131 is used as separation point.
        public const int FC5A_D12_SYSTEM_VER_131 = 131;

        // +#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+ FC5A_A21 -+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+
        public const int MIN_SYS_VER_FOR_M16C65CPU = 231;

        //+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+# FT1A -+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#
        // System version of FT1A.
        public const int FT1A_SYSTEM_VER_100 = 100;
        public const int FT1A_SYSTEM_VER_110 = 110;
        public const int FT1A_SYSTEM_VER_200 = 200;
        public const int FT1A_SYSTEM_VER_202 = 202;
        public const int FT1A_SYSTEM_VER_203 = 203;
        public const int FT1A_SYSTEM_VER_210 = 210;
        public const int FT1A_SYSTEM_VER_231 = 231;
        public const int FT1A_SYSTEM_VER_240 = 240;
        public const int FT1A_SYSTEM_VER_250 = 250;
        /// <summary>
        /// Touch firmware starts at 400, above every plain FT1A version, so a single &gt;= 400 test
        /// separates touch firmware from plain FT1A.
        /// </summary>
        public const int FT1A_TOUCH_SYSTEM_VER_400 = 400;

        //+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+# FC6A -+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#
        public const int FC6A_SYSTEM_VER_101 = 101;
        public const int FC6A_SYSTEM_VER_102 = 102;
        public const int FC6A_SYSTEM_VER_120 = 120;
        public const int FC6A_SYSTEM_VER_130 = 130;
        public const int FC6A_SYSTEM_VER_140 = 140;
        public const int FC6A_SYSTEM_VER_150 = 150;
        public const int FC6A_SYSTEM_VER_151 = 151;
        public const int FC6A_SYSTEM_VER_160 = 160;
        public const int FC6A_SYSTEM_VER_165 = 165;//For W Clean
        public const int FC6A_SYSTEM_VER_170 = 170;
        public const int FC6A_SYSTEM_VER_180 = 180;
        public const int FC6A_SYSTEM_VER_190 = 190;
        public const int FC6A_SYSTEM_VER_200 = 200;
        public const int FC6A_SYSTEM_VER_210 = 210;
        public const int FC6A_SYSTEM_VER_220 = 220;
        public const int FC6A_SYSTEM_VER_230 = 230;
        public const int FC6A_SYSTEM_VER_231 = 231;
        public const int FC6A_SYSTEM_VER_232 = 232;
        public const int FC6A_SYSTEM_VER_240 = 240;
        public const int FC6A_SYSTEM_VER_250 = 250;//new for CPUModell 0x41
        public const int FC6A_SYSTEM_VER_260 = 260;//new for CPUModell 0x53
        public const int FC6A_SYSTEM_VER_270 = 270;//new for CPUModell 0x63
        public const int FC6A_SYSTEM_VER_280 = 280;//new for CPUModell 0x016A and Support Jump Instruction
        public const int FC6A_SYSTEM_VER_290 = 290;

        /// <summary>
        /// PH1 versions have their own scale. 152 here is a different firmware from
        /// FC6A_SYSTEM_VER_150 or 151, so never compare across the two lists.
        /// </summary>
        public const int FC6APH1_SYSTEM_VER_120 = 120;
        public const int FC6APH1_SYSTEM_VER_152 = 152;//New for W, after silicon fix for watchdog timer not working.from EDS6
        public const int FC6APH1_SYSTEM_VER_153 = 153;//new for delta
        public const int FC6APH1_SYSTEM_VER_154 = 154;//New for summer2019
        public const int FC6APH1_SYSTEM_VER_180 = 180;//1.8 PH1

        //+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+# FC6ABook -+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#+#
        public const int FC6ABOOK_SYSTEM_VER_100 = 100;
        public const int FC6ABOOK_SYSTEM_VER_101 = 101;
        public const int FC6ABOOK_SYSTEM_VER_102 = 102;
        public const int FC6ABOOK_SYSTEM_VER_110 = 110;
        /// <summary>
        /// 1204 and 1205 are four-digit values among three-digit ones. Any range test such as &lt;
        /// 130 or &gt;= 200 places them above every other entry in this list. Code that relies on
        /// ordering must handle them separately.
        /// </summary>
        public const int FC6ABOOK_SYSTEM_VER_1204 = 1204;
        public const int FC6ABOOK_SYSTEM_VER_1205 = 1205;
        public const int FC6ABOOK_SYSTEM_VER_120 = 120;
        public const int FC6ABOOK_SYSTEM_VER_130 = 130;
        public const int FC6ABOOK_SYSTEM_VER_140 = 140;
        public const int FC6ABOOK_SYSTEM_VER_150 = 150;
        public const int FC6ABOOK_SYSTEM_VER_160 = 160;
        public const int FC6ABOOK_SYSTEM_VER_170 = 170;
        public const int FC6ABOOK_SYSTEM_VER_180 = 180;
        public const int FC6ABOOK_SYSTEM_VER_190 = 190;//new for pixley
        public const int FC6ABOOK_SYSTEM_VER_191 = 191;//Added for TIMER/COUNTER Sub Setting in Special Data Register
        public const int FC6ABOOK_SYSTEM_VER_200 = 200;//new HGxG_V Series
        public const int FC6ABOOK_SYSTEM_VER_210 = 210;//new HGxG_V Series P02
        public const int FC6ABOOK_SYSTEM_VER_220 = 220; // new HGxG_V Series P03
        public const int FC6ABOOK_SYSTEM_VER_232 = 232;//for w cleanup
        public const int FC6ABOOK_SYSTEM_VER_240 = 240;
        public const int FC6ABOOK_SYSTEM_VER_250 = 250;//new for CPUModell 0x41
        public const int FC6ABOOK_SYSTEM_VER_260 = 260;//new for CPUModell 0x53 (Added for HGLG22V4xC1)
        public const int FC6ABOOK_SYSTEM_VER_280 = 280;//new for CPUModell 0x172 and Support Jump Instruction(Added for HGxG22V4xC1)

        //FT1A-Touch-PT
        public const int FT1A_TOUCH_SYSTEM_VER_100 = 100;

        // For FT1J
        public const int FT1J_SYSTEM_VER_100 = 100;
    }

    /// <summary>
    /// These are the format numbers stored in the ladder file. Loading code compares them, so later
    /// formats must keep values larger than every earlier one. The scheme widens over time: 5-12,
    /// then 100-173, then 800-892, then five digits. 81100 is far above 892, so plain &gt;= tests
    /// still hold.
    /// </summary>
    public class LadderFileVersions
    {
        public const int WindLDRv4OrPrior = 5;
        /// <summary>
        /// Values 6 and 7 are skipped. No constant stands for them.
        /// </summary>
        public const int WindLDRv501 = 8;			//added the nLadderFileVersion member
        public const int WindLDRv502 = 9;			//added the LadderZoom member
        public const int WindLDRv503 = 10;
        public const int WindLDRv504 = 11;			//Set property and setting file saved (added for 5.0.4)
        public const int WindLDRv53 = 12;			//Set property and setting file saved (added for 5.3)
        public const int WindLDRv60 = 100;			//8 Jan 07 1.00.0 format for SX6, second gen SX series now not compatible with first gen
        public const int WindLDRv61 = 120;			//21 Oct 08 format for external memory support file locations
        public const int WindLDRv62 = 130;			//Oct 2008 format for bug fix s1 s2 s3 IPM Disp rqd sx6v06 (SX only)
        public const int WindLDRv64Beta1 = 140;		//Oct 2008
        public const int WindLDRv64 = 141;
        public const int WindLDRv64TCM = 142;
        public const int WindLDRv65Beta = 143;		//Changed name of the files and Window Title Description
        public const int WindLDRv65 = 144;			//Changed name of the files and Window Title Description
        public const int WindLDRv70 = 150;			// New files introduced
        public const int WindLDRv71 = 160;
        public const int WindLDRv711 = 161;
        /// <summary>
        /// WindLDRv711 and v712 share 161, so files from those two versions cannot be told apart by
        /// format number. The same holds for v721 to v724, which all share 173.
        /// </summary>
        public const int WindLDRv712 = 161;
        /// <summary>
        /// This is a display string, not a file format number. Changing it does not affect loading
        /// or saving.
        /// </summary>
        public const string Current = "9.5.0";		// To show the version in the window title etc.
        public const int WindLDRv713 = 162;

        public const int WindLDRv714Beta = 170;		// To support ST350V, ST450V, ST500V, ST550V
        public const int WindLDRv714 = 171;			// To support ST350V, ST450V, ST500V, ST550V
        public const int WindLDRv720 = 172;			// New file extendion
        public const int WindLDRv721 = 173;			// New file extendion
        public const int WindLDRv722 = 173;			// New file extendion
        public const int WindLDRv723 = 173;
        public const int WindLDRv724 = 173;
        public const int WindLDRv80 = 800;			// Support New HMIs

        public const int WindLDRv801 = 801;
        public const int WindLDRv820Beta = 820;		// Support Macro Programming, UD Macro, Edge Max Search
        public const int WindLDRv820 = 821;			// Support Macro Programming, UD Macro, Edge Max Search
        public const int WindLDRv840 = 840;			// Engraving function change
        public const int WindLDRv850 = 850;			// Support Parameter Definition settings 
        public const int WindLDRv860 = 860;
        public const int WindLDRv870 = 870;
        public const int WindLDRv880 = 880;

        public const int WindLDRv890 = 890;
        public const int WindLDRv891 = 891;
        /// <summary>
        /// 892 is not 8100. It follows 891 so that ordering against 890 and 891 stays correct. The
        /// five-digit scheme begins at the next constant.
        /// </summary>
        public const int WindLDRv8100 = 892;
        public const int WindLDRv8110 = 81100;
        public const int WindLDRv8120 = 81200;
        public const int WindLDRv8130 = 81300;
        public const int WindLDRv8140 = 81400;
        public const int WindLDRv8150 = 81500;
        public const int WindLDRv8160 = 81600;
        public const int WindLDRv8170 = 81700;
        public const int WindLDRv8180 = 81800;
        public const int WindLDRv8190 = 81900;//Support New FT1A PT Series
        public const int WindLDRv8200 = 82000;//Support New FT1A-10/24S 
        public const int WindLDRv8220 = 82200;//Support New FT1A Touch PT 
        public const int WindLDRv8230 = 82300;//Support Online Edit // Crucial to load Old Versions pc file
        public const int WindLDRv8250 = 82500;//No Support NO Files
        public const int WindLDRv9000 = 90000;//No  Support New Files Removed Modbus Master communication
        public const int WindLDRv9010 = 90100;//No Support NO Files (9.1.0)
        /// <summary>
        /// Beta and release differ by one: 90200 and 90201. A file saved by the beta therefore
        /// counts as older than the release format.
        /// </summary>
        public const int WindLDRv9020Beta = 90200;
        public const int WindLDRv9020 = 90201;//Formatter Screens Color Changed
        public const int WindLDRv90202 = 90202;
        public const int WindLDRv90203 = 90203;
        public const int WindLDRv90204 = 90204;
        public const int WindLDRv90205 = 90205;
        public const int WindLDRv90206 = 90206;
        public const int WindLDRv90207 = 90207;
        public const int WindLDRv90208 = 90208;
        public const int WindLDRv90209 = 90209;
        public const int WindLDRv90211 = 90211;
        public const int WindLDRv9030 = 90300;//(09-16-2024) Support allows comparison ranges to be set and Auto Optimize fixed without EDS
        public const int WindLDRv9050 = 90500;//(3-11-2025)


        /// <summary>
        /// Files with a higher format number than this are newer than the program understands. When
        /// adding a format, add its constant above and point this at it, otherwise new files look
        /// unsupported.
        /// </summary>
        public const int MaximumSupportedVersion = WindLDRv9050;
        
    }
    
    /// Modbus RTU Commnuication Mode
    public class ModbusMasterInfoIndex
    {
        /// <summary>
        /// Indexes 1-7 are serial ports and 8-15 are network connections. Connection n is n + 7.
        /// Nothing uses 0.
        /// </summary>
        public const int Port1 = 1;
        public const int Port2 = 2;
        public const int Port3 = 3;
        public const int Port4 = 4;
        public const int Port5 = 5;
        public const int Port6 = 6;
        public const int Port7 = 7;
        public const int Connection1 = 8;
        public const int Connection2 = 9;
        public const int Connection3 = 10;
        public const int Connection4 = 11;
        public const int Connection5 = 12;
        public const int Connection6 = 13;
        public const int Connection7 = 14;
        public const int Connection8 = 15;
    }

    /// Modbus RTU Commnuication Mode
    public class ModbusFuncctionCode
    {
        /// <summary>
        /// These are this program's own codes, not the function codes sent on the wire. 1-6 match
        /// the standard Modbus codes. ForceMultipleCoils and PresetMultipleRegisters are 15 and 16
        /// in the Modbus standard but 7 and 8 here, so translate them before sending.
        /// </summary>
        public const int NoOperation = 0;
        public const int ReadCoilStatus = 1;
        public const int ReadInputStatus = 2;
        public const int ReadHoldingRegisters = 3;
        public const int ReadInputRegisters = 4;
        public const int ForceSingleCoil = 5;
        public const int PresetSingleRegister = 6;
        public const int ForceMultipleCoils = 7;
        public const int PresetMultipleRegisters = 8;
    }

    // Version of subroutine file.
    public class SubroutineFileVersions
    {
        public const int Version1 = 1;
        public const int Version2 = 2; //V6.7

        // Note: update here when storage format of new subroutine was changed.
        public const int CurrSubroutineVersion = Version2;
    }

    // Version of User Define Macro file.
    public class UserDefineMacroFileVersions
    {
        public const int Version1 = 1;
        public const int Version2 = 2;
        public const int Version3 = 3;

        // Note: update here when storage format of new User Define Macro was changed.
        public const int CurrUserDefineMacroVersion = Version3;
    }

    // Access codes(one byte code) for drive(D1)-bit instructions.
    public class DRBitAccessCodes
    {
        /// <summary>
        /// CC_ codes run 0x11 to 0x1A in pairs: the plain form and then the negated form. The
        /// SP_DRBIT_ codes are in a separate 0x70 range. 0x71 is not defined here.
        /// </summary>
        public const byte CC_LOD = 0x11;
        public const byte CC_LODN = 0x12;
        public const byte CC_AND = 0x13;
        public const byte CC_ANDN = 0x14;
        public const byte CC_OR = 0x15;
        public const byte CC_ORN = 0x16;
        public const byte CC_OUT = 0x17;
        public const byte CC_OUTN = 0x18;
        public const byte CC_SET = 0x19;
        public const byte CC_RST = 0x1A;
        public const byte SP_DRBIT_LOD = 0x70;
        public const byte SP_DRBIT_OUT = 0x73;
        public const byte SP_DRBIT_AND = 0x72;
    }

    // Byte codes used in User Program
    public class UserProgramBinaryCodes
    {
        // Start delimiter is 0x11
        public const byte StartDelimiter = 17;
        // End delimiter is 0x10
        public const byte EndDelimiter = 16;

        // 32 dec : Byte code representing the 'TXDxRXDx : Receive/send data communication preset' instruction
        public const byte TXDRXDBccCode = 32;
        
        // Definition of number representing data size of registers which followed by an instruction.
        public const short DataBlockDataRegisterSize4=4;
        public const short DataBlockDataRegisterSize8=8;
    }

    /// <summary>
    /// FT2ATouch Parameters
    /// </summary>
    public class FT2ATouchParameters
    {
        /// <summary>
        /// Each Sector Length
        /// </summary>
        public const int FunctionAreaSettingMaxSizeInByte = 18432;

        /// <summary>
        /// The header is 48 bytes. The CodeAddress offsets below fall inside it.
        /// </summary>
        public const int HeaderAreaSize = 48;
        public const int TimerSettingTableMaxSizeInByte = 400;
        public const int TimerInfomationReservedSize = 1648;
        public const int CounterSettingTableMaxSizeInByte = 400;
        public const int CounterInfomationReservedSize = 624;

        /// <summary>
        /// Offsets are byte positions within the header. The CRC takes bytes 0-3, and the PLC type
        /// code starts at 4.
        /// </summary>
        public const int CodeAddressHeaderCRC = 0;

        public const int CodeAddressPLCTypeCode = 4;

        public const int CodeAddressProgramTypeCode = 6;

        /// <summary>
        /// Each CRC field is 4 bytes wide: 8-11 for FAS and 12-15 for program. Program size follows
        /// at 16.
        /// </summary>
        public const int CodeAddressFASCRC = 8;

        public const int CodeAddressProgramCRC = 12;

        public const int CodeAddressProgramSize = 16;

        public const int CodeAddressCommentCRC = 20;

        public const int CodeAddressCircuitTableSize = 28;

        public const int CodeAddressScriptTableSize = 32;
        
        /// <summary>
        /// Offset 5 lies inside the region that starts at PLC type code offset 4. The two fields
        /// overlap.
        /// </summary>
        public const int CodeAddressFWVersion = 5;

        /// <summary>
        /// This is a code written to the target, not a firmware number like 100. Raising
        /// LatestSystemVersionCode changes what gets written for every new program.
        /// </summary>
        public const int SystemVersion100Code = 13;

        public const int LatestSystemVersionCode = SystemVersion100Code;

        public const int CodeAddressReserveAreaStart = 34;

        /// <summary>
        /// Jumps are counted in 4-byte units. A jump of 3 units covers 12 bytes.
        /// </summary>
        public const int UnitOfJumpSize = 4;

        /// <summary>
        /// 0xFF marks the input as unused, so no real input number may be 0xFF.
        /// </summary>
        public const byte StopInputUnused = 0xFF;                   /* Defalt value of Stop Input*/

        public const byte ResetInputUnused = 0xFF;                   /* Defalt value of Reset Input*/

        /* Run/Stop/Error Setting */
        /// <summary>
        /// Run continue of use program if backup error
        /// </summary>
        public const byte RunStopBackupErrorRun = 0x00;

        /// <summary>
        /// Stop of use program if backup error
        /// </summary>
        public const byte RunStopBackupErrorStop = 0x01;

        /// <summary>
        /// Start after turning on the power
        /// </summary>
        public const byte StartRunningAfterStartingTheHMIFunction = 0x00;

        /// <summary>
        /// Start after target power on
        /// </summary>
        public const byte StartRunningAfterTurningOnThePower = 0x01;

        /// <summary>
        /// Keep a run-time value (default value)
        /// </summary>
        public const byte RunStopPowerUpKeep = 0x00;

        /// <summary>
        /// Run while rebooting
        /// </summary>
        public const byte RunStopPowerUpRun = 0x01;

        /// <summary>
        /// Stop while rebooting
        /// </summary>
        public const byte RunStopPowerUpStop = 0x02;

        /// <summary>
        /// Watch Dog Timer Preset
        /// </summary>
        public const byte WatchDogTimerPresetDefault = 0x04;

        /*  Note: All FT2ATouch target use Big endian. 
                  But we keep these constant for ride through compiling using "Little endian" architecture system.                  */
        /* Endian */
        /// <summary>
        /// Default : Big Endian
        /// </summary>
        public const byte BigEndian = 0x00;

        /// <summary>
        /// Little Endian
        /// </summary>
        public const byte LittleEndian = 0x10;
        /* Timer Interrupt Interval */
        /// <summary>
        /// Default Timer Interrupt Interval : Disable
        /// </summary>
        public const byte TimerInterruptIntervalDefault = 0x00;

        /* Operation Switch */
        /// <summary>
        /// Operation Switch Keep
        /// </summary>
        public const byte OperationSwitchKeep = 0x00;

        /// <summary>
        /// Operation Switch Run
        /// </summary>
        public const byte OperationSwitchRun = 0x01;

        /// <summary>
        /// Operation Switch Keep
        /// </summary>
        public const byte OperationSwitchRunForFC6ACutDown = 0x00;

        /* OS Install */
        /// <summary>
        /// OS Disable
        /// </summary>
        public const byte OSDisable = 0x00;

        /// <summary>
        /// OS Enable
        /// </summary>
        public const byte OSEnable = 0x01;

        /* Clear All items of memory backup device settings */
        /// <summary>
        /// Keep all of the memory backup
        /// </summary>
        public const uint MemoryBackupKeepAll = 0x00000000;

        /// <summary>
        /// Clear all of the memory backup
        /// </summary>
        public const uint MemoryBackupClearAll32 = 0xFFFFFFFF;

        /* Super Input Filter & Special Input */
        /// <summary>
        /// There are 15 device numbers.
        /// </summary>
        public const int InputFilterDeviceNum = 14;

        public const int InputFilterLastDevice = 15;

        public const int SpecialInputGroupNum = 5;

        public const int HSCDetailedSettingsSize = 16;

        public const byte AnalogSelection = 0x00;

        /// <summary>
        /// Bit 7 chooses digital (0x80) or analog (0x00). The lower bits stay free for other
        /// settings.
        /// </summary>
        public const byte DigitalSelection = 0x80;

        public const byte AnalogInputFilterDefault = 10;

        public const byte DigitalInputFilterDefault = 3;

        public const byte DigitalOnThreasholdDefault = 100;

        public const byte DigitalOffThreasholdDefault = 50;

        public const byte InputFilterDefault = 3;

        public const byte SpecialInputNormal = 0x01;

        /// <summary>
        /// HSC single and dual modes are not valid choices on FT2ATouch. The values exist to keep
        /// the code shared with other targets.
        /// </summary>
        public const byte SpecialInputHSCDual = 0x02; //No HSC For FT2ATouch

        public const byte SpecialInputHSCSingle = 0x03; //No HSC For FT2ATouch
        
        public const byte SpecialInputInterrupt = 0x04;
        
        public const byte SpecialInputCatch = 0x05;
        
        public const byte SpecialInputFrequency = 0x06;

        public const byte SpecialInputReset = 0x07;

        /// <summary>
        /// Edge enables are separate bits, 0x10 for falling and 0x20 for rising. Both together give
        /// 0x30. The disable values are 0, so they only mean "bit not set".
        /// </summary>
        public const byte FallingEdgeEnable = 0x10;

        public const byte FallingEdgeDisable = 0x00;

        public const byte RisingEdgeEnable = 0x20;
        
        public const byte RisingEdgeDisable = 0x00;

        /// <summary>
        /// Single-phase modes (0-2) and dual-phase modes (1-2) reuse the same numbers. Which
        /// meaning applies depends on the special input type set first.
        /// </summary>
        public const byte HSCSingleCNT = 0x00;

        public const byte HSCSingleCUD = 0x01;

        public const byte HSCSingleCDP = 0x02;

        public const byte HSCDualTwoEdge = 0x01;

        public const byte HSCDualFourEdge = 0x02;

        /// <summary>
        /// Comparison actions use bits 2-3: 0x00, 0x04 or 0x08. Clear these bits before setting a
        /// new action.
        /// </summary>
        public const byte HSCComparisonActionOutput = 0x00;

        public const byte HSCComparisonActionUserProg = 0x04;

        public const byte HSCComparisonActionNone = 0x08;

        public const byte HSCNumOfComparisonDefault = 16; //No HSC For FT2ATouch

        public const byte HSCUseHSCResetInputEnable = 0x80;

        public const byte HSCUseHSCResetInputDisable = 0x00;

        /// <summary>
        /// Overflow is bit 0 and underflow is bit 1. Comparison 1 to 6 clear flags take bits 2 to
        /// 7, 0x04 to 0x80, so all of them fit in one byte.
        /// </summary>
        public const byte HSCOverFlowDisable = 0x00;

        public const byte HSCOverFlowEnable = 0x01;

        public const byte HSCUnderFlowDisable = 0x00;

        public const byte HSCUnderFlowEnable = 0x02;

        public const byte HSCComparison1Keep = 0x00;

        public const byte HSCComparison1Clear = 0x04;

        public const byte HSCComparison2Keep = 0x00;

        public const byte HSCComparison2Clear = 0x08;

        public const byte HSCComparison3Keep = 0x00;

        public const byte HSCComparison3Clear = 0x10;

        public const byte HSCComparison4Keep = 0x00;

        public const byte HSCComparison4Clear = 0x20;

        public const byte HSCComparison5Keep = 0x00;

        public const byte HSCComparison5Clear = 0x40;

        public const byte HSCComparison6Keep = 0x00;

        public const byte HSCComparison6Clear = 0x80;

        public const byte HSCOutputlabelNumberDefault = 0x00;

        public const byte HSCStartDataRegisterInitialVal = 0x00;

        /* Keep HSC Current Value */
        public const byte KeepHscCurrentValueDisable = 0x00;

        /// <summary>
        /// 191 is 0xBF, the complement of KeepHscCurrentValueEnable (0x40). ANDing with it clears
        /// only that bit and keeps the rest.
        /// </summary>
        public const byte KeepHscCurrentValueDisableMask = 191;

        public const byte KeepHscCurrentValueEnable = 0x40;

        /// <summary>
        /// Two separate index lists both start at 0: the 2-series 0-3 and the 4-series 0-4. An
        /// index means nothing without knowing which list it belongs to.
        /// </summary>
        public const int FC6A_PJ2A = 0;

        public const int FC6A_PK2AV = 1;

        public const int FC6A_PK2AW = 2;
        
        public const int FC6A_PJ2CP = 3;

        public const int FC6A_PN4 = 0;

        public const int FC6A_PTK4 = 1;

        public const int FC6A_PTS4 = 2;

        public const int FC6A_PMK4 = 3;

        public const int FC6A_PMS4 = 4;

        public const int DIO_CARTRIDGE_4OUTPUT = 9;

        public const int DIO_CARTRIDGE_4INPUT = 10;

        public const int DIO_CARTRIDGE_2IN2OUT = 11;

        public const int NotusedDefault = 0xFF;

        /// <summary>
        /// This is the byte offset where the analog cartridge settings start in the parameter
        /// block.
        /// </summary>
        public const int AnalogCartridgeByteIndex = 288;

        /// <summary>
        /// One settings byte packs several fields. Bit 7 marks not used. Bit 6 selects integer or
        /// word. Bits 4-5 select binary, option range, Celsius or Fahrenheit. The low bits hold a
        /// signal type of 0-15. Example: word plus Celsius plus Pt100 gives 0x40|0x20|12 = 0x6C.
        /// </summary>
        public const int AnalogSignalUsed = 0x00;

        public const int AnalogSignalNotUsed = 0x80;

        public const int Integer = 0x00;

        public const int Word = 0x40;

        public const int BinaryData = 0x00;

        public const int OptionRange = 0x10;

        public const int Celsius = 0x20;

        public const int Fahrenheit = 0x30;

        /// <summary>
        /// The signal type 0-15 fits in the low 4 bits, below the 0x10 data-type field.
        /// </summary>
        public const int Voltage0_10V = 0;
        public const int Current0_20mA = 1;
        public const int Current4_20mA = 2;
        public const int Kthermocouple = 3;
        public const int Jthermocouple = 4;
        public const int Rthermocouple = 5;
        public const int Sthermocouple = 6;
        public const int Bthermocouple = 7;
        public const int Ethermocouple = 8;
        public const int Tthermocouple = 9;
        public const int Nthermocouple = 10;
        public const int Cthermocouple = 11;
        public const int Pt100RTD = 12;
        public const int Pt1000RTD = 13;
        public const int Ni100RTD = 14;
        public const int Ni1000RTD = 15;

        public const int SizeOfFilterSettingInBinaryCodes = 2;

        public const int InputFilterGridRowHeight = 21;

        public const int DefaultFilterForAnalogInput = 10;

        public const int DefaultTypeForAnalogInput = 2;

        public const int ADInputDeviceNum = 4;
        
        public const int DefaultTypeForAnalogOutput = 2; //Used By DA

        public const int DefaultMinForAnalogOutput = 0;

        /// <summary>
        /// 4095 is the 12-bit maximum, 2^12 - 1.
        /// </summary>
        public const int DefaultMaxForAnalogOutput = 4095;

        public const int SignalTypeAnalog0to10VDC = 0;

        public const int SignalTypeAnalog4to20mADC = 1;

        /// <summary>
        /// Digital and NotUsed share the value 2, so code cannot tell these two apart by value.
        /// </summary>
        public const int SignalTypeDigital = 2;

        public const int SignalTypeNotUsed = 2;

        public const int DataTypeBinaryData = 0;

        public const int DataTypeOptionRange = 1;
    }

    /// <summary>
    /// FT1J Parameters
    /// </summary>
    public class FT1JParameters
    {
        /// <summary>
        /// Each Sector Length
        /// </summary>
        public const int FunctionAreaSettingMaxSizeInByte = 18432;

        public const int HeaderAreaSize = 48;
        public const int TimerSettingTableMaxSizeInByte = 400;
        public const int TimerInfomationReservedSize = 1648;
        public const int CounterSettingTableMaxSizeInByte = 400;
        public const int CounterInfomationReservedSize = 624;

        public const int CodeAddressHeaderCRC = 0;

        public const int CodeAddressPLCTypeCode = 4;

        public const int CodeAddressProgramCRC = 12;

        /// <summary>
        /// Offset 5 overlaps the PLC type field at 4, as in FT2ATouchParameters.
        /// </summary>
        public const int CodeAddressFWVersion = 5;

        public const int SystemVersion100Code = 13;

        public const int LatestSystemVersionCode = SystemVersion100Code;

        public const int UnitOfJumpSize = 4;

        public const byte StopInputUnused = 0xFF;                   /* Defalt value of Stop Input*/

        public const byte ResetInputUnused = 0xFF;                   /* Defalt value of Reset Input*/

        /* Run/Stop/Error Setting */
        /// <summary>
        /// Run continue of use program if backup error
        /// </summary>
        public const byte RunStopBackupErrorRun = 0x00;

        /// <summary>
        /// Stop of use program if backup error
        /// </summary>
        public const byte RunStopBackupErrorStop = 0x01;

        /// <summary>
        /// Start after turning on the power
        /// </summary>
        public const byte StartRunningAfterStartingTheHMIFunction = 0x00;

        /* Run/Stop Power-Up */
        /// <summary>
        /// Keep a run-time value (default value)
        /// </summary>
        public const byte RunStopPowerUpKeep = 0x00;

        /// <summary>
        /// Watch Dog Timer Preset
        /// </summary>
        public const byte WatchDogTimerPresetDefault = 0x04;

        public const byte BigEndian = 0x00;

        /* Timer Interrupt Interval */
        /// <summary>
        /// Default Timer Interrupt Interval : Disable
        /// </summary>
        public const byte TimerInterruptIntervalDefault = 0x00;

        /* Clear All items of memory backup device settings */
        /// <summary>
        /// Clear all of the memory backup
        /// </summary>
        public const uint MemoryBackupClearAll32 = 0xFFFFFFFF;

        /* Super Input Filter & Special Input */
        /// <summary>
        /// There are 8 device numbers.
        /// </summary>
        public const int InputFilterDeviceNum = 8;

        public const int InputFilterLastDevice = 13;

        /// <summary>
        /// Devices are shown on two rows: row 1 runs up to 5 and row 2 starts at 12. Example: 0-5
        /// plus 12-13 gives 8 devices, matching InputFilterDeviceNum.
        /// </summary>
        public const int InputFilterLastDeviceRow1 = 5;

        public const int InputFilterStartDeviceRow2 = 12;

        public const int SpecialInputGroupNum = 5;

        public const int HSCDetailedSettingsSize = 16;

        public const byte AnalogInputFilterDefault = 10;

        public const byte InputFilterDefault = 3;

        public const byte SpecialInputNormal = 0x01;

        public const byte FallingEdgeDisable = 0x00;

        public const byte RisingEdgeDisable = 0x00;

        public const byte HSCComparisonActionOutput = 0x00;

        public const byte HSCComparisonActionNone = 0x08;

        public const byte KeepHscCurrentValueEnable = 0x40;

        public const int InputFilterGridRowHeight = 21;

        public const int DefaultFilterForAnalogInput = 10;

        public const int DefaultTypeForAnalogInput = 2;

        public const int ADInputDeviceNum = 2;

        public const int DefaultTypeForAnalogOutput = 2; //Used By DA

        public const int DefaultMinForAnalogOutput = 0;

        public const int DefaultMaxForAnalogOutput = 4095;

        public const int SignalTypeAnalog0to10VDC = 0;

        public const int SignalTypeAnalog4to20mADC = 1;

        public const int SignalTypeDigital = 2;

        public const int SignalTypeNotUsed = 2;

        public const int DataTypeBinaryData = 0;

        public const int DataTypeOptionRange = 1;
    }

    /// <summary>
    /// HGxG_V Parameters
    /// </summary>
    public class HGxG_VParameters : FC6ABookParameters
    {
        /// <summary>
        /// These hide the inherited constants of the same name. A reference through a base class
        /// name still gets the base value.
        /// </summary>
        public const int TimerSettingTableMaxSizeInByte = 4000;

        public const int CounterSettingTableMaxSizeInByte = 1024;
    }

    /// <summary>
    /// FC6ABook Parameters
    /// </summary>
    public class FC6ABookParameters : FC6ABrickParameters
    {
        /// <summary>
        /// These are sequential codes for the target, not firmware numbers. SystemVersion1204Code
        /// is 4 and sits below SystemVersion120Code at 5, so 1.204 ranks before 1.20 here. Append
        /// new codes after 20 and move LatestSystemVersionCode to the new one.
        /// </summary>
        public const int SystemVersion090Code = 1;

        public const int SystemVersion100Code = 2;

        public const int SystemVersion110Code = 3;

        public const int SystemVersion1204Code = 4;

        public const int SystemVersion120Code = 5;

        public const int SystemVersion130Code = 6;

        public const int SystemVersion140Code = 7;

        public const int SystemVersion150Code = 8;

        public const int SystemVersion160Code = 9;

        public const int SystemVersion170Code = 10;

        public const int SystemVersion180Code = 11;

        public const int SystemVersion190Code = 12;
        //For FC6ABook Series Target

        public const int SystemVersion200Code = 13;

        public const int SystemVersion210Code = 14;

        public const int SystemVersion220Code = 15;

        public const int SystemVersion232Code = 16;

        public const int SystemVersion240Code = 17;

        public const int SystemVersion250Code = 18;

        public const int SystemVersion260Code = 19;

        public const int SystemVersion280Code = 20;

        public const int LatestSystemVersionCode = SystemVersion280Code;

        /// <summary>
        /// FC6BBook uses a 2048-byte table and FC6ABook uses 4000. Pick the one for the target.
        /// </summary>
        public const int TimerSettingTableMaxSizeInByteFC6BBook = 2048;

        public const int TimerSettingTableMaxSizeInByteFC6ABook = 4000;

        public const int LadderProgramMaxSizeInByte800000 = 800000;

        public const int CommentMaxSizeInByteFC6ABook = 393000;

        /// <summary>
        /// These are data register numbers. Addresses hold several registers each: the IP address
        /// at 8330 is followed by the subnet mask at 8334.
        /// </summary>
        public const int DataRegisterForMacAddress = 8324;

        public const int DataRegisterForIPAddress = 8330;

        public const int DataRegisterForSubnetMask = 8334;

        public const int DataRegisterForDefaultGW = 8338;

        public const int DataRegisterForConnectionMode = 8278;

        /// <summary>
        /// Connections are 4 registers apart, starting at 8350: 8350 + 4*(n-1).
        /// </summary>
        public const int DataRegisterForIPAddressOfConnection1 = 8350;

        public const int DataRegisterForIPAddressOfConnection2 = 8354;

        public const int DataRegisterForIPAddressOfConnection3 = 8358;

        public const int DataRegisterForIPAddressOfConnection4 = 8362;

        public const int DataRegisterForIPAddressOfConnection5 = 8366;

        public const int DataRegisterForIPAddressOfConnection6 = 8370;

        public const int DataRegisterForIPAddressOfConnection7 = 8374;

        public const int DataRegisterForIPAddressOfConnection8 = 8378;

        public const int BatteryVoltageAddress = 8056;

        public const int DefaultFilterForAnalogInput = 10;

        public const int DefaultTypeForAnalogInputAI0 = 0;

        public const int DefaultTypeForAnalogInputAI1 = 1;

        public const int DefaultMinAnalogInput = 0;

        /// <summary>
        /// AI0 defaults to a range of 0-1000 and AI1 to 0-4000. The AI1 maximum is kept separately.
        /// </summary>
        public const int DefaultMaxAnalogInput = 1000;

        public const int DefaultMaxAnalogInputAI1 = 4000;

        public const byte ProtocolMCProtocol = 0x04;

        public class ExpainsionModule
        {
            /// <summary>
            /// Each slot after the HMI takes two registers, so slot n starts at D(8468 + 2n).
            /// Example: slot 3 gives D8474. Slot 0, the HMI, is the exception at D8120.
            /// </summary>
            public class SpecialDataRegister
            {
                /// <summary>
                /// Start of Slot 0
                /// </summary>
                public const string HMIInfo = "D8120";

                /// <summary>
                /// Start of Slot 1
                /// </summary>
                public const string Module1Info = "D8470";

                /// <summary>
                /// Start of Slot 2
                /// </summary>
                public const string Module2Info = "D8472";

                /// <summary>
                /// Start of Slot 3
                /// </summary>
                public const string Module3Info = "D8474";

                /// <summary>
                /// Start of Slot 4
                /// </summary>
                public const string Module4Info = "D8476"; 

                /// <summary>
                /// Start of Slot 5
                /// </summary>
                public const string Module5Info = "D8478"; 

                /// <summary>
                /// Start of Slot 6
                /// </summary>
                public const string Module6Info = "D8480";

                /// <summary>
                /// Start of Slot 7
                /// </summary>
                public const string Module7Info = "D8482";

                /// <summary>
                /// Start of Slot 8
                /// </summary>
                public const string Module8Info = "D8484";

                /// <summary>
                /// Start of Slot 9
                /// </summary>
                public const string Module9Info = "D8486";

                /// <summary>
                /// Start of Slot 10
                /// </summary>
                public const string Module10Info = "D8488";

                /// <summary>
                /// Start of Slot 11
                /// </summary>
                public const string Module11Info = "D8490";

                /// <summary>
                /// Start of Slot 12
                /// </summary>
                public const string Module12Info = "D8492";

                /// <summary>
                /// Start of Slot 13
                /// </summary>
                public const string Module13Info = "D8494";

                /// <summary>
                /// Start of Slot 14
                /// </summary>
                public const string Module14Info = "D8496";

                /// <summary>
                /// Start of Slot 15
                /// </summary>
                public const string Module15Info = "D8498";
            }

            /// <summary>
            /// Any nonzero status is an error, and all error codes have bit 7 set (0x81 to 0x85).
            /// </summary>
            public class Status
            {
                public const int Normal = 0x00000000;

                public const int ErrorCommunication = 0x00000081;

                public const int ErrorUnknownModule = 0x00000082;

                public const int ErrorSetting = 0x00000083;

                public const int ErrorWriting = 0x00000084;

                public const int ErrorSystemUpdate = 0x00000085;
            }

            /// <summary>
            /// Slot 0 is the HMI, so expansion modules use slots 1-15. The bounds are inclusive.
            /// </summary>
            public class SlotNo
            {
                public const int HMI = 0;

                public const int Min = 1;

                public const int Max = 15;
            }
        }

        /// <summary>
        /// The Table of the errors and together with
        /// their corresponding values in SR 9035/D 9036.
        /// </summary>
        public struct GeneralErrorCodeMask
        {
            public const int PowerFailure = 0x00000001;

            public const int WatchdogTimerError = 0x00000002;

            public const int DataLinkError = 0x00000004;

            public const int UserProgramCRCError = 0x00000008;

            public const int TIMCNTValueChangeError = 0x00000010;

            public const int KeepDataError = 0x00000040;

            public const int UserPrgramSyntaxError = 0x00000080;

            public const int UserProgramWritingError = 0x00000100;

            public const int SystemError = 0x00000200;

            public const int ClockError = 0x00000400;

            public const int ExpansionBusInitializationError = 0x00000800;

            public const int SDMemoryTransferError = 0x00001000;

            public const int UserProgramExecutionError = 0x00002000;

            public const int SDAccessError = 0x00004000;
        }
    }
}
